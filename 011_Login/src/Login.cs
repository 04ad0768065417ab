/*
 * Runs the login dialog. It checks the user name and password through WebProcess.Login and
 * UsersControl.GetAuthentication, then asks the server for a version number and may download an
 * update and end the process. A login click runs DoAuthentication, then GetVersion, which fills
 * _nver and _isCompulsaryUpdate, and then GetUpdates, which reads both. GetUpdates verifies the
 * downloaded files with VerifyAutoUpdate and GetFileDetails. Auth shows the form modally and
 * returns the static _loginState once it closes. OnLoad fills the fields from the remembered
 * LoginManager credentials, and DoClosingProcess writes them back on close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Collections.Generic;
using AppLogs;
using Core;

namespace Login
{
    public partial class Login : Form
    {
        /// <summary>
        /// Static so that Auth can still read the result of the last DoAuthentication after the
        /// form instance has closed.
        /// </summary>
        private static bool _loginState;
        /// <summary>
        /// Current version parsed from LoginManager.Version, so "0015" becomes 15; it is 0 if
        /// parsing fails.
        /// </summary>
        private readonly int _cver;
        /// <summary>
        /// Version reported by the server; it stays 0 until GetVersion parses one, so the update
        /// branch in btnLogin_Click does not run.
        /// </summary>
        private int _nver = 0;
        private bool _isCompulsaryUpdate = false;
        private string _textpw;
        public string Setpassword
        {
            get { return _textpw; }
            // Sets both the backing field and the text box, so the password shown matches the
            // stored one.
            set { _textpw = value; txtPassword.Text = value; }
        }
        public Login()
        {
            InitializeComponent();
            this.Icon = Core.Res.Images.AppIcon;
            this.picTitle.Image = Core.Res.Images.Get("OTRS_X");
            this.picInitImage.Image = Core.Res.Images.Get("LS");

            int ver = 0;
            // TryParse leaves ver at 0 when the text is not an integer.
            bool res = int.TryParse(LoginManager.Version, out ver);
            _cver = ver;
            this.btnLogin.Click += new EventHandler(btnLogin_Click);

        }
        private static bool _doRemember = false;

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Controls stay disabled during the network calls so that a second click cannot start
            // another attempt.
            this.tblControls.Enabled = false;
            _loginState = DoAuthentication();

            if (_loginState)
            {
                LoginManager.SAuthenticationIP = LoginManager.AuthenticationIP;
                // GetVersion must run before GetUpdates, because GetUpdates reads the _nver and
                // _isCompulsaryUpdate values that GetVersion sets.
                GetVersion();
                if (_nver > _cver)
                {
                    GetUpdates();
                }
                // Setting DialogResult closes the modal form, which runs OnClosing and
                // DoClosingProcess.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.tblControls.Enabled = true;
                this.txtUserName.Focus();
            }
        }
        public static bool Auth()
        {
            Login login = new Login();
            DialogResult _res = login.ShowDialog();
            // Returns the flag from the last login attempt, not the dialog result.
            return _loginState;
        }
        private bool DoAuthentication()
        {
            // Both values are trimmed, so input made only of spaces counts as empty and is
            // rejected below.
            string uname = txtUserName.Text.Trim();
            string pwrd = txtPassword.Text.Trim();

            //if the username or password combination doesn't exist then display an error message box
            if (string.IsNullOrEmpty(uname) || string.IsNullOrEmpty(pwrd))
            {
                ConfirmBox.Show("Invalid username and password", ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Warning);
                txtUserName.Text = "";
                txtPassword.Text = "";
                return false;
            }
            //else get ready for the authentication process
            LoginManager.TempNewPassword = pwrd;
            LoginManager.UserName = uname;

            // A user name equal to the password, ignoring case (for example "Admin" and "admin"),
            // is treated as an expired password. This path returns false even after a change, so
            // the user must log in again.
            if (uname.ToLower() == pwrd.ToLower())
            {
                if (ConfirmBox.Show("Your Password has been expired and needs to be changed. Change Password now ?", ConfirmBox.Buttons.OkCancel) == DialogResult.OK)
                {
                    Frmchangepassword _ff = new Frmchangepassword(this);
                    DialogResult _result = _ff.ShowDialog();

                }
                return false;
            }
            else
            {
                // An empty result counts as failure; any other string is passed to
                // UsersControl.GetAuthentication, which decides the result.
                string ia = WebProcess.Login(uname, pwrd);
                if (ia == "")
                {
                    DialogResult _result = ConfirmBox.Show("Show an Error Message Here" + "\n" + Core.WebProcess.Errors.ToString());
                    return false;
                }
                return UsersControl.GetAuthentication(ia, this);
            }
        }
        private void chkRemember_CheckedChanged(object sender, EventArgs e)
        {
            _doRemember = chkRemember.Checked;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A remembered login name ticks the checkbox and pre-fills both fields.
            if (!string.IsNullOrEmpty(LoginManager.LoginName))
            {
                this.chkRemember.Checked = true;
                this.txtUserName.Text = LoginManager.LoginName;
                Setpassword = LoginManager.Password;
            }
            else
            {
                this.chkRemember.Checked = false;
                this.txtUserName.Text = "";
                Setpassword = "";
            }
            // Shrinks the form by the height of the update panel (66 in the designer); GetUpdates
            // adds it back when a download starts.
            this.Height = (this.Height - this.pnlUpdates.Height);
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // Runs before the base call so credentials are saved or cleared however the form
            // closes: OK, Quit or the close box.
            DoClosingProcess();
            base.OnClosing(e);
        }
        private void DoClosingProcess()
        {
            // Reads the checkbox itself rather than _doRemember; when it is unchecked, the stored
            // name and password are cleared.
            if (chkRemember.Checked)
            {
                Core.LoginManager.LoginName = txtUserName.Text.Trim();
                Core.LoginManager.Password = txtPassword.Text.Trim();
            }
            else
            {
                Core.LoginManager.LoginName = "";
                Core.LoginManager.Password = "";
            }
        }
        private void GetVersion()
        {
            
            Core.CWC nwcn = new Core.CWC();

                string txtdata;
                string postData;

                // The current version goes into the request so the server can compare it; the text
                // is escaped and passed to CWC.DownloadString.
                postData = "\"op\":\"vu\",\"ip\":\"" + LoginManager.DataServerIP + "\",\"pref\":" + _cver;
                txtdata = "";
                try
                {
                    // Exceptions are only logged, so txtdata stays empty and the method returns
                    // with _nver unchanged.
                    txtdata = nwcn.DownloadString(Uri.EscapeUriString(postData));
                }
                catch (Exception ex)
                {
                    Logs.Write(ex);
                }
                if (txtdata == "")
                {
                    return;
                }
                // The first character is skipped; the rest must parse as an integer, otherwise
                // TryParse stores 0 and no update follows.
                int.TryParse(txtdata.Substring(1), out _nver);
                if (txtdata.Contains("Force::UpdateAll"))
                {
                    // The marker makes the update compulsory only when the server version is also
                    // newer.
                    _isCompulsaryUpdate = (_nver > _cver);
                }
            
        }
        private void GetUpdates()
        {
            try
            {
                string msg = "A new version of application is found, updating to new version will take a few seconds. Proceed to update ?";
                bool dlg;
                if (!_isCompulsaryUpdate)
                {
                    dlg = (ConfirmBox.Show(msg, ConfirmBox.Buttons.Yes, ConfirmBox.Icons.Update) == DialogResult.Yes);
                }
                else
                {
                    dlg = (ConfirmBox.Show("An Important file has been updated, Please Update to the latest version", ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Information) == DialogResult.OK);
                }
                // Reveals the progress panel and locks the login controls while files download.
                if (dlg)
                {
                    this.Height = (this.Height + this.pnlUpdates.Height);
                    this.tblControls.Enabled = false;
                    Downloader dn = new Downloader();
                    dn.OnProgressChanged += dn_OnProgressChanged;
                    pnlUpdates.Visible = true;
                    // Versions are passed as strings, for example "15" and "16".
                    if (dn.DownloadFiles("" + _cver, "" + _nver))
                    {
                        // A successful download is not enough; the tmp folder must also pass
                        // VerifyAutoUpdate.
                        if (VerifyAutoUpdate(_cver, _nver))
                        {
                            string tmp = _nver.ToString();
                            // Pads to four digits, so 16 is saved as "0016".
                            if (tmp.Length < 4)
                            {
                                tmp = tmp.PadLeft(4, '0');
                            }
                            Core.LoginManager.Version = tmp;
                            Core.LoginManager.SaveVers();
                            // Order matters: version, credentials and all settings are saved, then
                            // logout, then the process ends.
                            DoClosingProcess();
                            Core.LoginManager.SaveAllInformation();
                            
                            string r = Core.WebProcess.Logout();
                            
                            System.Threading.Thread.Sleep(1000);
                            msg = "An update has been downloaded, Please restart the application for changes to take effect. restart now?";
                            DialogResult _result = Core.ConfirmBox.Show(msg);
                            // Ends the process after the message box closes, whatever button is
                            // pressed.
                            Environment.Exit(0);

                        }
                        else
                        {
                            FailedAutoUpdate();
                        }
                    }
                    else
                    {                       
                        FailedAutoUpdate();
                    }
                }
                else if (_isCompulsaryUpdate)
                {
                    // Reached when the compulsory prompt does not return OK; the user is logged
                    // out and the application exits.
                    string r = Core.WebProcess.Logout();
                    System.Threading.Thread.Sleep(1000);
                    Environment.Exit(0);
                }
            }
            catch(Exception ex)
            {
                // Errors are logged and the caller still sets DialogResult.OK, so login completes
                // without the update.
                Logs.Write(ex);
            }
        }
        private bool VerifyAutoUpdate(int cver, int nver)
        {
            // Resolved against the current working directory, which may differ from the
            // executable's folder.
            string fpath = System.IO.Directory.GetCurrentDirectory() + "/tmp";
            if (!System.IO.Directory.Exists(fpath))
            {
                return false;
            }
            try
            {
                string cfpath = fpath + "/FileInfo.txt";
                if (System.IO.File.Exists(cfpath))
                {
                    // Names of files newer than cver, as listed in FileInfo.txt.
                    List<string> lcfs = GetFileDetails(cver, cfpath);
                    if (lcfs == null || lcfs.Count <= 0)
                    {
                        return false;
                    }
                    System.IO.DirectoryInfo fdir = new System.IO.DirectoryInfo(fpath);
                    System.IO.FileInfo[] cfile = fdir.GetFiles();
                    if (cfile.Length > 0)
                    {
                        // FileInfo.txt is in the folder and is counted too, so 3 listed names with
                        // 3 downloaded files gives 4 > 3 and passes.
                        return cfile.Length > lcfs.Count;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any read or parse error, including int.Parse in GetFileDetails, counts as a
                // failed verification.
                return false;
            }

        }
        private List<string> GetFileDetails(int cver, string fpath)
        {
            List<string> filelist = new List<string>();
            using (System.IO.StreamReader sr = System.IO.File.OpenText(fpath))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] _ar = line.Split('\t');
                    if (_ar.Length == 4)
                    {
                        int _l = int.Parse(_ar[0].Trim());
                        if (_l > cver)
                        {
                            if (!filelist.Contains(_ar[2].Trim()))
                            {
                                filelist.Add(_ar[2].Trim());
                            }
                        }
                    }
                }
            }
            return filelist;
        }
        private void FailedAutoUpdate()
        {
            // The message is shown first, then tmp is deleted recursively; deletion errors are
            // ignored.
            DialogResult _result = Core.ConfirmBox.Show("New Update has failed due to file access errors. Please contact Customer Service Desk for further updates. Will be closing the application.", Core.ConfirmBox.Buttons.Ok, Core.ConfirmBox.Icons.Error);
            string fpath = System.IO.Directory.GetCurrentDirectory() + "/tmp";
            try
            {
                if (System.IO.Directory.Exists(fpath))
                {
                    System.IO.Directory.Delete(fpath, true);
                }
            }
            catch
            {
            }
        }
        private void dn_OnProgressChanged(Object sender, DownloadProgressChangedEventArgs e)
        {

            string[] pr = (string[])e.UserState;
            string status = pr[0];
            // UserState must be a string array of at least three items; the zero-based index in
            // pr[1] is shown one-based, so "2" of "5" shows "3\5".
            lblFileStatus.Text = ((int.Parse(pr[1]) + 1) + "\\" + pr[2]);
            lblUpdate.Text = "Updating: Files";
            lblPStatus.Text = e.ProgressPercentage + "% completed";
            lblCompleted.Text = "OTRS Desktop Ticketing- Updater";
            prgUpdates.Value = e.ProgressPercentage;
        }

        private void linklblforgetpwd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (txtUserName.Text != "")
            {
                string _geturl;
                // Uses the untrimmed user name; the whole query is escaped before sending.
                _geturl = "?op=udrenew&ip=" + Core.LoginManager.AuthenticationIP + "&uname=" + txtUserName.Text;
                try
                {
                    Core.CWC nwcn = new Core.CWC();
                    string txtdata = nwcn.DownloadString(Uri.EscapeUriString(_geturl));
                    // An exact XML declaration, an empty reply or exactly "Warning :" falls
                    // through to the error message; any other reply is shown to the user as is.
                    if (txtdata != "<?xml version=\"1.0\" encoding=\"utf-8\" ?>")
                    {
                        if (txtdata != "")
                        {
                            if (txtdata != "Warning :")
                            {
                                DialogResult _result = Core.ConfirmBox.Show(txtdata);
                                return;
                            }
                        }
                    }
                    DialogResult _result2 = Core.ConfirmBox.Show("Error Occured While Processing Requested Information, Please Try Again Later");
                }
                catch (Exception ex)
                {
                    DialogResult _result2 = Core.ConfirmBox.Show("Error Occured While Processing Requested Information, Please Try Again Later");
                    Logs.Write(ex);
                }
            }
            else
            {
                // Shown when the user name box is empty.
                DialogResult _result2 = Core.ConfirmBox.Show("Error Occured While Processing Requested Information, Please Try Again");
            }
        }

        private void llblConSet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the connection settings modally; its result is not used.
            FrmConSetting _FrmConSetting = new FrmConSetting();
            DialogResult _result = _FrmConSetting.ShowDialog();

        }
    }
}
