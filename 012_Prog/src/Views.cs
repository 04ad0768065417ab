/*
 * Three WinForms windows built on the workspace base classes. Views wraps a control that it
 * creates by reflection from a type name in the running assembly, docks it to fill the form and
 * hands the form to Core.WorkSpace. FrmTopStockHistory wraps a single TSHistory control. Both
 * close on Escape. SymbolView lists the tokens of one token's peer group in a Table; it subscribes
 * to four EventManager keys when constructed and removes them when its handle is destroyed, and
 * each grid cell's text and colours are worked out at paint time from per-token data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using ExData;
using Core;
using Core.Table;
using Controls;
using Symbols;
using Data;
using Strings;
using AppLogs;

namespace Prog
{
	/// <summary>
	/// Workspace form whose only child is the control built by one of the static Show overloads;
	/// Accept returns true for any args.
	/// </summary>
	public class Views:WSForm
	{
		/// <summary>
		/// Win32 key-up message id; ProcessKeyPreview compares against it so Escape acts on key
		/// release.
		/// </summary>
		const int WM_KEYUP = 0x0101;


		public Views()
		{
		}
		
		 /// <summary>
		 /// The type name is built as assembly name + the separator string from Strings.Get + type,
		 /// and the parameterless constructor is used; args here only feed the WorkSpace.Accepted
		 /// check. Any exception is logged and swallowed, so the caller gets no signal of failure.
		 /// </summary>
		 public static void Show(string type, string caption, Rectangle bounds, object args)
		 {
			// If WorkSpace.Accepted returns true, no new form or control is created.
			if(Core.WorkSpace.Accepted(Strings.Strings.Get ("44064"), args)) return;
				
			try
			{
				Assembly assembly = Assembly.GetExecutingAssembly();
				string nsp = assembly.GetName().Name;
				// CreateInstance gives null for an unknown type name, and the as cast gives null
				// for a type that is not a Control; both cases return quietly.
				Control ctrl = assembly.CreateInstance(nsp + Strings.Strings.Get ("12032") + type) as Control;
				if(ctrl == null) return;
				Views views = new Views();
				ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
				// Rectangle.Empty means the caller passed no bounds, so the form keeps its default
				// size and place.
				if(bounds != System.Drawing.Rectangle.Empty) views.Bounds = bounds;
				views.Controls.Add(ctrl);
				views.Text = caption;
				// The method does not show the form itself; it is handed to the workspace
				// instance.
				Core.WorkSpace.Instance.Add(views);
			}catch(Exception exx) { Logs.Write(exx); }
		}

		/// <summary>
		/// Escape closes the form, but the message is still passed to the base so child controls
		/// also see it.
		/// </summary>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == WM_KEYUP)
			{
				// For WM_KEYUP the WParam carries the virtual-key code, which maps directly onto
				// Keys.
				System.Windows.Forms.Keys key = (System.Windows.Forms.Keys) m.WParam;
				if(key == System.Windows.Forms.Keys.Escape) Close();
			}			
    		return base.ProcessKeyPreview(ref m);
		}


		/// <summary>
		/// Shorthand for the first Show overload with no bounds and null args.
		/// </summary>
		public static void Show(string type, string caption)
		{
			Show(type, caption, Rectangle.Empty, null);
		}

		/// <summary>
		/// Unlike the first Show overload, this one does not consult WorkSpace.Accepted and passes
		/// args to the created control's constructor.
		/// </summary>
		public static void Show(string type, object[] args, string caption, Rectangle bounds)
		{
			try
			{
				Assembly assembly = Assembly.GetExecutingAssembly();
				string nsp = assembly.GetName().Name;
				// ignoreCase true lets the type name match regardless of case; args choose which
				// constructor runs.
				Control ctrl = assembly.CreateInstance(nsp + Strings.Strings.Get ("12032") + type, true, BindingFlags.CreateInstance, null, args, null, null) as Control;
				if(ctrl == null) return;
				Views views = new Views();
				ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
				
				if(bounds != System.Drawing.Rectangle.Empty) views.Bounds = bounds;
				
				views.Controls.Add(ctrl);
				views.Text = caption;
				Core.WorkSpace.Instance.Add(views);
			}catch(Exception exx) { Logs.Write(exx); }
		}
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Views
			// 
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(284, 264);
			this.Name = Strings.Strings.Get ("44064");
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Accepts any args.
		/// </summary>
		public override bool Accept(object args) { return true; }
}


/// <summary>
/// Workspace form that hosts one TSHistory control filling its client area; both Accept overloads
/// return true.
/// </summary>
public class FrmTopStockHistory: WSForm
{
	readonly TSHistory TSH;
	
	public FrmTopStockHistory()
	{
		InitializeComponent();
		// Set after InitializeComponent, so this caption replaces the Text the designer code
		// assigns.
		Text = Strings.Strings.Get ("44123");
		TSH = new TSHistory();
		TSH.Dock= System.Windows.Forms.DockStyle.Fill;
		this.Controls.Add(TSH);
	}
	public override bool Accept(object args) { return true; }
	public override bool Accept(Core.IEventSource src) { return true; }

	const int WM_KEYUP = 0x0101;
    /// <summary>
    /// Same Escape-on-key-up handling as Views.
    /// </summary>
    protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
    {
		if(m.Msg == WM_KEYUP)
		{
			System.Windows.Forms.Keys key = (System.Windows.Forms.Keys) m.WParam;
			if(key == System.Windows.Forms.Keys.Escape) Close();
		}			
    	return base.ProcessKeyPreview(ref m);
    }

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if ( components != null )
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	
	#region Windows Form Designer generated code

	private System.ComponentModel.IContainer components;


	private void InitializeComponent()
	{
		this.SuspendLayout();
		// 
		// FrmTopStockHistory
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(247, 257);
		this.Name = Strings.Strings.Get ("44075");
		this.Text = Strings.Strings.Get ("44112");
		this.ResumeLayout(false);
	}
	#endregion
}

/// <summary>
/// Grid view of the peer group of a given token, with optional sorting, context menu and per-cell
/// colouring.
/// </summary>
public class SymbolView: WndFrame
{
	#region Variables
	/// <summary>
	/// Used here only to ask whether a token's volume is unusual when painting the volume column.
	/// </summary>
	readonly SecCmenu cMenuInd = new SecCmenu();
	readonly SymCMenu cMenuSym = new SymCMenu();
	/// <summary>
	/// Set by the Load handler; row selections raised before that, for example while the rows are
	/// first filled, are ignored.
	/// </summary>
	bool isLoaded=false;
	/// <summary>
	/// Only the second constructor sets this; when true, selecting a row invokes the 20330 key with
	/// the row's token, the same key InitProcess subscribes SymbolViewChanged to.
	/// </summary>
	readonly bool ISPEERVIEW;

	/// <summary>
	/// Last price painted for each token, compared with the next paint to choose tick up or down
	/// colours.
	/// </summary>
	readonly Dictionary<int, float> pprice = new Dictionary<int, float>();

	Table tbl = null;
	TableManager tm = null;
	/// <summary>
	/// Starts at 0, so LoadSymbol(0) returns at once and leaves the grid empty and the caption
	/// unset.
	/// </summary>
	int token = 0;
	readonly RowVector rowVector = new RowVector();
	
	/// <summary>
	/// Saved sort column id and order, reapplied by Inittbl_SortColumn after rows are reloaded.
	/// </summary>
	string scID = Strings.Strings.Get ("9103");
	int so = 1;
	private System.ComponentModel.IContainer components;

	#endregion
	
	#region Constructor
	/// <summary>
	/// Compact six-column layout with a table manager keyed by this type's name; no initial sort is
	/// applied and ISPEERVIEW stays false.
	/// </summary>
	public SymbolView(int t):base()
	{
		InitializeComponent();
		InitalizeTable2();	
		InitProcess();
		LoadSymbol(t);
	}

	/// <summary>
	/// Full column layout with the default table manager; the saved sort is applied once the first
	/// peer group is loaded.
	/// </summary>
	public SymbolView(bool isSymView, int t):base()
	{
		ISPEERVIEW = isSymView;
		InitializeComponent();
		InitalizeTable();
		InitProcess();
		LoadSymbol(t);
		Inittbl_SortColumn();
	}

	private void InitalizeTable2()
	{
		TableColumn[] tColumns = {
									 new TableColumn(Strings.Strings.Get("7505"),   	150, 0, true, false),
									 new TableColumn(Strings.Strings.Get("8740"),       30, 1, true, false),
									 new TableColumn(Strings.Strings.Get("8753"),     	15, 2, true, false),
									 new TableColumn(Strings.Strings.Get("8837"),    	65, 3, true, TableDefaults.PriceLight,TableDefaults.PriceDark),
									 new TableColumn(Strings.Strings.Get("9709"),    	30, 4, true),
									 new TableColumn(Strings.Strings.Get("8869"),    	65, 5, true, true),
								 };
		tm = TableManagers.Get(this.GetType().Name);
		tbl = new Table(tm, tColumns);
		tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
		tbl.DoubleClick+=new Table.OnCellDoubleClick(tbl_DoubleClick);
		tbl.SortColumn += new Table.OnSortColumn(tbl_SortColumn);
		tbl.RowSelectionChanged += new Table.OnRowSelectionChanged(tbl_RowSelectionChanged);
		// Both layouts share the same symbol context menu, whose selectedToken is kept in step
		// with row selection.
		tbl.ContextMenuStripRow = cMenuSym.MkMenu();
		tbl.AllowRowSelect = true;
		AddTableControl(tbl.Grid);
	}
	
	#endregion
	
	#region Methods
	private void SymbolView_Load(object sender, EventArgs e)
	{
		isLoaded = true;
	}
	
	/// <summary>
	/// Reloads the grid for the token in obj and then reapplies the saved sort.
	/// </summary>
	private void SymbolViewChanged(object obj)
	{
		LoadSymbol(obj);
		Inittbl_SortColumn();
	}
	
	/// <summary>
	/// Two keys only repaint the grid, two reload it for a new token; OnHandleDestroyed removes the
	/// same four keys.
	/// </summary>
	private void InitProcess()
	{
		EventManager.Add(Strings.Strings.Get ("7103"), new Core.EventManager.CommandEventHandler(UpdateSymbol));
		EventManager.Add(Strings.Strings.Get ("20330"), new Core.EventManager.CommandEventHandler(SymbolViewChanged));
		EventManager.Add(Strings.Strings.Get ("7183"), new Core.EventManager.CommandEventHandler(UpdateSymbol));
		EventManager.Add(Strings.Strings.Get ("20365"), new Core.EventManager.CommandEventHandler(SymbolViewChanged));
	}
	
	private void InitalizeTable()
	{
		TableColumn[] tColumns = {
									
									 new TableColumn(Strings.Strings.Get("7514"),  65, 0, false, false),
									 new TableColumn(Strings.Strings.Get("9649"),  65, 1, false, false),
									 new TableColumn(Strings.Strings.Get("7505"),  150, 2, true, false),
									 new TableColumn(Strings.Strings.Get("8740"),   30, 3, true, false),
									 new TableColumn(Strings.Strings.Get("8753"),   15, 4, true, false),
									 new TableColumn(Strings.Strings.Get("8837"),   65, 5, true, TableDefaults.PriceLight,TableDefaults.PriceDark),
									 new TableColumn(Strings.Strings.Get("8713"),   65, 6, true),
									 new TableColumn(Strings.Strings.Get("9709"),   30, 7, true),
									 new TableColumn(Strings.Strings.Get("9378"),   65, 8, true, true),
									 new TableColumn(Strings.Strings.Get("8869"),   65, 9, true, true),
									 new TableColumn(Strings.Strings.Get("9103"),   65, 10, true, true),
									 new TableColumn(Strings.Strings.Get("9174"),   65, 11, true),
									 new TableColumn(Strings.Strings.Get("9151"),   65, 12, true, true),
									 new TableColumn(Strings.Strings.Get("9126"),   65, 13, true, true),
									 new TableColumn(Strings.Strings.Get("28658"),  65, 14, true, true),
									 new TableColumn(Strings.Strings.Get("28449"), 65, 15, true, true),
									 new TableColumn(Strings.Strings.Get("28476"), 65, 16, true, true),
									 new TableColumn(Strings.Strings.Get("9310"), 65, 17, true, true),
									 new TableColumn(Strings.Strings.Get("8991"), 70, 18, true, TableDefaults.VolumeLight, TableDefaults.VolumeDark),
								 };
		tm = Core.Table.TableManagers.Get();
		tbl = new Core.Table.Table(tm, tColumns);
		tbl.PaintCell += new Core.Table.Table.OnPaintCell(tbl_PaintCell);
		tbl.DoubleClick+=new Core.Table.Table.OnCellDoubleClick(tbl_DoubleClick);
		tbl.SortColumn += new Core.Table.Table.OnSortColumn(tbl_SortColumn);
		tbl.RowSelectionChanged += new Core.Table.Table.OnRowSelectionChanged(tbl_RowSelectionChanged);
		tbl.ContextMenuStripRow = cMenuSym.MkMenu();
		tbl.FillLastColumn = false;
		tbl.AllowRowSelect = true;
		AddTableControl(tbl.Grid);
	}

	/// <summary>
	/// rowVector maps a display row to its token, which is passed to the context menu, the table
	/// and, in a peer view, the event.
	/// </summary>
	private void tbl_RowSelectionChanged(int rowIndex)
	{
		if(!isLoaded) return;
		if(rowIndex < 0) return;
		int tok = rowVector.Token(rowIndex);
		cMenuSym.selectedToken = tok;
		tbl.selectedToken = tok;
		if(ISPEERVIEW) EventManager.Invoke(Strings.Strings.Get ("20330"),tok);
	}

	/// <summary>
	/// Empty sort ids are ignored. The four listed ids, the leading columns of the full layout, go
	/// through ASort; every other column goes through NSort. The chosen id and order are saved for
	/// later reloads.
	/// </summary>
	private void tbl_SortColumn()
	{		
		scID = tbl.SortColumnId;
		if(scID == null || scID.Trim() == "") return;
		so = tbl.SortOrderColumn;
			if(scID == Strings.Strings.Get("7514") || scID == Strings.Strings.Get("7505") || scID == Strings.Strings.Get("8740") || scID == Strings.Strings.Get("8753"))
				 rowVector.ASort(scID, so);
			else rowVector.NSort(scID, so);
	}
	
	/// <summary>
	/// Uses the saved scID and so, then repaints because the row order may have changed.
	/// </summary>
	private void Inittbl_SortColumn()
	{
	    if(scID == null || scID.Trim() == "") return;
	    if(scID == Strings.Strings.Get("7514") || scID == Strings.Strings.Get("7505") || scID == Strings.Strings.Get("8740") || scID == Strings.Strings.Get("8753"))
	         rowVector.ASort(scID, so);
	    else rowVector.NSort(scID, so);
		tbl.InvalidateTable();
	}
	
	/// <summary>
	/// Guards against header clicks (negative row) and an empty grid before looking up the token.
	/// </summary>
	private void tbl_DoubleClick(int rowIndex)
	{
		if(rowIndex < 0 ||rowVector == null ||rowVector.Count == 0) return;
		int tok = rowVector.Token(rowIndex);
		cMenuSym.DoubleClickEvent(tok);
	}
	

	/// <summary>
	/// Repaints on the UI thread because the event may arrive on another thread; obj is not used.
	/// </summary>
	private void UpdateSymbol(object obj)
	{
		if(this.InvokeRequired)
		{	this.Invoke(new MethodInvoker(delegate{
				tbl.InvalidateTable();
			}));}
		else{
			tbl.InvalidateTable();
		}
	}
	
	/// <summary>
	/// tt is parsed from its string form, and text that does not parse gives 0. A token equal to
	/// the current one is a no-op, so resending it does not reload. A null tt throws inside the try
	/// and is only logged.
	/// </summary>
	private void LoadSymbol(object tt)
	{
		try
		{
			int t=0;
			int.TryParse(tt.ToString(), out t);
			if(token == t) return;
			token = t;
			rowVector.ClearTokens();
			int mkt = Symbols.Symbols.MarketID(token);
			int pgId = Symbols.Symbols.PeerGroupId(mkt, token);
			List<int> lst = Symbols.Symbols.PeerGroupList(mkt, pgId);
			
			this.CaptionText = Strings.Strings.Get("44154") + Symbols.Symbols.MarketName(token) + Strings.Strings.Get("12032") + Symbols.Symbols.Name(token);
			// With no peer list the vector is already cleared, so the grid is set to zero rows.
			if(lst == null || lst.Count == 0)
			{
				if(this.InvokeRequired)
				{this.Invoke(new MethodInvoker(delegate{
					tbl.RowCount = rowVector.Count;
					tbl.InvalidateTable();
				}));
				}else {
				tbl.RowCount = rowVector.Count;
				tbl.InvalidateTable();
			}
			}else
			{
				foreach(int tok in lst)
				{
					// Zero tokens are skipped; a list of 12, 0, 34 yields two rows.
					if(tok != 0) rowVector.Add(tok);
				}
				if(this.InvokeRequired)
				{this.Invoke(new MethodInvoker(delegate{
					tbl.RowCount = rowVector.Count;
					tbl.InvalidateTable();
				}));
				}else {
				tbl.RowCount = rowVector.Count;
				tbl.InvalidateTable();
				}
			}
		}catch(Exception e)
		{
			Logs.Write(e, Strings.Strings.Get("44189"));
		}
	}

	
	/// <summary>
	/// Runs for every visible cell, so all lookups here happen on each repaint. val is the symbol's
	/// 8869 field and drives the row fill colours.
	/// </summary>
	private void tbl_PaintCell(PaintCellArgs e)
	{
		if(rowVector == null ||rowVector.Count == 0) return;
		int tok = rowVector.Token(e.Row);
		float val = 0.0f;
		float val1 = 0.0f;
		
		float.TryParse(Data.Symbol.Value(tok, Strings.Strings.Get ("8869")), out val);
		// Threshold fills apply only when val is nonzero and not -100 and the 44212 field matches.
		// The checks run top down: if ChgPerHigh were 5 and ChgPerHigh2 3, a val of 4 fails the
		// first and gets ChgHighColor2.
		if(val != 0 && val != -100)
		{
			if(Data.Symbol.Value(tok, Strings.Strings.Get("44212")) == Strings.Strings.Get("15956")) 
			{
				if (val >= Convert.ToSingle(LoginManager.ChgPerHigh)) e.FillColor = LoginManager.ChgHighColor;
				else
					if(val >= Convert.ToSingle(LoginManager.ChgPerHigh2)) e.FillColor = LoginManager.ChgHighColor2;
				else
					if(val <= Convert.ToSingle(LoginManager.ChgPerLow2)) e.FillColor = LoginManager.ChgLowColor2;
				else
					if(val <= Convert.ToSingle(LoginManager.ChgPerLow)) e.FillColor = LoginManager.ChgLowColor;
			}
		}
		
		// A price band is applied after the threshold fill and can override it: with a band of 10,
		// a val of 12 fills orange and -11 fills blue.
		string priceBand = ExData.LiveScannerData.GetPriceBand(tok);
		if(priceBand != Strings.Strings.Get("8683"))
		{
			if(priceBand != "")
			{
				if(val >= Convert.ToSingle(priceBand)) e.FillColor = System.Drawing.Color.Orange;
				else
					if(val <= -Convert.ToSingle(priceBand)) e.FillColor = System.Drawing.Color.Blue;
			}			
		}
		
		// Chooses the cell text by column id; values that fail to parse show as 0 in the fixed
		// format.
		string cval = "";
		if(e.ID == Strings.Strings.Get ("9103"))
		{
			float.TryParse(ExData.LiveScannerData.GetOYReturn(tok), out val1);
			cval = val1.ToString(Strings.Strings.Get ("8864")) + Strings.Strings.Get ("9331");
		}else
		if(e.ID == Strings.Strings.Get ("9126"))
		{
			float.TryParse(ExData.LiveScannerData.GetD5Return(tok), out val1);
			cval = val1.ToString(Strings.Strings.Get ("8864")) + Strings.Strings.Get ("9331");
		}else
		if(e.ID == Strings.Strings.Get ("9151"))
		{
			float.TryParse(ExData.LiveScannerData.GetMonth1Return(tok), out val1);
			cval = val1.ToString(Strings.Strings.Get ("8864")) + Strings.Strings.Get ("9331");
		}else
		if(e.ID == Strings.Strings.Get ("9174"))
		{
			float.TryParse(ExData.LiveScannerData.GetYTDReturn(tok), out val1);
			cval = val1.ToString(Strings.Strings.Get ("8864")) + Strings.Strings.Get ("9331");
		}else
		if(e.ID == Strings.Strings.Get ("28449"))
		{
			cval = ExData.LiveScannerData.GetW52High(tok); 
			if(cval == Strings.Strings.Get("8683")) cval = Strings.Strings.Get("9267");
		}else
		if(e.ID == Strings.Strings.Get ("28476"))
		{
			cval = ExData.LiveScannerData.GetW52Low(tok); 
			if(cval == Strings.Strings.Get("8683")) cval = Strings.Strings.Get("9267");
		}else
		if(e.ID == Strings.Strings.Get ("28658"))
		{
			// The PE ratio is shown only when the EPS value parses to a nonzero number; otherwise
			// the 9267 text is shown.
			double epsVal = 0.0;
			double.TryParse(ExData.LiveScannerData.GetEPSValue(tok), out epsVal);
			if(epsVal != 0.0)
			{
				string val2 =  ExData.LiveScannerData.GetPERatio(tok);
				if(val2 == Strings.Strings.Get("8683")) 
					cval = Strings.Strings.Get("9267");
				else cval = val2;
			}else cval = Strings.Strings.Get("9267");
		}else
		if(e.ID ==  Strings.Strings.Get("8991"))
		{
			// Blue text marks an unusual volume. Any value other than the 9267 text is reformatted
			// as a long, and unparsable text becomes 0.
			cval = Data.Symbol.Value(tok, (e.ID));
			bool isUnusual =cMenuInd.isunusual(tok);
			if(isUnusual) e.TextColor = System.Drawing.Color.Blue;
			
			if(cval != Strings.Strings.Get ("9267") )
			{
					long vol = 0;
					long.TryParse(cval, out vol);
					cval = vol.ToString(Strings.Strings.Get ("9285"));
			}	
		}else
		{
			cval = Data.Symbol.Value(tok, e.ID);
		}
		
		// For these return columns a price of zero or less, including an unparsable price,
		// replaces the text with the 9405 string. Text equal to the 8683 string is coloured down;
		// anything else except 9405 or 9267 is coloured up.
		float price = 0.0f;
		if(e.ID == Strings.Strings.Get ("9378") ||
			e.ID ==  Strings.Strings.Get ("9103") ||
			e.ID == Strings.Strings.Get ("9174") ||
			e.ID ==  Strings.Strings.Get ("9126") ||
			e.ID ==  Strings.Strings.Get ("9151")
		  )
		{
				float.TryParse(Data.Symbol.Value(tok, Strings.Strings.Get ("8837")), out price);
				if(price <= 0) cval =  Strings.Strings.Get("9405");
				if(cval == Strings.Strings.Get("8683")) e.TextColor =  Core.Table.TableDefaults.ChangeDownColor;
				else
				if(cval !=  Strings.Strings.Get("9405"))
				{
					if(cval !=  Strings.Strings.Get("9267"))
					e.TextColor =  Core.Table.TableDefaults.ChangeUpColor;
				}
		}

		
		// The stored price is updated on every paint. If 100 is painted and then 101, the cell
		// shows TickUp; a repaint at 101 has no tick colour. The first paint compares with 0, so a
		// positive price starts as TickUp.
		if(e.ID ==  Strings.Strings.Get ("8837"))
		{
			float tick = 0.0f, prevTick = 0.0f;
			float.TryParse(cval, out tick);
			if(pprice.ContainsKey(tok))
			{
				prevTick = pprice[tok];
				pprice[tok] = tick;
			} else pprice.Add(tok, tick);
			
			if(tick > prevTick)
			{
				e.FillColor = Core.Table.TableDefaults.TickUp;
				e.TextColor = System.Drawing.Color.Black;
			}
			else
				if(tick < prevTick) 
			{
					e.FillColor = Core.Table.TableDefaults.TickDown;
					e.TextColor = System.Drawing.Color.Black;
			}
		}
			
		e.CellValue = cval;
	}
	
	/// <summary>
	/// Removes the four keys added in InitProcess before the base handling runs.
	/// </summary>
	protected override void OnHandleDestroyed(EventArgs e)
	{
		Core.EventManager.Remove(Strings.Strings.Get ("7103"), new Core.EventManager.CommandEventHandler(UpdateSymbol));
		Core.EventManager.Remove(Strings.Strings.Get ("20330"), new Core.EventManager.CommandEventHandler(SymbolViewChanged));
		Core.EventManager.Remove(Strings.Strings.Get ("7183"), new Core.EventManager.CommandEventHandler(UpdateSymbol));
		Core.EventManager.Remove(Strings.Strings.Get ("20365"), new Core.EventManager.CommandEventHandler(SymbolViewChanged));
		base.OnHandleDestroyed(e);
	}
	#endregion
	#region Windows Form Designer generated code
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if ( components != null )
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	
	/// <summary>
	/// Wires Load to SymbolView_Load, which is what enables row-selection handling.
	/// </summary>
	private void InitializeComponent()
	{
		this.SuspendLayout();
		// 
		// SymbolView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Name = Strings.Strings.Get ("44225");
		this.Load += new System.EventHandler(this.SymbolView_Load);
		this.ResumeLayout(false);
	}
	#endregion
}
}
