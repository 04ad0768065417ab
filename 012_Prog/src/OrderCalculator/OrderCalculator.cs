/*
 * Computes, for one instrument, the quantity a given amount buys or the amount a given quantity
 * costs, by walking up to five market-by-price depth levels. GetMBPValues copies each level's
 * price, quantity and value (price times quantity) into strBid or strOffer as strings, and
 * CalculateAmount or CalculateQuantity then consumes that side level by level. The Buy side reads
 * strBid and the Sell side reads strOffer. A calculate button sets a mode flag so that later depth
 * events, handled on the UI thread by UpdateMBP, redo the same calculation. OnLoad subscribes to
 * events and takes an MBP reference, and OnHandleDestroyed undoes both.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Core;
using Data;
using Table = Core.Table;
using Commission = Core.Commission;
using EventManager = Core.EventManager;
using AppLogs;
using Symbol = Data.Symbol;

namespace Prog.OrderCalculator
{
	public class OrderCalculator : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Instrument key for Symbol and MBP lookups; events whose payload is a different int are
		/// ignored.
		/// </summary>
		readonly int token;
		/// <summary>
		/// Mode flags: at most one is true after a calculate button, and UpdateMBP redoes only that
		/// calculation. Switching Buy/Sell clears both.
		/// </summary>
		private bool CalculateAmt;
		private bool CalculateQty;
		/// <summary>
		/// Five depth levels by three columns: [i,0] price, [i,1] quantity, [i,2] price times
		/// quantity, all as strings filled by GetMBPValues.
		/// </summary>
		readonly string[,] strBid = new string [5,3];
		readonly string[,] strOffer = new string [5,3];
		/// <summary>
		/// Set by a KeyDown handler and read by the KeyPress that follows for the same key, where
		/// true swallows the character.
		/// </summary>
		private bool nonNumeric;
		private Button btnQCalculate;
		private Button btnACalculate;
		private TextBox txtTQuantity;
		private TextBox txtTAmount;
		private CLabel lblTQuantity;
		private CLabel lblTAmount;
		private CLabel lblError;
		private CLabel lblDCommission;
		private CLabel lblCommission;
		private CLabel lblDAvgPrice;
		private CLabel lblAvgPrice;
		private ComboBox cboType;
		private Label lblInfo;
		private CRadioButton rdoBuy;
		private CRadioButton rdoSell;
		private CLabel lblDLTPrice;
		private CLabel lblDBidAskQty;
		private CLabel lblDTotalQty;
		private CLabel lblDBest;
		private CLabel lblLTPrice;
		private CLabel lblBidAskQty;
		private CLabel lblBest;
		private CLabel lblAmt;
		private CLabel lblQty;
		private CLabel lblQuantity;
		private CLabel lblAmount;
		private CTableLayoutPanel tlTop;
		private CTableLayoutPanel tlLeft;
		private CTableLayoutPanel tlRightTop;
		private CTableLayoutPanel tlRightBottom;
		private CLabel lblTotalQty;
		private CTableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Parses nothing and subscribes to nothing. Data loading and event hookup wait for OnLoad.
		/// </summary>
		public OrderCalculator(int tok)
		{
			token = tok;
			// This call is required by the Windows.Forms Designer.

			InitializeComponent();

			txtTAmount.KeyDown += new KeyEventHandler(txtTAmount_KeyDown);
			txtTQuantity.KeyDown += new KeyEventHandler(txtTQuantity_KeyDown);
		}

		/// <summary>
		/// Labels and combo items come first because setting the combo index switches to amount
		/// mode. Depth and market values are then loaded before subscribing, so the first event
		/// finds filled arrays.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			InitControlsText();
			ClearValues();
			GetMBPValues();
			GetMarketValues();
			ThemeChanged(null);

			base.OnLoad(e);
			
			EventManager.Add(StringTable.Get(20484), UpdateMBP);
			EventManager.Add(StringTable.Get(7128), UpdateSymbol);
			EventManager.Add(StringTable.Get(10804), ThemeChanged);
			// Paired with MBP.ReleaseRef in OnHandleDestroyed. Keep the two balanced if either
			// moves.
			MBP.AddRef(token);
			Logs.WriteFeatureCount(StringTable.Get(20503));
		}

		void ThemeChanged(object obj)
		{
			rdoBuy.ForeColor = rdoSell.ForeColor = Table.TableDefaults.ItemsColor;
			rdoBuy.BackColor=rdoSell.BackColor = Table.Themes.Color1;
		}

		/// <summary>
		/// Re-enters on the UI thread through Invoke when called from another thread, because
		/// GetMarketValues writes label text.
		/// </summary>
		void UpdateSymbol(object obj)
		{
			if (token != (int)obj)
				return;
			if (this.InvokeRequired)
				this.Invoke(new MethodInvoker(() => GetMarketValues()));
			else
				GetMarketValues();
		}

		/// <summary>
		/// Items are appended, not replaced, so this must run once per control. A second call would
		/// list each mode twice.
		/// </summary>
		void InitControlsText()
		{
			lblTAmount.Text = Strings.Strings.Get(StringTable.Get(20536));
			lblTQuantity.Text = Strings.Strings.Get(StringTable.Get(20561));
			lblAmount.Text = Strings.Strings.Get(StringTable.Get(20609));
			lblTotalQty.Text = Strings.Strings.Get(StringTable.Get(20725));
			lblQuantity.Text = Strings.Strings.Get(StringTable.Get(20622));
			lblAvgPrice.Text = Strings.Strings.Get(StringTable.Get(20639));
			lblCommission.Text = Strings.Strings.Get(StringTable.Get(20656));
			btnQCalculate.Text = Strings.Strings.Get(StringTable.Get(20590));
			btnACalculate.Text = Strings.Strings.Get(StringTable.Get(20590));
			lblBest.Text = Strings.Strings.Get(StringTable.Get(20681));
			lblBidAskQty.Text = Strings.Strings.Get(StringTable.Get(20696));
			lblLTPrice.Text = Strings.Strings.Get(StringTable.Get(20748));
			lblInfo.Text = string.Format(StringTable.Get(20771),
				Strings.Strings.Get(StringTable.Get(20776)));
			rdoBuy.Text = Strings.Strings.Get(StringTable.Get(20520));
			rdoSell.Text = Strings.Strings.Get(StringTable.Get(20527));

			cboType.Items.Add(Strings.Strings.Get(StringTable.Get(20609)));
			cboType.Items.Add(Strings.Strings.Get(StringTable.Get(20622)));

			cboType.SelectedIndex = 0;
		}

		/// <summary>
		/// Resets inputs, results and market figures to StringTable placeholders. It does not touch
		/// strBid, strOffer or the mode flags.
		/// </summary>
		void ClearValues()
		{
			lblError.Text = "";
			txtTAmount.Text = "";
			txtTQuantity.Text = "";
			lblQty.Text = StringTable.Get(8585);
			lblAmt.Text = StringTable.Get(9405);
			lblDAvgPrice.Text = StringTable.Get(9405);
			lblDCommission.Text = StringTable.Get(9405);
			lblDBest.Text = StringTable.Get(9405);
			lblDTotalQty.Text = StringTable.Get(8585);
			lblDBidAskQty.Text = StringTable.Get(9405);
			lblDLTPrice.Text = StringTable.Get(9405);
		}

		/// <summary>
		/// Fires for both radios when the selection moves. Only the newly checked one clears values
		/// and relabels, but both reset the mode flags and refetch, so no stale result is
		/// recomputed on the new side.
		/// </summary>
		private void rdoBuy_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBuy.Checked)
			{
				ClearValues();
				lblBest.Text = Strings.Strings.Get(StringTable.Get(20681));
				lblBidAskQty.Text = Strings.Strings.Get(StringTable.Get(20696));
				lblTotalQty.Text = Strings.Strings.Get(StringTable.Get(20725));
				lblLTPrice.Text = Strings.Strings.Get(StringTable.Get(20748));
			}
			CalculateAmt = false;
			CalculateQty = false;
			GetMBPValues();
			GetMarketValues();
		}

		private void rdoSell_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoSell.Checked)
			{
				ClearValues();
				lblBest.Text = Strings.Strings.Get(StringTable.Get(20791));
				lblBidAskQty.Text = Strings.Strings.Get(StringTable.Get(20806));
				lblTotalQty.Text = Strings.Strings.Get(StringTable.Get(20835));
				lblLTPrice.Text = Strings.Strings.Get(StringTable.Get(20748));
			}
			CalculateAmt = false;
			CalculateQty = false;
			GetMBPValues();
			GetMarketValues();
		}

		/// <summary>
		/// Index 0 shows the amount input and the quantity result. Index 1 shows the quantity input
		/// and the amount result.
		/// </summary>
		private void cboType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboType.SelectedIndex == 0)
			{
				lblTAmount.Visible = true;
				lblTQuantity.Visible = false;
				btnACalculate.Visible = true;
				btnQCalculate.Visible = false;
				lblAmount.Visible = false;
				lblAmt.Visible = false;
				lblQuantity.Visible = true;
				lblQty.Visible = true;
				txtTAmount.Visible = true;
				txtTQuantity.Visible = false;
			}
			else
			{
				lblTAmount.Visible = false;
				lblTQuantity.Visible = true;
				btnACalculate.Visible = false;
				btnQCalculate.Visible = true;
				lblAmount.Visible = true;
				lblAmt.Visible = true;
				lblQuantity.Visible = false;
				lblQty.Visible = false;
				txtTAmount.Visible = false;
				txtTQuantity.Visible = true;
			}
		}

		/// <summary>
		/// Refetches depth before calculating so the result uses current levels, then sets the mode
		/// for live recalculation on later UpdateMBP events.
		/// </summary>
		private void btnACalculate_Click(object sender, EventArgs e)
		{
			if ((txtTAmount.Text.Trim()) == "")
				return;

			txtTQuantity.Text = "";
			lblAmt.Text = StringTable.Get(9405);

			GetMBPValues();
			GetMarketValues();
			CalculateQuantity();

			CalculateQty = true;
			CalculateAmt = false;
		}

		private void btnQCalculate_Click(object sender, EventArgs e)
		{
			if (txtTQuantity.Text.Trim() == "")
				return;
			txtTAmount.Text = "";
			lblQty.Text = StringTable.Get(8585);

			GetMBPValues();
			GetMarketValues();
			CalculateAmount();

			CalculateAmt = true;
			CalculateQty = false;
		}

		/// <summary>
		/// After Invoke the nested call runs with InvokeRequired false, and the outer call returns
		/// so the work is not done twice. An empty input in the active mode skips the
		/// recalculation.
		/// </summary>
		void UpdateMBP(object obj)
		{
			if (token != (int)obj)
				return;
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new MethodInvoker(() => UpdateMBP(obj)));
					return;
				}
				if (CalculateQty)
				{
					if (txtTAmount.Text.Trim() == "")
						return;
					GetMBPValues();
					CalculateQuantity();
				}
				if (CalculateAmt)
				{
					if (txtTQuantity.Text.Trim() == "")
						return;
					GetMBPValues();
					CalculateAmount();
				}
			}
			catch (Exception ex)
			{
				Logs.Write(ex);
			}
		}

		/// <summary>
		/// Walks levels from 0 upward, taking each level's full quantity until the remainder fits
		/// inside one. Example with levels (10, 100) and (11, 50) and quantity 120: level 0 leaves
		/// 20 and adds 1000, level 1 adds 20 × 11, giving 1220 and an average of 1220 / 120.
		/// </summary>
		void CalculateAmount()
		{
			float _tAmount;
			int _quantity;
			int _tQuantity;
			int _price;
			int _tPrice;
			int i;

			try
			{
				lblError.Text = "";

				// A non-integer entry makes Convert.ToInt32 throw, which the catch below logs,
				// leaving the displays unchanged.
				if ((txtTQuantity.Text.Trim()) != "")
					_quantity = Convert.ToInt32(txtTQuantity.Text.Trim() != "" ? txtTQuantity.Text.Trim() : StringTable.Get(8585));
				else
					return;

				_tQuantity = 0;
				_tPrice = 0;
				_tAmount = 0;
				// _tPrice keeps the original quantity for the average, because _quantity is
				// consumed by the loop.
				_tPrice = _quantity;

				if (_quantity == 0)
					return;

				if (rdoBuy.Checked)
				{
					for (i = 0; i < 5; i++)
					{
						_tQuantity = _tQuantity + Convert.ToInt32(strBid[i,1]);
					}
					// Requests larger than the five levels' total quantity stop here with an error
					// and clear the results.
					if (_quantity > _tQuantity)
					{
						lblError.Text = Strings.Strings.Get(StringTable.Get(20858));
						lblDAvgPrice.Text = StringTable.Get(20268);
						lblDCommission.Text = StringTable.Get(20268);
						lblAmt.Text = StringTable.Get(9405);
						txtTQuantity.Focus();
						return;
					}
					for (i = 0; i < 5; i++)
					{
						_price = Convert.ToInt32(strBid[i,1]);
						if (_quantity <= _price)
						{
							_tAmount = _tAmount + (_quantity * Convert.ToSingle(strBid[i,0]));
							break;
						}
						else
						{
							_quantity = _quantity - Convert.ToInt32(strBid[i,1]);
							_tAmount = _tAmount + Convert.ToSingle(strBid[i,2]);
						}
					}
				}
				else if (rdoSell.Checked)
				{
					for (i = 0; i < 5; i++)
					{
						_tQuantity = _tQuantity + Convert.ToInt32(strOffer[i,1]);
					}
					if (_quantity > _tQuantity)
					{
						lblError.Text = Strings.Strings.Get(StringTable.Get(20858));
						lblDAvgPrice.Text = StringTable.Get(9405);
						lblDCommission.Text = StringTable.Get(9405);
						lblAmt.Text = StringTable.Get(9405);
						txtTQuantity.Focus();
						return;
					}
					for (i = 0; i < 5; i++)
					{
						_price = Convert.ToInt32(strOffer[i,1]);
						if (_quantity <= _price)
						{
							_tAmount = _tAmount + (_quantity * Convert.ToSingle(strOffer[i,0]));
							break;
						}
						else
						{
							_quantity = _quantity - Convert.ToInt32(strOffer[i,1]);
							_tAmount = _tAmount + Convert.ToSingle(strOffer[i,2]);
						}
					}
				}
				// A quantity of 0 already returned above, so _tPrice is never 0 here and the else
				// branch below is not reached from this path.
				lblAmt.Text = _tAmount.ToString(StringTable.Get(8864));

				if (_tPrice != 0)
					lblDAvgPrice.Text = (_tAmount / Convert.ToSingle(_tPrice)).ToString(StringTable.Get(8864));
				else
					lblDAvgPrice.Text = StringTable.Get(20268);
				lblDCommission.Text = (Commission.MarketCommission(_tAmount) + Commission.BrokerCommission(_tAmount)).ToString(StringTable.Get(8864));
			}
			catch (Exception ex)
			{
				Logs.Write(ex, StringTable.Get(20883));
			}
		}

		/// <summary>
		/// Mirror of CalculateAmount driven by level value: whole levels are bought while the
		/// amount exceeds their value, then the remainder is divided by the next price and
		/// truncated. Example with the same levels and amount 1500: level 0 gives 100 and leaves
		/// 500, then (int)(500 / 11) gives 45, for a total of 145.
		/// </summary>
		void CalculateQuantity()
		{
			float _amount;
			int _quantity;
			int _tQuantity;
			float _price;
			float _tPrice;
			float _tAmount;
			int i;

			try
			{
				lblError.Text = "";

				if ((txtTAmount.Text.Trim()) != "")
					_amount = Convert.ToSingle(txtTAmount.Text.Trim() != "" ? txtTAmount.Text.Trim() : StringTable.Get(20268));
				else
					return;

				_quantity = 0;
				_tQuantity = 0;
				_price = 0;
				_tPrice = 0;
				// The average and commission use this entered amount, not the sum actually spent.
				// In the example that is 1500 / 145, not 1495 / 145.
				_tAmount = _amount;

				if (_amount == 0)
					return;

				if (rdoBuy.Checked)
				{
					for (i = 0; i < 5; i++)
					{
						_tPrice = _tPrice + Convert.ToSingle(strBid[i,2]);
					}
					// The limit is the sum of the five level values, 1550 in the example. A larger
					// amount shows the error and stops.
					if (_amount > _tPrice)
					{
						lblError.Text = Strings.Strings.Get(StringTable.Get(20928));
						lblDAvgPrice.Text = StringTable.Get(20268);
						lblDCommission.Text = StringTable.Get(20268);
						lblQty.Text = StringTable.Get(8585);
						txtTAmount.Focus();
						return;
					}
					for (i = 0; i < 5; i++)
					{
						_price = Convert.ToSingle(strBid[i,2]);
						if (_amount <= _price)
						{
							// The cast drops the fraction, so a partial level counts only units
							// that the amount fully pays for.
							_quantity = _quantity + (int)(_amount / Convert.ToSingle(strBid[i,0]));
							break;
						}
						else
						{
							_quantity = _quantity + Convert.ToInt32(strBid[i,1]);
							_amount = _amount - Convert.ToSingle(strBid[i,2]);
						}
					}
				}
				else if (rdoSell.Checked)
				{
					for (i = 0; i < 5; i++)
					{
						_tPrice = _tPrice + Convert.ToSingle(strOffer[i,2]);
					}
					if (_amount > _tPrice)
					{
						lblError.Text = Strings.Strings.Get(StringTable.Get(20928));
						lblDAvgPrice.Text = StringTable.Get(20268);
						lblDCommission.Text = StringTable.Get(20268);
						lblQty.Text = StringTable.Get(8585);
						txtTAmount.Focus();
						return;
					}
					for (i = 0; i < 5; i++)
					{
						_price = Convert.ToSingle(strOffer[i,2]);
						if (_amount <= _price)
						{
							_quantity = _quantity + (int)(_amount / Convert.ToSingle(strOffer[i,0]));
							break;
						}
						else
						{
							_quantity = _quantity + Convert.ToInt32(strOffer[i,1]);
							_amount = _amount - Convert.ToSingle(strOffer[i,2]);
						}
					}
				}
				lblQty.Text = _quantity.ToString(StringTable.Get(9285));

				if (_quantity != 0)
					lblDAvgPrice.Text = (_tAmount / Convert.ToSingle(_quantity)).ToString(StringTable.Get(8864));
				else
					lblDAvgPrice.Text = StringTable.Get(20268);
				lblDCommission.Text = (Commission.MarketCommission(_tAmount) + Commission.BrokerCommission(_tAmount)).ToString(StringTable.Get(8864));
			}
			catch (Exception ex)
			{
				Logs.Write(ex);
			}
		}

		/// <summary>
		/// Buy and Sell read different Symbol fields for the best price, level quantity and total
		/// quantity. The last-traded field is the same for both.
		/// </summary>
		void GetMarketValues()
		{
			if (rdoBuy.Checked)
			{
				lblDBest.Text = Symbol.Value(token, StringTable.Get(9465));
				lblDBidAskQty.Text = Symbol.Value(token, StringTable.Get(9555));
				lblDTotalQty.Text = Symbol.Value(token, StringTable.Get(20949));
				lblDLTPrice.Text = Symbol.Value(token, StringTable.Get(8837));
			}
			else if (rdoSell.Checked)
			{
				lblDBest.Text = Symbol.Value(token, StringTable.Get(9423));
				lblDBidAskQty.Text = Symbol.Value(token, StringTable.Get(9507));
				lblDTotalQty.Text = Symbol.Value(token, StringTable.Get(20976));
				lblDLTPrice.Text = Symbol.Value(token, StringTable.Get(8837));
			}
		}

		/// <summary>
		/// An exception on any level ends the loop and is logged. Levels before it hold new values
		/// and later levels keep their previous strings.
		/// </summary>
		void GetMBPValues()
		{
			try
			{
				for (int i = 0; i < 5; i++)
				{
					strBid[i,0] = MBP.Value(token, i, StringTable.Get(21003));
					// A substring taken from StringTable entry 15834 is removed so the quantity
					// parses as a number. Column 2 is recomputed from the parsed price and
					// quantity.
					strBid[i,1] = MBP.Value(token, i, StringTable.Get(21022)).Replace(StringTable.Get(15834),"");
					strBid[i,2] = Convert.ToString(Convert.ToSingle(strBid[i,0]) * Convert.ToSingle(strBid[i,1]));
					strOffer[i,0] = MBP.Value(token, i, StringTable.Get(21037));
					strOffer[i,1] = MBP.Value(token, i, StringTable.Get(21056)).Replace(StringTable.Get(15834),"");
					strOffer[i,2] = Convert.ToString(Convert.ToSingle(strOffer[i,0]) * Convert.ToSingle(strOffer[i,1]));
				}
			}
			catch (Exception ex)
			{
				Logs.Write(ex, StringTable.Get(21071));
			}
		}

		/// <summary>
		/// Enter is outside the digit ranges, so KeyDown flags it and its character is swallowed,
		/// yet it still triggers the calculation.
		/// </summary>
		private void txtTAmount_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (nonNumeric)
				e.Handled = true;
			if (e.KeyChar == 13)
				btnACalculate_Click(null, EventArgs.Empty);
		}

		private void txtTQuantity_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (nonNumeric)
				e.Handled = true;
			if (e.KeyChar == 13)
				btnQCalculate_Click(null, EventArgs.Empty);
		}

		/// <summary>
		/// Allows D0 to D9 (48 to 57), NumPad0 to NumPad9 (96 to 105) and Backspace. Other keys set
		/// nonNumeric, but only keys that produce a character reach KeyPress to be swallowed.
		/// </summary>
		private void txtTQuantity_KeyDown(object sender, KeyEventArgs e)
		{
			nonNumeric = false;
			if (((int)e.KeyCode) < 48 || ((int)e.KeyCode) > 57)
			{
				if (((int)e.KeyCode) < 96 || ((int)e.KeyCode) > 105)
				{
					if (e.KeyCode != System.Windows.Forms.Keys.Back)
						nonNumeric = true;
				}
			}
		}

		/// <summary>
		/// Key value 190 is Keys.OemPeriod and is allowed once. If the text already contains the
		/// string from StringTable entry 12032, a second press is rejected. The rest follows the
		/// same digit rules as the quantity box.
		/// </summary>
		private void txtTAmount_KeyDown(object sender, KeyEventArgs e)
		{
			nonNumeric = false;
			if (e.KeyValue == 190)
			{
				if (txtTAmount.Text.Contains(StringTable.Get(12032)))
				{
					nonNumeric = true;
					return;
				}
			}
			if (((int)e.KeyCode) < 48 || ((int)e.KeyCode) > 57)
			{
				if (((int)e.KeyCode) < 96 || ((int)e.KeyCode) > 105)
				{
					if (e.KeyCode != System.Windows.Forms.Keys.Back)
					{
						if (e.KeyValue != 190)
							nonNumeric = true;
					}
				}
			}
		}

		/// <summary>
		/// Unsubscribes with the same keys and handlers used in OnLoad and releases the MBP
		/// reference taken there, before the base class runs.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			EventManager.Remove(StringTable.Get(20484), UpdateMBP);
			EventManager.Remove(StringTable.Get(7128), UpdateSymbol);
			EventManager.Remove(StringTable.Get(10804), ThemeChanged);
			MBP.ReleaseRef(token);
			base.OnHandleDestroyed(e);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnQCalculate = new Button();
			this.btnACalculate = new Button();
			this.txtTQuantity = new TextBox();
			this.txtTAmount = new TextBox();
			this.lblTQuantity = new CLabel();
			this.lblTAmount = new CLabel();
			this.lblError = new CLabel();
			this.lblDCommission = new CLabel();
			this.lblCommission = new CLabel();
			this.lblDAvgPrice = new CLabel();
			this.lblAvgPrice = new CLabel();
			this.cboType = new System.Windows.Forms.ComboBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblDLTPrice = new CLabel();
			this.lblDBidAskQty = new CLabel();
			this.lblDTotalQty = new CLabel();
			this.lblDBest = new CLabel();
			this.lblLTPrice = new CLabel();
			this.lblBidAskQty = new CLabel();
			this.lblBest = new CLabel();
			this.lblAmt = new CLabel();
			this.lblQty = new CLabel();
			this.lblQuantity = new CLabel();
			this.lblAmount = new CLabel();
			this.rdoBuy = new CRadioButton();
			this.rdoSell = new CRadioButton();
			this.tlTop = new CTableLayoutPanel(this.components);
			this.tlLeft = new CTableLayoutPanel(this.components);
			this.tlRightTop = new CTableLayoutPanel(this.components);
			this.tlRightBottom = new CTableLayoutPanel(this.components);
			this.lblTotalQty = new CLabel();
			this.tableLayoutPanel1 = new CTableLayoutPanel(this.components);
			this.tlTop.SuspendLayout();
			this.tlLeft.SuspendLayout();
			this.tlRightTop.SuspendLayout();
			this.tlRightBottom.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnQCalculate
			// 
			this.btnQCalculate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnQCalculate.AutoSize = true;
			this.btnQCalculate.FlatStyle = FlatStyle.System;
			this.btnQCalculate.Location = new System.Drawing.Point(200, 24);
			this.btnQCalculate.Margin = new System.Windows.Forms.Padding(0);
			this.btnQCalculate.Name = StringTable.Get(21110);
			this.btnQCalculate.Size = new System.Drawing.Size(65, 23);
			this.btnQCalculate.TabIndex = 5;
			this.btnQCalculate.Text = StringTable.Get(14634);
			this.btnQCalculate.Click += new EventHandler(btnQCalculate_Click);
			// 
			// btnACalculate
			// 
			this.btnACalculate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnACalculate.AutoSize = true;
			this.btnACalculate.FlatStyle = FlatStyle.System;
			this.btnACalculate.Location = new System.Drawing.Point(200, 0);
			this.btnACalculate.Margin = new System.Windows.Forms.Padding(0);
			this.btnACalculate.Name = StringTable.Get(21137);
			this.btnACalculate.Size = new System.Drawing.Size(65, 23);
			this.btnACalculate.TabIndex = 4;
			this.btnACalculate.Text = StringTable.Get(14634);
			this.btnACalculate.Click += new EventHandler(btnACalculate_Click);
			// 
			// txtTQuantity
			// 
			this.txtTQuantity.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtTQuantity.BorderStyle = BorderStyle.FixedSingle;
			this.txtTQuantity.Location = new System.Drawing.Point(108, 26);
			this.txtTQuantity.Margin = new System.Windows.Forms.Padding(0);
			this.txtTQuantity.Name = StringTable.Get(21164);
			this.txtTQuantity.Size = new System.Drawing.Size(80, 20);
			this.txtTQuantity.TabIndex = 4;
			this.txtTQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTQuantity.KeyPress += new KeyPressEventHandler(txtTQuantity_KeyPress);
			// 
			// txtTAmount
			// 
			this.txtTAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtTAmount.BorderStyle = BorderStyle.FixedSingle;
			this.txtTAmount.Location = new System.Drawing.Point(108, 2);
			this.txtTAmount.Margin = new System.Windows.Forms.Padding(0);
			this.txtTAmount.Name = StringTable.Get(21189);
			this.txtTAmount.Size = new System.Drawing.Size(80, 20);
			this.txtTAmount.TabIndex = 3;
			this.txtTAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTAmount.KeyPress += new KeyPressEventHandler(txtTAmount_KeyPress);
			// 
			// lblTQuantity
			// 
			this.lblTQuantity.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTQuantity.AutoSize = true;
			this.lblTQuantity.Location = new System.Drawing.Point(0, 29);
			this.lblTQuantity.Margin = new System.Windows.Forms.Padding(0);
			this.lblTQuantity.Name = StringTable.Get(21210);
			this.lblTQuantity.Size = new System.Drawing.Size(80, 14);
			this.lblTQuantity.TabIndex = 1;
			this.lblTQuantity.Text = StringTable.Get(21235);
			this.lblTQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTAmount
			// 
			this.lblTAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTAmount.AutoSize = true;
			this.lblTAmount.Location = new System.Drawing.Point(0, 5);
			this.lblTAmount.Margin = new System.Windows.Forms.Padding(0);
			this.lblTAmount.Name = StringTable.Get(21266);
			this.lblTAmount.Size = new System.Drawing.Size(76, 14);
			this.lblTAmount.TabIndex = 0;
			this.lblTAmount.Text = StringTable.Get(21287);
			this.lblTAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblError
			// 
			this.lblError.AutoSize = true;
			this.tlLeft.SetColumnSpan(lblError, 3);
			this.lblError.FlatStyle = FlatStyle.System;
			this.lblError.Font = new System.Drawing.Font(StringTable.Get(6506), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblError.ForeColor = Color.Red;
			this.lblError.Location = new System.Drawing.Point(0, 48);
			this.lblError.Margin = new System.Windows.Forms.Padding(0);
			this.lblError.Name = StringTable.Get(21314);
			this.lblError.Size = new System.Drawing.Size(23, 13);
			this.lblError.TabIndex = 17;
			this.lblError.Text = StringTable.Get(21331);
			this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDCommission
			// 
			this.lblDCommission.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDCommission.FlatStyle = FlatStyle.System;
			this.lblDCommission.Font = new System.Drawing.Font(StringTable.Get(6506), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblDCommission.Location = new System.Drawing.Point(108, 88);
			this.lblDCommission.Margin = new System.Windows.Forms.Padding(0);
			this.lblDCommission.Name = StringTable.Get(21338);
			this.lblDCommission.Size = new System.Drawing.Size(92, 27);
			this.lblDCommission.TabIndex = 15;
			this.lblDCommission.Text = StringTable.Get(21367);
			this.lblDCommission.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCommission
			// 
			this.lblCommission.AutoSize = true;
			this.lblCommission.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCommission.FlatStyle = FlatStyle.System;
			this.lblCommission.Font = new System.Drawing.Font(StringTable.Get(6506), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblCommission.Location = new System.Drawing.Point(0, 88);
			this.lblCommission.Margin = new System.Windows.Forms.Padding(0);
			this.lblCommission.Name = StringTable.Get(21386);
			this.lblCommission.Size = new System.Drawing.Size(108, 27);
			this.lblCommission.TabIndex = 14;
			this.lblCommission.Text = StringTable.Get(21413);
			this.lblCommission.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDAvgPrice
			// 
			this.lblDAvgPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDAvgPrice.FlatStyle = FlatStyle.System;
			this.lblDAvgPrice.Font = new System.Drawing.Font(StringTable.Get(6506), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblDAvgPrice.ForeColor = Color.Blue;
			this.lblDAvgPrice.Location = new System.Drawing.Point(108, 61);
			this.lblDAvgPrice.Margin = new System.Windows.Forms.Padding(0);
			this.lblDAvgPrice.Name = StringTable.Get(21446);
			this.lblDAvgPrice.Size = new System.Drawing.Size(92, 27);
			this.lblDAvgPrice.TabIndex = 13;
			this.lblDAvgPrice.Text = StringTable.Get(21367);
			this.lblDAvgPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAvgPrice
			// 
			this.lblAvgPrice.AutoSize = true;
			this.lblAvgPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAvgPrice.FlatStyle = FlatStyle.System;
			this.lblAvgPrice.Font = new System.Drawing.Font(StringTable.Get(6506), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblAvgPrice.Location = new System.Drawing.Point(0, 61);
			this.lblAvgPrice.Margin = new System.Windows.Forms.Padding(0);
			this.lblAvgPrice.Name = StringTable.Get(21471);
			this.lblAvgPrice.Size = new System.Drawing.Size(108, 27);
			this.lblAvgPrice.TabIndex = 12;
			this.lblAvgPrice.Text = StringTable.Get(21494);
			this.lblAvgPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboType
			// 
			this.cboType.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.Location = new System.Drawing.Point(254, 7);
			this.cboType.Margin = new System.Windows.Forms.Padding(0);
			this.cboType.Name = StringTable.Get(21515);
			this.cboType.Size = new System.Drawing.Size(144, 22);
			this.cboType.TabIndex = 34;
			this.cboType.SelectedIndexChanged += new EventHandler(cboType_SelectedIndexChanged);
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblInfo.AutoSize = true;
			this.lblInfo.FlatStyle = FlatStyle.Standard;
			this.lblInfo.Font = new System.Drawing.Font(StringTable.Get(6506), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblInfo.ForeColor = Color.DimGray;
			this.lblInfo.Location = new System.Drawing.Point(0, 152);
			this.lblInfo.Margin = new System.Windows.Forms.Padding(0);
			this.lblInfo.Name = StringTable.Get(21530);
			this.lblInfo.Size = new System.Drawing.Size(177, 14);
			this.lblInfo.TabIndex = 51;
			this.lblInfo.Text = StringTable.Get(21545);
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDLTPrice
			// 
			this.lblDLTPrice.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDLTPrice.AutoSize = true;
			this.lblDLTPrice.FlatStyle = FlatStyle.System;
			this.lblDLTPrice.Location = new System.Drawing.Point(169, 60);
			this.lblDLTPrice.Margin = new System.Windows.Forms.Padding(0);
			this.lblDLTPrice.Name = StringTable.Get(21616);
			this.lblDLTPrice.Size = new System.Drawing.Size(46, 14);
			this.lblDLTPrice.TabIndex = 58;
			this.lblDLTPrice.Text = StringTable.Get(21639);
			this.lblDLTPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDBidAskQty
			// 
			this.lblDBidAskQty.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDBidAskQty.AutoSize = true;
			this.lblDBidAskQty.FlatStyle = FlatStyle.System;
			this.lblDBidAskQty.Location = new System.Drawing.Point(169, 22);
			this.lblDBidAskQty.Margin = new System.Windows.Forms.Padding(0);
			this.lblDBidAskQty.Name = StringTable.Get(21654);
			this.lblDBidAskQty.Size = new System.Drawing.Size(46, 14);
			this.lblDBidAskQty.TabIndex = 57;
			this.lblDBidAskQty.Text = StringTable.Get(21681);
			this.lblDBidAskQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDTotalQty
			// 
			this.lblDTotalQty.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDTotalQty.AutoSize = true;
			this.lblDTotalQty.FlatStyle = FlatStyle.System;
			this.lblDTotalQty.Location = new System.Drawing.Point(169, 41);
			this.lblDTotalQty.Margin = new System.Windows.Forms.Padding(0);
			this.lblDTotalQty.Name = StringTable.Get(21696);
			this.lblDTotalQty.Size = new System.Drawing.Size(46, 14);
			this.lblDTotalQty.TabIndex = 56;
			this.lblDTotalQty.Text = StringTable.Get(21721);
			this.lblDTotalQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDBest
			// 
			this.lblDBest.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDBest.AutoSize = true;
			this.lblDBest.FlatStyle = FlatStyle.System;
			this.lblDBest.Location = new System.Drawing.Point(169, 3);
			this.lblDBest.Margin = new System.Windows.Forms.Padding(0);
			this.lblDBest.Name = StringTable.Get(21736);
			this.lblDBest.Size = new System.Drawing.Size(46, 14);
			this.lblDBest.TabIndex = 55;
			this.lblDBest.Text = StringTable.Get(21753);
			this.lblDBest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLTPrice
			// 
			this.lblLTPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblLTPrice.AutoSize = true;
			this.lblLTPrice.FlatStyle = FlatStyle.System;
			this.lblLTPrice.Location = new System.Drawing.Point(2, 60);
			this.lblLTPrice.Margin = new System.Windows.Forms.Padding(0);
			this.lblLTPrice.Name = StringTable.Get(21768);
			this.lblLTPrice.Size = new System.Drawing.Size(104, 14);
			this.lblLTPrice.TabIndex = 54;
			this.lblLTPrice.Text = StringTable.Get(21789);
			this.lblLTPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBidAskQty
			// 
			this.lblBidAskQty.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBidAskQty.AutoSize = true;
			this.lblBidAskQty.FlatStyle = FlatStyle.System;
			this.lblBidAskQty.Location = new System.Drawing.Point(2, 22);
			this.lblBidAskQty.Margin = new System.Windows.Forms.Padding(0);
			this.lblBidAskQty.Name = StringTable.Get(21830);
			this.lblBidAskQty.Size = new System.Drawing.Size(92, 14);
			this.lblBidAskQty.TabIndex = 53;
			this.lblBidAskQty.Text = StringTable.Get(21855);
			this.lblBidAskQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBest
			// 
			this.lblBest.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBest.AutoSize = true;
			this.lblBest.FlatStyle = FlatStyle.System;
			this.lblBest.Location = new System.Drawing.Point(2, 3);
			this.lblBest.Margin = new System.Windows.Forms.Padding(0);
			this.lblBest.Name = StringTable.Get(21894);
			this.lblBest.Size = new System.Drawing.Size(76, 14);
			this.lblBest.TabIndex = 51;
			this.lblBest.Text = StringTable.Get(21909);
			this.lblBest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAmt
			// 
			this.lblAmt.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAmt.AutoSize = true;
			this.lblAmt.Font = new System.Drawing.Font(StringTable.Get(6506), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblAmt.Location = new System.Drawing.Point(163, 29);
			this.lblAmt.Margin = new System.Windows.Forms.Padding(0);
			this.lblAmt.Name = StringTable.Get(21938);
			this.lblAmt.Size = new System.Drawing.Size(52, 14);
			this.lblAmt.TabIndex = 14;
			this.lblAmt.Text = StringTable.Get(21951);
			this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblQty
			// 
			this.lblQty.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblQty.AutoSize = true;
			this.lblQty.Font = new System.Drawing.Font(StringTable.Get(6506), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblQty.Location = new System.Drawing.Point(172, 3);
			this.lblQty.Margin = new System.Windows.Forms.Padding(0);
			this.lblQty.Name = StringTable.Get(21968);
			this.lblQty.Size = new System.Drawing.Size(43, 14);
			this.lblQty.TabIndex = 13;
			this.lblQty.Text = StringTable.Get(21981);
			this.lblQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblQuantity
			// 
			this.lblQuantity.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblQuantity.AutoSize = true;
			this.lblQuantity.Location = new System.Drawing.Point(2, 3);
			this.lblQuantity.Margin = new System.Windows.Forms.Padding(0);
			this.lblQuantity.Name = StringTable.Get(21994);
			this.lblQuantity.Size = new System.Drawing.Size(47, 14);
			this.lblQuantity.TabIndex = 12;
			this.lblQuantity.Text = StringTable.Get(22017);
			this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAmount
			// 
			this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblAmount.AutoSize = true;
			this.lblAmount.Location = new System.Drawing.Point(2, 29);
			this.lblAmount.Margin = new System.Windows.Forms.Padding(0);
			this.lblAmount.Name = StringTable.Get(22034);
			this.lblAmount.Size = new System.Drawing.Size(44, 14);
			this.lblAmount.TabIndex = 11;
			this.lblAmount.Text = StringTable.Get(22053);
			this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rdoBuy
			// 
			this.rdoBuy.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.rdoBuy.Checked = true;
			this.rdoBuy.Location = new System.Drawing.Point(32, 9);
			this.rdoBuy.Margin = new System.Windows.Forms.Padding(0);
			this.rdoBuy.Name = StringTable.Get(22066);
			this.rdoBuy.Size = new System.Drawing.Size(48, 17);
			this.rdoBuy.TabIndex = 0;
			this.rdoBuy.TabStop = true;
			this.rdoBuy.Text = StringTable.Get(22079);
			this.rdoBuy.UseVisualStyleBackColor = false;
			this.rdoBuy.CheckedChanged += new EventHandler(rdoBuy_CheckedChanged);
			// 
			// rdoSell
			// 
			this.rdoSell.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rdoSell.Location = new System.Drawing.Point(80, 9);
			this.rdoSell.Margin = new System.Windows.Forms.Padding(0);
			this.rdoSell.Name = StringTable.Get(22086);
			this.rdoSell.Size = new System.Drawing.Size(42, 17);
			this.rdoSell.TabIndex = 1;
			this.rdoSell.Text = StringTable.Get(22101);
			this.rdoSell.UseVisualStyleBackColor = false;
			this.rdoSell.CheckedChanged += new EventHandler(rdoSell_CheckedChanged);
			// 
			// tlTop
			// 
			this.tlTop.ColumnCount = 3;
			this.tableLayoutPanel1.SetColumnSpan(tlTop, 2);
			this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlTop.Controls.Add(rdoSell, 1, 0);
			this.tlTop.Controls.Add(rdoBuy, 0, 0);
			this.tlTop.Controls.Add(cboType, 2, 0);
			this.tlTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlTop.Location = new System.Drawing.Point(0, 0);
			this.tlTop.Margin = new System.Windows.Forms.Padding(0);
			this.tlTop.Name = StringTable.Get(22110);
			this.tlTop.RowCount = 1;
			this.tlTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tlTop.Size = new System.Drawing.Size(492, 36);
			this.tlTop.TabIndex = 53;
			// 
			// tlLeft
			// 
			this.tlLeft.ColumnCount = 3;
			this.tlLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.63636F));
			this.tlLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.81818F));
			this.tlLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.90909F));
			this.tlLeft.Controls.Add(lblTAmount, 0, 0);
			this.tlLeft.Controls.Add(txtTAmount, 1, 0);
			this.tlLeft.Controls.Add(lblTQuantity, 0, 1);
			this.tlLeft.Controls.Add(txtTQuantity, 1, 1);
			this.tlLeft.Controls.Add(btnACalculate, 2, 0);
			this.tlLeft.Controls.Add(btnQCalculate, 2, 1);
			this.tlLeft.Controls.Add(lblError, 0, 2);
			this.tlLeft.Controls.Add(lblCommission, 0, 4);
			this.tlLeft.Controls.Add(lblDCommission, 1, 4);
			this.tlLeft.Controls.Add(lblAvgPrice, 0, 3);
			this.tlLeft.Controls.Add(lblDAvgPrice, 1, 3);
			this.tlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlLeft.Location = new System.Drawing.Point(0, 36);
			this.tlLeft.Margin = new System.Windows.Forms.Padding(0);
			this.tlLeft.Name = StringTable.Get(22121);
			this.tlLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tlLeft.RowCount = 5;
			this.tableLayoutPanel1.SetRowSpan(tlLeft, 2);
			this.tlLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21.50538F));
			this.tlLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21.50538F));
			this.tlLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.76471F));
			this.tlLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.46043F));
			this.tlLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.30216F));
			this.tlLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tlLeft.Size = new System.Drawing.Size(275, 115);
			this.tlLeft.TabIndex = 54;
			// 
			// tlRightTop
			// 
			this.tlRightTop.CellBorderStyle = TableLayoutPanelCellBorderStyle.Outset;
			this.tlRightTop.ColumnCount = 2;
			this.tlRightTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tlRightTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlRightTop.Controls.Add(lblAmt, 1, 1);
			this.tlRightTop.Controls.Add(lblQuantity, 0, 0);
			this.tlRightTop.Controls.Add(lblAmount, 0, 1);
			this.tlRightTop.Controls.Add(lblQty, 1, 0);
			this.tlRightTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlRightTop.Location = new System.Drawing.Point(275, 36);
			this.tlRightTop.Margin = new System.Windows.Forms.Padding(0);
			this.tlRightTop.Name = StringTable.Get(22134);
			this.tlRightTop.RowCount = 2;
			this.tlRightTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
			this.tlRightTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
			this.tlRightTop.Size = new System.Drawing.Size(217, 54);
			this.tlRightTop.TabIndex = 56;
			// 
			// tlRightBottom
			// 
			this.tlRightBottom.CellBorderStyle = TableLayoutPanelCellBorderStyle.Outset;
			this.tlRightBottom.ColumnCount = 2;
			this.tlRightBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tlRightBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlRightBottom.Controls.Add(lblDLTPrice, 1, 3);
			this.tlRightBottom.Controls.Add(lblBest, 0, 0);
			this.tlRightBottom.Controls.Add(lblDBest, 1, 0);
			this.tlRightBottom.Controls.Add(lblLTPrice, 0, 3);
			this.tlRightBottom.Controls.Add(lblTotalQty, 0, 2);
			this.tlRightBottom.Controls.Add(lblBidAskQty, 0, 1);
			this.tlRightBottom.Controls.Add(lblDTotalQty, 1, 2);
			this.tlRightBottom.Controls.Add(lblDBidAskQty, 1, 1);
			this.tlRightBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlRightBottom.Location = new System.Drawing.Point(275, 90);
			this.tlRightBottom.Margin = new System.Windows.Forms.Padding(0);
			this.tlRightBottom.Name = StringTable.Get(22155);
			this.tlRightBottom.RowCount = 4;
			this.tableLayoutPanel1.SetRowSpan(tlRightBottom, 2);
			this.tlRightBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
			this.tlRightBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
			this.tlRightBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
			this.tlRightBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
			this.tlRightBottom.Size = new System.Drawing.Size(217, 78);
			this.tlRightBottom.TabIndex = 57;
			// 
			// lblTotalQty
			// 
			this.lblTotalQty.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTotalQty.AutoSize = true;
			this.lblTotalQty.FlatStyle = FlatStyle.System;
			this.lblTotalQty.Location = new System.Drawing.Point(2, 41);
			this.lblTotalQty.Margin = new System.Windows.Forms.Padding(0);
			this.lblTotalQty.Name = StringTable.Get(22182);
			this.lblTotalQty.Size = new System.Drawing.Size(93, 14);
			this.lblTotalQty.TabIndex = 52;
			this.lblTotalQty.Text = StringTable.Get(22205);
			this.lblTotalQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.09756F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.90244F));
			this.tableLayoutPanel1.Controls.Add(tlTop, 0, 0);
			this.tableLayoutPanel1.Controls.Add(tlLeft, 0, 1);
			this.tableLayoutPanel1.Controls.Add(tlRightBottom, 1, 2);
			this.tableLayoutPanel1.Controls.Add(tlRightTop, 1, 1);
			this.tableLayoutPanel1.Controls.Add(lblInfo, 0, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = StringTable.Get(9780);
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(492, 168);
			this.tableLayoutPanel1.TabIndex = 58;
			// 
			// OrderCalculator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(tableLayoutPanel1);
			this.Font = new System.Drawing.Font(StringTable.Get(6506), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = StringTable.Get(22244);
			this.Size = new System.Drawing.Size(492, 168);
			this.tlTop.ResumeLayout(false);
			this.tlLeft.ResumeLayout(false);
			this.tlLeft.PerformLayout();
			this.tlRightTop.ResumeLayout(false);
			this.tlRightTop.PerformLayout();
			this.tlRightBottom.ResumeLayout(false);
			this.tlRightBottom.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
