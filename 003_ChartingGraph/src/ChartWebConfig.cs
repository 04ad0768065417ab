/*
 * Builds and drives the chart's left-hand symbol browser and its object-editing UI. FillIndices
 * builds a tree with one root per active market, holding index groups and their indices, followed
 * by a watchlist root that Watchlist fills. Selecting a leaf in tvIndices loads that group's
 * tokens into clbSymbols, with _tokVal mapping each list position to its token. Picking an entry
 * there loads the chart through DoInitIntra. Right-click, left-click and series-select events on
 * the chart control record _objectType and _objectName, which the menu handlers then read and
 * change, and OnHandleDestroyed unregisters event handlers and writes the layout flags to a
 * template file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AppLogs;
using Core;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;

namespace Charting.Graph
{
	public partial class Chart : UserControl
	{
		void FillIndices()
		{
			try 
			{
				// Users at or below the UserDiamond entitlement get no tree at all, not even the
				// watchlist root.
				if(LoginManager.Entitlement <= FeatureMaster.UserDiamond)
                    return;

				for(int i = 0; i < UC.GetActiveMktCount(); ++i)
				{
					var mi = new MIDWrapper();
					mi.mktId = UC.GetAciveMktID(i);
					var rootNode = new TreeNode(UC.GetMarketName(mi.mktId));
					// The market id stored in the root's Tag is what tvIndices_AfterSelect later
					// parses from the grandparent of a selected index node.
					rootNode.Tag = mi.mktId;

					tvIndices.Nodes.Add(rootNode);
					var ind = new TreeNode();
					ind.Text = GetResource.IdxF;
					ind.Tag = GetResource.TAG_IDX;
					ind.Name = GetResource.KEY_IDX;
					var nind = new TreeNode();
					nind.Text = GetResource.FtIdx;
					nind.Tag = GetResource.TAG_FTIDX;
					nind.Name = GetResource.KEY_FTIDX;
                    var dind = new TreeNode();
					dind.Text = GetResource.CFIdx;
					dind.Tag = GetResource.MI_DERIVATIVES;
					dind.Name = GetResource.KEY_CFIDX;

					// Each market root gets exactly three group nodes, whose Tags select which
					// index list SIMap.Indices returns below.
					tvIndices.Nodes[i].Nodes.AddRange(new TreeNode[] { ind, nind, dind });

					for(int j = 0; j < tvIndices.Nodes[i].Nodes.Count; ++j)
					{
						var ni = new IndexCounter();
						ni.market = mi;
						string header = tvIndices.Nodes[i].Nodes[j].Tag.ToString();

						if(!string.IsNullOrEmpty(header))
						{
							bool isF = false;
							bool isNF = false;
							ni.len = 0;
							if(header == GetResource.MI_DERIVATIVES)
							{
								isF = true;
								var cashinFO = Symbols.Symbols.CashInFO(mi.mktId);
								if(cashinFO != null)
								{
									// The fixed derivative entries appear only when the CashInFO
									// token list exists and its count is within
									// FeatureMaster.TotalSymbol.
									if(cashinFO.Count <= FeatureMaster.TotalSymbol)
									{
										// Presets ni.len to 4, matching the four fixed nodes
										// written into the first slots of indexNodes before the
										// loop adds mapped indices.
										ni.len = 4;
										isNF = true;
									}
								}
							}

							var list = Symbols.SIMap.Indices(mi.mktId, header, isF);
							if(list != null)
							{
								Array.ForEach(list, ni.CountIndex);
								// The array is sized from ni.len after CountIndex has been applied
								// to every entry of list, and k tracks the next free slot across
								// both the fixed and the mapped nodes.
								var indexNodes = new TreeNode[ni.len];
								int l = 0, k = 0;
								if(header == GetResource.MI_DERIVATIVES && isNF)
								{
									indexNodes[k++] = new TreeNode(GetResource.MI_NIFTY50F);
									indexNodes[k++] = new TreeNode(GetResource.MI_GOLDM1M);
									indexNodes[k++] = new TreeNode(GetResource.MI_GOLDM2M);
									indexNodes[k++] = new TreeNode(GetResource.MI_GOLDM3M);
								}
								while(l < list.Length)
								{
									if(!string.IsNullOrEmpty(list[l]))
									{
										var mapped = Symbols.SIMap.MappedTokensList(mi.mktId, list[l]);
										if(mapped != null)
										{
											// An index is listed only when its mapped token list
											// exists and holds no more than
											// FeatureMaster.TotalSymbol tokens.
											if(mapped.Count <= FeatureMaster.TotalSymbol)
											{
												indexNodes[k++] = new TreeNode(list[l]);
											}
										}
									}
									++l;
								}
								tvIndices.Nodes[i].Nodes[j].Nodes.AddRange(indexNodes);
							}
						}
					}
					rootNode.ExpandAll();
				}

				// The watchlist root is added after every market root, so its position equals the
				// active market count, which Watchlist relies on.
				var item = new TreeNode(GetResource.WLNode);
				item.Tag = GetResource.MI_WATCHLIST;
				tvIndices.Nodes.Add(item);
				Watchlist();
			}
			catch(Exception ex)
			{
				Logs.Write(ex);
			}
		}

		/// <summary>
		/// Rebuilds the children of the watchlist root from WL.WList.GetWL, skipping the entry
		/// equal to GetResource.WL.
		/// </summary>
		void Watchlist()
		{
			int indextType = 0;

			// With no nodes the index stays 0; when there is room for the markets plus the
			// watchlist root, the watchlist sits at the market count, e.g. 2 markets and 3 nodes
			// give index 2; otherwise the index also stays 0.
			if(tvIndices.Nodes.Count == 0)
				indextType = 0;
			else if(UC.GetActiveMktCount() + 1 <= tvIndices.Nodes.Count)
				indextType = UC.GetActiveMktCount();

			tvIndices.Nodes[indextType].Nodes.Clear();

			string[] arr = WL.WList.GetWL();
			foreach(var item in arr)
			{
				if(item != GetResource.WL)
				{
					var tn = new TreeNode(item);
					tvIndices.Nodes[indextType].Nodes.Add(tn);
				}
			}
		}

		/// <summary>
		/// Loads the symbol list for the selected leaf; nodes without a parent, such as market and
		/// watchlist roots, are ignored.
		/// </summary>
		void tvIndices_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				if(e.Node.Parent == null || e.Node.Parent.Tag == null)
					return;

				if(e.Node.Parent.Tag.ToString() == GetResource.MI_WATCHLIST)
				{
					_ind = e.Node.Text;
					if(string.IsNullOrEmpty(_ind))
						return;
					// Watchlist children resolve their tokens by their own text, with no market id
					// involved.
					_idxToken = WL.WList.GetWLItems(_ind);
				}
				else
				{
					// Only grandchildren of a market root are index leaves; group nodes directly
					// under a root stop here.
					if(e.Node.Parent.Parent == null)
						return;
					_ind = e.Node.Text;
					// A failed parse leaves _mid at 0, which the check below rejects along with
					// negative ids.
					int.TryParse(e.Node.Parent.Parent.Tag.ToString(), out _mid);
					if(_mid < 1 || string.IsNullOrEmpty(_ind))
						return;

					// The four fixed derivative entries map to special token sources, with the
					// GOLDM names using month offsets 1 to 3; any other name is looked up as a
					// mapped index.
					if(_ind == GetResource.MI_NIFTY50F)
						_idxToken = Symbols.Symbols.CashInFO(_mid);
					else if(_ind == GetResource.MI_GOLDM1M)
						_idxToken = Symbols.Symbols.FutMonthToks(_mid, 1);
					else if(_ind == GetResource.MI_GOLDM2M)
						_idxToken = Symbols.Symbols.FutMonthToks(_mid, 2);
					else if(_ind == GetResource.MI_GOLDM3M)
						_idxToken = Symbols.Symbols.FutMonthToks(_mid, 3);
					else
						_idxToken = Symbols.SIMap.MappedTokensList(_mid, _ind);
				}

				if(_idxToken == null)
					return;

				clbSymbols.Items.Clear();
				_tokVal.Clear();
				// Rows with an empty symbol are skipped, and the key is taken from Items.Count
				// before the Add, so keys stay equal to list positions, e.g. tokens a, b, c with b
				// empty give keys 0 to a and 1 to c.
				for(int i = 0; i < _idxToken.Count; ++i)
				{
					// FUTIDX series are shown by name and all others by ticker.
					string symbol = Symbols.Symbols.Series(_idxToken[i]) == GetResource.FUTIDX
						? Symbols.Symbols.Name(_idxToken[i])
						: Symbols.Symbols.Ticker(_idxToken[i]);
					if(symbol != "")
					{
						_tokVal.Add(clbSymbols.Items.Count, _idxToken[i]);
						clbSymbols.Items.Add(symbol);
					}
				}
			}
			catch(Exception ex)
			{
				Logs.Write(ex);
			}
		}

		void clbSymbols_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Any selection is refused while more than one compare series is on the chart.
            if(_chart.CompareCount > 1)
            {
                var rs = ConfirmBox.Show(GetResource.MULTIPLESERIESINCHARTLOADINGWILLREMOVEMULTIPLESERIESREEN,
                    ConfirmBox.Buttons.OK, ConfirmBox.Icons.Exclamation);
                return;
            }
			int token;
		    if(_tokVal.TryGetValue(clbSymbols.SelectedIndex, out token))
		    {
		        string ticker = Symbols.Symbols.Ticker(token);
				string name = Symbols.Symbols.Name(token);
				var exch = Symbols.Symbols.ExType(token);

			    // Tokens from the NF exchange get a script type from UpdateSymType; all others are
			    // treated as NSE_CASH.
			    _scripType = exch.IsEqual(GetResource.NF)
			        ? UpdateSymType(token, exch)
			        : GetResource.NSE_CASH;

				DoInitIntra(token, ticker, name);
		    }
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			EventManager.Remove(GetResource.EventL.Timeseries_CMD_HISTORY_UPDATED,
                new EventManager.CommandEventHandler(OnHistoryUpdated));
            EventManager.Remove(GetResource.EventL.TICK_QUERY, new EventManager.CommandEventHandler(OnTickQuery));
            EventManager.Remove(GetResource.EventL.CMD_UPDATE_INTRA,
                new EventManager.CommandEventHandler(OnIntraHistoryUpdate));
            // The STS and index handlers are removed at every entitlement level, since
            // SetMarketSymbol registers them for any user.
            if (LoginManager.Entitlement <= FeatureMaster.UserGold)
            {
                EventManager.Remove(GetResource.EventL.CMD_UPDATE_STS, new EventManager.CommandEventHandler(OnUpdateSTS));
                EventManager.Remove(GetResource.EventL.CMD_UPDATE_INDEX, new EventManager.CommandEventHandler(OnUpdateIndex));
            }
            else
            {
                EventManager.Remove(GetResource.EventL.CMD_UPDATE_STS, new EventManager.CommandEventHandler(OnUpdateSTS));
                EventManager.Remove(GetResource.EventL.CMD_UPDATE_INDEX, new EventManager.CommandEventHandler(OnUpdateIndex));
            }
			EventManager.Remove(GetResource.EventL.CMD_THEME_CHANGED, new EventManager.CommandEventHandler(ThemeChanged));

			// Saves five flags in order, toolbar visible, _isHide, _isleftpnl, _isPCls and
			// _isRsLevel, each as the ONE or ZERO resource and separated by the COMMA resource.
			var sw = new StreamWriter(_path + GetResource.ChartTemplate);
			string s;
			try
			{
				s = tsmiToolbar.Checked ? GetResource.ONE : GetResource.ZERO;
				s = s + GetResource.COMMA;
				s = s + (_isHide ? GetResource.ONE : GetResource.ZERO);
				s = s + GetResource.COMMA;
				s = s + (_isleftpnl ? GetResource.ONE : GetResource.ZERO);
				s = s + GetResource.COMMA;
				s = s + (_isPCls ? GetResource.ONE : GetResource.ZERO);
				s = s + GetResource.COMMA;
                s = s + (_isRsLevel ? GetResource.ONE : GetResource.ZERO);
				sw.Write(s);
			}
			finally
			{
				// The writer is disposed in finally so the file handle is released even if
				// building the string throws.
				if(sw != null) ((IDisposable)sw).Dispose();
			}

			for(int i = 0; i < _chart.CompareCount; ++i)
			{
                // Compare series without a token store the ZERO resource as their token text, so
                // their name is used instead when removing them from DradeVel.Trades.
                string compareSymbol = _chart.CompareSymbolList[i].Token.ToString();
                if(compareSymbol == GetResource.ZERO)
                    compareSymbol = _chart.CompareSymbolList[i].Name;
			    DradeVel.Trades.RemoveToken(compareSymbol);
			}
            
			GC.Collect();
            // The base handler is called last, after all cleanup in this override.
            base.OnHandleDestroyed(e);
		}

        /// <summary>
        /// Points the chart at a new symbol or sector, registers the matching live-update handler
        /// and hands the selection to _chart.SetSymbolCompare.
        /// </summary>
        public void SetMarketSymbol(bool isSector, string scripType, string name, int token)
        {
            // Refused while a chart load is in progress, leaving all current state unchanged.
            if(_chartLoading)
            {
                var rs = ConfirmBox.Show(GetResource.THE_DATA_FILE_IS_LOADING_NPLEASE_WAIT_UNTIL_THE_PROCESS_HAS_COMPLETED,
                    ConfirmBox.Buttons.OK, ConfirmBox.Icons.Exclamation);
                return;
            }
            // A NODE_KEY script type is resolved here: sectors become NSE_CASH, symbols are
            // classified by Updatescripetype.
            if(scripType == GetResource.NODE_KEY){
				scripType = isSector ? GetResource.NSE_CASH : Updatescripetype(token);
			}
			_isSector = isSector;
			_scripType = scripType;
			_name = name;
			_token = token;
			_chcls = _chart.chclose;
			SetSymText();

			// State and the symbol text are updated before this check, so a call with an empty
			// name and a token of 0 or less clears the display but registers no handler and loads
			// nothing.
			if(string.IsNullOrEmpty(name) && token <= 0)
	            return;

			if(isSector)
				EventManager.Add(GetResource.EventL.CMD_UPDATE_INDEX, new EventManager.CommandEventHandler(OnUpdateIndex));
			else
				EventManager.Add(GetResource.EventL.CMD_UPDATE_STS, new EventManager.CommandEventHandler(OnUpdateSTS));

		    _chart.SetSymbolCompare(_isSector, _token, _name, _scripType);
		}

        /// <summary>
        /// Classifies a token into a script type resource: NC exchange gives cash, FUTIDX option
        /// type gives XXIFUTIDX, and otherwise the F&amp;O month or expiry month chooses among
        /// three futures types.
        /// </summary>
        private string Updatescripetype(int token)
        {
            int expMonth;
            var exType = Symbols.Symbols.ExType(token);
            if (exType == GetResource.NC)
                return GetResource.NSE_CASH;
            var optionType = Symbols.Symbols.OPType(token);
            if (optionType.IsEqual(GetResource.FUTIDX))
            {
                return GetResource.XXIFUTIDX;
            }
            var expiry = Symbols.Symbols.ExpDate(token);
            // Characters 5 and 6 of the expiry string are parsed as the month; a failed parse
            // leaves expMonth at 0.
            int.TryParse(expiry.Substring(4, 2), out expMonth);
            
            var now = DateTime.Now;
            int currentMonth = now.Month;
            var month = Symbols.Symbols.FOMonth(token);
            // A positive FOMonth takes precedence over the expiry date: 1, 2 and 3 map to the
            // three futures types, and higher values fall back to NSE_Futidx.
            if (month > 0)
            {
                switch (month)
                {
                    case 1: return GetResource.NSE_FUTIDX;
                    case 2: return GetResource.NSE_FUTIDXNFO;
                    case 3: return GetResource.NSE_Futidx;
                    default:
                        return GetResource.NSE_Futidx;
                }
            }

            // Compares the expiry month with the current month, e.g. in month 11 an expMonth of 12
            // gives NSE_FUTIDXNFO.
            if (expMonth == currentMonth)
            {
                return GetResource.NSE_FUTIDX;
            }
            else if (expMonth == currentMonth + 1)
            {
                return GetResource.NSE_FUTIDXNFO;
            }
            else if (expMonth == currentMonth + 2)
            {
                return GetResource.NSE_Futidx;
            }
            else
            {
                return GetResource.NSE_Futidx;
            }
        }

        static void SetChartSymbol()
        {
        }

        void Control_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Delete removes the selection only when no Alt, Ctrl or Shift modifier is held.
			if(e.KeyCode == Keys.Delete)
			{
				if(!e.Alt && !e.Control && !e.Shift)
					OnDeleteButton_Click(this, EventArgs.Empty);
			}
            // ModifierKeys must equal Control exactly, so Ctrl+Shift+P does not pop the chart out.
            if(Control.ModifierKeys == Keys.Control)
            {
                if(e.KeyCode == Keys.P)
                {
                    OnPopout(null, null);
                }
            }
			// Zoom keys act regardless of modifiers; the comma key is consumed with no action.
			switch(e.KeyCode)
			{
				case Keys.Oemplus: OnZoomIn(null, null); break;
				case Keys.OemMinus: OnZoomOut(null, null); break;
				case Keys.Oemcomma: break;
			}
		}

        void OnPopout(object sender, EventArgs e)
        {
			// Sector charts are duplicated by name and symbol charts by token, broadcast as
			// CMD_DUPLICATE_CHART for another listener to open.
			var ev = GetResource.EventL.CMD_DUPLICATE_CHART;
			global::Controls.ChartSelection dupChart;
			if(!_isSector)
                 dupChart = new global::Controls.ChartSelection(_token);
			else
                 dupChart = new global::Controls.ChartSelection(_name);
            EventManager.Invoke(ev, (object)dupChart);
        }

		void Control_ItemRightClick(object sender, _DStockChartXEvents_ItemRightClickEvent e)
		{
            // Right-clicking clears the indicator-selection flag before choosing a menu.
            _chart.IsSelIndicator = false;

			// Series and indicator objects get the series menu, drawn lines, text and shapes get
			// the object menu, other objects get no menu; the chart is updated in every case.
			if(e.objectType == ObjectType.oChartSeries ||
				e.objectType == ObjectType.oChartPointSeries ||
				e.objectType == ObjectType.oChartLineSeries ||
				e.objectType == ObjectType.oChartBarSeries ||
				e.objectType == ObjectType.oChartXYSeries ||
				e.objectType == ObjectType.oChartIndicator)
			{
				SetContextMenu(false);
			}
			else if(e.objectType == ObjectType.oChartLine ||
				e.objectType == ObjectType.oChartLine ||
				e.objectType == ObjectType.oChartText ||
				e.objectType == ObjectType.oChartShape)
			{
				SetContextMenu(true);
			}
				
			ChartUpdate();
		}

		void SetContextMenu(bool isObjectMenu)
		{
			if(isObjectMenu)
				ctxObjects.Show(Control.MousePosition);
			else
				ctxMenuStrip.Show(Control.MousePosition);
		}
		
		void Control_ItemLeftClick(object sender, _DStockChartXEvents_ItemLeftClickEvent e)
		{
		   _objectType = e.objectType;
			_objectName = e.name;

            // Delete is enabled only for drawn lines, text and shapes, and the series weight
            // buttons are always disabled on a left click.
            tsbtnDelete.Enabled = _objectType == ObjectType.oChartLine || _objectType == ObjectType.oChartLine
                            || _objectType == ObjectType.oChartText || _objectType == ObjectType.oChartShape;
            tsbIncSeriesWeight.Enabled = tsmiIncSeriesWeightMain.Enabled = false;
			tsbDecSeriesWeight.Enabled = tsmiDecSeriesWeightMain.Enabled = false;

            // timer1 and IsSelIndicator follow the delete button's state.
            timer1.Enabled = _chart.IsSelIndicator = tsbtnDelete.Enabled;
		}

        void Control_SelectSeries(object sender, _DStockChartXEvents_SelectSeriesEvent e)
        {
            _objectName = _chart.Control.SelectedObjectName;
			// The CHARTSERIES1 series is handled as an indicator rather than with the control's
			// reported type.
			_objectType = _objectName.IsEqual(GetResource.CHARTSERIES1)
                                ? ObjectType.oChartIndicator : _chart.Control.SelectedObjectType;
            int weight = _chart.Control.GetSeriesWeight(_objectName);
            // Weight is kept within 1 to 10: e.g. weight 10 disables increase and leaves decrease
            // enabled, weight 1 does the reverse.
            tsbIncSeriesWeight.Enabled = tsmiIncSeriesWeightMain.Enabled = (weight < 10);
            tsbDecSeriesWeight.Enabled = tsmiDecSeriesWeightMain.Enabled = (weight > 1);

            tsbtnDelete.Enabled = true;
            _chart.IsSelIndicator = true;
            timer1.Enabled = true;
        }
        static void UpdateChart()
        {
        }
        static void OnHistoryUpdated(object obj)
        {
        }

		void OnObjectLineStyleDropDownOpening(object sender, EventArgs e)
		{
			// Border style indices 0, 1 and 2 correspond to the solid, dash-dot and dot menu
			// items.
			int styleIdx = _chart.Control.GetObjectBorderStyle(_objectType, _objectName);
			tsmiObjectLineStyleSolid.Checked = (styleIdx == 0);
			tsmiObjectLineStyleDashDot.Checked = (styleIdx == 1);
			tsmiObjectLineStyleDot.Checked = (styleIdx == 2);
		}

		void OnObjectLineStyle_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
			if(tsmi == null) return;
			// The menu item's Tag must hold integer text, since int.Parse throws otherwise; the
			// parsed value is passed to the control as the style.
			int iVal = int.Parse(tsmi.Tag.ToString());
            _chart.Control.SetObjectBorderStyle(_objectType, _objectName, iVal);
            ChartUpdate();
		}

		void OnObjectWeightDropDownOpening(object sender, EventArgs e)
		{
			// Border widths 1 to 4 check the thin to very thick items; any other width leaves all
			// four unchecked.
			int iVal = _chart.Control.GetObjectBorderWidth(_objectType, _objectName);
			tsmiObjectWeightThin.Checked = (iVal == 1);
			tsmiObjectWeightMedium.Checked = (iVal == 2);
			tsmiObjectWeightThick.Checked = (iVal == 3);
			tsmiObjectWeightVeryThick.Checked = (iVal == 4);
		}

		void OnObjectWeight_Click(object sender, EventArgs e)
		{
			var tsmi = sender as ToolStripMenuItem;
			if(tsmi == null) return;
			int iVal = int.Parse(tsmi.Tag.ToString());
			_chart.Control.SetObjectBorderWidth(_objectType, _objectName, iVal);
            ChartUpdate();
		}

		void OnObjectFillStyleDropDownOpening(object sender, EventArgs e)
		{
			FillStyle iFillStyle = _chart.Control.GetObjectFillStyle(_objectName, _objectType);
			tsmiObjectFillStyleTransparent.Checked = (iFillStyle == FillStyle.stFillstyleTransparent);
			tsmiObjectFillStyleOpaque.Checked = (iFillStyle == FillStyle.stFillstyleOpaque);
		}

		void OnObjectFillStyle_Click(object sender, EventArgs e)
		{
			var tsmi = sender as ToolStripMenuItem;
			if(tsmi == null) return;
			int iVal = int.Parse(tsmi.Tag.ToString());
            // The Tag integer is cast to FillStyle, so menu Tags must match FillStyle values.
            _chart.Control.SetObjectFillStyle(_objectName, _objectType, (FillStyle)iVal);
            ChartUpdate();
		}

		void OnObjectText_Click(object sender, EventArgs e)
		{
            // Sets the selected object's text to the BLANK resource.
            _chart.Control.SetObjectText(_objectType, _objectName, GetResource.BLANK);
            ChartUpdate();
		}

		void OnObjectOrder_Click(object sender, EventArgs e)
		{
			var tsmi = sender as ToolStripMenuItem;
			if(tsmi == null) return;
			int iVal = int.Parse(tsmi.Tag.ToString());
            // The Tag integer is cast to ZOrder to move the selected object forward or back.
            _chart.Control.SetObjectZOrder(_objectName, _objectType, (ZOrder)iVal);
            ChartUpdate();
		}

		void OnObjectDelete_Click(object sender, EventArgs e)
		{
            _chart.Control.RemoveObject(_objectType, _objectName);
            tsbtnDelete.Enabled = false;
            ChartUpdate();
		}

		void OnSeriesDelete_Click(object sender, EventArgs e)
		{
            DeleteSeries();
            timer1.Enabled = false;
		}

		/// <summary>
		/// Deletes whatever the chart control has selected, reading the selection from the control
		/// rather than from the last click.
		/// </summary>
		void OnDeleteButton_Click(object sender, EventArgs e)
		{
			_objectName = _chart.Control.SelectedObjectName;
			_objectType = _chart.Control.SelectedObjectType;
			if(_objectType == ObjectType.oChartSeries ||
				_objectType == ObjectType.oChartPointSeries ||
                _objectType == ObjectType.oChartLineSeries ||
                _objectType == ObjectType.oChartBarSeries ||
				_objectType == ObjectType.oChartIndicator)
			{
				OnSeriesDelete_Click(this, EventArgs.Empty);
			}
			else if(_objectType == ObjectType.oChartLine ||
				_objectType == ObjectType.oChartLine ||
				_objectType == ObjectType.oChartText ||
				_objectType == ObjectType.oChartShape)
			{
				OnObjectDelete_Click(this, EventArgs.Empty);
			}

            // After type-specific deletion, _chart.DeleteObject also runs, and timer1_Tick is
            // called directly before the chart is updated.
            tsbtnDelete.Enabled = false;
            _chart.DeleteObject(_objectName, _objectType);

            timer1_Tick(null, null);
            ChartUpdate();
		}
	}
}
