using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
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
    }
}
