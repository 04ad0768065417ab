using System;
using System.IO;
using System.Windows.Forms;
using Core;

namespace Login
{
    /// <summary>
    /// Asks for the old, the new and the confirmed password and sends the new one to the sign-in
    /// server (WebProcess.Changepassword). The server is sent only the user name and the new
    /// password, so the old one is checked here against the password just typed at login. On
    /// success the login window's password box gets the new password.
    /// </summary>
    public class Frmchangepassword : Form
    {
        private readonly Login _owner;

        private TableLayoutPanel tblControls;
        private Label lblOldPassword;
        private Label lblNewPassword;
        private Label lblConfirmPassword;
        private TextBox txtOldPassword;
        private TextBox txtNewPassword;
        private TextBox txtConfirmPassword;
        private FlowLayoutPanel flCmd;
        private Button btnOK;
        private Button btnCancel;

        public Frmchangepassword(Login owner)
        {
            InitializeComponent();
            _owner = owner;
            this.Icon = Core.Res.Images.AppIcon;
            this.btnOK.Click += new EventHandler(btnOK_Click);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string oldPwd = txtOldPassword.Text.Trim();
            string newPwd = txtNewPassword.Text.Trim();
            string confirmPwd = txtConfirmPassword.Text.Trim();

            if (oldPwd != LoginManager.TempNewPassword)
            {
                ConfirmBox.Show("Old password is incorrect.", ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Warning);
                txtOldPassword.Focus();
                return;
            }
            if (string.IsNullOrEmpty(newPwd))
            {
                ConfirmBox.Show("Please enter the new password.", ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Warning);
                txtNewPassword.Focus();
                return;
            }
            if (newPwd != confirmPwd)
            {
                ConfirmBox.Show("The new password and its confirmation do not match.", ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Warning);
                txtConfirmPassword.Text = "";
                txtConfirmPassword.Focus();
                return;
            }
            // A password equal to the user name is what the login treats as expired, so it is not
            // accepted as a new one, nor is the old password again.
            if (newPwd == oldPwd || newPwd.ToLower() == ("" + LoginManager.UserName).ToLower())
            {
                ConfirmBox.Show("The new password must differ from the old password and the user name.", ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Warning);
                txtNewPassword.Focus();
                return;
            }

            this.tblControls.Enabled = false;
            string res = WebProcess.Changepassword(newPwd);
            this.tblControls.Enabled = true;
            if (res == "")
            {
                ConfirmBox.Show("Password could not be changed. Please check your network connection." + "\n" + WebProcess.Errors, ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Error);
                return;
            }
            string error = GetError(res);
            if (error != null)
            {
                ConfirmBox.Show(error, ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Error);
                return;
            }

            LoginManager.TempNewPassword = newPwd;
            if (_owner != null)
            {
                _owner.Setpassword = newPwd;
            }
            ConfirmBox.Show("Your password has been changed.");
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The answer has the login answer's lines, NN then the value. Line 01 carries the status:
        /// one of the login's three-digit error codes, or empty, means the change was refused.
        /// </summary>
        private static string GetError(string res)
        {
            using (StringReader reader = new StringReader(res))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length < 2 || line.Substring(0, 2) != "01")
                        continue;
                    string val = line.Substring(2).Trim();
                    switch (val)
                    {
                        case "":
                        case "000":
                            return "Please check your network connection.";
                        case "002":
                            return "User is not exist.";
                        case "003":
                        case "004":
                            return "Password is incorrect.";
                        case "005":
                            return "User account is inactivated.";
                        case "008":
                            return "Your user ID is locked due to more than 3 consecutive unsuccessful login attempts.";
                        default:
                            int code;
                            if (val.Length == 3 && int.TryParse(val, out code))
                                return "Password could not be changed.";
                            return null;
                    }
                }
            }
            return "Password could not be changed.";
        }

        private void InitializeComponent()
        {
            this.tblControls = new System.Windows.Forms.TableLayoutPanel();
            this.lblOldPassword = new System.Windows.Forms.Label();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.txtOldPassword = new System.Windows.Forms.TextBox();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.flCmd = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tblControls.SuspendLayout();
            this.flCmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblControls
            // 
            this.tblControls.ColumnCount = 2;
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControls.Controls.Add(this.lblOldPassword, 0, 0);
            this.tblControls.Controls.Add(this.txtOldPassword, 1, 0);
            this.tblControls.Controls.Add(this.lblNewPassword, 0, 1);
            this.tblControls.Controls.Add(this.txtNewPassword, 1, 1);
            this.tblControls.Controls.Add(this.lblConfirmPassword, 0, 2);
            this.tblControls.Controls.Add(this.txtConfirmPassword, 1, 2);
            this.tblControls.Controls.Add(this.flCmd, 1, 3);
            this.tblControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControls.Name = "tblControls";
            this.tblControls.Padding = new System.Windows.Forms.Padding(6);
            this.tblControls.RowCount = 4;
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lblOldPassword
            // 
            this.lblOldPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOldPassword.AutoSize = true;
            this.lblOldPassword.Name = "lblOldPassword";
            this.lblOldPassword.Text = "Old Password";
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Text = "New Password";
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Text = "Confirm Password";
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.TabIndex = 0;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.TabIndex = 1;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.TabIndex = 2;
            // 
            // flCmd
            // 
            this.flCmd.Controls.Add(this.btnCancel);
            this.flCmd.Controls.Add(this.btnOK);
            this.flCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flCmd.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flCmd.Name = "flCmd";
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Frmchangepassword
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 140);
            this.Controls.Add(this.tblControls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frmchangepassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Password";
            this.flCmd.ResumeLayout(false);
            this.tblControls.ResumeLayout(false);
            this.tblControls.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
