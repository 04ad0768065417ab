/*
 * A search panel of chained combo boxes (exchange, segment, instrument, symbol, expiry date,
 * option type, strike price, series) that narrows a scrip table down to one numeric token and,
 * when Return is pressed, passes that token to an EventManager event. Each selection handler
 * reloads the next combo's list, so changing one combo cascades down the chain, and SetPriceQty or
 * SetSeriesToken turns the current selections into the public token. The scrip rows are loaded on
 * a background task at construction, and the list queries return null until that load finishes.
 * OnLoad either wires the handlers and lets the cascade fill the lists, or, for a token given up
 * front, fills each combo with the handlers detached and reattaches them after asynchronous
 * continuations. Whether Return raises the depth, option-calculator or default event depends on
 * two mode flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Core;
using Symbols;


namespace Controls
{
    public partial class SearchPanelUC : UserControl
    {
        /// <summary>
        /// Resolved scrip token for the current selection; every Return handler treats a value of
        /// zero or below as "nothing resolved" and does nothing.
        /// </summary>
        public int token;
        /// <summary>
        /// Row index into _segment and _instrument, set by LoadIndex from the exchange name rather
        /// than from the combo position.
        /// </summary>
        private int _xchindex;
        private static SearchPanelUC _instance;
        /// <summary>
        /// Assigned by the background task started in Init; stays null until that task has run.
        /// </summary>
        IEnumerable<DataRow> _scripTable;
        /// <summary>
        /// When true, Return raises the 18325 event, and this takes precedence over _isOpCal.
        /// </summary>
        private readonly bool _isMbpdq;
        private bool _isOpCal;
        private string OriginalSeries = "";
        /// <summary>
        /// Indexed as [exchange index][segment position]; each innermost array holds instrument
        /// labels, which IsFuture and IsOptions pass to Enum.Parse, so every label must be an
        /// Instrument name or those checks throw ArgumentException.
        /// </summary>
        readonly object[][] _instrument = new object[][]
		{
// ReSharper disable RedundantArrayCreationExpression
			new object[] { new string[] { ViewProvider.QuoteMenuItem(42082), }, new string[] { ViewProvider.QuoteMenuItem(42728), ViewProvider.QuoteMenuItem(42741), ViewProvider.QuoteMenuItem(42056), ViewProvider.QuoteMenuItem(42754), }, new string[] { ViewProvider.QuoteMenuItem(42767), ViewProvider.QuoteMenuItem(42780), ViewProvider.QuoteMenuItem(42793), }, },
			new object[] { new string[] { ViewProvider.QuoteMenuItem(42082), }, new string[] { ViewProvider.QuoteMenuItem(42728), ViewProvider.QuoteMenuItem(42741), ViewProvider.QuoteMenuItem(42056), ViewProvider.QuoteMenuItem(42754), ViewProvider.QuoteMenuItem(42767), ViewProvider.QuoteMenuItem(42780), ViewProvider.QuoteMenuItem(42793),} },
			new object[] { new string[] { ViewProvider.QuoteMenuItem(42741),}, }, 
// ReSharper restore RedundantArrayCreationExpression
			new object[] { new string[] { ViewProvider.QuoteMenuItem(42082), }, new string[] { ViewProvider.QuoteMenuItem(42806), ViewProvider.QuoteMenuItem(42819),}, },
		};

        /// <summary>
        /// One segment list per exchange index; row 2 is only reached if _xchindex is set to 2,
        /// which LoadIndex never does.
        /// </summary>
        readonly object[] _segment = new object[]
		{
// ReSharper disable RedundantArrayCreationExpression
		    new string[] { ViewProvider.QuoteMenuItem(42082), ViewProvider.QuoteMenuItem(42033),ViewProvider.QuoteMenuItem(42832) },
		    new string[] { ViewProvider.QuoteMenuItem(42082), },
		    new string[] { ViewProvider.QuoteMenuItem(42033) },
            new string[] { ViewProvider.QuoteMenuItem(42082) , ViewProvider.QuoteMenuItem(42853) }
// ReSharper restore RedundantArrayCreationExpression
		};

        /// <summary>
        /// Single series list bound to cboSeries for futures and options, holding the same series
        /// label that SetPriceQty passes for those instruments.
        /// </summary>
        readonly object[] _series = new object[]
		{
// ReSharper disable RedundantArrayCreationExpression
		    new string[] { ViewProvider.QuoteMenuItem(7924) }
// ReSharper restore RedundantArrayCreationExpression
		};

        #region Property

        public static SearchPanelUC Instance
        {
            get
            {
                // Created lazily on first access, using the constructor that leaves cboSeries
                // enabled.
                return _instance ?? (_instance = new SearchPanelUC(true));
            }
        }
        #endregion

        #region Constructor

        public SearchPanelUC(int tok, bool ismbpdq)
        {
            // Stored before Init so that PopulateControls, run from OnLoad, can prefill the combos
            // from this token.
            token = tok;
            _isMbpdq = ismbpdq;
            _isOpCal = false;
            Init();
        }

		public SearchPanelUC()
		{
			_isMbpdq = false;
			Init();
		}   
        
        /// <summary>
        /// Passing false disables the series combo, so the series of a cash scrip cannot be changed
        /// from this panel.
        /// </summary>
        public SearchPanelUC(bool isViewsearch)
		{
			_isMbpdq = false;
			Init();
            if (!isViewsearch)
            {
                cboSeries.Enabled = false;
            }

        }
        #endregion

        #region Public Methods
        
        public void SetFocus(bool isfocus)
        {
            if (isfocus)
            {
                if (cboSymbol != null)
                {
                    // Selects the existing exchange text so that typing replaces it.
                    cboExchange.SelectAll();
                    cboExchange.Focus();
                }
            }
        }

        public void SetDefaultOptCal()
        {
            // Routes later Return presses to the 42183 event, unless the control was built with
            // the depth flag.
            _isOpCal = true;
            if (cboSegment.Items.Contains(ViewProvider.QuoteMenuItem(42033)))
            {
                // Index 1 is where that segment label sits in the first segment table.
                cboSegment.SelectedIndex = 1;
            }
            if (cboInstrument.Items.Contains(ViewProvider.QuoteMenuItem(42056)))
            {
                cboInstrument.SelectedItem = ViewProvider.QuoteMenuItem(42056);
            }
            cboSymbol.SelectAll();
            cboSymbol.Focus();
        }

        public void SetOptCalFromRightClick(string xch, string seg, string name, string inst, string expiry, string optype,
                                            string strike)
        {
            // Handlers are attached at this point, so each selection below can reload the next
            // combo's list before it is set, and the order exchange to strike follows that
            // cascade. Any value missing from the current list is skipped and leaves that combo
            // unchanged.
            _isOpCal = true;
            if (cboExchange.Items.Contains(xch))
            {
                cboExchange.SelectedItem = xch;
            }
            if (cboSegment.Items.Contains(seg))
            {
                cboSegment.SelectedItem = seg;
            }
            if (cboInstrument.Items.Contains(inst))
            {
                cboInstrument.SelectedItem = inst;
            }
            if (cboSymbol.Items.Contains(name))
            {
                cboSymbol.SelectedItem = name;
            }
            if (cboExpirydate.Items.Contains(expiry))
            {
                cboExpirydate.SelectedItem = expiry;
            }
            if (cboOptionType.Items.Contains(optype))
            {
                cboOptionType.SelectedItem = optype;
            }
            if (cboStrikeprice.Items.Contains(strike))
            {
                cboStrikeprice.SelectedItem = strike;
            }
            cboSymbol.SelectAll();
            cboSymbol.Focus();
        }
        #endregion

        #region Private Methods

        private void Init()
        {

            #region for new dllwith DataRow

            // The designer controls must exist before the scrip load and the combo fills below use
            // them.
            InitializeComponent();
            // Runs on the thread pool; until it completes, PopulateSymbols, PopulateExpiryDates
            // and PopulateStrikePrice return null.
            Task<IEnumerable<DataRow>>.Factory.StartNew(() => _scripTable = Symbols.Symbols.ScripTable.AsEnumerable());

            LoadExchangeCombo();
            LoadOptionTypeCombo();
            // Attached here rather than in SubscribeEvents so that expiry display formatting stays
            // on while the other handlers are detached.
            cboExpirydate.Format += cboExpiryDate_Format;

            #endregion
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PopulateControls();
        }

        private void LoadIndex()
        {
            // Throws if no exchange is selected; callers reach this only from a selection change
            // with a valid index.
            string xch = cboExchange.SelectedItem.ToString();
            // Maps by exchange name: the first name gives row 0, the second row 1, the third row
            // 3, and any other name falls back to row 0.
            if (xch == ViewProvider.QuoteMenuItem(20551))
            {
                _xchindex = 0;
            }
            else if (xch == ViewProvider.QuoteMenuItem(20558))
            {
                _xchindex = 1;
            }
            else if (xch == ViewProvider.QuoteMenuItem(36804))
            {
                _xchindex = 3;
            }
            else
            {
                _xchindex = 0;
            }
        }

        private void PopulateControls()
        {
            // With no token, the handlers are attached before the exchange list is reloaded, so
            // setting index 0 in LoadExchangeCombo sets off the whole cascade: exchange, then
            // segment, then instrument, then the symbol list.
            if (token <= 0)
            {
                SubscribeEvents();

                LoadExchangeCombo();

                cboSymbol.Focus();
            }

            else
            {

                #region New version
                // Detached so that the programmatic text assignments below do not reload the
                // dependent lists or recompute the token.
                UnsubscribeEvents();
                
                var sym = Symbols.Symbols.SymbolDetails(token);

                if (sym == null)
                {
                    // On an unknown token, the method returns with the handlers still detached.
                    return;
                }
                {
                    cboExchange.Text = (string)sym[ViewProvider.QuoteMenuItem(6061)];
                    LoadSegment();
                    // A segment column value of 'C' selects the first segment label; any other
                    // character selects the other one.
                    cboSegment.Text = ((char)sym[ViewProvider.QuoteMenuItem(42069)] == 'C') ? ViewProvider.QuoteMenuItem(42082) : ViewProvider.QuoteMenuItem(42033);

                    LoadInstruments();
                    // Converting the enum to a string gives its name, which IsFuture and IsOptions
                    // parse back.
                    string instr = "" + (Instrument)sym[ViewProvider.QuoteMenuItem(42095)];
                    cboInstrument.Text = instr;
                    ActivateFutOptControls(instr);

                    // The symbol is set from a pool thread through BeginInvoke; the assignment
                    // only happens if the control's handle exists, since InvokeRequired is false
                    // otherwise.
                    Task.Factory.StartNew(() =>
                    {
                        if (InvokeRequired)
                        {
                            BeginInvoke(new System.Windows.Forms.MethodInvoker(
                                            () => cboSymbol.Text = (string)sym[ViewProvider.QuoteMenuItem(1825)]));
                        }
                    }).ContinueWith(task =>
                                        {
                                            // Returning here ends only this continuation; the next
                                            // one still runs and reattaches the handlers.
                                            if (!IsFuture(instr))
                                            {
                                                if(!IsOptions(instr))
                                                {
                                                    return;
                                                }
                                            }
                                            if(InvokeRequired)
                                            {
                                                BeginInvoke(new System.Windows.Forms.MethodInvoker(
                                                    ()=>cboExpirydate.SelectedItem = "" + sym[ViewProvider.QuoteMenuItem(34891)]));
                                            }
                                            
                                            if (IsOptions(instr))
                                            {
                                                if (InvokeRequired)
                                                {
                                                    BeginInvoke(new System.Windows.Forms.MethodInvoker(
                                                        () => cboStrikeprice.Text = "" + sym[ViewProvider.QuoteMenuItem(42705)]));
                                                }
                                            }

                                           
                                           
                                        }).ContinueWith(task =>
                                            {
                                                // Runs on a pool thread once the earlier
                                                // continuations finish. The UI assignments they
                                                // queued with BeginInvoke may not have executed yet
                                                // when the handlers come back.
                                                SubscribeEvents();
                                            });

                    // Set synchronously on the UI thread, alongside the queued symbol, expiry and
                    // strike assignments.
                    if (IsOptions(instr))
                    {
                        var xx = "" + sym[ViewProvider.QuoteMenuItem(42112)];

                        cboOptionType.Text = xx == ViewProvider.QuoteMenuItem(7934) ? ViewProvider.QuoteMenuItem(7934) : ViewProvider.QuoteMenuItem(7944);
                    }

                    OriginalSeries = "" + sym[ViewProvider.QuoteMenuItem(6048)];
                    // Records the token for the rest of the application, just as the Return
                    // handlers do.
                    LoginManager.LastTokenSelected = token;
                }

                #endregion
            }
        }

        private void LoadExchangeCombo()
        {
            // Clearing resets SelectedIndex to -1, so setting 0 below always counts as a change
            // and raises SelectedIndexChanged if it is attached. With no broker markets, setting
            // index 0 throws ArgumentOutOfRangeException.
            cboExchange.Items.Clear();

            for (var i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                cboExchange.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            cboExchange.SelectedIndex = 0;
        }

        private void LoadSegment()
        {
            // Binding a new DataSource can change the segment selection, which in turn reloads the
            // instruments when the handlers are attached.
            cboSegment.DataSource = _segment[_xchindex];
        }

        private void LoadInstruments()
        {
            // For example, with _xchindex 3 and the second segment selected, this binds
            // _instrument[3][1], a list of two labels.
            cboInstrument.DataSource = _instrument[_xchindex][cboSegment.SelectedIndex];
        }

        private void SubscribeEvents()
        {
            // The handlers form a chain in which each selection reloads the next list;
            // SubscribeEvents and UnsubscribeEvents must be kept in step so that PopulateControls
            // can detach and reattach them.
            cboExchange.SelectedIndexChanged += cboExchange_SelectedIndexChanged;
            cboSegment.SelectedIndexChanged += cboSegment_SelectedIndexChanged;
            cboInstrument.SelectedIndexChanged += cboInstrument_SelectedIndexChanged;
            cboSymbol.SelectedIndexChanged += cboSymbols_SelectedIndexChanged;
            cboExpirydate.SelectedIndexChanged += cboExpiryDate_SelectedIndexChanged;
            cboStrikeprice.SelectedIndexChanged += cboStrikePrice_SelectedIndexChanged;
            cboOptionType.SelectedIndexChanged += cboOptionType_SelectedIndexChanged;
            cboSymbol.KeyDown += cbpSymbol_KeyDown;
            cboOptionType.KeyDown += cboOptionType_KeyDown;
            cboExpirydate.KeyDown += cboExpirydate_KeyDown;
            cboStrikeprice.KeyDown += cboStrikeprice_KeyDown;
            cboExchange.Leave += cboExchange_Leave;
            cboSegment.Leave += cboSegment_Leave;
            cboInstrument.Leave += cboInstrument_Leave;
            cboSeries.SelectedIndexChanged += cboSeries_SelectedIndexChanged;
            cboSeries.KeyDown += cboSeries_KeyDown;

        }

        private void UnsubscribeEvents()
        {
            cboExchange.SelectedIndexChanged -= cboExchange_SelectedIndexChanged;
            cboSegment.SelectedIndexChanged -= cboSegment_SelectedIndexChanged;
            cboInstrument.SelectedIndexChanged -= cboInstrument_SelectedIndexChanged;
            cboSymbol.SelectedIndexChanged -= cboSymbols_SelectedIndexChanged;
            cboExpirydate.SelectedIndexChanged -= cboExpiryDate_SelectedIndexChanged;
            cboStrikeprice.SelectedIndexChanged -= cboStrikePrice_SelectedIndexChanged;
            cboOptionType.SelectedIndexChanged -= cboOptionType_SelectedIndexChanged;
            cboOptionType.KeyDown -= cboOptionType_KeyDown;
            cboExpirydate.KeyDown -= cboExpirydate_KeyDown;
            cboStrikeprice.KeyDown -= cboStrikeprice_KeyDown;
            cboExchange.Leave -= cboExchange_Leave;
            cboSegment.Leave -= cboSegment_Leave;
            cboInstrument.Leave -= cboInstrument_Leave;
            cboSeries.SelectedIndexChanged -= cboSeries_SelectedIndexChanged;
            cboSeries.KeyDown -= cboSeries_KeyDown;
        }

        private void cboStrikePrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetPriceQty();
        }

        private void cboOptionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetPriceQty();
        }

        private void cboSymbols_Leave(object sender, EventArgs e)
        {

        }

        private bool IsFuture(string instName)
        {
            // Enum.Parse throws for a name that is not an Instrument member, and that covers an
            // empty string too.
            var inst = (Instrument)Enum.Parse(typeof(Instrument), instName);
            switch (inst)
            {
                case Instrument.FUTSTK:
                case Instrument.FUTCUR:
                case Instrument.FUTIDX:
                case Instrument.FUTCOM:
                case Instrument.FUTIRD:
                    return true;
            }
            return false;
        }

        private bool IsOptions(string instName)
        {
            var inst = (Instrument)Enum.Parse(typeof(Instrument), instName);
            switch (inst)
            {
                case Instrument.OPTSTK:
                case Instrument.OPTIDX:
                case Instrument.OPTCUR:
                case Instrument.OPTFUT:
                    return true;
            }
            return false;
        }
        private void LoadOptionTypeCombo()
        {
            cboOptionType.Items.Clear();
            cboOptionType.Items.Add(ViewProvider.QuoteMenuItem(7934));
            cboOptionType.Items.Add(ViewProvider.QuoteMenuItem(7944));
            // The first option type is the default, which ActivateFutOptControls also restores.
            cboOptionType.SelectedIndex = 0;
        }

        private void ActivateFutOptControls(string instName)
        {
            // Expiry applies to both futures and options, while option type and strike apply only
            // to options; combos that are disabled are cleared below so that stale values are not
            // used in the token lookup.
            cboExpirydate.Enabled = IsFuture(instName) || IsOptions(instName);
            cboOptionType.Enabled = cboStrikeprice.Enabled = IsOptions(instName);
            cboOptionType.SelectedIndex = cboOptionType.Enabled ? 0 : -1;

            if (!cboExpirydate.Enabled)
                cboExpirydate.Text = "";

            if (!cboStrikeprice.Enabled)
                cboStrikeprice.Text = "";
        }

        private  void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a selected position below the number of segment tables, which is four, triggers
            // a reload; the row used is then taken from the exchange name in LoadIndex.
            if (cboExchange.SelectedIndex >= 0 && cboExchange.SelectedIndex < _segment.Length)
            {
                LoadIndex();
                LoadSegment();
            }
        }

        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the position with the number of exchange rows in _instrument, not with the
            // length of the row that LoadInstruments will index.
            if (cboSegment.SelectedIndex >= 0 && cboSegment.SelectedIndex < _instrument.Length)
            {
                LoadInstruments();
            }
        }

        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            var instName = "" + cboInstrument.SelectedItem;
            if (string.IsNullOrEmpty(instName))
            {
                return;
            }

            ActivateFutOptControls(instName);
            // A null result, returned while the scrip table is still loading, leaves the combo
            // with no items, which takes the branch below.
            cboSymbol.DataSource = PopulateSymbols(instName, "" + cboExchange.SelectedItem);

            if (cboSymbol.Items.Count == 0)
            {
                cboSymbol.Text = cboExpirydate.Text = cboOptionType.Text = "";
                cboExpirydate.Enabled = false;
                cboOptionType.Enabled = false;
            }
        }

        private void cboSymbols_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinding the list can briefly leave no selection; there is nothing to look up in
            // that case.
            if (cboSymbol.SelectedIndex < 0)
            {
                return;
            }
            var instName = "" + cboInstrument.SelectedItem;
            if (string.IsNullOrEmpty(instName))
            {
                return;
            }
            if (IsFuture(instName) || IsOptions(instName))
            {
                // For futures and options the token needs an expiry, so this only loads the dates;
                // binding them lets cboExpiryDate_SelectedIndexChanged resolve the token.
                cboExpirydate.DataSource = PopulateExpiryDates(instName, cboExchange.Text, cboSymbol.Text);
            }
            else
            {
                // Cash instruments have no expiry, so the token is resolved as soon as a symbol is
                // selected.
                SetPriceQty();
            }
        }

        private void cboExpiryDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resolves the token from the current strike and option type before the strike list is
            // reloaded. A new strike selection caused by the rebinding triggers SetPriceQty again.
            SetPriceQty();
            var instName = "" + cboInstrument.SelectedItem;
            if (string.IsNullOrEmpty(instName))
            {
                return;
            }

            if (!IsOptions(instName))
            {
                return;
            }
            cboStrikeprice.DataSource = PopulateStrikePrice(instName, cboExchange.Text, cboSymbol.Text, cboOptionType.Text, "" + cboExpirydate.SelectedItem);
        }

        private void cboExpiryDate_Format(object sender, ListControlConvertEventArgs e)
        {
            string cellValue = "" + e.ListItem;
            if (string.IsNullOrEmpty(cellValue))
            {
                return;
            }

            // Values shorter than eight characters are shown unformatted.
            if (cellValue.Length < 8)
            {
                return;
            }

            // Reads characters 0 to 3 as the year, 4 to 5 as the month, and everything from
            // position 6 onwards as the day.
            var cellYr = Int32.TryParse(cellValue.Substring(0, 4), out int year);
            var cellMn = Int32.TryParse(cellValue.Substring(4, 2), out int month);
            var cellDt = Int32.TryParse(cellValue.Substring(6), out int day);

            e.Value = new DateTime(year, month, day).ToString(ViewProvider.QuoteMenuItem(42125));
        }

        private List<string> PopulateSymbols(string inst, string exchange)
        {
            #region New Version
            // Returns null while the background load has not finished.
            if (_scripTable == null)
                return null;
            int instid = (int)Enum.Parse(typeof(Instrument), inst);
            // Keeps rows whose exchange column matches a ViewProvider prefix followed by the
            // exchange, ignoring case, and whose instrument column matches the enum's numeric
            // value as text. The symbol names that remain are then deduplicated.
            var match = _scripTable.Where(match_ => Regex.IsMatch("" + match_[ViewProvider.QuoteMenuItem(6061)], ViewProvider.QuoteMenuItem(53838) + exchange, RegexOptions.IgnoreCase)).Where(
                match_ => Regex.IsMatch("" + match_[ViewProvider.QuoteMenuItem(42095)], "" + instid, RegexOptions.IgnoreCase));

            var symbols = match.Select(r => "" + r[ViewProvider.QuoteMenuItem(1825)]).Distinct();
            return symbols.ToList();
            #endregion
        }
        
        private List<string> PopulateStrikePrice(string inst, string exchange, string ticker, string optype,
                                                 string expiry)
        {
            #region New Version
            // A disabled strike combo means the instrument is not an option, so there is nothing
            // to load.
            if (!cboStrikeprice.Enabled)
                return null;

            if (_scripTable == null)
                return null;

            int instid = (int)Enum.Parse(typeof(Instrument), inst);
            // Narrows the rows by exchange, symbol, instrument id, option type and expiry, each
            // matched as a ViewProvider prefix followed by the value, except the instrument id,
            // which is matched as its number.
            var match = _scripTable.Where(match_ => Regex.IsMatch("" + match_[ViewProvider.QuoteMenuItem(6061)], ViewProvider.QuoteMenuItem(53838) + exchange, RegexOptions.IgnoreCase)).Where(
                    match_ => Regex.IsMatch("" + match_[ViewProvider.QuoteMenuItem(1825)], ViewProvider.QuoteMenuItem(53838) + ticker, RegexOptions.IgnoreCase)).Where(
                        match_ => Regex.IsMatch("" + match_[ViewProvider.QuoteMenuItem(42095)], "" + instid)).Where(
                            match_ => Regex.IsMatch("" + match_[ViewProvider.QuoteMenuItem(42112)], ViewProvider.QuoteMenuItem(53838) + optype)).Where(
                                match_ => Regex.IsMatch("" + match_[ViewProvider.QuoteMenuItem(34891)], ViewProvider.QuoteMenuItem(53838) + expiry));

            var strikes = match.Select(r => "" + r[ViewProvider.QuoteMenuItem(42705)]);
            var lst = strikes.ToList();
            lst.Sort();
            return lst;

            #endregion
        }
        
        /// <summary>
        /// Returns the distinct expiry values for one symbol, sorted as text; for the
        /// eight-character year-month-day values that the Format handler parses, text order is also
        /// date order.
        /// </summary>
        private List<string> PopulateExpiryDates(string inst, string exchange, string ticker)
        {
            #region New version
            // Returns null for cash instruments, whose expiry combo is disabled.
            if (!cboExpirydate.Enabled)
                return null;

            if (_scripTable == null)
                return null;

            int instid = (int)Enum.Parse(typeof(Instrument), inst);
            // The symbol pattern has a ViewProvider suffix appended as well as the prefix, unlike
            // the strike query.
            var match = _scripTable.Where(match_ => Regex.IsMatch("" + match_[ViewProvider.QuoteMenuItem(6061)], ViewProvider.QuoteMenuItem(53838) + exchange, RegexOptions.IgnoreCase)).Where(
                    match_ => Regex.IsMatch("" + match_[ViewProvider.QuoteMenuItem(1825)], ViewProvider.QuoteMenuItem(53838) + ticker + ViewProvider.QuoteMenuItem(53841), RegexOptions.IgnoreCase)).Where(
                        match_ => Regex.IsMatch("" + match_[ViewProvider.QuoteMenuItem(42095)], "" + instid));

            var expiryDates = match.Select(r => "" + r[ViewProvider.QuoteMenuItem(34891)]).Distinct();
            var lst = expiryDates.ToList();
            lst.Sort();
            return lst;

            #endregion
        }
        
        private void cbpSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || token <= 0)
            {
                return;
            }
            // The entered text is trimmed and uppercased before the check, matching the
            // uppercasing done in cboSymbol_KeyPress.
            if (!cboSymbol.Items.Contains(cboSymbol.Text.Trim().ToUpper()))
            {
                cboSymbol.Focus();
                ConfirmBox.Show(ViewProvider.QuoteMenuItem(42148), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Stop);
                return;
            }

            // The depth flag is checked first, then the option-calculator flag, and otherwise the
            // default event is raised; all the Return handlers use this same order.
            if (_isMbpdq)
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(18325), token);
            }
            else if (_isOpCal)
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(42183), token);  
            }
            else
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(42218), token);
            }
            LoginManager.LastTokenSelected = token;
        }

        private void cboOptionType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || !cboOptionType.Enabled || token <= 0)
            {
                return;
            }
            // The check is case-sensitive, unlike the symbol and strike checks.
            if (!cboOptionType.Items.Contains(cboOptionType.Text.Trim()))
            {
                cboOptionType.Focus();
                ConfirmBox.Show(ViewProvider.QuoteMenuItem(42245), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Stop);
                return;
            }

            if (_isMbpdq)
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(18325), token);
            }
            else if (_isOpCal)
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(42183), token);  
            }
            else
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(42218), token);
            }
            LoginManager.LastTokenSelected = token;

        }

        private void cboExpirydate_KeyDown(object sender, KeyEventArgs e)
        {
            // No list check is made here, so any expiry text is accepted as long as a token was
            // already resolved.
            if (e.KeyCode != Keys.Return || token <= 0)
            {
                return;
            }
            if (_isMbpdq)
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(18325), token);
            }
            else if (_isOpCal)
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(42183), token);  
            }
            else
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(42218), token);
            }
            LoginManager.LastTokenSelected = token;

        }

        private void cboStrikeprice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || !cboStrikeprice.Enabled || token <= 0)
            {
                return;
            }
            if (!cboStrikeprice.Items.Contains(cboStrikeprice.Text.Trim().ToUpper()))
            {
                cboStrikeprice.Focus();
                ConfirmBox.Show(ViewProvider.QuoteMenuItem(42288), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Stop);
                return;
            }

            if (_isMbpdq)
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(18325), token);
            }
            else if (_isOpCal)
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(42183), token);  
            }
            else
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(42218), token);
            }
            LoginManager.LastTokenSelected = token;
        }

        private void SetPriceQty()
        {
            // An empty instrument means no lists have been loaded yet, so no token can be built.
            string instName = "" + cboInstrument.SelectedItem;
            if (string.IsNullOrEmpty(instName))
            {
                return;
            }
            string exch = cboExchange.Text;
            string ticker = cboSymbol.Text;

            if (IsOptions(instName))
            {
                // Options are looked up with the fixed series label together with the expiry,
                // option type and strike.
                token = Symbols.Symbols.Token(exch, ticker, ViewProvider.QuoteMenuItem(7924), "" + cboExpirydate.SelectedItem, cboOptionType.Text, cboStrikeprice.Text);
                cboSeries.DataSource = _series[0];
            }
            else if (IsFuture(instName))
            {
                token = Symbols.Symbols.Token(exch, ticker, ViewProvider.QuoteMenuItem(7924), "" + cboExpirydate.SelectedItem, "", "");
                cboSeries.DataSource = _series[0];
            }
            else
            {
                // Cash scrips look up their available series by ticker followed by exchange; the
                // token comes from the first series, and all series are offered in cboSeries.
                string[] series = Symbols.Symbols.GetSeriesTicker(ticker + exch);
                if (series == null)
                    return;
                token = Symbols.Symbols.Token(exch, ticker, series[0], "", "", "");
                // A failed lookup leaves the previous series list bound.
                if (token <= 0)
                    return;
                // If binding changes the series selection, cboSeries_SelectedIndexChanged
                // recomputes the token from the selected series.
                cboSeries.DataSource = series;
            }
        }

        private void cboExchange_Leave(object sender, EventArgs e)
        {
            // Shows a warning and keeps focus on the combo until its text matches an entry in the
            // list once trimmed and uppercased.
            if (!cboExchange.Items.Contains(cboExchange.Text.Trim().ToUpper()))
            {
                ConfirmBox.Show(ViewProvider.QuoteMenuItem(42333), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Warning);
                cboExchange.Focus();
            }
        }

        private void cboSegment_Leave(object sender, EventArgs e)
        {
            if (!cboSegment.Items.Contains(cboSegment.Text.Trim().ToUpper()))
            {
                ConfirmBox.Show(ViewProvider.QuoteMenuItem(42378), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Warning);
                cboSegment.Focus();
            }
        }

        private void SetSeriesToken(string exch, string ticker, string series)
        {
            string[] allUnderlyingTck = Symbols.Symbols.GetSeriesTicker(ticker + exch);
            // Gives a token of 0 when the ticker and exchange have no series, which makes the
            // Return handlers do nothing.
            token = allUnderlyingTck == null ? 0 : Symbols.Symbols.Token(exch, ticker, series, "", "", "");
        }
       private void cboInstrument_Leave(object sender, EventArgs e)
        {
            if (!cboInstrument.Items.Contains(cboInstrument.Text.Trim().ToUpper()))
            {
                ConfirmBox.Show(ViewProvider.QuoteMenuItem(42421), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Warning);
                cboInstrument.Focus();
            }
        }
   
        private void cboSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            string exch = cboExchange.Text;
            string ticker = cboSymbol.Text;
            string series = cboSeries.Text;
            SetSeriesToken(exch, ticker, series);
        }
        private void cboSeries_KeyDown(object sender, KeyEventArgs e)
        {
            // Reaches here after SetSeriesToken; a series that resolves to no token is ignored.
            if (e.KeyCode != Keys.Return || token <= 0)
            {
                return;
            }
            if (_isMbpdq)
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(18325), token);
            }
            else if (_isOpCal)
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(42183), token);  
            }
            else
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(42218), token);
            }
            LoginManager.LastTokenSelected = token;

        }

        
        private void cboSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uppercases each typed character so that the symbol text matches the uppercased check
            // in cbpSymbol_KeyDown.
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }
        
        private void cboSymbol_Enter(object sender, EventArgs e)
        {
            // Rebuilds the symbol list only when the current token still resolves to a scrip row.
            DataRow sym = Symbols.Symbols.SymbolDetails(token);
            if (sym == null)
            {
                return;
            }
            cboSymbol.DataSource = PopulateSymbols("" + cboInstrument.SelectedItem,
                                                   "" + cboExchange.SelectedItem);
            // Puts the scrip's own symbol name back in case the rebinding changed the text.
            cboSymbol.Text = (string)sym[ViewProvider.QuoteMenuItem(1825)];
        }

        #endregion

    }
}
