/*
 * Lists templates that a server shares and saves a chosen one to a local file. On construction the
 * control lays out its list box and buttons, wires the two click handlers, then fetches a text
 * index and adds one list entry per line. Download asks for a save path and writes the bytes
 * fetched for the selected name. Cancel closes whatever form hosts the control. Both requests use
 * one CWC instance and a base URL built from the first entry of LoginManager.DADIPs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AppLogs;
using Core;

namespace Charting.Graph
{
    public class DwdTemplate : UserControl
    {
        private IContainer components;
        private ListBox CheckDLtemp;
        private Button btnclickDownload;
        private Button btnclickCancel;
        private readonly string burl = "http://" + LoginManager.DADIPs[0].ToString();
        private readonly CWC wc = new CWC();

        public DwdTemplate(ref ChartCtrl c)
        {
            InitializeComponent();
            btnclickDownload.Click += new EventHandler(btn_clickDownload);
            btnclickCancel.Click += new EventHandler(btn_clickCancel);
            // The list is filled before the control is shown, so any failure message appears while
            // the control is being created.
            DispdlTemplate();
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
            this.CheckDLtemp = new ListBox();
            this.btnclickDownload = new Button();
            this.btnclickCancel = new Button();
            this.SuspendLayout();
            this.CheckDLtemp.FormattingEnabled = true;
            this.CheckDLtemp.Location = new Point(3, 3);
            this.CheckDLtemp.Name = "CheckDLtemp";
            this.CheckDLtemp.Size = new Size(125, 160);
            this.CheckDLtemp.TabIndex = 0;
            this.btnclickDownload.Location = new Point(133, 111);
            this.btnclickDownload.Name = "btnclickDownload";
            this.btnclickDownload.Size = new Size(63, 23);
            this.btnclickDownload.TabIndex = 1;
            this.btnclickDownload.Text = "Download";
            this.btnclickDownload.UseVisualStyleBackColor = true;
            this.btnclickCancel.Location = new Point(133, 140);
            this.btnclickCancel.Name = "btnclickCancel";
            this.btnclickCancel.Size = new Size(63, 23);
            this.btnclickCancel.TabIndex = 2;
            this.btnclickCancel.Text = "Cancel";
            this.btnclickCancel.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnclickCancel);
            this.Controls.Add(this.btnclickDownload);
            this.Controls.Add(this.CheckDLtemp);
            this.Name = "DwdTemplate";
            this.Size = new Size(199, 169);
            this.ResumeLayout(false);
        }

        private void DispdlTemplate()
        {
            string url = burl + "/NTV2/UserTemplate/shared.txt";
            try
            {
                string str = wc.DownString(url);
                // A null or empty reply is handled like a failed request, and the list stays
                // empty.
                if (string.IsNullOrEmpty(str))
                {
                    DialogResult dr = ConfirmBox.Show("Request failure or Server returns unknown error.");
                }
                else
                {
                    // The index has one name per CRLF-terminated line and blank lines are dropped,
                    // so "a\r\n\r\nb\r\n" gives the two items a and b.
                    string[] filecountname = str.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if (filecountname != null && filecountname.Length > 0)
                    {
                        foreach (string item in filecountname)
                        {

                            int index = CheckDLtemp.Items.Add(item);
                        }
                    }

                }

            }
            catch (System.Net.WebException ex)
            {
                DialogResult dr = ConfirmBox.Show("Request failure or Server returns unknown error.");

                // Only WebException is caught, so any other exception from the request leaves the
                // constructor.
                Logs.Write(ex);
            }
        }

        void btn_clickDownload(object sender, EventArgs e)
        {
            if (CheckDLtemp.SelectedItem == null)
            {
                return;
            }
            SaveFileDialog s = new SaveFileDialog();
            s.Title = "Templates Download";
            s.InitialDirectory = LoginManager.UserPath;
            s.Filter = "NTV2 User Templates|*.ntt";
            string name = CheckDLtemp.SelectedItem.ToString();
            // The selected entry text is both the suggested file name and the last segment of the
            // server path.
            s.FileName = name;
            if (s.ShowDialog() == DialogResult.OK)
            {
                string surl = "/NTV2/UserTemplate/All/" + name;
                string url = burl + surl;
               
                try
                {
                    byte[] result = wc.DownLoadBytes(url);
                    System.IO.File.WriteAllBytes(s.FileName, result);

                }
                catch (System.Net.WebException ex)
                {
                    Logs.Write(ex);
                    ConfirmBox.Show("Request failure or Server returns unknown error.");
                    // Returning here keeps the success message from showing after a failed
                    // request.
                    return;
                }

                DialogResult dr = ConfirmBox.Show(name + ".Templates Download Success!");
            }
        }

        void btn_clickCancel(object sender, EventArgs e)
        {
            // FindForm gives null when the control sits on no form, and then Cancel does nothing.
            var chartForm = this.FindForm();
            if (chartForm != null)
            {
                FormImpl.Close(chartForm);
            }
        }
    }
}
