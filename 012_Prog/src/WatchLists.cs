using System;
using Core;
using AppLogs;
using System.IO;
using System.Windows.Forms;

namespace Prog
{

    /// <summary>
    /// Watch list names and their data live in parallel fixed arrays of 1000 slots; entry i of
    /// wData belongs to entry i of wNames, and nwnames counts the slots in use.
    /// </summary>
    public class WatchLists
    {
        public static string[]
            wNames = new string[1000],
            wData = new string[1000];
        public static int
            nwnames = 0;

        /// <summary>
        /// Default list names of the multi-chart workspace: futures and options for a futures
        /// broker, the cash lists otherwise. Each holds its own name as its value.
        /// </summary>
        public const string FUTWP = "FUTWP";
        public const string OPTWP = "OPTWP";
        public const string CELWP1 = "CELWP1";
        public const string CELWP3 = "CELWP3";

        static WatchLists()
        {
            try
            {
                string
                    sPath = Core.LoginManager.UserPath + "";

                if (Directory.Exists(Core.LoginManager.UserPath) == false)
                    Directory.CreateDirectory(Core.LoginManager.UserPath);

                // With no saved file the lists start empty; the directory of the path is prepared
                // before returning.
                if (file.Exist(sPath) == false)
                {
                    file.EndDir(file.Dir(sPath));
                    return;
                }

                string
                   ss = Regs.ReadString(sPath);

                if (ss.Length < 1)
                    return;

                string[]
                    ssy = ss.Split('\n'),
                    ssx;

                // The names block ends at the first empty line, so a list named with an empty
                // string cannot be stored.
                foreach (string s in ssy)
                {
                    if (s == "")
                        break;

                    wNames[nwnames++] = s.TrimEnd('\r');
                }

                // Data lines start after the names plus the two blank separator lines
                // SaveWatchLists writes. With 3 names, data lines sit at indices 5, 6 and 7 and
                // land in wData[0..2].
                for (int i = nwnames + 2; i < ssy.Length; i++)
                {
                    ssx = ssy[i].Split('\t');

                    // A line without a tab carries no data field and leaves its slot unset.
                    if (ssx.Length <= 1) continue;

                    wData[i - nwnames - 2] = ssx[1].Trim('\r');
                }
            }
            catch (Exception X)
            {
                Logs.Write(X);
            }
        }

        public static bool SaveWatchLists()
        {
            string
                sPath = Core.LoginManager.UserPath + "";

            TextWriter
                txts = file.GetTextWriter(sPath);

            try
            {
                // The file layout is the names one per line, then two empty lines, then
                // name-tab-data lines in the same order; the loader depends on this order.
                for (int i = 0; i < nwnames; i++)
                    file.WriteLine(txts, wNames[i]);

                file.WriteLine(txts, "");
                file.WriteLine(txts, "");

                for (int i = 0; i < nwnames; i++)
                    file.WriteLine(txts, wNames[i] + "\t" + wData[i]);
            }
            finally
            {
                if (txts != null)
                    file.CloseWriter(txts);
            }

            return true;
        }

        public static string CreateWatchList()
        {
            string
                ss = InputBox.Show(Strings.Strings.Get("327"),
                Strings.Strings.Get("328"),
                "");

            if (ss == "")
                return "";

            for (int i = 0; i < nwnames; i++)
            {
                if (wNames[i] == ss)
                {
                    if (Strings.Strings.IsArabic == true)
                    {
                        DialogResult q = MessageBox.Show(Strings.Strings.Get("329"), Strings.Strings.Get("330"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        DialogResult q = MessageBox.Show(Strings.Strings.Get("329"), Strings.Strings.Get("330"),
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    return "";
                }
            }

            // Once all 1000 slots are used, a new name is refused without a message.
            if (nwnames >= wNames.Length)
                return "";

            wNames[nwnames++] = ss;

            // The file is rewritten on every create, so the new name survives a restart.
            bool b = SaveWatchLists();

            return ss;
        }

        public static bool DeleteWatchList(string name)
        {
            for (int i = 0; i < nwnames; i++)
            {
                if (wNames[i] == name)
                {
                    // Entries after the match shift down one place, keeping names and data
                    // aligned. The file is not rewritten here, so the caller must save.
                    for (int j = i; j < nwnames; j++)
                    {
                        wNames[j] = wNames[j + 1];
                        wData[j] = wData[j + 1];
                    }

                    nwnames--;

                    return true;
                }
            }

            return false;
        }
    }
}
