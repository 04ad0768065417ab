/*
 * Fetches a compressed rates file from the data server, decompresses it and turns it into display
 * strings. RBIRefRate runs two private steps in order. FileDownload stores the raw bytes in the
 * static _b, and FileProcess reads _b to rebuild KeyRt, which maps labels to text for policy
 * rates, ratios and currency rates. FileProcess also rebuilds CurSpotPrice, which maps market-1
 * currency tokens to the same currency values. Both dictionaries are recreated at the start of
 * parsing, so a failed download or parse leaves them empty or only partly filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using AppLogs;
using ExData;
using X.Pack;
using Data;


namespace Controls
{
    //RBI RateClass Start Here
    public class RBIRate
    {
        #region RBIRate Declarations
        public static List<RBIData> RBIRt;
        /// <summary>
        /// Label-to-text map rebuilt by FileProcess, keyed by the strings in KeyRtVal.
        /// </summary>
        public static Dictionary<string, string> KeyRt;
        /// <summary>
        /// Market-1 currency token to its rate as a four-decimal string, filled only when market 1
        /// is active.
        /// </summary>
        public static Dictionary<int, string> CurSpotPrice;
        private string filePath = LoginManager.AllUsersPath + @"\Misc\RBIRates.txt";
        /// <summary>
        /// Built once when the type initialises, so a later change to DataServerIP does not alter
        /// the download address.
        /// </summary>
        private static string curl = @"http://" + Core.LoginManager.DataServerIP;
        /// <summary>
        /// Hands the downloaded bytes from FileDownload to FileProcess; null means nothing was
        /// fetched.
        /// </summary>
        private static byte[] _b;
        /// <summary>
        /// Labels are read by index when KeyRt is filled, so reordering this array relabels the
        /// values.
        /// </summary>
        static string[] KeyRtVal = { "Bank Rate", "Repo Rate", "Reverse Repo Rate", 
                                     "Marginal Standing Facility Rate", "Cash Reserve Ratio", "Statutory Liquidity Ratio",   
                                     "USD/INR", "EUR/INR", "JPY/INR","GBP/INR", "Base Rate", "Savings Deposit Rate", "Term Deposit Rate" };

        #endregion

        //Constructor
        public RBIRate()
        {
        }

        /// <summary>
        /// Downloads and parses on the calling thread and returns when both steps are done.
        /// </summary>
        public static void RBIRefRate()
        {
                FileDownload();
        }

        private static void FileDownload()
        {
            string url = curl + "/RBIRates.js";
            using (Core.CWC wc = new Core.CWC())
            {
                // Reset before each attempt so that a failed download cannot leave the previous
                // call's bytes for FileProcess.
                _b = null;
                try
                {
                    _b = wc.DownloadData(new Uri(url));
                }
                catch (Exception ex)
                {
                    Logs.Write(ex, "RBIRate.DownloadString");
                }
            }
            // Runs even after a failed download, so the dictionaries are still recreated and stay
            // empty.
            FileProcess();
        }

        private static void FileProcess()
        {
            try
            {
                CurSpotPrice = new Dictionary<int, string>();
                KeyRt = new Dictionary<string, string>();
                if (_b != null && _b.Length > 0)
                {
                    string str_Values = X.Pack.Compression.Decompress(_b);
                    if (str_Values == null || str_Values.Trim() == "")
                        return;

                    // Each line is one section, and its "~~~" segments are examined separately
                    // below.
                    string[] splt = str_Values.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if (splt == null || splt.Length < 1)
                        return;

                    // These values live outside the line loop, so any section that is missing
                    // keeps 0 or "". If a later line repeats a section, it overwrites the earlier
                    // values.
                    float bankRt = 0, repoRt = 0, rvRepoRt = 0, mSFRt = 0, cRR = 0, lsRt = 0, usd = 0, eur = 0, jpy = 0, pndSter = 0, saveDeposit = 0;
                    string BaseRt = "", TDepRt = "";
                    for (int i = 0; i < splt.Length; i++)
                    {
                        // Within a line, a segment with no comma becomes the current remark, and a
                        // segment with commas is data for that remark. The remark restarts as ""
                        // for each line.
                        string[] splt1 = splt[i].Split(new string[] { "~~~" }, StringSplitOptions.RemoveEmptyEntries);
                        string remark = "";
                        for (int j = 0; j < splt1.Length; j++)
                        {
                            string[] splt2 = splt1[j].Split(new char[] { ',' });
                            if (splt2.Length == 1)
                                remark = splt2[0].Trim();
                            if (splt2.Length >= 2)
                            {
                                if (remark != "")
                                {
                                    // Only the segment at position 2 is read as data. For "RBI
                                    // Repo Rate=~~~a,b~~~6.75,6.50,6.25,7.00", segment 1 is
                                    // skipped and the four rates come from segment 2. A field that
                                    // does not parse becomes 0.
                                    if (remark == "RBI Repo Rate=" && j == 2)
                                    {
                                        if (splt2.Length >= 4)
                                        {
                                            float.TryParse(splt2[0].Trim(), out bankRt);
                                            float.TryParse(splt2[1].Trim(), out repoRt);
                                            float.TryParse(splt2[2].Trim(), out rvRepoRt);
                                            float.TryParse(splt2[3].Trim(), out mSFRt);
                                        }
                                    }
                                    else if (remark == "Keys Ratio=" && j == 2)
                                    {
                                        if (splt2.Length >= 2)
                                        {
                                            float.TryParse(splt2[0].Trim(), out cRR);
                                            float.TryParse(splt2[1].Trim(), out lsRt);
                                        }
                                    }
                                    else if (remark == "CUR=" && j == 2)
                                    {
                                        if (splt2.Length >= 4)
                                        {
                                            float.TryParse(splt2[0].Trim(), out usd);
                                            float.TryParse(splt2[1].Trim(), out eur);
                                            float.TryParse(splt2[2].Trim(), out jpy);
                                            float.TryParse(splt2[3].Trim(), out pndSter);
                                        }
                                    }
                                    else if (remark == "MFR=" && j == 2)
                                    {
                                        // Base rate and term deposit rate are kept as raw text,
                                        // while only the savings rate is parsed as a number.
                                        if (splt2.Length >= 3)
                                        {
                                            BaseRt = splt2[0].Trim();
                                            float.TryParse(splt2[1].Trim(), out saveDeposit);
                                            TDepRt = splt2[2].Trim();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Each currency token is looked up by name in market 1. If two lookups return
                    // the same token, only the first currency's value is stored.
                    if (Core.UC.IsActiveMarket(1))
                    {
                        int Index = Symbols.Symbols.Token(1, "USDINR", "EQT");
                        int Index1 = Symbols.Symbols.Token(1, "EURINR", "EQT");
                        int Index2 = Symbols.Symbols.Token(1, "JPYINR", "EQT");
                        int Index3 = Symbols.Symbols.Token(1, "GBPINR", "EQT");

                        if (!CurSpotPrice.ContainsKey(Index))
                            CurSpotPrice.Add(Index, usd.ToString("f4"));
                        if (!CurSpotPrice.ContainsKey(Index1))
                            CurSpotPrice.Add(Index1, eur.ToString("f4"));
                        if (!CurSpotPrice.ContainsKey(Index2))
                            CurSpotPrice.Add(Index2, jpy.ToString("f4"));
                        if (!CurSpotPrice.ContainsKey(Index3))
                            CurSpotPrice.Add(Index3, pndSter.ToString("f4"));
                    }
                    // Each value goes under its own label, in the order the sections are read.
                    // Rates use two decimals plus "%", and currencies use four, e.g. 83.1 becomes
                    // "83.1000".
                    KeyRt.Add(KeyRtVal[0], bankRt.ToString("f2") + "%");
                    KeyRt.Add(KeyRtVal[1], repoRt.ToString("f2") + "%");
                    KeyRt.Add(KeyRtVal[2], rvRepoRt.ToString("f2") + "%");
                    KeyRt.Add(KeyRtVal[3], mSFRt.ToString("f2") + "%");
                    KeyRt.Add(KeyRtVal[4], cRR.ToString("f2") + "%");
                    KeyRt.Add(KeyRtVal[5], lsRt.ToString("f2") + "%");
                    KeyRt.Add(KeyRtVal[6], usd.ToString("f4"));
                    KeyRt.Add(KeyRtVal[7], eur.ToString("f4"));
                    KeyRt.Add(KeyRtVal[8], jpy.ToString("f4"));
                    KeyRt.Add(KeyRtVal[9], pndSter.ToString("f4"));
                    // Base and term deposit rates are stored exactly as received, with no "%"
                    // added, and are "" when the "MFR=" section is absent.
                    KeyRt.Add(KeyRtVal[10], BaseRt);
                    KeyRt.Add(KeyRtVal[11], saveDeposit.ToString("f2") + "%");
                    KeyRt.Add(KeyRtVal[12], TDepRt);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so KeyRt and CurSpotPrice keep whatever
                // was added before the failure.
                Logs.Write(ex, "RBIRate.RBIRefRate");
            }
        }
    }

    /// <summary>
    /// Plain holder for the same thirteen values in the same order as the KeyRtVal labels.
    /// </summary>
    public class RBIData
    {
        public float BRt;
        public float RRt;
        public float RRRt;
        public float MSFRt;
        public float CRR;
        public float SLR;
        public float USD;
        public float EUR;
        public float JPY;
        public float PndSter;
        public string BaseRt = "";
        public float SaveDeposit;
        public string TDepRt = "";

        /// <summary>
        /// Each argument is copied to the field of the same name, with no checks.
        /// </summary>
        public RBIData(float BRt, float RRt, float RRRt, float MSFRt, float CRR, float SLR, float USD, float EUR, float JPY, float PndSter, string BaseRt, float SaveDeposit, string TDepRt)
        {
            this.BRt = BRt;
            this.RRt = RRt;
            this.RRRt = RRRt;
            this.MSFRt = MSFRt;
            this.CRR = CRR;
            this.SLR = SLR;
            this.USD = USD;
            this.EUR = EUR;
            this.JPY = JPY;
            this.PndSter = PndSter;
            this.BaseRt = BaseRt;
            this.SaveDeposit = SaveDeposit;
            this.TDepRt = TDepRt;
        }
    }
}
