/*
 * Collects a request for saved history data: an exchange plus either a date or a symbol or index.
 * On Save it passes that request to DwdHistbyDate.ProcessDate or DwdHistbySymbol.ProcessSymbol.
 * The constructor fills the exchange list, the Symbols/Indices chooser and the symbol autocomplete
 * list. Choosing through a dialog, or typing a known symbol and leaving the box, stores a token or
 * index name and selects its exchange; the Save handler then reads the market id back from the
 * exchange combo's selected index. The date strings are static, so all instances share them.
 */
using Symbols;
using SDlg;
using Core;
using WelroZo;
using Controls;
using Charting.ChartData;
using Charting.Graph;
using AppLogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Prog
{
    public class DwdHistbyDateandsym : UserControl
    {
        private static string burl = "http://" + LoginManager.DADIPs[0] + "/dadi/";
        private IContainer components;
        public TextBox txtsymbol;
        public DateTimePicker dtpcalender;
        public CRadioButton rbtnbysymbol;
        public CRadioButton rbtnbydate;
        public Button btndownload;
        private Core.CLabel lblExchange;
        public ComboBox cboExchange;
        /// <summary>
        /// Static map from symbol text to token; its keys feed the autocomplete list, and
        /// txtsymbol_Leave resolves typed text against it.
        /// </summary>
        private static Dictionary<string, int> AllSymList = new Dictionary<string, int>();
        private CTableLayoutPanel tableLayoutPanel1;
        public ComboBox cboCompare;
        private CFlowLayoutPanel flowLayoutPanel1;
        private string indName = "";
        /// <summary>
        /// The constructor's call to InitCombo sets SelectedIndex to 0, which raises the first
        /// change; this flag makes the handler skip it so no dialog opens while the control is
        /// being built.
        /// </summary>
        private bool isFirst = true;
        public DwdHistbyDateandsym()
        {
            InitializeComponent();
            try
            {
                // If the picker's current value is past the new cap, the picker lowers it, so the
                // strings below are read only after the cap is set.
                dtpcalender.MaxDate = LoginManager.GetLTDateFromServer(1);
                DateTime date = dtpcalender.Value;
                Ddate = date.ToString("dd-MMM-yyyy");
                DateTime dateTime = dtpcalender.Value;
                displaydate = dateTime.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                // On failure both strings fall back to today's date, while the picker keeps
                // whatever value it has.
                Logs.Write(ex);
                DateTime dateTime1 = DateTime.Now;
                Ddate = dateTime1.ToString("dd-MMM-yyyy");
                DateTime dateTime2 = DateTime.Now;
                displaydate = dateTime2.ToString("dd/MM/yyyy");
            }
            Init();
            AutoFillSymbols();
        }
        /// <summary>
        /// Whichever instance was built or changed its picker last decides what the next date
        /// download sends.
        /// </summary>
        static string Ddate;
        static string displaydate;


        private void AutoFillSymbols()
        {
            try
            {
                // Assigns rather than merges, so each new control replaces the static map for
                // every instance.
                AllSymList = Symbols.Symbols.ScripTokenList;
                string[] strArray = new string[AllSymList.Count];
                int num = 0;
                foreach (string key in AllSymList.Keys)
                {
                    strArray[num] = key;
                    ++num;
                }
                txtsymbol.AutoCompleteCustomSource.AddRange(strArray);
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        /// <summary>
        /// Gets the markets in the preferred markets dropdown.
        /// </summary>
        private void Init()
        {
            try
            {
                lblExchange.Text = Strings.Strings.Get(8753);
                // Item i stands for broker market index i; btndownload_Click passes
                // cboExchange.SelectedIndex to UC.GetBrokerMktID and depends on this order.
                for (int index = 0; index < UC.GetBrokerMktCount(); ++index)
                {
                    int num = cboExchange.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(index)));
                }
                // The default applies only when it is a valid item index; otherwise nothing is
                // selected.
                if (cboExchange.Items.Count > LoginManager.SetDefaultExchangeID)
                    cboExchange.SelectedIndex = LoginManager.SetDefaultExchangeID;
                txtsymbol.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtsymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
                InitCombo();
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        /// <summary>
        /// Index 0 means symbols and 1 means indices; the value is stored in compare and decides
        /// which ProcessSymbol call the download makes.
        /// </summary>
        private void InitCombo()
        {
            cboCompare.Items.Clear();
            int num1 = cboCompare.Items.Add("Symbols");
            int num2 = cboCompare.Items.Add("Indices");
            cboCompare.SelectedIndex = 0;
        }

        private void cboCompare_SelectedIndexChanged(object sender, EventArgs e)
        {
            compare = cboCompare.SelectedIndex;
            if (isFirst)
            {
                isFirst = false;
            }
            else
            {
                // Later changes open the matching picker: index 0 opens the symbol dialog, and any
                // other index opens the index dialog.
                if (compare == 0)
                {
                    btnSymbolSelect_Click(null, null);
                    return;
                }

                SelectIndices();
            }
        }

        private void SelectIndices()
        {
            // A null or empty result ends the method without changing any field.
            indName = Prog.SelectIndicesDialog.Show();
            if (indName == null || !(indName != ""))
                return;
            bool flag = false;
            // Searches each market's "ALL INDICES" list and keeps the first market that has the
            // name, leaving mid unchanged if none does. Both breaks are needed to leave the inner
            // loop and the outer loop.
            for (int index1 = 0; index1 < UC.GetBrokerMktCount(); ++index1)
            {
                string[] strArray = Symbols.SIMap.Indices(UC.GetBrokerMktID(index1), "ALL INDICES");
                if (strArray != null)
                {
                    foreach (string str in strArray)
                    {
                        if (str == indName)
                        {
                            flag = true;
                            mid = UC.GetBrokerMktID(index1);
                            break;
                        }
                    }
                    if (flag)
                        break;
                }
            }
            txtsymbol.ReadOnly = false;
            string marketName = UC.GetMarketName(mid);
            cboExchange.SelectedItem = marketName;
            txtsymbol.Text = indName;
        }

        private int mid, symtoken;
        private int compare;

        private void btnSymbolSelect_Click(object sender, EventArgs e)
        {
            SymbolsSelectionDialog instance = SymbolsSelectionDialog.Instance(true);
            if (instance.ShowDialog() != DialogResult.OK)
                return;

            symtoken = instance.Token;
            // A token of zero or less leaves the earlier selection as it was.
            if (symtoken <= 0)
                return;

            this.txtsymbol.ReadOnly = true;
            string str = Symbols.Symbols.Series(symtoken);
            string marketName = Symbols.Symbols.MarketName(symtoken);
            // This matters because the download takes its market from cboExchange, not from the
            // token.
            cboExchange.SelectedItem = marketName;
            TextBox txtsymbol = this.txtsymbol;
            // The text is made of the ticker, two spaces and "(", the series,
            // Strings.Strings.Empty and the market name, in that order.
            string[] strArray = new string[5];
            string tickerName = instance.TickerName;
            strArray[0] = tickerName;
            strArray[1] = "  (";
            strArray[2] = str;
            string empty = Strings.Strings.Empty;
            strArray[3] = empty;
            int index = 4;
            string marketName1 = marketName;
            strArray[index] = marketName1;
            string text = string.Concat(strArray);
            txtsymbol.Text = text;
        }

        private void btndownload_Click(object sender, EventArgs e)
        {
            // In both modes the market comes from the combo index, so a symbol's exchange counts
            // only if it was selected there.
            mid = UC.GetBrokerMktID(cboExchange.SelectedIndex);
            if (!UC.IsActiveMarket(mid))
            {
                string msg = Strings.Strings.Get(11054) + " " + UC.GetMarketName(mid) + " " + Strings.Strings.Get(11075);
                DialogResult Result = ConfirmBox.Show(msg);
                return;
            }

            // Date mode sends both formatted strings and the raw picker value. Symbol mode sends
            // the token, or the index name when compare is not 0.
            if (rbtnbydate.Checked)
            {
                DwdHistbyDate.ProcessDate(mid, Ddate, displaydate, dtpcalender.Value);
                Logs.WriteFeatureCount(70084);
            }
            else
            {
                if (compare == 0)
                {
                    global::Controls.DwdHistbySymbol.ProcessSymbol(mid, symtoken);                    
                }
                else
                {          
                    global::Controls.DwdHistbySymbol.ProcessSymbol(mid, indName);
                }
                Logs.WriteFeatureCount(71303);
            }
           
        }

        private void dtpcalender_ValueChanged(object sender, EventArgs e)
        {
            DateTime date = dtpcalender.Value;
            Ddate = date.ToString("dd-MMM-yyyy");
            DateTime dateTime = dtpcalender.Value;
            displaydate = dateTime.ToString("dd/MM/yyyy");
        }


        private void rbtnbydate_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnbydate.Checked)
            {
                dtpcalender.Enabled = true;
                cboExchange.Enabled = true;
            }
            else
            {
                dtpcalender.Enabled = false;
                cboExchange.Enabled = false;
            }
        }

        private void rbtnbysymbol_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnbysymbol.Checked)
            {
                cboCompare.Enabled = true;
                txtsymbol.Enabled = true;
            }
            else
            {
                cboCompare.Enabled = false;
                txtsymbol.Enabled = false;
            }
        }

        /// <summary>
        /// The typed text is uppercased before the lookup, so only keys stored in upper case can
        /// match. An unknown symbol resets symtoken to 0 and leaves the exchange unchanged.
        /// </summary>
        private void txtsymbol_Leave(object sender, EventArgs e)
        {
            if (AllSymList.ContainsKey(txtsymbol.Text.ToUpper()))
            {
                symtoken = AllSymList[txtsymbol.Text.ToUpper()];
                cboExchange.SelectedItem = Symbols.Symbols.MarketName(symtoken);
            }
            else
                symtoken = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// rbtnbydate is checked before its handler is attached, so no handler runs for that
        /// initial state. cboCompare's handler is wired here, before Init runs, which is why
        /// isFirst exists.
        /// </summary>
        private void InitializeComponent()
        {
            rbtnbysymbol = new Core.CRadioButton();
            rbtnbydate = new Core.CRadioButton();
            txtsymbol = new TextBox();
            dtpcalender = new DateTimePicker();
            btndownload = new Button();
            lblExchange = new Core.CLabel();
            cboExchange = new ComboBox();
            tableLayoutPanel1 = new CTableLayoutPanel();
            cboCompare = new ComboBox();
            flowLayoutPanel1 = new CFlowLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // rbtnbysymbol
            // 
            rbtnbysymbol.Anchor = AnchorStyles.Left;
            rbtnbysymbol.AutoSize = true;
            rbtnbysymbol.Location = new Point(5, 64);
            rbtnbysymbol.Margin = new Padding(5, 3, 0, 0);
            rbtnbysymbol.Name = "rbtnbysymbol";
            rbtnbysymbol.Size = new Size(38, 18);
            rbtnbysymbol.TabIndex = 0;
            rbtnbysymbol.Text = "Compare";
            rbtnbysymbol.UseVisualStyleBackColor = true;
            rbtnbysymbol.CheckedChanged += new EventHandler(rbtnbysymbol_CheckedChanged);
            // 
            // rbtnbydate
            // 
            rbtnbydate.Anchor = AnchorStyles.Left;
            rbtnbydate.AutoSize = true;
            rbtnbydate.Location = new Point(5, 35);
            rbtnbydate.Margin = new Padding(5, 3, 0, 0);
            rbtnbydate.Name = "rbtnbydate";
            rbtnbydate.Size = new Size(38, 18);
            rbtnbydate.TabIndex = 1;
            rbtnbydate.Text = "Date";
            rbtnbydate.UseVisualStyleBackColor = true;
            rbtnbydate.Checked = true;
            rbtnbydate.CheckedChanged += new EventHandler(rbtnbydate_CheckedChanged);
            // 
            // txtsymbol
            // 
            txtsymbol.Anchor = AnchorStyles.Left;
            txtsymbol.Enabled = false;
            txtsymbol.Location = new Point(69, 0);
            txtsymbol.Margin = new Padding(0);
            txtsymbol.Name = "txtsymbol";
            txtsymbol.Size = new Size(197, 20);
            txtsymbol.TabIndex = 2;
            txtsymbol.Leave += new EventHandler(txtsymbol_Leave);
            // 
            // dtpcalender
            // 
            dtpcalender.Anchor = AnchorStyles.Left;
            dtpcalender.Enabled = true;
            dtpcalender.Location = new Point(44, 33);
            dtpcalender.Margin = new Padding(0);
            dtpcalender.MaxDate = DateTimePicker.MaximumDateTime;
            dtpcalender.Name = "dtpcalender";
            dtpcalender.Size = new Size(201, 20);
            dtpcalender.TabIndex = 3;
            dtpcalender.ValueChanged += new EventHandler(dtpcalender_ValueChanged);
            // 
            // btndownload
            // 
            btndownload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btndownload.Location = new Point(251, 84);
            btndownload.Margin = new Padding(0);
            btndownload.Name = "btndownload";
            btndownload.Size = new Size(69, 23);
            btndownload.TabIndex = 4;
            btndownload.Text = "Save";
            btndownload.UseVisualStyleBackColor = true;
            btndownload.Click += new EventHandler(btndownload_Click);
            // 
            // lblExchange
            // 
            lblExchange.Anchor = AnchorStyles.Right;
            lblExchange.AutoSize = true;
            lblExchange.Location = new Point(13, 6);
            lblExchange.Margin = new Padding(0, 0, 3, 0);
            lblExchange.Name = "lblExchange";
            lblExchange.Size = new Size(28, 14);
            lblExchange.TabIndex = 12;
            lblExchange.Text = "Exch";
            lblExchange.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboExchange
            // 
            cboExchange.Anchor = AnchorStyles.Left;
            cboExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            cboExchange.FormattingEnabled = true;
            cboExchange.Location = new Point(44, 2);
            cboExchange.Margin = new Padding(0);
            cboExchange.Name = "cboExchange";
            cboExchange.Size = new Size(121, 22);
            cboExchange.TabIndex = 13;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lblExchange, 0, 0);
            tableLayoutPanel1.Controls.Add(cboExchange, 1, 0);
            tableLayoutPanel1.Controls.Add(rbtnbydate, 0, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 1, 2);
            tableLayoutPanel1.Controls.Add(rbtnbysymbol, 0, 2);
            tableLayoutPanel1.Controls.Add(dtpcalender, 1, 1);
            tableLayoutPanel1.Controls.Add(btndownload, 1, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(320, 109);
            tableLayoutPanel1.TabIndex = 14;
            // 
            // cboCompare
            // 
            cboCompare.Dock = DockStyle.Left;
            cboCompare.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCompare.FormattingEnabled = true;
            cboCompare.Location = new Point(0, 0);
            cboCompare.Margin = new Padding(0);
            cboCompare.Name = "cboCompare";
            cboCompare.Size = new Size(69, 22);
            cboCompare.TabIndex = 14;
            cboCompare.SelectedIndexChanged += new EventHandler(cboCompare_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(cboCompare);
            flowLayoutPanel1.Controls.Add(txtsymbol);
            flowLayoutPanel1.Location = new Point(44, 62);
            flowLayoutPanel1.Margin = new Padding(0, 3, 0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(276, 22);
            flowLayoutPanel1.TabIndex = 15;
            // 
            // DwdHistbyDateandsym
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "DwdHistbyDateandsym";
            Size = new Size(320, 109);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
        
    }
}
