using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client's own login request and answer check, against the sign-in stand-in
    /// (bin/SignIn.exe under mono) started on a free port of this machine.
    /// </summary>
    [Collection("LoginNewsUi")]
    public class SignInTests : IDisposable
    {
        readonly Process server;
        readonly string savedAuthIP = LoginManager.AuthenticationIP;

        public SignInTests()
        {
            int port = FeedServerFixture.FreePort();
            server = FeedServerFixture.StartStandIn("SignIn.exe", port);
            LoginManager.AuthenticationIP = "127.0.0.1:" + port;
        }

        public void Dispose()
        {
            LoginManager.AuthenticationIP = savedAuthIP;
            if (!server.HasExited) server.Kill();
            server.WaitForExit(5000);
            server.Dispose();
        }

        [Fact]
        public void WrongPasswordIsRefusedAndRightOneEndsAtThePaymentCheck()
        {
            var shown = new List<string>();
            string wrong = WebProcess.Login("demo", "not-the-password");
            Assert.StartsWith("01", wrong);
            Assert.False(LoginNewsUi.Run(() => Login.UsersControl.GetAuthentication(wrong, new Login.Login()), shown));
            Assert.Contains(shown, s => s.Contains("Password is incorrect."));

            shown.Clear();
            string right = WebProcess.Login("demo", "demo123");
            Assert.Contains("02demo", right);
            Assert.False(LoginNewsUi.Run(() => Login.UsersControl.GetAuthentication(right, new Login.Login()), shown));
            Assert.Contains(shown, s => s.Contains("payment"));
        }

        [Fact]
        public void ExpiredPasswordIsChangedAfterYesAndTheNewOneEndsAtThePaymentCheck()
        {
            var shown = new List<string>();
            Login.Login login = null;
            // What the login dialog sets before it sends the request.
            LoginManager.UserName = "expired";
            LoginManager.TempNewPassword = "exp321";
            string expired = WebProcess.Login("expired", "exp321");
            bool typed = false;
            Func<Form, bool> answer = f =>
            {
                if (f is ConfirmBox && f.Controls.Find("lblMsg", true)[0].Text.StartsWith("Do you want to change"))
                    f.DialogResult = DialogResult.Yes;
                else if (f is Login.Frmchangepassword && !typed)
                {
                    typed = true;
                    foreach (var box in new[] { "txtOldPassword:exp321", "txtNewPassword:new555", "txtConfirmPassword:new555" })
                        f.Controls.Find(box.Split(':')[0], true)[0].Text = box.Split(':')[1];
                    f.BeginInvoke(new MethodInvoker(((Button)f.Controls.Find("btnOK", true)[0]).PerformClick));
                }
                else
                    return f is Login.Frmchangepassword;
                return true;
            };
            Assert.False(LoginNewsUi.Run(() => Login.UsersControl.GetAuthentication(expired, login = new Login.Login()), shown, answer));
            Assert.Contains(shown, s => s.Contains("Your password has been changed."));
            Assert.Equal("new555", login.Setpassword);

            shown.Clear();
            string renewed = WebProcess.Login("expired", login.Setpassword);
            Assert.False(LoginNewsUi.Run(() => Login.UsersControl.GetAuthentication(renewed, login), shown));
            Assert.Contains(shown, s => s.Contains("payment"));
        }
    }
}
