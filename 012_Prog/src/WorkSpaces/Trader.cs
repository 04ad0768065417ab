/*
 * Builds a workspace split top and bottom. The top panel holds an all-market view and the bottom
 * holds a system-message control from TradeFactory. The constructor subscribes TradeMessage to a
 * named event, and TradeMessage forwards each message to the control's AddTradeMessage by
 * reflection, but only while LoginManager.IsOMSValid. The market id is read from Store under
 * "ws_Trader" at load and written back when the handle is destroyed, when the event is also
 * unsubscribed.
 */
using System;
using System.Windows.Forms;
using AppLogs;
using Core;
using Strings;

namespace Prog.WorkSpaces
{
    public class Trader : UserControl
    {
        public Trader()
        {
            InitializeComponent();
            // The handler is registered before LoadComponent runs. An event arriving before
            // _messageUc exists throws inside TradeMessage, and its catch logs it.
            EventManager.Add("HkexEntityTrader_addMessage", new EventManager.CommandEventHandler(TradeMessage));
            LoadComponent();
            Logs.WriteFeatureCount("Trader");
        }

        private void InitializeComponent()
        {
            cSplitContainer1 = new CSplitContainer
                                   {
                                       Dock = DockStyle.Fill,
                                       Location = new System.Drawing.Point(0, 0),
                                       Name = "cSplitContainer1",
                                       Orientation = Orientation.Horizontal,
                                       Size = new System.Drawing.Size(666, 201),
                                       SplitterDistance = 163,
                                       SplitterWidth = 5,
                                       TabIndex = 0
                                   };
            cSplitContainer1.SuspendLayout();
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ws_Trader";
            Size = new System.Drawing.Size(666, 201);
            Text = "Trader";
            Controls.Add(cSplitContainer1);
            cSplitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void LoadComponent()
        {
            try
            {
                string tmid = Store.Get("ws_Trader");
                
                // An empty stored id, or that one specific value, is replaced by a fixed default
                // id.
                if (tmid == "" || tmid == "loc_3473")
                    tmid = "loc_36457";

                // If anything here throws, _all stays null, and OnHandleDestroyed later skips its
                // whole body.
                _all = new FrmAllMarket("ws_Trader", tmid) { Dock = DockStyle.Fill };
                EditWindow.AutoSizeController(_all);
                cSplitContainer1.Panel1.Controls.Add(_all);

                // The control is typed only as UserControl, so AddTradeMessage is reached through
                // reflection. If no matching method exists, the call throws and the catch in
                // TradeMessage logs it.
                _messageUc = TradeFactory.GetSysMsgControl();

                _messageUc.Dock = DockStyle.Fill;
                EditWindow.AutoSizeController(_messageUc);
                cSplitContainer1.Panel2.Controls.Add(_messageUc);
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "ws_Trader");
            }
        }

        private void TradeMessage(object obj)
        {
            // A null payload is ignored, and while the OMS login is not valid, messages are
            // dropped.
            if (obj == null) return;
            try
            {
                string tradeMsg = obj.ToString();
                if (LoginManager.IsOMSValid)
                {
                    // Calls from another thread are marshalled to the UI thread. A call already
                    // on the UI thread adds the message directly.
                    MethodInvoker addMessage = delegate
                        {
                            _messageUc.GetType().
                                InvokeMember("AddTradeMessage", 
                                System.Reflection.BindingFlags.InvokeMethod |
                                System.Reflection.BindingFlags.Instance |
                                System.Reflection.BindingFlags.Public |
                                System.Reflection.BindingFlags.IgnoreCase
                                , null, _messageUc, new object[] { tradeMsg });
                        };
                    if (_messageUc.InvokeRequired)
                        _messageUc.Invoke(addMessage);
                    else
                        addMessage();
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "loc_23029");
            }
        }

        #region Variables

        private CSplitContainer cSplitContainer1;
        #endregion

        private FrmAllMarket _all;

        private UserControl _messageUc;

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (null == _all) return;

            // Saving the current typemid lets the next Trader reopen on the same market.
            Store.Insert("ws_Trader", _all.typemid);
            
            // A new delegate bound to the same method and instance compares equal to the one added
            // in the constructor.
            EventManager.Remove("HkexEntityTrader_addMessage",
                                 new EventManager.CommandEventHandler(TradeMessage));

            base.OnHandleDestroyed(e);
        }
    }
}
