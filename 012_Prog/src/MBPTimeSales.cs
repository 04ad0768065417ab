/*
 * Hosts an FrmCTXMBP frame above an FrmCTXTimeSales frame in a horizontal split, with a toolbar
 * row on top holding one right-aligned symbol selection button. The constructor builds the
 * toolbar, puts it in the table's first row, then docks both frames into the split panels. A
 * construction exception is logged, not thrown, so the control still exists. A symbol picked in
 * the dialog goes through ChangeSymbol, which stores the token, retitles the control and passes
 * the token to both frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Core;
using AppLogs;
using Strings;

namespace Prog
{
    public class MBPTimeSales : UserControl
    {
        private readonly FrmCTXMBP mbp;
        private readonly FrmCTXTimeSales symTS;
        private readonly CToolStrip toolStrip;

        /// <summary>
        /// Last accepted symbol token; stays 0 until ChangeSymbol receives a positive value.
        /// </summary>
        public int token = 0;

        private System.ComponentModel.IContainer components = null;
        private Core.CTableLayoutPanel tblPanel;
        private System.Windows.Forms.SplitContainer splitContainer1;

        public MBPTimeSales()
        {
            // Must run first, because tblPanel and splitContainer1 are created there and used
            // below.
            InitializeComponent();
            try
            {
                this.Text = Strings.Strings.Get("10113");
                toolStrip = new CToolStrip();
                AddToolBarItems(MkToolBar());
                // Row 0 is the 20-pixel fixed row; the split container already sits in row 1.
                tblPanel.Controls.Add(toolStrip, 0, 0);
                mbp = new FrmCTXMBP(true);
                mbp.Dock = DockStyle.Fill;
                (splitContainer1.Panel1 as Control).Controls.Add(mbp);
                // TimeSales
                symTS = new FrmCTXTimeSales(true);
                symTS.Dock = DockStyle.Fill;
                (splitContainer1.Panel2 as Control).Controls.Add(symTS);

            }

            catch (Exception ex)
            {
                // After a logged failure, the toolbar or either child frame may be missing.
                Logs.Write(ex);
            }
        }

        private ToolStripItem[] MkToolBar()
        {
            List<ToolStripItem> items;
            CToolButton tb;
            items = new List<ToolStripItem>();
            tb = new CToolButton("12100", "銘柄選択", NullEventSource.Source);
            tb.Click += SelectSymbol;
            items.Add(tb);

            return items.ToArray();
        }

        private void SelectSymbol(object sender, EventArgs e)
        {
            // Only an OK result passes the dialog's Token on; cancelling leaves the current symbol
            // unchanged.
            SDlg.SymbolsSelectionDialog sel = SDlg.SymbolsSelectionDialog.Instance(true);
            if (sel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ChangeSymbol(sel.Token);
            }
        }

        private void AddToolBarItems(ToolStripItem[] items)
        {
            // Every item is right-aligned before AddRange; if any element is null the method
            // returns early, so none of the items reach the toolbar.
            for (int i = 0; i < items.Length; i++)   
            {
                if (items[i] == null) { return; }
                items[i].Alignment = ToolStripItemAlignment.Right;
            }
            this.toolStrip.Items.AddRange(items);
        }

        public void ChangeSymbol(int t)
        {

            // Zero or negative tokens are ignored, leaving token and the title unchanged.
            if (t <= 0) { return; }
            token = t;
            // The title joins the base string, " - ", the market name, a space and the symbol
            // name.
            this.Text = Strings.Strings.Get("10113") + " - "+Symbols.Symbols.MarketName(token)+" "+ Symbols.Symbols.Name(token);
            // Both frames get the same token so they always show the same symbol.
            mbp.ChangeSymbol(token);
            symTS.ChangeSymbol(token);
            
           
        }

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

        private void InitializeComponent()
        {
            this.tblPanel = new Core.CTableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tblPanel.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblPanel
            // 
            this.tblPanel.ColumnCount = 1;
            this.tblPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPanel.Controls.Add(this.splitContainer1, 0, 1);
            this.tblPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPanel.Location = new System.Drawing.Point(0, 0);
            this.tblPanel.Margin = new System.Windows.Forms.Padding(1);
            this.tblPanel.Name = "tblPanel";
            this.tblPanel.RowCount = 2;
            this.tblPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblPanel.Size = new System.Drawing.Size(255, 410);
            this.tblPanel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 23);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Size = new System.Drawing.Size(249, 384);
            this.splitContainer1.SplitterDistance = 120;
            this.splitContainer1.TabIndex = 0;
            // 
            // MBPTimeSales
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tblPanel);
            this.Name = "MBPTimeSales";
            this.Size = new System.Drawing.Size(255, 410);
            this.tblPanel.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

}
