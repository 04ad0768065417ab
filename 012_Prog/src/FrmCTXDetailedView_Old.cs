/*
 * Shows a detailed quote for one instrument token as a borderless grid with two name/value panes.
 * The grid's paint callback builds every cell on demand from the Functions and Index arrays,
 * reading live values from Data.Symbol and ExData.LiveScannerData. The text box, the selection
 * dialog and Enter key only stage a candidate token in temptok, and ChangeSymbol makes it current,
 * moves its WL.TList registration and repaints. An "Update-Quote-Data" event carrying the current
 * token repaints the grid. OnLoad increments and OnClosing decrements the shared
 * Core.FeatureMaster.DQCount, which Accept checks against Core.FeatureMaster.TotalDetailQuote.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SDlg;
using Core.Table;

namespace Prog
{
	public class FrmCTXDetailedView_Old : Core.WSForm
	{
	    /// <summary>
	    /// Windows key-up message id, matched in ProcessKeyPreview; new hides an inherited member
	    /// of the same name.
	    /// </summary>
	    private new const int WM_KEYUP = 0x0101; //257;

        private readonly Core.Table.Table tbl;
        private readonly TableManager tm;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button tbnSymSelection;
        /// <summary>
        /// Candidate token from the text box or the selection dialog; 0 means no match, which
        /// ChangeSymbol ignores.
        /// </summary>
        private int temptok;
        /// <summary>
        /// Token currently shown; ChangeSymbol is the only method that assigns it.
        /// </summary>
        private int token;
        private System.Windows.Forms.TextBox txtSymbol;

        /// <summary>
        /// Labels read two per grid row, with even indexes in the left pane and odd ones in the
        /// right; 38 entries give 19 rows.
        /// </summary>
        private readonly string[] Functions = { "Contract Size", "RBI Band", "Currency", "NSDL Freeze Date", "Demat ISIN Open Interest", "Open", "Open Interest", "Brokerage%", "Change%", "Traded Value Rs.Cr", "Scrip Code", "Traded Value %", "Change", "Circuit-Upper Circuit", "Latest", "Market/Group", "P/E Ratio(TTM)", "MF Quantity ", "Expiry Date", "Opt Type", "No of Trades", "W52 High Date", "W52 Low", "W52 Low Date", "All Time High", "All Time High Date", "All Time Low", "All Time Low Date", "Ltq-LuppQty", "Ltq-LuppQty_Percent", "Ltq-LdownQty", "Ltq-LdownQty_Percent", "O/Y Rtn", "Y/Y Rtn", "P/E Ratio", "EPS Value", "Mkt Cap Rs.Cr", "" };

        /// <summary>
        /// Parallel to Functions and must keep the same length: a non-empty entry is the
        /// Data.Symbol tag read directly for that cell, while an empty entry sends the cell to the
        /// calculated branches of tbl_PaintCell keyed by the Functions label.
        /// </summary>
        private readonly string[] Index = { "Contract Size", "RBI Band", "Currency", "NSDL Freeze Date", "Demat ISIN Open Interest", "Open", "Open Interest", "Brokerage%", "Change%", "Traded Value Rs.Cr",
			"Scrip Code", "Traded Value %", "Change", "", "Latest", "Market/Group", "P/E Ratio(TTM)", "MF Quantity ", "", "",
			"", "", "", "", "", "", "", "", "", "",
			"", "", "", "", "", "", "", "" };


        /// <summary>
        /// Replaced by Symbols.Symbols.ScripTokenList in AutoFillSymbols; txtSymbol_LostFocus looks
        /// up trimmed, upper-cased text here.
        /// </summary>
        System.Collections.Generic.Dictionary<string, int> AllSymList = new Dictionary<string, int>();

        /// <summary>
        /// Columns 0-1 form the left pane and 3-4 the right; the "#" column is a spacer that
        /// tbl_PaintCell leaves blank.
        /// </summary>
        private readonly Core.Table.TableColumn[] col =
        {
            new TableColumn("Name", 130, 0, true, false), 
            new TableColumn("Value", 90, 1, true, true), 
            new TableColumn("#", 20, 2, true, true), 
            new TableColumn("Name", 120, 3, true, false), 
            new TableColumn("Value", 90, 4, true, true)
        };

		/// <summary>
		/// InitializeComponent must run first because panel2 receives the grid; RowCount is 38 / 2
		/// = 19, and the event handler added here is removed in OnClosing.
		/// </summary>
		public FrmCTXDetailedView_Old()
		{
			InitializeComponent();
            tm = TableManagers.Get();
            tbl = new Core.Table.Table(tm, col);
            tbl.ShowGrid = false;
            tbl.HeaderVisible = false;
            tbl.ItemsFont = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold);
            tbl.PaintCell += new Core.Table.Table.OnPaintCell(tbl_PaintCell);
            tbl.RowCount = Functions.Length / 2;
            panel2.Controls.Add(tbl.Grid);
			Core.EventManager.Add("Update-Quote-Data", new Core.EventManager.CommandEventHandler(UpdateSym));
		}

		/// <summary>
		/// Escape closes the form on key release, and the message still reaches the base handler.
		/// </summary>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_KEYUP)
			{
				var key = (System.Windows.Forms.Keys) m.WParam;
				if (key == System.Windows.Forms.Keys.Escape) {
				    this.Close();
				}
			}

			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// The event payload is a boxed int token; other tokens are ignored, and a repaint suffices
		/// because every cell reads current data while painting.
		/// </summary>
		void UpdateSym(object obj)
		{
			if (obj == null) return;
			int tk = (int) obj;
			if (tk != token) return;
			tbl.InvalidateTable();
			return;
		}

		/// <summary>
		/// The count raised here is lowered in OnClosing; ChangeSymbol does nothing if token is
		/// still 0 or less.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

		    Core.FeatureMaster.DQCount++;

			ChangeSymbol(token);
			AutoFillSymbols();			

			var sym = Symbols.Symbols.Name(token);
			var ser = Symbols.Symbols.Series(token);
			var maket = Symbols.Symbols.MarketName(token);
			this.txtSymbol.Text = sym + "  " + ser + "  " + maket;
		}

		/// <summary>
		/// Copies every symbol key into the text box's auto-complete source; an empty or null list
		/// leaves it unchanged, and failures are logged.
		/// </summary>
		void AutoFillSymbols()
		{
			try
			{
				AllSymList = Symbols.Symbols.ScripTokenList;
				if (AllSymList == null || AllSymList.Count == 0) return;

				var searchList = new string[AllSymList.Count];
				var i = 0;
				foreach (var keyPair in AllSymList.Keys)
				{
					searchList[i] = keyPair;
					++i;
				}
			
			    this.txtSymbol.AutoCompleteCustomSource.AddRange(searchList);				
			}
			catch (Exception e)
			{
				AppLogs.Logs.Write(e, "FrmCTXDetailedView.AutoFillSymbols - Failed to autofill symbols");
			}
		}

		void tbl_PaintCell(Core.Table.PaintCellArgs e)
		{
			e.Selected = false;
			if (e.ID == "#") return;

			var col = Convert.ToInt32(e.ID);
			var row = e.Row;
			// Columns 0 and 3 hold labels and 1 and 4 hold values, so a column index divisible by 3
			// means a label and col / 3 picks the left (0) or right (1) half. Cell (row, col) maps to
			// Functions[row*2 + col/3]; row 3, column 4 reads entry 7.
			var i = col / 3;

			if ((col % 3) == 0) {
			    e.CellValue = Strings.Strings.Get(Functions[(row*2) + i]);
			    return;
			}

			// Direct-tag branch: the raw string is shown unless the value is -100 or the
			// "Currency" value is not positive.
			var tagName = Index[(row*2) + i];
			if (tagName.Length > 0) {
			    string str = Data.Symbol.Value(token, tagName);
			    float NumCAT1;
			    var ok = float.TryParse(Data.Symbol.Value(token, "Currency"), out NumCAT1);
			    double NumCAT;
			    ok = double.TryParse(str, out NumCAT);
			    // A leading "N" marks a negative figure and selects the down colour; anything else
			    // gets the up colour.
			    if ((tagName == "Open Interest") || (tagName == "Change%"))
			    {
			        if (str.StartsWith("N"))
			        {
			            e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
			        }
			        else
			        {
			            e.TextColor = Core.Table.TableDefaults.ChangeUpColor;
			        }

			    }

			    if ((tagName == "Change%"))
			    {
			        str = str + "%";
			    }

			    // A failed TryParse leaves 0, so an unparsable "Currency" value also shows "-";
			    // for example "Currency" = "abc" gives NumCAT1 = 0.
			    if ((NumCAT == -100) || (NumCAT1 <= 0))
			    {
			        e.CellValue = "-";
			        return;
			    }

			    e.CellValue = str;
			    return;
			}

			// Calculated branch: the label picks the formula, and both the "Latest" and "P/E
			// Ratio(TTM)" values must be non-zero for the first two.
			var funcName = Functions[(row * 2) + i];
			float calctQty;
			var okLatest = float.TryParse(Data.Symbol.Value(token, "Latest"), out calctQty);
			float cqty;
			var okRatio = float.TryParse(Data.Symbol.Value(token, "P/E Ratio(TTM)"), out cqty);
			float num;

			if ((funcName == "Ltq-LuppQty"))
			{
				if (((calctQty != 0) && (cqty != 0)))
				{
					num = (calctQty - cqty);
					e.CellValue = num.ToString("N0");
					return;
				}
				else
				{
					e.CellValue = "-";
					return;
				}
			}
			else if ((funcName == "Ltq-LuppQty_Percent"))
			{
				if (((calctQty != 0) && (cqty != 0)))
				{
					// Latest 120 and 100 give (120 - 100) / 100 * 100 = "20%"; the difference
					// alone shows as "20".
					num = (((calctQty - cqty) / cqty) * 100);
					e.CellValue = (num.ToString("N0") + "%");
					return;
				}
				else
				{
					e.CellValue = "-";
					return;
				}

			}

			float openQty;
			var okOpen = float.TryParse(Data.Symbol.Value(token, "Open"), out openQty);
			float bandQty;
			// The next two rows use the "Open" and "RBI Band" values, and the percentage divides
			// by the "Open" value.
			var okBand = float.TryParse(Data.Symbol.Value(token, "RBI Band"), out bandQty);

			if ((funcName == "Ltq-LdownQty"))
			{
				if (((openQty != 0) && (bandQty != 0)))
				{
					num = (openQty - bandQty);
					e.CellValue = num.ToString("N0");
					return;
				}
				else
				{
					e.CellValue = "-";
					return;
				}

			}
			else if ((funcName == "Ltq-LdownQty_Percent"))
			{
				if (((openQty != 0) && (bandQty != 0)))
				{
					// Open 90 and band 100 give (90 - 100) / 90 * 100 = -11.1, which N0 rounds to
					// "-11%".
					num = (((openQty - bandQty) / openQty) * 100);
					e.CellValue = (num.ToString("N0") + "%");
					return;
				}
				else
				{
					e.CellValue = "-";
					return;
				}

			}
			else if ((funcName == "Circuit-Upper Circuit"))
			{
				double o;
				double p;
				var aok = double.TryParse(Data.Symbol.Value(token, "Traded Value Rs.Cr"), out o);
				aok = double.TryParse(Data.Symbol.Value(token, "Traded Value %"), out p);
				double Num1 = 0;
				// Ratio of the two traded values, kept at 0 when the divisor is zero or
				// unparsable; 500 and 4 give "125".
				if ((p > 0))
				{
					Num1 = (o / p);
				}
				e.CellValue = Num1.ToString("N0");
				return;
			}
			else if (funcName.Equals("No of Trades"))
			{
				string W52H;
				W52H = ExData.LiveScannerData.GetW52High(token);

				// "N" is the scanner's no-data marker and shows as "-".
				if (W52H == "N")
				{
					e.CellValue = "-";
					return;
				}
				e.CellValue = W52H;
				return;
			}
			else if (funcName.Equals("W52 Low"))
			{
				string W52L;
				W52L = ExData.LiveScannerData.GetW52Low(token);

				if (W52L == "N")
				{
					e.CellValue = "-";
					return;
				}
				e.CellValue = W52L;
				return;
			}
			else if (funcName.Equals("Expiry Date") || funcName.Equals("Opt Type"))
			{
				// Both labels share the band calculation in UppLowCircuit, which chooses the sign
				// from the label.
				UppLowCircuit(e, funcName);
				return;
			}
			else if (funcName.Equals("Mkt Cap Rs.Cr"))
			{
				// Market cap is total shares times the "Currency" value, divided by 10,000,000 and
				// shown to two places; 50,000,000 shares at 200 give "1,000.00".
				int mtoken;
				string Shares;
				long TotalShares;
				Shares = Data.Symbol.Value(token, "ISIN code");
				mtoken = Symbols.Symbols.MarketID(token);
				TotalShares =
					Symbols.Groups.GetTotalShares(mtoken, Shares);
				if ((TotalShares == 0))
				{
					e.CellValue = ("-");
				}
				else
				{
					var LTQ = Data.Symbol.Value(token, "Currency");
					float ltqVal;
					if (!float.TryParse(LTQ, out ltqVal))
					{
						e.CellValue = ("-");
						return;
					}
					var TotalShMVal = (TotalShares * ltqVal);
					e.CellValue =
						((TotalShMVal / 10000000f).ToString("N2"));
				}
			}
			else if (funcName.Equals("W52 High Date"))
			{
				// Scanner dates are yyyyMMdd strings that GetDateFormat turns into dd-MM-yyyy.
				e.CellValue = GetDateFormat(ExData.LiveScannerData.GetW52HighDate(token));
			}
			else if (funcName.Equals("W52 Low Date"))
			{
				e.CellValue = GetDateFormat(ExData.LiveScannerData.GetW52LowDate(token));
			}
			else if (funcName.Equals("All Time High"))
			{
				e.CellValue = ExData.LiveScannerData.GetAllTimeHigh(token);
			}
			else if (funcName.Equals("All Time Low"))
			{
				e.CellValue = ExData.LiveScannerData.GetAllTimeLow(token);
			}
			else if (funcName.Equals("All Time High Date"))
			{
				e.CellValue = GetDateFormat(ExData.LiveScannerData.GetAllTimeHighDate(token));
			}
			else if (funcName.Equals("All Time Low Date"))
			{
				e.CellValue = GetDateFormat(ExData.LiveScannerData.GetAllTimeLowDate(token));
			}
			else if (funcName.Equals("O/Y Rtn"))
			{
				string OYR;
				OYR = ExData.LiveScannerData.GetOYReturn(token);

				// A leading "N" chooses the down colour, and "%" is appended in either case.
				if (OYR.StartsWith("N"))
				{
					e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
				}
				else
				{
					e.TextColor = Core.Table.TableDefaults.ChangeUpColor;
				}
				e.CellValue  = (OYR + "%");
			}
			else if (funcName.Equals("Y/Y Rtn"))
			{
				string YYR;
				YYR =ExData.LiveScannerData.GetYTDReturn(token);
				

				if (YYR.StartsWith("N"))
				{
					e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
				}
				else
				{
					e.TextColor = Core.Table.TableDefaults.ChangeUpColor;
				}
				e.CellValue = (YYR + "%");
			}
			else if (funcName.Equals("P/E Ratio"))
			{
				string PER;
				PER =ExData.LiveScannerData.GetPERatio(token);
				
				if (PER == "N")
				{
					e.CellValue = "-";
				}
				e.CellValue = PER;
			}
			else if (funcName.Equals("EPS Value"))
			{
				string EPS;
				EPS =ExData.LiveScannerData.GetEPSValue(token);
				
				if (EPS == "N")
				{
					e.CellValue = "-";
					return;
				}
				e.CellValue = EPS;
			}
		}

		/// <summary>
		/// Band figure from the scanner as a whole percent; 0 or an unparsable value shows "-". The
		/// base is the "MF Quantity " value; "Expiry Date" adds the band and "Opt Type" subtracts
		/// it, so base 200 with band 5 gives 210.00 and 190.00, and a zero result shows "-".
		/// </summary>
		void UppLowCircuit(PaintCellArgs e, string s)
		{
			int bandPer;
			bool ok = Int32.TryParse(ExData.LiveScannerData.GetPriceBand(token), out bandPer);
			if (bandPer == 0)
			{
				e.CellValue = "-";
				return;
			}
			float LTP;
			ok = float.TryParse(Data.Symbol.Value(token, "MF Quantity "), out LTP);
			float UC = 0;
			if ((s == "Expiry Date"))
			{
				UC = (LTP + ((LTP * bandPer) / 100));
			}
			else if ((s == "Opt Type"))
			{
				UC = (LTP - ((LTP * bandPer) / 100));
			}
			if (UC == 0)
			{
				e.CellValue = ("-");
				return;
			}
			e.CellValue = UC.ToString("N2");
		}

		/// <summary>
		/// Args carries the boxed token handed to the form.
		/// </summary>
		protected override void SetText()
		{
			if (Args == null) return;
			this.ChangeSymbol((int) Args);
		}

		/// <summary>
		/// At or above the allowed count this shows a message and returns true; otherwise it
		/// returns true only when args equals the current token.
		/// </summary>
		public override bool Accept(object args)
		{
			if (Core.FeatureMaster.DQCount >= Core.FeatureMaster.TotalDetailQuote)
			{
				System.Windows.Forms.DialogResult dr = Core.ConfirmBox.Show("Detailed Quote cannot be opened more than the allowed number of times.");
				return true;
			}

			if (args == null) return false;
			return ((token == (int) args));
		}

		/// <summary>
		/// Caption is the localized "DQSetCaption" text, then market name and symbol name, each
		/// joined by "- ".
		/// </summary>
		void SetCaption()
		{
			var caption = Strings.Strings.Get("DQSetCaption") + "- ";
			caption = caption + Symbols.Symbols.MarketName(token) + "- ";
			this.Text = caption + Symbols.Symbols.Name(token);
		}

		/// <summary>
		/// Reverses the OnLoad and ChangeSymbol registrations: lowers the shared count, drops the
		/// token from WL.TList and removes the quote-update handler.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			Core.FeatureMaster.DQCount--;
			
			WL.TList.RemoveToken(token);
			Core.EventManager.Remove("Update-Quote-Data", new Core.EventManager.CommandEventHandler(UpdateSym));

			base.OnClosing(e);
		}

		/// <summary>
		/// CancelButton is set to btnOK, so the form's cancel key also triggers Go.
		/// </summary>
		void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtSymbol = new System.Windows.Forms.TextBox();
			this.tbnSymSelection = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtSymbol);
			this.panel1.Controls.Add(this.tbnSymSelection);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(292, 26);
			this.panel1.TabIndex = 0;
			// 
			// txtSymbol
			// 
			this.txtSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.txtSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.txtSymbol.Location = new System.Drawing.Point(3, 2);
			this.txtSymbol.Name = "txtSymbol";
			this.txtSymbol.Size = new System.Drawing.Size(189, 20);
			this.txtSymbol.TabIndex = 2;
			this.txtSymbol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyUp);
			this.txtSymbol.LostFocus += new System.EventHandler(this.txtSymbol_LostFocus);
			// 
			// tbnSymSelection
			// 
			this.tbnSymSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbnSymSelection.Location = new System.Drawing.Point(197, 1);
			this.tbnSymSelection.Name = "tbnSymSelection";
			this.tbnSymSelection.Size = new System.Drawing.Size(26, 23);
			this.tbnSymSelection.TabIndex = 1;
			this.tbnSymSelection.Text = "...";
			this.tbnSymSelection.UseVisualStyleBackColor = true;
			this.tbnSymSelection.Click += new System.EventHandler(this.tbnSymSelection_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(231, 1);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(53, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "Go";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 26);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(292, 240);
			this.panel2.TabIndex = 1;
			// 
			// FrmCTXDetailedView
			// 
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Text = "Detail Quote";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Expects yyyyMMdd; strings shorter than eight characters give "-", and characters past
		/// the eighth are ignored.
		/// </summary>
		string GetDateFormat(string date)
		{
			if ((date == "") || date.Length < 8)
			{
				return "-";
			}
			var year = date.Substring(0, 4);
			var month = date.Substring(4, 2);
			var day = date.Substring(6, 2);
			var newdate = day + "-" + month + "-" + year;
			return newdate;
		}

        /// <summary>
        /// On OK, stages the chosen token and shows its name, series and market, then moves focus
        /// to Go; the change takes effect only through btnOK_Click.
        /// </summary>
        void tbnSymSelection_Click(System.Object sender, System.EventArgs e)
		{
            var dlg = SDlg.SymbolsSelectionDialog.Instance(true);
            if (dlg.ShowDialog() != DialogResult.OK) return;
            temptok = dlg.Token;
			var ser = Symbols.Symbols.Series(temptok);
			var maket = Symbols.Symbols.MarketName(temptok);
			this.txtSymbol.Text = (dlg.TickerName + "  " + ser + "  " + maket);
			var temp = btnOK.Focus();
		}

		/// <summary>
		/// Applies the staged token; ChangeSymbol ignores 0, so an unmatched entry leaves the view
		/// unchanged.
		/// </summary>
		void btnOK_Click(object sender, EventArgs e)
		{
			this.ChangeSymbol(temptok);
		}

		/// <summary>
		/// Tokens 0 or below are ignored; the old token is removed from WL.TList before the new one
		/// is added, then the caption and grid refresh, and any exception is logged.
		/// </summary>
		void ChangeSymbol(int tk)
		{
			try
			{
				if (tk <= 0) return;

                WL.TList.RemoveToken(token);
				this.token = tk;
				WL.TList.AddToken(token);

				SetCaption();
				this.tbl.InvalidateTable();
			}
			catch (Exception e)
			{
				AppLogs.Logs.Write(e, "FrmCTXDetailedView.ChangeSymbol - Failed to change symbol");
			}
		}

		/// <summary>
		/// Enter resolves the typed text into temptok first, then applies it as Go would.
		/// </summary>
		void txtSymbol_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == System.Windows.Forms.Keys.Enter) {
			    this.txtSymbol_LostFocus(sender, e);
			    this.btnOK_Click(sender, e);
			}
		}

		/// <summary>
		/// Needs an exact key match after trimming and upper-casing; on no match temptok is reset
		/// to 0, and empty text returns early without resetting it.
		/// </summary>
		void txtSymbol_LostFocus(object sender, EventArgs e)
		{
			var textToSend = this.txtSymbol.Text.Trim().ToUpper();
			if (textToSend == "") return;
			if (AllSymList != null)
			{
				if (AllSymList.ContainsKey(textToSend))
				{
					temptok = AllSymList[textToSend];
					var temp = btnOK.Focus();
					return;
				}
			}
			temptok = 0;
		}
	}
}
