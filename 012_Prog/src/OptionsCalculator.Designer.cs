namespace Prog
{
    partial class OptionsCalculator
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblstockprice = new Core.CLabel();
            this.lblstrikeprice = new Core.CLabel();
            this.lblTime = new Core.CLabel();
            this.lblInterestrate = new Core.CLabel();
            this.lblVolatility = new Core.CLabel();
            this.txtSPrice = new System.Windows.Forms.TextBox();
            this.txtXPrice = new System.Windows.Forms.TextBox();
            this.txtETime = new System.Windows.Forms.TextBox();
            this.txtIRate = new System.Windows.Forms.TextBox();
            this.txtVolatility = new System.Windows.Forms.TextBox();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.lblcall = new Core.CLabel();
            this.lblDeltacall = new Core.CLabel();
            this.lblGamma = new Core.CLabel();
            this.txtCall = new System.Windows.Forms.TextBox();
            this.txtPut = new System.Windows.Forms.TextBox();
            this.txtDelta = new System.Windows.Forms.TextBox();
            this.txtGamma = new System.Windows.Forms.TextBox();
            this.grpBoxInput = new System.Windows.Forms.GroupBox();
            this.tblLayPnlInput = new Core.CTableLayoutPanel();
            this.txtDividend = new System.Windows.Forms.TextBox();
            this.lblDivrate = new Core.CLabel();
            this.grpBoxOutput = new System.Windows.Forms.GroupBox();
            this.tblLayPnlOutput = new Core.CTableLayoutPanel();
            this.txtVega = new System.Windows.Forms.TextBox();
            this.txtRhoPut = new System.Windows.Forms.TextBox();
            this.lblRhoput = new Core.CLabel();
            this.txtThetaPut = new System.Windows.Forms.TextBox();
            this.lblThetaput = new Core.CLabel();
            this.lblVega = new Core.CLabel();
            this.lblput = new Core.CLabel();
            this.lblDeltaput = new Core.CLabel();
            this.txtRho = new System.Windows.Forms.TextBox();
            this.txtDeltaPut = new System.Windows.Forms.TextBox();
            this.lblRhocall = new Core.CLabel();
            this.txtTheta = new System.Windows.Forms.TextBox();
            this.lblThetacall = new Core.CLabel();
            this.grpBoxOptModel = new System.Windows.Forms.GroupBox();
            this.pnlOptModel = new Core.CPanel();
            this.rdoBtnBlackSchole = new Core.CRadioButton();
            this.lblsteps = new Core.CLabel();
            this.txtsteps = new System.Windows.Forms.TextBox();
            this.cboBinomial = new System.Windows.Forms.ComboBox();
            this.rdoBtnBinomial = new Core.CRadioButton();
            this.btnclear = new System.Windows.Forms.Button();
            this.lblmsg = new Core.CLabel();
            this.tblLayPnlMain = new Core.CTableLayoutPanel();
            this.tblLayPnlBtn = new Core.CTableLayoutPanel();
            this.tblLayPnlOptModel = new Core.CTableLayoutPanel();
            this.flowLayoutPanel1 = new Core.CFlowLayoutPanel();
            this.grpBoxInput.SuspendLayout();
            this.tblLayPnlInput.SuspendLayout();
            this.grpBoxOutput.SuspendLayout();
            this.tblLayPnlOutput.SuspendLayout();
            this.grpBoxOptModel.SuspendLayout();
            this.pnlOptModel.SuspendLayout();
            this.tblLayPnlMain.SuspendLayout();
            this.tblLayPnlBtn.SuspendLayout();
            this.tblLayPnlOptModel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblstockprice
            // 
            this.lblstockprice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblstockprice.AutoSize = true;
            this.lblstockprice.Location = new System.Drawing.Point(31, 5);
            this.lblstockprice.Margin = new System.Windows.Forms.Padding(0);
            this.lblstockprice.Name = "lblstockprice";
            this.lblstockprice.Size = new System.Drawing.Size(88, 14);
            this.lblstockprice.TabIndex = 0;
            this.lblstockprice.Text = "Stock Price";
            this.lblstockprice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblstrikeprice
            // 
            this.lblstrikeprice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblstrikeprice.AutoSize = true;
            this.lblstrikeprice.Location = new System.Drawing.Point(58, 30);
            this.lblstrikeprice.Margin = new System.Windows.Forms.Padding(0);
            this.lblstrikeprice.Name = "lblstrikeprice";
            this.lblstrikeprice.Size = new System.Drawing.Size(61, 14);
            this.lblstrikeprice.TabIndex = 1;
            this.lblstrikeprice.Text = "Strike Price";
            this.lblstrikeprice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(4, 80);
            this.lblTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(115, 14);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "Time to Maturity";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInterestrate
            // 
            this.lblInterestrate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInterestrate.AutoSize = true;
            this.lblInterestrate.Location = new System.Drawing.Point(41, 55);
            this.lblInterestrate.Margin = new System.Windows.Forms.Padding(0);
            this.lblInterestrate.Name = "lblInterestrate";
            this.lblInterestrate.Size = new System.Drawing.Size(78, 14);
            this.lblInterestrate.TabIndex = 3;
            this.lblInterestrate.Text = "Interest Rate";
            this.lblInterestrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolatility
            // 
            this.lblVolatility.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVolatility.AutoSize = true;
            this.lblVolatility.Location = new System.Drawing.Point(73, 105);
            this.lblVolatility.Margin = new System.Windows.Forms.Padding(0);
            this.lblVolatility.Name = "lblVolatility";
            this.lblVolatility.Size = new System.Drawing.Size(46, 14);
            this.lblVolatility.TabIndex = 4;
            this.lblVolatility.Text = "Volatility";
            this.lblVolatility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSPrice
            // 
            this.txtSPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSPrice.Location = new System.Drawing.Point(119, 2);
            this.txtSPrice.Margin = new System.Windows.Forms.Padding(0);
            this.txtSPrice.Name = "txtSPrice";
            this.txtSPrice.Size = new System.Drawing.Size(78, 20);
            this.txtSPrice.TabIndex = 0;
            this.txtSPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtXPrice
            // 
            this.txtXPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtXPrice.Location = new System.Drawing.Point(119, 27);
            this.txtXPrice.Margin = new System.Windows.Forms.Padding(0);
            this.txtXPrice.Name = "txtXPrice";
            this.txtXPrice.Size = new System.Drawing.Size(78, 20);
            this.txtXPrice.TabIndex = 1;
            this.txtXPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtETime
            // 
            this.txtETime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtETime.Location = new System.Drawing.Point(119, 77);
            this.txtETime.Margin = new System.Windows.Forms.Padding(0);
            this.txtETime.Name = "txtETime";
            this.txtETime.Size = new System.Drawing.Size(78, 20);
            this.txtETime.TabIndex = 3;
            this.txtETime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtIRate
            // 
            this.txtIRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtIRate.Location = new System.Drawing.Point(119, 52);
            this.txtIRate.Margin = new System.Windows.Forms.Padding(0);
            this.txtIRate.Name = "txtIRate";
            this.txtIRate.Size = new System.Drawing.Size(78, 20);
            this.txtIRate.TabIndex = 2;
            this.txtIRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtVolatility
            // 
            this.txtVolatility.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtVolatility.Location = new System.Drawing.Point(119, 102);
            this.txtVolatility.Margin = new System.Windows.Forms.Padding(0);
            this.txtVolatility.Name = "txtVolatility";
            this.txtVolatility.Size = new System.Drawing.Size(78, 20);
            this.txtVolatility.TabIndex = 4;
            this.txtVolatility.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCalculate.Location = new System.Drawing.Point(113, 1);
            this.btnCalculate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnCalculate.TabIndex = 7;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblcall
            // 
            this.lblcall.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblcall.AutoSize = true;
            this.lblcall.Location = new System.Drawing.Point(7, 7);
            this.lblcall.Margin = new System.Windows.Forms.Padding(0);
            this.lblcall.Name = "lblcall";
            this.lblcall.Size = new System.Drawing.Size(51, 14);
            this.lblcall.TabIndex = 11;
            this.lblcall.Text = "Call(+/-) ";
            this.lblcall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDeltacall
            // 
            this.lblDeltacall.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeltacall.AutoSize = true;
            this.lblDeltacall.Location = new System.Drawing.Point(7, 35);
            this.lblDeltacall.Margin = new System.Windows.Forms.Padding(0);
            this.lblDeltacall.Name = "lblDeltacall";
            this.lblDeltacall.Size = new System.Drawing.Size(51, 14);
            this.lblDeltacall.TabIndex = 13;
            this.lblDeltacall.Text = "Call(+/-) ";
            this.lblDeltacall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGamma
            // 
            this.lblGamma.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGamma.AutoSize = true;
            this.lblGamma.Location = new System.Drawing.Point(15, 119);
            this.lblGamma.Margin = new System.Windows.Forms.Padding(0);
            this.lblGamma.Name = "lblGamma";
            this.lblGamma.Size = new System.Drawing.Size(43, 14);
            this.lblGamma.TabIndex = 14;
            this.lblGamma.Text = "Gamma";
            this.lblGamma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCall
            // 
            this.txtCall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCall.Enabled = false;
            this.txtCall.Location = new System.Drawing.Point(58, 4);
            this.txtCall.Margin = new System.Windows.Forms.Padding(0);
            this.txtCall.Name = "txtCall";
            this.txtCall.Size = new System.Drawing.Size(80, 20);
            this.txtCall.TabIndex = 0;
            this.txtCall.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPut
            // 
            this.txtPut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPut.Enabled = false;
            this.txtPut.Location = new System.Drawing.Point(204, 4);
            this.txtPut.Margin = new System.Windows.Forms.Padding(0);
            this.txtPut.Name = "txtPut";
            this.txtPut.Size = new System.Drawing.Size(51, 20);
            this.txtPut.TabIndex = 0;
            this.txtPut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDelta
            // 
            this.txtDelta.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDelta.Enabled = false;
            this.txtDelta.Location = new System.Drawing.Point(58, 32);
            this.txtDelta.Margin = new System.Windows.Forms.Padding(0);
            this.txtDelta.Name = "txtDelta";
            this.txtDelta.Size = new System.Drawing.Size(80, 20);
            this.txtDelta.TabIndex = 0;
            this.txtDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGamma
            // 
            this.txtGamma.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtGamma.Enabled = false;
            this.txtGamma.Location = new System.Drawing.Point(58, 116);
            this.txtGamma.Margin = new System.Windows.Forms.Padding(0);
            this.txtGamma.Name = "txtGamma";
            this.txtGamma.Size = new System.Drawing.Size(80, 20);
            this.txtGamma.TabIndex = 0;
            this.txtGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpBoxInput
            // 
            this.grpBoxInput.Controls.Add(this.tblLayPnlInput);
            this.grpBoxInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBoxInput.Location = new System.Drawing.Point(3, 3);
            this.grpBoxInput.Name = "grpBoxInput";
            this.grpBoxInput.Size = new System.Drawing.Size(265, 170);
            this.grpBoxInput.TabIndex = 19;
            this.grpBoxInput.TabStop = false;
            this.grpBoxInput.Text = "Input Parameters";
            // 
            // tblLayPnlInput
            // 
            this.tblLayPnlInput.ColumnCount = 2;
            this.tblLayPnlInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tblLayPnlInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tblLayPnlInput.Controls.Add(this.lblstockprice, 0, 0);
            this.tblLayPnlInput.Controls.Add(this.txtDividend, 1, 5);
            this.tblLayPnlInput.Controls.Add(this.lblstrikeprice, 0, 1);
            this.tblLayPnlInput.Controls.Add(this.txtVolatility, 1, 4);
            this.tblLayPnlInput.Controls.Add(this.txtETime, 1, 3);
            this.tblLayPnlInput.Controls.Add(this.txtXPrice, 1, 1);
            this.tblLayPnlInput.Controls.Add(this.txtIRate, 1, 2);
            this.tblLayPnlInput.Controls.Add(this.txtSPrice, 1, 0);
            this.tblLayPnlInput.Controls.Add(this.lblDivrate, 0, 5);
            this.tblLayPnlInput.Controls.Add(this.lblInterestrate, 0, 2);
            this.tblLayPnlInput.Controls.Add(this.lblVolatility, 0, 4);
            this.tblLayPnlInput.Controls.Add(this.lblTime, 0, 3);
            this.tblLayPnlInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlInput.Location = new System.Drawing.Point(3, 16);
            this.tblLayPnlInput.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayPnlInput.Name = "tblLayPnlInput";
            this.tblLayPnlInput.RowCount = 6;
            this.tblLayPnlInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblLayPnlInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblLayPnlInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblLayPnlInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblLayPnlInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblLayPnlInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblLayPnlInput.Size = new System.Drawing.Size(259, 151);
            this.tblLayPnlInput.TabIndex = 12;
            // 
            // txtDividend
            // 
            this.txtDividend.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDividend.Location = new System.Drawing.Point(119, 128);
            this.txtDividend.Margin = new System.Windows.Forms.Padding(0);
            this.txtDividend.Name = "txtDividend";
            this.txtDividend.Size = new System.Drawing.Size(78, 20);
            this.txtDividend.TabIndex = 6;
            this.txtDividend.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDivrate
            // 
            this.lblDivrate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDivrate.AutoSize = true;
            this.lblDivrate.Location = new System.Drawing.Point(46, 131);
            this.lblDivrate.Margin = new System.Windows.Forms.Padding(0);
            this.lblDivrate.Name = "lblDivrate";
            this.lblDivrate.Size = new System.Drawing.Size(73, 14);
            this.lblDivrate.TabIndex = 11;
            this.lblDivrate.Text = "Dividend rate";
            this.lblDivrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpBoxOutput
            // 
            this.grpBoxOutput.Controls.Add(this.tblLayPnlOutput);
            this.grpBoxOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBoxOutput.Location = new System.Drawing.Point(274, 3);
            this.grpBoxOutput.Name = "grpBoxOutput";
            this.grpBoxOutput.Size = new System.Drawing.Size(261, 170);
            this.grpBoxOutput.TabIndex = 20;
            this.grpBoxOutput.TabStop = false;
            this.grpBoxOutput.Text = "Outputs";
            // 
            // tblLayPnlOutput
            // 
            this.tblLayPnlOutput.ColumnCount = 4;
            this.tblLayPnlOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tblLayPnlOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tblLayPnlOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tblLayPnlOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlOutput.Controls.Add(this.lblcall, 0, 0);
            this.tblLayPnlOutput.Controls.Add(this.txtVega, 3, 4);
            this.tblLayPnlOutput.Controls.Add(this.txtRhoPut, 3, 3);
            this.tblLayPnlOutput.Controls.Add(this.lblRhoput, 2, 3);
            this.tblLayPnlOutput.Controls.Add(this.txtThetaPut, 3, 2);
            this.tblLayPnlOutput.Controls.Add(this.txtCall, 1, 0);
            this.tblLayPnlOutput.Controls.Add(this.lblThetaput, 2, 2);
            this.tblLayPnlOutput.Controls.Add(this.lblVega, 2, 4);
            this.tblLayPnlOutput.Controls.Add(this.lblput, 2, 0);
            this.tblLayPnlOutput.Controls.Add(this.lblDeltaput, 2, 1);
            this.tblLayPnlOutput.Controls.Add(this.txtPut, 3, 0);
            this.tblLayPnlOutput.Controls.Add(this.txtRho, 1, 3);
            this.tblLayPnlOutput.Controls.Add(this.txtDeltaPut, 3, 1);
            this.tblLayPnlOutput.Controls.Add(this.txtGamma, 1, 4);
            this.tblLayPnlOutput.Controls.Add(this.lblDeltacall, 0, 1);
            this.tblLayPnlOutput.Controls.Add(this.lblRhocall, 0, 3);
            this.tblLayPnlOutput.Controls.Add(this.txtTheta, 1, 2);
            this.tblLayPnlOutput.Controls.Add(this.lblGamma, 0, 4);
            this.tblLayPnlOutput.Controls.Add(this.txtDelta, 1, 1);
            this.tblLayPnlOutput.Controls.Add(this.lblThetacall, 0, 2);
            this.tblLayPnlOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlOutput.Location = new System.Drawing.Point(3, 16);
            this.tblLayPnlOutput.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayPnlOutput.Name = "tblLayPnlOutput";
            this.tblLayPnlOutput.RowCount = 6;
            this.tblLayPnlOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblLayPnlOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblLayPnlOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblLayPnlOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblLayPnlOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblLayPnlOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlOutput.Size = new System.Drawing.Size(255, 151);
            this.tblLayPnlOutput.TabIndex = 34;
            // 
            // txtVega
            // 
            this.txtVega.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtVega.Enabled = false;
            this.txtVega.Location = new System.Drawing.Point(204, 116);
            this.txtVega.Margin = new System.Windows.Forms.Padding(0);
            this.txtVega.Name = "txtVega";
            this.txtVega.Size = new System.Drawing.Size(51, 20);
            this.txtVega.TabIndex = 0;
            this.txtVega.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRhoPut
            // 
            this.txtRhoPut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtRhoPut.Enabled = false;
            this.txtRhoPut.Location = new System.Drawing.Point(204, 88);
            this.txtRhoPut.Margin = new System.Windows.Forms.Padding(0);
            this.txtRhoPut.Name = "txtRhoPut";
            this.txtRhoPut.Size = new System.Drawing.Size(51, 20);
            this.txtRhoPut.TabIndex = 0;
            this.txtRhoPut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRhoput
            // 
            this.lblRhoput.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRhoput.AutoSize = true;
            this.lblRhoput.Location = new System.Drawing.Point(160, 91);
            this.lblRhoput.Margin = new System.Windows.Forms.Padding(0);
            this.lblRhoput.Name = "lblRhoput";
            this.lblRhoput.Size = new System.Drawing.Size(44, 14);
            this.lblRhoput.TabIndex = 33;
            this.lblRhoput.Text = "Put( / ) ";
            this.lblRhoput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtThetaPut
            // 
            this.txtThetaPut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtThetaPut.Enabled = false;
            this.txtThetaPut.Location = new System.Drawing.Point(204, 60);
            this.txtThetaPut.Margin = new System.Windows.Forms.Padding(0);
            this.txtThetaPut.Name = "txtThetaPut";
            this.txtThetaPut.Size = new System.Drawing.Size(51, 20);
            this.txtThetaPut.TabIndex = 0;
            this.txtThetaPut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblThetaput
            // 
            this.lblThetaput.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblThetaput.AutoSize = true;
            this.lblThetaput.Location = new System.Drawing.Point(152, 63);
            this.lblThetaput.Margin = new System.Windows.Forms.Padding(0);
            this.lblThetaput.Name = "lblThetaput";
            this.lblThetaput.Size = new System.Drawing.Size(52, 14);
            this.lblThetaput.TabIndex = 32;
            this.lblThetaput.Text = "Put( / ) ";
            this.lblThetaput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVega
            // 
            this.lblVega.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVega.AutoSize = true;
            this.lblVega.Location = new System.Drawing.Point(172, 119);
            this.lblVega.Margin = new System.Windows.Forms.Padding(0);
            this.lblVega.Name = "lblVega";
            this.lblVega.Size = new System.Drawing.Size(32, 14);
            this.lblVega.TabIndex = 20;
            this.lblVega.Text = "Vega";
            this.lblVega.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblput
            // 
            this.lblput.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblput.AutoSize = true;
            this.lblput.Location = new System.Drawing.Point(155, 7);
            this.lblput.Margin = new System.Windows.Forms.Padding(0);
            this.lblput.Name = "lblput";
            this.lblput.Size = new System.Drawing.Size(49, 14);
            this.lblput.TabIndex = 30;
            this.lblput.Text = "Put(+/-) ";
            this.lblput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDeltaput
            // 
            this.lblDeltaput.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeltaput.AutoSize = true;
            this.lblDeltaput.Location = new System.Drawing.Point(155, 35);
            this.lblDeltaput.Margin = new System.Windows.Forms.Padding(0);
            this.lblDeltaput.Name = "lblDeltaput";
            this.lblDeltaput.Size = new System.Drawing.Size(49, 14);
            this.lblDeltaput.TabIndex = 31;
            this.lblDeltaput.Text = "Put(+/-) ";
            this.lblDeltaput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRho
            // 
            this.txtRho.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtRho.Enabled = false;
            this.txtRho.Location = new System.Drawing.Point(58, 88);
            this.txtRho.Margin = new System.Windows.Forms.Padding(0);
            this.txtRho.Name = "txtRho";
            this.txtRho.Size = new System.Drawing.Size(80, 20);
            this.txtRho.TabIndex = 0;
            this.txtRho.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDeltaPut
            // 
            this.txtDeltaPut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDeltaPut.Enabled = false;
            this.txtDeltaPut.Location = new System.Drawing.Point(204, 32);
            this.txtDeltaPut.Margin = new System.Windows.Forms.Padding(0);
            this.txtDeltaPut.Name = "txtDeltaPut";
            this.txtDeltaPut.Size = new System.Drawing.Size(51, 20);
            this.txtDeltaPut.TabIndex = 0;
            this.txtDeltaPut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRhocall
            // 
            this.lblRhocall.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRhocall.AutoSize = true;
            this.lblRhocall.Location = new System.Drawing.Point(12, 91);
            this.lblRhocall.Margin = new System.Windows.Forms.Padding(0);
            this.lblRhocall.Name = "lblRhocall";
            this.lblRhocall.Size = new System.Drawing.Size(46, 14);
            this.lblRhocall.TabIndex = 21;
            this.lblRhocall.Text = "Call(+/-) ";
            this.lblRhocall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTheta
            // 
            this.txtTheta.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTheta.Enabled = false;
            this.txtTheta.Location = new System.Drawing.Point(58, 60);
            this.txtTheta.Margin = new System.Windows.Forms.Padding(0);
            this.txtTheta.Name = "txtTheta";
            this.txtTheta.Size = new System.Drawing.Size(80, 20);
            this.txtTheta.TabIndex = 0;
            this.txtTheta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblThetacall
            // 
            this.lblThetacall.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblThetacall.AutoSize = true;
            this.lblThetacall.Location = new System.Drawing.Point(4, 63);
            this.lblThetacall.Margin = new System.Windows.Forms.Padding(0);
            this.lblThetacall.Name = "lblThetacall";
            this.lblThetacall.Size = new System.Drawing.Size(54, 14);
            this.lblThetacall.TabIndex = 19;
            this.lblThetacall.Text = "Call(+/-) ";
            this.lblThetacall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpBoxOptModel
            // 
            this.grpBoxOptModel.Controls.Add(this.pnlOptModel);
            this.grpBoxOptModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBoxOptModel.Location = new System.Drawing.Point(3, 3);
            this.grpBoxOptModel.Name = "grpBoxOptModel";
            this.grpBoxOptModel.Size = new System.Drawing.Size(265, 40);
            this.grpBoxOptModel.TabIndex = 21;
            this.grpBoxOptModel.TabStop = false;
            this.grpBoxOptModel.Text = "Model";
            // 
            // pnlOptModel
            // 
            this.pnlOptModel.Controls.Add(this.rdoBtnBlackSchole);
            this.pnlOptModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptModel.Location = new System.Drawing.Point(3, 16);
            this.pnlOptModel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOptModel.Name = "pnlOptModel";
            this.pnlOptModel.Size = new System.Drawing.Size(259, 21);
            this.pnlOptModel.TabIndex = 1;
            // 
            // rdoBtnBlackSchole
            // 
            this.rdoBtnBlackSchole.AutoSize = true;
            this.rdoBtnBlackSchole.Checked = true;
            this.rdoBtnBlackSchole.Location = new System.Drawing.Point(0, 0);
            this.rdoBtnBlackSchole.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rdoBtnBlackSchole.Name = "rdoBtnBlackSchole";
            this.rdoBtnBlackSchole.Size = new System.Drawing.Size(94, 18);
            this.rdoBtnBlackSchole.TabIndex = 0;
            this.rdoBtnBlackSchole.TabStop = true;
            this.rdoBtnBlackSchole.Text = "Black-Scholes";
            this.rdoBtnBlackSchole.UseVisualStyleBackColor = true;
            // 
            // lblsteps
            // 
            this.lblsteps.AutoSize = true;
            this.lblsteps.Enabled = false;
            this.lblsteps.Location = new System.Drawing.Point(227, 5);
            this.lblsteps.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.lblsteps.Name = "lblsteps";
            this.lblsteps.Size = new System.Drawing.Size(35, 14);
            this.lblsteps.TabIndex = 4;
            this.lblsteps.Text = "Steps";
            this.lblsteps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblsteps.Visible = false;
            // 
            // txtsteps
            // 
            this.txtsteps.Enabled = false;
            this.txtsteps.Location = new System.Drawing.Point(179, 3);
            this.txtsteps.Name = "txtsteps";
            this.txtsteps.Size = new System.Drawing.Size(42, 20);
            this.txtsteps.TabIndex = 3;
            this.txtsteps.Visible = false;
            // 
            // cboBinomial
            // 
            this.cboBinomial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBinomial.Enabled = false;
            this.cboBinomial.FormattingEnabled = true;
            this.cboBinomial.Location = new System.Drawing.Point(64, 3);
            this.cboBinomial.Name = "cboBinomial";
            this.cboBinomial.Size = new System.Drawing.Size(109, 22);
            this.cboBinomial.TabIndex = 2;
            this.cboBinomial.Visible = false;
            // 
            // rdoBtnBinomial
            // 
            this.rdoBtnBinomial.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoBtnBinomial.AutoSize = true;
            this.rdoBtnBinomial.Enabled = false;
            this.rdoBtnBinomial.Location = new System.Drawing.Point(198, 31);
            this.rdoBtnBinomial.Name = "rdoBtnBinomial";
            this.rdoBtnBinomial.Size = new System.Drawing.Size(64, 18);
            this.rdoBtnBinomial.TabIndex = 1;
            this.rdoBtnBinomial.TabStop = true;
            this.rdoBtnBinomial.Text = "Binomial";
            this.rdoBtnBinomial.UseVisualStyleBackColor = true;
            this.rdoBtnBinomial.Visible = false;
            this.rdoBtnBinomial.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // btnclear
            // 
            this.btnclear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnclear.Location = new System.Drawing.Point(192, 1);
            this.btnclear.Margin = new System.Windows.Forms.Padding(0);
            this.btnclear.Name = "btnclear";
            this.btnclear.Size = new System.Drawing.Size(75, 23);
            this.btnclear.TabIndex = 7;
            this.btnclear.Text = "Clear";
            this.btnclear.UseVisualStyleBackColor = true;
            this.btnclear.Click += new System.EventHandler(this.button2_Click);
            // 
            // lblmsg
            // 
            this.lblmsg.AutoSize = true;
            this.tblLayPnlBtn.SetColumnSpan(this.lblmsg, 2);
            this.lblmsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmsg.ForeColor = System.Drawing.Color.Blue;
            this.lblmsg.Location = new System.Drawing.Point(0, 25);
            this.lblmsg.Margin = new System.Windows.Forms.Padding(0);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(0, 16);
            this.lblmsg.TabIndex = 22;
            this.lblmsg.Visible = false;
            // 
            // tblLayPnlMain
            // 
            this.tblLayPnlMain.ColumnCount = 2;
            this.tblLayPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 271F));
            this.tblLayPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlMain.Controls.Add(this.grpBoxInput, 0, 0);
            this.tblLayPnlMain.Controls.Add(this.grpBoxOutput, 1, 0);
            this.tblLayPnlMain.Controls.Add(this.tblLayPnlBtn, 1, 1);
            this.tblLayPnlMain.Controls.Add(this.tblLayPnlOptModel, 0, 1);
            this.tblLayPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlMain.Location = new System.Drawing.Point(0, 0);
            this.tblLayPnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayPnlMain.Name = "tblLayPnlMain";
            this.tblLayPnlMain.RowCount = 2;
            this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlMain.Size = new System.Drawing.Size(538, 226);
            this.tblLayPnlMain.TabIndex = 23;
            // 
            // tblLayPnlBtn
            // 
            this.tblLayPnlBtn.ColumnCount = 3;
            this.tblLayPnlBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tblLayPnlBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tblLayPnlBtn.Controls.Add(this.btnclear, 2, 0);
            this.tblLayPnlBtn.Controls.Add(this.lblmsg, 0, 1);
            this.tblLayPnlBtn.Controls.Add(this.btnCalculate, 1, 0);
            this.tblLayPnlBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlBtn.Location = new System.Drawing.Point(271, 176);
            this.tblLayPnlBtn.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayPnlBtn.Name = "tblLayPnlBtn";
            this.tblLayPnlBtn.RowCount = 2;
            this.tblLayPnlBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblLayPnlBtn.Size = new System.Drawing.Size(267, 50);
            this.tblLayPnlBtn.TabIndex = 8;
            // 
            // tblLayPnlOptModel
            // 
            this.tblLayPnlOptModel.ColumnCount = 1;
            this.tblLayPnlOptModel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlOptModel.Controls.Add(this.grpBoxOptModel, 0, 0);
            this.tblLayPnlOptModel.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tblLayPnlOptModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlOptModel.Location = new System.Drawing.Point(0, 176);
            this.tblLayPnlOptModel.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayPnlOptModel.Name = "tblLayPnlOptModel";
            this.tblLayPnlOptModel.RowCount = 2;
            this.tblLayPnlOptModel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tblLayPnlOptModel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlOptModel.Size = new System.Drawing.Size(271, 50);
            this.tblLayPnlOptModel.TabIndex = 5;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblsteps);
            this.flowLayoutPanel1.Controls.Add(this.txtsteps);
            this.flowLayoutPanel1.Controls.Add(this.cboBinomial);
            this.flowLayoutPanel1.Controls.Add(this.rdoBtnBinomial);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 49);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(265, 1);
            this.flowLayoutPanel1.TabIndex = 22;
            // 
            // OptionsCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblLayPnlMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OptionsCalculator";
            this.Size = new System.Drawing.Size(538, 226);
            this.grpBoxInput.ResumeLayout(false);
            this.tblLayPnlInput.ResumeLayout(false);
            this.tblLayPnlInput.PerformLayout();
            this.grpBoxOutput.ResumeLayout(false);
            this.tblLayPnlOutput.ResumeLayout(false);
            this.tblLayPnlOutput.PerformLayout();
            this.grpBoxOptModel.ResumeLayout(false);
            this.pnlOptModel.ResumeLayout(false);
            this.pnlOptModel.PerformLayout();
            this.tblLayPnlMain.ResumeLayout(false);
            this.tblLayPnlBtn.ResumeLayout(false);
            this.tblLayPnlBtn.PerformLayout();
            this.tblLayPnlOptModel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Core.CLabel lblstockprice;
        private Core.CLabel lblstrikeprice;
        private Core.CLabel lblTime;
        private Core.CLabel lblInterestrate;
        private Core.CLabel lblVolatility;
        private System.Windows.Forms.TextBox txtSPrice;
        private System.Windows.Forms.TextBox txtXPrice;
        private System.Windows.Forms.TextBox txtETime;
        private System.Windows.Forms.TextBox txtIRate;
        private System.Windows.Forms.TextBox txtVolatility;
        private System.Windows.Forms.Button btnCalculate;
        private Core.CLabel lblcall;
        private Core.CLabel lblDeltacall;
        private Core.CLabel lblGamma;
        private System.Windows.Forms.TextBox txtCall;
        private System.Windows.Forms.TextBox txtPut;
        private System.Windows.Forms.TextBox txtDelta;
        private System.Windows.Forms.TextBox txtGamma;
        private System.Windows.Forms.GroupBox grpBoxInput;
        private System.Windows.Forms.GroupBox grpBoxOutput;
        private Core.CLabel lblRhocall;
        private Core.CLabel lblVega;
        private Core.CLabel lblThetacall;
        private System.Windows.Forms.TextBox txtRho;
        private System.Windows.Forms.TextBox txtVega;
        private System.Windows.Forms.TextBox txtTheta;
        private System.Windows.Forms.TextBox txtDividend;
        private Core.CLabel lblDivrate;
        private System.Windows.Forms.TextBox txtRhoPut;
        private System.Windows.Forms.TextBox txtThetaPut;
        private System.Windows.Forms.TextBox txtDeltaPut;
        private System.Windows.Forms.GroupBox grpBoxOptModel;
        private System.Windows.Forms.ComboBox cboBinomial;
        private Core.CRadioButton rdoBtnBinomial;
        private Core.CRadioButton rdoBtnBlackSchole;
        private Core.CLabel lblsteps;
        private System.Windows.Forms.TextBox txtsteps;
        private Core.CLabel lblRhoput;
        private Core.CLabel lblThetaput;
        private Core.CLabel lblDeltaput;
        private Core.CLabel lblput;
        private System.Windows.Forms.Button btnclear;
        private Core.CLabel lblmsg;
        private Core.CTableLayoutPanel tblLayPnlMain;
        private Core.CTableLayoutPanel tblLayPnlInput;
        private Core.CTableLayoutPanel tblLayPnlOutput;
        private Core.CTableLayoutPanel tblLayPnlBtn;
        private Core.CPanel pnlOptModel;
        private Core.CTableLayoutPanel tblLayPnlOptModel;
        private Core.CFlowLayoutPanel flowLayoutPanel1;
    }
}
