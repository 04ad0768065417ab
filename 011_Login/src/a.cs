/*
 * Interprets a login server's text response and copies its fields into LoginManager's static
 * settings. GetAuthentication splits each line with ParseAuthLine into a two-character code and a
 * value, then switches on the code to store or check it. A message box refuses the login on an
 * error status, an unpaid product, no exchanges, missing server lists or an empty machine entry.
 * The Login passed in is kept so that ShowErrorInfo can open the password-change form with it.
 * When none of these checks fails, the result comes from Core.UC.DoMarketCheck.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Core;

namespace Login
{
    /// <summary>
    /// Accepts a string argument and discards it, so the attribute carries no data.
    /// </summary>
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
    
    public class UsersControl
    {
        /// <summary>
        /// Set on each call of GetAuthentication, before any line is parsed, so the error dialogs
        /// already have it.
        /// </summary>
        private static Login lg = null;
        /// <summary>
        /// Returns false after showing a message on each refusal; a null Login or empty response is
        /// refused before any parsing. Lines with an unrecognised code fall to default and are
        /// skipped.
        /// </summary>
        public static bool GetAuthentication(string res, Login lo)
        {
            if(lo == null || string.IsNullOrEmpty(res))
            {
                Core.ConfirmBox.Show("User Authentication problem. Please check your network connection.");
                return false;
            }
            lg = lo;
            List<string> lExc = new List<string>();
            // Both start as two-element arrays, so when no 09 or 10 line arrives they keep their
            // null entries and still pass the length check below.
            string[] dadIP = new string[2];
            string[] cfsIP = new string[2];

            string sysMachine = "";

            using (StringReader lstrm = new StringReader(res))
            {
                string lines = "";

                while ((lines = lstrm.ReadLine()) != null)
                {
                    string val = "";

                    string temp = ParseAuthLine(lines, out val);

                    switch (temp)
                    {
                        case "01":
                            // A status of 000-008 is an error code: its text is shown and the
                            // login refused.
                            if (string.IsNullOrEmpty(val) || val.StartsWith("00"))
                            {
                                ShowErrorInfo(val);
                                return false;
                            }
                            LoginManager.Status = val;
                            break;

                        case "02":
                            LoginManager.UserName = val;
                            break;

                        case "03":
                            LoginManager.UserProduct = val;
                            // CompareTo is a culture-aware string comparison, and the login is
                            // refused when the system product sorts after the user's, for example
                            // system "B" against user "A".
                            if (LoginManager.SystemProduct.CompareTo(LoginManager.UserProduct) > 0)
                            {
                                DialogResult dr = ConfirmBox.Show("User is not completed with the software product payment.");
                                return false;
                            }
                            break;

                        case "04":
                            int ent = 0;
                            // A value that does not parse leaves ent at 0, and 0 is stored as the
                            // entitlement.
                            bool b = int.TryParse(val, out ent);
                            LoginManager.Entitlement = ent;
                            break;

                        case "05":
                            // Values shorter than the eight characters GetTime reads fall back to
                            // the current time.
                            if (val.Length < 8)
                            {
                                LoginManager.ExpiryDate = DateTime.Now;
                            }
                            else
                            {
                                LoginManager.ExpiryDate = GetTime(val);
                            }
                            break;

                        case "06":
                            // Passed to GetTime without a length check, so a value under eight
                            // characters makes Substring throw out of this method.
                            LoginManager.CurrentDate = GetTime(val);
                            break;


                        case "08":
                            // Each 08 line adds one exchange, and duplicates are kept.
                            lExc.Add(val);
                            break;

                        case "09":
                            dadIP = val.Split(',');
                            break;
                        case "10":
                            cfsIP = val.Split(',');
                            break;
                        case "11":
                            sysMachine = val;
                            break;
                        default:
                            break;
                    }
                }
            }

            if (lExc == null || lExc.Count < 1)
            {
                DialogResult dr = ConfirmBox.Show("User is not authorized to access exchanges.");
                return false;
            }

            LoginManager.Exchanges = lExc.ToArray();

            if (dadIP == null || dadIP.Length < 2 || cfsIP == null || cfsIP.Length < 2)
            {
                DialogResult dr = ConfirmBox.Show("Server problem. Please contact your system administrator.");
                return false;
            }

            LoginManager.DADIPs = dadIP;
            // A configured PublisherIP replaces the server's list in both slots.
            if (LoginManager.PublisherIP == "")
            {
                LoginManager.CFSIPs = cfsIP;
            }
            else
            {
                LoginManager.CFSIPs = new string[2] { LoginManager.PublisherIP, LoginManager.PublisherIP };
            }
            // The publisher this session uses: the tick queries go to it, and logout and
            // heartbeat requests name it.
            LoginManager.CurrentPubIP = LoginManager.CFSIPs[0];

            // An empty 11 line, or no 11 line at all, refuses the login.
            if (sysMachine == "")
            {
                DialogResult dq = ConfirmBox.Show("Server Problem. Please contact your system administrator");
                return false;
            }

            string[] chkMachine = sysMachine.Split(',');
            if (chkMachine == null || chkMachine.Length < 1)
            {
                DialogResult dq = ConfirmBox.Show("Server Problem. Please contact your system administrator");
                return false;
            }
            List<int> brokerMarket = new List<int>();
            // Each comma-separated entry must be an integer or int.Parse throws out of this
            // method; only markets that IsGlobalMarket accepts are kept.
            for (int i=0;i<chkMachine.Length;i++)
            {
                int market = int.Parse(chkMachine[i]);
                if (Core.UC.IsGlobalMarket(market))
                {
                    brokerMarket.Add(market);
                }
            }
            Core.UC.BrokerMarket = brokerMarket;
            
            return Core.UC.DoMarketCheck();
        }

        /// <summary>
        /// Reads a YYYYMMDD prefix: characters 0-3 give the year, 4-5 the month, 6-7 the day. A
        /// part that fails to parse stays 0, and the DateTime constructor then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static DateTime GetTime(string val)
        {
            int year = 0;
            bool y = int.TryParse(val.Substring(0, 4), out year);

            int month = 0;
            bool m = int.TryParse(val.Substring(4, 2), out month);

            int cday = 0;
            bool d = int.TryParse(val.Substring(6, 2), out cday);
            return new DateTime(year, month, cday);
        }

        /// <summary>
        /// Splits a line into its first two characters and the rest, so 02xyz gives code 02 and
        /// value xyz; lines under three characters yield an empty code and an empty value.
        /// </summary>
        static string ParseAuthLine(string line, out string val)
        {
            val = "";
            if (line.Length < 3)
            {
                return "";
            }
            string lcode = line.Substring(0, 2);
            val = line.Substring(2);
            return lcode;
        }

        static Frmchangepassword fcp;
        /// <summary>
        /// Shows the message for a 000-008 status. Codes 003 and 004 share one text, and 006 and
        /// 007 offer the password-change form as a modal dialog built from the saved Login. Any
        /// other value shows nothing, though the caller still refuses the login.
        /// </summary>
        static void ShowErrorInfo(string line)
        {
            switch (line)
            {
                case "000":
                    DialogResult d0 = ConfirmBox.Show("Please check your network connection.");
                    break;
                case "001":
                    DialogResult d1 = ConfirmBox.Show("Client version is not up to date.");
                    break;
                case "002":
                    DialogResult d2 = ConfirmBox.Show("User is not exist.");
                    break;
                case "003":
                case "004":
                    DialogResult d4 = ConfirmBox.Show("Password is incorrect.");
                    break;
                case "005":
                     DialogResult d5 = ConfirmBox.Show("User account is inactivated.");
                    break;
                case "006":
                    DialogResult d6 = ConfirmBox.Show("Password is expired. Please change your password.");
                     if (ConfirmBox.Show("Do you want to change your password ?",
                         ConfirmBox.Buttons.YesNo) == DialogResult.Yes)
                     {
                         fcp = new Frmchangepassword(lg);
                         DialogResult dres = fcp.ShowDialog();
                     }
                    break;

                case "007":
                    DialogResult d7 = ConfirmBox.Show("You will be forced to change your password on the next login.",
                         ConfirmBox.Buttons.OK);
                    if (ConfirmBox.Show("Do you want to change your password ?",
                        ConfirmBox.Buttons.YesNo) == DialogResult.Yes)
                    {
                        fcp = new Frmchangepassword(lg);
                        DialogResult dres = fcp.ShowDialog();
                    }
                    break;
                case "008":
                    DialogResult d8 = ConfirmBox.Show("Your user ID is locked due to more than 3 consecutive unsuccessful login attempts." +
                        "\n\nDo you want to login as a user id with low exchange hierarchy ?",
                        ConfirmBox.Buttons.YesNo);
                    if (d8 == DialogResult.OK)
                    {
                        Environment.Exit(0);
                    }
                    break;
                default:
                    break;
            }
            
        }
    }
}
