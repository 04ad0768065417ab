/*
 * Downloads a compressed text feed, parses it into entry, exit, message and dated records, and
 * shows them in grids priced against live symbol values. OnLoad, the update timer and the Refresh
 * button all start the BackgroundWorker, whose DoWork only fetches bytes into the field b under
 * lk. The completion handler then runs FileProcess, which refills the static lists and the flash
 * dictionaries and calls TableInvalidate to recompute gainers, losers and the summary labels. The
 * grids pull their text on demand through the PaintCell handlers into CommonPaint. The static
 * lists and returns are shared by every instance and read by other code through the static
 * getters.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Net.NetworkInformation;


using Core;
using Strings;
using Core.Table;
using Images;
using Symbols;
using X.Pack;
using System.Globalization;
using System.IO;

using Data;

#endregion

namespace Controls
{
    public partial class MoneyMomentum : UserControl
    {
        /// <summary>
        /// Caps TopGainer and TopLoser after sorting in TableInvalidate. The header texts built in
        /// the constructor and in OnImageClick use a literal 5 and are not tied to this constant.
        /// </summary>
        private const int MAXITEM = 5;
		
		/// <summary>
		/// Base address for the download: a menu string followed by the first entry of
		/// LoginManager.DADIPs, so that array needs at least one entry when the control is
		/// constructed. FileDownload appends a further path to it.
		/// </summary>
		string curl = ViewProvider.QuoteMenuItem(1094)+LoginManager.DADIPs[0];							
		string filePath = Core.LoginManager.AllUsersPath + ViewProvider.QuoteMenuItem(9350);
		/// <summary>
		/// Minutes between timer-driven downloads. The settings section of the feed overwrites it
		/// through int.TryParse, which writes 0 when the field does not parse. OnLoad and
		/// FileProcess turn it into milliseconds: 15 gives 1000 * 60 * 15 = 900000.
		/// </summary>
		int updateFreq = 15;	// in minutes        
        /// <summary>
        /// Replaced on every FileDownload call and disposed by its using block.
        /// </summary>
        CWC wc;
        /// <summary>
        /// The entry and exit grids and their managers get the full event wiring in CreateTable.
        /// The top gainer and loser grids reuse the colEntry layout and only paint.
        /// </summary>
        Table tblEntry;
        Table tblExit;
        Table tblTopG;
        Table tblTopL;
        TableManager tmEntry;
        TableManager tmExit;
        TableManager tmTopG;
        TableManager tmTopL;
        /// <summary>
        /// One-minute timer that re-enables the Refresh button after a click. Its handler is
        /// attached in OnLoad, and it runs only after btnRefresh_Click enables it.
        /// </summary>
        System.Windows.Forms.Timer tmrRefresh = new System.Windows.Forms.Timer();
        /// <summary>
        /// These lists are static, so every instance and every caller of the static getters shares
        /// them. The constructor replaces them with new lists, so building a second control swaps
        /// the lists the getters return.
        /// </summary>
        static List<MoneyMomentumData> EntryData;
        static List<MoneyMomentumData> ExitData;
        static List<MoneyMomentumData> TopGainer;
        static List<MoneyMomentumData> TopLoser;
        static List<MoneyMomentumData> Message;

        /// <summary>
        /// Column IDs here are matched string by string in CommonPaint, Compare and the sort
        /// handler, and the export in OnImageClick writes its fields in this same order. The top
        /// gainer and loser grids reuse this array.
        /// </summary>
        TableColumn[] colEntry = new TableColumn[]
        {
            new TableColumn(ViewProvider.QuoteMenuItem(1838), 90, 0, true, false),         
            new TableColumn(ViewProvider.QuoteMenuItem(2434), 110, 1, true, false),
			new TableColumn(ViewProvider.QuoteMenuItem(1812), 100, 2, true, false),            
            new TableColumn(ViewProvider.QuoteMenuItem(1859), 60, 3, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(1922), 60, 4, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 65, 5, true, TableDefaults.PriceLight, TableDefaults.PriceDark),	
            new TableColumn(ViewProvider.QuoteMenuItem(2231), 60, 6, true, true), 
            new TableColumn(ViewProvider.QuoteMenuItem(2198), 60, 7, true, true), 
            new TableColumn(ViewProvider.QuoteMenuItem(46974), 75, 8, true, true), 
            new TableColumn(ViewProvider.QuoteMenuItem(46989), 75, 9, true, true), 
            new TableColumn(ViewProvider.QuoteMenuItem(47006), 75, 10, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(47021), 75, 11, true, true), 
            new TableColumn(ViewProvider.QuoteMenuItem(396) , 75, 12, true, true, TableDefaults.VolumeLight, TableDefaults.VolumeDark)
        };
        /// <summary>
        /// Exit grid layout. OnImageClick writes exit rows field by field in this order.
        /// </summary>
        TableColumn[] colExit = new TableColumn[]
        {
            new TableColumn(ViewProvider.QuoteMenuItem(1838), 90, 0, true, false),         
            new TableColumn(ViewProvider.QuoteMenuItem(2434), 110, 1, true, false),
			new TableColumn(ViewProvider.QuoteMenuItem(1812), 100, 2, true, false),            
            new TableColumn(ViewProvider.QuoteMenuItem(1859), 60, 3, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(1922), 60, 4, true, true),
            new TableColumn(ViewProvider.QuoteMenuItem(1948), 90, 5, true, false),	
			new TableColumn(ViewProvider.QuoteMenuItem(2140), 60, 6, true, true), 
			new TableColumn(ViewProvider.QuoteMenuItem(2231), 60, 7, true, true), 
			new TableColumn(ViewProvider.QuoteMenuItem(2198), 60, 8, true, true), 
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 65, 9, true, TableDefaults.PriceLight, TableDefaults.PriceDark),			
            new TableColumn(ViewProvider.QuoteMenuItem(396), 75, 10, true, true, TableDefaults.VolumeLight, TableDefaults.VolumeDark)
        };
        /// <summary>
        /// Held by bw_DoWork around the download, so two worker runs never fetch into b at the same
        /// time.
        /// </summary>
        readonly object lk = new object();
        /// <summary>
        /// One symbol menu shared by both grids. Row selection stores the chosen token in it.
        /// </summary>
        SymCMenu cMenuSym = new SymCMenu();
        /// <summary>
        /// Used only to ask isunusual about a token when painting the volume column.
        /// </summary>
        SecCmenu cMenuInd = new SecCmenu();
        Sorter stGL = new Sorter();
        /// <summary>
        /// Last seen live price per token, used to colour a cell up or down. FileProcess seeds both
        /// dictionaries with the current price, and CommonPaint compares against the stored value
        /// before overwriting it. FlashDataLTP serves the price column and FlashDataGL the change
        /// column.
        /// </summary>
        Dictionary<int, float> FlashDataLTP;
        Dictionary<int, float> FlashDataGL;

        /// <summary>
        /// Sort column ID written by tblEntry_SortColumn and read by Compare. Compare has no other
        /// way to know which column to sort on, so this field must be set before a sort runs.
        /// </summary>
        string sc = "";
        /// <summary>
        /// Dated records from the feed's dated section. FileProcess never clears it, so entries
        /// build up across downloads and the first record seen for a given date is kept.
        /// </summary>
        Dictionary<DateTime, MoneyMomentumData> datetimedic;
        System.ComponentModel.BackgroundWorker bw;
        /// <summary>
        /// The collections are created before InitializeComponent and CreateTable because the
        /// handlers wired there read them. The worker is created last, but before OnLoad, which
        /// starts it.
        /// </summary>
        public MoneyMomentum()
        {
            
			EntryData = new List<MoneyMomentumData>();
            ExitData = new List<MoneyMomentumData>();
            TopGainer = new List<MoneyMomentumData>();
            TopLoser = new List<MoneyMomentumData>();
            Message= new List<MoneyMomentumData>();
			FlashDataLTP = new Dictionary<int, float>();
			FlashDataGL = new Dictionary<int, float>();
            datetimedic = new Dictionary<System.DateTime, MoneyMomentumData>();
            InitializeComponent();
			// Gainer and loser captions are built from two menu strings around the number 5.
			lblTopGainer.Text = ViewProvider.QuoteMenuItem(2662) + 5+ ViewProvider.QuoteMenuItem(2671);
            lblTopLoser.Text = ViewProvider.QuoteMenuItem(2662) + 5+ ViewProvider.QuoteMenuItem(2688);
            // Builds the grids and subscribes UpdateSymbol before the first download can arrive.
            CreateTable();
            ViewChanges();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);

        }
		/// <summary>
		/// Brokerage percentage and a reference price, both from the feed's settings section. The
		/// three returns below are recomputed by TableInvalidate and exposed through the static
		/// getters.
		/// </summary>
		static float brokerage = 0.0F;
		static float cnx500Pri = 0.0F;
		static float pfret = 0.0F;
		static float bmret = 0.0F;
		static float Alpha = 0.0F;
		

        /// <summary>
        /// Runs on a worker thread and only fetches bytes. All parsing and UI work is left to
        /// bw_RunWorkerCompleted.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
             
             // The lock serialises downloads. FileProcess reads b afterwards, once the worker has
             // completed.
             lock (lk)
             {
                 FileDownload();
             }
             
            
        }

        /// <summary>
        /// Fetches the feed into the field b. b is cleared first, so a failed download leaves it
        /// null and FileProcess returns before touching the old lists.
        /// </summary>
        void FileDownload()
        {
			string url = curl+ViewProvider.QuoteMenuItem(46820);
            using (wc = new CWC())
            {
                b = null;
                try
                {
                    // Blocking call, which is acceptable here because it runs on the worker
                    // thread.
                    b =wc.DownloadData(new Uri(url));
                }
                catch (Exception ex)
                {
                    // Logs the error and gives up. b stays null, so this round shows no change.
                    AppLogs.Logs.Write(ex,ViewProvider.QuoteMenuItem(1677));
                    return;
                }
            }
        }


        /// <summary>
        /// RunWorkerAsync is only called from UI-thread handlers, so this completion normally runs
        /// on the UI thread, where FileProcess can update labels. FileProcess still checks
        /// InvokeRequired.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            FileProcess();
        }

        /// <summary>
        /// Creates one TableManager per grid. Only the entry and exit grids get selection,
        /// double-click, sorting and a context menu. The subscription at the end is undone in
        /// OnHandleDestroyed.
        /// </summary>
        void CreateTable()
        {
            tmEntry = TableManagers.Get();
            tmExit = TableManagers.Get();
            tblEntry = new Table(tmEntry, colEntry);
            tblExit = new Table(tmExit, colExit);
            tblEntry.PaintCell += new Table.OnPaintCell(tblEntry_PaintCell);
            tblExit.PaintCell += new Table.OnPaintCell(tblExit_PaintCell);
            tblEntry.RowSelectionChanged += new Table.OnRowSelectionChanged(tblEntry_RowSelectionChanged);
            tblExit.RowSelectionChanged += new Table.OnRowSelectionChanged(tblExit_RowSelectionChanged);
            tblEntry.DoubleClick += new Table.OnCellDoubleClick(tblEntry_DoubleClick);
            tblExit.DoubleClick += new Table.OnCellDoubleClick(tblExit_DoubleClick);
            tblEntry.SortColumn += new Table.OnSortColumn(tblEntry_SortColumn);
            // The exit grid shares the entry sort handler, which picks the list to sort from the
            // selected tab.
            tblExit.SortColumn += new Table.OnSortColumn(tblEntry_SortColumn);
            // Each grid gets its own menu instance built from the shared cMenuSym.
            tblEntry.ContextMenuStripRow = cMenuSym.MkMenu();
            tblExit.ContextMenuStripRow = cMenuSym.MkMenu();
			
			pnlEntry.Controls.Add(tblEntry.Grid);
			pnlExit.Controls.Add(tblExit.Grid);

            // The top gainer and loser grids are display-only: no selection, sort or menu
            // handlers.
            tmTopG = TableManagers.Get();
            tmTopL = TableManagers.Get();

            tblTopG = new Table(tmTopG, colEntry);
            tblTopL = new Table(tmTopL, colEntry);
            
            tblTopG.PaintCell += new Table.OnPaintCell(tblTopG_PaintCell);
            tblTopL.PaintCell += new Table.OnPaintCell(tblTopL_PaintCell);
            

            pnlGainer.Controls.Add(tblTopG.Grid);
            pnlLoser.Controls.Add(tblTopL.Grid);
			EventManager.Add(ViewProvider.QuoteMenuItem(1624), UpdateSymbol);                        
        }

        /// <summary>
        /// Places a single image button in the small pnlView panel anchored top-right over the tab
        /// strip. Clicking it exports all four lists through OnImageClick.
        /// </summary>
        void ViewChanges()
        {
            ToolStrip tsr = new ToolStrip();
            ToolStripButton imgbtn = new ToolStripButton(Images.Images.Get(ViewProvider.QuoteMenuItem(2480)));
            imgbtn.ToolTipText = Strings.Strings.Get(ViewProvider.QuoteMenuItem(2480));
            imgbtn.Click += new EventHandler(OnImageClick);
            imgbtn.Margin = new Padding(0, 0, 0, 0);
            int t = tsr.Items.Add(imgbtn);
            tsr.BackColor = System.Drawing.Color.Transparent;
            tsr.GripStyle = ToolStripGripStyle.Hidden;
            tsr.Cursor = Cursors.Hand;
            pnlView.Controls.Add(tsr);
			
        }

        /// <summary>
        /// Exports the entry, exit, top gainer and top loser lists as separated text, in that
        /// order. Each section has a title line, a row of column captions and one line per row.
        /// Changes are computed the same way as in CommonPaint. For example, with price 200 and
        /// brokerage 0.5: brokcost = 200 / 100 * 0.5 = 1, so the cost is 201. A live price of
        /// 211.05 then gives (211.05 - 201) / 201 * 100 = 5.0%, and a weightage of 20 gives a
        /// weighted value of 5.0 * 20 / 100 = 1.0.
        /// </summary>
        void OnImageClick(object sender, EventArgs e)
        {
            // Nothing is exported unless the feature check passes.
            if (!FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2480))) return;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.Filter = ViewProvider.QuoteMenuItem(2503);
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            String path = saveFileDialog.FileName;
            // A blank or whitespace-only file name cancels the export.
            if (String.IsNullOrEmpty(path.Trim())) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ViewProvider.QuoteMenuItem(2600));
			
            for(int i=0;i<colEntry.Length;i++)
			{
				// Each caption is followed by the separator, so the header line ends with one.
				sb.Append(Strings.Strings.Get(colEntry[i].ID)+ViewProvider.QuoteMenuItem(2625));
			}
			sb.AppendLine();
            for (int i = 0; i < EntryData.Count; i++)
            {
                float PriceChangePerc = 0.0F;
                float weightageratio = 0.0F;
                float fintVal;
				
				// When the live price does not parse, fintVal is 0 and the change works out to
				// exactly -100.
				bool bval1 = float.TryParse(Symbol.Value(EntryData[i].Token,ViewProvider.QuoteMenuItem(1785)), out fintVal);
				long lintVal;
				bool bval2 = long.TryParse(Symbol.Value(EntryData[i].Token , ViewProvider.QuoteMenuItem(396)),out lintVal);
				float brokcost=EntryData[i].Price/100*brokerage;
				
                // Rows marked with the separator sector become blank lines. Rows with the special
                // sector are written in a short form without the live-price columns.
                if (EntryData[i].Sector == ViewProvider.QuoteMenuItem(1770))
                {
                    sb.AppendLine();
                }

                else if (EntryData[i].Sector == ViewProvider.QuoteMenuItem(2296))
                {
                    sb.AppendLine(EntryData[i].AddDate + ViewProvider.QuoteMenuItem(46845) + EntryData[i].Sector + ViewProvider.QuoteMenuItem(46884) + EntryData[i].Weightage.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(46893) + EntryData[i].Price + ViewProvider.QuoteMenuItem(46908));
                }
                else
				{					
                    // Brokerage is added to the buy price before the change is taken, so the
                    // change is measured against the cost including brokerage.
                    PriceChangePerc = ((fintVal - (EntryData[i].Price + brokcost)) / (EntryData[i].Price + brokcost)) * 100;
                    weightageratio = (PriceChangePerc * EntryData[i].Weightage) / 100;
                    sb.AppendLine(EntryData[i].AddDate + ViewProvider.QuoteMenuItem(2625) + EntryData[i].Scrip + ViewProvider.QuoteMenuItem(2625) + EntryData[i].Sector + ViewProvider.QuoteMenuItem(2625) 
									+ EntryData[i].Price.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + EntryData[i].Weightage.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625)
									+ fintVal.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + PriceChangePerc.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + weightageratio.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625)
									+ EntryData[i].Chg5p.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + EntryData[i].Chg10p.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + EntryData[i].Chg5m.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + EntryData[i].Chg10m.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + lintVal.ToString());
                    
                }
            }

            sb.AppendLine();
            // The exit section uses the stored exit rate, not the live price, for its change.
            sb.AppendLine(ViewProvider.QuoteMenuItem(2635));
			for(int i=0;i<colExit.Length;i++)
			{
				sb.Append(Strings.Strings.Get(colExit[i].ID)+ViewProvider.QuoteMenuItem(2625));
			}
			sb.AppendLine();
            for (int i = 0; i < ExitData.Count; i++)
            {
                float PriceChangePerc = 0.0F;
                float weightageratio = 0.0F;
                float LTP = 0.0F;
                float fintVal;
				bool bval1 = float.TryParse(Symbol.Value(ExitData[i].Token,ViewProvider.QuoteMenuItem(1785)), out fintVal);
				long lintVal;
				bool bval2 = long.TryParse(Symbol.Value(ExitData[i].Token , ViewProvider.QuoteMenuItem(396)),out lintVal);
				// Brokerage is added on the buy side and taken off the exit rate. For example,
				// with price 100, exit rate 110 and brokerage 0.5: cost = 100.5 and the net exit
				// is 110 - 0.55 = 109.45, so the change is (109.45 - 100.5) / 100.5 * 100 ≈ 8.91%.
				float brokcost=ExitData[i].Price/100*brokerage;
				float brokexitcost=ExitData[i].ExitRate/100*brokerage;
					
                {               
                    LTP = ExitData[i].ExitRate - brokexitcost;
                    PriceChangePerc = ((LTP - (ExitData[i].Price + brokcost)) / (ExitData[i].Price + brokcost)) * 100;
                    weightageratio = (PriceChangePerc * ExitData[i].Weightage) / 100;
                    // Field order: add date, scrip, sector, price, weightage, exit date, exit
                    // rate, change, weighted change, live price and volume.
                    sb.AppendLine(ExitData[i].AddDate + ViewProvider.QuoteMenuItem(2625) + ExitData[i].Scrip + ViewProvider.QuoteMenuItem(2625) + ExitData[i].Sector + ViewProvider.QuoteMenuItem(2625)
                                            + ExitData[i].Price.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + ExitData[i].Weightage.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625)
                                            + ExitData[i].ExitDate.ToString() + ViewProvider.QuoteMenuItem(2625) + ExitData[i].ExitRate.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + PriceChangePerc.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + weightageratio.ToString(ViewProvider.QuoteMenuItem(2256))
											+ ViewProvider.QuoteMenuItem(2625) + fintVal.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + lintVal.ToString());
                }
            }
			sb.AppendLine();
            // Gainer section. Its rows are TopGainer as last built by TableInvalidate, so at most
            // MAXITEM entries.
            sb.AppendLine(ViewProvider.QuoteMenuItem(2662) + 5 + ViewProvider.QuoteMenuItem(2671));
            for(int i=0;i<colEntry.Length;i++)
			{
				sb.Append(Strings.Strings.Get(colEntry[i].ID)+ViewProvider.QuoteMenuItem(2625));
			}
			sb.AppendLine();
            // Gainer and loser rows are written without any marker-row handling, since
            // TableInvalidate never puts marker rows in these lists.
            for (int i = 0; i < TopGainer.Count; i++)
            {
                float PriceChangePerc = 0.0F;
                float weightageratio = 0.0F;

                float fintVal;
				bool bval1 = float.TryParse(Symbol.Value(TopGainer[i].Token,ViewProvider.QuoteMenuItem(1785)), out fintVal);
				long lintVal;
				bool bval2 = long.TryParse(Symbol.Value(TopGainer[i].Token , ViewProvider.QuoteMenuItem(396)),out lintVal);
				float brokcost=TopGainer[i].Price/100*brokerage;				
                PriceChangePerc = ((fintVal - (TopGainer[i].Price + brokcost)) / (TopGainer[i].Price + brokcost)) * 100;
                weightageratio = (PriceChangePerc * TopGainer[i].Weightage) / 100;
                sb.AppendLine(TopGainer[i].AddDate + ViewProvider.QuoteMenuItem(2625) + TopGainer[i].Scrip + ViewProvider.QuoteMenuItem(2625) + TopGainer[i].Sector + ViewProvider.QuoteMenuItem(2625) 
									+ TopGainer[i].Price.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + TopGainer[i].Weightage.ToString(ViewProvider.QuoteMenuItem(2256)) 
									+ ViewProvider.QuoteMenuItem(2625) + fintVal.ToString(ViewProvider.QuoteMenuItem(2256))
											+ ViewProvider.QuoteMenuItem(2625) + PriceChangePerc.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + weightageratio.ToString(ViewProvider.QuoteMenuItem(2256))
											+ ViewProvider.QuoteMenuItem(2625) + TopGainer[i].Chg5p.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + TopGainer[i].Chg10p.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + TopGainer[i].Chg5m.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + TopGainer[i].Chg10m.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + lintVal.ToString());
		
            }
            sb.AppendLine();
            sb.AppendLine(ViewProvider.QuoteMenuItem(2662) + 5 + ViewProvider.QuoteMenuItem(2688));
            for(int i=0;i<colEntry.Length;i++)
			{
				sb.Append(Strings.Strings.Get(colEntry[i].ID)+ViewProvider.QuoteMenuItem(2625));
			}
			sb.AppendLine();
            for (int i = 0; i < TopLoser.Count; i++)
            {
                float PriceChangePerc = 0.0F;
                float weightageratio = 0.0F;

                float fintVal;
				bool bval1 = float.TryParse(Symbol.Value(TopLoser[i].Token,ViewProvider.QuoteMenuItem(1785)), out fintVal);
				long lintVal;
				bool bval2 = long.TryParse(Symbol.Value(TopLoser[i].Token , ViewProvider.QuoteMenuItem(396)),out lintVal);
				float brokcost=TopLoser[i].Price/100*brokerage;
                PriceChangePerc = ((fintVal - (TopLoser[i].Price+brokcost)) / (TopLoser[i].Price+brokcost)) * 100;
                weightageratio = (PriceChangePerc * TopLoser[i].Weightage) / 100;
                sb.AppendLine(TopLoser[i].AddDate + ViewProvider.QuoteMenuItem(2625) + TopLoser[i].Scrip + ViewProvider.QuoteMenuItem(2625) + TopLoser[i].Sector + ViewProvider.QuoteMenuItem(2625) 
									+ TopLoser[i].Price.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + TopLoser[i].Weightage.ToString(ViewProvider.QuoteMenuItem(2256)) 
									+ ViewProvider.QuoteMenuItem(2625) + fintVal.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + PriceChangePerc.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625)
									+ weightageratio.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + TopLoser[i].Chg5p.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + TopLoser[i].Chg10p.ToString(ViewProvider.QuoteMenuItem(2256))
									+ ViewProvider.QuoteMenuItem(2625) + TopLoser[i].Chg5m.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + TopLoser[i].Chg10m.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(2625) + lintVal.ToString());
            }
            // FileMode.Create overwrites an existing file. Disposing the StreamWriter also closes
            // the underlying FileStream.
            try
            {
                System.IO.FileStream sw = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                using (System.IO.StreamWriter w = new System.IO.StreamWriter(sw, Encoding.Unicode))
                {
                    w.Write(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                // A write failure is only logged, with no message to the user.
                AppLogs.Logs.Write(ex, ViewProvider.QuoteMenuItem(2703));
            }
        }
        /// <summary>
        /// Sorts only for the six column IDs listed in the condition; clicks on other columns leave
        /// the order unchanged. SelectedIndex 0 sorts EntryData and 1 sorts ExitData, matching the
        /// order in which the tab pages were added. Both sc and so are stored in fields because
        /// Compare reads them.
        /// </summary>
        void tblEntry_SortColumn()
        {
			Sorter st = new Sorter();
            sc = tabControl1.SelectedIndex == 1 ? tblExit.SortColumnId : tblEntry.SortColumnId;
            if (sc == null) return;
            if (sc == ViewProvider.QuoteMenuItem(1812) || sc == ViewProvider.QuoteMenuItem(2434) || sc == ViewProvider.QuoteMenuItem(1838) || sc == ViewProvider.QuoteMenuItem(1922) || sc == ViewProvider.QuoteMenuItem(2231) || sc == ViewProvider.QuoteMenuItem(2198))
            {
                // The order is first taken from tblEntry, then re-read from the grid that matches
                // the tab.
                so = tblEntry.SortOrderColumn;
                if (tabControl1.SelectedIndex == 0)
                {
                    sc = tblEntry.SortColumnId;
                    if (sc == null) return;
                    so = tblEntry.SortOrderColumn;
                    // Sorts the backing list in place. The grid shows rows by index from this
                    // list, so the new order appears on its next repaint.
                    st.InsertionSort<MoneyMomentumData>(EntryData, Compare);
                }
                else if (tabControl1.SelectedIndex == 1) 
                {
                    sc = tblExit.SortColumnId;
                    if (sc == null) return;
                    so = tblExit.SortOrderColumn;
                    st.InsertionSort<MoneyMomentumData>(ExitData, Compare);
                }
            }
        }

        /// <summary>
        /// Comparer used by the grid sorts. It branches on the field sc and puts the result in
        /// ascending order when so is negative and descending otherwise. Date, weightage, change
        /// and weighted columns compare their own value and return at once. Sector and scrip fall
        /// through to the string comparison at the end.
        /// </summary>
        int Compare(MoneyMomentumData x, MoneyMomentumData y)
        {
            string a = "";
            string b = "";
            float fvala = 0.0F;
            float fvalb = 0.0F;
            DateTime dt1 = new DateTime();
            DateTime dtCurr = new DateTime();
            // Dates are parsed with a fixed culture built on each call, not the current one.
            IFormatProvider culture = new System.Globalization.CultureInfo(ViewProvider.QuoteMenuItem(2406), true);
            // Any separator row, or a row with token 0, compares equal to everything. How such
            // rows move is then up to Sorter.InsertionSort.
            if (x.Token == 0 || x.Sector == ViewProvider.QuoteMenuItem(1770)||y.Token == 0 || y.Sector == ViewProvider.QuoteMenuItem(1770))
            {
                return 0;
            }
            if (sc == ViewProvider.QuoteMenuItem(1812))
            {
                a = x.Sector;
                b = y.Sector;
            }
            else if (sc == ViewProvider.QuoteMenuItem(2434))
            {
                a = x.Scrip;
                b = y.Scrip;
            }
            else if (sc == ViewProvider.QuoteMenuItem(1838))
            {
                a = x.AddDate;
                b = y.AddDate;
                // DateTime.Parse throws FormatException if an AddDate string does not parse, and
                // the exception leaves the sort handler.
                dt1 = DateTime.Parse(a, culture, DateTimeStyles.NoCurrentDateDefault);
                dtCurr = DateTime.Parse(b, culture, DateTimeStyles.NoCurrentDateDefault);
                if (so < 0)
                {
                    return DateTime.Compare(dt1, dtCurr);
                }
                else
                {
                    return DateTime.Compare(dtCurr, dt1);
                }
            }
            else if (sc == ViewProvider.QuoteMenuItem(1922))
            {
                fvala = x.Weightage;
                fvalb = y.Weightage;
                if (so < 0)
                {
                    return fvala.CompareTo(fvalb);
                }
                else
                {
                    return fvalb.CompareTo(fvala);
                }

            }
            else if (sc == ViewProvider.QuoteMenuItem(2231))
            {
                float fLTPa, fLTPb;
                float fChangea, fChangeb;
                float fchgexcos1=0.0F;
                float fchgexcos2=0.0F;
                float brokcost1=(x.Price /100)*brokerage;
                float brokcost2=(y.Price /100)*brokerage;
                // On the exit tab the change is realised: the exit rate net of exit brokerage. On
                // the other tab it uses the live price, which is fetched again for every
                // comparison.
                if (tabControl1.SelectedIndex == 1)
                {
                    fLTPa = x.ExitRate;
                    fLTPb = y.ExitRate;
                    fchgexcos1=fLTPa/100*brokerage;
                    fchgexcos2=fLTPb/100*brokerage;
                    fChangea = ((fLTPa-fchgexcos1 - (x.Price + brokcost1)) / (x.Price + brokcost1)) * 100;
                    fChangeb = ((fLTPb-fchgexcos2 - (y.Price + brokcost2)) / (y.Price + brokcost2)) * 100;
                }
                else
                {   
                    bool bvalx = float.TryParse(Symbol.Value(x.Token, ViewProvider.QuoteMenuItem(1785)), out fLTPa);
                    bool bvaly = float.TryParse(Symbol.Value(y.Token, ViewProvider.QuoteMenuItem(1785)), out fLTPb);
                    fChangea = ((fLTPa - (x.Price + brokcost1)) / (x.Price + brokcost1)) * 100;
                    fChangeb = ((fLTPb - (y.Price + brokcost2)) / (y.Price + brokcost2)) * 100;
                }
                fvala = fChangea;
                fvalb = fChangeb;
                if (so < 0)
                {
                    return fvala.CompareTo(fvalb);
                }
                else
                {
                    return fvalb.CompareTo(fvala);
                }
            }
            else if (sc == ViewProvider.QuoteMenuItem(2198))
            {
                float fLTPa, fLTPb;
                float fChangea, fChangeb;
                float fweightageratio1, fweightageratio2;
                float fchgexcos1, fchgexcos2;
                float brokcost1 = (x.Price /  100) * brokerage;
                float brokcost2 = (y.Price /  100) * brokerage;
                if (tabControl1.SelectedIndex == 1)
                {
                    fLTPa = x.ExitRate;
                    fLTPb = y.ExitRate;
                    fchgexcos1 = fLTPa / 100 * brokerage;
                    fchgexcos2 = fLTPb / 100 * brokerage;
                    fChangea = ((fLTPa-fchgexcos1 - (x.Price+brokcost1)) / (x.Price+brokcost1)) * 100;
                    fChangeb = ((fLTPb-fchgexcos2 - (y.Price+brokcost2)) / (y.Price+brokcost2)) * 100;
                }
                
                else
                {
                    
                    bool bvalx = float.TryParse(Symbol.Value(x.Token, ViewProvider.QuoteMenuItem(1785)), out fLTPa);
                    bool bvaly = float.TryParse(Symbol.Value(y.Token, ViewProvider.QuoteMenuItem(1785)), out fLTPb);
                    fChangea = ((fLTPa - (x.Price+brokcost1)) / (x.Price+brokcost1)) * 100;
                    fChangeb = ((fLTPb - (y.Price+brokcost2)) / (y.Price+brokcost2)) * 100;
                }
                // Weighted change is change times weightage over 100. For example, a +4% change at
                // weightage 25 gives 1.0.
                fweightageratio1 = (fChangea * x.Weightage) / 100;
                fweightageratio2 = (fChangeb * y.Weightage) / 100;
                fvala = fweightageratio1;
                fvalb = fweightageratio2;
                if (so < 0)
                {
                    return fvala.CompareTo(fvalb);
                }
                else
                {
                    return fvalb.CompareTo(fvala);
                }

            }

            // String.CompareTo uses a culture-sensitive comparison of sector or scrip.
            if (so < 0)
            {
                return a.CompareTo(b);
            }
            return b.CompareTo(a);
        }

        /// <summary>
        /// Moves the shared selection to the chosen row. Marker rows lose the context menu; other
        /// rows get a freshly built one. The token is looked up again from the scrip in market 1,
        /// not taken from the row's stored Token. If no token is found, the broadcast is skipped.
        /// </summary>
        void tblEntry_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0) return;

            if (EntryData == null || EntryData.Count <= 0 || rowIndex >= EntryData.Count) return;
            if (EntryData[rowIndex].Sector == ViewProvider.QuoteMenuItem(2296) || EntryData[rowIndex].Sector == ViewProvider.QuoteMenuItem(1770))
            {
                // Selecting a marker row removes the menu, so the next normal row has to rebuild
                // it.
                tblEntry.ContextMenuStripRow = null;
            }
            else
            {
                tblEntry.ContextMenuStripRow = cMenuSym.MkMenu();
            }
            MoneyMomentumData mmd = EntryData[rowIndex];
            int Token = Symbols.Symbols.Token(1, mmd.Scrip, ViewProvider.QuoteMenuItem(2310));
            if (Token <= 0) return;
            cMenuSym.selectedToken = Token;
            tblEntry.selectedToken = Token;
            // Broadcasts the token so other views can follow the selection.
            EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), Token);            
            
        }

        /// <summary>
        /// Same as the entry handler, but without the marker-row check, and the context menu is
        /// never reset.
        /// </summary>
        void tblExit_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0) return;

            if (ExitData == null || ExitData.Count <= 0 || rowIndex >= ExitData.Count) return;
            MoneyMomentumData mmd = ExitData[rowIndex];
            int Token = Symbols.Symbols.Token(1, mmd.Scrip, ViewProvider.QuoteMenuItem(2310));
			if (Token <= 0) return; 
            cMenuSym.selectedToken = Token;
            tblExit.selectedToken = Token;
			EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), Token);
            
        }
        /// <summary>
        /// Opens a detail-quote window for the row's scrip, after the same range checks as row
        /// selection.
        /// </summary>
        void tblEntry_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0) return;

            if (EntryData == null || EntryData.Count <= 0 || rowIndex >= EntryData.Count) return;
            MoneyMomentumData mmd = EntryData[rowIndex];
            int Token = Symbols.Symbols.Token(1, mmd.Scrip,ViewProvider.QuoteMenuItem(2310));
            if (Token <= 0) return;
            ShowDetailQuote(Token);
        }

        void tblExit_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0) return;

            if (ExitData == null || ExitData.Count <= 0 || rowIndex >= ExitData.Count) return;
            MoneyMomentumData mmd = ExitData[rowIndex];
			int Token = Symbols.Symbols.Token(1, mmd.Scrip, ViewProvider.QuoteMenuItem(2310));            
            	ShowDetailQuote(Token);
        }

        /// <summary>
        /// The feature check gates the window. Its bounds come from the stored window bounds for
        /// that window type.
        /// </summary>
        void ShowDetailQuote(int t)
        {
            if (!FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2315))) return;
			WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(2342), t, WindowsBound.Get(ViewProvider.QuoteMenuItem(2342)));
        }
        /// <summary>
        /// Symbol-update callback registered in CreateTable. Invoke blocks the calling thread until
        /// the UI thread has run TableInvalidate, so each update recomputes every list and label.
        /// </summary>
        void UpdateSymbol(object obj)
        {
            if (this.InvokeRequired)
            {
                object o = this.Invoke(new MethodInvoker(() => TableInvalidate()));
            }
            else
                TableInvalidate();
        }

        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so the else branch is the one that
        /// normally runs. If the worker is still busy, this tick starts no new download.
        /// </summary>
        void updateTimer_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                object o = this.Invoke(new MethodInvoker(Fun));
            }
            else
            {
                this.lblDwd.Visible = true;
                if (!this.bw.IsBusy)
                {                    
                    this.bw.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// The bounds check guards against paints that arrive while RowCount and the list disagree.
        /// The last argument tells CommonPaint which grid is painting: 1 entry, 2 exit, 3 gainers,
        /// 4 losers.
        /// </summary>
        void tblEntry_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0) return;

            if (EntryData == null || EntryData.Count <= 0 || e.Row >= EntryData.Count) return;
            CommonPaint(e, EntryData[e.Row], 1);
        }

        void tblExit_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0) return;

            if (ExitData == null || ExitData.Count <= 0 || e.Row >= ExitData.Count) return;
            CommonPaint(e, ExitData[e.Row], 2);
        }

        void tblTopG_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0) return;

            if (TopGainer == null || TopGainer.Count <= 0 || e.Row >= TopGainer.Count) return;
            CommonPaint(e, TopGainer[e.Row], 3);
        }
        void tblTopL_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0) return;

            if (TopLoser == null || TopLoser.Count <= 0 || e.Row >= TopLoser.Count) return;
            CommonPaint(e, TopLoser[e.Row], 4);
        }

        /// <summary>
        /// Produces the text and colours for one cell from its column ID. Separator rows and
        /// negative tokens return before CellValue is set, so those cells keep their default. The
        /// live price is parsed once up front and is 0 when it does not parse.
        /// </summary>
        void CommonPaint(PaintCellArgs e, MoneyMomentumData mmd , int ty)
        {
            if (mmd == null) return;
            int Token = mmd.Token;
            if (mmd.Sector == ViewProvider.QuoteMenuItem(1770))
            {
                return;
            }
            if (Token < 0) return;
            float fVal;
            bool bval = float.TryParse(Symbol.Value(Token, ViewProvider.QuoteMenuItem(1785)), out fVal);
            string val = "";
            // This check is separate from the chain below. The chain matches nothing for this ID,
            // so val keeps the sector.
            if (e.ID == ViewProvider.QuoteMenuItem(1812))
            {
                val = mmd.Sector;
            }
            if (e.ID == ViewProvider.QuoteMenuItem(2434))
            {
                // Rows with the special sector show fixed text instead of a scrip.
                if (mmd.Sector == ViewProvider.QuoteMenuItem(2296))
                {
                    val = ViewProvider.QuoteMenuItem(46939);
                }
                else
                {
                    val = mmd.Scrip;
                }
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(1838)) { val = mmd.AddDate; } 
            else if (e.ID == ViewProvider.QuoteMenuItem(1859)) {
                if (mmd.Sector == ViewProvider.QuoteMenuItem(2296))
                {
                    val = ViewProvider.QuoteMenuItem(2305);
                }
                else
                {
                    val = mmd.Price.ToString(ViewProvider.QuoteMenuItem(2256));
                }
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(1922)) { val = mmd.Weightage.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649); } 
            else if (e.ID == ViewProvider.QuoteMenuItem(1948)) { val = mmd.ExitDate; }
            else if (e.ID == ViewProvider.QuoteMenuItem(2140)) { val = mmd.ExitRate.ToString(ViewProvider.QuoteMenuItem(2256)); }
            else if (e.ID == ViewProvider.QuoteMenuItem(2231 )|| e.ID == ViewProvider.QuoteMenuItem(2198))
            {
				float fChange = 0.0F; 
                // Brokerage cost is a percentage of the buy price. For price 200 and brokerage 0.5
                // it is 1.
                float fPrice = mmd.Price/100;
                float brokercost = fPrice*brokerage;  
                float fchgexcos =0.0F;                
                {
                    // The exit grid (ty 2) uses the exit rate net of exit brokerage. All other
                    // grids use the live price.
                    if (ty == 2)
                    {
                        fchgexcos = mmd.ExitRate/100*brokerage;
                        fChange = ((mmd.ExitRate - fchgexcos- (mmd.Price + brokercost)) / (mmd.Price + brokercost)) * 100;
                    }
                    else
					{
                        fChange = ((fVal - (mmd.Price + brokercost)) / (mmd.Price+brokercost)) * 100;
					}
                    if (e.ID == ViewProvider.QuoteMenuItem(2198))
                    {
                        float fWeightageRatio = ((fChange * mmd.Weightage) / 100);
                        val = fWeightageRatio.ToString(ViewProvider.QuoteMenuItem(2256));
                    }
                    else
                    {
                        val = fChange.ToString(ViewProvider.QuoteMenuItem(2256));

                        // Only the entry grid flashes the change cell. It reads the previous
                        // price, then stores the current one. A stored 0, or a token not in the
                        // dictionary, gives no colour, and a missing token is never added here.
                        if (ty == 1)
                        {
                            float flash = 0.0F;
                            if (FlashDataGL.ContainsKey(Token))
                            {
                                flash = FlashDataGL[Token];
                                FlashDataGL[Token] = fVal;
                            }
                            if ((flash > 0.0F) && (fVal > flash))
                            {
                                e.FillColor = TableDefaults.TickUp;
                            }
                            else if ((flash > 0.0F) && (fVal < flash))
                            {
                                e.FillColor = TableDefaults.TickDown;
                            }
                        }
                    }

                    // Both the change and the weighted value are parsed back from their formatted
                    // text, and a value of -100 or lower is replaced with a fixed string. A
                    // missing live price gives exactly -100, so it always takes this path on the
                    // change column.
                    if (float.Parse(val) <=-100)
                    {
                        val = ViewProvider.QuoteMenuItem(2264);                       
                    }
                    // Rows with the special sector show their Price in the weighted column and
                    // fixed text in the change column.
                    if (mmd.Sector == ViewProvider.QuoteMenuItem(2296))
                    {
                        if (e.ID == ViewProvider.QuoteMenuItem(2198))
                        {
                            val = mmd.Price.ToString(ViewProvider.QuoteMenuItem(2256));
                        }
                        if(e.ID ==ViewProvider.QuoteMenuItem(2231))
                        {
                            val = ViewProvider.QuoteMenuItem(2305);
                        }
                    }
                    // Colouring for rows with the special sector. The change text is coloured down
                    // only when it starts with the marker string, and the weighted column is
                    // coloured up when Price is positive. Every other column of these rows is
                    // coloured down.
                    if (mmd.Sector == ViewProvider.QuoteMenuItem(2296))
                    {
                        if (e.ID == ViewProvider.QuoteMenuItem(2231) )
                        {
                            if (val.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                            {
                                e.TextColor = TableDefaults.ChangeDownColor;
                            }
                        }
                        else if (e.ID == ViewProvider.QuoteMenuItem(2198) && mmd.Price > 0.0F)
                        {
                            e.TextColor = TableDefaults.ChangeUpColor;
                        }
                        else e.TextColor = TableDefaults.ChangeDownColor;   
                        
                    }else
                    {
                    // For ordinary rows, text starting with the marker string is coloured down.
                    // The replacement text from above keeps the default colour, and anything else
                    // is coloured up.
                    if (val.StartsWith(ViewProvider.QuoteMenuItem(2261))) 
                    {
                        e.TextColor = TableDefaults.ChangeDownColor;
                    }
                    else if (val.StartsWith(ViewProvider.QuoteMenuItem(2264))) 
                    {
                        
                    } 
                    else 
                    {
                        if (mmd.Sector != ViewProvider.QuoteMenuItem(2296))
                        {
                            e.TextColor = TableDefaults.ChangeUpColor;
                        }
                    }
                    }
                    // The same suffix is appended to the weightage column, and it is added after
                    // the prefix checks above.
                    val += ViewProvider.QuoteMenuItem(1649);
                }                
                
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(46974))
            {
                // Threshold columns. FileProcess sets them to the base price ±5% and ±10%, so a
                // base of 200 gives 210, 220, 190 and 180. A live price of 212 fills the +5 cell
                // only. The upper cells fill when the live price has reached them, the lower ones
                // when it has fallen to them, and a live price of 0 fills none.
                val = mmd.Chg5p.ToString(ViewProvider.QuoteMenuItem(2256));
                if (mmd.Chg5p <= fVal && fVal !=0.0F)
                {
                    e.FillColor = Color.FromArgb(0, 192, 0);
                    e.TextColor = Color.White ;
                }
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(46989))
            {
                val = mmd.Chg10p.ToString(ViewProvider.QuoteMenuItem(2256));
                if (mmd.Chg10p <= fVal && fVal !=0.0F)
                {
                    e.FillColor = Color.Green;
                    e.TextColor = Color.White ;
                }
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(47006))
            {
                val = mmd.Chg5m.ToString(ViewProvider.QuoteMenuItem(2256));
                if (mmd.Chg5m >= fVal && fVal !=0.0F)
                {
                    e.FillColor = Color.FromArgb(255, 128, 128);
                    e.TextColor = Color.White;
                }
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(47021))
            {
                val = mmd.Chg10m.ToString(ViewProvider.QuoteMenuItem(2256));
                if (mmd.Chg10m >= fVal && fVal !=0.0F)
                {
                    e.FillColor = Color.FromArgb(192, 0, 0);
                    e.TextColor = Color.White;
                }
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(396))
            {
				long parsed;
                // Volume is parsed separately from the live price. A volume that does not parse
                // shows as 0. Tokens that cMenuInd reports as unusual are drawn in blue.
                bool bval1 = long.TryParse(Symbol.Value(Token, e.ID),out parsed);
                bool bindcolor =cMenuInd.isunusual(Token);
                if (bindcolor)
                    e.TextColor = Color.Blue;
                val = parsed.ToString(ViewProvider.QuoteMenuItem(2291));
                if (mmd.Sector == ViewProvider.QuoteMenuItem(2296))
                {
                    val = ViewProvider.QuoteMenuItem(2305);
                }
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(1785))
            {
                // Price cell tick colour: compare with the last painted price for this token, then
                // store the new one. The first comparison uses the seed from FileProcess.
                val = fVal.ToString(ViewProvider.QuoteMenuItem(2256));
                float flash = 0.0F;
                if (FlashDataLTP.ContainsKey(Token))
                {
                    flash = FlashDataLTP[Token];
                    FlashDataLTP[Token] = fVal;
                }
                if ((flash > 0.0F) && (fVal > flash))
                {
                    e.FillColor = TableDefaults.TickUp;
                }
                else if ((flash > 0.0F) && (fVal < flash))
                {
                    e.FillColor = TableDefaults.TickDown;
                }
            }
            // A final override: rows with the special sector whose text starts with this string
            // show fixed text in black.
            if (val.StartsWith(ViewProvider.QuoteMenuItem(29670)))
            {
                if (mmd.Sector == ViewProvider.QuoteMenuItem(2296))
                {
                    val = ViewProvider.QuoteMenuItem(2305);
                    e.TextColor = Color.Black;
                }
            }

            // The only place CellValue is set. Every early return above leaves the cell as the
            // grid had it.
            e.CellValue = val;
        }

        /// <summary>
        /// Starts the first download as soon as the control loads, then arms the periodic update
        /// timer. The Refresh cooldown timer is only wired here, not enabled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
			lblDwd.Text=ViewProvider.QuoteMenuItem(47038);
            lblDwd.Visible = true;
            // Setting Checked from its default raises chkhide_CheckedChanged, which gives the tab
            // row its expanded height.
            this.chkhide.Checked = true; 
            if (!this.bw.IsBusy)
            {
                this.bw.RunWorkerAsync();
            }
            // With the default of 15 this is 900000 ms. FileProcess sets it again from the feed.
            this.updateTimer.Interval = 1000 * 60 *updateFreq;
            this.updateTimer.Enabled = true;            
            tmrRefresh.Tick += new EventHandler(tmrRefresh_Tick);
            tmrRefresh.Interval=60000;
        }

        /// <summary>
        /// Removes the symbol subscription so update events stop calling into this control once its
        /// handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
			EventManager.Remove(ViewProvider.QuoteMenuItem(1624), UpdateSymbol);
            base.OnHandleDestroyed(e);
        }
        
        /// <summary>
        /// Written by the worker in FileDownload and read on the UI thread in FileProcess. The
        /// completion event orders the two.
        /// </summary>
        byte[] b;
        /// <summary>
        /// Sort order from the grid. Compare treats a negative value as ascending and anything else
        /// as descending.
        /// </summary>
        int so = 0;

        /// <summary>
        /// Parses the downloaded feed. The text is split into blocks, each block into sections, and
        /// each section on commas. A one-field section sets secID, which decides how the
        /// multi-field sections after it in the same block are read. Old entry, exit, message and
        /// flash data are cleared only after the input passes the empty checks, so a failed or
        /// empty download keeps the previous lists. At the end the timer interval is refreshed and
        /// everything is recomputed.
        /// </summary>
        private void FileProcess()
        {
            try
            {
                // The download indicator is hidden before any early return.
                lblDwd.Visible = false;
                if (b == null || b.Length <= 0) return;
                string str = Compression.Decompress(b);
                if (str == null || str.Trim() == "") return;
                string[] arrSymbols = str.Split(new string[] { ViewProvider.QuoteMenuItem(1732) }, StringSplitOptions.RemoveEmptyEntries);
                if (arrSymbols == null || arrSymbols.Length < 1) return;
                EntryData.Clear();
                ExitData.Clear();
                Message.Clear();
                FlashDataLTP.Clear();
                FlashDataGL.Clear();
                for (int itr = 0; itr < arrSymbols.Length; itr++)
                {
					
                    // secID starts empty in each block, so multi-field sections that come before a
                    // header in that block are ignored.
                    string[] secinf = arrSymbols[itr].Split(new string[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                    string secID = "";
                    foreach (string sec in secinf)
                    {
                        string[] inf = sec.Split(',');
                        if (inf.Length == 1)
                            secID = inf[0].Trim();

                        if (inf.Length >= 2)
                        {
                            if (secID != "")
                            {
                                // This section needs at least 7 fields and adds two rows with zero
                                // thresholds: one with token 1 and one with token 0. Both share
                                // the time from field 3 and the values from fields 6 and 5.
                                if (secID == ViewProvider.QuoteMenuItem(2296))
                                {
                                    if (inf.Length < 7)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        float fvalc, fvals;
                                        float Chg5p, Chg10p, Chg5m, Chg10m;
                                        Chg5p = 0.0F;
                                        Chg10p = 0.0F;
                                        Chg5m = 0.0F;
                                        Chg10m = 0.0F;

                                        DateTime dt = LoginManager.GetTime(inf[3].Trim());
                                        string add_time = dt.ToString(ViewProvider.QuoteMenuItem(2845));
                                        bool bvalc = float.TryParse(inf[6].Trim(), out fvalc);
                                        bool bvals = float.TryParse(inf[5].Trim(), out fvals);
                                        EntryData.Add(new MoneyMomentumData(1, ViewProvider.QuoteMenuItem(1770), inf[2].Trim(), add_time, fvalc, fvals, Chg5p, Chg10p, Chg5m, Chg10m));
                                        EntryData.Add(new MoneyMomentumData(0, inf[0].Trim(), inf[2].Trim(), add_time, fvalc, fvals, Chg5p, Chg10p, Chg5m, Chg10m));
                                    }
                                }
									// Dated section: date in field 0 and two values in fields 1
									// and 2. TableInvalidate reads them back through msgDat and
									// msg. Dates on or after ServerDateTime[1] are skipped, and an
									// existing date is never replaced.
									if (secID == ViewProvider.QuoteMenuItem(47091)) 
                                    {																			
									if (inf.Length < 3) 
										{
                                        continue;
                                    }
                                    DateTime curDate = Core.LoginManager.GetTime(inf[0].Trim());
                                    if (curDate >= LoginManager.ServerDateTime[1])
                                    {
                                        continue;
                                    }											
									else
									{						
									if(!datetimedic.ContainsKey(curDate))
									datetimedic.Add(curDate,new MoneyMomentumData(inf[1],inf[2]));
										
									}
                                 }
								 
								 
								 
								// Settings section with at least 3 fields: brokerage, update
								// minutes and the reference price, in that order. TryParse writes
								// 0 into these shared fields when a value does not parse.
								if (secID == ViewProvider.QuoteMenuItem(2810) )
								{
									if (inf.Length < 3) 
										{
                                        	continue;
                                    	}
									else
									{
										bool bval1 = float.TryParse(inf[0].Trim(), out brokerage);
										bool bval2 = int.TryParse(inf[1].Trim(), out updateFreq);
										bool bval3 = float.TryParse(inf[2].Trim(), out cnx500Pri);
										
									}
								}
								// Message section: a time and a text. Message is cleared at the
								// start of every parse.
								if (secID == ViewProvider.QuoteMenuItem(47122))
								{
								if (inf.Length < 2) 
										{
                                        	continue;
                                    }
									else
									{
										DateTime dt = Core.LoginManager.GetTime(inf[0].Trim());
                                        string add_time = dt.ToString(ViewProvider.QuoteMenuItem(2845));
										Message.Add(new MoneyMomentumData(add_time,inf[1].Trim()));
									}
								 }
                                // Any section with six or more fields reaches here, whatever its
                                // secID. Only the entry and exit section IDs actually add a row.
                                // Fields: 0 market, 1 weight, 2 scrip, 3 time, 4 base price, 5
                                // current value. Rows whose scrip has no token are dropped.
                                if (inf.Length >= 6)
                                {
									int marketid=Core.UC.GetMarketID(inf[0].Trim());
									DateTime dt = LoginManager.GetTime(inf[3].Trim());
									string add_time = dt.ToString(ViewProvider.QuoteMenuItem(2845));
                                    float fvalbase, fvalcrt;
                                    bool bvalbase = float.TryParse(inf[4].Trim(), out fvalbase);
                                    bool bvalcrt = float.TryParse(inf[5].Trim(), out fvalcrt);
                                    // For example, a base of 200 gives Chg5p 210, Chg10p 220,
                                    // Chg5m 190 and Chg10m 180.
                                    float Chg5p = fvalbase + ((fvalbase / 100) * 5);
                                    float Chg10p = fvalbase + ((fvalbase / 100) * 10);
                                    float Chg5m = fvalbase - ((fvalbase / 100) * 5);
                                    float Chg10m = fvalbase - ((fvalbase / 100) * 10);
									{
										int token = Symbols.Symbols.Token(marketid , inf[2].Trim(), ViewProvider.QuoteMenuItem(2310));
										if(token >0)
										{											 
											string Weight = inf[1].Trim();
											// This particular weight string is stored as empty.
											if(Weight == ViewProvider.QuoteMenuItem(2871))
											{
												Weight = "";
											}
											bool bsetVal =false;
											if (secID == ViewProvider.QuoteMenuItem(47137))
											{
												EntryData.Add(new MoneyMomentumData(token,Weight,inf[2].Trim(), add_time, fvalbase, fvalcrt, Chg5p, Chg10p, Chg5m, Chg10m));
												bsetVal =true;
											}
											else if (secID == ViewProvider.QuoteMenuItem(47160))
											{
												// Exit rows need an exit date in field 6 and an exit
												// rate in field 7; shorter rows are skipped.
												if (inf.Length < 8)
												{
													continue;
												}
												
                                                float fexitValue;
												bool bval = float.TryParse(inf[7].Trim(), out fexitValue);
												DateTime exitdate = LoginManager.GetTime(inf[6].Trim());
												string str_exitdate = exitdate.ToString(ViewProvider.QuoteMenuItem(2845));												
												ExitData.Add(new MoneyMomentumData(token,Weight,inf[2].Trim(), add_time, fvalbase, fvalcrt,str_exitdate,fexitValue));
												bsetVal =true;
											}
												
												
												// The first time a token appears, both flash
												// dictionaries get its current live price. The first
												// paint then has a reference to compare with, and a
												// token listed twice shares one entry.
												if(bsetVal)
												{
													if (!FlashDataLTP.ContainsKey(token))
													{
														float fval;
														bool bval = float.TryParse(Symbol.Value(token, ViewProvider.QuoteMenuItem(1785)),out fval);
														FlashDataLTP.Add(token, fval);
                                                    	FlashDataGL.Add(token, fval);
													}
												}
										}
									}
                                  
                                }
                            }
                        }
                    }
                }
                // Applies the update minutes from the settings section to the next timer interval.
                this.updateTimer.Interval = 1000 * 60 *updateFreq;
                if (this.InvokeRequired)
                {
                    System.Windows.Forms.MethodInvoker mi = new MethodInvoker(() => TableInvalidate());
                    object o = this.Invoke(mi);
                }
                else
                    TableInvalidate();
            }
            
            catch (Exception ex)
            {
                // An exception here leaves the lists as far as parsing got, and skips
                // TableInvalidate.
                AppLogs.Logs.Write(ex,ViewProvider.QuoteMenuItem(47185));
            }

            
        }
        /// <summary>
        /// Orders gainers by net change, largest first. The live price is fetched again for every
        /// comparison.
        /// </summary>
        private int CompareG(MoneyMomentumData x, MoneyMomentumData y)
        {
            float fLTPa, fLTPb;
            float fChangea, fChangeb;
            float fchgexcos =x.Price/100*brokerage;
			float fchgexcos1  = y.Price/100*brokerage;
            
            bool bvalx = float.TryParse(Symbol.Value(x.Token, ViewProvider.QuoteMenuItem(1785)), out fLTPa);
            bool bvaly = float.TryParse(Symbol.Value(y.Token, ViewProvider.QuoteMenuItem(1785)), out fLTPb);
            fChangea = ((fLTPa - (x.Price + fchgexcos)) / (x.Price + fchgexcos)) * 100;
            fChangeb = ((fLTPb - (y.Price + fchgexcos1)) / (y.Price + fchgexcos1)) * 100;
            return fChangeb.CompareTo(fChangea);

        }
        /// <summary>
        /// Orders losers by net change, most negative first.
        /// </summary>
        private int CompareL(MoneyMomentumData x, MoneyMomentumData y)
        {
            float fLTPa, fLTPb;
            float fChangea, fChangeb;
            float fchgexcos =x.Price/100*brokerage;
			float fchgexcos1  = y.Price/100*brokerage;
            
            bool bvalx = float.TryParse(Symbol.Value(x.Token, ViewProvider.QuoteMenuItem(1785)), out fLTPa);
            bool bvaly = float.TryParse(Symbol.Value(y.Token, ViewProvider.QuoteMenuItem(1785)), out fLTPb);
            fChangea = ((fLTPa - (x.Price+fchgexcos)) / (x.Price+fchgexcos)) * 100;
            fChangeb = ((fLTPb - (y.Price + fchgexcos1)) / (y.Price + fchgexcos1)) * 100;
            return fChangea.CompareTo(fChangeb);

        }
        /// <summary>
        /// Recomputes every derived value after a download or a symbol update. It rebuilds the top
        /// gainer and loser lists from EntryData and totals the weighted changes into the portfolio
        /// return. It then adds the realised exit returns, derives the benchmark return and alpha,
        /// and fills and colours the summary labels.
        /// </summary>
        void TableInvalidate()
        {
            float Totret = 0.0F;
			float pfretexit =0.0F;
            if (this.tblEntry != null)
            {
                if (EntryData != null)
                {
                    {   
                        TopGainer.Clear();
                        TopLoser.Clear();						
                        foreach (MoneyMomentumData mmd in EntryData)
                        {
                            float fVal;
							
							bool bval = float.TryParse(Symbol.Value(mmd.Token, ViewProvider.QuoteMenuItem(1785)), out fVal);
                            float PriceChangePerc = 0.0F;
                            {
                                // Separator rows are skipped. Rows with the special sector add
                                // their Price straight into the total instead of a weighted
                                // change.
                                if (mmd.Sector == ViewProvider.QuoteMenuItem(2296) || mmd.Sector == ViewProvider.QuoteMenuItem(1770))
                                {
                                    if (mmd.Sector != ViewProvider.QuoteMenuItem(1770))
                                    {
                                        Totret +=mmd.Price;
                                    }
                                    continue;
                                }
								float brokcost = mmd.Price/100*brokerage;
                                PriceChangePerc = ((fVal - (mmd.Price+ brokcost)) / (mmd.Price+ brokcost)) * 100;
                                float weightageratio = (PriceChangePerc * mmd.Weightage) / 100;
                                // For example, weights 20 and 30 with changes of +5% and -2% add
                                // 1.0 + (-0.6) = 0.4.
                                Totret += weightageratio;
                                {
                                    // A change of exactly zero counts as a loser.
                                    if (PriceChangePerc <= 0)
                                    {
                                        TopLoser.Add(mmd);

                                    }
                                    else
                                    {
                                        TopGainer.Add(mmd);
                                    }
                                }
                            }
                        }
                        stGL.InsertionSort<MoneyMomentumData>(TopGainer, CompareG);
                        if (TopGainer.Count > MAXITEM)
                        {	
                            // The start index works out to MAXITEM, so this keeps the first five
                            // after sorting. For 8 items it calls RemoveRange(5, 3).
                            TopGainer.RemoveRange((int)(TopGainer.Count - (TopGainer.Count - (MAXITEM))), (int)(TopGainer.Count-MAXITEM));
                        }
                        stGL.InsertionSort<MoneyMomentumData>(TopLoser, CompareL);
                        if (TopLoser.Count > MAXITEM)
                        {
                            TopLoser.RemoveRange((int)(TopLoser.Count - (TopLoser.Count - (MAXITEM))), (int)( TopLoser.Count-MAXITEM));
							
                        }
                        // Row counts are set after the lists are rebuilt, so the paint handlers
                        // index within range.
                        tblEntry.RowCount = EntryData.Count;
                        tblEntry.InvalidateTable();
                        if (this.tblTopG != null)
                        {
                            tblTopG.RowCount = TopGainer.Count;
                            tblTopG.InvalidateTable();
                        }
                        if (this.tblTopL != null)
                        {
                            tblTopL.RowCount = TopLoser.Count;
                            tblTopL.InvalidateTable();
                        }
                    }
                }
            }
            // Every exit row adds its realised weighted change, using the same net exit formula as
            // CommonPaint.
            if (this.tblExit != null && ExitData != null)
            {
                foreach (MoneyMomentumData mmd in ExitData)
                {
					float qtyexitcost= mmd.ExitRate/100*brokerage;
					float brokercost=mmd.Price/100*brokerage;
                    float PriceChangePerc = ((mmd.ExitRate-qtyexitcost - (mmd.Price+brokercost)) / (mmd.Price+brokercost)) * 100;
                    float weightageratio = (PriceChangePerc * mmd.Weightage) / 100;
                    pfretexit +=weightageratio;
                }
                tblExit.RowCount = ExitData.Count;
                tblExit.InvalidateTable();
            }
			pfret = Totret+pfretexit;
			lblPRRetVal.Text=pfret.ToString(ViewProvider.QuoteMenuItem(2256))+ ViewProvider.QuoteMenuItem(1649); 
			// Benchmark return: the live index value net of brokerage against the reference price
			// plus brokerage. For example, with reference 1000, brokerage 0.5 and live 1050: 1050
			// - 5.25 = 1044.75 against 1000 + 5 = 1005 gives (1044.75 - 1005) / 1005 * 100 ≈
			// 3.96%. The live value is 0 when it does not parse.
			int pos=Data.Index.IndexPosition(ViewProvider.QuoteMenuItem(47214));
			float NiftyLTP;
			bool bmVal=float.TryParse(Data.Index.Value(pos,ViewProvider.QuoteMenuItem(9190)), out NiftyLTP);
			float cnx500=brokerage*cnx500Pri/100;			
			float nifty500=brokerage*NiftyLTP/100;
			float nifty_brokexit=cnx500Pri+cnx500;					
			float nifty_brokcost=NiftyLTP-nifty500;						
			
			// When the reference plus brokerage is zero, bmret keeps its previous value.
			if((nifty_brokexit)!=0)
			{
				bmret = ((nifty_brokcost-nifty_brokexit)/nifty_brokexit)*100;
			}
			lblBMRetVal.Text=bmret.ToString(ViewProvider.QuoteMenuItem(2256))+ViewProvider.QuoteMenuItem(1649);
			// Alpha is shown without the percent suffix used by the two returns.
			Alpha = pfret-bmret;
			lblAlphaVal.Text=Alpha.ToString(ViewProvider.QuoteMenuItem(2256));
			// The current month is matched on month and year; the previous month on the month number only.
			DateTime currMon = LoginManager.ServerDateTime[1].AddMonths(-1);
			DateTime prevMon = LoginManager.ServerDateTime[1].AddMonths(-2);
			// Only the first dated entry found for the current month sets the lower row of labels.
			// Every branch of that entry ends in break.
			foreach (var dt in datetimedic)
			{
				if(dt.Key.Month == currMon.Month && dt.Key.Year == currMon.Year)
				{
					float dtbmprice;
					float dtpfret;
					// Values that do not parse become 0, so the month figure then equals the full
					// return.
					bool bdtbmprice = float.TryParse(datetimedic[dt.Key].msgDat,out dtbmprice);
					bool bdtpfret = float.TryParse(datetimedic[dt.Key].msg,out dtpfret);
					// For example, bmret 3.96 with a stored 2.50 gives a month benchmark of 1.46.
					float currBM = bmret-dtbmprice;
					float currPF = pfret-dtpfret;
					lblcurbench.Text=currBM.ToString(ViewProvider.QuoteMenuItem(2256))+ViewProvider.QuoteMenuItem(1649);
					float alpha = currPF-currBM;					
					lblcurportret.Text=currPF.ToString(ViewProvider.QuoteMenuItem(2256))+ViewProvider.QuoteMenuItem(1649);
					lblcuralpha.Text=alpha.ToString(ViewProvider.QuoteMenuItem(2256));
					if(currPF>0)
					{
						lblcurportret.ForeColor=TableDefaults.ChangeUpColor;
					}
					else if(currPF <0)
					{
						lblcurportret.ForeColor=TableDefaults.ChangeDownColor;
					}
					else
					{
						lblcurportret.ForeColor=Color.Black;
					}
					
					if(currBM>0)
					{
						lblcurbench.ForeColor=TableDefaults.ChangeUpColor;
					}
					else if(currBM <0)
					{
						lblcurbench.ForeColor=TableDefaults.ChangeDownColor;
					}
					else
					{
						lblcurbench.ForeColor=Color.Black;
					}
					if(alpha>0)
					{
						lblcuralpha.ForeColor=TableDefaults.ChangeUpColor;
						break;
					}
					else if(alpha <0)
					{
						lblcuralpha.ForeColor=TableDefaults.ChangeDownColor;
						break;
					}
					else
					{
						lblcuralpha.ForeColor=Color.Black;
					}
					break;
				}
				if(dt.Key.Month == prevMon.Month)
				{
					
					// Builds the last day of the month after the entry's month: add a month, go to
					// the 1st, add another month, then step back one day. An entry in month 3
					// gives the last day of month 4 at midnight. ContainsKey needs an exact
					// DateTime match, time of day included.
					DateTime dtNextMon = dt.Key.AddMonths(1);
					dtNextMon = new DateTime(dtNextMon.Year, dtNextMon.Month, 1);
					dtNextMon = dtNextMon.AddMonths(1).AddDays(-1);
					if(datetimedic.ContainsKey(dtNextMon))
					{
						float dtpric;
						float dtretval;
						float dtNextpric;
						float dtNextretval;
						float bcmprice;
						float pfmretval;
					
						bool bdtpric = float.TryParse(datetimedic[dt.Key].msgDat,out dtpric);
						bool bdtretval = float.TryParse(datetimedic[dt.Key].msg,out dtretval);
						
						bool bdtNextpric = float.TryParse(datetimedic[dtNextMon].msgDat,out dtNextpric);
						bool bdtNextretval = float.TryParse(datetimedic[dtNextMon].msg,out dtNextretval);
						bcmprice = dtNextpric-dtpric;
						pfmretval = dtNextretval-dtretval;
					}
				}
			}
			
			// The whole-period labels are coloured by sign: up for positive, down for negative,
			// black for zero.
			if(pfret >0)
			{
				lblPRRetVal.ForeColor=TableDefaults.ChangeUpColor;
			}
			else if(pfret <0)
			{
				lblPRRetVal.ForeColor=TableDefaults.ChangeDownColor;
			}
			else
			{
				lblPRRetVal.ForeColor=Color.Black;
			}
			if(bmret >0)
			{
				lblBMRetVal.ForeColor=TableDefaults.ChangeUpColor;
			}
			else if(bmret <0)
			{
				lblBMRetVal.ForeColor=TableDefaults.ChangeDownColor;
			}
			else
			{
				lblBMRetVal.ForeColor=Color.Black;
			}
			if(Alpha >0)
			{
				lblAlphaVal.ForeColor=TableDefaults.ChangeUpColor;
			}
			else if(Alpha <0)
			{
				lblAlphaVal.ForeColor=TableDefaults.ChangeDownColor;
			}
			else
			{
				lblAlphaVal.ForeColor=Color.Black;
			}
        }
        /// <summary>
        /// Returns the live shared list, not a copy, so callers see later Clear and Add calls from
        /// FileProcess.
        /// </summary>
        public static List<MoneyMomentumData> GetEntryData()
        {
            return EntryData;
        }
        public static List<MoneyMomentumData> GetExitData()
        {
            return ExitData;
        }
        public static List<MoneyMomentumData> GetMessage()
        {
            return Message;
        }
        public static float GetPortfolioRet()
        {
            return pfret;
        }
        public static float GetBenchMarkRet()
        {
            return bmret;
        }
		
        public static float GetAlpha()
        {
            return Alpha;
        }
		public static float GetBrokerage()
		{
			return brokerage;
		}
        /// <summary>
        /// The pages at positions 3 and 4 (tabPagePerf and tabPageMsg, by the order they were
        /// added) open separate workspace windows. Cancelling keeps those pages from being
        /// selected.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (tabControl1.SelectedIndex == 3)
            {
                WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(34906),null, WindowsBound.Get(ViewProvider.QuoteMenuItem(34906)));
                e.Cancel = true;
            }
            else if (tabControl1.SelectedIndex == 4)
            {
                WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423),ViewProvider.QuoteMenuItem(44442), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(44442)));
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Starts a download unless one is running, then disables the button until tmrRefresh fires
        /// one minute later.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
			this.lblDwd.Visible = true;
            if (!this.bw.IsBusy)
            {
                this.bw.RunWorkerAsync();
            }
			btnRefresh.Enabled = false;
			tmrRefresh.Enabled = true;
        }
		
		/// <summary>
		/// Ends the cooldown and stops the timer, so it fires once per click.
		/// </summary>
		void tmrRefresh_Tick(object sender,EventArgs e)
		{
			btnRefresh.Enabled = true;
			tmrRefresh.Enabled = false;
		}

        /// <summary>
        /// Row 0 of tblLaypnlMain uses a percent size type, so these heights are weights against
        /// row 1's 20.26. 187 gives about 90% of the height to the tab area, and 110 gives about
        /// 84%.
        /// </summary>
        private void chkhide_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.chkhide.Checked)
            {
                this.tblLaypnlMain.RowStyles[0].Height = 110;
            }
            else
            {
                this.tblLaypnlMain.RowStyles[0].Height = 187;
            }
        }

        /// <summary>
        /// Same steps as the timer's else branch, for when the tick arrives off the UI thread and
        /// is marshalled back with Invoke.
        /// </summary>
        void Fun()
        {
            this.lblDwd.Visible = true;
            if (!this.bw.IsBusy)
            {
                this.bw.RunWorkerAsync();
            }
        }
    }
}
