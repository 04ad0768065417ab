/*
 * A dialog form that shows an array of SymbolData in a ChartDataView filling its client area,
 * titled with the ticker and passed a scale precision.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using Charting.ChartData;
using Controls;
using Core;
using ExData;
using Strings;
using STOCKCHARTXLib;
using CustomizeResource = Charting.Properties.Resources;

#endregion

namespace Charting.Graph
{
    public class FrmChartDataView : WSForm
    {
        /// <summary>
        /// Null when built with the parameterless constructor; OnLoad then adds no view.
        /// </summary>
        private readonly SymbolData[] sdata;
        private readonly string Ticker;
        public FrmChartDataView()
        {
        }
        private AxStockChartX axStockChartX1;
        /// <summary>
        /// Stays 0 unless the three-argument constructor is used, and is passed as-is to
        /// ChartDataView.
        /// </summary>
        private readonly int sp;
        public FrmChartDataView(SymbolData[] sd, string name)
        {
            sdata = sd;
            Ticker = name;
        }
        public FrmChartDataView(SymbolData[] sd, string name,int scalePrecision)
        {
            sp = scalePrecision;
            sdata = sd;
            Ticker = name;
        }
      
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (sdata == null) return;
            var cv = new ChartDataView(sdata, sp) { ToolBarVisible = true };           
            cv.Dock = DockStyle.Fill;
            var ctrl = cv;
            string title = Strings.Strings.Get("Data");
            // The title joins the localized "Data" string, the literal "lblFor" and the ticker
            // with no spaces.
            Text = string.Concat(title, "lblFor", Ticker);
            Size = new Size(530, 450);
            Controls.Add(ctrl);
        }

      
        /// <summary>
        /// Accepts any tag.
        /// </summary>
        public override bool Accept(object tag)
        {
            return true;
        }

        protected override void SetText()
        {
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            axStockChartX1 = new AxStockChartX();
            ((ISupportInitialize)(axStockChartX1)).BeginInit();
            SuspendLayout();
            // 
            // axStockChartX1
            // 
            axStockChartX1.Enabled = true;
            axStockChartX1.Location = new Point(0, 0);
            axStockChartX1.Name = "WideOpenPrice";
            axStockChartX1.TabIndex = 0;
            ClientSize = new Size(284, 262);
            Name = CustomizeResource.Data;
            ((ISupportInitialize)(axStockChartX1)).EndInit();
            ResumeLayout(false);
        }

        #endregion        
    }
}
