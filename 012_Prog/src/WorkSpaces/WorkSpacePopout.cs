/*
 * Pops the current workspace panel out of the main window into its own form and can put it back on
 * close. ShowPopout moves the first control of AppFrame.WorkPanel into a new form, keeps its old
 * parent in PrevParent, and titles the form from the panel's Tag. On closing, the control is
 * reparented to PrevParent only while the work panel is empty.
 */
using System;
using System.Windows.Forms;
using Core;
using Core.Res;
namespace Prog.WorkSpaces
{
    public class WorkspacePopout : WSForm
    {
        private System.ComponentModel.IContainer components;
        public WorkspacePopout()
        {
            InitializeComponent();
            // The working area less 200 pixels each way; e.g. a 1920-pixel-wide working area gives
            // 1720.
            Width = Screen.PrimaryScreen.WorkingArea.Width - 200;
            Height = Screen.PrimaryScreen.WorkingArea.Height - 200;
            FormClosing += WorkspacePopout_FormClosing;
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
            SuspendLayout();
            // WorkspacePopout
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 262);
            Name = "WorkspacePopout";
            Padding = new Padding(3);
            Text = "WorkspacePopout";
            WindowState = FormWindowState.Maximized;
            Load += WorkspacePopout_Load;
            ResumeLayout(false);
        }
        public Control PrevParent { get; set; }
        private void WorkspacePopout_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (PrevParent == null || Controls.Count <= 0) return;
            // If another panel has been placed in the work panel since, the control is not moved
            // back.
            if (AppFrame.WorkPanel.Controls.Count > 0) return;
            Controls[0].Parent = PrevParent;
        }
        private void WorkspacePopout_Load(object sender, EventArgs e)
        {
            Icon = Core.Res.Images.AppIcon;
        }
        public static void ShowPopout()
        {
            var wnd = new WorkspacePopout();
            if (AppFrame.WorkPanel.Controls.Count < 1)
                return;
            Control panel = AppFrame.WorkPanel.Controls[0];
            wnd.PrevParent = panel.Parent;
            panel.Parent = wnd;
            // The title uses the localized Tag text, falling back to the raw Tag; a null Tag gives
            // just "View - ".
            string wspData = panel.Tag == null ? "" : Strings.Strings.Get(panel.Tag.ToString());
            wnd.Text = string.IsNullOrEmpty(wspData) ? @"View - " + panel.Tag : @"View - " + wspData;
            wnd.LaunchWindow();
        }
    }
}
