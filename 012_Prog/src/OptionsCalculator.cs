/*
 * A control that fills option inputs from market data for a token and, on Calculate, parses those
 * inputs into shared fields and prices the option. Constructors or the "symbolchanged" event set
 * token; OnLoad and SymbolChanged then call OptCalVal to fill the input boxes. button1_Click
 * validates and scales the text into S, X, t, T, r, v, d, steps and style, then runs BlackSchole
 * (price and Greeks) or Binomial (price only), so those two must run only after this parsing.
 * OnHandleDestroyed undoes the token and event registrations.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ExData;
using Data;
using Strings;
using Symbols;
using AppLogs;
using WL;

namespace Prog
{
    public partial class OptionsCalculator : UserControl
    {
        #region local variable declaration

        /// <summary>
        /// Token of the selected contract; zero or less makes OptCalVal return without filling
        /// anything.
        /// </summary>
        int token = 0;
        /// <summary>
        /// Parsed inputs kept between clicks; d is overwritten only when the dividend box has text,
        /// so an empty box under Binomial reuses the previous d.
        /// </summary>
        double S = 0, X = 0, t = 0, r = 0, v = 0, d = 0;
        /// <summary>
        /// Time in years from the day count t, e.g. 30 days gives 30 / 365 ≈ 0.0822; only
        /// Black-Scholes reads it.
        /// </summary>
        double T = 0.0d;

        /// <summary>
        /// Steps fall back to 100 when the steps box is empty; style follows the combo, index 0
        /// giving AMERICAN and any other EUROPEAN.
        /// </summary>
        int steps = 0;
        EnumStyle style = EnumStyle.AMERICAN;
        //variable declarartion for European Call and Put Option Values
        double call = 0;
        double put = 0;
        //variable declarartion for calculating d1 and d2
        double d1, d2;
        //variables for calculating outputs - Greeks
        double DeltaCall, DeltaPut, Gamma, Theta, Thetap, Vega, Rho, Rhop;

        #endregion

        /// <summary>
        /// Builds the controls only; token stays 0, so OnLoad fills no inputs.
        /// </summary>
        public OptionsCalculator()
        {
            InitializeComponent();
        }

        #region Constructors

        /// <summary>
        /// Only this constructor subscribes to "symbolchanged" through Init.
        /// </summary>
        public OptionsCalculator(int i, bool issearch)
        {
            InitializeComponent();

            Init();

            token = i;
        }
        #endregion

        /// <summary>
        /// Prefills the interest rate from element 1 of WList.dyninterestrate when it exists; no
        /// symbol-change subscription is made here.
        /// </summary>
        public OptionsCalculator(int i):this()
        {
            if (WList.dyninterestrate != null)
            {
                txtIRate.Text = WList.dyninterestrate[1];
            }


            token = i;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            OptCalVal();

        }

        private void Init()
        {
            Core.EventManager.Add("symbolchanged", SymbolChanged);
        }

        /// <summary>
        /// A null payload is ignored; otherwise it must box an int. Outputs are cleared before the
        /// inputs are refilled, so no stale result shows beside new inputs.
        /// </summary>
        private void SymbolChanged(object obj)
        {
            if (obj == null) { return; }

            token = (int)obj;

            Clear();

            if (this.FindForm() != null)
            {
                int utoken = int.Parse(Symbols.Symbols.UnderLyingToken(token));
                // The title joins a string-table entry, the market name and the underlying's
                // ticker; it is set only once the control sits on a form.
                this.FindForm().Text = Strings.Strings.Get(23093) + "-" + Symbols.Symbols.MarketName(token) + "-" + Symbols.Symbols.Ticker(utoken);
            }

            OptCalVal();

            TList.AddToken(token);
        }


        private void button1_Click(object sender, EventArgs e)//calculate button
        {
            double ratedummy = 0.0d;
            double Edummy = 0.0d;

            try
            {
                Clear();
                lblmsg.Visible = false;
                lblmsg.Text = "";
                // Any empty required input shows the message and stops.
                if (txtSPrice.Text == "" || txtXPrice.Text == "" || txtIRate.Text == "" || txtETime.Text == "" || txtVolatility.Text == "")
                {
                    lblmsg.Visible = true;
                    return;
                }


                // An empty dividend blocks only Black-Scholes.
                if (txtDividend.Text == "")
                {
                    if (rdoBtnBlackSchole.Checked == true)
                    {
                        lblmsg.Visible = true;
                        return;
                    }
                }

                else
                {
                    double.TryParse(txtDividend.Text, out d);
                }

                double.TryParse(txtSPrice.Text, out S);
                double.TryParse(txtXPrice.Text, out X);
                double.TryParse(txtETime.Text, out t);
                T = (double)t / 365;
                double.TryParse(txtIRate.Text, out r);

                // Percent to fraction, e.g. 7 becomes 0.07; volatility is scaled the same way only
                // for Black-Scholes, so Binomial receives it as entered.
                r = r / 100;
                double.TryParse(txtVolatility.Text, out v);
                if (rdoBtnBlackSchole.Checked == true)
                {
                    v = v / 100;
                }
                double.TryParse(txtETime.Text, out Edummy);
                double.TryParse(txtIRate.Text, out ratedummy);

                // Negative inputs are rejected only under Black-Scholes.
                if (S < 0 || X < 0 || Edummy < 0 || v < 0 || ratedummy < 0 || d < 0)
                {
                    if (rdoBtnBlackSchole.Checked == true)
                    {
                        lblmsg.Visible = true;
                        return;
                    }
                }

                if (txtsteps.Text != "")
                {
                    // Non-numeric steps make int.Parse throw; the catch below clears outputs and
                    // shows the message.
                    steps = int.Parse(txtsteps.Text);
                }
                else { steps = 100; }
                if (cboBinomial.SelectedIndex == 0)
                {
                    style = EnumStyle.AMERICAN;
                }
                else
                {
                    style = EnumStyle.EUROPEAN;
                }


                // A dividend above 100 is rejected; above 1 it is read as a percent, e.g. 5
                // becomes 0.05; 1 or below is kept as a fraction.
                if (d > 100)
                {
                    Clear();
                    lblmsg.Visible = true;
                    return;
                }

                else if (d > 1)
                {
                    d = double.Parse(txtDividend.Text) / 100;
                }
                if (rdoBtnBlackSchole.Checked == true)
                {
                    BlackSchole();

                }
                else if (rdoBtnBinomial.Checked == true) { Binomial(); }
            }

            catch (Exception ex)
            {
                // Any failure leaves outputs blank, shows the message and logs the exception.
                Clear();
                lblmsg.Visible = true;
                AppLogs.Logs.Write(ex, "");
            }
        }


        /// <summary>
        /// Usage is logged before the token check, so it is counted even when nothing is filled. An
        /// exception is logged and leaves any boxes already set as they are.
        /// </summary>
        private void OptCalVal()
        {
            Logs.WriteFeatureCount(Strings.Strings.Get(23093));

            if (token <= 0) { return; }

            try
            {
                int utoken = int.Parse(Symbols.Symbols.UnderLyingToken(token));
                // For an index underlying the price and volatility come from the index table, the
                // volatility keyed by the index name parsed as an int.
                if (ExData.IndexTokenList.IsIndexAvailable(utoken))
                {
                    int pos = ExData.IndexTokenList.GetIndexPosition(utoken);
                    string name = Data.Index.Value(pos, "tidxname");
                    txtSPrice.Text = Data.Index.Value(pos, "tdaylt");
                    txtVolatility.Text = LiveScannerData.GetVolatility(Int32.Parse(name));
                }

                else
                {
                    if (Symbols.Symbols.AssetClass(utoken) == "FUTIDX")
                    {
                        // A futures-index underlying prefers the stored spot price and otherwise
                        // uses the symbol's last price.
                        txtSPrice.Text = global::Controls.RBIRate.CurSpotPrice.ContainsKey(utoken) ? global::Controls.RBIRate.CurSpotPrice[utoken] : Data.Symbol.Value(utoken, "tdaylt");
                    }
                    else
                    {
                        txtSPrice.Text = Data.Symbol.Value(utoken, "tdaylt");
                    }

                    txtVolatility.Text = LiveScannerData.GetVolatility(utoken);
                }


                txtXPrice.Text = Symbols.Symbols.StrikePrice(token);
                txtETime.Text = global::Data.ImpliedVolatilityCalc.TimetoMatured(token);
            }
            catch (System.Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Removal runs even for constructors that never added the handler.
            TList.RemoveToken(token);
            Core.EventManager.Remove("symbolchanged", SymbolChanged);

            base.OnHandleDestroyed(e);
        }


        /// <summary>
        /// Receives t in days and volatility as entered; only call and put are written, so the
        /// Greek boxes stay blank from Clear.
        /// </summary>
        private void Binomial()//Calculates American and European Option value
        {
            double callvalue = 0;
            double putvalue = 0;
            //calling Binomial Tree
            BinomialTree.BinomialModel(S, X, t, v, r, d, style, steps);
            callvalue = BinomialTree.ComputeOptionValues("Call");
            putvalue = BinomialTree.ComputeOptionValues("Put");
            txtCall.Text = ExData.LiveScannerData.Format(callvalue);
            txtPut.Text = ExData.LiveScannerData.Format(putvalue);
        }
        private void BlackSchole()//Calculates European option value and Greeks
        {

            try
            {               
                // Fills d1, d2, prices and most Greeks into the fields through ref parameters.
                BlackScholes.Black_Scholes(S, X, T, r, v, d, ref d1, ref d2, ref call, ref put, ref Gamma, ref Theta, ref Thetap, ref Vega, ref Rho, ref Rhop);

                //Partial Derivative with respect to S
                double q = r - d;
                // Since q = r − d, the factor is e^(−dT), e.g. d = 0.02 and T = 0.5 give e^(−0.01)
                // ≈ 0.990 applied to d1.
                DeltaCall = Math.Exp((q - r) * T) * d1;
                double nd1 = 1 - d1;
                DeltaPut = -(Math.Exp((q - r) * T) * nd1);
                txtCall.Text = ExData.LiveScannerData.Format(call);
                txtPut.Text = ExData.LiveScannerData.Format(put);
                txtDelta.Text = ExData.LiveScannerData.Format(DeltaCall);
                txtDeltaPut.Text = ExData.LiveScannerData.Format(DeltaPut);
                txtGamma.Text = ExData.LiveScannerData.Format(Gamma);
                txtTheta.Text = ExData.LiveScannerData.Format(Theta);
                txtThetaPut.Text = ExData.LiveScannerData.Format(Thetap);
                txtVega.Text = ExData.LiveScannerData.Format(Vega);
                txtRho.Text = ExData.LiveScannerData.Format(Rho);
                txtRhoPut.Text = ExData.LiveScannerData.Format(Rhop);
            }

            catch
            {
                // On failure all outputs are cleared and the message shown.
                Clear();
                lblmsg.Visible = true;
            }



        }
        /// <summary>
        /// Resets only the output boxes; inputs and the message are left unchanged.
        /// </summary>
        private void Clear()//Clearing all outputs
        {
            txtCall.Text = "";
            txtPut.Text = "";
            txtDelta.Text = "";
            txtDeltaPut.Text = "";
            txtGamma.Text = "";
            txtTheta.Text = "";
            txtThetaPut.Text = "";
            txtVega.Text = "";
            txtRho.Text = "";
            txtRhoPut.Text = "";

        }

        /// <summary>
        /// Clears inputs as well and resets the title, which needs the control to be on a form.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)//on clicking clear button
        {
            txtSPrice.Text = "";
            txtXPrice.Text = "";
            txtIRate.Text = "";
            txtETime.Text = "";
            txtVolatility.Text = "";
            txtDividend.Text = "";

            FindForm().Text = Strings.Strings.Get(23093);

            Clear();
            lblmsg.Visible = false;
        }
        /// <summary>
        /// Checking fills the combo once and selects AMERICAN; unchecking removes both items, so
        /// the next check adds them again.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBtnBinomial.Checked == true)
            {
                cboBinomial.Enabled = true;
                txtsteps.Enabled = true;
                if (cboBinomial.Items.Count == 0)
                {
                    cboBinomial.Items.Add("AMERICAN");
                    cboBinomial.Items.Add("EUROPEAN");
                }
                cboBinomial.SelectedIndex = 0;
            }
            else
            {
                cboBinomial.Enabled = false;
                txtsteps.Enabled = false;
                cboBinomial.Items.Remove("AMERICAN");
                cboBinomial.Items.Remove("EUROPEAN");
            }
        }
    }
}
