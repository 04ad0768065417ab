/*
 * A dialog lets the user pick which news sources feed the news filter, using four checkboxes. On
 * load it reads a shared index file that maps source names to keys, then restores the ticks from a
 * compressed per-user file. OK turns the ticks into additions and removals on TPFnews.Newskey for
 * three sources and sets SymCMenu.IsReuters for the fourth, stores the ticks and closes. Cancel
 * and Escape close without touching the filter. The index map must be filled on load before OK can
 * resolve any key.
 */
#pragma warning disable 1591
namespace Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using X.Pack;

    public class FrmNewssrc : Core.WSForm
    {
        private const int WM_KEYUP = 0x101;
        private IContainer components;
        private Core.CPanel panel1;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CPanel panel2;
        private Button btnCancel;
        private Button btnsave;
        private Core.CCheckBox chkreuters;
        private Core.CLabel lblfinhl;
        private Core.CCheckBox chkbusline;
        private Core.CCheckBox chkecotime;
        private Core.CLabel label1;
        private Core.CCheckBox chkBusStd;
        private string _file;
        private bool _accepted;
        /// <summary>
        /// Maps a source name (second field of an index entry) to its key (first field); when a
        /// name repeats, the first entry wins.
        /// </summary>
        private readonly Dictionary<string, string> _newskeys = new Dictionary<string, string>();

        /// <summary>
        /// Per-user file holding the four tick states as compressed text.
        /// </summary>
        readonly string _keywordpath = Core.LoginManager.UserPath + @"\num.ini";

        public FrmNewssrc()
        {
            InitializeComponent();

            Text = Strings.Strings.Get("Custom 1");
        }

        // Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            components = new Container();
            panel1 = new Core.CPanel();
            tableLayoutPanel1 = new Core.CTableLayoutPanel(components);
            panel2 = new Core.CPanel();
            chkBusStd = new Core.CCheckBox();
            btnCancel = new Button();
            btnsave = new Button();
            chkreuters = new Core.CCheckBox();
            lblfinhl = new Core.CLabel();
            chkbusline = new Core.CCheckBox();
            chkecotime = new Core.CCheckBox();
            label1 = new Core.CLabel();
            panel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(243, 243, 245);
            panel1.Controls.Add(tableLayoutPanel1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(257, 180);
            panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.FromArgb(243, 243, 245);
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(panel2, 0, 0);
            tableLayoutPanel1.Location = new Point(3, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(254, 180);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(243, 243, 245);
            panel2.Controls.Add(chkBusStd);
            panel2.Controls.Add(btnCancel);
            panel2.Controls.Add(btnsave);
            panel2.Controls.Add(chkreuters);
            panel2.Controls.Add(lblfinhl);
            panel2.Controls.Add(chkbusline);
            panel2.Controls.Add(chkecotime);
            panel2.Controls.Add(label1);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.TabIndex = 0;
            panel2.Size = new Size(254, 180);
            // 
            // chkBusStd
            // 
            chkBusStd.AutoSize = true;
            chkBusStd.BackColor = Color.FromArgb(243, 243, 245);
            chkBusStd.Checked = true;
            chkBusStd.CheckState = CheckState.Checked;
            chkBusStd.Font = new Font("SimHei", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkBusStd.Location = new Point(68, 84);
            chkBusStd.Name = "chkBusStd";
            chkBusStd.Size = new Size(130, 18);
            chkBusStd.TabIndex = 7;
            chkBusStd.Text = "CNBC";
            chkBusStd.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            btnCancel.Font = new Font("SimHei", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(164, 147);
            btnCancel.Name = "button2";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnsave
            // 
            btnsave.Font = new Font("SimHei", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnsave.Location = new Point(85, 147);
            btnsave.Name = "btnsave";
            btnsave.Size = new Size(75, 23);
            btnsave.TabIndex = 5;
            btnsave.Text = "OK";
            btnsave.UseVisualStyleBackColor = true;
            btnsave.Click += new EventHandler(btnsave_Click);
            // 
            // chkreuters
            // 
            chkreuters.AutoSize = true;
            chkreuters.BackColor = Color.FromArgb(243, 243, 245);
            chkreuters.Checked = true;
            chkreuters.CheckState = CheckState.Checked;
            chkreuters.Font = new Font("SimHei", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkreuters.Location = new Point(68, 123);
            chkreuters.Name = "chkreuters";
            chkreuters.Size = new Size(70, 18);
            chkreuters.TabIndex = 4;
            chkreuters.Text = "Reuters";
            chkreuters.UseVisualStyleBackColor = true;
            // 
            // lblfinhl
            // 
            lblfinhl.AutoSize = true;
            lblfinhl.Font = new Font("SimHei", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblfinhl.Location = new Point(5, 105);
            lblfinhl.Name = "lblfinhl";
            lblfinhl.Size = new Size(240, 15);
            lblfinhl.TabIndex = 3;
            lblfinhl.Text = "FinHighlights";
            // 
            // chkbusline
            // 
            chkbusline.AutoSize = true;
            chkbusline.BackColor = Color.FromArgb(243, 243, 245);
            chkbusline.Checked = true;
            chkbusline.CheckState = CheckState.Checked;
            chkbusline.Font = new Font("SimHei", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkbusline.Location = new Point(68, 57);
            chkbusline.Name = "chkbusline";
            chkbusline.Size = new Size(105, 18);
            chkbusline.TabIndex = 2;
            chkbusline.Text = "BusinessLine";
            chkbusline.UseVisualStyleBackColor = true;
            // 
            // chkecotime
            // 
            chkecotime.AutoSize = true;
            chkecotime.BackColor = Color.FromArgb(243, 243, 245);
            chkecotime.Checked = true;
            chkecotime.CheckState = CheckState.Checked;
            chkecotime.Font = new Font("SimHei", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkecotime.Location = new Point(68, 31);
            chkecotime.Name = "chkecotime";
            chkecotime.Size = new Size(117, 18);
            chkecotime.TabIndex = 1;
            chkecotime.Text = "EconomicTimes";
            chkecotime.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("SimHei", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(6, 6);
            label1.Name = "label1";
            label1.Size = new Size(222, 15);
            label1.TabIndex = 0;
            label1.Text = "Please choose sources from the list";
            // 
            // FrmNewssrc
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(257, 180);
            Controls.Add(panel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmNewsSettings";
            Text = "Select News Sources";
            panel1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Accepts every argument unconditionally.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }

        public override bool Accept(Core.IEventSource eventSrc)
        {
            return true;
        }

        /// <summary>
        /// Closes the dialog when Escape (virtual-key code 27) is released; the message still goes
        /// on to the base handler afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            var funcKey = m.Msg;
            if (funcKey == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == 27)
                {
                    Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Both steps run before the user can click OK, so the key map is ready when
        /// SetSourceControls needs it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Fileread();
            SetControls();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // This runs however the dialog closes, including Cancel and Escape, but the current
            // ticks are written to the user file only after OK. Only OK (btnsave_Click) changes the
            // active news filter.
            if (_accepted)
            {
                SaveControls();
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Expects four pieces split on "||!||", in the order BusinessLine, EconomicTimes, CNBC,
        /// Reuters, which matches SaveControls. For example, "True||!||False||!||True||!||True"
        /// unticks only EconomicTimes. If the file is missing, empty or has fewer than four pieces,
        /// the designer defaults stay (all ticked). A piece that is not "True" or "False" makes
        /// Convert.ToBoolean throw.
        /// </summary>
        private void SetControls()
        {
            if (!File.Exists(_keywordpath))
            {
                return;
            }
            var data = File.ReadAllBytes(_keywordpath);
            var cstr = Compression.Decompress(data);
            if (string.IsNullOrEmpty(cstr))
            {
                return;
            }
            var str = cstr.Split(new[] { "||!||" }, StringSplitOptions.RemoveEmptyEntries);
            if (str.Length < 4)
            {
                return;
            }
            chkbusline.Checked = Convert.ToBoolean(str[0]);
            chkecotime.Checked = Convert.ToBoolean(str[1]);
            chkBusStd.Checked = Convert.ToBoolean(str[2]);
            chkreuters.Checked = Convert.ToBoolean(str[3]);
        }

        /// <summary>
        /// Concatenating a bool yields "True" or "False", which is the text SetControls reads back
        /// with Convert.ToBoolean.
        /// </summary>
        private void SaveControls()
        {
            if (chkbusline != null)
            {
                if (chkecotime != null && chkreuters != null && chkBusStd != null)
                {
                    var cstr = chkbusline.Checked + "||!||" + chkecotime.Checked + "||!||" + chkBusStd.Checked + "||!||" + chkreuters.Checked;
                    Compression.Compress(cstr, _keywordpath);
                }
            }
        }

        private void Fileread()
        {
            var path = Core.LoginManager.AllUsersPath + @"\NewsIndex.wdat";
            if (!File.Exists(path))
            {
                return;
            }
            using (var sr = new StreamReader(path))
            {
                var data = File.ReadAllBytes(path);
                _file = Encoding.UTF8.GetString(data);
            }
            var lines = _file.Trim().Split(new[] { "*,," }, StringSplitOptions.None);
            foreach (var line in lines)
            {
                var result = line.Split(new[] { "@ggg" }, StringSplitOptions.None);
                if (result.Length < 2)
                {
                    continue;
                }
                if (!_newskeys.ContainsKey(result[1]))
                {
                    _newskeys.Add(result[1], result[0]);
                }
            }
        }

        /// <summary>
        /// Setting _accepted before Close makes OnHandleDestroyed save the ticks once more as the
        /// handle goes away.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            SetSourceControls();
            SaveControls();
            _accepted = true;
            Close();
        }

        /// <summary>
        /// For each of the three keyed sources, a tick adds its key to TPFnews.Newskey if it is not
        /// already there, and an untick removes it. The Contains check before Add stops this dialog
        /// from adding a duplicate. A source whose name is missing from the index map leaves the
        /// list unchanged.
        /// </summary>
        private void SetSourceControls()
        {
            if (chkecotime.Checked)
            {
                if (_newskeys.ContainsKey("EconomicTimes"))
                {
                    if (!TPFnews.Newskey.Contains(_newskeys["EconomicTimes"]))
                    {
                        TPFnews.Newskey.Add(_newskeys["EconomicTimes"]);
                    }
                }
            }
            else
            {
                if (_newskeys.ContainsKey("EconomicTimes"))
                {
                    if (TPFnews.Newskey.Contains(_newskeys["EconomicTimes"]))
                    {
                        var _ = TPFnews.Newskey.Remove(_newskeys["EconomicTimes"]);
                    }
                }
            }
            if (chkbusline.Checked)
            {
                if (_newskeys.ContainsKey("BusinessLine"))
                {
                    if (!TPFnews.Newskey.Contains(_newskeys["BusinessLine"]))
                    {
                        TPFnews.Newskey.Add(_newskeys["BusinessLine"]);
                    }
                }
            }
            else
            {
                if (_newskeys.ContainsKey("BusinessLine"))
                {
                    if (TPFnews.Newskey.Contains(_newskeys["BusinessLine"]))
                    {
                        var _ = TPFnews.Newskey.Remove(_newskeys["BusinessLine"]);
                    }
                }
            }
            if (chkBusStd.Checked)
            {
                if (_newskeys.ContainsKey("CNBC"))
                {
                    if (!TPFnews.Newskey.Contains(_newskeys["CNBC"]))
                    {
                        TPFnews.Newskey.Add(_newskeys["CNBC"]);
                    }
                }
            }
            else
            {
                if (_newskeys.ContainsKey("CNBC"))
                {
                    if (TPFnews.Newskey.Contains(_newskeys["CNBC"]))
                    {
                        var _ = TPFnews.Newskey.Remove(_newskeys["CNBC"]);
                    }
                }
            }
            
            // Reuters has no key in the map; its tick only sets this flag.
            if (chkreuters.Checked)
            {
                SymCMenu.IsReuters = true;
            }
            else
            {
                SymCMenu.IsReuters = false;
            }
            SaveControls();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
