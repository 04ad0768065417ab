using System;
using System.Net;
using System.Windows.Forms;
using Core;

namespace Login
{
    /// <summary>
    /// The connection settings LoginManager keeps in DDATA13 (the sign-in server, the data server
    /// and the publisher addresses, whether a proxy is used and its user and password) and in
    /// DDAT2 (the proxy address and its bypass flag). OK puts them into LoginManager and saves
    /// them; they take effect on the next login request.
    /// </summary>
    public class FrmConSetting : Form
    {
        private TableLayoutPanel tblControls;
        private Label lblAuthIP;
        private Label lblDataIP;
        private Label lblPubIP;
        private TextBox txtAuthIP;
        private TextBox txtDataIP;
        private TextBox txtPubIP;
        private CheckBox chkProxy;
        private Label lblProxyAddress;
        private Label lblProxyUser;
        private Label lblProxyPassword;
        private TextBox txtProxyAddress;
        private TextBox txtProxyUser;
        private TextBox txtProxyPassword;
        private CheckBox chkBypassLocal;
        private FlowLayoutPanel flCmd;
        private Button btnOK;
        private Button btnCancel;

        public FrmConSetting()
        {
            InitializeComponent();
            this.Icon = Core.Res.Images.AppIcon;
            this.chkProxy.CheckedChanged += new EventHandler(chkProxy_CheckedChanged);
            this.btnOK.Click += new EventHandler(btnOK_Click);
            LoadSettings();
        }

        private void LoadSettings()
        {
            txtAuthIP.Text = LoginManager.SAuthenticationIP ?? "";
            txtDataIP.Text = LoginManager.DataServerIP ?? "";
            txtPubIP.Text = LoginManager.PublisherIP ?? "";

            WebProxy proxy = LoginManager.ProxyServer as WebProxy;
            chkProxy.Checked = LoginManager.IsProxyUsed && proxy != null;
            if (proxy != null)
            {
                txtProxyAddress.Text = proxy.Address != null ? proxy.Address.ToString() : "";
                chkBypassLocal.Checked = proxy.BypassProxyOnLocal;
            }
            NetworkCredential cred = LoginManager.ProxyCredential;
            if (cred != null)
            {
                txtProxyUser.Text = string.IsNullOrEmpty(cred.Domain) ? cred.UserName : cred.Domain + "\\" + cred.UserName;
                txtProxyPassword.Text = cred.Password;
            }
            EnableProxy();
        }

        private void chkProxy_CheckedChanged(object sender, EventArgs e)
        {
            EnableProxy();
        }

        private void EnableProxy()
        {
            txtProxyAddress.Enabled =
            txtProxyUser.Enabled =
            txtProxyPassword.Enabled =
            chkBypassLocal.Enabled = chkProxy.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string auth = txtAuthIP.Text.Trim();
            if (auth == "")
            {
                ConfirmBox.Show("Please enter the authentication server address.", ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Warning);
                txtAuthIP.Focus();
                return;
            }

            WebProxy proxy = null;
            NetworkCredential cred = null;
            if (chkProxy.Checked)
            {
                string address = txtProxyAddress.Text.Trim();
                try
                {
                    proxy = address == "" ? new WebProxy() : new WebProxy(address);
                }
                catch (UriFormatException)
                {
                    ConfirmBox.Show("The proxy address is not valid.", ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Warning);
                    txtProxyAddress.Focus();
                    return;
                }
                proxy.BypassProxyOnLocal = chkBypassLocal.Checked;

                // The user may be given as domain\user, the form LoginManager reads back.
                string user = txtProxyUser.Text.Trim();
                if (user != "")
                {
                    int slash = user.IndexOf('\\');
                    cred = slash > 0
                        ? new NetworkCredential(user.Substring(slash + 1), txtProxyPassword.Text, user.Substring(0, slash))
                        : new NetworkCredential(user, txtProxyPassword.Text);
                    proxy.Credentials = cred;
                }
            }

            LoginManager.SAuthenticationIP = auth;
            LoginManager.AuthenticationIP = auth;
            if (txtDataIP.Text.Trim() != "")
            {
                LoginManager.DataServerIP = txtDataIP.Text.Trim();
            }
            LoginManager.PublisherIP = txtPubIP.Text.Trim();
            LoginManager.ProxyCredential = cred;
            LoginManager.ProxyServer = proxy;
            LoginManager.IsProxyUsed = proxy != null;
            LoginManager.SaveAllInformation();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.tblControls = new System.Windows.Forms.TableLayoutPanel();
            this.lblAuthIP = new System.Windows.Forms.Label();
            this.lblDataIP = new System.Windows.Forms.Label();
            this.lblPubIP = new System.Windows.Forms.Label();
            this.txtAuthIP = new System.Windows.Forms.TextBox();
            this.txtDataIP = new System.Windows.Forms.TextBox();
            this.txtPubIP = new System.Windows.Forms.TextBox();
            this.chkProxy = new System.Windows.Forms.CheckBox();
            this.lblProxyAddress = new System.Windows.Forms.Label();
            this.lblProxyUser = new System.Windows.Forms.Label();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.txtProxyAddress = new System.Windows.Forms.TextBox();
            this.txtProxyUser = new System.Windows.Forms.TextBox();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.chkBypassLocal = new System.Windows.Forms.CheckBox();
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
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControls.Controls.Add(this.lblAuthIP, 0, 0);
            this.tblControls.Controls.Add(this.txtAuthIP, 1, 0);
            this.tblControls.Controls.Add(this.lblDataIP, 0, 1);
            this.tblControls.Controls.Add(this.txtDataIP, 1, 1);
            this.tblControls.Controls.Add(this.lblPubIP, 0, 2);
            this.tblControls.Controls.Add(this.txtPubIP, 1, 2);
            this.tblControls.Controls.Add(this.chkProxy, 0, 3);
            this.tblControls.Controls.Add(this.lblProxyAddress, 0, 4);
            this.tblControls.Controls.Add(this.txtProxyAddress, 1, 4);
            this.tblControls.Controls.Add(this.chkBypassLocal, 1, 5);
            this.tblControls.Controls.Add(this.lblProxyUser, 0, 6);
            this.tblControls.Controls.Add(this.txtProxyUser, 1, 6);
            this.tblControls.Controls.Add(this.lblProxyPassword, 0, 7);
            this.tblControls.Controls.Add(this.txtProxyPassword, 1, 7);
            this.tblControls.Controls.Add(this.flCmd, 1, 8);
            this.tblControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControls.Name = "tblControls";
            this.tblControls.Padding = new System.Windows.Forms.Padding(6);
            this.tblControls.RowCount = 9;
            for (int i = 0; i < 8; i++)
            {
                this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            }
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // labels
            // 
            this.lblAuthIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAuthIP.AutoSize = true;
            this.lblAuthIP.Name = "lblAuthIP";
            this.lblAuthIP.Text = "Authentication Server";
            this.lblDataIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDataIP.AutoSize = true;
            this.lblDataIP.Name = "lblDataIP";
            this.lblDataIP.Text = "Data Server";
            this.lblPubIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPubIP.AutoSize = true;
            this.lblPubIP.Name = "lblPubIP";
            this.lblPubIP.Text = "Publisher Server";
            this.lblProxyAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblProxyAddress.AutoSize = true;
            this.lblProxyAddress.Name = "lblProxyAddress";
            this.lblProxyAddress.Text = "Proxy Address";
            this.lblProxyUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblProxyUser.AutoSize = true;
            this.lblProxyUser.Name = "lblProxyUser";
            this.lblProxyUser.Text = "Proxy User";
            this.lblProxyPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Text = "Proxy Password";
            // 
            // text boxes and check boxes
            // 
            this.txtAuthIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAuthIP.Name = "txtAuthIP";
            this.txtAuthIP.TabIndex = 0;
            this.txtDataIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDataIP.Name = "txtDataIP";
            this.txtDataIP.TabIndex = 1;
            this.txtPubIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPubIP.Name = "txtPubIP";
            this.txtPubIP.TabIndex = 2;
            this.chkProxy.AutoSize = true;
            this.tblControls.SetColumnSpan(this.chkProxy, 2);
            this.chkProxy.Name = "chkProxy";
            this.chkProxy.TabIndex = 3;
            this.chkProxy.Text = "Use a proxy server";
            this.txtProxyAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.TabIndex = 4;
            this.chkBypassLocal.AutoSize = true;
            this.chkBypassLocal.Name = "chkBypassLocal";
            this.chkBypassLocal.TabIndex = 5;
            this.chkBypassLocal.Text = "Bypass proxy for local addresses";
            this.txtProxyUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.TabIndex = 6;
            this.txtProxyPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '*';
            this.txtProxyPassword.TabIndex = 7;
            // 
            // flCmd
            // 
            this.flCmd.Controls.Add(this.btnCancel);
            this.flCmd.Controls.Add(this.btnOK);
            this.flCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flCmd.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flCmd.Name = "flCmd";
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmConSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 290);
            this.Controls.Add(this.tblControls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connection Settings";
            this.flCmd.ResumeLayout(false);
            this.tblControls.ResumeLayout(false);
            this.tblControls.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
