/*
 * Shows a borderless splash window on its own background thread while the program starts, and lets
 * other code update its status line through an event. StartSplash creates the thread, whose form
 * blocks in ShowDialog; SplashMsg marshals text onto that thread with Invoke; StopSplash unhooks
 * the event, ends the dialog and waits for the thread. StopSplash relies on the thread that
 * StartSplash stored, so StartSplash must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Core;

using Loc = Prog.Loc;

namespace AppMain
{
    internal class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }

    public class Splash : System.Windows.Forms.Form
    {
        #region Variables
        private static Thread spThread;
        /// <summary>
        /// The one live splash form, set on the splash thread; SplashMsg reads it from other
        /// threads and returns early while it is still null.
        /// </summary>
        private static Splash obj;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tblControls;
        private PictureBox picInitImage;
        private Label lblMDSS;
        private Label lblMsg;
        private ProgressBar prgSplash;
        private Label lblInfo;
        private Label lblCopyright;
        #endregion // Variables


        #region Constructors and Init
        // Constructor
        public Splash()
        {
            InitializeComponent();

            this.Icon = Images.Images.AppIcon;

            lblMDSS.Text = Strings.Strings.Get(Loc.ID.AppName);
            picInitImage.Image = Images.Images.Get(Loc.ID.SplashImage);
            lblInfo.Text = Strings.Strings.Get(Loc.ID.SplashSysMsg);
            lblCopyright.Text = String.Format(Strings.Strings.Get(Loc.ID.SplashCopyrightMsg), AppInfo.AppCopyright, Strings.Strings.Get(AppInfo.TorrarelUrl));

            // Subscribes to status-message commands; StopSplash removes the handler by passing an
            // equal delegate to the same static method.
            Core.EventManager.Add(Core.Commands.UpdateSplashMsg, new Core.EventManager.CommandEventHandler(SplashMsg));
        }

        private static void SplashMsg(object m)
        {
            if ((m == null) || (obj == null))
                return;
            // Before the window handle exists Invoke cannot run, so messages sent that early are
            // dropped rather than queued.
            if (obj.IsHandleCreated)
                obj.Invoke(new MethodInvoker(delegate() { obj.lblMsg.Text = m.ToString(); }));
        }

        public static void StartSplash()
        {
            spThread = new Thread(new ThreadStart(ShowSplash));
            // Background, so a splash thread that is still running does not keep the process alive
            // at exit.
            spThread.IsBackground = true;
            spThread.Start();
        }

        private static void ShowSplash()
        {
            // Constructed on this thread so the form's handle and message loop belong to it.
            obj = new Splash();
            DialogResult re = obj.ShowDialog();
        }

        public static void StopSplash()
        {
            Core.EventManager.Remove(Core.Commands.UpdateSplashMsg, new Core.EventManager.CommandEventHandler(SplashMsg));
            // Setting DialogResult on the splash thread ends its ShowDialog loop and closes the
            // splash; the caller waits for that thread to end. A later call finds it ended.
            if (spThread.IsAlive)
            {
                obj.Invoke(new MethodInvoker(delegate() { obj.DialogResult = DialogResult.OK; }));
                spThread.Join();
            }
        }

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // <summary>
        // Initialize the component for the designer
        // </summary>
        private void InitializeComponent()
        {
            this.tblControls = new System.Windows.Forms.TableLayoutPanel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.prgSplash = new System.Windows.Forms.ProgressBar();
            this.lblMDSS = new System.Windows.Forms.Label();
            this.picInitImage = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            #region suspend layouts
            this.tblControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInitImage)).BeginInit();
            this.SuspendLayout();
            #endregion
            #region table layout controls
            this.tblControls.BackColor = System.Drawing.SystemColors.Menu;
            this.tblControls.ColumnCount = 2;
            // columnStyles
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.15232f));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.84768f));
            // controls
            this.tblControls.Controls.Add(this.lblInfo, 1, 1);
            this.tblControls.Controls.Add(this.prgSplash, 1, 3);
            this.tblControls.Controls.Add(this.lblMDSS, 1, 0);
            this.tblControls.Controls.Add(this.picInitImage, 0, 0);
            this.tblControls.Controls.Add(this.lblMsg, 1, 2);
            this.tblControls.Controls.Add(this.lblCopyright, 1, 4);
            this.tblControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControls.Location = new System.Drawing.Point(5, 5);
            this.tblControls.Name = "tblControls";
            this.tblControls.RowCount = 5;
            // rowStyles
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.66667f));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 73.33333f));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblControls.Size = new System.Drawing.Size(511, 281);
            this.tblControls.TabIndex = 0;
            #endregion
            #region label lblInfo
            this.lblInfo.UseCompatibleTextRendering = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblInfo.Location = new System.Drawing.Point(177, 39);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(331, 108);
            this.lblInfo.TabIndex = 11;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            #endregion
            #region  progressbar prgSplash
            this.prgSplash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgSplash.Location = new System.Drawing.Point(177, 219);
            this.prgSplash.MarqueeAnimationSpeed = 50;
            this.prgSplash.Name = "progressBar1";
            this.prgSplash.Size = new System.Drawing.Size(331, 18);
            this.prgSplash.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prgSplash.TabIndex = 10;
            #endregion
            #region label lblMDSS
            this.lblMDSS.BackColor = System.Drawing.Color.Transparent;
            this.lblMDSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMDSS.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblMDSS.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblMDSS.Location = new System.Drawing.Point(177, 0);
            this.lblMDSS.Name = "lblMDSS";
            this.lblMDSS.Size = new System.Drawing.Size(331, 39);
            this.lblMDSS.TabIndex = 4;
            this.lblMDSS.Text = "Torrarel RENRILIO";
            this.lblMDSS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            #endregion
            #region  picturebox prescription_pad
            this.picInitImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picInitImage.Location = new System.Drawing.Point(3, 3);
            this.picInitImage.Name = "prescription_pad";
            this.tblControls.SetRowSpan(this.picInitImage, 5);
            this.picInitImage.Size = new System.Drawing.Size(168, 275);
            this.picInitImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInitImage.TabIndex = 0;
            this.picInitImage.TabStop = false;
            #endregion
            #region lable lblMsg
            this.lblMsg.UseCompatibleTextRendering = true;
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblMsg.Location = new System.Drawing.Point(177, 147);
            this.lblMsg.Padding = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(331, 64);
            this.lblMsg.TabIndex = 6;
            this.lblMsg.Text = "lblMsg";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            #endregion
            #region label lblCopyright
            this.lblCopyright.UseCompatibleTextRendering = true;
            this.lblCopyright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCopyright.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.Location = new System.Drawing.Point(177, 240);
            this.lblCopyright.Padding = new System.Windows.Forms.Padding(3, 0, 3, 8);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(331, 33);
            this.lblCopyright.TabIndex = 14;
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            #endregion
            #region Splash
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(521, 291);
            this.Controls.Add(this.tblControls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splash";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Splash";
            #endregion
            #region resume layouts
            this.tblControls.ResumeLayout(false);
            this.tblControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInitImage)).EndInit();
            this.ResumeLayout(false);
            #endregion
        }
        #endregion // Windows Form Designer generated code
        #endregion // Constructors and Init
    }
}
