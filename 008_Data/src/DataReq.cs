/*
 * Builds market-data request strings and parses the byte responses to them, with all state held in
 * static fields. Response records update the counters nsym, nseq, nval and nind. MkReq then writes
 * those counters back into the next request. MkReq builds either a one-off view-list request or a
 * full request made of value, trade, best-price, user and depth sections. ProcessData reads
 * one-character tags and hands each record to a decoder that returns the offset after it. The two
 * best-price maps mark each token as requested or not yet requested, and building a request flips
 * new tokens to requested.
 */
namespace Data
{
 using System;
 using System.Collections.Generic;
 using System.Linq;
 using System.Text;
 using WL;

 public class DataReq{
  /// <summary>
  /// Counters taken from responses: 'S' sets nsym and nseq, 'V' sets nval, and 'I' sets nind.
  /// InitSeq zeroes them. lasttime is the latest 'd' timestamp in seconds, and ltd is its day
  /// number.
  /// </summary>
  private static int nseq, nsym, nind, nval, lasttime, ltd;
  /// <summary>
  /// Counts of trade ('T') and best ('B') records parsed so far, exposed through PTRADES and PBEST.
  /// </summary>
  private static int ptrades, pbest;
  private static bool isLEC;
  public static bool FL;
  public static bool OL;
  public static string FLtoks = "";
  public static string OLtoks = "";

  public static int pbfo;
  public static int PBESTFO { get { return pbfo; } }
  private static bool proceed = true;
  public static bool Proceed {
   get { return proceed; }
   set { proceed = value; }
  }

  public static int PTRADES { get { return ptrades; } }
  public static int PBEST { get { return pbest; } }

  public static bool isMB;

  /// <summary>
  /// Maps a token to a flag. False means the token has not been requested yet, so MakeFUTBestReq
  /// writes its first-time form and then sets the flag to true.
  /// </summary>
  public static Dictionary<int, bool> BestFutDic = new Dictionary<int, bool>();
  private static readonly Dictionary<int, bool> BestOptionDic = new Dictionary<int, bool>();
  private static readonly object bodObj = new object();

  /// <summary>
  /// Returns true only when the subscription check passes for the token's segment.
  /// </summary>
  public static bool CheckValidTradeToken(int t) {
   int segment = Symbols.Symbols.Segment(t);

   if (!Core.UC.SegmentSubscription(segment)) {
    return false;
   }
   return true;
  }

  public static string MkReq(string Segment) {
   // A null or empty segment yields an empty request and leaves isLEC unchanged.
   if (string.IsNullOrEmpty(Segment))
    return "";
   isLEC = false;
   StringBuilder sb = new StringBuilder();

   // A pending view-list request replaces the full request. It carries the user name and the
   // sorted, encoded view tokens. It then clears isviewlist and isFUT, so the next call builds the
   // full request.
   if (TList.isviewlist) {
    sb.Append("0");
    sb.Append("bj");
    sb.Append(Core.LoginManager.UserName);
    List<int> li = TList.GetViewList();
    if (li != null) {
     li.Sort();
     sb.Append(",");
     li.ForEach(
      delegate(int t) { sb.Append(Core.Encode.encode4(t)); });
    } 
    TList.isFUT = false;
    sb.Append("c");
    TList.isviewlist = false;
    return sb.ToString();
   }

   // The full request is made in this order: value section, trade section, futures best, option
   // best, a 'w' section with the user name and counters, and then the depth sections that MBP
   // appends.
   sb.Append('1');
   sb.Append('c');
   BuildValueURL(Segment, sb);
   BuildTradeURL(Segment, sb);
   MakeFUTBestReq(sb);
   MakeOptionBestReq(sb);
   sb.Append('w');
   sb.Append("bj");
   sb.Append(Core.LoginManager.UserName);
   sb.Append("l");
   sb.Append(nsym);
   sb.Append("k");
   sb.Append(nseq);
   sb.Append('c');
   MBP.MkMBPReq(sb);

   return sb.ToString();
  }

  private static void BuildValueURL(string Segment, StringBuilder sb) {
   sb.Append('v');
   sb.Append("bj");
   sb.Append(Segment);
   sb.Append("i");
   sb.Append(nval);
   sb.Append('c');
  }

  private static void BuildTradeURL(string Segment, StringBuilder sb) {
   sb.Append('t');
   sb.Append("bj");
   sb.Append(Segment);
   sb.Append("l");
   sb.Append(nsym);
   sb.Append("n");
   sb.Append(nseq);
   sb.Append('c');
  }

  private static void MakeFUTBestReq(StringBuilder sb) {
   // A null or empty map adds nothing, not even the 'q' tag.
   if (BestFutDic == null || BestFutDic.Count <= 0)
    return;
   // The keys are copied first so the loop can update flags without enumerating the dictionary it
   // writes into.
   int [] keys = new int[BestFutDic.Keys.Count];
   BestFutDic.Keys.CopyTo(keys, 0);
   // A single 'q' precedes all futures tokens, whereas MakeOptionBestReq writes a 'q' before each
   // token.
   sb.Append('q');
   foreach (int token in keys) {
    // For example, token 1234 flagged true appends "1234l" followed by nsym, "n", nseq and "c".
    // Flagged false, it appends "1234ososc" and flips the flag to true, so the next request uses
    // the counter form.
    if (BestFutDic[token]) {
     sb.Append(token);
     sb.Append("l" + nsym + 
      "n"+ nseq);
     sb.Append('c');
    }
    else {
     sb.Append(token);
     sb.Append("os");
     sb.Append("os");
     sb.Append('c');
     BestFutDic[token] = true;
    }
   }
  }

  /// <summary>
  /// Sets or overwrites the flag under bodObj. True and false mean the same as in BestFutDic.
  /// </summary>
  public static void AddBestoptiontoken(int tok, bool opt) {
   bool lockTaken = false;
   try {
    System.Threading.Monitor.Enter(bodObj, ref lockTaken);
    if (BestOptionDic == null) {
     return;
    }
    BestOptionDic[tok] = opt;
   }finally {
    if (lockTaken) System.Threading.Monitor.Exit(bodObj); 
   }      
  }

  /// <summary>
  /// Removes the token under bodObj. A token that is not present is ignored.
  /// </summary>
  public static void RemoveBestoptiontoken(int otok) {    
   bool lockTaken = false;
   try {
    System.Threading.Monitor.Enter(bodObj, ref lockTaken);
    if (BestOptionDic == null || !BestOptionDic.ContainsKey(otok)) {
     return;
    }
    bool val = BestOptionDic.Remove(otok);
   }finally { 
    if(lockTaken) System.Threading.Monitor.Exit(bodObj); 
   } 
  }
         
  /// <summary>
  /// Returns a copy taken under the lock. This lets MakeOptionBestReq iterate it and call
  /// AddBestoptiontoken, which takes the same lock, while the dictionary itself changes.
  /// </summary>
  private static IEnumerable<KeyValuePair<int, bool>> GetBestOptionsValue() {
   var list = new List<KeyValuePair<int, bool>>();

   bool lockTaken = false;
   try {
    System.Threading.Monitor.Enter(bodObj, ref lockTaken);
    list.AddRange(BestOptionDic.Select(res => {
    return new KeyValuePair<int, bool>(res.Key, res.Value);
    }));
   }finally { 
    if(lockTaken) System.Threading.Monitor.Exit(bodObj); 
   }
   return list;
  }         

  private static void MakeOptionBestReq(StringBuilder sb) {
   foreach (KeyValuePair<int, bool> res in GetBestOptionsValue()) {
    sb.Append('q');
    int tok = res.Key;
   
    if (res.Value) {
     sb.Append(tok);
     sb.Append("l" + nsym + 
      "n"+ nseq);
     sb.Append('c');
    }
    else {
     sb.Append(tok);
     sb.Append("os");
     sb.Append("os");
     sb.Append('c');
     // Marks the token as requested, so later requests send the counter form.
     AddBestoptiontoken(tok, true);
    }
   }
  }

  public static char tsChar='\0';
  private static void MakeTopStocksReq(StringBuilder sb) {
   // '/', tsChar and 'c' are appended only when both feature flags are 'R' and tsChar is not the
   // null character.
   if (Core.FeatureMaster.PECASH == 'R') {
     if(Core.FeatureMaster.PEFO == 'R' && tsChar != '\0') {
     sb.Append('/');
     sb.Append(tsChar);
     sb.Append('c');
    }
   }
  }
  
  private static void MakeMktBreadthReq(StringBuilder sb) {
  }

  /// <summary>
  /// Walks the buffer record by record. Each record is a one-character tag followed by data, and
  /// its decoder returns the offset just past that data.
  /// </summary>
  public static void ProcessData(byte[] d) {
   // When isLEC is set, a buffer whose first byte is 0x21 only rebuilds the list from WL, and
   // nothing else is parsed.
   if (isLEC) {
    if (d[0] == 0x21) {
     WL.TList.BuildListFromWL();
     return;
    }
   }

   Symbol.BeginUpdate();
   Index.BeginUpdate();
   Trades.BeginUpdate();
   
   int p = 0;
   while (p < d.Length) {
    // A record that throws is logged. Parsing then resumes at the byte after its tag, because p
    // was not advanced past its data.
    try {
     char k = (char) d[p++];
     // A tag that matches no case consumes only its own byte.
     switch (k) {
      case 'd':
       p = Utils.DecQty(d, p, ref lasttime);
       // Seconds divided by 86400 give a whole day number. For example, 172800 gives day 2.
       int lastDt = lasttime / 86400;
       // The first timestamp seen only records the day. A later day resets the counters and stores
       // through InitSeq and returns at once, dropping the rest of the buffer and skipping the
       // EndUpdate calls.
       if (ltd == 0) {
        ltd = lastDt;
       } else if (lastDt > ltd) {
        ltd = lastDt;
        InitSeq();
        return;
       }
       DateUpdater.UpdateLTDate(lasttime);
       break;
      case 'I':
       p = Utils.DecQty(d, p, ref nind);
       string n = GetIndexName(d, ref p);
       Index.IndexName(nind, n.Trim());
       break;
      case 'S':
       // An 'S' record carries two numbers, read in this order: symbol counter, then sequence
       // counter.
       p = Utils.DecQty(d, p, ref nsym);
       p = Utils.DecQty(d, p, ref nseq);
       break;
      case 'T':
       p = Trades.UpdateTrades(d, p, 0);
       ptrades++;
       break;
      case 'B':
       p = Symbol.SymbolBest(d, p, 0);
       pbest++;
       break;
      case 'P':
       MBP.BeginUpdate();
       // Depth data goes to UpdateMBPN when the feature command is "mbpn", and to UpdateMBP
       // otherwise.
       p = Core.FeatureMaster.MBPCmd.Equals("mbpn") ? 
         MBP.UpdateMBPN(d, p) : MBP.UpdateMBP(d, p);
       MBP.EndUpdate();
       break;
      case 'V':
       p = Utils.DecQty(d, p, ref nval);
       break;
      case 'O':
       p = Symbol.SymbolOpen(d, p, 0);
       break;
      case 'H':
       p = Symbol.SymbolHigh(d, p, 0);
       break;
      case 'L':
       p = Symbol.SymbolLow(d, p, 0);
       break;
      case 'C':
       p = Symbol.SymbolClose(d, p, 0);
       break;
      case 'N':
       p = Symbol.SymbolOI(d, p, 0);
       break;
      case 'o':
       p = Index.IndexOpen(d, p, 0);
       break;
      case 'h':
       p = Index.IndexHigh(d, p, 0);
       break;
      case 'l':
       p = Index.IndexLow(d, p, 0);
       break;
      case 'c':
       p = Index.IndexClose(d, p, 0);
       break;
      case 'i':
       // Index values are stamped with the latest 'd' time, so they carry whatever time the last
       // 'd' record set.
       p = Index.IndexVal(d, p, lasttime);
       break;
      case 'W':
       p = Symbol.SymbolAvg(d, p, 0);
       break;
      case 'J':
       p = Symbol.AllTimeSymbolHigh(d, p, 0);
       break;
      case 'K':
       p = Symbol.AllTimeSymbolLow(d, p, 0);
       break;
      case 'X':
       // 'X' is followed by a sub-tag byte. 'C', 'F' and 'B' go to MB together with that sub-tag.
       // Any other byte goes to TS, with p already past the sub-tag.
       char mb = (char) d[p++];
       switch(mb) {
        case 'C' : 
        case 'F' :
        case 'B' :
         p = MB.UpdateMB(d, p, mb);
         break;
        default:
         {
          p =  TS.UpdateTS(d, p);
         } break;
       }
       break;
     }
    } catch (Exception e) {
     AppLogs.Logs.Write(e, "DataReq ....");
    }
   }
   // The EndUpdate calls close the BeginUpdate calls made before the loop, and their failures are
   // logged rather than thrown.
   try  {
    Symbol.EndUpdate();
    Index.EndUpdate();
    Trades.EndUpdate();
   } catch(Exception e) { 
    AppLogs.Logs.Write(e, "Exception in Data Thread::");
   }
  }

  // Reset all event sequences.
  public static void InitSeq() {
   nseq = 0;
   nsym = 0;
   nval = 0;
   nind = 0;
   Symbol.Init();
   Trades.Init();
   Index.Init();
   // Also reloads the trading dates after clearing Symbol, Trades and Index.
   Core.LoginManager.TradingDates = Core.ExchangeDate.LoadDates();
  }

  /// <summary>
  /// Reads bytes up to a newline and consumes the newline, so p ends just past it. Each byte
  /// becomes one char. A buffer with no newline throws, and the ProcessData loop catches that.
  /// </summary>
  private static string GetIndexName(byte[] d, ref int p) {
   string s = "";
   char c = ' ';
   while ((c = (char) d[p++]) != '\n')
    s += c;
   return s.Trim();
  }
 }
}
