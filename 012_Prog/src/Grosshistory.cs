/*
 * Fetches daily records for a date range and a rank range from the data server, either across a
 * whole market or for one instrument, and shows them in a table. button2_Click checks the inputs,
 * copies them into the load* fields and starts the BackgroundWorker. LoadSymInfo runs on the
 * worker thread: it downloads text, splits it into lines and tab-separated columns, and leaves the
 * result in loadedData and loadedTok. bw_RunWorkerCompleted, back on the UI thread, copies that
 * result into gddldata and gddtok, rebuilds the table for the current mode and sets its row count.
 * Gdtbl_PaintCell then fills each cell on demand, and chksym switches between market mode and
 * single-symbol mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prog
{
	public class Grosshistory : Core.WndFrame
	{	
		
		readonly Controls.SymCMenu cMenuSym=new Controls.SymCMenu();
		/// <summary>
		/// Used by TableCreation in market mode, while col1 holds the same six definitions for
		/// TableCreation1. The column ID strings are what Gdtbl_PaintCell compares e.ID against, so
		/// renaming one here means changing it there too.
		/// </summary>
		readonly Core.Table.TableColumn[] col=new[] {
		                                             new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(16007),80,0,true,true),
                                         			 new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(16052),190,1,true,false),
                                         			 new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(16016),80,2,true,true),
                                         			 new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(16045),80,3,true,true),
                                         			 new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(13091),65,4,true,true),
                                         			 new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(16075),80,5,true,true)
                                                                                         };
		readonly Core.Table.TableColumn[] col1=new[] {
		                                              new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(16007),80,0,true,true),
                                         			  new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(16052),190,1,true,false),
                                         			  new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(16016),80,2,true,true),
                                         			  new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(16045),80,3,true,true),
                                         			  new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(13091),65,4,true,true),
                                         			  new Core.Table.TableColumn(KeyNamesPool.QuoteMenuItem(16075),80,5,true,true)
                                                                                         };
		/// <summary>
		/// One parsed row. In market mode name is the resolved instrument name, or the raw column
		/// text if no token matched; in symbol mode every row gets the chosen instrument's name.
		/// </summary>
		public class GrossDlyData
		{
			public string Date;
			public double Gdd;
			public float Gddper;
			public string name;
			public long Vol;
			public double Totoi;
			
			public GrossDlyData(string d,double g,long v,float per,string nam,double oi)
			{
				Date=d;
				Gdd=g;
				Vol=v;
				Gddper=per;
				name=nam;
				Totoi=oi;
			}
		}
		
		/// <summary>
		/// Runs LoadSymInfo off the UI thread; both constructors attach its handlers.
		/// </summary>
		readonly BackgroundWorker bw;
		/// <summary>
		/// Keyed by the index of the source line in the downloaded text. gddtok lists those keys in
		/// display order, so table row r shows gddldata[gddtok[r]]. Keys can skip numbers when
		/// lines are dropped.
		/// </summary>
		readonly Dictionary<int,GrossDlyData> gddldata;
		readonly List<int> gddtok;
		Core.Table.Table Gddtbl;
		/// <summary>
		/// fr and to are parsed from txtfrom and txtto on the UI thread, then read by LoadSymInfo
		/// when it builds the query.
		/// </summary>
		int fr;
		DateTime ltddate;
		/// <summary>
		/// Market id taken from cbMarket. Used to fetch the last trading date and to resolve row
		/// names to tokens.
		/// </summary>
		int mid;

		
		int symtoken;
		Core.Table.TableManager tm;

		int to;
		/// <summary>
		/// Set by LoadSymInfo in symbol mode; the symbol-mode click, selection and chart handlers
		/// all act on this single token.
		/// </summary>
		int token;
		ToolStripStatusLabel tslblProgress;
		readonly bool isDetWorkspace=true;
		/// <summary>
		/// Snapshot of control values taken before RunWorkerAsync, so the worker thread never reads
		/// the controls themselves.
		/// </summary>
		bool loadSym;
		DateTime loadFrom;
		DateTime loadTo;
		string loadSymText;
		/// <summary>
		/// Hand-off from the worker to the completion handler. It stays null when LoadSymInfo
		/// returns early, and the handler then keeps the old rows.
		/// </summary>
		Dictionary<int,GrossDlyData> loadedData;
		List<int> loadedTok;

		System.ComponentModel.IContainer components;
		Core.CTableLayoutPanel tableLayoutPanel1;
		System.Windows.Forms.DateTimePicker dateTimePicker1;
		System.Windows.Forms.DateTimePicker dateTimePicker2;
		Core.CLabel label1;
		Core.CLabel label2;
		Core.CPanel panel2;
		System.Windows.Forms.Button button1;
		System.Windows.Forms.Button button2;
		Core.CFlowLayoutPanel flowLayoutPanel1;
		Core.CLabel label3;
		System.Windows.Forms.TextBox txtfrom;
		Core.CLabel label4;
		System.Windows.Forms.TextBox txtto;
		System.Windows.Forms.ComboBox cbMarket;
		System.Windows.Forms.TextBox txtsymbol;
		System.Windows.Forms.ErrorProvider errorProvider1;
		Core.CCheckBox chksym;
		Core.CTableLayoutPanel tableLayoutPanel2;
		System.Windows.Forms.StatusStrip img;
		Core.CPanel pnlChart;
		
		/// <summary>
		/// symtoken stays 0 here; the overload below sets it before Fillvalues later calls
		/// SetSymText.
		/// </summary>
		public Grosshistory()
		{			
			InitializeComponent();
			gddldata=new Dictionary<int,GrossDlyData>();
			gddtok=new List<int>();
			TableCreation();
			AutoFillSymbols();
			Imageload();
			img.Visible=false;
			ToolBarVisible = false;
			bw = new BackgroundWorker();
			bw.RunWorkerCompleted+=bw_RunWorkerCompleted;
			bw.DoWork+=bw_DoWork;
		}

		/// <summary>
		/// symtoken must be assigned before OnLoad runs, because Fillvalues passes it to SetSymText
		/// to prefill txtsymbol.
		/// </summary>
		public Grosshistory(int t)
		{			
			InitializeComponent();
			gddldata=new Dictionary<int,GrossDlyData>();
			gddtok=new List<int>();
			symtoken=t;
			TableCreation();
			AutoFillSymbols();
			Imageload();
			img.Visible=false;
			ToolBarVisible = false;
			bw = new BackgroundWorker();
			bw.RunWorkerCompleted+=bw_RunWorkerCompleted;
			bw.DoWork+=bw_DoWork;
		}
		
		/// <summary>
		/// Static, so every instance shares it. AutoFillSymbols replaces it with the name-to-token
		/// map, and LoadSymInfo resolves the typed symbol text through it.
		/// </summary>
		static Dictionary<string, int> AllSymList = new Dictionary<string, int>();

		/// <summary>
		/// Adds the progress label to the img strip. button2_Click shows the strip and
		/// bw_RunWorkerCompleted hides it again.
		/// </summary>
		void Imageload()
		{
            System.Drawing.Image img1 = Images.Images.Get(KeyNamesPool.QuoteMenuItem(15091));
			tslblProgress = new ToolStripStatusLabel(KeyNamesPool.QuoteMenuItem(15114), img1) { ImageScaling = ToolStripItemImageScaling.SizeToFit, Font = new Font(KeyNamesPool.QuoteMenuItem(6506), 8, FontStyle.Bold), ImageAlign = ContentAlignment.MiddleRight, TextImageRelation = TextImageRelation.ImageBeforeText, Alignment = ToolStripItemAlignment.Left, Width = 70 };
            img.Items.Add(tslblProgress);
		}
		
		void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Null after an unknown symbol, a failed download or an empty reply. In those cases
			// the previous rows stay, but the table is still rebuilt below.
			if (loadedData != null)
			{
				gddldata.Clear();
				gddtok.Clear();
				foreach (KeyValuePair<int,GrossDlyData> kv in loadedData)
					gddldata[kv.Key] = kv.Value;
				gddtok.AddRange(loadedTok);
				loadedData = null;
				loadedTok = null;
			}
			// The table is picked from chksym as it is now, not from the loadSym snapshot used for
			// the query.
			if(!chksym.Checked)
			{
				TableCreation();
			}
			else
			{
				TableCreation1();
			}

			img.Visible=false;
			// RowCount limits how many rows Gdtbl_PaintCell is asked to fill; InvalidateTable
			// makes the grid repaint with the new data.
			Gddtbl.RowCount = gddldata.Count;
			Gddtbl.InvalidateTable();
		}

		/// <summary>
		/// Copies the map's keys into an array for the autocomplete source. Any exception is logged
		/// and leaves the suggestions unfilled.
		/// </summary>
		void AutoFillSymbols()
		{
			try
			{
				AllSymList = Symbols.Symbols.ScripTokenList;
				string[] sym = new string[AllSymList.Count];
				int i = 0;
				
				foreach (string s in AllSymList.Keys)
				{
					sym[i] = s;
					i++;
				}
				
				txtsymbol.AutoCompleteCustomSource.AddRange(sym);                             
			}
			catch (Exception e)
			{
				AppLogs.Logs.Write(e);
			}
		}
		
		void Gdtbl_EnterHandler(object sender,EventArgs e)
		{		
				txtsymbol.Focus();
		}
		
		void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			LoadSymInfo();
		}
		
		/// <summary>
		/// Loadcmb must run before Fillvalues. Setting SelectedIndex fires
		/// cbMarket_SelectedIndexChanged, which sets mid, and Fillvalues uses mid to fetch the last
		/// trading date.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			txtsymbol.AutoCompleteMode = AutoCompleteMode.Suggest;
			txtsymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
			Loadcmb();
			Fillvalues();
		}
		
		void Loadcmb()
		{
			cbMarket.Items.Clear();
			
			// Entries are added in broker market index order, so SelectedIndex is the index
			// cbMarket_SelectedIndexChanged passes to GetBrokerMktID.
			for (int count=0; Core.UC.GetBrokerMktCount() > count; count++)
			{
				int n=cbMarket.Items.Add(Core.UC.GetMarketName(Core.UC.GetBrokerMktID(count)));
			}
			if (cbMarket != null && cbMarket.Items.Count > 0)
			{
				// The default index is applied only if it is in range. Otherwise nothing is
				// selected and mid stays 0.
				if (cbMarket.Items.Count > Core.LoginManager.SetDefaultExchangeID)
				{
					cbMarket.SelectedIndex = Core.LoginManager.SetDefaultExchangeID;
				}
				txtfrom.Text = KeyNamesPool.QuoteMenuItem(15837);
				txtto.Text = KeyNamesPool.QuoteMenuItem(15842);
				// If the default text does not parse, TryParse leaves fr or to at 0.
				bool valid1 = int.TryParse(txtfrom.Text, out fr);
				bool valid2 = int.TryParse(txtto.Text, out to);
			}
		}

		void Fillvalues()
		{	
			// The end date is capped at the last trading date and the start date at one month
			// before it.
			ltddate = Core.LoginManager.GetLTDateFromServer(mid);
			dateTimePicker2.Value=ltddate;
			dateTimePicker2.MaxDate=ltddate;
			dateTimePicker1.MaxDate=ltddate.AddMonths(-1);
			// isDetWorkspace is readonly and initialised to true, so the window opens in symbol
			// mode. Checking chksym in code also fires chksym_CheckedChanged.
			chksym.Checked=txtsymbol.Enabled=button1.Enabled=isDetWorkspace;
			
			pnlChart.Enabled=chksym.Checked;	
			if (isDetWorkspace)
			{
				SetSymText();
			}
		}
		/// <summary>
		/// Runs on the BackgroundWorker thread and builds the next gddldata and gddtok contents, which
		/// bw_RunWorkerCompleted then copies in and hands to a new table. The query is built from the market rank
		/// range fr..to and the two picked dates, plus the instrument ticker when chksym is
		/// checked.
		/// </summary>
		void LoadSymInfo()
		{
		string url;
			
		string br = "";

			// Both query forms carry the two dates in the same format plus fr and to; symbol mode
			// also appends the ticker.
			if (!loadSym)
			{
				url = KeyNamesPool.QuoteMenuItem(15143) + Core.LoginManager.DataServerIP + KeyNamesPool.QuoteMenuItem(15849) + (loadFrom).ToString(KeyNamesPool.QuoteMenuItem(15259)) + KeyNamesPool.QuoteMenuItem(15276) + (loadTo).ToString(KeyNamesPool.QuoteMenuItem(15259)) + KeyNamesPool.QuoteMenuItem(15936) + fr + KeyNamesPool.QuoteMenuItem(15947) + to;
			}
	
			else
			{
	
				
				// The trimmed text must equal a key of AllSymList exactly. If it does not, the
				// method returns with loadedData still null.
				if (!AllSymList.ContainsKey(loadSymText.Trim()))
				{
					return;
				}
				token = AllSymList[loadSymText.Trim()];
				string ticker = Symbols.Symbols.Ticker(token);
				br = Symbols.Symbols.Name(token);
				// A raw '&' would split the query string, so '&' in the ticker is swapped for '^'
				// before it is appended.
				string ticker1 = ticker.Replace('&', '^');
				url = KeyNamesPool.QuoteMenuItem(15143) + Core.LoginManager.DataServerIP + KeyNamesPool.QuoteMenuItem(15849) + (loadFrom).ToString(KeyNamesPool.QuoteMenuItem(15259)) + KeyNamesPool.QuoteMenuItem(15276) + (loadTo).ToString(KeyNamesPool.QuoteMenuItem(15259)) + KeyNamesPool.QuoteMenuItem(15936) + fr + KeyNamesPool.QuoteMenuItem(15947) + to + KeyNamesPool.QuoteMenuItem(15241) + ticker1;
			}
			Core.CWC wc = new Core.CWC();
			string result;

			try
			{
				// Any download exception is turned into an empty result, which is handled below
				// the same way as an empty reply.
				result = wc.DownloadString(url);
			}
			catch
			{
				result = "";
			}

			if (result.Equals(""))
			{
				return;
			}

			Dictionary<int,GrossDlyData> newData = new Dictionary<int,GrossDlyData>();
			List<int> newTok = new List<int>();
			// Empty entries are removed, so h counts only non-empty lines.
			string[] lines = result.Split(new[] { KeyNamesPool.QuoteMenuItem(15332) }, StringSplitOptions.RemoveEmptyEntries);
			for (int h = 0; h < lines.Length; h++)
			{
				string[] cols = lines[h].Split('\t');
				// Lines with fewer than five columns are skipped; market mode also needs a sixth.
				if (cols.Length >= 5)
				{
					DateTime d = Core.LoginManager.GetTime(cols[0].ToString());
					string date = d.ToString(KeyNamesPool.QuoteMenuItem(15337));
					
					// Market mode columns are 0 date, 1 name, 2 value, 3 volume, 4 percent, 5
					// total. Symbol mode has no name column, so each later field moves one column
					// left. A number that fails to parse becomes 0.
					if (!loadSym)
					{
						if (cols.Length >= 6)
						{
							double gdd;
							bool valid1 = double.TryParse(cols[2].ToString(), out gdd);
							long vol;
							bool valid2 = long.TryParse(cols[3].ToString(), out vol);
							int tok = Symbols.Symbols.Token(mid,cols[1], KeyNamesPool.QuoteMenuItem(15956));
							string nme = Symbols.Symbols.Name(tok);
							// Token 0 means the name did not resolve in market mid, so the raw
							// column text is shown.
							if (tok==0)
								nme=cols[1];
							
							float gddper;
							bool valid3 = float.TryParse(cols[4], out gddper);
							double oi;
							bool valid4 = double.TryParse(cols[5].ToString(), out oi);
							newTok.Add(h);
							newData[h] = new GrossDlyData(date,gdd,vol,gddper,nme, oi);
						}	
					}
					
					else
					{
						double gdd;
						bool valid1 = double.TryParse(cols[1].ToString(), out gdd);
						long vol;
						bool valid2 = long.TryParse(cols[2].ToString(), out vol);
						float gddper;
						bool valid3 = float.TryParse(cols[3], out gddper);
						double oi;
						bool valid4 = double.TryParse(cols[4].ToString(), out oi);
						newTok.Add(h);
						newData[h] = new GrossDlyData(date,gdd,vol,gddper,br, oi);
					}
				}
			}
			loadedTok = newTok;
			loadedData = newData;
		}
		
		/// <summary>
		/// Builds the market-mode table. It also adds a toolbar to pnlChart whose button calls
		/// OnImageClick1, and wires the per-row handlers that resolve each row's name to a token.
		/// </summary>
		void TableCreation()
		{
			panel2.Controls.Clear();
			
			tm = Core.Table.TableManagers.Get(GetType().Name);
			Gddtbl = new Core.Table.Table(tm, col);			
			
			System.Windows.Forms.ToolStrip ts = new System.Windows.Forms.ToolStrip();
            System.Windows.Forms.ToolStripButton toolStripButton1;
            System.Windows.Forms.ToolStripButton ToolStripBtnImg1 = new System.Windows.Forms.ToolStripButton(Images.Images.Get(KeyNamesPool.QuoteMenuItem(15961)));
            ToolStripBtnImg1.ToolTipText = KeyNamesPool.QuoteMenuItem(4546);
            toolStripButton1 = ToolStripBtnImg1;
            toolStripButton1.Click += new System.EventHandler(this.OnImageClick1);
            toolStripButton1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            ts.Items.Add(toolStripButton1);
            ts.Dock = System.Windows.Forms.DockStyle.Top;
            ts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            ts.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStripButton1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			pnlChart.Controls.Add(ts);

			Gddtbl.PaintCell+=Gdtbl_PaintCell;
			txtsymbol.GotFocus += Gdtbl_EnterHandler;
			Gddtbl.DoubleClick+=Gdtbl_DoubleClick;
			Gddtbl.RowSelectionChanged+=Gddtbl_RowSelectionChanged;
			Gddtbl.ContextMenuStripRow = cMenuSym.MkMenu();			
			panel2.Controls.Add(Gddtbl.Grid);
		}
		
		/// <summary>
		/// Builds the symbol-mode table: it has no toolbar, takes a manager from
		/// TableManagers.Get() with no name, and wires handlers that use the single token.
		/// </summary>
		void TableCreation1()
		{
			panel2.Controls.Clear();
			
			tm = Core.Table.TableManagers.Get();
			
			Gddtbl = new Core.Table.Table(tm, col1);

			Gddtbl.PaintCell+=Gdtbl_PaintCell;
			txtsymbol.GotFocus += Gdtbl_EnterHandler;
			Gddtbl.DoubleClick+=Gdtbl1_DoubleClick;
			Gddtbl.RowSelectionChanged+=Gddtbl1_RowSelectionChanged;
			Gddtbl.ContextMenuStripRow = cMenuSym.MkMenu();
			panel2.Controls.Add(Gddtbl.Grid);
		}

        void OnImageClick1(object sender, System.EventArgs e)
        {
            var workspace = Core.WorkSpace.Manager;
            // Passes the gddldata dictionary by reference, so the new window sees the same
            // instance this form later clears and refills.
            workspace.Create(KeyNamesPool.QuoteMenuItem(15978), new object[] { mid, token, gddldata }, Core.WindowsBound.Get(KeyNamesPool.QuoteMenuItem(15978)));
        }
		
		void Gdtbl_DoubleClick(int rowIndex)
		{
			// Rejects header or out-of-range indexes, for example a stale index after a reload
			// that returned fewer rows.
			if (rowIndex < 0 || gddtok == null || (gddtok.Count <= 0 || rowIndex >= gddtok.Count)) return;
			int ctoken = Symbols.Symbols.Token(mid,gddldata[gddtok[rowIndex]].name, KeyNamesPool.QuoteMenuItem(15956));
			cMenuSym.DoubleClickEvent(ctoken);
		}
		
		void Gdtbl1_DoubleClick(int rowIndex)
		{
			if (rowIndex < 0 || gddtok == null || (gddtok.Count <= 0 || rowIndex >= gddtok.Count)) return;
			// In symbol mode every row belongs to token, so the row only needs to be in range.
			cMenuSym.DoubleClickEvent(token);
		}
		
		void Gddtbl_RowSelectionChanged(int rowIndex)
		{
			if (rowIndex < 0 || gddtok == null || (gddtok.Count <= 0 || rowIndex >= gddtok.Count))
				return;
			int ctoken =  Symbols.Symbols.Token(mid,gddldata[gddtok[rowIndex]].name, KeyNamesPool.QuoteMenuItem(15956));
			// A name that does not resolve in market mid gives a token of 0 or less, and the
			// selection is then ignored.
			if (ctoken <= 0)
				return;

			cMenuSym.selectedToken = ctoken;
			Gddtbl.selectedToken = ctoken;
		}
		
		void Gddtbl1_RowSelectionChanged(int rowIndex)
		{
			if (rowIndex < 0 || gddtok == null || (gddtok.Count <= 0 || rowIndex >= gddtok.Count))
				return;
			if (token <= 0)
				return;
			cMenuSym.selectedToken = token;
		}

		void Gdtbl_PaintCell(Core.Table.PaintCellArgs e)
		{
			// Rows beyond gddtok are left unpainted. Otherwise the row maps through gddtok to its
			// key, and e.ID picks the field; an unknown ID leaves the cell empty.
			if (gddtok == null || (gddtok.Count <= 0 || e.Row >= gddtok.Count)) return;

			string s = "";
			int i = gddtok[e.Row];
			string id = e.ID;
			
			if (id == KeyNamesPool.QuoteMenuItem(16007))
				s = gddldata[i].Date;
			else if (id == KeyNamesPool.QuoteMenuItem(16016))
				s = gddldata[i].Vol.ToString(KeyNamesPool.QuoteMenuItem(9285));
			else if (id == KeyNamesPool.QuoteMenuItem(16045))
				s = gddldata[i].Gdd.ToString(KeyNamesPool.QuoteMenuItem(9285));
			else if (id == KeyNamesPool.QuoteMenuItem(13091))
				s = gddldata[i].Gddper.ToString(KeyNamesPool.QuoteMenuItem(8864)) + KeyNamesPool.QuoteMenuItem(9331);
			else if (id == KeyNamesPool.QuoteMenuItem(16052))
				s = gddldata[i].name;
			else if (id == KeyNamesPool.QuoteMenuItem(16075))
				s = gddldata[i].Totoi.ToString(KeyNamesPool.QuoteMenuItem(9285));
			e.CellValue = s;
		}

		void button1_Click(object sender, EventArgs e)
		{
			// The dialog returns the picked token. Cancel or a token of 0 or less leaves txtsymbol
			// unchanged.
			SDlg.SymbolsSelectionDialog frmsym = SDlg.SymbolsSelectionDialog.Instance(true);
			
			if (frmsym.ShowDialog() != DialogResult.OK)
				return;
			
			symtoken = frmsym.Token;
			if (symtoken <= 0)
				return;
			SetSymText();
		}
		
		void SetSymText()
		{
			// For the one compared series the instrument itself is shown; otherwise its underlying
			// is shown. If the underlying token fails to parse, undToken is 0. LoadSymInfo looks
			// the whole composed text up in AllSymList.
			string series=Symbols.Symbols.Series(symtoken);
			if(series==KeyNamesPool.QuoteMenuItem(8580))
			{
				txtsymbol.Text=Symbols.Symbols.Name(symtoken)+KeyNamesPool.QuoteMenuItem(12032)+series+KeyNamesPool.QuoteMenuItem(8683)+Symbols.Symbols.MarketName(symtoken);
			}
			else
			{
                int undToken;
                bool validIntGrossHistory = int.TryParse(Symbols.Symbols.UnderLyingToken(symtoken), out undToken);
				txtsymbol.Text=Symbols.Symbols.Name(undToken)+KeyNamesPool.QuoteMenuItem(12032)+Symbols.Symbols.Series(undToken)+KeyNamesPool.QuoteMenuItem(8683)+Symbols.Symbols.MarketName(undToken);
			}
		}

		void cbMarket_SelectedIndexChanged(object sender, EventArgs e)
		{
			mid = Core.UC.GetBrokerMktID(cbMarket.SelectedIndex);
		}

		void button2_Click(object sender, EventArgs e)
		{
			errorProvider1.Clear();
			
			// Whole days between the two pickers. For example, the 1st to the 8th gives 7, which
			// market mode rejects after showing a message.
			TimeSpan tstimespan = (dateTimePicker2.Value - dateTimePicker1.Value);
			int days = tstimespan.Days;
			bool valid1 = int.TryParse(txtfrom.Text, out fr);
			bool valid2 = int.TryParse(txtto.Text, out to);
			
			if (!chksym.Checked)
			{
				if (days > 6)
				{
					DialogResult dg = Core.ConfirmBox.Show(KeyNamesPool.QuoteMenuItem(16090));
					return;
				}
			}
			
			// Both bounds must be at least 0 and fr must be below to. For example, 0..50 passes,
			// but 50..50 marks both boxes. Text that fails to parse becomes 0.
			if (fr <= -1)
			{
				errorProvider1.SetError(txtfrom, KeyNamesPool.QuoteMenuItem(16175));
				return;
			}			
			if (to <= -1)
			{
				errorProvider1.SetError(txtto, KeyNamesPool.QuoteMenuItem(16175));
				return;
			}
			if (fr >= to)
			{
				errorProvider1.SetError(txtfrom, KeyNamesPool.QuoteMenuItem(16175));
				errorProvider1.SetError(txtto, KeyNamesPool.QuoteMenuItem(16175));
				return;
			}
			if (chksym.Checked)
			{
				if (txtsymbol.Text.Equals(""))
				{
					errorProvider1.SetError(txtsymbol, KeyNamesPool.QuoteMenuItem(16216));
					return;
				}
			}
			// The strip is shown even when the worker is busy, and in that case the request is not
			// queued.
			img.Visible=true;
			if (!bw.IsBusy)
			{
				loadSym = chksym.Checked;
				loadFrom = dateTimePicker1.Value;
				loadTo = dateTimePicker2.Value;
				loadSymText = txtsymbol.Text;
				bw.RunWorkerAsync();
			}
		}
		
		/// <summary>
		/// Symbol mode allows the end date up to the last trading date and the start date up to a
		/// month before it. Market mode caps both pickers at the day before the last trading date.
		/// </summary>
		void chksym_CheckedChanged(object sender, EventArgs e)
		{
			if (chksym.Checked)
			{
				txtsymbol.Enabled = true;
				button1.Enabled = true;
				cbMarket.Enabled = false;
				pnlChart.Enabled = true;
				dateTimePicker2.MaxDate = ltddate;
				dateTimePicker1.MaxDate = ltddate.AddMonths(-1);
			}
			else
			{
				txtsymbol.Enabled = false;
				button1.Enabled = false;
				cbMarket.Enabled = true;
				pnlChart.Enabled=false;
				dateTimePicker2.MaxDate = ltddate.AddDays(-1);
				dateTimePicker1.MaxDate = ltddate.AddDays(-1);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Top panel row 0 holds the market box, the two date pickers, the mode checkbox, the
		/// symbol box and the picker button. Row 1 holds the rank boxes, the load button and
		/// pnlChart. Below it, panel2 hosts the grid and img holds the status strip.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
			this.pnlChart = new Core.CPanel();
			this.flowLayoutPanel1 = new Core.CFlowLayoutPanel();
			this.label3 = new Core.CLabel();
			this.txtfrom = new System.Windows.Forms.TextBox();
			this.label4 = new Core.CLabel();
			this.txtto = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.txtsymbol = new System.Windows.Forms.TextBox();
			this.chksym = new Core.CCheckBox();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.label1 = new Core.CLabel();
			this.cbMarket = new System.Windows.Forms.ComboBox();
			this.label2 = new Core.CLabel();
			this.panel2 = new Core.CPanel();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.tableLayoutPanel2 = new Core.CTableLayoutPanel();
			this.img = new System.Windows.Forms.StatusStrip();
			this.tableContainer.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ToolBarContainer
			// 
			this.ToolBarContainer.Size = new System.Drawing.Size(700, 28);
			// 
			// tableContainer
			// 
			this.tableContainer.Controls.Add(this.tableLayoutPanel2);
			this.tableContainer.Controls.Add(this.tableLayoutPanel1);
			this.tableContainer.Location = new System.Drawing.Point(0, 28);
			this.tableContainer.Size = new System.Drawing.Size(700, 347);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 9;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
			this.tableLayoutPanel1.Controls.Add(this.pnlChart, 7, 1);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.button2, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.button1, 7, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtsymbol, 6, 0);
			this.tableLayoutPanel1.Controls.Add(this.chksym, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.dateTimePicker2, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.dateTimePicker1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbMarket, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label2, 3, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanel1.Name = KeyNamesPool.QuoteMenuItem(9780);
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(696, 52);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// pnlChart
			// 
			this.pnlChart.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlChart.Location = new System.Drawing.Point(565, 27);
			this.pnlChart.Name = KeyNamesPool.QuoteMenuItem(16243);
			this.pnlChart.Size = new System.Drawing.Size(25, 22);
			this.pnlChart.TabIndex = 20;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 3);
			this.flowLayoutPanel1.Controls.Add(this.label3);
			this.flowLayoutPanel1.Controls.Add(this.txtfrom);
			this.flowLayoutPanel1.Controls.Add(this.label4);
			this.flowLayoutPanel1.Controls.Add(this.txtto);
			this.flowLayoutPanel1.Font = new System.Drawing.Font(KeyNamesPool.QuoteMenuItem(6506), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 26);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = KeyNamesPool.QuoteMenuItem(14485);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(192, 23);
			this.flowLayoutPanel1.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label3.Location = new System.Drawing.Point(1, 3);
			this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 0, 2);
			this.label3.Name = KeyNamesPool.QuoteMenuItem(16260);
			this.label3.Size = new System.Drawing.Size(101, 14);
			this.label3.TabIndex = 0;
			this.label3.Text = KeyNamesPool.QuoteMenuItem(16273);
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtfrom
			// 
			this.txtfrom.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.txtfrom.Location = new System.Drawing.Point(103, 1);
			this.txtfrom.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
			this.txtfrom.Name = KeyNamesPool.QuoteMenuItem(16310);
			this.txtfrom.Size = new System.Drawing.Size(30, 20);
			this.txtfrom.TabIndex = 1;
			this.txtfrom.Text = KeyNamesPool.QuoteMenuItem(8903);
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label4.Location = new System.Drawing.Point(134, 3);
			this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 0, 2);
			this.label4.Name = KeyNamesPool.QuoteMenuItem(16325);
			this.label4.Size = new System.Drawing.Size(13, 14);
			this.label4.TabIndex = 2;
			this.label4.Text = KeyNamesPool.QuoteMenuItem(16338);
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtto
			// 
			this.txtto.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.txtto.Location = new System.Drawing.Point(148, 1);
			this.txtto.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
			this.txtto.Name = KeyNamesPool.QuoteMenuItem(16341);
			this.txtto.Size = new System.Drawing.Size(30, 20);
			this.txtto.TabIndex = 3;
			// 
			// button2
			// 
			this.button2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.button2.Font = new System.Drawing.Font(KeyNamesPool.QuoteMenuItem(6506), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button2.Location = new System.Drawing.Point(195, 26);
			this.button2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.button2.Name = KeyNamesPool.QuoteMenuItem(16352);
			this.button2.Size = new System.Drawing.Size(32, 23);
			this.button2.TabIndex = 8;
			this.button2.Text = KeyNamesPool.QuoteMenuItem(16367);
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.button1.Location = new System.Drawing.Point(558, 0);
			this.button1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.button1.Name = KeyNamesPool.QuoteMenuItem(16372);
			this.button1.Size = new System.Drawing.Size(33, 23);
			this.button1.TabIndex = 7;
			this.button1.Text = KeyNamesPool.QuoteMenuItem(15046);
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// txtsymbol
			// 
			this.txtsymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtsymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.txtsymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.txtsymbol.Font = new System.Drawing.Font(KeyNamesPool.QuoteMenuItem(6506), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtsymbol.Location = new System.Drawing.Point(409, 2);
			this.txtsymbol.Margin = new System.Windows.Forms.Padding(0);
			this.txtsymbol.Name = KeyNamesPool.QuoteMenuItem(15053);
			this.txtsymbol.Size = new System.Drawing.Size(143, 20);
			this.txtsymbol.TabIndex = 6;
			// 
			// chksym
			// 
			this.chksym.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chksym.AutoSize = true;
			this.chksym.Font = new System.Drawing.Font(KeyNamesPool.QuoteMenuItem(6506), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chksym.Location = new System.Drawing.Point(329, 3);
			this.chksym.Name = KeyNamesPool.QuoteMenuItem(16387);
			this.chksym.Size = new System.Drawing.Size(77, 18);
			this.chksym.TabIndex = 12;
			this.chksym.Text = KeyNamesPool.QuoteMenuItem(16400);
			this.chksym.UseVisualStyleBackColor = true;
			this.chksym.CheckedChanged += new System.EventHandler(this.chksym_CheckedChanged);
			// 
			// dateTimePicker2
			// 
			this.dateTimePicker2.CustomFormat = KeyNamesPool.QuoteMenuItem(14924);
			this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker2.Location = new System.Drawing.Point(232, 3);
			this.dateTimePicker2.Name = KeyNamesPool.QuoteMenuItem(14996);
			this.dateTimePicker2.Size = new System.Drawing.Size(90, 20);
			this.dateTimePicker2.TabIndex = 1;
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.CustomFormat = KeyNamesPool.QuoteMenuItem(14924);
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new System.Drawing.Point(101, 3);
			this.dateTimePicker1.Name = KeyNamesPool.QuoteMenuItem(14947);
			this.dateTimePicker1.Size = new System.Drawing.Size(88, 20);
			this.dateTimePicker1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font(KeyNamesPool.QuoteMenuItem(6506), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(64, 5);
			this.label1.Name = KeyNamesPool.QuoteMenuItem(14902);
			this.label1.Size = new System.Drawing.Size(31, 14);
			this.label1.TabIndex = 2;
			this.label1.Text = KeyNamesPool.QuoteMenuItem(14915);
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbMarket
			// 
			this.cbMarket.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMarket.Font = new System.Drawing.Font(KeyNamesPool.QuoteMenuItem(6506), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbMarket.FormattingEnabled = true;
			this.cbMarket.Location = new System.Drawing.Point(1, 1);
			this.cbMarket.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
			this.cbMarket.Name = KeyNamesPool.QuoteMenuItem(16419);
			this.cbMarket.Size = new System.Drawing.Size(56, 22);
			this.cbMarket.TabIndex = 11;
			this.cbMarket.SelectedIndexChanged += new System.EventHandler(this.cbMarket_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(195, 5);
			this.label2.Name = KeyNamesPool.QuoteMenuItem(14978);
			this.label2.Size = new System.Drawing.Size(20, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = KeyNamesPool.QuoteMenuItem(14991);
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = KeyNamesPool.QuoteMenuItem(10585);
			this.panel2.Size = new System.Drawing.Size(690, 265);
			this.panel2.TabIndex = 4;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.img, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 54);
			this.tableLayoutPanel2.Name = KeyNamesPool.QuoteMenuItem(10323);
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(696, 291);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// img
			// 
			this.img.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tableLayoutPanel2.SetColumnSpan(this.img, 2);
			this.img.Dock = System.Windows.Forms.DockStyle.None;
			this.img.Location = new System.Drawing.Point(0, 271);
			this.img.Name = KeyNamesPool.QuoteMenuItem(14870);
			this.img.Size = new System.Drawing.Size(202, 20);
			this.img.TabIndex = 9;
			this.img.Text = KeyNamesPool.QuoteMenuItem(14877);
			// 
			// Grosshistory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = KeyNamesPool.QuoteMenuItem(16436);
			this.Size = new System.Drawing.Size(700, 375);
			this.tableContainer.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
