/*
 * Command HELP_WHATIS_NEW opens the what's-new page in Internet Explorer. The page is on the first
 * DADIPs host, unless a WHATIS_NEW line in DAD.TXT under the all-users folder gives another
 * address.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Core;
using Strings;

using AppLogs;

namespace Commands.Menus
{
    internal sealed class HelpWhatisNew : Command
    {
        public HelpWhatisNew() { }

        public override string ID { get { return "HELP_WHATIS_NEW"; } }

        public override void Action(object obj)
        {
            try
            {
                string text = System.IO.Path.Combine(LoginManager.AllUsersPath, "DAD.TXT");
                string server = string.Format("http://{0}/{1}?ProdNo=GCS&Ver=DOT", LoginManager.DADIPs[0], "WebUl_Plus_Help/What'sNew/Whats_New_with_version.htm");

                if ((System.IO.File.Exists(text)))
                {
                    string[] arHelpMenu = System.IO.File.ReadAllLines(text);

                    if (arHelpMenu != null && arHelpMenu.Length > 0)
                    {
                        foreach (string drill in arHelpMenu)
                        {
                            // A line replaces the address only if it has a second piece and its
                            // trimmed first piece is WHATIS_NEW; the last such line wins.
                            string[] arIni = drill.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                            if (arIni.Length > 1)
                                if (arIni[0].Trim() == "WHATIS_NEW")
                                    server = arIni[1].Trim();
                        }
                    }
                }


                // The address is wrapped in quotes so it reaches the browser as one argument even
                // when it contains spaces.
                Process.Start("iexplore.exe", "\"" + server + "\"");
            }
            catch (Exception ex) { Logs.Write(ex, "WHATIS_NEW"); }
        }
    }
}
