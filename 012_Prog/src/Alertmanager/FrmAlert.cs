/*
 * Windows Forms dialog for creating or editing a single alert on one symbol. The user picks a
 * market and a symbol, a type, a condition, a numeric value, an expiry period and an optional
 * message. A one-second timer keeps the last price, volume and change labels current from
 * Data.Symbol for the selected token. On OK the input is checked, an edited alert is removed from
 * AlertManager.Alerts, and a new Alert built from the combo positions and the chosen radio button
 * goes to AlertManager.AddAlerts before the form disposes itself. The token field is the shared
 * state: the edit constructor, SetText, Load and the symbol picker write it, and the timer and
 * save read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;
namespace Prog.Alertmanager
{
	public class FrmAlert : WSForm
	{
		/// <summary>
		/// Windows key-up message number, matched in ProcessKeyPreview so that releasing Escape
		/// closes the form.
		/// </summary>
		private const int WM_KEYUP = 257;

		private IContainer components;

		private ComboBox cboMarkets;

		private CLabel labelExchange;

		private CLabel labelSymbols;

		private CLabel labelLastTradedPrice;

		private CLabel labelVolume;

		private CLabel labelChgPC;

		private CLabel labelChgPCValue;

		private CLabel labelVolumeValue;

		private CLabel labelLastTradedPriceValue;

		private CTableLayoutPanel tableLayoutPanelDetails;

		private CFlowLayoutPanel flowLayoutPanel1;

		private CTableLayoutPanel tableLayoutPanel2;

		private CTableLayoutPanel tableLayoutPanel3;

		private CLabel labelType;

		private CLabel labelCriteria;

		private CLabel labelValue;

		private ComboBox cboType;

		private ComboBox cboCriteria;

		private CGroupBox groupBoxExpiry;

		private CRadioButton rBtnMonth;

		private CRadioButton rBtnWeek;

		private CRadioButton rBtnDay;

		private CRadioButton rBtnNever;

		private CGroupBox groupBoxConditions;

		private Button buttonCancel;

		private Button buttonSave;

		private CTableLayoutPanel tableLayoutPanel4;

		private CGroupBox groupBoxChooseSymbol;

		private TextBox txtBoxAlertValue;

		private Button btnChooseSymbol;

		private TextBox txtChooseSymbol;

		private Timer updateDataTimer;

		private CTableLayoutPanel tableLayoutPanel1;

		private CGroupBox groupBoxCusMsg;

		private CTableLayoutPanel tableLayoutPanel5;

		private TextBox txtPerMsg;

		/// <summary>
		/// Set only by ShowFrm(Alert, bool). When true, Load uses the edit caption and save removes
		/// the old localAlert before adding its replacement.
		/// </summary>
		private bool IsEdit;

		/// <summary>
		/// Either the alert passed in for editing or a blank Alert. Save replaces the reference
		/// with a newly constructed Alert rather than updating its fields.
		/// </summary>
		public Alert localAlert;

		/// <summary>
		/// Symbol identifier for the alert. Load treats only values above zero as a chosen symbol.
		/// </summary>
		public int token;

		/// <summary>
		/// InitText fills the combo lists first, because the SelectedIndex = 0 assignments throw on
		/// an empty list. This means at least one broker market is required. Selecting the market
		/// also runs cboMarkets_SelectedIndexChanged, which stops the timer.
		/// </summary>
		public FrmAlert()
		{
			InitializeComponent();
			InitText();
			localAlert = new Alert();
			cboMarkets.SelectedIndex = 0;
			cboType.SelectedIndex = 0;
			cboCriteria.SelectedIndex = 0;
		}

		/// <summary>
		/// Saved MarketID, Type and Criteria are used directly as combo positions, so they must
		/// fall inside the lists InitText builds.
		/// </summary>
		public FrmAlert(Alert alrt)
		{
			InitializeComponent();
			InitText();
			localAlert = alrt;
			cboMarkets.SelectedIndex = localAlert.MarketID;
			// The market selection above runs the market handler, which resets the symbol box to
			// its placeholder. The token and symbol name are therefore written after it.
			token = localAlert.Token;
			txtChooseSymbol.Text = Symbols.Symbols.Name(token);
			cboType.SelectedIndex = (int)localAlert.Type;
			cboCriteria.SelectedIndex = (int)localAlert.Criteria;
			txtBoxAlertValue.Text = localAlert.Value.ToString();
			WriteLabelValues();
			// The saved expiry period picks the option. The designer default "This Day" stays
			// checked for an end-of-day alert.
			if (localAlert.Alertexpiry == AlertExpiry.EndOfDay)
			{
				rBtnDay.Checked = true;
			}
			if (localAlert.Alertexpiry == AlertExpiry.EndOfWeek)
			{
				rBtnWeek.Checked = true;
			}
			if (localAlert.Alertexpiry == AlertExpiry.EndOfMonth)
			{
				rBtnMonth.Checked = true;
			}
			if (localAlert.Alertexpiry == AlertExpiry.Never)
			{
				rBtnNever.Checked = true;
			}
			// Turned back on because the market handler disabled it.
			updateDataTimer.Enabled = true;
		}

		/// <summary>
		/// The timer and layout panels were created with components, so disposing it also stops the
		/// timer.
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
		/// Builds a four-row outer table (80, 62 and 34 pixels, then the rest) holding the symbol,
		/// conditions, expiry and message groups, with OK and Cancel in the last row. The timer
		/// starts enabled at a 1000 ms interval, and most literal texts set here are replaced by
		/// InitText.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			cboMarkets = new System.Windows.Forms.ComboBox();
			labelExchange = new Core.CLabel();
			labelSymbols = new Core.CLabel();
			labelLastTradedPrice = new Core.CLabel();
			labelVolume = new Core.CLabel();
			labelChgPC = new Core.CLabel();
			labelChgPCValue = new Core.CLabel();
			labelVolumeValue = new Core.CLabel();
			labelLastTradedPriceValue = new Core.CLabel();
			tableLayoutPanelDetails = new Core.CTableLayoutPanel(components);
			flowLayoutPanel1 = new Core.CFlowLayoutPanel(components);
			tableLayoutPanel2 = new Core.CTableLayoutPanel(components);
			btnChooseSymbol = new System.Windows.Forms.Button();
			txtChooseSymbol = new System.Windows.Forms.TextBox();
			tableLayoutPanel3 = new Core.CTableLayoutPanel(components);
			labelType = new Core.CLabel();
			cboType = new System.Windows.Forms.ComboBox();
			labelCriteria = new Core.CLabel();
			labelValue = new Core.CLabel();
			txtBoxAlertValue = new System.Windows.Forms.TextBox();
			cboCriteria = new System.Windows.Forms.ComboBox();
			groupBoxExpiry = new Core.CGroupBox();
			tableLayoutPanel4 = new Core.CTableLayoutPanel(components);
			rBtnNever = new Core.CRadioButton();
			rBtnDay = new Core.CRadioButton();
			rBtnWeek = new Core.CRadioButton();
			rBtnMonth = new Core.CRadioButton();
			groupBoxConditions = new Core.CGroupBox();
			buttonCancel = new System.Windows.Forms.Button();
			buttonSave = new System.Windows.Forms.Button();
			groupBoxChooseSymbol = new Core.CGroupBox();
			updateDataTimer = new System.Windows.Forms.Timer(components);
			tableLayoutPanel1 = new Core.CTableLayoutPanel(components);
			groupBoxCusMsg = new Core.CGroupBox();
			tableLayoutPanel5 = new Core.CTableLayoutPanel(components);
			txtPerMsg = new System.Windows.Forms.TextBox();
			tableLayoutPanelDetails.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			groupBoxExpiry.SuspendLayout();
			tableLayoutPanel4.SuspendLayout();
			groupBoxConditions.SuspendLayout();
			groupBoxChooseSymbol.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			groupBoxCusMsg.SuspendLayout();
			tableLayoutPanel5.SuspendLayout();
			SuspendLayout();
			cboMarkets.Anchor = AnchorStyles.Left;
			cboMarkets.DropDownStyle = ComboBoxStyle.DropDownList;
			cboMarkets.FormattingEnabled = true;
			cboMarkets.Location = new Point(92, 1);
			cboMarkets.Margin = new Padding(0);
			cboMarkets.Name = "cboMarkets";
			cboMarkets.Size = new Size(70, 22);
			cboMarkets.TabIndex = 0;
			cboMarkets.SelectedIndexChanged += new EventHandler(cboMarkets_SelectedIndexChanged);
			labelExchange.Anchor = AnchorStyles.Left;
			labelExchange.AutoSize = true;
			labelExchange.Location = new Point(7, 5);
			labelExchange.Margin = new Padding(7, 0, 0, 0);
			labelExchange.Name = "labelExchange";
			labelExchange.Size = new Size(28, 14);
			labelExchange.TabIndex = 2;
			labelExchange.Text = "str11187";
			labelSymbols.Anchor = AnchorStyles.Left;
			labelSymbols.AutoSize = true;
			labelSymbols.Location = new Point(7, 30);
			labelSymbols.Margin = new Padding(7, 0, 0, 0);
			labelSymbols.Name = "labelSymbols";
			labelSymbols.Size = new Size(82, 14);
			labelSymbols.TabIndex = 3;
			labelSymbols.Text = "";
			labelLastTradedPrice.Anchor = AnchorStyles.Left;
			labelLastTradedPrice.AutoSize = true;
			labelLastTradedPrice.Location = new Point(1, 4);
			labelLastTradedPrice.Margin = new Padding(0);
			labelLastTradedPrice.Name = "labelLastTradedPrice";
			labelLastTradedPrice.Size = new Size(62, 14);
			labelLastTradedPrice.TabIndex = 4;
			labelLastTradedPrice.Text = "";
			labelLastTradedPrice.TextAlign = ContentAlignment.MiddleLeft;
			labelVolume.Anchor = AnchorStyles.Left;
			labelVolume.AutoSize = true;
			labelVolume.Location = new Point(1, 25);
			labelVolume.Margin = new Padding(0);
			labelVolume.Name = "labelVolume";
			labelVolume.Size = new Size(50, 14);
			labelVolume.TabIndex = 5;
			labelVolume.Text = "";
			labelVolume.TextAlign = ContentAlignment.MiddleLeft;
			labelChgPC.Anchor = AnchorStyles.Left;
			labelChgPC.AutoSize = true;
			labelChgPC.Location = new Point(1, 47);
			labelChgPC.Margin = new Padding(0);
			labelChgPC.Name = "labelChgPC";
			labelChgPC.Size = new Size(36, 14);
			labelChgPC.TabIndex = 6;
			labelChgPC.Text = "";
			labelChgPC.TextAlign = ContentAlignment.MiddleLeft;
			labelChgPCValue.Anchor = AnchorStyles.Right;
			labelChgPCValue.AutoSize = true;
			labelChgPCValue.Location = new Point(172, 47);
			labelChgPCValue.Margin = new Padding(0);
			labelChgPCValue.Name = "labelChgPCValue";
			labelChgPCValue.Size = new Size(0, 14);
			labelChgPCValue.TabIndex = 9;
			labelChgPCValue.TextAlign = ContentAlignment.MiddleRight;
			labelVolumeValue.Anchor = AnchorStyles.Right;
			labelVolumeValue.AutoSize = true;
			labelVolumeValue.Location = new Point(172, 25);
			labelVolumeValue.Margin = new Padding(0);
			labelVolumeValue.Name = "labelVolumeValue";
			labelVolumeValue.Size = new Size(0, 14);
			labelVolumeValue.TabIndex = 8;
			labelVolumeValue.TextAlign = ContentAlignment.MiddleRight;
			labelLastTradedPriceValue.Anchor = AnchorStyles.Right;
			labelLastTradedPriceValue.AutoSize = true;
			labelLastTradedPriceValue.Location = new Point(172, 4);
			labelLastTradedPriceValue.Margin = new Padding(0);
			labelLastTradedPriceValue.Name = "labelLastTradedPriceValue";
			labelLastTradedPriceValue.Size = new Size(0, 14);
			labelLastTradedPriceValue.TabIndex = 7;
			labelLastTradedPriceValue.TextAlign = ContentAlignment.MiddleRight;
			tableLayoutPanelDetails.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			tableLayoutPanelDetails.ColumnCount = 2;
			tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75f));
			tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanelDetails.Controls.Add(labelLastTradedPrice, 0, 0);
			tableLayoutPanelDetails.Controls.Add(labelChgPCValue, 1, 2);
			tableLayoutPanelDetails.Controls.Add(labelLastTradedPriceValue, 1, 0);
			tableLayoutPanelDetails.Controls.Add(labelChgPC, 0, 2);
			tableLayoutPanelDetails.Controls.Add(labelVolumeValue, 1, 1);
			tableLayoutPanelDetails.Controls.Add(labelVolume, 0, 1);
			tableLayoutPanelDetails.Location = new Point(313, 0);
			tableLayoutPanelDetails.Margin = new Padding(2, 0, 1, 0);
			tableLayoutPanelDetails.Name = "tableLayoutPanelDetails";
			tableLayoutPanelDetails.RightToLeft = RightToLeft.No;
			tableLayoutPanelDetails.RowCount = 3;
			tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 33f));
			tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 33f));
			tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 34f));
			tableLayoutPanelDetails.Size = new Size(173, 66);
			tableLayoutPanelDetails.TabIndex = 10;
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.Controls.Add(tableLayoutPanel2);
			flowLayoutPanel1.Controls.Add(tableLayoutPanelDetails);
			flowLayoutPanel1.Dock = DockStyle.Fill;
			flowLayoutPanel1.Font = new Font(FontFamily.GenericSansSerif, 8.25f);
			flowLayoutPanel1.Location = new Point(0, 13);
			flowLayoutPanel1.Margin = new Padding(0);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(490, 67);
			flowLayoutPanel1.TabIndex = 11;
			flowLayoutPanel1.WrapContents = false;
			tableLayoutPanel2.ColumnCount = 3;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92f));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 188f));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 31f));
			tableLayoutPanel2.Controls.Add(labelSymbols, 0, 1);
			tableLayoutPanel2.Controls.Add(cboMarkets, 1, 0);
			tableLayoutPanel2.Controls.Add(labelExchange, 0, 0);
			tableLayoutPanel2.Controls.Add(btnChooseSymbol, 2, 1);
			tableLayoutPanel2.Controls.Add(txtChooseSymbol, 1, 1);
			tableLayoutPanel2.Location = new Point(0, 0);
			tableLayoutPanel2.Margin = new Padding(0);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 2;
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
			tableLayoutPanel2.Size = new Size(311, 50);
			tableLayoutPanel2.TabIndex = 12;
			btnChooseSymbol.Anchor = AnchorStyles.Left;
			btnChooseSymbol.Font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 177);
			btnChooseSymbol.Location = new Point(280, 26);
			btnChooseSymbol.Margin = new Padding(0);
			btnChooseSymbol.Name = "btnChooseSymbol";
			btnChooseSymbol.Size = new Size(25, 22);
			btnChooseSymbol.TabIndex = 4;
			btnChooseSymbol.Text = "...";
			btnChooseSymbol.UseVisualStyleBackColor = true;
			btnChooseSymbol.Click += new EventHandler(btnChooseSymbol_Click);
			txtChooseSymbol.Anchor = AnchorStyles.Left;
			txtChooseSymbol.Location = new Point(92, 27);
			txtChooseSymbol.Margin = new Padding(0);
			txtChooseSymbol.Name = "txtChooseSymbol";
			txtChooseSymbol.Size = new Size(188, 20);
			txtChooseSymbol.TabIndex = 5;
			tableLayoutPanel3.ColumnCount = 3;
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 201f));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 153f));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 151f));
			tableLayoutPanel3.Controls.Add(labelType, 0, 0);
			tableLayoutPanel3.Controls.Add(cboType, 0, 1);
			tableLayoutPanel3.Controls.Add(labelCriteria, 1, 0);
			tableLayoutPanel3.Controls.Add(labelValue, 2, 0);
			tableLayoutPanel3.Controls.Add(txtBoxAlertValue, 2, 1);
			tableLayoutPanel3.Controls.Add(cboCriteria, 1, 1);
			tableLayoutPanel3.Dock = DockStyle.Top;
			tableLayoutPanel3.Location = new Point(0, 13);
			tableLayoutPanel3.Margin = new Padding(0);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 2;
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
			tableLayoutPanel3.Size = new Size(490, 43);
			tableLayoutPanel3.TabIndex = 12;
			labelType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			labelType.AutoSize = true;
			labelType.Location = new Point(7, 4);
			labelType.Margin = new Padding(7, 0, 0, 0);
			labelType.Name = "labelType";
			labelType.Size = new Size(56, 14);
			labelType.TabIndex = 15;
			labelType.Text = "Alert Type:";
			labelType.TextAlign = ContentAlignment.BottomLeft;
			cboType.Anchor = AnchorStyles.Left;
			cboType.DropDownStyle = ComboBoxStyle.DropDownList;
			cboType.FormattingEnabled = true;
			cboType.Location = new Point(7, 20);
			cboType.Margin = new Padding(7, 0, 0, 0);
			cboType.Name = "cboType";
			cboType.Size = new Size(177, 22);
			cboType.TabIndex = 0;
			cboType.SelectedIndexChanged += new EventHandler(cboType_SelectedIndexChanged);
			labelCriteria.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			labelCriteria.AutoSize = true;
			labelCriteria.Location = new Point(201, 4);
			labelCriteria.Margin = new Padding(0);
			labelCriteria.Name = "labelCriteria";
			labelCriteria.Size = new Size(41, 14);
			labelCriteria.TabIndex = 16;
			labelCriteria.Text = "Condition:";
			labelCriteria.TextAlign = ContentAlignment.BottomLeft;
			labelValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			labelValue.AutoSize = true;
			labelValue.Location = new Point(354, 4);
			labelValue.Margin = new Padding(0);
			labelValue.Name = "labelValue";
			labelValue.Size = new Size(59, 14);
			labelValue.TabIndex = 17;
			labelValue.Text = "Value(%/lot):";
			labelValue.TextAlign = ContentAlignment.BottomLeft;
			txtBoxAlertValue.Anchor = AnchorStyles.Left;
			txtBoxAlertValue.Location = new Point(354, 20);
			txtBoxAlertValue.Margin = new Padding(0);
			txtBoxAlertValue.Name = "txtBoxAlertValue";
			txtBoxAlertValue.Size = new Size(105, 20);
			txtBoxAlertValue.TabIndex = 18;
			txtBoxAlertValue.TextAlign = HorizontalAlignment.Right;
			txtBoxAlertValue.KeyPress += new KeyPressEventHandler(txtBoxAlertValue_KeyPress);
			cboCriteria.Anchor = AnchorStyles.Left;
			cboCriteria.DropDownStyle = ComboBoxStyle.DropDownList;
			cboCriteria.FormattingEnabled = true;
			cboCriteria.Location = new Point(201, 20);
			cboCriteria.Margin = new Padding(0);
			cboCriteria.Name = "cboCriteria";
			cboCriteria.Size = new Size(136, 22);
			cboCriteria.TabIndex = 1;
			groupBoxExpiry.Controls.Add(tableLayoutPanel4);
			groupBoxExpiry.Dock = DockStyle.Fill;
			groupBoxExpiry.Location = new Point(0, 142);
			groupBoxExpiry.Margin = new Padding(0);
			groupBoxExpiry.Name = "groupBoxExpiry";
			groupBoxExpiry.Padding = new Padding(0);
			groupBoxExpiry.Size = new Size(330, 34);
			groupBoxExpiry.TabIndex = 2;
			groupBoxExpiry.TabStop = false;
			groupBoxExpiry.Text = "Alert Expiration:";
			tableLayoutPanel4.ColumnCount = 4;
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 82f));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 89f));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 91f));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel4.Controls.Add(rBtnNever, 3, 0);
			tableLayoutPanel4.Controls.Add(rBtnDay, 0, 0);
			tableLayoutPanel4.Controls.Add(rBtnWeek, 1, 0);
			tableLayoutPanel4.Controls.Add(rBtnMonth, 2, 0);
			tableLayoutPanel4.Dock = DockStyle.Top;
			tableLayoutPanel4.Location = new Point(0, 13);
			tableLayoutPanel4.Margin = new Padding(0);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			tableLayoutPanel4.RowCount = 1;
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 21f));
			tableLayoutPanel4.Size = new Size(330, 21);
			tableLayoutPanel4.TabIndex = 3;
			rBtnNever.Anchor = AnchorStyles.Left;
			rBtnNever.AutoSize = true;
			rBtnNever.Location = new Point(262, 1);
			rBtnNever.Margin = new Padding(0);
			rBtnNever.Name = "rBtnNever";
			rBtnNever.Size = new Size(54, 18);
			rBtnNever.TabIndex = 3;
			rBtnNever.Text = "Never";
			rBtnNever.UseVisualStyleBackColor = true;
			rBtnDay.Anchor = AnchorStyles.Left;
			rBtnDay.AutoSize = true;
			rBtnDay.Checked = true;
			rBtnDay.Location = new Point(0, 1);
			rBtnDay.Margin = new Padding(0);
			rBtnDay.Name = "rBtnDay";
			rBtnDay.Size = new Size(78, 18);
			rBtnDay.TabIndex = 0;
			rBtnDay.TabStop = true;
			rBtnDay.Text = "This Day";
			rBtnDay.UseVisualStyleBackColor = true;
			rBtnWeek.Anchor = AnchorStyles.Left;
			rBtnWeek.AutoSize = true;
			rBtnWeek.Location = new Point(82, 1);
			rBtnWeek.Margin = new Padding(0);
			rBtnWeek.Name = "rBtnWeek";
			rBtnWeek.Size = new Size(86, 18);
			rBtnWeek.TabIndex = 1;
			rBtnWeek.Text = "This Week";
			rBtnWeek.UseVisualStyleBackColor = true;
			rBtnMonth.Anchor = AnchorStyles.Left;
			rBtnMonth.AutoSize = true;
			rBtnMonth.Location = new Point(171, 1);
			rBtnMonth.Margin = new Padding(0);
			rBtnMonth.Name = "rBtnMonth";
			rBtnMonth.Size = new Size(88, 18);
			rBtnMonth.TabIndex = 2;
			rBtnMonth.Text = "This Month";
			rBtnMonth.UseVisualStyleBackColor = true;
			tableLayoutPanel1.SetColumnSpan(groupBoxConditions, 3);
			groupBoxConditions.Controls.Add(tableLayoutPanel3);
			groupBoxConditions.Dock = DockStyle.Fill;
			groupBoxConditions.Location = new Point(0, 80);
			groupBoxConditions.Margin = new Padding(0);
			groupBoxConditions.Name = "groupBoxConditions";
			groupBoxConditions.Padding = new Padding(0);
			groupBoxConditions.Size = new Size(490, 62);
			groupBoxConditions.TabIndex = 1;
			groupBoxConditions.TabStop = false;
			groupBoxConditions.Text = "Alert Conditions:";
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(415, 203);
			buttonCancel.Margin = new Padding(0);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 25);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new EventHandler(buttonCancel_Click);
			buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonSave.Location = new Point(335, 203);
			buttonSave.Margin = new Padding(0);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new Size(75, 25);
			buttonSave.TabIndex = 0;
			buttonSave.Text = "OK";
			buttonSave.UseVisualStyleBackColor = true;
			buttonSave.Click += new EventHandler(buttonSave_Click);
			tableLayoutPanel1.SetColumnSpan(groupBoxChooseSymbol, 3);
			groupBoxChooseSymbol.Controls.Add(flowLayoutPanel1);
			groupBoxChooseSymbol.Dock = DockStyle.Fill;
			groupBoxChooseSymbol.Location = new Point(0, 0);
			groupBoxChooseSymbol.Margin = new Padding(0);
			groupBoxChooseSymbol.Name = "groupBoxChooseSymbol";
			groupBoxChooseSymbol.Padding = new Padding(0);
			groupBoxChooseSymbol.Size = new Size(490, 80);
			groupBoxChooseSymbol.TabIndex = 0;
			groupBoxChooseSymbol.TabStop = false;
			groupBoxChooseSymbol.Text = "";
			updateDataTimer.Enabled = true;
			updateDataTimer.Interval = 1000;
			updateDataTimer.Tick += new EventHandler(updateDataTimer_Tick);
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
			tableLayoutPanel1.Controls.Add(groupBoxCusMsg, 0, 3);
			tableLayoutPanel1.Controls.Add(groupBoxExpiry, 0, 2);
			tableLayoutPanel1.Controls.Add(groupBoxConditions, 0, 1);
			tableLayoutPanel1.Controls.Add(groupBoxChooseSymbol, 0, 0);
			tableLayoutPanel1.Controls.Add(buttonSave, 1, 3);
			tableLayoutPanel1.Controls.Add(buttonCancel, 2, 3);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Margin = new Padding(0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 4;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 62f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.Size = new Size(490, 228);
			tableLayoutPanel1.TabIndex = 2;
			groupBoxCusMsg.Controls.Add(tableLayoutPanel5);
			groupBoxCusMsg.Dock = DockStyle.Fill;
			groupBoxCusMsg.Location = new Point(0, 176);
			groupBoxCusMsg.Margin = new Padding(0);
			groupBoxCusMsg.Name = "groupBoxCusMsg";
			groupBoxCusMsg.Padding = new Padding(0);
			groupBoxCusMsg.Size = new Size(330, 52);
			groupBoxCusMsg.TabIndex = 3;
			groupBoxCusMsg.TabStop = false;
			groupBoxCusMsg.Text = "Personalize Msg:";
			tableLayoutPanel5.ColumnCount = 1;
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			tableLayoutPanel5.Controls.Add(txtPerMsg, 0, 0);
			tableLayoutPanel5.Dock = DockStyle.Top;
			tableLayoutPanel5.Location = new Point(0, 13);
			tableLayoutPanel5.Margin = new Padding(0);
			tableLayoutPanel5.Name = "tableLayoutPanel5";
			tableLayoutPanel5.RowCount = 1;
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 41f));
			tableLayoutPanel5.Size = new Size(330, 41);
			tableLayoutPanel5.TabIndex = 3;
			txtPerMsg.Dock = DockStyle.Fill;
			txtPerMsg.Location = new Point(3, 3);
			txtPerMsg.MaxLength = 100;
			txtPerMsg.Multiline = true;
			txtPerMsg.Name = "txtPerMsg";
			txtPerMsg.Size = new Size(324, 35);
			txtPerMsg.TabIndex = 0;
			txtPerMsg.Text = Strings.Strings.Get("str11149");
			txtPerMsg.Click += new EventHandler(txtPerMsg_Click);
			AcceptButton = buttonSave;
			AutoScaleDimensions = new SizeF(6f, 14f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buttonCancel;
			ClientSize = new Size(490, 228);
			Controls.Add(tableLayoutPanel1);
			Font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmAlert";
			Load += new EventHandler(FrmAlert_Load);
			tableLayoutPanelDetails.ResumeLayout(false);
			tableLayoutPanelDetails.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			groupBoxExpiry.ResumeLayout(false);
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			groupBoxConditions.ResumeLayout(false);
			groupBoxChooseSymbol.ResumeLayout(false);
			groupBoxChooseSymbol.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			groupBoxCusMsg.ResumeLayout(false);
			tableLayoutPanel5.ResumeLayout(false);
			tableLayoutPanel5.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// A non-null base.Args is unboxed as the token, so it must hold an int or the cast throws.
		/// Texts are then reapplied.
		/// </summary>
		protected override void SetText()
		{
			object args = base.Args;
			if (args != null)
			{
				token = (int)args;
			}
			InitText();
		}

		/// <summary>
		/// The caption is set before the null check, so a call made before the controls exist still
		/// updates it. Each call rebuilds the combo lists and resets type and criteria to the first
		/// entry, which discards earlier selections.
		/// </summary>
		private void InitText()
		{
			Text = Strings.Strings.Get("str320");
			if (labelExchange == null)
			{
				return;
			}
			labelExchange.Text = Strings.Strings.Get("str454");
			labelSymbols.Text = Strings.Strings.Get("str11130");
			groupBoxChooseSymbol.Text = Strings.Strings.Get("str11130");
			labelLastTradedPrice.Text = Strings.Strings.Get("str1093");
			labelVolume.Text = Strings.Strings.Get("INS_volume");
			labelChgPC.Text = Strings.Strings.Get("INS_chgp");
			groupBoxConditions.Text = Strings.Strings.Get("str11149");
			labelType.Text = Strings.Strings.Get("str11185");
			labelCriteria.Text = Strings.Strings.Get("str320");
			labelValue.Text = Strings.Strings.Get("str475");
			groupBoxExpiry.Text = Strings.Strings.Get("str11196");
			rBtnDay.Text = Strings.Strings.Get("str11210");
			rBtnMonth.Text = Strings.Strings.Get("str11207");
			rBtnWeek.Text = Strings.Strings.Get("str11214");
			rBtnNever.Text = "Never";
			cboMarkets.Items.Clear();
			// One entry per broker market, in broker order. A market's position in this list is i,
			// not its market ID.
			for (int i = 0; i < Core.UC.GetBrokerMktCount(); i++)
			{
				cboMarkets.Items.Add(Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i)));
			}
			// Save treats this placeholder text as "no symbol chosen".
			txtChooseSymbol.Text = Strings.Strings.Get("str11240");
			cboType.Items.Clear();
			cboType.Items.Add(Strings.Strings.Get("str377"));
			cboType.Items.Add(Strings.Strings.Get("str376"));
			cboType.Items.Add(Strings.Strings.Get("str375"));
			cboType.Items.Add(Strings.Strings.Get("str374"));
			cboType.SelectedIndex = 0;
			cboCriteria.Items.Clear();
			cboCriteria.Items.Add(Strings.Strings.Get("str11118"));
			cboCriteria.Items.Add(Strings.Strings.Get("str11114"));
			cboCriteria.Items.Add(Strings.Strings.Get("str11109"));
			cboCriteria.Items.Add(Strings.Strings.Get("str11101"));
			cboCriteria.Items.Add(Strings.Strings.Get("str11002"));
			cboCriteria.SelectedIndex = 0;
			buttonSave.Text = Strings.Strings.Get("str93");
			buttonCancel.Text = Strings.Strings.Get("str11095");
			tableLayoutPanelDetails.RightToLeft = RightToLeft.Inherit;
		}

		/// <summary>
		/// New-alert entry point, shown modelessly. Token stays 0 until a symbol is picked, and the
		/// value labels start at zero placeholders.
		/// </summary>
		public static void ShowFrm()
		{
			FrmAlert frmAlert = new FrmAlert();
			frmAlert.labelLastTradedPriceValue.Text = "0.0";
			frmAlert.labelVolumeValue.Text = "0";
			frmAlert.labelChgPCValue.Text = "0.0";
			frmAlert.Show();
		}

		/// <summary>
		/// Edit entry point. Market, symbol and type are locked, so only condition, value, expiry
		/// and message can change. The caption set here is replaced in Load when the token is above
		/// zero.
		/// </summary>
		public static void ShowFrm(Alert a, bool isEdit)
		{
			FrmAlert frmAlert = new FrmAlert(a);
			frmAlert.IsEdit = isEdit;
			frmAlert.Text = Strings.Strings.Get("str11237");
			frmAlert.cboMarkets.Enabled = false;
			frmAlert.txtChooseSymbol.Enabled = false;
			frmAlert.btnChooseSymbol.Enabled = false;
			frmAlert.cboType.Enabled = false;
			frmAlert.updateDataTimer.Enabled = true;
			frmAlert.WriteLabelValues();
			frmAlert.GetMsgboxValue();
			frmAlert.Show();
		}

		private void FrmAlert_Load(object sender, EventArgs e)
		{
			// Runs for an edit or when SetText supplied a token. Selecting the market by name can
			// trigger the market handler, so the symbol text and the timer are restored after it.
			if (token > 0)
			{
				localAlert.Token = token;
				if (!IsEdit)
				{
					Text = Strings.Strings.Get("str320") + " / " + Symbols.Symbols.MarketName(token) + "." + Symbols.Symbols.Name(token);
				}
				else
				{
					Text = Strings.Strings.Get("str11237") + " / " + Symbols.Symbols.MarketName(token) + "." + Symbols.Symbols.Name(token);
				}
				cboMarkets.SelectedItem = Symbols.Symbols.MarketName(token);
				txtChooseSymbol.Text = Symbols.Symbols.Name(token);
				updateDataTimer.Enabled = true;
				WriteLabelValues();
			}
			AppLogs.Logs.WriteFeatureCount("Alert Managerfrm");
		}

		/// <summary>
		/// Checks run in this order: symbol chosen, value not the literal "0" or "0.0", value
		/// present, message present, value parses. A failed check shows a message and returns with
		/// the form still open. The zero check compares text, so "0.00" passes it.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			try
			{
				if (txtChooseSymbol.Text.Trim() == Strings.Strings.Get("str11240") || txtChooseSymbol.Text.Trim() == "")
				{
					if (Strings.Strings.IsArabic)
					{
						System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11241"), Strings.Strings.Get("str776"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11241"), Strings.Strings.Get("str776"));
					}
					return;
				}
				if (txtBoxAlertValue.Text.Trim() == "0.0" || txtBoxAlertValue.Text.Trim() == "0")
				{
					if (Strings.Strings.IsArabic)
					{
						System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11265"), Strings.Strings.Get("str776"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11265"), Strings.Strings.Get("str776"));
					}
					return;
				}
				if (txtBoxAlertValue.Text.Trim().Length == 0 && cboType.SelectedIndex != 4)
				{
					if (Strings.Strings.IsArabic)
					{
						System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11039"), Strings.Strings.Get("str776"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11039"), Strings.Strings.Get("str776"));
					}
					return;
				}
				if (txtPerMsg.Text.Trim().Length == 0 && cboType.SelectedIndex != 4)
				{
					System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11039"), Strings.Strings.Get("str776"));
					return;
				}
				// double.Parse follows the current culture. A lone "." throws here and is reported
				// through the catch below. Outside type 1 the parsed number is discarded, because
				// the parse only tests the format.
				try
				{
					string s = txtBoxAlertValue.Text.Trim();
					if (cboType.SelectedIndex == 1)
					{
						// For type 1 the entry is compared as a number with the symbol's current
						// volume. A smaller value is rejected.
						if (double.Parse(s) < Core.Globals.Str2Dbl(Data.Symbol.Value(token, "INS_volume")))
						{
							if (Strings.Strings.IsArabic)
							{
								System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11275"), Strings.Strings.Get("str776"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
							}
							else
							{
								System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11275"), Strings.Strings.Get("str776"));
								txtBoxAlertValue.Focus();
							}
							return;
						}
					}
					else if (cboType.SelectedIndex != 4)
					{
						double.Parse(s);
					}
				}
				catch (Exception value)
				{
					if (Strings.Strings.IsArabic)
					{
						System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11039"), Strings.Strings.Get("str776"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11039"), Strings.Strings.Get("str776"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					AppLogs.Logs.Write(value);
					return;
				}
				if (cboMarkets.SelectedIndex == -1 || txtChooseSymbol.Text == "" || cboType.SelectedIndex == -1 || cboCriteria.SelectedIndex == -1)
				{
					if (Strings.Strings.IsArabic)
					{
						System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11039"), Strings.Strings.Get("str776"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(Strings.Strings.Get("str11039"), Strings.Strings.Get("str776"));
					}
					return;
				}
				// Removal happens before construction, so if building or adding the new alert
				// throws, the old one is already gone from the list.
				if (IsEdit)
				{
					AlertManager.Alerts.Remove(localAlert);
				}
				string empty = string.Empty;
				// Leaving the placeholder in place saves an empty message. GetMsgboxValue reverses
				// this mapping when editing.
				empty = ((txtPerMsg.Text != Strings.Strings.Get("str11149")) ? txtPerMsg.Text : string.Empty);
				// Never is the fallback when none of the first three options is checked.
				if (rBtnDay.Checked)
				{
					// The combo positions are cast straight to AlertType and AlertCriteria, so the
					// item order in InitText must match the enum order.
					localAlert = new Alert(token, (AlertType)cboType.SelectedIndex, (AlertCriteria)cboCriteria.SelectedIndex, double.Parse(txtBoxAlertValue.Text), AlertExpiry.EndOfDay, empty);
				}
				else if (rBtnWeek.Checked)
				{
					localAlert = new Alert(token, (AlertType)cboType.SelectedIndex, (AlertCriteria)cboCriteria.SelectedIndex, double.Parse(txtBoxAlertValue.Text), AlertExpiry.EndOfWeek, empty);
				}
				else if (rBtnMonth.Checked)
				{
					localAlert = new Alert(token, (AlertType)cboType.SelectedIndex, (AlertCriteria)cboCriteria.SelectedIndex, double.Parse(txtBoxAlertValue.Text), AlertExpiry.EndOfMonth, empty);
				}
				else
				{
					localAlert = new Alert(token, (AlertType)cboType.SelectedIndex, (AlertCriteria)cboCriteria.SelectedIndex, double.Parse(txtBoxAlertValue.Text), AlertExpiry.Never, empty);
				}
				AlertManager.AddAlerts(localAlert);
			}
			catch (Exception value2)
			{
				AppLogs.Logs.Write(value2);
			}
			Dispose();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Dispose();
		}

		/// <summary>
		/// Allows digits, backspace and a single decimal point. For example, typing "12.5" works
		/// but a second "." is swallowed, and a minus sign cannot be typed.
		/// </summary>
		private void txtBoxAlertValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			char keyChar = e.KeyChar;
			if (keyChar != '\b')
			{
				switch (keyChar)
				{
				case '.':
					if (txtBoxAlertValue.Text.Contains("."))
					{
						e.Handled = true;
					}
					return;
				case '0':
				case '1':
				case '2':
				case '3':
				case '4':
				case '5':
				case '6':
				case '7':
				case '8':
				case '9':
					return;
				default:
					e.Handled = true;
					return;
				}
			}
		}

		/// <summary>
		/// Positions 1 to 3 of the four type entries force the first condition and lock the combo.
		/// Position 0 leaves the combo editable.
		/// </summary>
		private void cboType_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (cboType.SelectedIndex)
			{
			case 0:
				cboCriteria.Enabled = true;
				break;
			case 4:
				cboCriteria.Enabled = true;
				break;
			case 5:
				cboCriteria.Enabled = true;
				break;
			default:
				cboCriteria.SelectedIndex = 0;
				cboCriteria.Enabled = false;
				break;
			}
			labelCriteria.Visible = true;
			cboCriteria.Visible = true;
			labelValue.Visible = true;
			txtBoxAlertValue.Visible = true;
		}

		/// <summary>
		/// On OK the token and caption change first. The market selection then resets the symbol
		/// text and stops the timer. Only an active market gets the symbol name, live values and a
		/// restarted timer. Otherwise the placeholder remains, so save rejects the alert.
		/// </summary>
		private void btnChooseSymbol_Click(object sender, EventArgs e)
		{
			try
			{
				SDlg.SymbolsSelectionDialog symbolsSelectionDialog = SDlg.SymbolsSelectionDialog.Instance(true);
				if (symbolsSelectionDialog.ShowDialog() == DialogResult.OK)
				{
					token = symbolsSelectionDialog.Token;
					string text = Symbols.Symbols.Name(token);
					Text = Strings.Strings.Get("str320") + " " + text;
					cboMarkets.SelectedItem = Symbols.Symbols.MarketName(token);
					int marketID = Core.UC.GetMarketID(cboMarkets.SelectedItem.ToString());
					if (Core.UC.IsActiveMarket(marketID))
					{
						txtChooseSymbol.Text = text;
						labelLastTradedPriceValue.Text = Data.Symbol.Value(token, "INS_last");
						labelVolumeValue.Text = Data.Symbol.Value(token, "INS_volume");
						labelChgPCValue.Text = Data.Symbol.Value(token, "INS_chgp");
						updateDataTimer.Enabled = true;
					}
					else
					{
						ClearText();
					}
				}
			}
			catch (Exception value)
			{
				AppLogs.Logs.Write(value);
			}
		}

		/// <summary>
		/// WParam 27 is the Escape virtual-key code. The message is still passed on to the base
		/// class after the form is disposed.
		/// </summary>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_KEYUP)
			{
				int num = m.WParam.ToInt32();
				if (num == 27)
				{
					Dispose();
				}
			}
			return base.ProcessKeyPreview(ref m);
		}

		private void updateDataTimer_Tick(object sender, EventArgs e)
		{
			WriteLabelValues();
		}

		/// <summary>
		/// Reads the three fields for the current token on every timer tick and shows the returned
		/// strings unchanged.
		/// </summary>
		private void WriteLabelValues()
		{
			labelLastTradedPriceValue.Text = Data.Symbol.Value(token, "INS_last");
			labelVolumeValue.Text = Data.Symbol.Value(token, "INS_volume");
			labelChgPCValue.Text = Data.Symbol.Value(token, "INS_chgp");
		}

		/// <summary>
		/// An empty saved message shows the placeholder, which save later maps back to empty.
		/// </summary>
		private void GetMsgboxValue()
		{
			txtPerMsg.Text = (localAlert.PersonalizeMsg != "") ? localAlert.PersonalizeMsg : Strings.Strings.Get("str11149");
		}

		/// <summary>
		/// An inactive market only produces a notice. In every case the values are cleared, the
		/// timer stops and the symbol box returns to its placeholder, so a symbol has to be chosen
		/// again.
		/// </summary>
		private void cboMarkets_SelectedIndexChanged(object sender, EventArgs e)
		{
			string marketName = cboMarkets.SelectedItem.ToString();
			int marketID = Core.UC.GetMarketID(marketName);
			if (!Core.UC.IsActiveMarket(marketID))
			{
				Core.ConfirmBox.Show(Strings.Strings.Get("str11186") + "  " + marketName + "  " + Strings.Strings.Get("str11187"));
			}
			ClearText();
			txtChooseSymbol.Text = Strings.Strings.Get("str11240");
		}

		/// <summary>
		/// Stopping the timer keeps the next tick from overwriting these zeros with values for the
		/// old token.
		/// </summary>
		private void ClearText()
		{
			labelLastTradedPriceValue.Text = "0.0";
			labelVolumeValue.Text = "0";
			labelChgPCValue.Text = "0";
			updateDataTimer.Enabled = false;
		}

		/// <summary>
		/// Clears the placeholder on click so the user can type a message directly. Text that was
		/// already changed is left alone.
		/// </summary>
		private void txtPerMsg_Click(object sender, EventArgs e)
		{
			if (txtPerMsg.Text == Strings.Strings.Get("str11149"))
			{
				txtPerMsg.Text = string.Empty;
			}
		}
	}
}
