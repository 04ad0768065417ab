/*
 * A window fills itself with a top/low stock panel and closes when Escape is released. RowVector
 * keeps an ordered list of instrument tokens with a parallel list of flash countdowns. Sort first
 * stores the sort direction and numeric mode in fields, then fetches one text value per token from
 * a data source chosen by field id, and insertion-sorts the pairs with Compare. Compare reads
 * those stored fields, so they must be set before the sort runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Strings;
using AppLogs;
using Core;
using Data;
using SDlg;
using ExData;



namespace Prog
{
    public class FrmTopStockLowEnd : Core.WSForm
    {
        const int WM_KEYUP = 0x101;
        private System.ComponentModel.IContainer components = null;

        public FrmTopStockLowEnd()
        {
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The caption is looked up through Strings before the panel is added, so the displayed
            // title comes from that lookup.
            this.Text = Strings.Strings.Get("EOD Top/Low End Stocks");

            Prog.TopStocks.TopStocks p = new Prog.TopStocks.TopStocks(true);
            p.Dock = DockStyle.Fill;
            this.Controls.Add(p);
           
        }

        /// <summary>
        /// Only a key-up of Escape closes the form; every message, including that one, still goes
        /// on to the base preview.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr _wParam = m.WParam;
                if (_wParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
                {
                    this.Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }


        
        /// <summary>
        /// Accepts any argument, including null, unconditionally.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmTopStockLowEnd";
        }
    }


    /// <summary>
    /// Pairs a token with its field value held as text, so numeric and text sorts share one item
    /// type.
    /// </summary>
    internal sealed class WLItems
    {
        public readonly int Token;
        public readonly string Val;


        public WLItems(int tk, string val)
        {
            Token = tk;
            Val = val;
        }
    }


    public class RowVector
    {
        bool _isNumber = false;
        bool _isSector = false;
        /// <summary>
        /// One countdown per added token; Add starts each at 4 and DecrementFlash lowers it to 0.
        /// </summary>
        readonly List<int> _flash = new List<int>(500);
        readonly Sorter _st = new Sorter();
        /// <summary>
        /// Multiplier for numeric sorts and direction flag for text sorts; set on each Sort call.
        /// </summary>
        int _sortOrder = -1;

        public RowVector() { Tokens = new List<int>(100); }
        public List<int> Tokens { get; set; }

        public bool IsSector { 
            get { return _isSector; } 
            set { _isSector = value; }
        }

        public int Count { get { return Tokens.Count; } }

        public void NSort(string fieldId, int sortOrder)
        {
            Sort(fieldId, sortOrder, true);
        }

        public void ASort(string fieldId, int sortOrder)
        {
            Sort(fieldId, sortOrder, false);
        }

        void Sort(string fieldId, int sortOrder, bool isNum)
        {
            _sortOrder = sortOrder;
            _isNumber = isNum;
            List<WLItems> sitem = new List<WLItems>(500);
            Tokens.ForEach(d =>
            {
                WLItems x;
                switch (fieldId)
                {
                    case "lsprice":
                    case "lsopen":
                    case "lshigh":
                    case "lslow":
                    case "lsclose":
                    case "bid":
                    case "ask":
                        x = new WLItems(d, LiveScannerData.LSData(d, fieldId));
                        break;

                    case "ofdifference":
                    case "ofpercentchange":
                    case "ofbestbid":
                    case "ofbestoffer":
                    case "ofvolume":
                        // The series key is the ticker followed by the series, joined with no
                        // separator.
                        string _series = Symbols.Symbols.Ticker(d) + Symbols.Symbols.Series(d);
                        float f = EODDatas.GetRSValues(Symbols.Symbols.MarketID(d), _series, fieldId, 'D', d);
                        x = new WLItems(d, f.ToString());
                        break;
                    
                    case "printedvalue":
                        double pp;
                        int qty, put;

                        // A failed parse leaves its value at 0, so that term drops out of the
                        // product.
                        bool _isOK = double.TryParse(Data.Symbol.Value(d, sv.mySNV[2].Value), out pp);
                        bool _isOK1 = int.TryParse(Data.Symbol.Value(d, sv.mySNV[1].Value), out qty);
                        bool _isOK2 = int.TryParse(Symbols.Symbols.StrikePrice(d), out put);
                        // Worked example: price 10.5, strike 100 and quantity 2 give (10.5 + 100)
                        // * 2 = 221.
                        double pv = (pp + put) * qty;
                        x = new WLItems(d, pv.ToString());
                        
                        break;

                    default:
                        // Sector rows read the value through the index position of the token;
                        // other rows read it from the symbol data.
                        x = _isSector ? new WLItems(d, Index.Value(Index.IndexPosition(d), fieldId)) : new WLItems(d, Data.Symbol.Value(d, fieldId));
                        break;
                }
                sitem.Add(x);
            });

            _st.InsertionSort<WLItems>(sitem, Compare);
            // Tokens is replaced with a new list in the sorted order; _flash keeps its own order.
            Tokens = sitem.ConvertAll<int>(w => w.Token);
        }


        /// <summary>
        /// Numeric example with sort order 1: x = 2 and y = 5 give 5.CompareTo(2) = 1, so larger
        /// values come first. With -1 both are negated and the order becomes ascending. Text that
        /// fails to parse counts as 0.
        /// </summary>
        int Compare(WLItems x, WLItems y)
        {
            if (_isNumber)
            {
                double v;
                bool isOK = double.TryParse(x.Val, out v);
                double v1;
                bool isOk1 = double.TryParse(y.Val, out v1);

                v *= _sortOrder;
                v1 *= _sortOrder;

                return v1.CompareTo(v);
            }
            else
            {
                // A sort order of 0 or above puts text values in descending order; a negative one
                // puts them in ascending order.
                if (_sortOrder >= 0)
                    return y.Val.CompareTo(x.Val);
                else
                    return x.Val.CompareTo(y.Val);
            }
        }

        public void Add(int token)
        {
            // Duplicate tokens are ignored, so no second flash entry is added.
            if (Tokens.Contains(token))
                return;

            Tokens.Add(token);
            _flash.Add(4);
        }

        public void Remove(int token)
        {
            if (Tokens.Contains(token))
            {
                bool b = Tokens.Remove(token);
            }
        }

        public void DecrementFlash()
        {
            for (int i = 0; i < _flash.Count; i++)
            {
                if (_flash[i] > 0)
                    _flash[i] -= 1;
            }
        }

        /// <summary>
        /// Restarts the countdown at the token's current position; an unknown token is ignored.
        /// </summary>
        public void UpdateFlash(int token)
        {
            try
            {
                int x = Tokens.IndexOf(token);
                if (x < 0)
                    return;
                _flash[x] = 4;
            }
            catch (Exception e)
            {
                Logs.Write(e);
            }
        }

        /// <summary>
        /// A bad row index is logged and reads as 0.
        /// </summary>
        public int Flash(int r)
        {
            int f = 0;
            try
            {
                f = _flash[r];
            }
            catch (Exception e)
            {
                Logs.Write(e);
            }
            return f;
        }

        /// <summary>
        /// Any row outside the list, or a negative one, yields token 0.
        /// </summary>
        public int Token(int r)
        {
            if (r > -1 && Tokens.Count > 0)
            {
                if (r < Tokens.Count)
                {
                    return Tokens[r];
                }
            }
            return 0;
        }

        public int TokenCount()
        {
            return Tokens.Count;
        }

        public void ClearTokens()
        {
            Tokens.Clear();
            _flash.Clear();
        }
    }
}
