/*
 * Command FILE_CHANGE_PWD opens a change-password page in Internet Explorer, addressed to the
 * trimmed first host in LoginManager.DADIPs.
 */
using System;
using System.Diagnostics;
using Core;
using Strings;
using AppLogs;

namespace Commands.Menus
{
    public class FileChangePwd : Command
    {
        public FileChangePwd() { }

        public override string ID { get { return "FILE_CHANGE_PWD"; } }

        public override void Action(object obj)
        {
            // Any exception, such as from building the address or starting the browser, is written
            // to the log and does not reach the caller.
            try
            {
                string server = string.Format("http://{0}/{1}?ProdNo=GCS&Ver=DOT", LoginManager.DADIPs[0].Trim(), "WebUI/Pages/DOTCoreLibrary/ChangePassword/ChangePassword.aspx");
                Process.Start("iexplore.exe", server);
            }
            catch (Exception x) { Logs.Write(x, "FileChangePwd"); }
        }
    }
}
