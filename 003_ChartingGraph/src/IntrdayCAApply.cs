/*
 * Checks with the data server whether a ticker has CA records dated on a known trading date, then
 * rewrites the stored intraday data of the affected days with each record's factor applied.
 * IsCAApply parses the server's CA list into the static _caLists, and IntradayDownload walks that
 * same list, so it acts only on what the last IsCAApply call found; its finally block empties the
 * list again. Each day's data is either read back from a file written earlier in the same call or
 * fetched through DownloadData, then scaled by Decode or DecodeN depending on a feature folder
 * setting, and written to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Core;
using AppLogs;


namespace Charting.Graph
{
    /// <summary>
    /// 分時圖還原
    /// </summary>
    public class IntrdayCAApply
    {
        /// <summary>
        /// The factor Decode and DecodeN scale by; IsCAApply leaves it at the last parsed record's
        /// value, and IntradayDownload sets it again for each CA record before decoding.
        /// </summary>
        private static float _ratio;
        /// <summary>
        /// Static and shared by every caller: filled by IsCAApply, read and then cleared by
        /// IntradayDownload.
        /// </summary>
        private static List<CAInfo> _caLists;
        /// <summary>
        /// Date of the CA record being parsed or applied; IntradayDownload compares each trading
        /// date against it.
        /// </summary>
        private static DateTime _caDate;

        /// <summary>
        /// 該股票有無進行CA
        /// </summary>
        /// <param name="mid">所在市場</param>
        /// <param name="ticker">股票代號</param>
        /// <returns></returns>
        public static bool IsCAApply(int mid, string ticker)
        {
            // Any failure, such as a date field that does not match the format in ParseExact or a
            // failed request, is logged and reported as false.
            try
            {
                // ccc改用兩碼混淆
                string china = ticker.Replace('&', '^');

                // 串所需的api
                string assub = string.Format(ServerLoader.QuoteMenuItem(29657) + LoginManager.DataServerIP
                    + ServerLoader.QuoteMenuItem(30351) + mid + ServerLoader.QuoteMenuItem(30436) + china);
                // 連線取得這個api的結果
                string rs = _client.DownloadString(new Uri(assub));

                // 沒有進行CA, 結束此流程;
                if (string.IsNullOrEmpty(rs) || rs.Contains(ServerLoader.QuoteMenuItem(30445)))
                    return false;

                // 已經進行CA, 解析所有CA動作;
                _caLists = new List<CAInfo>();
                // The response holds records split on one separator, and each record holds fields
                // split on another, with empty pieces dropped in both splits.
                string[] caContents = rs.Split(new[] { ServerLoader.QuoteMenuItem(1994) },
                                               StringSplitOptions.RemoveEmptyEntries);
                foreach (string caStr in caContents)
                {
                    string[] strRs = caStr.Split(new[] { ServerLoader.QuoteMenuItem(948) },
                                                 StringSplitOptions.RemoveEmptyEntries);
                    // The factor is read from index 4, so a record needs at least five fields;
                    // shorter ones are skipped.
                    if (strRs.Length <= 4) continue;
                    // A factor that fails to parse leaves _ratio at 0 instead of throwing, and the
                    // record is still added.
                    bool isSuc = float.TryParse(strRs[4], out _ratio);
                    // Field 1 is the CA date; fields 2 and 3 are kept as text in CaDetails and
                    // Ratio.
                    _caDate = DateTime.ParseExact(strRs[1], ServerLoader.QuoteMenuItem(7149), null);
                    _caLists.Add(new CAInfo(_caDate, _ratio, strRs[2], strRs[3]));
                }

                // True only if at least one CA date, formatted back with the same format string,
                // appears in TradingDates; when none does, the result is false although _caLists
                // stays filled.
                return _caLists.Any(
                    n => Core.LoginManager.TradingDates.Contains(n.CaDt.ToString(ServerLoader.QuoteMenuItem(7149))));
            }
            catch (Exception ex)
            {
                // A failed request, a mismatched date or a malformed record all end the check here
                // with false.
                Logs.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// intraday compress结果集
        /// </summary>
        private static readonly Dictionary<string, List<byte>> Symdata = new Dictionary<string, List<byte>>();

        /// <summary>
        /// Applies every CA in _caLists whose date is a trading date to the intraday data of symbol
        /// sym, day by day, writing the scaled data under caPath; an error on one day is logged and
        /// the loop goes on.
        /// </summary>
        public static void IntradayDownload(int sym)
        {

            // intra compress:判斷是否有需要download
            List<byte> symdata = new List<byte>();

            // 結果集
            List<string> fdsaf = new List<string>();
            try
            {
                // With no trading dates nothing can match, so the method returns at once; the
                // finally block still runs and clears the shared lists.
                int cTime = Core.LoginManager.TradingDates.Count;

                // 無交易日
                if (cTime <= 0)
                {
                    return;
                }
                // intra還原路徑
                var caPath = string.Concat(Core.LoginManager.AllUsersPath
                    , ServerLoader.QuoteMenuItem(21659)
                    , (Core.FeatureMaster.Intradayfolder.Contains(ServerLoader.QuoteMenuItem(30448))) ? ServerLoader.QuoteMenuItem(30468) : ServerLoader.QuoteMenuItem(30455));

                // The shared client is replaced for this call and given a request header before
                // any download; DownloadData and later IsCAApply calls use this instance through
                // the static field.
                _client = new CWC();
                // 執行CA

                _client.Headers.Add(ServerLoader.QuoteMenuItem(30483),
                                    ServerLoader.QuoteMenuItem(541));
                // CA records are applied in list order; one whose date is not among the trading
                // dates is skipped.
                foreach (CAInfo cai in _caLists)
                {
                    // 判斷是否有intra資料需執行download
                    if (!Core.LoginManager.TradingDates.Contains(cai.CaDt.ToString(ServerLoader.QuoteMenuItem(7149))))
                        continue;

                    // Set per CA so that Decode and DecodeN scale this day's data by this record's
                    // factor.
                    _caDate = cai.CaDt;
                    _ratio = cai.Factor;
                    // Trading dates are walked in list order and the loop stops at the first date
                    // earlier than the CA date; the CA date itself is processed, since the break
                    // needs the CA date to be strictly later.
                    for (int i = 0; i < cTime; i++)
                    {
                        // 依交易日開始download
                        string tdy = Core.LoginManager.TradingDates[i];
                        DateTime tdydate = DateTime.ParseExact(tdy, ServerLoader.QuoteMenuItem(7149), null);
                        if (_caDate > tdydate)
                            break;

                        // 判斷年月日的資料夾
                        var ctmport = string.Concat(
                            caPath
                            , tdy.Trim()
                            , sym
                            , ServerLoader.QuoteMenuItem(30496));
                        string cmport = ctmport;

                        // fdsaf lists dates fetched earlier in this call, so a date reached again
                        // under a second CA is read back from the file the first pass wrote and
                        // scaled again; with factors 0.5 then 0.8 a price ends at 0.4 of the
                        // downloaded value. A date is added even when the download returned null.
                        byte[] data;
                        // 判斷檔案存否
                        if (fdsaf.Contains(tdy) && System.IO.File.Exists(cmport))
                        {
                            // 檔案存在取檔案
                            data = System.IO.File.ReadAllBytes(cmport);
                        }
                        else
                        {
                            // 檔案不存在, download
                            data = DownloadData(sym, tdy);

                            // 確定有download過, 並寫入truth值
                            fdsaf.Add(tdy);
                        }

                        //decompress
                        if (data != null && data.Length > 0)
                        {
                            // Errors while decoding or writing one day are logged here, so the
                            // remaining days and CA records are still processed.
                            try
                            {
                                // intra還原decompress test
                                if (Core.FeatureMaster.Intradayfolder.Contains(ServerLoader.QuoteMenuItem(30448)))
                                {
                                    // This branch uses the same folder test that chose caPath, so
                                    // each folder gets one format; if DecodeN returns null,
                                    // WriteAllBytes throws and the inner catch logs it, leaving
                                    // that day unwritten.
                                    byte[] abc = DecodeN(data);
                                    // 將tick data寫入本地端
                                    System.IO.File.WriteAllBytes(cmport, abc);
                                }
                                else
                                {
                                    // Decode returns the rescaled records, which overwrite the
                                    // day's file.
                                    symdata = Decode(data, int.Parse(tdy.Trim()));
                                    System.IO.File.WriteAllBytes(cmport, symdata.ToArray());
                                }
                            }
                            catch (Exception ex)
                            {
                                Logs.Write(ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            finally
            {
                // Emptying _caLists means a later IntradayDownload finds nothing to apply until
                // IsCAApply parses a fresh list.
                Symdata.Clear();
                _caLists.Clear();

                symdata.Clear();
                fdsaf.Clear();
            }
        }


        /// <summary>
        /// overlaocad / Intraday tick data (after spilt/bonus/...)
        /// </summary>
        /// <param name="sym">股票代號</param>
        /// <param name="td">TradingDate</param>
        /// <returns> </returns>
        private static byte[] DownloadData(int sym, string td)
        {
            // The request address comes from a format string filled with the server address, the
            // symbol, and the trading date twice.
            var uena = string.Format(ServerLoader.QuoteMenuItem(30505)
                     , LoginManager.DataServerIP, sym, td, td);
            string api = uena;
            try
            {
                byte[] data = _client.DownloadData(new Uri(api));
                return data;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            // A failed request is logged and reported as null, which IntradayDownload treats as no
            // data for that date.
            return null;
        }

        /// <summary>
        /// Reads data as back-to-back 10-byte big-endian records of a 2-byte time, a 4-byte price
        /// and a 4-byte quantity, scales only the price by _ratio, and re-packs each record with
        /// Post; time and quantity pass through unchanged.
        /// </summary>
        private static List<byte> Decode(byte[] data, int dt)
        {
            const float chk = (float)100;
            int i = 0;
            List<byte> individually = new List<byte>();
            while (i < data.Length)
            {
                // 時間
                int time = data[i++] << 8; time += data[i++];
                // 價格
                int price = data[i++] << 24; price += data[i++] << 16; price += data[i++] << 8; price += data[i++];
                // 量
                int qty = data[i++] << 24; qty += data[i++] << 16; qty += data[i++] << 8; qty += data[i++];

                // 股價是7碼, 分時圖必須是2碼, 捨去後五碼
                float nowPrice = price / chk * _ratio * 100;
                // Dividing by chk and multiplying by 100 cancel, so the price is in effect price *
                // _ratio, rounded to the nearest integer with halves going to the even neighbour;
                // price 10000 with _ratio 0.5 gives 5000.
                int toInt = Convert.ToInt32(nowPrice);

                // 將還原後的byte存起來
                byte[] abc = Post(time, toInt, qty);
                individually.AddRange(abc);
            }
            return individually;
        }

        /// <summary>
        /// Handles the compressed text format: the data is LZ4-decompressed, decoded with
        /// Conts.ACharset, rescaled field by field and compressed again with the same separators.
        /// </summary>
        private static byte[] DecodeN(byte[] data)
        {
            if (data == null || data.Length <= 0) return null;


            // 改為decompress
            StringBuilder sb = new StringBuilder();
            byte[] xyz = LZ4Compression.Decompress(data);
            var xml = Conts.ACharset.GetString(xyz);
            // Text that starts with the same marker IsCAApply reads as no CA yields null, so
            // nothing is written for that day.
            if (xml.StartsWith(ServerLoader.QuoteMenuItem(30445))) return null;
            // 整理xml
            string[] caContents = xml.Split(new[] { ServerLoader.QuoteMenuItem(1994) },
                                            StringSplitOptions.RemoveEmptyEntries);
            foreach (string caStr in caContents)
            {
                string[] xmlVal = caStr.Split(new[] { ServerLoader.QuoteMenuItem(945) },
                                              StringSplitOptions.None);
                // A record needs seven fields: a first field copied as is, open, high, close and
                // low, volume, and a last integer field; shorter records are dropped from the
                // output.
                if (xmlVal.Length < 7) continue;
                var checkVal = ServerLoader.QuoteMenuItem(945);
                // A field that fails to parse stays 0 after scaling, so it is written back as 0
                // instead of its original text.
                double open; bool rs1 = double.TryParse(xmlVal[1], out open); open *= _ratio;
                double high; bool rs2 = double.TryParse(xmlVal[2], out high); high *= _ratio;
                double close; bool rs3 = double.TryParse(xmlVal[3], out close); close *= _ratio;
                double low; bool rs4 = double.TryParse(xmlVal[4], out low); low *= _ratio;
                // Volume is divided by the factor the prices are multiplied by; the last field is
                // multiplied like the prices.
                double vol; bool rs5 = double.TryParse(xmlVal[5], out vol); vol /= _ratio;
                int iRoundFlag; bool rs6 = int.TryParse(xmlVal[6], out iRoundFlag);

                // The int cast cuts toward zero: a value of 5 with _ratio 0.5 becomes 2.
                iRoundFlag = (int)(iRoundFlag * _ratio);

                // Fields are joined again with the same field separator, and the record separator
                // follows every record including the last; the doubles are formatted by
                // string.Concat with the current culture.
                sb.Append(string.Concat(new object[]
                {
                    xmlVal[0], checkVal, open, checkVal, high, checkVal, close, checkVal, low, checkVal, vol, checkVal, iRoundFlag
                }));
                sb.Append(ServerLoader.QuoteMenuItem(1994));

            }
            byte[] bufferUni = Conts.ACharset.GetBytes(sb.ToString());
            byte[] cacheData = LZ4Compression.Compress(bufferUni);

            return cacheData;
        }

        /// <summary>
        /// Packs one record in the 10-byte big-endian layout Decode reads: two time bytes, four
        /// price bytes, four quantity bytes; only the low 16 bits of time are kept.
        /// </summary>
        private static byte[] Post(int time, int price, int qty)
        {
            byte[] item = new byte[10];
            int n = 0;
            item[n++] = (byte)((time >> 8) & 0xff);
            item[n++] = (byte)(time & 0xff);
            item[n++] = (byte)((price >> 24) & 0xff);
            item[n++] = (byte)((price >> 16) & 0xff);
            item[n++] = (byte)((price >> 8) & 0xff);
            item[n++] = (byte)(price & 0xff);
            item[n++] = (byte)((qty >> 24) & 0xff);
            item[n++] = (byte)((qty >> 16) & 0xff);
            item[n++] = (byte)((qty >> 8) & 0xff);
            item[n++] = (byte)(qty & 0xff);
            return item;
        }

        /// <summary>
        /// Static client shared by IsCAApply and DownloadData; IntradayDownload swaps in a new
        /// instance before it downloads.
        /// </summary>
        private static CWC _client = new CWC();
    }

    /// <summary>
    /// 現階段的分時圖還原統一紀錄資料內容
    /// </summary>
    public class CAInfo
    {
        /// <summary>
        /// CA發生日
        /// </summary>
        public DateTime CaDt;

        /// <summary>
        /// Adapt的倍數
        /// </summary>
        public readonly float Factor;

        /// <summary>
        /// 還原的內容
        /// </summary>
        public string CaDetails;

        /// <summary>
        /// 比率
        /// </summary>
        public string Ratio;

        /// <summary>
        /// IsCAApply builds each instance from one response record: date from field 1, details and
        /// ratio text from fields 2 and 3, factor parsed from field 4.
        /// </summary>
        public CAInfo(DateTime dt, float fact, string cadet, string rat)
        {
            this.CaDt = dt;
            this.Factor = fact;
            this.CaDetails = cadet;
            this.Ratio = rat;
        }

    }

}
