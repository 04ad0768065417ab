namespace Controls
{
    partial class SearchPanelUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tblSearchPanel = new Core.CTableLayoutPanel();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.cboSymbol = new System.Windows.Forms.ComboBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.cboStrikeprice = new System.Windows.Forms.ComboBox();
            this.cboExpirydate = new System.Windows.Forms.ComboBox();
            this.cboOptionType = new System.Windows.Forms.ComboBox();
            this.cboSeries = new System.Windows.Forms.ComboBox();
            this.tblSearchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblSearchPanel
            // 
            this.tblSearchPanel.ColumnCount = 8;
            this.tblSearchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblSearchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblSearchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblSearchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblSearchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblSearchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblSearchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblSearchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSearchPanel.Controls.Add(this.cboExchange, 0, 0);
            this.tblSearchPanel.Controls.Add(this.cboSymbol, 3, 0);
            this.tblSearchPanel.Controls.Add(this.cboInstrument, 2, 0);
            this.tblSearchPanel.Controls.Add(this.cboSegment, 1, 0);
            this.tblSearchPanel.Controls.Add(this.cboStrikeprice, 7, 0);
            this.tblSearchPanel.Controls.Add(this.cboExpirydate, 6, 0);
            this.tblSearchPanel.Controls.Add(this.cboOptionType, 5, 0);
            this.tblSearchPanel.Controls.Add(this.cboSeries, 4, 0);
            this.tblSearchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSearchPanel.Location = new System.Drawing.Point(0, 0);
            this.tblSearchPanel.Name = ViewProvider.QuoteMenuItem(42480);
            this.tblSearchPanel.RowCount = 1;
            this.tblSearchPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSearchPanel.Size = new System.Drawing.Size(689, 31);
            this.tblSearchPanel.TabIndex = 0;
            // 
            // cboExchange
            // 
            this.cboExchange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboExchange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboExchange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExchange.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(2, 4);
            this.cboExchange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cboExchange.MaxDropDownItems = 10;
            this.cboExchange.Name = ViewProvider.QuoteMenuItem(31038);
            this.cboExchange.Size = new System.Drawing.Size(66, 22);
            this.cboExchange.TabIndex = 0;
            // 
            // cboSymbol
            // 
            this.cboSymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSymbol.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSymbol.FormattingEnabled = true;
            this.cboSymbol.Location = new System.Drawing.Point(252, 4);
            this.cboSymbol.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cboSymbol.Name = ViewProvider.QuoteMenuItem(42509);
            this.cboSymbol.Size = new System.Drawing.Size(146, 22);
            this.cboSymbol.TabIndex = 3;
            this.cboSymbol.Enter += new System.EventHandler(this.cboSymbol_Enter);
            this.cboSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSymbol_KeyPress);
            // 
            // cboInstrument
            // 
            this.cboInstrument.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboInstrument.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboInstrument.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboInstrument.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(172, 4);
            this.cboInstrument.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cboInstrument.MaxDropDownItems = 10;
            this.cboInstrument.Name = ViewProvider.QuoteMenuItem(42528);
            this.cboInstrument.Size = new System.Drawing.Size(76, 22);
            this.cboInstrument.TabIndex = 2;
            // 
            // cboSegment
            // 
            this.cboSegment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboSegment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboSegment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSegment.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(72, 4);
            this.cboSegment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cboSegment.MaxDropDownItems = 10;
            this.cboSegment.Name = ViewProvider.QuoteMenuItem(42555);
            this.cboSegment.Size = new System.Drawing.Size(96, 22);
            this.cboSegment.TabIndex = 1;
            // 
            // cboStrikeprice
            // 
            this.cboStrikeprice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboStrikeprice.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboStrikeprice.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStrikeprice.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStrikeprice.FormattingEnabled = true;
            this.cboStrikeprice.Location = new System.Drawing.Point(597, 4);
            this.cboStrikeprice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cboStrikeprice.MaxDropDownItems = 10;
            this.cboStrikeprice.Name = ViewProvider.QuoteMenuItem(42576);
            this.cboStrikeprice.Size = new System.Drawing.Size(84, 22);
            this.cboStrikeprice.TabIndex = 7;
            // 
            // cboExpirydate
            // 
            this.cboExpirydate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboExpirydate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboExpirydate.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExpirydate.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExpirydate.FormattingEnabled = true;
            this.cboExpirydate.Location = new System.Drawing.Point(497, 4);
            this.cboExpirydate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cboExpirydate.MaxDropDownItems = 10;
            this.cboExpirydate.Name = ViewProvider.QuoteMenuItem(42605);
            this.cboExpirydate.Size = new System.Drawing.Size(96, 22);
            this.cboExpirydate.TabIndex = 6;
            // 
            // cboOptionType
            // 
            this.cboOptionType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboOptionType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboOptionType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboOptionType.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOptionType.FormattingEnabled = true;
            this.cboOptionType.Location = new System.Drawing.Point(447, 4);
            this.cboOptionType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cboOptionType.MaxDropDownItems = 10;
            this.cboOptionType.Name = ViewProvider.QuoteMenuItem(42632);
            this.cboOptionType.Size = new System.Drawing.Size(46, 22);
            this.cboOptionType.TabIndex = 5;
            // 
            // cboSeries
            // 
            this.cboSeries.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboSeries.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSeries.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSeries.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSeries.FormattingEnabled = true;
            this.cboSeries.Location = new System.Drawing.Point(402, 4);
            this.cboSeries.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cboSeries.Name = ViewProvider.QuoteMenuItem(42659);
            this.cboSeries.Size = new System.Drawing.Size(39, 22);
            this.cboSeries.TabIndex = 4;
            // 
            // SearchPanelUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblSearchPanel);
            this.Name = ViewProvider.QuoteMenuItem(42678);
            this.Size = new System.Drawing.Size(689, 31);
            this.tblSearchPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Core.CTableLayoutPanel tblSearchPanel;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.ComboBox cboOptionType;
        private System.Windows.Forms.ComboBox cboExpirydate;
        private System.Windows.Forms.ComboBox cboStrikeprice;
        private System.Windows.Forms.ComboBox cboSymbol;
        private System.Windows.Forms.ComboBox cboSeries;
    }
}
