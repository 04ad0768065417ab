/*
 * Shows, for each index of the selected market, its latest close and its change over one week, one
 * month, three months, six months and one year, using reference values read from a compressed
 * per-market file. Selecting a market in cbomkt runs Intdata, InitITEMS and Process to rebuild the
 * row lists, while selecting a mode in cbocri only repaints. The grid stores no values:
 * TIdx_PaintCell builds each cell's text on demand from the lists and the close returned by
 * EODDatas. The lists idxname, LiDataW, LiDataM, LiData3M, LiData6M and LiData1Y stay
 * index-aligned, one entry per grid row.
 */
using System;
using System.Collections.Generic;
using Core.Table;
using System.Windows.Forms;
using System.IO;
using Core;
using System.Drawing;
using ExData;
using X.Pack;
using AppLogs;

namespace Controls
{
    public partial class IdxHis : WndFrame

    {
        /// <summary>
        /// Records of the decompressed file split on "%"; element 0 is the header, and each later
        /// element describes one index with its fields joined by "&amp;=".
        /// </summary>
        string[] Desc;
        /// <summary>
        /// Fields of the header record; only when there are at least six are they shown in lbldate.
        /// </summary>
        string[] Date;
        /// <summary>
        /// Set true only after the file has been read, decompressed and split without error;
        /// InitITEMS returns it.
        /// </summary>
        bool isfile = false;


        /// <summary>
        /// Folder whose files are named by market id followed by "_idx.data", one per market.
        /// </summary>
        string path = LoginManager.AllUsersPath + "Idx_His\\";
        private TableManager TMIdx;
        private Table TIdx;
        /// <summary>
        /// Reference values are kept as text and parsed each time a cell is painted.
        /// </summary>
        List<string> LiDataW;
        List<string> LiDataM;
        List<string> LiData3M;
        List<string> LiData6M;
        List<string> LiData1Y;
        /// <summary>
        /// Row names in grid order; RefreshTable takes the row count from this list.
        /// </summary>
        List<string> idxname;
        /// <summary>
        /// The list the paint guard checks; RefreshTable points it at idxname, so both refer to the
        /// same list.
        /// </summary>
        List<string> idxcount;

        /// <summary>
        /// Market id chosen in InitITEMS and reused by Process and by every cell paint to look up
        /// closes.
        /// </summary>
        int mid = 0;
        /// <summary>
        /// Column ids double as keys in TIdx_PaintCell, and every period column id begins with "1",
        /// which the colouring step relies on.
        /// </summary>
        TableColumn[] col = new TableColumn[]{
		new TableColumn("NAME",120, 0, true,false),
		new TableColumn("LTP", 70,1, true, true)	,
		new TableColumn("1W(%)", 68,2, true, true),
        new TableColumn("1M(%)",68, 3, true, true),
        new TableColumn("3M(%)",68, 4, true, true),
        new TableColumn("6M(%)",68, 5,true, true),
        new TableColumn("1Y(%)", 65 ,6, true, true),
            };

        /// <summary>
        /// Builds layout, grid and combo items only; data is loaded when a market selection fires.
        /// </summary>
        public IdxHis()
        {
            this.InitializeComponent();
            this.TableCreation();
            this.ComboLoad();

        }
        /// <summary>
        /// Performs the same setup steps as the parameterless constructor.
        /// </summary>
        public IdxHis(bool idxdt)
        {
            this.InitializeComponent();
            
            this.TableCreation();
            this.ComboLoad();         
        }

        /// <summary>
        /// Replaces the row lists with new empty ones so the previous market's rows are dropped;
        /// idxcount still refers to the old list until RefreshTable runs.
        /// </summary>
        private void Intdata()
        {
            this.LiDataW = new List<string>();
            this.LiDataM = new List<string>();
            this.LiData3M = new List<string>();
            this.LiData6M = new List<string>();
            this.LiData1Y = new List<string>();
            this.idxname = new List<string>();
        }


        /// <summary>
        /// The grid's cells are filled by the PaintCell handler, and the grid sits in panel1, which
        /// spans both layout columns.
        /// </summary>
        private void TableCreation()
        {
            TMIdx = TableManagers.Get();
            TIdx = new Table(TMIdx, col);
            TIdx.IsDragDropEnable = true;
            this.ToolBarVisible = false;
            TIdx.PaintCell += new Table.OnPaintCell(TIdx_PaintCell);
            this.panel1.Controls.Add(TIdx.Grid);
        }

        /// <summary>
        /// Setting the selections from their initial -1 raises SelectedIndexChanged, so the first
        /// market load and repaint happen here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // When the default id is not a valid position in the list, no market is selected and
            // nothing loads until the user picks one.
            if (this.cbomkt.Items.Count > LoginManager.SetDefaultExchangeID)
                cbomkt.SelectedIndex = LoginManager.SetDefaultExchangeID;
            cbocri.SelectedIndex = 0;
           Logs.WriteFeatureCount("标App01_12");
            
        }


        /// <summary>
        /// Markets are added in broker order, so position i in cbomkt matches GetBrokerMktID(i),
        /// the mapping InitITEMS uses; in cbocri index 0 is percentage and index 1 is absolute
        /// change.
        /// </summary>
        private void ComboLoad()
        {
            for (int i = 0; i < UC.GetBrokerMktCount() ; i++)
            {
                this.cbomkt.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)).ToString());
            } 
            
            this.cbocri.Items.Add("%");
            this.cbocri.Items.Add("Chng");
           
        }

       

        private void TIdx_PaintCell(PaintCellArgs e)
        {
            // Skips painting when nothing is loaded or the grid asks for a row beyond the lists.
            if (this.idxcount == null || this.idxcount.Count<=0 || e.Row >= this.idxcount.Count || e.Row >= this.idxname.Count)
                return;
            string text = "";
            string ltp;
            string close = "";

            // The close is looked up per cell and formatted to two decimals, or becomes "INVALID"
            // when EODDatas has no record.
            ExData.rsdata r = new ExData.rsdata();
            r = EODDatas.Get(mid, this.idxname[e.Row]);
            if (r == null)
            {
                close = "INVALID";
            }
            else
            {
                close = r.close.ToString("0.00");
            }


         

            if (e.ID == "NAME")
            {
                text = this.idxname[e.Row];
            }
            else if (e.ID == "LTP")
            {
                text = close;
            }
            else if (e.ID == "1W(%)")
            {
                // Example: reference 200 and close 210 give ltp "10.00"; mode 1 shows "10.00",
                // mode 0 shows 10 / 200 * 100 = "5.00%"; a zero reference shows "0.00" without
                // dividing.
                if (float.Parse(this.LiDataW[e.Row]) != 0)
                {
                    ltp = (float.Parse(close) - float.Parse(LiDataW[e.Row])).ToString("0.00");
                    if (cbocri.SelectedIndex == 1)
                    {
                        text = ltp;
                    }
                    else if (cbocri.SelectedIndex == 0)
                    {
                        text = ((float.Parse(ltp) / (float.Parse(this.LiDataW[e.Row]))) * 100).ToString("0.00") + "%";
                    }
                }
                else
                {
                    text = "0.00";
                }
            }
            else if (e.ID == "1M(%)")
            {
                // Same computation as the weekly column, against the one-month reference.
                if (float.Parse(this.LiDataM[e.Row]) != 0)
                {
                    ltp = (float.Parse(close) - float.Parse(LiDataM[e.Row])).ToString("0.00");
                    if (cbocri.SelectedIndex == 1)
                    {
                        text = ltp;
                    }
                    else if (cbocri.SelectedIndex == 0)
                    {
                        text = ((float.Parse(ltp) / (float.Parse(this.LiDataM[e.Row]))) * 100).ToString("0.00") + "%";
                    }
                }
                else
                {
                    text = "0.00";
                }
            }
            else if (e.ID == "3M(%)")
            {
                // Same computation against the three-month reference.
                if (float.Parse(this.LiData3M[e.Row]) != 0)
                {
                    ltp = (float.Parse(close) - float.Parse(LiData3M[e.Row])).ToString("0.00");
                    if (cbocri.SelectedIndex == 1)
                    {
                        text = ltp;
                    }
                    else if (cbocri.SelectedIndex == 0)
                    {
                        text = ((float.Parse(ltp) / (float.Parse(this.LiData3M[e.Row]))) * 100).ToString("0.00") + "%";
                    }
                }
                else
                {
                    text = "0.00";
                }
            }
            else if (e.ID == "6M(%)")
            {
                // Same computation against the six-month reference.
                if (float.Parse(this.LiData6M[e.Row]) != 0)
                {
                    ltp = (float.Parse(close) - float.Parse(LiData6M[e.Row])).ToString("0.00");
                    if (cbocri.SelectedIndex == 1)
                    {
                        text = ltp;
                    }
                    else if (cbocri.SelectedIndex == 0)
                    {
                        text = ((float.Parse(ltp) / (float.Parse(this.LiData6M[e.Row]))) * 100).ToString("0.00") + "%";
                    }
                }
                else
                {
                    text = "0.00";
                }
            }
            else if (e.ID == "1Y(%)")
            {
                // Same computation against the one-year reference.
                if (float.Parse(this.LiData1Y[e.Row]) != 0)
                {
                    ltp = (float.Parse(close) - float.Parse(LiData1Y[e.Row])).ToString("0.00");
                    if (cbocri.SelectedIndex == 1)
                    {
                        text = ltp;
                    }
                    else if (cbocri.SelectedIndex == 0)
                    {
                        text = ((float.Parse(ltp) / (float.Parse(this.LiData1Y[e.Row]))) * 100).ToString("0.00") + "%";
                    }
                }
                else
                {
                    text = "0.00";
                }
            }



          


            // Only period columns are coloured: a leading "-" gives the down colour, text not
            // starting with "0" gives the up colour, and text starting with "0.00" is forced
            // black; "0.50%" gets none of these and keeps the default colour.
            if (e.ID.StartsWith("1"))
            {
                if (text.StartsWith("-"))
                    e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
                else if (!text.StartsWith("0"))
                    e.TextColor = Core.Table.TableDefaults.ChangeUpColor;
               if(text.StartsWith("0.00"))
                    e.TextColor = Color.Black;
            }


            // Text stays empty for an unmatched column id or when cbocri has no selection.
            e.CellValue = text;
        }




        /// <summary>
        /// The table is refreshed even when loading fails, so an inactive market or a missing file
        /// leaves an empty grid.
        /// </summary>
        private void cboperiod_SelectedIndexChanged(object sender, EventArgs e)
        {
            Intdata();
            if (InitITEMS())
            Process();
            RefreshTable();
           
        }
       

        private void RefreshTable()
        {
           
            if (this.idxname == null)
                Intdata();
            idxcount = this.idxname;
            // Setting the row count and invalidating makes the grid call the paint handler again
            // for every visible cell.
            this.TIdx.RowCount = idxcount.Count;
            this.TIdx.InvalidateTable();
           
        }

      
        /// <summary>
        /// Record 0 is the header and is skipped; every other record needs at least six "&amp;="
        /// fields, a name followed by the five reference values in column order.
        /// </summary>
        private void Process()
        {
            try
            {
                for (int i = 0; i < this.Desc.Length; i++)
                {
                    if (i == 0)
                        continue;
                    switch (i)
                    {
                        case 0:
                            break;
                        default:
                            {

                                string[] split1 = Desc[i].ToString().Split(new string[] { "&=" }, StringSplitOptions.RemoveEmptyEntries);
                                if (split1.Length >= 6)
                                {
                                    ExData.rsdata r = new ExData.rsdata();
                                    r = EODDatas.Get(mid, split1[0]);
                                    // A record is kept only when EODDatas has data for that name
                                    // in this market, so each row has a close at load time.
                                    if (r != null)
                                    {
                                        this.idxname.Add(split1[0]);
                                        this.LiDataW.Add(split1[1]);
                                        this.LiDataM.Add(split1[2]);
                                        this.LiData3M.Add(split1[3]);
                                        this.LiData6M.Add(split1[4]);
                                        this.LiData1Y.Add(split1[5]);
                                    }
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows added before an exception remain in the lists and are still shown.
                Logs.Write(ex);
            }
            
        }


         
        private bool InitITEMS()
        {
            // Reset first so every early return reports failure.
            isfile = false;
            mid = UC.GetBrokerMktID(cbomkt.SelectedIndex);
            string mkt = UC.GetMarketName(mid);

            // For an inactive market a confirmation is shown, its result is not used, the date
            // label is cleared and false is returned.
            if (!UC.IsActiveMarket(mid))
            {
                string msg = Strings.Strings.Get("Market") + " " + mkt + " " + Strings.Strings.Get("is INACTIVE! Do you want to subscribe ?");

                DialogResult result = ConfirmBox.Show(msg);

                lbldate.Text = "";
                return isfile;
            }
           

            string filepath = path + mid + "_idx.data";
            // A missing file returns false without touching lbldate.
            if (!File.Exists(filepath))
            {
                return isfile;
            }
            try
            {
                Byte[] bytearr = System.IO.File.ReadAllBytes(filepath);
                // The stored bytes are compressed; empty or whitespace-only text counts as no
                // data.
                string data = X.Pack.Compression.Decompress(bytearr);
                
                if (data == null || data.Trim()=="")
                {
                    return isfile;
                }
                this.Desc = data.Split(new string[] { "%" }, StringSplitOptions.RemoveEmptyEntries);

                // The header record supplies the dates shown in the label.
                this.Date = Desc[0].ToString().Split(new string[] { "&=" }, StringSplitOptions.RemoveEmptyEntries);
                isfile = true;
            }
            catch (Exception
                ex)
            {
                Logs.Write(ex);
                return isfile;
            }
           
            
            // The label lists today and the five lookback dates, one per line, in the same order
            // as the value columns.
            if (Date.Length >= 6)
            {

                this.lbldate.Text = "Today Date:" + Date[0] + Environment.NewLine + "1 WeekDate:" + Date[1] + Environment.NewLine + "1 MonthDate:" + Date[2] + Environment.NewLine + "3 MonthDate:" + Date[3] + Environment.NewLine + "6 MonthDate:" + Date[4] + Environment.NewLine + "1 yearDate:" + Date[5];
            }
            else
            {
                lbldate.Text = "";
            }
            return isfile;
        }

    
 
        /// <summary>
        /// Values are recomputed during painting, so changing the mode needs only a repaint, not a
        /// reload.
        /// </summary>
        private void cbocri_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTable();
        }

        
    }

}
