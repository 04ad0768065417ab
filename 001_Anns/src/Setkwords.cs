using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;

using AppLogs;
using Core;
using WL;

namespace Anns
{
    /// <summary>
    /// Setkwords에 대한 요약 설명입니다.
    /// </summary>
    public class Setkwords :  UserControl
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Setkwords()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();

            btnOkkeyword.Click += new EventHandler(this.btnOkkeyword_Click);
            btnCancelkeyword.Click += new EventHandler(this.btnCancelkeyword_Click);


        }

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>

        private void InitializeComponent()
        {

            this.tbxkeyword = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new Core.CSplitContainer();
            this.btnCancelkeyword = new System.Windows.Forms.Button();
            this.btnOkkeyword = new System.Windows.Forms.Button();
            this.LblSearchkey = new Core.CLabel();
            this.cPanel1 = new Core.CPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxkeyword
            // 
            this.tbxkeyword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxkeyword.Location = new System.Drawing.Point(0, 0);
            this.tbxkeyword.Margin = new System.Windows.Forms.Padding(0);
            this.tbxkeyword.MaxLength = 500;
            this.tbxkeyword.Multiline = true;
            this.tbxkeyword.Name = "tbxkeyword";
            this.tbxkeyword.Size = new System.Drawing.Size(172, 81);
            this.tbxkeyword.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 18);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tbxkeyword);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnCancelkeyword);
            this.splitContainer1.Panel2.Controls.Add(this.btnOkkeyword);
            this.splitContainer1.Size = new System.Drawing.Size(247, 81);
            this.splitContainer1.SplitterDistance = 172;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 2;
            // 
            // btnCancelkeyword
            // 
            this.btnCancelkeyword.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelkeyword.Location = new System.Drawing.Point(3, 54);
            this.btnCancelkeyword.Name = "btnCancelkeyword";
            this.btnCancelkeyword.Size = new System.Drawing.Size(53, 22);
            this.btnCancelkeyword.TabIndex = 2;
            this.btnCancelkeyword.Text = "취소";
            this.btnCancelkeyword.UseVisualStyleBackColor = true;
            // 
            // btnOkkeyword
            // 
            this.btnOkkeyword.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOkkeyword.Location = new System.Drawing.Point(3, 26);
            this.btnOkkeyword.Name = "btnOkkeyword";
            this.btnOkkeyword.Size = new System.Drawing.Size(53, 22);
            this.btnOkkeyword.TabIndex = 1;
            this.btnOkkeyword.Text = "확인";
            this.btnOkkeyword.UseVisualStyleBackColor = true;
            // 
            // LblSearchkey
            // 
            this.LblSearchkey.AutoSize = true;
            this.LblSearchkey.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSearchkey.Location = new System.Drawing.Point(3, 2);
            this.LblSearchkey.Name = "LblSearchkey";
            this.LblSearchkey.Size = new System.Drawing.Size(245, 14);
            this.LblSearchkey.TabIndex = 2;
            this.LblSearchkey.Text = "검색어설정";
            // 
            // cPanel1
            // 
            this.cPanel1.Controls.Add(this.LblSearchkey);
            this.cPanel1.Controls.Add(this.splitContainer1);
            this.cPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cPanel1.Location = new System.Drawing.Point(0, 0);
            this.cPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.cPanel1.Name = "cPanel1";
            this.cPanel1.Size = new System.Drawing.Size(251, 103);
            this.cPanel1.TabIndex = 3;
            // 
            // Setkwords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cPanel1);
            this.Name = "Setkwords";
            this.Size = new System.Drawing.Size(251, 103);
            this.Load += new System.EventHandler(this.Setkwords_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.cPanel1.ResumeLayout(false);
            this.cPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TextBox tbxkeyword;
        private CSplitContainer splitContainer1;
        private CLabel LblSearchkey;
        private Button btnOkkeyword;
        private Button btnCancelkeyword;
        private CPanel cPanel1;


        private void btnOkkeyword_Click(object sender, EventArgs e)
        {
            loadsearchkeyword();

            if (NavigationService.GetTopWin(this) != null)
                UIHelper.SetActiveWindow(NavigationService.GetTopWin(this));


        }
        /// <summary>
        /// 검색어를 변경을 하다.
        /// </summary>
        private void loadsearchkeyword()
        {
            try
            {
                string searchkeysPath = LoginManager.UserPath;


                string searchkeys = tbxkeyword.Text.Trim();
                // The raw trimmed text is saved, including any entries beyond the tenth, so the
                // file can hold more keywords than are active; the next load shows them all again.
                File.WriteAllText(searchkeysPath + @"\keys.dat", searchkeys);


                // Empty pieces are dropped, so "a,,b" or a trailing comma yields two keywords, not
                // blanks.
                string[] sss = searchkeys.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);


                // The shared list is replaced, not merged, so keywords removed from the box stop
                // matching on the next poll.
                Announcements.searchstrings.Clear();


                for (int i = 0; i < sss.Length; i++)
                {
                    // Only the first ten entries (indices 0 to 9) are kept; with twelve entries,
                    // indices 10 and 11 are discarded and the notice below is shown.
                    if (i > 9)
                        break;

                    string s = sss[i].Trim();
                    s = s.GetString();
                    Announcements.searchstrings.Add(s);
                }

                if (sss.Length > 10)
                {
                    DialogResult result = ConfirmBox.Show("검색어는 10개까지만 사용이 가능합니다.\n저장된 입력값 중 나머지는 무시됩니다.");
                }

            }
            catch (Exception ex)
            {
                // A failed write is only logged; the in-memory keyword list may then be partly
                // rebuilt or still empty.
                Logs.Write( ex, "" );
            }
        }

        private void btnCancelkeyword_Click(object sender, EventArgs e)
        {
            if (NavigationService.GetTopWin(this) != null)
                UIHelper.SetActiveWindow(NavigationService.GetTopWin(this));
        }

        private void Setkwords_Load(object sender, EventArgs e)
        {
            try
            {


                // This must be the same file name that Announcements.LoadSearchString reads at
                // startup.
                string keyFile = LoginManager.UserPath + @"\keys.dat";

                string txt = "";

                if (File.Exists(keyFile))
                {

                    byte[] fs = File.ReadAllBytes(keyFile);
                    txt = Encoding.UTF8.GetString(fs);
                }
                else
                {
                    // When no file exists, a default of ten keywords is shown but not saved; it
                    // takes effect only once the user confirms.
                    txt = "시장경보, 유상증자, 횡령, 배임, 관리종목, 서킷브레이크, 사이드카, 상장폐지, 정리매매, 조회공시";
                    tbxkeyword.Text = txt;
                }


                // An existing but empty file also falls back to the defaults shown in the box.
                if (string.IsNullOrEmpty(txt))
                {
                    tbxkeyword.Text = "시장경보, 유상증자, 횡령, 배임, 관리종목, 서킷브레이크, 사이드카, 상장폐지, 정리매매, 조회공시";
                    return;
                }

                tbxkeyword.Text = txt;
            }
            catch (Exception ex)
            {
                Logs.Write( ex, "Setkeywords_Load()" );

            }
        }  //end of Setkeywords.Load()



    }
}
