/*
 * Opens the application's windows by asking the installed workspace manager to create a type by
 * name from the assembly named by UID.WorkSpaceName. Each call passes an argument array and a
 * starting size or position. Order windows share one type and are told apart by the array: the
 * first element is 1 to buy or 2 to sell, then comes the token, then a flag that is 1 for the
 * board versions and 0 for the off-board ones. Menu actions instead use the trading assembly
 * loaded by LoginManager, and do nothing unless it is loaded and the OMS login is valid.
 */
using System;
using Core;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Core
{
    public class TradeFactory
    {
        private const int SelectedToken = 0;

        internal static void Init()
        { }

        // ShowNetPosition
        public static void ShowNetPosition(int token)
        {
            // Shows one instrument's positions. The all-instruments view below passes null and
            // opens taller, 384 instead of 310.
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.NetPostionWindowName, new int[] { token }, new Size(1130, 310));
        }

        // ShowNetPosition for all
        public static void ShowNetPosition()
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.NetPostionWindowName, null, new Size(1130, 384));
        }

        public static void ClientMappingScreen(string filterid)
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.ClientMappingWinName, new string[] { filterid }, new Size(830, 310));
        }

        // ShowOrderBook Message
        public static void ShowOrderBook(int token)
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.OrderBookWindowName, new int[] { token }, new Size(1130, 300));
        }

        // ShowTradeBook Message
        public static void ShowTradeBook(int token)
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.TradeBookWindowName, new int[] { token }, new Size(990, 300));
        }

        // ShowViewHolding Message
        public static void ShowViewHolding()
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.ViewHoldingsWindoName, null, new Size(690, 250));
        }

        // ShowViewLimits Message
        public static void ShowViewLimits()
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.ViewLimitsWindowName, null, new Size(380, 320));
        }

        // BuyOrder
        public static void BuyOrder(int token)
        {
            // The rectangle is x 25, y 530, width 765, height 185, the same for each order window
            // here.
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.OrderWindowName, new int[] { 1, token, 1 }, new Rectangle(25, 530, 765, 185));
        }

        //Off Board Buy
        public static void offBuyOrder(int token)
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.OrderWindowName, new int[] { 1, token, 0 }, new Rectangle(25, 530, 765, 185));
        }

        // Chart BuyOrder
        public static void ChartBuyOrder(int token, double cls)
        {
            // A double array lets the third slot carry the chart price cls in place of the board
            // flag; the side and token are widened to double.
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.OrderWindowName, new double[] { 1, token, cls }, new Rectangle(25, 530, 765, 185));
        }

        // SellOrder
        public static void SellOrder(int token)
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.OrderWindowName, new int[] { 2, token, 1 }, new Rectangle(25, 530, 765, 185));
        }

        // Off Board Sell Order
        public static void OffSellOrder(int token)
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.OrderWindowName, new int[] { 2, token, 0 }, new Rectangle(25, 530, 765, 185));
        }

        // Chart SellOrder
        public static void ChartSellOrder(int token, double cls)
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.OrderWindowName, new double[] { 2, token, cls }, new Rectangle(25, 530, 765, 185));
        }

        // ShowSystemMessages
        public static void ShowSystemMessages()
        {
            // The cast makes the binding to the IEventSource overload explicit, not the object
            // one.
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.SystemMessagesWindowName, (IEventSource)null, new Rectangle(670, 530, 606, 191));
        }

        #region Menu/Logout Actions
        public static void Logout()
        {
            if (LoginManager.IsOMSValid && LoginManager.LoadTradeassembly != null)
            {
                Type type = LoginManager.LoadTradeassembly.GetType(UID.OMSFormTypeName);
                // Looks up a public static method by name, ignoring case, and calls it with no
                // arguments; its return value is not used.
                MethodInfo method = type.GetMethod(UID.LogoutMethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase);

                object resultObject =
                    method.Invoke(null, null);
            }
        }

        public static UserControl GetSysMsgControl()
        {
            if (LoginManager.IsOMSValid && LoginManager.LoadTradeassembly != null)
            {
               // Assembly.CreateInstance gives null when the type is not found, and the as-cast
               // gives null when the instance is not a UserControl. Callers therefore get null in
               // those cases, as they do when OMS is not available.
               return LoginManager.LoadTradeassembly.CreateInstance(UID.SystemMessagesFormTypeName) as UserControl;
            }
            return null;
        }

        // ShowFundTransfer Message
        public static void FundTransfer()
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.FundWindowName, null, new Size(278, 235));
        }

        public static void Preference()
        {
            if (LoginManager.IsOMSValid && LoginManager.LoadTradeassembly != null)
            {
                Form preference = LoginManager.LoadTradeassembly.CreateInstance(UID.PreferenceFormTypeName) as Form;
                if (preference == null)
                {
                    return;
                }
                // The dialog opens modally at 570 by 275 pixels.
                preference.Height = 570;
                preference.Width = 300 - 25;
                DialogResult a = preference.ShowDialog();
            }
        }

        public static void Reconnect()
        {
            if (LoginManager.IsOMSValid && LoginManager.LoadTradeassembly != null)
            {
                Type type = LoginManager.LoadTradeassembly.GetType(UID.OMSFormTypeName);
                MethodInfo method = type.GetMethod(UID.ReconnectMethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase);

                object resultObject =
                    method.Invoke(null, null);
            }
        }


        #endregion
        public static void ShowAlertLog()
        {
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.AlertLogWindowName, null, new Size(890, 270));
        }

        /// <summary>
        /// Buy OFFLINE order action
        /// </summary>
        /// <param name="token">Token Id of the instrument</param>
        public static void OfflineOrder(int token)
        {
            // Passes only the side and the token, with no board flag, unlike BuyOrder.
            WorkSpace.Manager.Create(UID.WorkSpaceName, UID.OrderWindowName, new int[] { 1, token }, new Rectangle(25, 530, 765, 185));
        }
    }
}
