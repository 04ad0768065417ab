/*
 * Command HELP_QUICK_REFERENCE opens the quick reference guide in Internet Explorer. It uses a
 * default page on the first DADIPs host unless DAD.TXT in the all-users folder names another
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
    internal sealed class HelpQuickRefGuide : Command
    {
        public HelpQuickRefGuide() { }

        public override string ID { get { return "HELP_QUICK_REFERENCE"; } }

        public override void Action(object obj)
        {
            try
            {
                string text = System.IO.Path.Combine(LoginManager.AllUsersPath, "DAD.TXT");
                string server = string.Format("http://{0}/{1}?ProdNo=GCS&Ver=DOT", LoginManager.DADIPs[0], "WebUl_Plus_Help/QuickRefGuide/Quick_reference_guide_for_Web.htm");
                

                // A missing DAD.TXT keeps the default address.
                if ((System.IO.File.Exists(text)))
                {
                    string[] arHelpMenu = System.IO.File.ReadAllLines(text);

                    if (arHelpMenu != null && arHelpMenu.Length > 0)
                    {
                        foreach (string drill in arHelpMenu)
                        {
                            // Each line is split on every '=', with empty pieces dropped. So
                            // "QUICK_REF_GUIDE = x" gives the key QUICK_REF_GUIDE and, after
                            // trimming, the value x, while "=x" yields one piece and is skipped. A
                            // later matching line overrides an earlier one.
                            string[] arIni = drill.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                            if (arIni.Length > 1)
                                if (arIni[0].Trim() == "QUICK_REF_GUIDE")
                                    server = arIni[1].Trim();
                        }
                    }
                }


                Process.Start("iexplore.exe", server);
            }
            catch (Exception ex) { Logs.Write(ex, "QUICK_REF_GUIDE"); }
        }
    }
}
