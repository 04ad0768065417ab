#pragma warning disable 1591

namespace Prog
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Core;

    /// <summary>
    /// Lists report names from the data server and saves the selected one to a file the user picks,
    /// downloading on a BackgroundWorker.
    /// </summary>
    public class DwdResearchRpt : UserControl
    {
        private readonly BackgroundWorker bw;
        private SaveFileDialog downloadpdf;
        private IContainer components;
        private ListBox Dwdresrhrpt;
        private Button btndownload;
        private Button btncancel;
        /// <summary>
        /// Built from the first DADIPs entry when the control is constructed, so that list must
        /// already hold an entry by then.
        /// </summary>
        private readonly string curl = GetRes.SDQL + LoginManager.DADIPs[0];
        private readonly CWC fwc = new CWC();
        public DwdResearchRpt()
        {
            InitializeComponent();
            this.btndownload.Click += new EventHandler(this.btndownload_Click);
            this.btncancel.Click += new EventHandler(this.btncancel_Click);
            this.bw = new BackgroundWorker();
            this.bw.DoWork += new DoWorkEventHandler(this.bw_DoWork);
        }
        /// <summary>
        /// Static, so it is shared by every instance; the click handler sets it before starting the
        /// worker that reads it.
        /// </summary>
        private static string dwdrrpdf = "";
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            dwdresrpt();
        }
        private void dwdresrpt()
        {
            string cPage2 = "";
            cPage2 = GetRes.DQDLCompResRpt;
            string url = curl + cPage2;
            try
            {
                string cDwnrpage = fwc.DownloadString(url);
                if (cDwnrpage != null)
                {
                    var cLines = cDwnrpage.Trim();
                    // Each separator-delimited token becomes one list item; empty tokens are
                    // dropped, so an all-separator reply adds nothing and shows no message.
                    string[] arrVals = cLines.Split(new string[] { GetRes.SpaceStr }, StringSplitOptions.RemoveEmptyEntries);
                    string[] dataV = arrVals;
                    if (dataV == null || dataV.Length < 1)
                    {
                        return;
                    }
                    for (int j = 0; j < dataV.Length; j++)
                    {
                        Dwdresrhrpt.Items.Add(dataV[j]);
                    }
                }
                else
                {
                    DialogResult Dr = ConfirmBox.Show(GetRes.NoRespMsg);
                }
            }
            catch (System.Net.WebException we)
            {
                DialogResult Dr = ConfirmBox.Show(GetRes.NoRespMsg);
                AppLogs.Logs.Write(we);
            }
        }
        private void btndownload_Click(object sender, EventArgs e)
        {
            if (this.Dwdresrhrpt.SelectedItem == null)
            {
                return;
            }
            string dwdpath = AppPers.AppPath();
            // Each cut drops the text from the last separator on, so the path needs at least two
            // separators or Substring throws.
            dwdpath = dwdpath.Substring(0, dwdpath.LastIndexOf(GetRes.SSp));
            dwdpath = dwdpath.Substring(0, dwdpath.LastIndexOf(GetRes.SSp));
            dwdpath = dwdpath + GetRes.SSp;
            downloadpdf = new SaveFileDialog();
            downloadpdf.Filter = GetRes.PDFonlyRpt;
            downloadpdf.InitialDirectory = dwdpath;
            downloadpdf.Title = GetRes.FilterRptCz;
            dwdrrpdf = Dwdresrhrpt.SelectedItem.ToString();
            downloadpdf.FileName = dwdrrpdf;
            if (this.downloadpdf.ShowDialog() == DialogResult.OK)
            {
                if (!this.bw.IsBusy)
                {
                    this.bw.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// The completion message is shown only when the download did not raise a WebException.
        /// </summary>
        private void bw_DoWork(object sender, EventArgs DoWorkEventArgs)
        {
            string qDwndRpt = GetRes.SDQL + LoginManager.DADIPs[0] + GetRes.DwndResRpt + dwdrrpdf;
            try
            {
                fwc.DownloadFile(qDwndRpt.U8G(), downloadpdf.FileName);
            }
            catch (System.Net.WebException we)
            {
                AppLogs.Logs.Write(we);
                ConfirmBox.Show(GetRes.NoRespMsg);
                return;
            }
            DialogResult Dr = ConfirmBox.Show(dwdrrpdf + GetRes.FileDwnd);
        }
        private void btncancel_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }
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
        private void InitializeComponent()
        {
            this.Dwdresrhrpt = new System.Windows.Forms.ListBox();
            this.btndownload = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.Dwdresrhrpt.FormattingEnabled = true;
            this.Dwdresrhrpt.Location = new System.Drawing.Point(3, 8);
            this.Dwdresrhrpt.Name = "Dwdresrhrpt";
            this.Dwdresrhrpt.Size = new System.Drawing.Size(214, 160);
            this.Dwdresrhrpt.TabIndex = 0;
            this.btndownload.Location = new System.Drawing.Point(223, 116);
            this.btndownload.Name = "btndownload";
            this.btndownload.Size = new System.Drawing.Size(63, 23);
            this.btndownload.TabIndex = 1;
            this.btndownload.Text = "Download";
            this.btndownload.UseVisualStyleBackColor = true;
            this.btncancel.Location = new System.Drawing.Point(223, 145);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(63, 23);
            this.btncancel.TabIndex = 2;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btndownload);
            this.Controls.Add(this.Dwdresrhrpt);
            this.Name = "DwdResearchRpt";
            this.Size = new System.Drawing.Size(289, 171);
            this.ResumeLayout(false);
        }
    }
}
