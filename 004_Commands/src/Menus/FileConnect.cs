/*
 * Command FILE_CONNECT only sets two shared flags, NetStatus.FeedConnect to true and
 * LoginManager.DisConnect to false; it opens no connection itself.
 */
using System;
using System.Windows.Forms;
using Core;
using Strings;
using AppLogs;
using Net;

namespace Commands.Menus
{
    public class FileConnect : Command
    {
        public FileConnect() { }

        public override string ID { get { return "FILE_CONNECT"; } }

        public override void Action(object obj)
        {
            NetStatus.FeedConnect = true;
            LoginManager.DisConnect = false;
        }
    }
}
