/*
 * Shows a six-row market-depth table for one symbol token and repaints it whenever depth data
 * arrives. Every constructor runs Init, which builds the table and subscribes to the depth-update
 * and symbol-selection events. The constructors that take a token then hook up the right-click
 * menu and load that token. SymbolChanged is the one path for switching symbols: it releases the
 * MBP reference on the old token and adds one on the new token. Cell text is fetched on demand in
 * tbl_PaintCell, and OnHandleDestroyed releases the reference and unsubscribes the handlers.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using AppLogs;
using Core;
using Data;
using Strings;
using Symbols;
using Core.Table;
using Controls;
using SDlg;

namespace Prog{
	public class FrmCTXMBP : WndFrame {
		readonly SymCMenu _cMenuSym = new SymCMenu();
		const bool DisableItems = false;
		readonly bool ISSYMBOLVIEW;
		Table _tbl;
		readonly string _workSpace = "";
		TableManager _tm;
        public int token;
        readonly bool _isSearchPnl;
        readonly TableColumn[] cols = { 
			new TableColumn("TblSymbol", 55, 0, true, true),
			new TableColumn("Bid", 70, 1, true, true, TableDefaults.BidLight, TableDefaults.BidDark),
			new TableColumn("Size", 65, 2, true, true, TableDefaults.BidLight, TableDefaults.BidDark),
			new TableColumn("Ask", 70, 3, true, true, TableDefaults.AskLight, TableDefaults.AskDark),
			new TableColumn("Ask2", 70, 4, true, true, TableDefaults.AskLight, TableDefaults.AskDark),
			new TableColumn("Correction", 55, 5, true, true)};
        /// <summary>
        /// The same columns as cols but wider; InitializeTable uses this set when the form is a
        /// search panel.
        /// </summary>
        readonly TableColumn[] cols1 = {
			new TableColumn("TblSymbol", 95, 0, true, true),
			new TableColumn("Bid", 105, 1, true, true, TableDefaults.BidLight, TableDefaults.BidDark),
			new TableColumn("Size", 95, 2, true, true, TableDefaults.BidLight, TableDefaults.BidDark),
			new TableColumn("Ask", 105, 3, true, true, TableDefaults.AskLight, TableDefaults.AskDark),
			new TableColumn("Ask2",105, 4, true, true, TableDefaults.AskLight, TableDefaults.AskDark),
			new TableColumn("Correction", 70, 5, true, true)};
		readonly FrmCTXSnapQuote FrmCTXsnapMBP;
		/// <summary>
		/// The depth key (MBP) each price and size column shows.
		/// </summary>
		static readonly Dictionary<string, string> DepthKeys = new Dictionary<string, string> {
			{ "Bid", "BID_PRICE" }, { "Size", "BID_QTY" }, { "Ask", "OFR_PRICE" }, { "Ask2", "OFR_QTY" } };

        public FrmCTXMBP(){ Init(); }
        public FrmCTXMBP(string wSpace){ Init(); _workSpace = wSpace; EventManager.Add(_workSpace, SymbolChanged); }
        public FrmCTXMBP(int token){ _isSearchPnl = false; InitMethod(token); }
        /// <summary>
        /// _isSearchPnl is assigned before InitMethod because InitializeTable reads it to choose
        /// between cols and cols1.
        /// </summary>
        public FrmCTXMBP(int token, bool issearch, FrmCTXSnapQuote form){ _isSearchPnl = issearch; InitMethod(token); FrmCTXsnapMBP = form; }
        public FrmCTXMBP(bool isSymView){ ISSYMBOLVIEW = isSymView; Init(); }
        
        void InitMethod(int tok){
			Init();
			
			_tbl.Grid.MouseUp += Grid_MouseClick;
			_tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
			SymbolChanged(tok);
		}
		
		void Grid_MouseClick(object sender, MouseEventArgs e){
			MouseButtons mb = e.Button;
			// A right click copies the shown token into the symbol menu, so the row menu acts on
			// the current symbol.
			if(mb == MouseButtons.Right){ _cMenuSym.selectedToken = token; }
		}
		
		void Init(){
			InitializeTable();
			EventManager.Add(nameof(UpCalls.MCode.MBPUpdate), UpdateMBP);
			EventManager.Add("SetHtSymbol", SymbolChanged);
            Logs.WriteFeatureCount("MarketBook");
		}

		void InitializeTable(){
            _tm = TableManagers.Get(GetType().Name);
            _tbl = _isSearchPnl ? new Table(_tm, cols1) : new Table(_tm, cols);
            _tbl.ItemsFont = new System.Drawing.Font(_tm.ItemsFont.Name, 9.00F, _tm.ItemsFont.Style);
			_tbl.PaintCell += tbl_PaintCell;
			_tbl.RowCount = 6;
			CaptionText = Strings.Strings.Get("FrmCTXMBP");
			AddTableControl(_tbl.Grid);
			// token still holds its default here; SymbolChanged sets selectedToken again once a
			// real token arrives.
			_tbl.selectedToken = token;
			if(!ISSYMBOLVIEW){
				AddToolBarItems(MkToolBar());
			}
		}
		
		public void ChangeSymbol(int t){
			SymbolChanged(t);
		}
		
		public void ReleaseReference(int tok){
			MBP.ReleaseRef(tok);
		}
		
		void SymbolChanged(Object obj){
			if(obj == null){ return; }
			var tok = (int)obj;
			// Tokens below 1 and the token already shown are ignored, so choosing the current
			// symbol again does not add a second reference. For example, while 42 is shown,
			// receiving 42 returns at once, but receiving 57 releases 42, then adds a reference on
			// 57.
			if(tok < 1 || tok == token ){ return; }
			MBP.ReleaseRef(token);
			token = tok;
			SetCaption();
			if(_isSearchPnl && FrmCTXsnapMBP != null){ FrmCTXsnapMBP.Text =  Symbols.Symbols.MarketName(token) + " - " + Symbols.Symbols.Name(token); }
			MBP.AddRef(token);
			_tbl.selectedToken = token;
			_tbl.InvalidateTable();
		}

		ToolStripItem[] MkToolBar(){
			var lstTmp = new List<ToolStripItem>();
			
			var tbSym = new CToolButton("TbSymbols", "TbSymbols", NullEventSource.Source);
			tbSym.Click += SelectSymbol;
			lstTmp.Add(tbSym);

			return lstTmp.ToArray();
		}
		
		void SelectSymbol(object sender, EventArgs e){
			var sd = SymbolsSelectionDialog.Instance(true);
			if(sd.ShowDialog() == DialogResult.OK){ SymbolChanged(sd.Token); }
		}
		
		void UpdateMBP(object obj){
			_tbl.InvalidateTable();
		}

		void tbl_PaintCell(PaintCellArgs e){
			var value = "";
			// Rows 0 to 4 are depth levels read from MBP. Row 5, the last of the six rows, is a
			// bold summary row: Size and Ask show fixed texts, Bid shows the CLOSE value and Ask2
			// the PRICE value, and the other columns stay empty.
			if(e.Row == 5){
				e.TextBold = true;
				e.TextColor = System.Drawing.SystemColors.MenuHighlight;
				switch(e.ID){
					case "Size": value = "MktBkTouch"; break;
					case "Bid": value = Symbol.Value(token, "CLOSE"); break;
					case "Ask": value = "MktBkLastTrade"; break;
					case "Ask2": value = Symbol.Value(token, "PRICE"); break;
				}
			}
			else{ string key; value = MBP.Value(token, e.Row, DepthKeys.TryGetValue(e.ID, out key) ? key : e.ID); }
			e.CellValue = value;
		}
		
		void SetCaption(){
			CaptionText = Strings.Strings.Get("FrmCTXMBP") + @" : " + Symbols.Symbols.MarketName(token) + " - " +
					Symbols.Symbols.Name(token);
		}
		
		/// <summary>
		/// Releases the depth reference taken in SymbolChanged and removes each handler the
		/// constructors added, so events stop calling into a destroyed window.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e){
			MBP.ReleaseRef(token);
			EventManager.Remove(_workSpace, SymbolChanged);
			EventManager.Remove(nameof(UpCalls.MCode.MBPUpdate), UpdateMBP);
			EventManager.Remove("SetHtSymbol", SymbolChanged);
			base.OnHandleDestroyed(e);
		}
	} // end of Class FrmCTXMBP
} // end of namespac Prog
