/*
 * Lets the user pick a file from a list served by the first DADIPs host and save it locally. The
 * constructor fetches versionno.xml and adds each CRLF-separated line to the list box. The
 * Download button takes the selected name and asks for a target path. It then hands the transfer
 * to a BackgroundWorker, which fetches /update/ plus that name into the chosen path.
 */
using System;
using System.Windows.Forms;
using System.Net;
using Core;
using System.ComponentModel;
using AppLogs;

namespace Prog
{
	public class Dwdupdatexl : UserControl
	{
		private readonly BackgroundWorker bw;
		private SaveFileDialog dwdupdatexl;
		private System.ComponentModel.IContainer components;
		private ListBox CheckDwdxl;
		private Button btnDwdxl;
		private Button btnCancelDwdxl;
		/// <summary>
		/// Built once, when the control is created, from the first DADIPs entry.
		/// </summary>
		private readonly string durl = "http://" + LoginManager.DADIPs[0];
        private readonly CWC fwc = new CWC();

        public Dwdupdatexl()
		{
			InitializeComponent();
			btnDwdxl.Click += btnDwdxl_Click;
			btnCancelDwdxl.Click += btnCancelDwdxl_Click;
			bw = new BackgroundWorker();
			bw.DoWork += bw_DoWork;
			Displayxllist();
		}

		/// <summary>
		/// Static, so all instances share the selected name; it is set on the UI thread before the
		/// worker reads it.
		/// </summary>
		private static string dwdupxl = "";
		private void Displayxllist()
		{
			const string n = "versionno.xml";
			var ne = "/" + n;
			try
			{
				string result = (fwc.DownloadString(durl + ne));
				if (result != null)
				{
					// RemoveEmptyEntries drops blank lines, including a trailing line break.
					var lines = result.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
					if (lines == null || lines.Length < 1)
						return;
					for (var i = 0; i < lines.Length; i++)
					{
						CheckDwdxl.Items.Add(lines[i]);
					}
				}
				else
					ConfirmBox.Show("Net Problem,...");

			}
			catch (WebException ex)
			{
				ConfirmBox.Show("Net Problem,...");
                Logs.Write(ex);
			}
		}

		private void btnDwdxl_Click(object sender, EventArgs e)
		{
			if (CheckDwdxl.SelectedItem == null)
			{
				return;
			}
			else
			{
				string downloadxl = Dirs.Download;
				const string rXl = @"\download.vsdxl";
				const string DlXl = "Excel Files|*.vsdxl|All files|*.*";

				// Each cut removes text from the last occurrence of the suffix onward:
				// "C:\d\download.vsdxl\download.vsdxl" becomes "C:\d\download.vsdxl", then "C:\d",
				// and adding the suffix back gives "C:\d\download.vsdxl".
				downloadxl = downloadxl.Substring(0, downloadxl.LastIndexOf(rXl));
				downloadxl = downloadxl.Substring(0, downloadxl.LastIndexOf(rXl));
				downloadxl = downloadxl + rXl;

                dwdupdatexl = new SaveFileDialog
                {
                    InitialDirectory = downloadxl,
                    Filter = DlXl,
                    Title = "Save a XL File"
                };
			}

			dwdupxl = CheckDwdxl.SelectedItem.ToString();
			// The selected name becomes the dialog's default extension.
			dwdupdatexl.DefaultExt = dwdupxl;

			if (dwdupdatexl.ShowDialog() == DialogResult.OK)
			{
				// RunWorkerAsync throws while the worker is still running, so a second click
				// during a download starts nothing.
				if (!bw.IsBusy)
					bw.RunWorkerAsync();
			}
		}

		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			var xlInforUpdateNew1 = "http://" + LoginManager.DADIPs[0] + "/update/" + dwdupxl;
			try
			{
				// Writes to the path picked in the save dialog; the URL is rebuilt here from the
				// first DADIPs entry.
				fwc.DownloadFile(new Uri(xlInforUpdateNew1), dwdupdatexl.FileName);
			}
			catch (WebException ex)
			{
				Logs.Write(ex);
			}
			ConfirmBox.Show(dwdupxl + " Downloaded Successfully...!");
		}

		private void btnCancelDwdxl_Click(object sender, EventArgs e)
		{
			ParentForm.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.CheckDwdxl = new ListBox();
			this.btnDwdxl = new Button();
			this.btnCancelDwdxl = new Button();
			this.SuspendLayout();
			this.CheckDwdxl.FormattingEnabled = true;
			this.CheckDwdxl.Location = new System.Drawing.Point(3, 7);
			this.CheckDwdxl.Name = "CheckDwdxl";
			this.CheckDwdxl.Size = new System.Drawing.Size(129, 160);
			this.CheckDwdxl.TabIndex = 0;
			this.btnDwdxl.Location = new System.Drawing.Point(135, 113);
			this.btnDwdxl.Name = "btnDwdxl";
			this.btnDwdxl.Size = new System.Drawing.Size(65, 23);
			this.btnDwdxl.TabIndex = 1;
			this.btnDwdxl.Text = "Download";
			this.btnDwdxl.UseVisualStyleBackColor = true;
			this.btnCancelDwdxl.Location = new System.Drawing.Point(135, 144);
			this.btnCancelDwdxl.Name = "btnCancelDwdxl";
			this.btnCancelDwdxl.Size = new System.Drawing.Size(65, 23);
			this.btnCancelDwdxl.TabIndex = 2;
			this.btnCancelDwdxl.Text = "Cancel";
			this.btnCancelDwdxl.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.btnCancelDwdxl);
			this.Controls.Add(this.btnDwdxl);
			this.Controls.Add(this.CheckDwdxl);
			this.Name = "Dwdupdatexl";
			this.Size = new System.Drawing.Size(205, 171);
			this.ResumeLayout(false);
		}
	}
}
