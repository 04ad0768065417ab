/*
 * Dialog that lets the user pick "once" or "multiple" for the option scanner single event setting,
 * separately for LS and TSO, and keeps the choice per user. On load, SetControls restores the four
 * radio states from a compressed file under the user path. It falls back to SetDefault when the
 * file is missing or empty or has too few parts. Save writes the states back, copies the two
 * "once" choices into LoginManager and closes. Cancel closes without touching the file or
 * LoginManager.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AppLogs;
using Core;
using X.Pack;

namespace Controls
{
    public class FrmScannersingleevent : WSForm
    {
        /// <summary>
        /// Per-user settings file. SetControls reads it and SaveControls overwrites it.
        /// </summary>
        private readonly string _filepath = LoginManager.UserPath + @"multioptionsingleevent.xml";

        const int WmKeyup = 0x0101;

        private System.ComponentModel.IContainer components;
        private Core.CPanel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private Core.CRadioButton rbDoubletime;
        private Core.CRadioButton rbSingletime;
        private Core.CLabel label1;
        private Core.CRadioButton crdotsonce;
        private Core.CRadioButton crbotsmultiple;
        private Core.CLabel clblTS;
        private Core.CLabel clblLS;
        private Core.CPanel cPanel1;
        private Core.CPanel Pnlts;

        public FrmScannersingleevent()
        {
            InitializeComponent();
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
            this.panel1 = new Core.CPanel();
            this.label1 = new Core.CLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cPanel1 = new Core.CPanel();
            this.clblLS = new Core.CLabel();
            this.rbSingletime = new Core.CRadioButton();
            this.rbDoubletime = new Core.CRadioButton();
            this.Pnlts = new Core.CPanel();
            this.clblTS = new Core.CLabel();
            this.crbotsmultiple = new Core.CRadioButton();
            this.crdotsonce = new Core.CRadioButton();
            this.panel1.SuspendLayout();
            this.cPanel1.SuspendLayout();
            this.Pnlts.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.cPanel1);
            this.panel1.Controls.Add(this.Pnlts);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(243, 241);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "Option Scanner Single Event Settings";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(173, 213);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.Font = new System.Drawing.Font("verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(95, 213);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cPanel1
            // 
            this.cPanel1.Controls.Add(this.clblLS);
            this.cPanel1.Controls.Add(this.rbSingletime);
            this.cPanel1.Controls.Add(this.rbDoubletime);
            this.cPanel1.Location = new System.Drawing.Point(3, 26);
            this.cPanel1.Name = "cPanel1";
            this.cPanel1.Size = new System.Drawing.Size(243, 82);
            this.cPanel1.TabIndex = 10;
            // 
            // clblLS
            // 
            this.clblLS.AutoSize = true;
            this.clblLS.Location = new System.Drawing.Point(3, 10);
            this.clblLS.Name = "clblLS";
            this.clblLS.Size = new System.Drawing.Size(78, 14);
            this.clblLS.TabIndex = 5;
            this.clblLS.Text = "Settings for LS";
            // 
            // rbSingletime
            // 
            this.rbSingletime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbSingletime.AutoSize = true;
            this.rbSingletime.Location = new System.Drawing.Point(76, 55);
            this.rbSingletime.Margin = new System.Windows.Forms.Padding(0);
            this.rbSingletime.Name = "rbSingletime";
            this.rbSingletime.Size = new System.Drawing.Size(53, 18);
            this.rbSingletime.TabIndex = 0;
            this.rbSingletime.Text = "once";
            this.rbSingletime.UseVisualStyleBackColor = true;
            // 
            // rbDoubletime
            // 
            this.rbDoubletime.AutoSize = true;
            this.rbDoubletime.Checked = true;
            this.rbDoubletime.Location = new System.Drawing.Point(74, 28);
            this.rbDoubletime.Margin = new System.Windows.Forms.Padding(0);
            this.rbDoubletime.Name = "rbDoubletime";
            this.rbDoubletime.Size = new System.Drawing.Size(69, 18);
            this.rbDoubletime.TabIndex = 1;
            this.rbDoubletime.TabStop = true;
            this.rbDoubletime.Text = "multiple";
            this.rbDoubletime.UseVisualStyleBackColor = true;
            // 
            // Pnlts
            // 
            this.Pnlts.Controls.Add(this.clblTS);
            this.Pnlts.Controls.Add(this.crbotsmultiple);
            this.Pnlts.Controls.Add(this.crdotsonce);
            this.Pnlts.Location = new System.Drawing.Point(3, 114);
            this.Pnlts.Name = "Pnlts";
            this.Pnlts.Size = new System.Drawing.Size(243, 93);
            this.Pnlts.TabIndex = 9;
            // 
            // clblTS
            // 
            this.clblTS.AutoSize = true;
            this.clblTS.Location = new System.Drawing.Point(4, 9);
            this.clblTS.Name = "clblTS";
            this.clblTS.Size = new System.Drawing.Size(87, 14);
            this.clblTS.TabIndex = 6;
            this.clblTS.Text = "Settings for TSO";
            // 
            // crbotsmultiple
            // 
            this.crbotsmultiple.AutoSize = true;
            this.crbotsmultiple.Checked = true;
            this.crbotsmultiple.Location = new System.Drawing.Point(76, 32);
            this.crbotsmultiple.Margin = new System.Windows.Forms.Padding(0);
            this.crbotsmultiple.Name = "crbotsmultiple";
            this.crbotsmultiple.Size = new System.Drawing.Size(69, 18);
            this.crbotsmultiple.TabIndex = 7;
            this.crbotsmultiple.TabStop = true;
            this.crbotsmultiple.Text = "multiple";
            this.crbotsmultiple.UseVisualStyleBackColor = true;
            // 
            // crdotsonce
            // 
            this.crdotsonce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.crdotsonce.AutoSize = true;
            this.crdotsonce.Location = new System.Drawing.Point(76, 61);
            this.crdotsonce.Margin = new System.Windows.Forms.Padding(0);
            this.crdotsonce.Name = "crdotsonce";
            this.crdotsonce.Size = new System.Drawing.Size(53, 18);
            this.crdotsonce.TabIndex = 8;
            this.crdotsonce.Text = "once";
            this.crdotsonce.UseVisualStyleBackColor = true;
            // 
            // FrmScannersingleevent
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(243, 241);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmScannersingleevent";
            this.Text = "Option Scanner Single Event Reminder";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cPanel1.ResumeLayout(false);
            this.cPanel1.PerformLayout();
            this.Pnlts.ResumeLayout(false);
            this.Pnlts.PerformLayout();
            this.ResumeLayout(false);

        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetControls();
        }

        public override bool Accept(object args)
        {
            return true;
        }

        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WmKeyup)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        #region Methods

        /// <summary>
        /// Expects the decompressed text to hold at least four ":::"-separated booleans, in the
        /// order SaveControls writes them. Parts after the fourth are ignored.
        /// </summary>
        private void SetControls()
        {
            try
            {
                if (!File.Exists(_filepath))
                    SetDefault();
                else
                {
                    var filevalues = File.ReadAllBytes(_filepath);
                    var unpackedstr = Compression.Decompress(filevalues);
                    if (string.IsNullOrEmpty(unpackedstr))
                    {
                        SetDefault();
                        return;
                    }

                    // RemoveEmptyEntries drops empty segments. For example, "True::::::False"
                    // yields only two parts, so it falls back to the defaults instead of parsing
                    // an empty string.
                    var str = unpackedstr.Split(new[] { ":::" }, StringSplitOptions.RemoveEmptyEntries);
                    if (str.Length < 4)
                    {
                        SetDefault();
                        return;
                    }

                    // Example: "False:::True:::True:::False" selects multiple for LS and once for
                    // TSO. If a part is not a boolean literal, Boolean.Parse throws and the catch
                    // logs it. Controls set before that point keep their new values, and the rest
                    // keep their designer defaults.
                    rbSingletime.Checked = Boolean.Parse(str[0]);
                    rbDoubletime.Checked = Boolean.Parse(str[1]);
                    crdotsonce.Checked = Boolean.Parse(str[2]);
                    crbotsmultiple.Checked = Boolean.Parse(str[3]);
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "FrmScannersingleevent::SetControls()");
            }
        }

        /// <summary>
        /// Selects multiple for both LS and TSO, the same as the designer's Checked settings.
        /// </summary>
        private void SetDefault()
        {
            rbDoubletime.Checked = true;
            rbSingletime.Checked = false;
            crdotsonce.Checked = false;
            crbotsmultiple.Checked = true;
        }

        #endregion

        #region controlevents

        /// <summary>
        /// Saves first and then updates LoginManager, so the file and the in-memory flags hold the
        /// same choice. Only the two "once" states are copied into LoginManager.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveControls();
            LoginManager.IsSingleTimeeventLSScanner = rbSingletime.Checked;
            LoginManager.IsSingleTimeeventTSScanner = crdotsonce.Checked;
            Close();
        }

        /// <summary>
        /// Writes "rbSingletime:::rbDoubletime:::crdotsonce:::crbotsmultiple" as True or False text
        /// from Boolean.ToString, in exactly the order SetControls reads back.
        /// </summary>
        private void SaveControls()
        {
            var singlepen = rbSingletime.Checked.ToString();
            var mulitpen = rbDoubletime.Checked.ToString();
            var singlepent = crdotsonce.Checked.ToString();
            var mulitpent = crbotsmultiple.Checked.ToString();
            var strr = singlepen + ":::" + mulitpen + ":::" + singlepent + ":::" + mulitpent;
            Compression.Compress(strr, _filepath);
        }

        /// <summary>
        /// Closes without saving, so any changes made on screen are lost.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

    }
}
