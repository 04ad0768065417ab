using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Core;
using Strings;
using Symbols;
using Images;
using Data;
using AppLogs;
using X.Pack;
using Core.Table;

namespace Controls
{
	public partial class TechnicalCl : System.Windows.Forms.UserControl
	{
        private Core.CWC wc;
        private string curl = @"http://" + Core.LoginManager.DADIPs[0].ToString();
		private string filePath = Core.LoginManager.AllUsersPath + @"\scrip.gz.txt";
       
        private Core.Table.Table tblOpenCl;
       
        private Core.Table.Table tblCloseCl;
        private Core.Table.TableManager tmOpen;
        private Core.Table.TableManager tmCls;
       
        
		private static List<TechClData> OpData;
        private static List<TechClData> ClsData;
        
        private Dictionary<int, float> FlashDataLTP;
        private Core.Sorter stGL;
        private byte[] b;
        private int so;
        private BackgroundWorker bw;
       	private Timer tmrRefresh=new Timer();
       	                 
		public TechnicalCl()
		{
            OpData = new List<TechClData>();
            ClsData = new List<TechClData>();
            FlashDataLTP = new Dictionary<int, float>();
            stGL = new Core.Sorter();
			InitializeComponent();
            InitTable();
            ViewChanges();

            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }
		private void ViewChanges()
		{
			
			ToolStripButton ts = new ToolStripButton(Images.Images.Get(@"id_refreshImg"));
			ts.ToolTipText=Strings.Strings.Get(@"id_refreshImg");			
			ts.Click += new System.EventHandler(OnImageClick);
			ts.Margin=new Padding(0);
			ToolStrip tst=new ToolStrip();		
			var t= tst.Items.Add(ts);
			tst.BackColor=Color.Transparent;
			tst.GripStyle=ToolStripGripStyle.Hidden;			
			tst.Cursor=System.Windows.Forms.Cursors.Hand;                          
			pnlView.Controls.Add(tst);
		}
		
		private void OnImageClick(object sender, EventArgs e)
		{
			if(!bw.IsBusy) { bw.RunWorkerAsync(); }			
			pnlView.Enabled=false;
			tmrRefresh.Enabled=true;
		}
		
		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			lock (lk) 
            {
				FileDownload();
			}
		}
		
		private void FileDownload()
		{
			string s=curl + @"/mw4/php/tls.gz";
			wc = new Core.CWC();
			b=null ;
			try 
            {
				b = wc.DownloadData(new System.Uri(s));
			} 
            catch(Exception ex)
            {
				Logs.Write(ex , @"FileDownload-TechCal");				
			}
            finally
            {
                if(wc != null) { wc.Dispose(); }
            }
		}
		
		private void bw_RunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e)
		{
			FileProcess();
		}

        private void InitTable()
        {
            tmOpen = TableManagers.Get();
            tmCls = TableManagers.Get();
            
            tblOpenCl = new Core.Table.Table(tmOpen, col);
            tblCloseCl = new Core.Table.Table(tmCls, col1);
           
            tblOpenCl.PaintCell += new Core.Table.Table.OnPaintCell(tblOpenCl_PaintCell);
            tblCloseCl.PaintCell += new Core.Table.Table.OnPaintCell(tblCloseCl_PaintCell);       


            tblOpenCl.DoubleClick += new Core.Table.Table.OnCellDoubleClick(tblOpenCl_DoubleClick);
            tblCloseCl.DoubleClick += new Core.Table.Table.OnCellDoubleClick(tblCloseCl_DoubleClick);
            
            tblOpenCl.RowSelectionChanged += new Core.Table.Table.OnRowSelectionChanged(tblOpenCl_RowSelectionChanged);
            tblCloseCl.RowSelectionChanged += new Core.Table.Table.OnRowSelectionChanged(tblCloseCl_RowSelectionChanged);

            tblOpenCl.SortColumn += new Core.Table.Table.OnSortColumn(tblOpenCl_SortColumn);
            tblCloseCl.SortColumn += new Core.Table.Table.OnSortColumn(tblOpenCl_SortColumn);
           
            tblOpenCl.ContextMenuStripRow = cMenuSym.MkMenu();
            tblCloseCl.ContextMenuStripRow = cMenuSym.MkMenu();

            pnlOpenCl.Controls.Add(tblOpenCl.Grid);
            pnlCloseCl.Controls.Add(tblCloseCl.Grid);          
          
            EventManager.Add(@"Event_tickint", new EventManager.CommandEventHandler(UpdateSymbol));
        }
      
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			if(!bw.IsBusy){bw.RunWorkerAsync();}
			
			tmrRefresh.Tick +=new EventHandler(tmrRefresh_Tick);
			tmrRefresh.Interval=60000;
            AppLogs.Logs.WriteFeatureCount(@"TechnicalCloseCount");
		}
		
		private void tmrRefresh_Tick(object sender,EventArgs e)
		{
			pnlView.Enabled=true;
			tmrRefresh.Enabled=false;
		}

      
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    if (!bw.IsBusy) { bw.RunWorkerAsync(); }
                }));
                return;
            }
            if (!bw.IsBusy){bw.RunWorkerAsync();}
        }
        
		#region "tblOpenCl"

        private void tblOpenCl_PaintCell(Core.Table.PaintCellArgs e)
        {
            if (e.Row < 0 || OpData == null || OpData.Count < 1 || e.Row >= OpData.Count) { return; }
            CommonPaint(e, OpData[e.Row], 1);
        }

        private void tblCloseCl_PaintCell(Core.Table.PaintCellArgs e)
        {
            if (e.Row < 0 || ClsData == null || ClsData.Count < 1 || e.Row >= ClsData.Count) { return; }
            CommonPaint(e, ClsData[e.Row], 1);
        }
		
		private void tblOpenCl_DoubleClick(int rowIndex)
		{
			if (rowIndex < 0 || OpData == null || OpData.Count < 1 || rowIndex >= OpData.Count) { return; }
			
			var tcl=OpData[rowIndex];
			
			var s=tcl.Scrip;
			
			int t= Symbols.Symbols.Token(1,s,@"NSE");
			if(t<=0){return;}
			
            ShowDetailQuote(t);
		}
		
		private void tblCloseCl_DoubleClick(int rowIndex)
		{
			if (rowIndex < 0 || ClsData == null || ClsData.Count < 1 || rowIndex >= ClsData.Count) { return; }
			
			var tcl=ClsData[rowIndex];
			
			var s=tcl.Scrip;
			
			int t= Symbols.Symbols.Token(1,s,@"NSE");
			if(t<=0){return;}
			
            ShowDetailQuote(t);
		}
		
        private void ShowDetailQuote(int t)
        {
            if (!FeatureMaster.Accepted(@"Monitoring")) { return; }
            WorkSpace.Manager.Create(@"Detail Quote", t, Core.WindowsBound.Get(@"Detail Quote"));
        }
		
		private void tblOpenCl_RowSelectionChanged(int rowIndex)
		{
			if (rowIndex < 0 || OpData == null || OpData.Count < 1 || rowIndex >= OpData.Count) { return; }
			
			var tcl=OpData[rowIndex];
			
			var s=tcl.Scrip;
			
			int t= Symbols.Symbols.Token(1,s,@"NSE");
            if (t <= 0) { return; }

            cMenuSym.selectedToken = t;
            tblOpenCl.selectedToken = t;
			
			EventManager.Invoke("Event_FlashData",t);
		}
		
		private void tblCloseCl_RowSelectionChanged(int rowIndex)
		{
			if (rowIndex < 0 || ClsData == null || ClsData.Count < 1 || rowIndex >= ClsData.Count) { return; }
			
			var tcl=ClsData[rowIndex];
			
			var s=tcl.Scrip;
			
			int t= Symbols.Symbols.Token(1,s,@"NSE");
			if(t<=0){return;}

            cMenuSym.selectedToken = t;
            tblCloseCl.selectedToken = t;
			
			EventManager.Invoke("Event_FlashData",t);
		}
		
        private void CommonPaint(Core.Table.PaintCellArgs e, TechClData tcl,int ty)
        {
            if (tcl == null) { return; }
        	int t=tcl.Token;
        	if(t<0){return;}      
        	
        	float fLTP;
        	bool b=float.TryParse(Symbol.Value(t,@"Event_LTP"),out fLTP);
        	
        	string s="";

            if (e.ID == @"date") { s = tcl.Date; }
            else if (e.ID == @"Scrip") { s = tcl.Scrip; }
            else if (e.ID == @"Type") { s = tcl.Type; }
            else if (e.ID == @"Status") { s = tcl.Status; }
            else if (e.ID == @"Strategy") { s = tcl.Strategy; }
            else if (e.ID == @"SL") { s = tcl.SL.ToString(@"F2"); }
            else if (e.ID == @"Entry") { s = tcl.Entry.ToString(@"F2"); }
            else if (e.ID == @"PE") {
                s = tcl.PartExit.ToString(@"F2");
                if (tcl.PEDt == "") { s = ""; }
            }
            else if (e.ID == @"Target") { s = tcl.Target.ToString(@"F2"); }
            else if (e.ID == @"Event_LTP")
            {
                s = fLTP.ToString(@"F2");
                float pLTP = 0;
                if (FlashDataLTP.ContainsKey(t))
                {
                    pLTP = FlashDataLTP[t];
                    FlashDataLTP[t] = fLTP;
                }
                if (pLTP > 0 && fLTP > pLTP) { e.FillColor = TableDefaults.TickUp;e.TextColor = Color.White; }
                else if (pLTP > 0 && fLTP < pLTP) { e.FillColor = TableDefaults.TickDown;e.TextColor = Color.White; }
                
            }
            else if (e.ID == @"gRetPer")
            {
                s = tcl.GRetPer.ToString(@"F2");
                if (s.StartsWith(@"-")) { e.TextColor = TableDefaults.ChangeDownColor; }
                else if (!s.StartsWith(@"0"))
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
                s += " %";
            }
            else if (e.ID == @"exitDate") { s = tcl.PEDt; }
            else if (e.ID == @"AvgExt") { s = tcl.AvgExt.ToString(@"F2"); }
            else if (e.ID == @"exDt") { s = tcl.ExDt; }
            
            e.CellValue = s;
        }
		
		#endregion
		
		private String sc = "";
		
		private void tblOpenCl_SortColumn()
		{
			var sr = new Sorter();			
			
			if(tabCtrlTS.SelectedIndex == 0)
			{
				sc=tblOpenCl.SortColumnId;
			}
			else if(tabCtrlTS.SelectedIndex == 1)
			{
				sc=tblCloseCl.SortColumnId;
			}
			
			if(sc==null){return;}
			
			if(sc == @"Type" || sc == @"Scrip" || sc == @"Status" || sc == @"Strategy" || sc == @"date" || sc == @"SL" || 
			   sc == @"Entry" || sc == @"Target" || sc == @"gRetPer" || sc == @"AvgExt" || sc == @"exDt")
			{
				so=tblOpenCl.SortOrderColumn;
			
				if(tabCtrlTS.SelectedIndex == 0)
				{
					sc=tblOpenCl.SortColumnId;
					if(sc==null){return;}
					so=tblOpenCl.SortOrderColumn;
					sr.InsertionSort<TechClData>(OpData, Compare);
				}
				else if(tabCtrlTS.SelectedIndex == 1)
				{
					sc=tblCloseCl.SortColumnId;
					if(sc==null){return;}
					so=tblCloseCl.SortOrderColumn;
					sr.InsertionSort<TechClData>(ClsData, Compare);
				}
			}
		}
		
		private int Compare(TechClData x,TechClData y)
		{
			string a="";
			string b="";
			float fa=0;
			float fb=0;
			var dt1=new DateTime();
			var dt2=new DateTime();    
			
			IFormatProvider ifp = new System.Globalization.CultureInfo(@"en-US",true);
	
			if(sc==@"Type"){a=x.Type;b=y.Type;}
			else if(sc==@"Scrip"){a=x.Scrip;b=y.Scrip;}
			else if(sc==@"Status"){a=x.Status;b=y.Status;}
			else if(sc==@"Strategy"){a=x.Strategy;b=y.Strategy;}
			else if(sc==@"date")
			{
				a=x.Date;b=y.Date;
				dt1=DateTime.ParseExact(a,@"dd/MM/yyyy",System.Globalization.CultureInfo.CurrentCulture,System.Globalization.DateTimeStyles.NoCurrentDateDefault);
	            dt2=DateTime.ParseExact(b,@"dd/MM/yyyy",System.Globalization.CultureInfo.CurrentCulture,System.Globalization.DateTimeStyles.NoCurrentDateDefault);
				if(so<0)
				{
					return DateTime.Compare(dt1, dt2);
				}
				else
				{
					return DateTime.Compare(dt2, dt1);
				}
			}
			else if(sc==@"exDt")
			{
				a=x.ExDt;b=y.ExDt;
				dt1=DateTime.ParseExact(a,@"dd/MM/yyyy",System.Globalization.CultureInfo.CurrentCulture,System.Globalization.DateTimeStyles.NoCurrentDateDefault);
	            dt2=DateTime.ParseExact(b,@"dd/MM/yyyy",System.Globalization.CultureInfo.CurrentCulture,System.Globalization.DateTimeStyles.NoCurrentDateDefault);
				if(so<0)
				{
					return DateTime.Compare(dt1, dt2);
				}
				else
				{
					return DateTime.Compare(dt2, dt1);
				}
			}
			else if(sc==@"SL")
			{
				fa=x.SL;fb=y.SL;
				if(so<0)
				{
					return fa.CompareTo(fb);
				}
				else
				{
					return fb.CompareTo(fa);
				}
			}
			else if(sc==@"Entry")
			{
				fa=x.Entry;fb=y.Entry;
				if(so<0)
				{
					return fa.CompareTo(fb);
				}
				else
				{
					return fb.CompareTo(fa);
				}
			}
			else if(sc==@"Target")
			{
				fa=x.Target;fb=y.Target;
				if(so<0)
				{
					return fa.CompareTo(fb);
				}
				else
				{
					return fb.CompareTo(fa);
				}
			}
            else if(sc == @"AvgExt")
			{
				fa=x.AvgExt;fb=y.AvgExt;
				if(so<0)
				{
					return fa.CompareTo(fb);
				}
				else
				{
					return fb.CompareTo(fa);
				}
			}
			else if(sc==@"gRetPer")
			{
				fa=x.GRetPer;fb=y.GRetPer;
				if(so<0)
				{
					return fa.CompareTo(fb);
				}
				else
				{
					return fb.CompareTo(fa);
				}
			}
			
			if(so < 0)
			{
				return a.CompareTo(b);
			}
			else
			{
				return b.CompareTo(a);
			}		
		}

		private void FileProcess()
		{
			string decompress;
			string[] s,spltData;
			int cnt;
            string sdate, strategy, sdat1, exDate;
            float fSlVal, fEnVal, fTgVal,fPE,fGRetPer;
            string[] data;
			int t;
			
			try 
            {
				if(b != null && b.Length > 0)
				{
					decompress=X.Pack.Compression.Decompress(b);
					if(decompress == null || decompress.Trim() == ""){return;}
					
					s=decompress.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
						
					if(s == null || s.Length < 1){return;}
					
					OpData.Clear();
                    ClsData.Clear();
                    FlashDataLTP.Clear();
					
					for(cnt=0;cnt < s.Length;cnt++)
					{
						spltData=s[cnt].Split(new string[] { "<|>" }, StringSplitOptions.RemoveEmptyEntries);
                        sdate = "";
                        sdat1 = "";
                        exDate = "";
						strategy="";
						fSlVal=0;
						fEnVal=0;
						fTgVal=0;
                        fPE = 0;
                        fGRetPer = 0;
						
						for(int u=0;u < spltData.Length;u++)
						{
                            sdat1 = sdate="";
                            fPE = fTgVal = fEnVal = fSlVal = 0;
                            data=spltData[u].Split(new char[] { ',' });
                            if (data.Length == 1) { strategy = data[0].Trim(); }
                            if (data.Length >= 2)
						    {
						    	
							if(strategy != "")
							{
								t=Symbols.Symbols.Token(1,data[1].Trim(),@"NSE");
                                if (strategy == "Long_Close")
                                {
									if(data.Length <8){continue;}
                                    DateTime dts= LoginManager.GetTime(data[0].Trim());
									sdate=dts.ToString(@"dd/MM/yyyy");
									
									bool bSL=float.TryParse(data[5].Trim(),out fSlVal);
                                    bool bTg = float.TryParse(data[6].Trim(), out fTgVal);
                                    bool bEn = float.TryParse(data[7].Trim(), out fEnVal);
                                    
									if(data.Length >8)
									{
										bool bPE = float.TryParse(data[8].Trim(), out fPE);
                                        if (data.Length > 9)
                                        {
                                            DateTime dt = LoginManager.GetTime(data[9].Trim());
                                            sdat1 = dt.ToString(@"dd/MM/yyyy");
                                        }
                                    }

									OpData.Add(new TechClData(t,sdate,data[1].Trim(),data[2].Trim(),data[3].Trim(),data[4].Trim(),fSlVal, fEnVal,fTgVal,fPE,sdat1,fGRetPer,exDate));
                                
                                    
								}
                                if (strategy == "Close_Trade")
                                {
									if(data.Length <8){continue;}
                                    DateTime dts = LoginManager.GetTime(data[0].Trim());
									sdate=dts.ToString(@"dd/MM/yyyy");
									
									DateTime dt = LoginManager.GetTime(data[7].Trim());
									exDate=dt.ToString(@"dd/MM/yyyy");

                                    bool bAv = float.TryParse(data[5].Trim(), out fSlVal);
                                    bool bgr = float.TryParse(data[6].Trim(), out fGRetPer);
                                    ClsData.Add(new TechClData(t,sdate,data[1].Trim(),data[2].Trim(),data[3].Trim(),data[4].Trim(),fSlVal, fEnVal,fTgVal,fPE,sdat1,fGRetPer,exDate));
									
								}
								
								if(!FlashDataLTP.ContainsKey(t))
								{
									float fLTP;
									bool bLTP=float.TryParse(Symbol.Value(t,@"Event_LTP"),out fLTP);
	            					
	            					FlashDataLTP.Add(t,fLTP);
								}
							}
					}
					}
					}
					
					if (this.InvokeRequired) { this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            		{
            			TableInvalidate();
            		})
            	);}
					else
					{
						TableInvalidate();
					}
				}
			} 
            catch(Exception ex)
            {
				Logs.Write(ex , @"FileProcess-TechCalED");				
			}
		}

        private void UpdateSymbol(object obj)
        {
            if (this.InvokeRequired) { this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    TableInvalidate();
                })
                ); }
            else
            {
                TableInvalidate();
            }
        }
		
    	private void TableInvalidate()
    	{
        	if(tabCtrlTS.SelectedIndex == 0)
        	{
                if (tblOpenCl != null && OpData != null)
            	{
					foreach(var x in OpData)
					{
						float cLTP,prsClo;
						bool b=float.TryParse(Symbol.Value(x.Token,@"Event_LTP"),out cLTP);
						
                        if(x.Status.ToUpper() == "PENDING")
						{
							if(x.Strategy.ToUpper() == "LONG_CLOSE") 
							{
								x.GRetPer = (float)((cLTP-x.Entry)/x.Entry)*100;
							}
							else if(x.Strategy.ToUpper() == "SHORT_CLOSE") 
							{
								x.GRetPer = (float)((x.Entry-cLTP)/x.Entry)*100;
							}							
						}
						else if(x.Status.ToUpper() == "PARTIALLY")
						{
							prsClo=0;
							prsClo=(x.PartExit+cLTP)/2;
							if(x.Strategy.ToUpper() == "LONG_CLOSE")
							{
								x.GRetPer = (float)((prsClo-x.Entry)/x.Entry)*100;
							}
							else if(x.Strategy.ToUpper() == "SHORT_CLOSE")
							{
								x.GRetPer = (float)((x.Entry-prsClo)/x.Entry)*100;
							}
						}
						
						
					}
                		tblOpenCl.RowCount = OpData.Count;           
						tblOpenCl.InvalidateTable();
            	}	
        	}

            if (tabCtrlTS.SelectedIndex == 1 && tblCloseCl != null && ClsData != null)
			{
				foreach(var x in ClsData)
				{
					float cLTP;
					bool b=float.TryParse(Symbol.Value(x.Token,@"Event_LTP"),out cLTP);
					
					if(x.Strategy.ToUpper() == "LONG_CLOSE")
					{						
						x.GRetPer = (float)((x.AvgExt-x.Entry)/x.Entry)*100;
					}
					else if(x.Strategy.ToUpper() == "SHORT_CLOSE")
					{
						x.GRetPer = (float)((x.Entry-x.AvgExt)/x.Entry)*100;
					}
					
				}
                tblCloseCl.RowCount = ClsData.Count;           
				tblCloseCl.InvalidateTable();
			}
    	}
		
		void tabCtrlTS_SelectedIndexChanged(object sender, EventArgs e)
		{
			TableInvalidate();
		}
		
		void BtnRefreshClick(object sender, EventArgs e)
		{
			if(!bw.IsBusy){bw.RunWorkerAsync();}
			tmrRefresh.Enabled=true;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private Core.CPanel tableContainer;
		private Core.CTableLayoutPanel tblLayPnlMain;
		private Core.CPanel pnlTab;
		private Core.CPanel pnlView;
		private System.Windows.Forms.TabControl tabCtrlTS;
		private System.Windows.Forms.TabPage tbOpenCl;
		private Core.CPanel pnlOpenCl;
		private Core.CTableLayoutPanel tableLayoutPanel1;
		private Core.CLabel lblOpenCl;
		private System.Windows.Forms.TabPage tbCloseCl;
		private Core.CPanel pnlCloseCl;
		private Core.CTableLayoutPanel tableLayoutPanel2;
		private Core.CLabel lblCloseCl;

		private void InitializeComponent()
		{
			this.tableContainer = new Core.CPanel();
			this.tblLayPnlMain = new Core.CTableLayoutPanel();
			this.pnlTab = new Core.CPanel();
			this.pnlView = new Core.CPanel();
			this.tabCtrlTS = new System.Windows.Forms.TabControl();
			this.tbOpenCl = new System.Windows.Forms.TabPage();
			this.pnlOpenCl = new Core.CPanel();
			this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
			this.lblOpenCl = new Core.CLabel();
			this.tbCloseCl = new System.Windows.Forms.TabPage();
			this.pnlCloseCl = new Core.CPanel();
			this.tableLayoutPanel2 = new Core.CTableLayoutPanel();
			this.lblCloseCl = new Core.CLabel();
			this.tableContainer.SuspendLayout();
			this.tblLayPnlMain.SuspendLayout();
			this.pnlTab.SuspendLayout();
			this.tabCtrlTS.SuspendLayout();
			this.tbOpenCl.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tbCloseCl.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableContainer
			// 
			this.tableContainer.Controls.Add(this.tblLayPnlMain);
			this.tableContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableContainer.Location = new System.Drawing.Point(0, 0);
			this.tableContainer.Name = "tableContainer";
			this.tableContainer.Size = new System.Drawing.Size(588, 329);
			this.tableContainer.TabIndex = 1;
			// 
			// tblLayPnlMain
			// 
			this.tblLayPnlMain.ColumnCount = 1;
			this.tblLayPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblLayPnlMain.Controls.Add(this.pnlTab, 0, 0);
			this.tblLayPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblLayPnlMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tblLayPnlMain.Location = new System.Drawing.Point(0, 0);
			this.tblLayPnlMain.Margin = new System.Windows.Forms.Padding(0);
			this.tblLayPnlMain.Name = "tblLayPnlMain";
			this.tblLayPnlMain.RowCount = 1;
			this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblLayPnlMain.Size = new System.Drawing.Size(588, 329);
			this.tblLayPnlMain.TabIndex = 2;
			// 
			// pnlTab
			// 
			this.tblLayPnlMain.SetColumnSpan(this.pnlTab, 2);
			this.pnlTab.Controls.Add(this.pnlView);
			this.pnlTab.Controls.Add(this.tabCtrlTS);
			this.pnlTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTab.Location = new System.Drawing.Point(0, 0);
			this.pnlTab.Margin = new System.Windows.Forms.Padding(0);
			this.pnlTab.Name = "pnlTab";
			this.pnlTab.Size = new System.Drawing.Size(588, 329);
			this.pnlTab.TabIndex = 3;
			// 
			// pnlView
			// 
			this.pnlView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlView.Location = new System.Drawing.Point(554, 306);
			this.pnlView.Margin = new System.Windows.Forms.Padding(0);
			this.pnlView.Name = "pnlView";
			this.pnlView.Size = new System.Drawing.Size(25, 20);
			this.pnlView.TabIndex = 1;
			// 
			// tabCtrlTS
			// 
			this.tabCtrlTS.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabCtrlTS.Controls.Add(this.tbOpenCl);
			this.tabCtrlTS.Controls.Add(this.tbCloseCl);
			this.tabCtrlTS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabCtrlTS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabCtrlTS.ItemSize = new System.Drawing.Size(58, 19);
			this.tabCtrlTS.Location = new System.Drawing.Point(0, 0);
			this.tabCtrlTS.Margin = new System.Windows.Forms.Padding(0);
			this.tabCtrlTS.Name = "tabCtrlTS";
			this.tabCtrlTS.Padding = new System.Drawing.Point(0, 0);
			this.tabCtrlTS.SelectedIndex = 0;
			this.tabCtrlTS.Size = new System.Drawing.Size(588, 329);
			this.tabCtrlTS.TabIndex = 4;
			this.tabCtrlTS.SelectedIndexChanged += new System.EventHandler(this.tabCtrlTS_SelectedIndexChanged);
			// 
			// tbOpenCl
			// 
			this.tbOpenCl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbOpenCl.Controls.Add(this.pnlOpenCl);
			this.tbOpenCl.Controls.Add(this.tableLayoutPanel1);
			this.tbOpenCl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbOpenCl.Location = new System.Drawing.Point(4, 4);
			this.tbOpenCl.Margin = new System.Windows.Forms.Padding(0);
			this.tbOpenCl.Name = "tbOpenCl";
			this.tbOpenCl.Size = new System.Drawing.Size(580, 302);
			this.tbOpenCl.TabIndex = 0;
			this.tbOpenCl.Text = "Open Calls";
			this.tbOpenCl.UseVisualStyleBackColor = true;
			// 
			// pnlOpenCl
			// 
			this.pnlOpenCl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlOpenCl.Location = new System.Drawing.Point(0, 24);
			this.pnlOpenCl.Margin = new System.Windows.Forms.Padding(0);
			this.pnlOpenCl.Name = "pnlOpenCl";
			this.pnlOpenCl.Size = new System.Drawing.Size(578, 276);
			this.pnlOpenCl.TabIndex = 3;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.lblOpenCl, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(578, 24);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// lblOpenCl
			// 
			this.lblOpenCl.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblOpenCl.AutoSize = true;
			this.lblOpenCl.Location = new System.Drawing.Point(3, 5);
			this.lblOpenCl.Name = "lblOpenCl";
			this.lblOpenCl.Size = new System.Drawing.Size(128, 14);
			this.lblOpenCl.TabIndex = 0;
			this.lblOpenCl.Text = "Technical Open Calls";
			// 
			// tbCloseCl
			// 
			this.tbCloseCl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbCloseCl.Controls.Add(this.pnlCloseCl);
			this.tbCloseCl.Controls.Add(this.tableLayoutPanel2);
			this.tbCloseCl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbCloseCl.Location = new System.Drawing.Point(4, 4);
			this.tbCloseCl.Margin = new System.Windows.Forms.Padding(0);
			this.tbCloseCl.Name = "tbCloseCl";
			this.tbCloseCl.Size = new System.Drawing.Size(580, 302);
			this.tbCloseCl.TabIndex = 1;
			this.tbCloseCl.Text = "Closed Calls";
			this.tbCloseCl.UseVisualStyleBackColor = true;
			// 
			// pnlCloseCl
			// 
			this.pnlCloseCl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCloseCl.Location = new System.Drawing.Point(0, 24);
			this.pnlCloseCl.Margin = new System.Windows.Forms.Padding(0);
			this.pnlCloseCl.Name = "pnlCloseCl";
			this.pnlCloseCl.Size = new System.Drawing.Size(578, 276);
			this.pnlCloseCl.TabIndex = 2;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.lblCloseCl, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(578, 24);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// lblCloseCl
			// 
			this.lblCloseCl.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCloseCl.AutoSize = true;
			this.lblCloseCl.Location = new System.Drawing.Point(3, 5);
			this.lblCloseCl.Name = "lblCloseCl";
			this.lblCloseCl.Size = new System.Drawing.Size(138, 14);
			this.lblCloseCl.TabIndex = 0;
			this.lblCloseCl.Text = "Technical Closed Calls";
			// 
			// TechnicalCl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableContainer);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "TechnicalCl";
			this.Size = new System.Drawing.Size(588, 329);
			this.tableContainer.ResumeLayout(false);
			this.tblLayPnlMain.ResumeLayout(false);
			this.pnlTab.ResumeLayout(false);
			this.tabCtrlTS.ResumeLayout(false);
			this.tbOpenCl.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tbCloseCl.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
