/*
 * A WinForms user control that shows one contract's details as a two-column, headerless table: a
 * label column and a value column. The constructors build the panel, then the table; each row is
 * filled on demand by the table's PaintCell callback, which reads contract data for the stored
 * token. A toggle event from EventManager repaints the table, and that subscription is removed
 * when the control's handle is destroyed. Only the constructor that takes a host control loads the
 * contract information and sets that control's size and title.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms; 
using Core;
using Core.Table;
using Strings;

namespace Prog
{
    public class CTXContractInfo : UserControl
    {
        private System.ComponentModel.IContainer components;

        #region init
        public CTXContractInfo()
        {
            this.InitMethod();
        }

        /// <summary>
        /// Without the contract information, which only the three-argument constructor loads,
        /// PaintCell returns before setting any cell, so the rows stay blank.
        /// </summary>
        public CTXContractInfo(int tok)
        {
            this._token = tok;
            this.InitMethod();
        }
        /// <summary>
        /// Order matters: Init must create panel1 before TableCreation adds the grid to it, and the
        /// contract information must be loaded before the first paint reads it.
        /// </summary>
        public CTXContractInfo(int tok, Control form)
        {
            this._token = tok;
            this.Init();
            _contractInformation = Symbols.Symbols.CommodityInfo(_token);
            SeparateforDq(form);
            TableCreation();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Form initializer

        /// <summary>
        /// Designer-style layout: a single panel fills the control and later hosts the table grid.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new CPanel();            
            SuspendLayout();

            panel1.Dock =DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(150, 150);
            panel1.TabIndex = 0;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(this.panel1);
            Name = Language.Lang.CtxcontracInfo;
            ResumeLayout(false);
        }
        #endregion
        #endregion

        #region fields
        /// <summary>
        /// Row labels in display order. Row i shows _colInfo[i], and PaintCell switches on this
        /// label to pick the value, so a label added here needs a matching case or its value cell
        /// stays empty. Missed2 has no case, so its value is empty.
        /// </summary>
        readonly string[] _colInfo = { Language.Lang.Symbol,Language.Lang.ContractName,Language.Lang.IDLong2,Language.Lang.Market,Language.Lang.MarketLot,Language.Lang.PriceTick,Language.Lang.Dpr,
                              Language.Lang.Delete,Language.Lang.Series,Language.Lang.DeliveryQtyFreeze,Language.Lang.Unit,Language.Lang.Missed2,Language.Lang.LinkedTo,Language.Lang.Maturity,Language.Lang.FirstDate,
                              Language.Lang.SymbolAlias,Language.Lang.Speculative,Language.Lang.Hedge,Language.Lang.Group,Language.Lang.ContractDate,Language.Lang.Tenderdate,
                              Language.Lang.DelDateLong,Language.Lang.Tailpreclosedate};
        /// <summary>
        /// The two table columns. PaintCell compares the cell's ID with the Des column's name to
        /// decide whether to write the label or the value.
        /// </summary>
        readonly TableColumn[] _col1 = new TableColumn[] {
                                                      new TableColumn(Language.Lang.Des, 185, 0, true, false),
                                                      new TableColumn( Language.Lang.Value, 150, 1, true, true)
                                                      };
        
        private CPanel panel1;
        /// <summary>
        /// Only set by the constructor that takes a host control; it is null otherwise.
        /// </summary>
        readonly Symbols.Contractinfo _contractInformation;
        Core.Table.Table _tbl;
        private TableManager _tm;
        private readonly int _token;

        #endregion
        
        #region MenuItem Mthods
        private void InitMethod()
        {
            Init();
            TableCreation();
        }

        /// <summary>
        /// Sets the host control to 500 by 380 and titles it as Contractinfo + Of + market name +
        /// DataQuote + symbol name.
        /// </summary>
        private void SeparateforDq(Control form)
        {
            form.Width = 500;
            form.Height = 380;
            string title = Language.Lang.Contractinfo + Language.Lang.Of;
            title = string.Concat (title,Symbols.Symbols.MarketName(_token), Language.Lang.DataQuote);
            title = string.Concat(title, Symbols.Symbols.Name(_token));
            form.Text = title;
        }
        private void Init()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the table with the two columns and one row per label, places its grid in the
        /// panel, and subscribes to the toggle event. It needs panel1 to exist, so
        /// InitializeComponent must have run first.
        /// </summary>
        private void TableCreation()
        {
            _tm = Core.Table.TableManagers.Get();
            _tbl = new Core.Table.Table(_tm, _col1);
            _tbl.ShowGrid = false;
            _tbl.HeaderVisible = false;
            _tbl.ItemsFont = new Font(Language.Lang.Tahoma, 10, FontStyle.Bold);
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.selectedToken = _token;
            // Installs the column list on both the manager and the table before the row count is
            // set.
            OtherMar(false);

            _tbl.RowCount = _colInfo.Length;
            panel1.Controls.Add(_tbl.Grid);
            EventManager.Add(NmsDataConstants.toggle, UpdateSym);
        }

        /// <summary>
        /// The caller passes false, so the condition is (false &amp;&amp; …) == false, which is
        /// true. k becomes _col1.Length (2), and both columns are copied into a new array shared by
        /// the manager and the table. With true and a broker market count other than 1, k stays 0
        /// and both get an empty column list.
        /// </summary>
        private void OtherMar(bool isdis)
        {
            int k = 0;
            if ((isdis && Core.UC.GetBrokerMktCount() != 1) == false)
            {
                k = _col1.Length;
                this._tm.ColumnsList = _col1;
                this._tbl.ColumnCount = k;
            }
            Core.Table.TableColumn[] _colArray = new TableColumn[k];
            for (int i = 0; i < k; i++)
            {
                _colArray[i] = this._tm.ColumnsList[i];
            }
            this._tm.ColumnsList = _colArray;
            this._tbl.ColumnsList = _colArray;
        }
        /// <summary>
        /// The event payload must be a boxed int or the cast throws; null payloads are ignored.
        /// Every event causes a full repaint, whatever the token.
        /// </summary>
        void UpdateSym(object obj)
        {
            if (obj == null) return;
            int tok = (int)obj;  
            RefreshTable();
        }
        void UpdateMbp(object obj)
        {
            RefreshTable();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AppLogs.Logs.WriteFeatureCount(Language.Lang.CtxContractInfo);
        }
        void RefreshTable()
        {
            if (_tbl != null)
                _tbl.InvalidateTable();
        }
        /// <summary>
        /// Called once per cell. It clears selection highlighting first, then returns with no value
        /// if contract data is missing or the token is below 1. Label cells get the row's label;
        /// value cells get the string chosen by the switch.
        /// </summary>
        void tbl_PaintCell(PaintCellArgs e)
        {
            e.Selected = false;
            int row = e.Row;
            float val;
            string header = _colInfo[row];
            int tok = _token;
            if (_contractInformation == null)
            {
                return;
            }
            string data = "";
            if(tok<1)
            {
                return;
            }
            if (e.ID.Equals(Language.Lang.Des))
            {
                e.CellValue = header;
                return;
            }
            // If the nominal value does not parse, TryParse leaves val at 0, so the default market
            // branch shows 0 in the symbol's price format.
            bool ok = float.TryParse(Data.Symbol.Value(tok, Language.Lang.NNominal), out val);
            switch (header)
            {
                case Language.Lang.Symbol:
                    {
                        data = Symbols.Symbols.Name(tok);
                        break;
                    }
                case Language.Lang.ContractName:
                    {
                        data = Symbols.Symbols.Ticker(tok);
                        break;
                    }
                case Language.Lang.IDLong2:
                    {
                        data = Data.Symbol.Value(tok, Language.Lang.IDLong);
                        break;
                    }
                case Language.Lang.Market:
                    {
                        string _market = Data.Symbol.Value(tok, Language.Lang.Market);
                        // Bullions and Futures show the market lot, Missed1 and the segment in
                        // blue or purple. Any other market shows the formatted nominal value and
                        // segment in dark blue.
                        switch (_market)
                        {
                            case Language.Lang.Bullions:
                                data = _contractInformation.MarketLot+" " + Language.Lang.Missed1 + ", " + Data.Symbol.Value(tok, Language.Lang.Segment);        
                                e.TextColor = Color.Blue;
                                break;
                            case Language.Lang.Futures:
                                data = _contractInformation.MarketLot + " " + Language.Lang.Missed1 + ", " + Data.Symbol.Value(tok, Language.Lang.Segment);
                                e.TextColor = Color.Purple;
                                break;
                            default:
                                data = val.ToString(Symbols.Symbols.PriceFormatString(tok)) + ", " + Data.Symbol.Value(tok, Language.Lang.Segment);
                                e.TextColor = Color.DarkBlue;
                                break;
                        }
                        break;
                    }
                case Language.Lang.MarketLot:
                    {
                        data = _contractInformation.MarketLot;
                        break;
                    }
                case Language.Lang.PriceTick:
                    {
                        // Ofbig joins the two parts, as it does in the other paired rows below.
                        data = _contractInformation.PriceTick.GetPrice() + Language.Lang.Ofbig +_contractInformation.PriceQuatation;
                        break;
                    }
                case Language.Lang.Dpr:
                    {
                        data = Symbols.Symbols.GetDpr(tok);
                        break;
                    }
                case Language.Lang.Delete:
                    {
                        data = "";
                        break;
                    }
                case Language.Lang.Series:
                    {
                        data = Symbols.Symbols.Series(tok);
                        break;
                    }
                case Language.Lang.DeliveryQtyFreeze:
                    {
                        data = _contractInformation.QtyFreeze;
                        break;
                    }
                case Language.Lang.Unit:
                    {
                        data = _contractInformation.QtyUnit + Language.Lang.Ofbig + _contractInformation.DeliverUnit;
                        break;
                    }
                case Language.Lang.LinkedTo:
                    {
                        data = "";
                        break;
                    }
                case Language.Lang.Maturity:
                    {
                        data = _contractInformation.Maturity;
                        break;
                    }
                case Language.Lang.FirstDate:
                    {
                        data = Language.Lang.NilDash;
                        break;
                    }
                case Language.Lang.SymbolAlias:
                    {
                        data = Language.Lang.NilDash;
                        break;
                    }
                case Language.Lang.Speculative:
                    {
                        data = Language.Lang.Yes;
                        break;
                    }
                case Language.Lang.Hedge:
                    {
                        data = Language.Lang.No;
                        break;
                    }
                case Language.Lang.Group:    
                    {
                        // A fixed text built from language strings; it does not depend on the
                        // token.
                        data = Language.Lang.Only + Language.Lang.Long + Language.Lang.Only + Language.Lang.Trade + Language.Lang.CheckedN;
                        break;
                    }
                case Language.Lang.ContractDate:
                    {
                        data = _contractInformation.ContStartDate+Language.Lang.Ofbig + _contractInformation.ContEndDate;
                        break;
                    }
                case Language.Lang.Tenderdate:
                    {
                        data = _contractInformation.TenderStartDate + Language.Lang.Ofbig + _contractInformation.TenderEndDate;
                        break;
                    }
                case Language.Lang.DelDateLong:
                    {
                        data = _contractInformation.DelStartDate + Language.Lang.Ofbig + _contractInformation.DelEndDate;
                        break;
                    }
                case Language.Lang.Tailpreclosedate:
                    {
                        data = _contractInformation.DelStartDate + Language.Lang.Ofbig + _contractInformation.DelEndDate;
                        break;
                    }
            }
            // Labels with no matching case, such as Missed2, reach here with data still "".
            e.CellValue = data;
        }
        /// <summary>
        /// Removes the handler added in TableCreation, so a destroyed control no longer receives
        /// toggle events.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Core.EventManager.Remove(NmsDataConstants.toggle, UpdateSym);
            base.OnHandleDestroyed(e);
        }
        #endregion
    }
}
