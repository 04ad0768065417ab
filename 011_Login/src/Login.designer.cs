namespace Login
{
    partial class Login
    {
        private System.Windows.Forms.Panel pnlUpdates;
        private System.Windows.Forms.ProgressBar prgUpdates;
        private System.Windows.Forms.Label lblCompleted;
        private System.Windows.Forms.Label lblUpdate;
        private System.Windows.Forms.Label lblFileStatus;
        private System.Windows.Forms.Label lblPStatus;
        private System.Windows.Forms.TableLayoutPanel tblControls;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.PictureBox picInitImage;
        private System.Windows.Forms.FlowLayoutPanel flCmd;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.CheckBox chkRemember;
        private System.Windows.Forms.PictureBox picTitle;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel llblConSet;
        private System.Windows.Forms.LinkLabel linklblforgetpwd;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.pnlUpdates = new System.Windows.Forms.Panel();
            this.prgUpdates = new System.Windows.Forms.ProgressBar();
            this.lblCompleted = new System.Windows.Forms.Label();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.lblFileStatus = new System.Windows.Forms.Label();
            this.lblPStatus = new System.Windows.Forms.Label();
            this.tblControls = new System.Windows.Forms.TableLayoutPanel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.picInitImage = new System.Windows.Forms.PictureBox();
            this.flCmd = new System.Windows.Forms.FlowLayoutPanel();
            this.btnQuit = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.chkRemember = new System.Windows.Forms.CheckBox();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.llblConSet = new System.Windows.Forms.LinkLabel();
            this.linklblforgetpwd = new System.Windows.Forms.LinkLabel();
            this.pnlUpdates.SuspendLayout();
            this.tblControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInitImage)).BeginInit();
            this.flCmd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlUpdates
            // 
            this.pnlUpdates.AutoSize = true;
            this.pnlUpdates.Controls.Add(this.prgUpdates);
            this.pnlUpdates.Controls.Add(this.lblCompleted);
            this.pnlUpdates.Controls.Add(this.lblUpdate);
            this.pnlUpdates.Controls.Add(this.lblFileStatus);
            this.pnlUpdates.Controls.Add(this.lblPStatus);
            this.pnlUpdates.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlUpdates.Location = new System.Drawing.Point(4, 290);
            this.pnlUpdates.Name = "pnlUpdates";
            this.pnlUpdates.Size = new System.Drawing.Size(450, 66);
            this.pnlUpdates.TabIndex = 16;
            this.pnlUpdates.Visible = false;
            // 
            // prgUpdates
            // 
            this.prgUpdates.ForeColor = System.Drawing.Color.Blue;
            this.prgUpdates.Location = new System.Drawing.Point(6, 44);
            this.prgUpdates.Name = "prgUpdates";
            this.prgUpdates.Size = new System.Drawing.Size(441, 19);
            this.prgUpdates.Step = 20;
            this.prgUpdates.TabIndex = 34;
            // 
            // lblCompleted
            // 
            this.lblCompleted.AutoSize = true;
            this.lblCompleted.BackColor = System.Drawing.Color.Transparent;
            this.lblCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompleted.ForeColor = System.Drawing.Color.Black;
            this.lblCompleted.Location = new System.Drawing.Point(62, 26);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(0, 13);
            this.lblCompleted.TabIndex = 37;
            // 
            // lblUpdate
            // 
            this.lblUpdate.AutoSize = true;
            this.lblUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdate.ForeColor = System.Drawing.Color.Black;
            this.lblUpdate.Location = new System.Drawing.Point(62, 8);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(0, 13);
            this.lblUpdate.TabIndex = 36;
            // 
            // lblFileStatus
            // 
            this.lblFileStatus.AutoSize = true;
            this.lblFileStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblFileStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileStatus.ForeColor = System.Drawing.Color.Black;
            this.lblFileStatus.Location = new System.Drawing.Point(14, 8);
            this.lblFileStatus.Name = "lblFileStatus";
            this.lblFileStatus.Size = new System.Drawing.Size(0, 13);
            this.lblFileStatus.TabIndex = 35;
            // 
            // lblPStatus
            // 
            this.lblPStatus.AutoSize = true;
            this.lblPStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblPStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPStatus.ForeColor = System.Drawing.Color.Black;
            this.lblPStatus.Location = new System.Drawing.Point(14, 26);
            this.lblPStatus.Name = "lblPStatus";
            this.lblPStatus.Size = new System.Drawing.Size(0, 13);
            this.lblPStatus.TabIndex = 33;
            // 
            // tblControls
            // 
            this.tblControls.ColumnCount = 3;
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.54605F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.62031F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.98234F));
            this.tblControls.Controls.Add(this.txtPassword, 2, 2);
            this.tblControls.Controls.Add(this.picInitImage, 0, 0);
            this.tblControls.Controls.Add(this.flCmd, 1, 5);
            this.tblControls.Controls.Add(this.txtUserName, 2, 1);
            this.tblControls.Controls.Add(this.chkRemember, 2, 3);
            this.tblControls.Controls.Add(this.picTitle, 1, 0);
            this.tblControls.Controls.Add(this.lblUserName, 1, 1);
            this.tblControls.Controls.Add(this.lblPassword, 1, 2);
            this.tblControls.Controls.Add(this.flowLayoutPanel1, 1, 6);
            this.tblControls.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblControls.Location = new System.Drawing.Point(4, 4);
            this.tblControls.Name = "tblControls";
            this.tblControls.RowCount = 7;
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35.12851F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.84874F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.83542F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.14655F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.22391F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.81686F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tblControls.Size = new System.Drawing.Size(453, 286);
            this.tblControls.TabIndex = 17;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPassword.Location = new System.Drawing.Point(292, 137);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(148, 22);
            this.txtPassword.TabIndex = 1;
            // 
            // picInitImage
            // 
            this.picInitImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picInitImage.Location = new System.Drawing.Point(3, 3);
            this.picInitImage.Name = "picInitImage";
            this.tblControls.SetRowSpan(this.picInitImage, 7);
            this.picInitImage.Size = new System.Drawing.Size(177, 280);
            this.picInitImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInitImage.TabIndex = 2;
            this.picInitImage.TabStop = false;
            // 
            // flCmd
            // 
            this.tblControls.SetColumnSpan(this.flCmd, 2);
            this.flCmd.Controls.Add(this.btnQuit);
            this.flCmd.Controls.Add(this.btnLogin);
            this.flCmd.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flCmd.Location = new System.Drawing.Point(186, 229);
            this.flCmd.Name = "flCmd";
            this.flCmd.Padding = new System.Windows.Forms.Padding(3);
            this.flCmd.Size = new System.Drawing.Size(264, 31);
            this.flCmd.TabIndex = 0;
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnQuit.Location = new System.Drawing.Point(180, 6);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(75, 23);
            this.btnQuit.TabIndex = 1;
            this.btnQuit.Text = "Quit";
            this.btnQuit.UseVisualStyleBackColor = true;
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLogin.Location = new System.Drawing.Point(99, 6);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 0;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtUserName.Location = new System.Drawing.Point(292, 101);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(148, 22);
            this.txtUserName.TabIndex = 0;
            // 
            // chkRemember
            // 
            this.chkRemember.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRemember.AutoSize = true;
            this.chkRemember.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRemember.Location = new System.Drawing.Point(292, 171);
            this.chkRemember.Name = "chkRemember";
            this.chkRemember.Size = new System.Drawing.Size(94, 17);
            this.chkRemember.TabIndex = 2;
            this.chkRemember.Text = "Remember Me";
            this.chkRemember.UseVisualStyleBackColor = true;
            this.chkRemember.CheckedChanged += new System.EventHandler(this.chkRemember_CheckedChanged);
            // 
            // picTitle
            // 
            this.tblControls.SetColumnSpan(this.picTitle, 2);
            this.picTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picTitle.Location = new System.Drawing.Point(186, 3);
            this.picTitle.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(259, 88);
            this.picTitle.TabIndex = 3;
            this.picTitle.TabStop = false;
            // 
            // lblUserName
            // 
            this.lblUserName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUserName.Location = new System.Drawing.Point(208, 103);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(78, 19);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name :";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPassword.Location = new System.Drawing.Point(215, 138);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(71, 20);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password :";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tblControls.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.llblConSet);
            this.flowLayoutPanel1.Controls.Add(this.linklblforgetpwd);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(186, 268);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(264, 15);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // llblConSet
            // 
            this.llblConSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblConSet.LinkArea = new System.Windows.Forms.LinkArea(0, 19);
            this.llblConSet.LinkColor = System.Drawing.SystemColors.Highlight;
            this.llblConSet.Location = new System.Drawing.Point(149, 0);
            this.llblConSet.Name = "llblConSet";
            this.llblConSet.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.llblConSet.Size = new System.Drawing.Size(112, 13);
            this.llblConSet.TabIndex = 2;
            this.llblConSet.TabStop = true;
            this.llblConSet.Text = "Conection Setting";
            this.llblConSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.llblConSet.VisitedLinkColor = System.Drawing.SystemColors.Highlight;
            this.llblConSet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblConSet_LinkClicked);
            // 
            // linklblforgetpwd
            // 
            this.linklblforgetpwd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linklblforgetpwd.AutoSize = true;
            this.linklblforgetpwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linklblforgetpwd.Location = new System.Drawing.Point(55, 0);
            this.linklblforgetpwd.Name = "linklblforgetpwd";
            this.linklblforgetpwd.Size = new System.Drawing.Size(88, 13);
            this.linklblforgetpwd.TabIndex = 4;
            this.linklblforgetpwd.TabStop = true;
            this.linklblforgetpwd.Text = "&Forgot Password";
            this.linklblforgetpwd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linklblforgetpwd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblforgetpwd_LinkClicked);
            // 
            // Login
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnQuit;
            this.ClientSize = new System.Drawing.Size(458, 360);
            this.Controls.Add(this.tblControls);
            this.Controls.Add(this.pnlUpdates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.pnlUpdates.ResumeLayout(false);
            this.pnlUpdates.PerformLayout();
            this.tblControls.ResumeLayout(false);
            this.tblControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInitImage)).EndInit();
            this.flCmd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
