/*
 * Loads per-market volume profiles from an optimal_volume file and indexes them by symbol token.
 * ReadFile parses a file whose sections are separated by "//". It skips the file unless the first
 * field matches the server date for that market. Otherwise it fills two shared stores: interval
 * lists per market id and time/volume entries per token. CheckFileread reports whether a market's
 * file was parsed, GetTimeinterval returns that market's intervals, and TokenList filters caller
 * tokens to those with loaded volumes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Core;

namespace Prog
{
    public class GetPotentialvolume
    {
        /// <summary>
        /// Keyed by symbol token; each list gathers entries from every market read for that token,
        /// in file order.
        /// </summary>
        public Dictionary<int, List<Averagepotentialvolumestructure>> AveragevolumeDictionary;
        private readonly List<int> _marketidList;
        /// <summary>
        /// Keyed by market id as a string; only the first stored interval list for an id is kept.
        /// </summary>
        private readonly Dictionary<string, List<string>> _timeintervalDictionary;
        public GetPotentialvolume()
        {
            AveragevolumeDictionary = new Dictionary<int, List<Averagepotentialvolumestructure>>();
            _marketidList = new List<int>();
            _timeintervalDictionary= new Dictionary<string, List<string>>();
        }

        public bool CheckFileread(int mid)
        {
            return _marketidList.Contains(mid);
        }

        /// <summary>
        /// Returns null when no intervals were stored for mid, including when ReadFile never
        /// reached the interval section.
        /// </summary>
        public List<string> GetTimeinterval(string mid)
        {
            if (_timeintervalDictionary != null && _timeintervalDictionary.Count > 0 && _timeintervalDictionary.ContainsKey(mid))
            {
                return _timeintervalDictionary[mid];
            }
            return null;
        }
        public void ReadFile(int mid, string exchname)
        {
            try
            {
                // For mid 5 this gives <AllUsersPath>\PVol\5\optimal_volume.
                var path = LoginManager.AllUsersPath + "\\" + "PVol" + "\\" + mid + "\\" + "optimal_volume";
                if (File.Exists(path))
                {
                    var bytes = File.ReadAllBytes(path);
                    if(bytes.Length<0) return;
                    var str = Encoding.ASCII.GetString(bytes);
                    var splitStr = str.Split(new[] { "//" }, StringSplitOptions.None);
                    // With fewer than three sections the file is ignored and the market is not
                    // marked as read.
                    if (splitStr.Length > 2)
                    {
                        var t= splitStr[0].Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries);
                        var d = LoginManager.GetLTDateFromServer(mid).ToString("yyyyMMdd");
                        // Data for another trading date is discarded; the market stays unmarked,
                        // so a later call can read it again.
                        if (t[0] != d) return;
                        var timeIntervalList = splitStr[2].Split(new[] { ",", ">"}, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (!_timeintervalDictionary.ContainsKey(mid.ToString()))
                        {
                            _timeintervalDictionary.Add(mid.ToString(),timeIntervalList);
                        }

                        var categoryList = splitStr[1].Split(new[] { "," }, StringSplitOptions.None);
                        foreach (var categoryStr in categoryList)
                        {
                            // Each category has the form CODE>time--volume>...; for example,
                            // "ABC>0915--1200>0930--800" yields two entries for the token of "ABC"
                            // plus the exchange name.
                            var tokenStr = categoryStr.Split(new[] { ">" }, StringSplitOptions.RemoveEmptyEntries);
                            if (tokenStr.Length > 0)
                            {
                                var tokenOrCode = tokenStr[0];
                                var strtok = Symbols.Symbols.Token(tokenOrCode + exchname);
                                // Codes that don't resolve to a positive token are skipped along
                                // with all their entries.
                                if (strtok > 0)
                                {
                                    for (var index = 1; index < tokenStr.Length; index++)
                                    {
                                        // Entries without a "--" separator are skipped; any parts
                                        // after the second are ignored.
                                        var volumeStr = tokenStr[index].Split(new[] { "--" }, StringSplitOptions.None);
                                        if (volumeStr.Length >= 2)
                                        {
                                            var time = volumeStr[0];
                                            var volume = volumeStr[1];

                                            double volm;
                                            // If parsing fails, the volume is stored as 0, because
                                            // TryParse sets its out value to 0.
                                            var result = double.TryParse(volume, out volm);
                                            if (AveragevolumeDictionary.ContainsKey(strtok))
                                            {
                                                var averagepotentialvolumestructure = AveragevolumeDictionary[strtok];
                                                averagepotentialvolumestructure.Add(new Averagepotentialvolumestructure(mid, time, volm));
                                            }
                                            else
                                            {
                                                List<Averagepotentialvolumestructure> averagepotentialvolumestructure = new List<Averagepotentialvolumestructure>();
                                                averagepotentialvolumestructure.Add(new Averagepotentialvolumestructure(mid, time, volm));
                                                AveragevolumeDictionary.Add(strtok, averagepotentialvolumestructure);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The market is marked only after every category is parsed. An exception
                        // before this point leaves it unmarked, though entries already added stay.
                        // A second read of the same mid appends its entries again.
                        _marketidList.Add(mid);
                    }
                }
                
            }
            catch (Exception e)
            {
                // Any error, such as a missing date field, is logged and swallowed.
                AppLogs.Logs.Write(e, "Reading optimal_volume");
            }
        }
        /// <summary>
        /// Returns the tokens that appear both in toks and in the loaded data, in dictionary key
        /// order rather than in the order of toks.
        /// </summary>
        public List<int> TokenList(List<int> toks)
        {
            var tempList = AveragevolumeDictionary.Keys.ToList();

            if (tempList.Count < 0)
            {
              return null;  
            }

            var tk = new List<int>();
            tempList.ForEach(t =>
            {
                if (toks.Contains(t))
                {
                    tk.Add(t);
                }
            });
            return tk;
        }
    }

    public class Averagepotentialvolumestructure
    {
        public int Mid;
        public string Time;
        public double Volume;

        public Averagepotentialvolumestructure(int m,string time, double vol)
        {
            Mid = m;
            Time = time;
            this.Volume = vol;
        }
    }
}
