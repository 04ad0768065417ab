/*
 * Prices each traded option contract of one underlying with Black-Scholes, using a volatility
 * typed into a text box, and shows each contract's close, model value and the gap between them in
 * a sortable table. OnLoad builds the table, reads the starting volatility and runs Process, but
 * only when the underlying token is positive. Process then runs again on every timer tick and on
 * each Calculate click. It rebuilds the list alltok and the token-keyed dictionaries tokvalues and
 * _varval, which the paint handler reads row by row. Sorting reorders alltok only, and the sort
 * key and order are static, so they are shared by every panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WL;
using Core;
using Core.Table;
using Symbols;
using Strings;
using Sorter = Core.Sorter;

namespace Prog
{
    public partial class OptionVariance : UserControl
    {        
        /// <summary>
        /// Builds only the controls; ultok stays 0, so OnLoad returns before a table is created or
        /// any price is computed.
        /// </summary>
        public OptionVariance()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Model price per token from the latest Process run; the Value column reads it.
        /// </summary>
        private readonly Dictionary<int, double> tokvalues = new Dictionary<int, double>();
        /// <summary>
        /// Tokens in display order: row n of the table shows alltok[n], so sorting this list is
        /// what reorders the grid.
        /// </summary>
        private readonly List<int> alltok;
        private readonly Controls.FunctionsUtil fu;
        private readonly DateTime ltdate;
        private readonly int sector;
        private readonly Sorter sr;
        /// <summary>
        /// The GETSTR keys given here are the same IDs that tblsell_PaintCell switches on to pick
        /// each cell's text.
        /// </summary>
        private readonly TableColumn[] col =
                   {
                        new TableColumn (GETSTR.Symb,160,0,true,false),
                        new TableColumn (GETSTR.StrikePrice,45,1,true,true),
                        new TableColumn (GETSTR.OPType,85,2,true,true),
                        new TableColumn (GETSTR.ExpiryDate,65,3,true,true),
                        new TableColumn (GETSTR.Close,65,4,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),                        
                        new TableColumn (GETSTR.Value,65,5,true,true),
                        new TableColumn (GETSTR.Variance,65,6,true,true)
                   };

        /// <summary>
        /// t is the underlying token, t1 the candidate contract tokens and expdt the expiry text
        /// shown in the parent's caption.
        /// </summary>
        public OptionVariance(int t, List<int> t1, string expdt)
        {
            tokvalues = new Dictionary<int, double>();
            col = new[]{
                        new TableColumn (GETSTR.Symb,160,0,true,false),
                        new TableColumn (GETSTR.StrikePrice,45,1,true,true),
                        new TableColumn (GETSTR.OPType,85,2,true,true),
                        new TableColumn (GETSTR.ExpiryDate,65,3,true,true),
                        new TableColumn (GETSTR.Close,65,4,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),                        
                        new TableColumn (GETSTR.Value,65,5,true,true),
                        new TableColumn (GETSTR.Variance,65,6,true,true)
                   };

            InitializeComponent();

            fu = new Controls.FunctionsUtil();
            // GetAllDate fills both readonly date fields through ref, which is allowed only inside
            // a constructor.
            fu.GetAllDate(ref ltdate, ref ltddate);            
            tokens = new List<int>();
            values = new List<double>();
            _varval = new Dictionary<int, double>();
            alltok = new List<int>();
            allultoken = new List<int>();
            sr = new Sorter();
            // Because si is static, creating a panel resets the sort key for every open panel;
            // DefaultSort reorders only when si equals StrikePrice or Variance.
            si = GETSTR.VarianceSort;

            ultok = t;
            // Keeps the caller's list reference rather than a copy, so Process sees later changes
            // to that list on its next run.
            allultoken = t1;
            ExpiryDate = expdt;

            lblnote.Text = Strings.Strings.Get(GETSTR.Noteinday);
        }

        /// <summary>
        /// This is static, so the chosen sort column is shared by every open panel. The same holds
        /// for sc.
        /// </summary>
        private static string si = "";
        /// <summary>
        /// components owns the Timer, so disposing it stops further Timer_Tick calls to Process.
        /// </summary>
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
        /// Must run before Process, which sets tblsell.RowCount; the grid is hosted in pnl, which
        /// spans both table columns.
        /// </summary>
        private void TableCreation()
        {
            tm = TableManagers.Get(GetType().Name);
            tblsell = new Table(tm, col);
            var mt = new ToolTip();
            mt.SetToolTip(inputInterestRate1,GETSTR.Interestrateinfo);
            tblsell.PaintCell += tblsell_PaintCell;
            tblsell.SortColumn += tblsell_SortColumn;
            pnl.Controls.Add(tblsell.Grid);
        }

        //------------------------------------------------------------------------------------------------//

        private int Compare(int x, int y)
        {
            // Both default to 0, so in Variance mode a token missing from _varval compares equal
            // to its neighbour.
            double a = 0;
            double b = 0;

            if (si == GETSTR.StrikePrice)
            {
                a = double.Parse(Symbols.Symbols.StrikePrice(x));
                b = double.Parse(Symbols.Symbols.StrikePrice(y));
            }
            else
                if (si == GETSTR.Variance)
                {
                    if (_varval.ContainsKey(x))
                    {
                        if (_varval.ContainsKey(y))
                        {
                            a = _varval[x];
                            b = _varval[y];
                        }
                    }
                }
                else
                {
                    bool check = double.TryParse(Data.Symbol.Value(x, GETSTR.LTQ), out a);
                    bool check1 = double.TryParse(Data.Symbol.Value(y, GETSTR.LTQ), out b);
                }
            int d;
            // sc == 1 swaps the operands for descending order; with a = 2 and b = 5,
            // b.CompareTo(a) is 1, so x sorts after y.
            if (sc == 1)
            {
                d = b.CompareTo(a);
                return (d.CompareTo(0));
            }

            int u = a.CompareTo(b);
            return (u.CompareTo(0));

        }

        //------------------------------------------------------------------------------------------------//
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A non-positive underlying token skips table creation, volatility lookup and pricing
            // altogether.
            if (ultok <= 0)
            {
                return;
            }
            
            TableCreation();
            // GetVolatility sets volatility and idxname, both of which Process needs for pricing
            // and for the caption.
            GetVolatility();
            Process();
        }

        //**********************************Getting Volatility*******************************************************

        private void GetVolatility()
        {
            // Index underlyings look volatility up by index symbol name, all others by token;
            // idxname becomes the caption text either way.
            if (ExData.IndexTokenList.IsIndexAvailable(ultok))
            {
                int Index = ExData.IndexTokenList.GetIndexPosition(ultok);
                idxname = Data.Index.Value(Index, GETSTR.Symbol);
                // A failed parse leaves volatility at 0, since TryParse sets its out value to 0 on
                // failure.
                bool check = double.TryParse(ExData.LiveScannerData.GetVolatility(idxname), out volatility);
            }
            else
            {
                bool check = double.TryParse(ExData.LiveScannerData.GetVolatility(ultok), out volatility);
                idxname = Symbols.Symbols.Ticker(ultok);
            }

            // The box holds volatility as a percentage; Process divides it by 100.
            inputInterestRate1.Text = volatility.ToString();
        }

        //***********************************************************************************************************

        private bool MonthProcess(int month, int i)
        {
            int FOMonth = Symbols.Symbols.FOMonth(i);

            // Sector 3 accepts the contract month or any later month; every other sector needs an
            // exact match.
            if (sector == 3)
            {
                if (FOMonth >= month)
                {
                    return true;
                }
            }
            else
                if (FOMonth == month)
                {
                    return true;
                }
            return false;
        }

        //***********************************************************************************************************

        private double volatility;
        /// <summary>
        /// These receive Black_Scholes outputs through ref on each call; of them, only call and put
        /// are read afterwards.
        /// </summary>
        private double Gamma;
        private double Rho;
        private double Rhop;
        private double Theta;
        private double Thetap;
        private double Vega;
        /// <summary>
        /// Contracts from allultoken whose LTQ parses above zero, rebuilt on each Process run.
        /// </summary>
        private readonly List<int> tokens;       
        private List<int> allultoken;
        private int ultok;
        private readonly List<double> values;
        /// <summary>
        /// Close minus model value per token; it backs both the Variance column and the Variance
        /// sort.
        /// </summary>
        private readonly Dictionary<int, double>_varval;
        private double call;
        private double d1;
        private double d2;
        private readonly DateTime ltddate;
        private string idxname;
        private double put;
        private Table tblsell;
        private TableManager tm;
        private string ExpiryDate;

        //*******************************************Calculating Variance****************************************************            

        private void Process()
        {
            // All five collections are cleared, so each run rebuilds rows from scratch and stale
            // tokens drop out.
            tokens.Clear();
            alltok.Clear();
            values.Clear();
            _varval.Clear();
            tokvalues.Clear();

            double contract;
            foreach (var contracts in allultoken)
            {
                // A contract with LTQ "0", blank or non-numeric is left out of the table.
                if (double.TryParse(Data.Symbol.Value(contracts, GETSTR.LTQ), out contract) && contract > 0)
                {
                    tokens.Add(contracts);
                }
            }
            if (tokens == null)
                return;

            // Writes the caption onto the parent control: the option label, a hyphen, the
            // underlying name, a slash, then the expiry text.
            Control w = this.Parent;
            var cs = string.Concat(new[] { Strings.Strings.Get(GETSTR.Option),
                                                GETSTR.HyphenSign, idxname,
                                                GETSTR.SlashSign, ExpiryDate
                                              });
            w.Text = cs;

            // Converts the percentage to a fraction, e.g. 25 becomes 0.25.
            var vol = (volatility / 100);

            foreach (int t in tokens)
            {
                double ltd;
                double.TryParse(global::Data.ImpliedVolatilityCalc.TimetoMatured(t), out ltd);
                // Days to maturity over 365 give years, e.g. 73 days gives 0.2; an unparsable
                // maturity gives 0.
                double ltdays = ltd / 365;
                double underlying;
                double strikeprice;

                // Underlying price source: non-index commodities use the spot-price map when it
                // holds the token, else Close; other non-index symbols use Close; indexes use
                // PrevClose.
                if (!ExData.IndexTokenList.IsIndexAvailable(ultok))
                {
                    if (Symbols.Symbols.AssetClass(ultok) == GETSTR.Commodity)
                    {
                        if (global::Controls.RBIRate.CurSpotPrice.ContainsKey(ultok))
                        {
                            bool check = double.TryParse(global::Controls.RBIRate.CurSpotPrice[ultok], out underlying);
                        }
                        else
                        {
                            bool check = double.TryParse(Data.Symbol.Value(ultok, GETSTR.Close), out underlying);
                        }
                    }
                    else
                    {
                        bool check = double.TryParse(Data.Symbol.Value(ultok, GETSTR.Close), out underlying);
                    }
                    bool check1 = double.TryParse(Symbols.Symbols.StrikePrice(t), out strikeprice);
                }
                else
                {
                    int Index = ExData.IndexTokenList.GetIndexPosition(ultok);
                    bool check = double.TryParse(Data.Index.Value(Index, GETSTR.PrevClose), out underlying);
                    bool check1 = double.TryParse(Symbols.Symbols.StrikePrice(t), out strikeprice);
                }

                // The fourth and sixth arguments are the fixed values 0.10 and 0.00 on every run;
                // only the volatility comes from user input.
                BlackScholes.Black_Scholes(underlying, strikeprice, ltdays, 0.10, vol, 0.00, ref d1, ref d2,
                                           ref call, ref put, ref Gamma, ref Theta, ref Thetap, ref Vega, ref Rho,
                                           ref Rhop);

                String OPType = Symbols.Symbols.OPType(t);
                double ClosePrice = 0;
                bool check2 = double.TryParse(Data.Symbol.Value(t, GETSTR.Close), out ClosePrice);

                // The contract type is chosen by OPType prefix; a token matching neither prefix is
                // left out of alltok and values alike.
                if (OPType.StartsWith(GETSTR.CallOption_1))
                {
                    values.Add(call);
                    alltok.Add(t);

                    // tokvalues was cleared at the start of the run, so the update branch runs
                    // only when a token appears twice in allultoken.
                    if (!tokvalues.ContainsKey(t))
                    {
                        tokvalues.Add(t, call);
                    }
                    else
                    {
                        tokvalues[t] = call;
                    }

                    // A close of 120 against a call value of 112.5 gives 7.5; an unparsable close
                    // counts as 0, so the gap is the negated model value.
                    double Variance = ClosePrice - tokvalues[t];
                    if (!_varval.ContainsKey(t))
                    {
                        _varval.Add(t, Variance);
                    }
                    else
                    {
                        _varval[t] = Variance;
                    }
                }
                else
                    if (OPType.StartsWith(GETSTR.PutOption))
                    {
                        values.Add(put);
                        alltok.Add(t);

                        if (!tokvalues.ContainsKey(t))
                        {
                            tokvalues.Add(t, put);
                        }
                        else
                        {
                            tokvalues[t] = put;
                        }

                        double Variance = ClosePrice - tokvalues[t];
                        if (!_varval.ContainsKey(t))
                        {
                            _varval.Add(t, Variance);
                        }
                        else
                        {
                            _varval[t] = Variance;
                        }
                    }
            }

            // The row count comes from values, while DefaultSort afterwards reorders only alltok,
            // which is what the rows are painted from.
            tblsell.RowCount = values.Count;
            tblsell.InvalidateTable();
            DefaultSort();
        }

        //***********************************************************************************************************

        private static int sc;

        private void tblsell_SortColumn()
        {
            // Both values go into statics, so the chosen column and order hold across later
            // Process runs and across panels.
            si = tblsell.SortColumnId;
            sc = tblsell.SortOrderColumn;
            DefaultSort();

        }

        /// <summary>
        /// Other columns keep alltok in pricing order, i.e. the order of allultoken.
        /// </summary>
        private void DefaultSort()
        {
            if (si == GETSTR.StrikePrice || si == GETSTR.Variance)
            {
                sr.InsertionSort(alltok, Compare);
            }
        }

        //*******************************************Fill the Table********************************************************

        private void tblsell_PaintCell(PaintCellArgs e)
        {
            if (values == null || values.Count <= 0 || e.Row >= values.Count)
            {
                return;
            }

            // When duplicate tokens make values longer than _varval, rows at or past _varval.Count
            // are left blank.
            if (_varval == null || (_varval.Count <= 0 || e.Row >= _varval.Count))
            {
                return;
            }

            string Value = "";
            int token = alltok[e.Row];

            switch (e.ID)
            {                
                case GETSTR.Value:
                    double variance = tokvalues[token];

                    Value = variance.ToString(GETSTR.HdrFmt);
                    break;

                case GETSTR.StrikePrice:
                    Value = Symbols.Symbols.StrikePrice(token);
                    break;

                case GETSTR.Symb:
                    Value = Data.Symbol.Value(token, GETSTR.Symb);
                    break;

                case GETSTR.OPType:
                    string no = Symbols.Symbols.ExpDate(token);
                    // Text of eight or more characters is reordered as characters 7–8, 5–6, then
                    // 1–4 joined by hyphens, e.g. "ABCDEFGH" becomes "GH-EF-ABCD"; shorter text
                    // shows GETSTR.NA.
                    if (no.Length > 7)
                    {
                        string cpyr = no.Substring(0,4);
                        string cpd = no.Substring(4,2);
                        string cpm = no.Substring(6,2);
                        var mybir = string.Concat(new[] { cpm, GETSTR.HyphenSign, cpd, GETSTR.HyphenSign, cpyr });
                        Value = mybir;
                    }
                    else
                    {
                        Value = GETSTR.NA;
                    }
                    break;

                case GETSTR.ExpiryDate:
                    Value = Data.Symbol.Value(token, GETSTR.ExpDate);
                    break;

                case GETSTR.Close:
                    Value = Data.Symbol.Value(token, GETSTR.Close);
                    break;

                case GETSTR.Variance:
                    double variances = _varval[token];

                    Value = variances.ToString(GETSTR.HdrFmt);
                    break;
            }

            // Colours by the formatted sign: "-3.20" takes the down colour, while "0.00" or "3.20"
            // take the up colour; text starting with a plus sign keeps the default colour.
            if (e.ID.StartsWith(GETSTR.Variance))
            {
                if (Value.StartsWith(GETSTR.HyphenSign))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else
                    if (!Value.StartsWith(GETSTR.PlusSign))
                    {
                        e.TextColor = TableDefaults.ChangeUpColor;
                    }
            }
            e.CellValue = Value;
        }

        //***********************************************************************************************************

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Fires every 15000 ms and reprices with the stored volatility, picking up fresh
            // prices and LTQ.
            Process();
        }

        private void btnCal_Click(object sender, EventArgs e)
        {
            // The box text must be numeric. Otherwise the current volatility is kept and nothing is repriced.
            double parsed;
            if (!double.TryParse(inputInterestRate1.Text, out parsed))
            {
                return;
            }
            // The stored value also drives every later timer-driven run, not just this
            // recalculation.
            volatility = parsed;
            Process();
        }
    }
}
