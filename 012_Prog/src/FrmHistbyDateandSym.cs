#pragma warning disable 1591
namespace Prog
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Core;

    /// <summary>
    /// Hosts DwdHistbyDateandsym filling the client area, starting it in by-date or by-symbol mode
    /// from DwdHistbacklog.dType.
    /// </summary>
    public class FrmHistbyDateandSym : WSForm 
    {
        private readonly DwdHistbyDateandsym dw;
        private IContainer components;

        public FrmHistbyDateandSym()
        {
            InitializeComponent();
            this.Text = GetRes.HistPriceForm;
            this.dw = new DwdHistbyDateandsym();
            this.dw.Dock = DockStyle.Fill;
            // If dType matches neither resource string, the inner control keeps its own default
            // states.
            if (DwdHistbacklog.dType.ToString() == GetRes.OhlcByDate)
            {
                // By date: date picker and exchange enabled, symbol and compare disabled.
                this.dw.rbtnbydate.Checked = true;
                this.dw.dtpcalender.Enabled = true;
                this.dw.rbtnbysymbol.Checked = false;
                this.dw.txtsymbol.Enabled = false;
                this.dw.cboCompare.Enabled = false;
                this.dw.cboExchange.Enabled = true;
            }
            else if (DwdHistbacklog.dType.ToString() == GetRes.OhlcBySym)
            {
                this.dw.rbtnbysymbol.Checked = true;
                this.dw.txtsymbol.Enabled = true;
                this.dw.cboCompare.Enabled = true;
                this.dw.rbtnbydate.Checked = false;
                this.dw.dtpcalender.Enabled = false;
                this.dw.cboExchange.Enabled = false;
            }           
            this.Controls.Add(this.dw);
        }


        /// <summary>
        /// Accepts every argument, including null.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }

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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmHistbyDateandSym";
            this.Text = "FrmHistbyDateandSym";
            this.ResumeLayout(false);
        }
    }
}
