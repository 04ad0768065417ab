using System;
using System.Windows.Forms;
using Core;
using Symbols;
using AppLogs;

namespace Charting.Graph
{
    public partial class DownloadTemplate : Form
    {
        // Offset-named hidden-string keys: placeholders, the text is not shipped.
        private const string _23129 = "DownloadTemplate._23129";
        private const string _24996 = "DownloadTemplate._24996";

        /// <summary>
        /// The form only hosts the DwdTemplate control, and c is handed straight on to it.
        /// </summary>
        public DownloadTemplate(ref ChartCtrl c)
        {
            InitializeComponent();

            var download = new DwdTemplate(ref c);

            Icon = Images.Images.AppIcon;
            // This must come after InitializeComponent, which sets Text to empty.
            Text = _23129;

            Controls.Add(download);
        }

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // frm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(199, 168);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = _24996;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            Load += DownloadTemplate_Load;
            ResumeLayout(false);

        }

        private void DownloadTemplate_Load(object sender,EventArgs e){}
    }
}
