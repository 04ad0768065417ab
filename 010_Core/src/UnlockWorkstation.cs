/*
 * A single modal password prompt that unlocks the workstation. Instance creates the form on first
 * use and reuses it afterwards; Unlock clears the field and status, shows the dialog and returns
 * true only when it closes with OK. The OK button compares the trimmed input with
 * LoginManager.TempNewPassword. A mismatch sets the Cancel result, which the closing handler
 * refuses, so the dialog stays open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Core.Table;


namespace Core
{
    public class UnlockWorkStation : WSForm
    {
        private System.Windows.Forms.Label lblLockMsg;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnOK;

        static UnlockWorkStation uws;

        private UnlockWorkStation()
        {
            InitializeComponent();
            SetControlText();
            
            btnOK.Click += new EventHandler(btnOK_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(uws_FormClosing);
        }

        private void SetControlText()
        {
            this.Icon = Images.Images.AppIcon;            
            this.Text = Strings.Strings.Get("Core_UnlockWorkStation_Text");

            btnOK.Text = Strings.Strings.Get("Generic_Button_OK_Text");

            lblLockMsg.Text = Strings.Strings.Get("Core_UnlockWorkStation_LockMsg_Label_Text");
            lblStatus.Text = Strings.Strings.Get("Core_UnlockWorkStation_Status_Label_Text");

        }

        public static UnlockWorkStation Instance
        {
            get
            {
                if (uws == null)
                {
                    uws = new UnlockWorkStation();
                }
                return uws;
            }
        }

        public bool Unlock()
        { 
            txtPwd.Text = ""; 
            lblStatus.Text = "";
            // A call while the dialog is already up returns false rather than opening it a second
            // time.
            if (this.Visible) 
                return false;

            if (this.ShowDialog() == DialogResult.OK)
                return true;
            
            return false;
        }

        private void uws_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Every Cancel result is refused, including the one a wrong password sets, so only OK
            // ends the dialog.
            if (this.DialogResult == DialogResult.Cancel)
                e.Cancel = true;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // btnOK already carries DialogResult.OK, so on a match the handler only has to keep
            // that result and return.
            if (txtPwd.Text.Trim() == LoginManager.TempNewPassword)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            lblStatus.Text = "Core_UnlockWorkStation_Status_InWrongPassword_Label_Text";
            this.DialogResult = DialogResult.Cancel;

            txtPwd.Focus();
            txtPwd.SelectAll();

        }

        private void InitializeComponent()
        {
            this.lblLockMsg = new CLabel();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblStatus = new CLabel();
            this.SuspendLayout();

            this.lblLockMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLockMsg.Font = new System.Drawing.Font("Core_In_Global_ControlFontName", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLockMsg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLockMsg.Location = new System.Drawing.Point(0, 0);
            this.lblLockMsg.Name = "Core_UnlockWorkStation_LockMsg_Label_Name";
            this.lblLockMsg.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblLockMsg.Size = new System.Drawing.Size(412, 34);
            this.lblLockMsg.TabIndex = 0;
            this.lblLockMsg.Text = "Core_UnlockWorkStation_LockMsg_Label_Text";
            this.lblLockMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            
            this.txtPwd.Font = new System.Drawing.Font("Core_In_Global_ControlFontName", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPwd.Location = new System.Drawing.Point(124, 46);
            this.txtPwd.Name = "Core_UnlockWorkStation_Pwd_TextBox_Name";
            this.txtPwd.Size = new System.Drawing.Size(164, 21);
            this.txtPwd.TabIndex = 1;            
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.UseSystemPasswordChar = true;

            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Core_In_Global_ControlFontName", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(335, 64);
            this.btnOK.Name = "Generic_Button_OK_Name";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Generic_Button_OK_Text";
            this.btnOK.UseVisualStyleBackColor = true;

            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Core_In_Global_ControlFontName", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatus.Location = new System.Drawing.Point(45, 64);
            this.lblStatus.Name = "Core_UnlockWorkStation_Status_Label_Name";
            this.lblStatus.Size = new System.Drawing.Size(0, 14);
            this.lblStatus.TabIndex = 3;

            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(412, 88);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lblLockMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(730, 540);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Core_UnlockWorkStation_Name";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Core_UnlockWorkStation_Text";
            this.TopMost = false;
            
            this.ResumeLayout();
        }
    }
}
