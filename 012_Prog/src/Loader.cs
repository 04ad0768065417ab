using System;
using System.Collections.Generic;
using System.Reflection;
using Core;

namespace Prog
{
    /// <summary>
    /// Finds the assembly that holds the workspace's windows: this one, or an add-on library
    /// loaded from its path; and the window that a command, menu or context menu names by a key
    /// of its own rather than by the window's class name.
    /// </summary>
    public static class Loader
    {
        /// <summary>
        /// The keys that name their window under another name, one line a key.
        /// </summary>
        static readonly Dictionary<string, Type> Joined = new Dictionary<string, Type>
        {
            { "DEALS", typeof(FrmBulkBlockDeals) },
            { "DELIVERY", typeof(FrmGrossDeliverydata) },
            { "MAIN_CHART", typeof(FrmMainChart) },
            { "RESEARCH_CALL", typeof(Controls.FrmAdvisoryCal) },
            { "CIRCUIT_BREAKER", typeof(FrmCircuitbreaker) },
            { "LIVE_SCANNER", typeof(FrmLiveScanner) },
            { "TREND_SCANNER", typeof(FrmTrendScan) },
            { "MOVING_AVERAGE", typeof(FrmMovingAverage) },
            { "SINGLE_SIDE", typeof(FrmOnlyBuyerandSeller) },
            { "BOARD_MEETING", typeof(FrmBoardMeetings) },
            { "About", typeof(FrmAbout) },
            { "FromDwdReseachRpt", typeof(FrmDwdReseachRpt) },
            { "TimeAndSales", typeof(FrmSymTS) },
            { "DataWin", typeof(FrmCTXDetailedView) },
            { "Quote", typeof(FrmCTXDetailedView) },
            { "Detail Quote", typeof(FrmCTXDetailedView) },
            { "Symbol_SnapQuote", typeof(FrmCTXSnapQuote) },
            { "TQform", typeof(FrmHistbyDateandSym) },
            { "IndexQuote", typeof(FrmIndexDQ) },
            { "BTN_RSLVL", typeof(FrmRSLevels) },
            { "BTN_FUT_ARBITRAGE", typeof(FrmArbitrage) },
            { "BTN_ROLLOVER", typeof(FrmRollOver) },
            { "BTN_HIGH_LOW", typeof(FrmHL) },
            { "BTN_MOV_AVG", typeof(FrmMovingAverage) },
            { "BTN_ONLYBUYSELLG", typeof(FrmOnlyBuyerandSeller) },
            { "BTN_UNUSUAL_VOLUME", typeof(FrmUnusualVol) },
            { "BTN_HIS_RET", typeof(FrmHistoryRtn) },
            { "AcitiveContract", typeof(FrmMAContrats) },
            { "DeleteWatchList", typeof(Controls.FrmDeleteWatchList) },
            { "WINHeatMap", typeof(Controls.FrmHeatMap) },
            { "AutoTrading", typeof(Controls.FrmAutoTrading) },
            { "PortfolioManager", typeof(Controls.FrmPortfolioManager) },
            { "MoneyMomentum", typeof(Controls.FrmMoneyMomentum) },
            { "FNOAOpeninterest", typeof(FrmOpeninterest) },
            { "TPF_NEWS", typeof(Controls.FrmTPFnews) },
            { "Alert", typeof(Alertmanager.FrmDisplayAlert) },
            { "Symalert", typeof(Alertmanager.FrmAlert) },
            { "Variance Calculator", typeof(FrmOptionVariance) },
        };

        /// <summary>
        /// The add-on library names that are this program's own parts.
        /// </summary>
        static readonly Dictionary<string, string> Parts = new Dictionary<string, string>
        {
            { "WIN", "Controls" },
            { "Standard", "Controls" },
            { "Quote", "Prog" },
            { "Alerts", "Prog" },
        };

        public static Assembly FindForm()
        {
            return typeof(Loader).Assembly;
        }

        /// <summary>
        /// The library at the path: one of this program's own parts, by its name or the add-on name
        /// it goes under, is the part already loaded; any other is loaded from the path.
        /// </summary>
        public static Assembly FindForm(string path)
        {
            return Part(path) ?? Assembly.LoadFrom(path);
        }

        /// <summary>
        /// The part already loaded that the library at the path names, by its name or the add-on
        /// name it goes under; null when it names none, so only a file there can hold it.
        /// </summary>
        public static Assembly Part(string path)
        {
            string name = path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            name = name.Substring(0, name.Length - ".dll".Length);
            string part;
            if (Parts.TryGetValue(name, out part))
            {
                name = part;
            }
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.GetName().Name == name)
                {
                    return asm;
                }
            }
            return null;
        }

        /// <summary>
        /// A new window for a key joined above; null for any other name.
        /// </summary>
        public static WSForm Open(string key)
        {
            Type t;
            if (key == null || !Joined.TryGetValue(key, out t))
            {
                return null;
            }
            return (WSForm)Activator.CreateInstance(t);
        }
    }
}
