/*
 * Shows one instrument's trades in a table and keeps running volume totals, split by whether each
 * trade's price rose, fell or stayed level against the previous trade. It also shows a
 * volume-weighted average over a chosen time window. Init builds the table and subscribes
 * UpdateSTS to an event. Each event for the current token sets _isTickUpdate and re-runs
 * Symboltick, which adds the newly arrived trades to the totals and sets the table's row count.
 * The token constructor starts GetTSValues as a background loop that reads Fromtimer, Totimer and
 * _isTickUpdate. The Calc button and the time boxes write those same fields.
 */
using System;
using System.Threading.Tasks;

namespace Prog
{
    public partial class TQTimeSales : Core.WndFrame
    {
        /// <summary>
        /// Sum of the volumes of trades whose price fell from the previous trade, not a count of
        /// trades. Like uptick and equaltick, it grows across Symboltick calls and is zeroed only
        /// in SelectSymbol.
        /// </summary>
        private int downtick;
        private int equaltick;
        /// <summary>
        /// Percentages of totaltick, recomputed at the end of every Symboltick. For example, uptick
        /// 300, downtick 100 and equaltick 100 give totaltick 500 and 60, 20 and 20.
        /// </summary>
        private float perdowntick;
        private float perequaltick;
        private float peruptick;
        private Core.Table.Table tbl;
        private Core.Table.TableManager tm;
        /// <summary>
        /// Instrument handle passed to every DradeVel.Trades call. It stays 0 when the
        /// parameterless constructor is used, and UpdateSTS ignores events whose token is not
        /// positive or differs from it.
        /// </summary>
        public int token;
        private int totaltick;
        private int uptick;
        /// <summary>
        /// Written by ComputeVWAP on the background loop and read inside the MethodInvoker that
        /// formats the label.
        /// </summary>
        private double VWAPval;
        /// <summary>
        /// Start of the VWAP window, compared with each trade's time of day. The constructor and
        /// the time-box click handlers put it and Totimer back to the same reset value; only
        /// btnCalc_Click sets parsed times, after both of its checks pass.
        /// </summary>
        private TimeSpan Fromtimer;
        private TimeSpan Totimer;
        private readonly Controls.SymCMenu cMenuSym = new Controls.SymCMenu();
        /// <summary>
        /// One price change per processed trade, looked up by trade index in tbl_PaintCell. It is
        /// cleared together with the three totals when the symbol changes.
        /// </summary>
        private readonly System.Collections.Generic.List<float> symprice = new System.Collections.Generic.List<float>();
        /// <summary>
        /// Per-trade entries built by GetTSValues: time of day, price, volume and price × volume.
        /// ComputeVWAP sums the volume and product parts.
        /// </summary>
        private System.Collections.Generic.List<Tuple<TimeSpan, float, int, float>> TSVal = new System.Collections.Generic.List<Tuple<TimeSpan, float, int, float>>();
        /// <summary>
        /// Starts true so the loop's first pass computes. UpdateSTS and btnCalc_Click set it, and
        /// GetTSValues clears it after a pass.
        /// </summary>
        private bool _isTickUpdate = true;

        /// <summary>
        /// Table columns. tbl_PaintCell matches a cell's ID against these keys: the third column
        /// (width 30) is drawn from symprice, and the others fall through to DradeVel.Trades.Value.
        /// </summary>
        private readonly Core.Table.TableColumn[] cols = new Core.Table.TableColumn[]
        {
            new Core.Table.TableColumn(MenuItemDesignerPartitionSite.QuoteMenuItem(8770), 95, 0, true, false),
            new Core.Table.TableColumn(MenuItemDesignerPartitionSite.QuoteMenuItem(8837), 85, 1, true, true, Core.Table.TableDefaults.PriceLight, Core.Table.TableDefaults.PriceDark),
            new Core.Table.TableColumn(MenuItemDesignerPartitionSite.QuoteMenuItem(9709), 30, 2, true, true),
            new Core.Table.TableColumn(MenuItemDesignerPartitionSite.QuoteMenuItem(8713), 85, 3, true, true)
        };

        /// <summary>
        /// Leaves token at 0 and starts neither the first tally, the caption nor the VWAP loop.
        /// </summary>
        public TQTimeSales()
        {
            Init();
        }

        public TQTimeSales(int tok)
        {
            // Must be set before Init, because Init registers this token with DradeVel.Trades and
            // builds the tool bar for it.
            token = tok;
            Init();
            SetCaption();
            // Fills the totals and row count once before the background loop starts, so the loop's
            // first pass can find rows.
            Symboltick();
            Fromtimer = PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432));
            Totimer = PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432));
            // The loop runs off the UI thread. Each of its label writes is wrapped in a
            // MethodInvoker and passed with lblvwapval to a helper, rather than being set
            // directly.
            Task.Factory.StartNew(() => GetTSValues());
        }

        private void Init()
        {
            // Runs first because every later step uses controls it creates, such as panel1, into
            // which the table grid is placed below.
            InitializeComponent();
            tm = Core.Table.TableManagers.Get(ActionStackPartitionSite.QuoteMenuItem(RegistryConverterPartitionSite.CheckAssembly(this)));
            tbl = new Core.Table.Table(tm, cols);
            tbl.PaintCell += tbl_PaintCell;
            AspectConverterFileFactory.QuoteMenuItem(tbl.Grid, new System.Windows.Forms.MouseEventHandler(Grid_MouseClick));
            tbl.ContextMenuStripRow = cMenuSym.MkMenu();
            TreeNodeInvokerPartitionSite.QuoteMenuItem(ActionPartitionSite.CheckAssembly(panel1), tbl.Grid);
            // A generic caption. The token constructor and SelectSymbol overwrite it through
            // SetCaption.
            base.CaptionText = Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(2033));
            base.AddToolBarItems(MkToolBar());
            DradeVel.Trades.InitToken(token);
            DradeVel.Trades.AddTqToken(AspectScopeFileFactory.QuoteMenuItem(token));
            // Paired with the Remove in OnHandleDestroyed, which uses the same key and handler.
            Core.EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(47558), UpdateSTS);
            AppLogs.Logs.WriteFeatureCount(MenuItemDesignerPartitionSite.QuoteMenuItem(47577));
        }

        /// <summary>
        /// The context menu gets the token only for the one button value that matches; the table's
        /// selectedToken is set on every click.
        /// </summary>
        private void Grid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.MouseButtons mButton = FunctionConverterPartitionSite.QuoteMenuItem(e);
            string value = MethodManagerPartitionSite.QuoteMenuItem(mButton);
            if (EditorConverterPartitionSite.QuoteMenuItem(value, MenuItemDesignerPartitionSite.QuoteMenuItem(20240)))
            {
                cMenuSym.selectedToken = token;
            }

            tbl.selectedToken = token;
        }

        private System.Windows.Forms.ToolStripItem[] MkToolBar()
        {
            Core.CToolButton btn = new Core.CToolButton(MenuItemDesignerPartitionSite.QuoteMenuItem(20418), MenuItemDesignerPartitionSite.QuoteMenuItem(20431),
                NullEventSource.Source);
            OptionsPartitionSite.QuoteMenuItem(btn, new EventHandler(SelectSymbol));
            return new System.Windows.Forms.ToolStripItem[] {btn};
        }

        /// <summary>
        /// Changes the shown instrument. It returns early on any dialog result but OK, a
        /// non-positive token, or the token already shown.
        /// </summary>
        private void SelectSymbol(object sender, System.EventArgs e)
        {
            var dlg = SDlg.SymbolsSelectionDialog.Instance(true);
            if (TemplateLayoutPartitionSite.QuoteMenuItem(dlg) == System.Windows.Forms.DialogResult.OK)
            {
                if (dlg.Token > 0)
                {
                    if (dlg.Token == this.token)
                    {
                        return;
                    }

                    // The old token is released before token is overwritten, so the release uses
                    // the old value. The new one is then registered the same way Init does.
                    DradeVel.Trades.RemoveToken(token);
                    token = dlg.Token;
                    DradeVel.Trades.InitToken(token);
                    DradeVel.Trades.AddTqToken(AspectScopeFileFactory.QuoteMenuItem(token));
                    // Clearing symprice and zeroing the totals makes Symboltick rebuild them from
                    // the new token's trades instead of adding to the previous instrument's
                    // figures.
                    symprice.Clear();
                    uptick = 0;
                    downtick = 0;
                    equaltick = 0;
                    SetCaption();
                    Symboltick();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Runs only while disposing, and only when the designer container exists.
                PathSetPartitionSite.QuoteMenuItem(components);
            }

            base.Dispose(disposing);
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            // Undoes both registrations made in Init, so a destroyed window no longer receives
            // updates for its token.
            Core.EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(47558), UpdateSTS);
            DradeVel.Trades.RemoveToken(token);
            base.OnHandleDestroyed(e);
        }

        private void UpdateSTS(object obj)
        {
            int tok;
            // The event payload is turned into text and parsed into tok. The guard below then
            // rejects payloads for other instruments and non-positive values.
            SymbolSetPartitionSite.QuoteMenuItem(MethodManagerPartitionSite.QuoteMenuItem(obj), out tok);
            try
            {
                if (this.token != tok || tok <= 0)
                {
                    return;
                }

                // Marks that new trades arrived, so the background loop recomputes VWAP on its
                // next pass, even when no window has changed.
                _isTickUpdate = true;
                // Chooses between passing Symboltick as a MethodInvoker to a helper and calling it
                // directly, depending on a check made on this window.
                if (WindowContextPartitionSite.QuoteMenuItem(this))
                {
                    object ars = StoreSetPartitionSite.QuoteMenuItem(this, new System.Windows.Forms.MethodInvoker(() => Symboltick()));
                }
                else
                {
                    Symboltick();
                }
            }
            catch (System.Exception exception)
            {
                // Errors are logged and not rethrown, so one bad event does not stop later
                // updates.
                AppLogs.Logs.Write(exception);
            }
        }

        /// <summary>
        /// Classifies each trade not yet processed by comparing its price with the previous trade's
        /// price. Trace with prices 100, 101, 101, 99 and volumes 10, 20, 30, 40: the changes are
        /// 0, +1, 0 and −2. That gives equaltick 40, uptick 20 and downtick 40, or 20%, 40% and 40%
        /// of 100.
        /// </summary>
        private void Symboltick()
        {
            int count = DradeVel.Trades.Count(token);
            int from = ToolboxSerializerFileFactory.QuoteMenuItem(symprice);
            int pos;
            for (pos = from; pos < count; pos++)
            {
                float price1 = 0.0f;
                float price2 = 0.0f;
                // The first trade has no predecessor, so both prices stay 0. Its change is 0 and
                // its volume counts as unchanged.
                if (pos > 0)
                {
                    var value = PathManagerPartitionSite.QuoteMenuItem(DradeVel.Trades.Value(token, pos, MenuItemDesignerPartitionSite.QuoteMenuItem(8837)), out price1);
                    var valueds = PathManagerPartitionSite.QuoteMenuItem(DradeVel.Trades.Value(token, pos - 1, MenuItemDesignerPartitionSite.QuoteMenuItem(8837)), out price2);
                }

                float chg = price1 - price2;
                int vol;
                var valu = SymbolSetPartitionSite.QuoteMenuItem(DradeVel.Trades.Value(token, pos, MenuItemDesignerPartitionSite.QuoteMenuItem(8713)), out vol);
                // Only the sign of the change is used. Volume, not the trade count, goes into the
                // matching total.
                if (chg > 0)
                {
                    uptick += vol;
                }
                else if (chg < 0)
                {
                    downtick += vol;
                }
                else
                {
                    equaltick += vol;
                }

                // The change is stored even when it is zero, keeping one entry per trade position
                // for tbl_PaintCell.
                AddinHelperFileFactory.QuoteMenuItem(symprice, chg);
            }

            totaltick = uptick + downtick + equaltick;
            peruptick = ((float)uptick / (float)totaltick) * 100f;
            perdowntick = ((float)downtick / (float)totaltick) * 100f;
            perequaltick = ((float)equaltick / (float)totaltick) * 100f;
            FormManagerPartitionSite.QuoteMenuItem(lblnumup, EditorSerializerPartitionSite.QuoteMenuItem(ref uptick));
            FormManagerPartitionSite.QuoteMenuItem(lblNumdown, EditorSerializerPartitionSite.QuoteMenuItem(ref downtick));
            FormManagerPartitionSite.QuoteMenuItem(lblNumnochg, EditorSerializerPartitionSite.QuoteMenuItem(ref equaltick));
            FormManagerPartitionSite.QuoteMenuItem(lblQtyuptick,
                ToolboxOptionsPartitionSite.QuoteMenuItem(
                    ProjectAttributePartitionSite.QuoteMenuItem(ref peruptick, MenuItemDesignerPartitionSite.QuoteMenuItem(8864)), MenuItemDesignerPartitionSite.QuoteMenuItem(47602)));
            FormManagerPartitionSite.QuoteMenuItem(lblQtydowntick,
                ToolboxOptionsPartitionSite.QuoteMenuItem(
                    ProjectAttributePartitionSite.QuoteMenuItem(ref perdowntick, MenuItemDesignerPartitionSite.QuoteMenuItem(8864)), MenuItemDesignerPartitionSite.QuoteMenuItem(47602)));
            FormManagerPartitionSite.QuoteMenuItem(lblQtynochgtick,
                ToolboxOptionsPartitionSite.QuoteMenuItem(
                    ProjectAttributePartitionSite.QuoteMenuItem(ref perequaltick, MenuItemDesignerPartitionSite.QuoteMenuItem(8864)), MenuItemDesignerPartitionSite.QuoteMenuItem(47602)));
            // Rows equal the trade count. tbl_PaintCell reverses the order, so the newest trade is
            // drawn at the top.
            tbl.RowCount = (count);
            tbl.InvalidateTable();
        }

        private void tbl_PaintCell(Core.Table.PaintCellArgs e)
        {
            string value = "";
            // Display row to store index. With RowCount 5, e.Row 0 reads trade 4 and e.Row 4 reads
            // trade 0.
            int row = tbl.RowCount - e.Row - 1;
            if (EditorConverterPartitionSite.QuoteMenuItem(e.ID, MenuItemDesignerPartitionSite.QuoteMenuItem(8753)))
            {
                value = Symbols.Symbols.MarketName(token);
            }
            else if (EditorConverterPartitionSite.QuoteMenuItem(e.ID, MenuItemDesignerPartitionSite.QuoteMenuItem(39021)))
            {
                value = Symbols.Symbols.Ticker(token);
            }
            else if (EditorConverterPartitionSite.QuoteMenuItem(e.ID, MenuItemDesignerPartitionSite.QuoteMenuItem(9709)))
            {
                float tik = ActionTypeFileFactory.QuoteMenuItem(symprice, row);
                // Positive changes are prefixed with a fixed string. Zero and negative changes are
                // formatted as they are.
                if (tik > 0)
                {
                    value = ToolboxOptionsPartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(9646), QueueInfoFileFactory.QuoteMenuItem(ref tik));
                }
                else
                {
                    value = QueueInfoFileFactory.QuoteMenuItem(ref tik);
                }
            }
            else
            {
                // Any column not matched above is read straight from the trade store by its column
                // ID.
                value = DradeVel.Trades.Value(token, row, e.ID);
            }

            e.CellValue = value;
        }

        /// <summary>
        /// Background loop started by the constructor; it runs until the form is disposed and polls about once a
        /// second, recomputing VWAP only when a tick or a Calc click set _isTickUpdate.
        /// </summary>
        private void GetTSValues()
        {
            while (!IsDisposed)
            {
                try
                {
                    // Reassigned at the start of every pass, before the _isTickUpdate check, so
                    // the list ComputeVWAP sums is the one built in this pass.
                    this.TSVal = AddinContextFileFactory.QuoteMenuItem();
                    var lst = Core.LoginManager.LastTradeDateTime;
                    if (_isTickUpdate)
                    {
                        if (FormDesignerFileFactory.QuoteMenuItem(DiskScopeFileFactory.QuoteMenuItem(ref lst), Fromtimer))
                        {
                            // When both Fromtimer and Totimer still hold the reset value, no
                            // window has been chosen, so the label gets the placeholder instead of
                            // a result. A further comparison of the last trade time with Fromtimer
                            // leads to the same outcome.
                            if ((PathTreeFileFactory.QuoteMenuItem(Fromtimer, PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432))) &&
                                 PathTreeFileFactory.QuoteMenuItem(Totimer, PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432)))) ||
                                FileSetFileFactory.QuoteMenuItem(DiskScopeFileFactory.QuoteMenuItem(ref lst), Fromtimer))
                            {
                                object ars = StoreSetPartitionSite.CheckAssembly(lblvwapval,
                                    new System.Windows.Forms.MethodInvoker(() => FormManagerPartitionSite.QuoteMenuItem(lblvwapval, MenuItemDesignerPartitionSite.QuoteMenuItem(8585))));
                            }
                            else
                            {
                                // With no rows, continue skips the line that clears _isTickUpdate.
                                // The request stays pending and is retried after the wait.
                                if (tbl.RowCount == 0)
                                {
                                    PageHelperPartitionSite.QuoteMenuItem(1000);
                                    continue;
                                }
                                int cnt = tbl.RowCount - 1;
                                // Reads trades by store index, starting at 0 and stopping at
                                // RowCount - 1.
                                for (var i = 0; i <= cnt; i++)
                                {
                                    // Each trade's time is parsed with a format string and a value
                                    // from a second helper. Only its time-of-day part is compared
                                    // with the window below.
                                    DateTime tim = ContextServicePartitionSite.QuoteMenuItem(DradeVel.Trades.Value(token, i, MenuItemDesignerPartitionSite.QuoteMenuItem(8770)), MenuItemDesignerPartitionSite.QuoteMenuItem(47609),
                                        MenuTableFileFactory.QuoteMenuItem());
                                    float val = QueueSerializerFileFactory.QuoteMenuItem(DradeVel.Trades.Value(token, i, MenuItemDesignerPartitionSite.QuoteMenuItem(8837)));
                                    int vol = StubTypePartitionSite.QuoteMenuItem(DradeVel.Trades.Value(token, i, MenuItemDesignerPartitionSite.QuoteMenuItem(8713)));
                                    // Per-trade weight: for example, a price of 101.5 and a volume
                                    // of 200 give 20300.
                                    float vlu = val * vol;
                                    // A trade enters TSVal only when its time of day passes both
                                    // comparisons, one against Fromtimer and one against Totimer.
                                    if (SolutionQueueFileFactory.QuoteMenuItem(DiskScopeFileFactory.QuoteMenuItem(ref tim), Fromtimer))
                                    {
                                        if (ReferenceSetFileFactory.QuoteMenuItem(DiskScopeFileFactory.QuoteMenuItem(ref tim), Totimer))
                                        {
                                            ActivityStreamFileFactory.QuoteMenuItem(TSVal,
                                                ContextSerializerFileFactory.QuoteMenuItem(DiskScopeFileFactory.QuoteMenuItem(ref tim), val, vol, vlu));
                                        }
                                    }
                                }

                                ComputeVWAP();
                            }
                        }
                    }
                }
                catch
                {
                }

                // Cleared after every pass that does not take the continue above, even one that
                // threw. The next recompute then waits for another tick or a Calc click.
                _isTickUpdate = false;
                PageHelperPartitionSite.QuoteMenuItem(1000);
            }
        }

        /// <summary>
        /// The VWAP is sum(price × volume) / sum(volume) over TSVal. For trades (100, 10) and (102,
        /// 30), the value is 1000 + 3060 = 4060 and the volume is 40, giving 101.5.
        /// </summary>
        private void ComputeVWAP()
        {
            try
            {
                double value = 0.0d;
                int vol = 0;
                VWAPval = 0;
                // With an empty list VWAPval stays 0, so the placeholder is
                // displayed.
                if (ProcessInvokerFileFactory.QuoteMenuItem(TSVal) > 0)
                {
                    vol = System.Linq.Enumerable.Sum(TSVal, t => PcitureServiceFileFactory.QuoteMenuItem(t));
                    value = System.Linq.Enumerable.Sum(TSVal, t => PackageContextFileFactory.QuoteMenuItem(t));
                    VWAPval = value / vol;
                }

                // An exact zero result shows the same placeholder that the loop and click handlers
                // use.
                if (VWAPval == 0)
                {
                    object val = StoreSetPartitionSite.CheckAssembly(lblvwapval,
                        new System.Windows.Forms.MethodInvoker(() => FormManagerPartitionSite.QuoteMenuItem(lblvwapval, MenuItemDesignerPartitionSite.QuoteMenuItem(8585))));
                }
                else
                {
                    object val = StoreSetPartitionSite.CheckAssembly(lblvwapval,
                        new System.Windows.Forms.MethodInvoker(() => FormManagerPartitionSite.QuoteMenuItem(lblvwapval, ViewTablePartitionSite.QuoteMenuItem(ref VWAPval, MenuItemDesignerPartitionSite.QuoteMenuItem(13260)))));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the caption from the current token's market name and symbol name, joined with
        /// fixed strings. It runs after every token change.
        /// </summary>
        private void SetCaption()
        {
            base.CaptionText = TextFileTreePartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(28083), Symbols.Symbols.MarketName(token), MenuItemDesignerPartitionSite.QuoteMenuItem(12032),
                Symbols.Symbols.Name(token));
        }

        private void txtfrom_TextChanged(object sender, System.EventArgs e)
        {
            FormManagerPartitionSite.QuoteMenuItem(lblvwapval, MenuItemDesignerPartitionSite.QuoteMenuItem(8585));
        }

        private void txtTo_TextChanged(object sender, System.EventArgs e)
        {
            FormManagerPartitionSite.QuoteMenuItem(lblvwapval, MenuItemDesignerPartitionSite.QuoteMenuItem(8585));
        }

        private void btnCalc_Click(object sender, System.EventArgs e)
        {
            // Passes false for btnCalc; the time-box click handlers pass true to the same helper.
            QueueProviderPartitionSite.QuoteMenuItem(btnCalc, false);
            _isTickUpdate = true;
            // The timers are reset first, so if either check below fails, the window stays unset
            // and the loop shows the placeholder.
            Fromtimer = PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432));
            Totimer = PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432));
            TimeSpan frm = default(TimeSpan);
            // Reads the hours from characters 0–1 and the minutes from characters 3–4 of the
            // masked text, e.g. "09:30:00" gives "09" and "30". The mask's seconds digits are not
            // read: the last argument is fixed at 0 here and 59 for the end time.
            DeviceAttributeFileFactory.QuoteMenuItem(ref frm, ConnectionResolverPartitionSite.QuoteMenuItem((AssistantStreamPartitionSite.QuoteMenuItem(TreeNodeLoaderPartitionSite.QuoteMenuItem(txtfrom), 0, 2))),
                ConnectionResolverPartitionSite.QuoteMenuItem((AssistantStreamPartitionSite.QuoteMenuItem(TreeNodeLoaderPartitionSite.QuoteMenuItem(txtfrom), 3, 2))), 0);
            TimeSpan to = default(TimeSpan);
            DeviceAttributeFileFactory.QuoteMenuItem(ref to, ConnectionResolverPartitionSite.QuoteMenuItem(AssistantStreamPartitionSite.QuoteMenuItem(TreeNodeLoaderPartitionSite.QuoteMenuItem(txtTo), 0, 2)),
                ConnectionResolverPartitionSite.QuoteMenuItem(AssistantStreamPartitionSite.QuoteMenuItem(TreeNodeLoaderPartitionSite.QuoteMenuItem(txtTo), 3, 2)), 59);
            // When this comparison of the end and start times fails, the label returns to the
            // placeholder and a dialog is shown. The return leaves both timers at the reset value.
            if (FileSetFileFactory.QuoteMenuItem(to, frm))
            {
                FormManagerPartitionSite.QuoteMenuItem(lblvwapval, MenuItemDesignerPartitionSite.QuoteMenuItem(8585));
                object ars = FunctionListPartitionSite.QuoteMenuItem(txtfrom);
                System.Windows.Forms.DialogResult dr = ConfigPartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47626));
                return;
            }

            // The non-short-circuit & evaluates both comparisons; this test reads the parsed frm
            // and to.
            if (FormDesignerFileFactory.QuoteMenuItem(to, PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47707))) &
                FormDesignerFileFactory.QuoteMenuItem(frm, PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47707))))
            {
                FormManagerPartitionSite.QuoteMenuItem(lblvwapval, MenuItemDesignerPartitionSite.QuoteMenuItem(8585));
                object args = FunctionListPartitionSite.QuoteMenuItem(txtTo);
                System.Windows.Forms.DialogResult dr = ConfigPartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47718));
                return;
            }

            // Reached only when both checks pass. The loop uses the new window on its next pass,
            // since _isTickUpdate was set above.
            Fromtimer = frm;
            Totimer = to;
        }

        private void txtfrom_MaskInputRejected(object sender, System.Windows.Forms.MaskInputRejectedEventArgs e)
        {
            Fromtimer = PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432));
            Totimer = PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432));
            QueueProviderPartitionSite.QuoteMenuItem(btnCalc, true);
        }

        private void txtTo_Click(object sender, System.EventArgs e)
        {
            // Clicking a time box clears the shown value and the window, and passes true for
            // btnCalc. It does not set _isTickUpdate, so the loop changes nothing until the next
            // tick or Calc click.
            FormManagerPartitionSite.QuoteMenuItem(lblvwapval, MenuItemDesignerPartitionSite.QuoteMenuItem(8585));
            Fromtimer = PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432));
            Totimer = PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432));
            QueueProviderPartitionSite.QuoteMenuItem(btnCalc, true);
        }

        private void txtfrom_Click(object sender, System.EventArgs e)
        {
            // Same reset as the end-time box, so editing either bound discards the current window
            // until Calc is pressed again.
            FormManagerPartitionSite.QuoteMenuItem(lblvwapval, MenuItemDesignerPartitionSite.QuoteMenuItem(8585));
            Fromtimer = PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432));
            Totimer = PackageFactoryFileFactory.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(47432));
            QueueProviderPartitionSite.QuoteMenuItem(btnCalc, true);
        }
    }
}
