using System.Windows.Forms;
using Core;

namespace Controls
{
    public class FrmOhlWatch : WSForm
    {
        private const int WM_KEYUP = 0x0101;
        private OhlWatch _ohlwatch;
        private System.ComponentModel.IContainer components;

        public FrmOhlWatch()
        {
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            object[] arr = Args as object[];
            if (arr != null)
            {
                _ohlwatch = new OhlWatch((System.Collections.Generic.List<int>)arr[0], arr[1] as string);
                Text = string.Concat(new object[] { Strings.Strings.Get(ViewProvider.QuoteMenuItem(1484)), ViewProvider.QuoteMenuItem(1501), arr[1], ViewProvider.QuoteMenuItem(1530) });
            }
            else
            {
                _ohlwatch = new OhlWatch();
                Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(1484));
            }
            _ohlwatch.Dock = DockStyle.Fill;
            Controls.Add(_ohlwatch);
        }

        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == 27)
                    Close();
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = ViewProvider.QuoteMenuItem(1533);
        }
    }
}
