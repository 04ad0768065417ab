/*
 * Loads a delimited text file of per-symbol history into TSHHistory, keyed by the integer token
 * that Symbols.Symbols.Token gives for each record's first field. FileRead decodes the whole file
 * as UTF-8, splits it into records and then into fields, keeps Date from the second record, and
 * turns each qualifying record's first twelve fields into a TopStockHistory. GetToken reads the
 * mkid that FileRead stores, so it relies on FileRead having set it first.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Text;
using Core;
using Symbols;
using AppLogs;

namespace Prog
{
    public class TSHFileRead
    {
        private readonly string path = LoginManager.AllUsersPath + (char)24049;
        public string[] Date;
        /// <summary>
        /// FileRead never clears this, so reading a second file adds to or overwrites the entries
        /// from the first.
        /// </summary>
        public Dictionary<int, TopStockHistory> TSHHistory = new Dictionary<int, TopStockHistory>();
        /// <summary>
        /// Set from mkid at the start of each FileRead and read by GetToken; it stays 0 until then.
        /// </summary>
        private int mid;

        public TSHFileRead() { }

        public void FileRead(string topstockfile, int mkid)
        {
            try
            {
                if (!File.Exists(topstockfile) )
                    return;
                mid = mkid;
                byte[] filebyte = File.ReadAllBytes(topstockfile);
                string zfile = Encoding.UTF8.GetString(filebyte);
                // A zero-byte file decodes to an empty string; it is logged with its path and
                // nothing else changes.
                if (zfile == null || zfile.Length <= 0)
                {
                    Logs.Write((char)23974 + topstockfile);
                    return;
                }
                string[] files = zfile.Split(new[] { (char)15332 }, StringSplitOptions.None);
                // This needs at least two records; with only one, files[1] throws and the catch
                // logs it before any record is read.
                Date = files[1].Split(new[] { (char)15834 }, StringSplitOptions.None);
                string[] shqc;
                int token;
                // Records 0 and 1 are walked too; a record is used only if it does not start with
                // either marker character, has at least 12 fields and yields a non-zero token.
                foreach (string idata in files)
                {
                    if (idata.StartsWith(((char)24005).ToString()) || idata.StartsWith(((char)24042).ToString()))
                        continue;
                    shqc = idata.Split(new[] { (char)15834 }, StringSplitOptions.None);
                    if (shqc.Length < 12) continue;
                    token = GetToken(shqc[0]);
                    if (token == 0) continue;
                    // A later record with the same token replaces the earlier one, and fields past
                    // the twelfth are ignored. Convert.ToSingle parses with the current culture,
                    // and a field it cannot parse throws into the catch, which stops the loop but
                    // keeps the entries already added.
                    if (!TSHHistory.ContainsKey(token))
                        TSHHistory.Add(token, new TopStockHistory(
                            shqc[0], 
                            Convert.ToSingle(shqc[1]),
                            Convert.ToSingle(shqc[2]),
                            Convert.ToSingle(shqc[3]),
                            Convert.ToSingle(shqc[4]),
                            Convert.ToSingle(shqc[5]),
                            Convert.ToSingle(shqc[6]),
                            Convert.ToSingle(shqc[7]),
                            Convert.ToSingle(shqc[8]),
                            Convert.ToSingle(shqc[9]),
                            Convert.ToSingle(shqc[10]),
                            Convert.ToSingle(shqc[11])));
                    else TSHHistory[token] = new TopStockHistory(
                            shqc[0], 
                            Convert.ToSingle(shqc[1]),
                            Convert.ToSingle(shqc[2]),
                            Convert.ToSingle(shqc[3]),
                            Convert.ToSingle(shqc[4]),
                            Convert.ToSingle(shqc[5]),
                            Convert.ToSingle(shqc[6]),
                            Convert.ToSingle(shqc[7]),
                            Convert.ToSingle(shqc[8]),
                            Convert.ToSingle(shqc[9]),
                            Convert.ToSingle(shqc[10]),
                            Convert.ToSingle(shqc[11]));
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so FileRead returns normally with whatever TSHHistory
                // held at that point.
                Logs.Write(ex);
            }
        }

        private int GetToken(string symName)
        {      
            // An empty first field maps to token 0, which FileRead treats as a record to skip.
            if (symName == "")
                return 0;
            // This uses the mid set by the most recent FileRead call.
            return Symbols.Symbols.Token(mid, symName, ((char)15956).ToString());
        }
    }
}
