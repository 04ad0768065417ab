using System;
using System.Collections.Generic;
using System.Reflection;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main frame's session watch: the heartbeat to the sign-in server and the admin-message
    /// poll of the data server, answered here by a listener of the test's own on this machine.
    /// </summary>
    [Collection("LoginNewsUi")]
    public class ProgSessionTests
    {
        const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;

        [Fact]
        public void HeartbeatMessageAndAdminMessageAreFetchedAndShown()
        {
            // The heartbeat names message 7; the admin poll has message 3 after none.
            var server = new AnswerServer(path => path.StartsWith("/Authentication.aspx") ? "MS7\n"
                : path == Prog.Ws.MsgUrl + "7" ? "Feed restarts at 18:00"
                : path == Prog.Ws.AdminMsgUrl + "0" ? "3~Maintenance on Saturday" : "");
            string authIp = LoginManager.AuthenticationIP, dataIp = LoginManager.DataServerIP;
            int messageId = LoginManager.MessageId;
            bool safe = LoginManager.IsSafeMode;
            FieldInfo adminId = typeof(Prog.MainProg).GetField("_chmsgid", Static);
            var shown = new List<string>();
            try
            {
                LoginManager.AuthenticationIP = LoginManager.DataServerIP = server.Address;
                LoginManager.MessageId = 0;
                LoginManager.IsSafeMode = false;
                object before = adminId.GetValue(null);
                LoginNewsUi.Run(() =>
                {
                    typeof(Prog.MainProg).GetMethod("htimer_Elapsed", Static).Invoke(null, new object[] { null, null });
                    typeof(Prog.MainProg).GetMethod("CHadmintimer_Elapsed", Static).Invoke(null, new object[] { null, null });
                    return 0;
                }, shown);
                adminId.SetValue(null, before);
            }
            finally
            {
                // The frame's start (MainProg's first use) signed its ticker up for the watch-list
                // events on a thread that has ended; it is taken back out of them.
                foreach (string e in new[] { Core.Command.WL_ACTIVE, Core.Command.WL_INACTIVE })
                    EventManager.Remove(e, (EventManager.CommandEventHandler)Delegate.CreateDelegate(typeof(EventManager.CommandEventHandler),
                        Prog.Ticker.Instance(), e == Core.Command.WL_ACTIVE ? "WLActive" : "WLInActive"));
                LoginManager.AuthenticationIP = authIp;
                LoginManager.DataServerIP = dataIp;
                LoginManager.MessageId = messageId;
                LoginManager.IsSafeMode = safe;
                server.Dispose();
            }

            Assert.Contains(Prog.Ws.MsgUrl + "7", server.Asked);
            Assert.Contains(Prog.Ws.AdminMsgUrl + "0", server.Asked);
            Assert.Contains(shown, s => s.Contains("Feed restarts at 18:00"));
            Assert.Contains(shown, s => s.Contains("Maintenance on Saturday"));
        }
    }
}
