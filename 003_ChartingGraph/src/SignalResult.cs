#region

using System;
using System.IO;
using AppLogs;
using Core;

#endregion

namespace Charting.Graph
{
    /// <summary>
    /// 信号类
    /// </summary>
    public partial class SignalResult
    {
        // Offset-named hidden-string keys: placeholders, the text is not shipped.
        private const string _538 = "SignalResult._538";
        private const string _541 = "SignalResult._541";
        private const string _1994 = "SignalResult._1994";
        private const string _2359 = "SignalResult._2359";
        private const string _21659 = "SignalResult._21659";

        /// <summary>
        /// 信号属于K线的位置
        /// </summary>
        public readonly int Record;

        /// <summary>
        /// 保存信号类型：买入与卖出点
        /// </summary>
        public readonly TargetSignal Siganal;

        /// <summary>
        /// 标记位置的文本信息
        /// </summary>
        public readonly string TagMsg;

        public SignalResult(int record, TargetSignal signal, string tagMsg)
        {
            Record = record;
            Siganal = signal;
            TagMsg = tagMsg;
        }

        #region  股票信号灯配置文件

        /// <summary>
        /// The same path is built in FrmConfigureSMA, which reads back the file written here, so
        /// both must stay in step.
        /// </summary>
        private static readonly string Path = LoginManager.AllUsersPath + _21659;

        /// <summary>
        /// 保存配置
        /// </summary>
        public static void SaveCustomizeSettings(ChartCtrl chartCtrl)
        {
            // All five SignalDict lookups run before the writer opens, so a missing indicator key
            // throws before the existing file is truncated. Errors are logged and never rethrown.
            try
            {
                var singalM = chartCtrl.SignalDict[StockChart.QS.XLineType.SMA].ArgsVal;
                var singalBuyVsSell = chartCtrl.SignalDict[StockChart.QS.XLineType.BuyVsSell].ArgsVal;
                var singalCV = chartCtrl.SignalDict[StockChart.QS.XLineType.CrownVol].ArgsVal;
                var singalRDP = chartCtrl.SignalDict[StockChart.QS.XLineType.Rdp].ArgsVal;
                var singalKdj = chartCtrl.SignalDict[StockChart.QS.XLineType.KDJ].ArgsVal;

                // The whole record is one line joined by _1994. Field order is the read contract:
                // FrmConfigureSMA takes field 0 as the short period, field 1 as the long period
                // and field 2 as the SMA selected flag.
                using (var wr = new StreamWriter(Path + _2359))
                {
                    //购买卖的信号
                    string s = singalM[0] + _1994 + singalM[1] + _1994 + ((bool)chartCtrl.SignalDict[StockChart.QS.XLineType.SMA].IsDefaultSel ? _541 : _538);

                    s = s + _1994 + singalBuyVsSell[0] + _1994 + singalBuyVsSell[1] + _1994 + singalBuyVsSell[2] + _1994 + ((bool)chartCtrl.SignalDict[StockChart.QS.XLineType.BuyVsSell].IsDefaultSel ? _541 : _538);

                    //CRV信号
                    s = s + _1994 + singalCV[0] + _1994 + singalCV[1] + _1994 + singalCV[2] + _1994 + ((bool)chartCtrl.SignalDict[StockChart.QS.XLineType.CrownVol].IsDefaultSel ? _541 : _538);

                    // The Rdp block has three args plus its flag, the same shape as the two blocks
                    // before it.
                    s = s + _1994 + singalRDP[0] + _1994 + singalRDP[1] + _1994 + singalRDP[2] + _1994 + ((bool)chartCtrl.SignalDict[StockChart.QS.XLineType.Rdp].IsDefaultSel ? _541 : _538);

                    //KDJ
                    s = s + _1994 + singalKdj[0] + _1994 + singalKdj[1] + _1994 + ((bool)chartCtrl.SignalDict[StockChart.QS.XLineType.KDJ].IsDefaultSel ? _541 : _538);

                    wr.WriteLine(s);
                }
            }
            catch (Exception e)
            {
                Logs.Write(e);
            }

        }

        #endregion
    }
}
