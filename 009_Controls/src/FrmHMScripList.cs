using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controls
{
    public partial class FrmHMScripList : Core.WSForm
    {
        private const int WM_KEYUP = 0x0101;
        private List<int> toks = new List<int>();
        private string secName = "";

        public FrmHMScripList()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            HMScripList hml = new HMScripList(toks);
            hml.Dock = DockStyle.Fill;
            this.Text = Strings.Strings.Get("ScripList") + " :" + secName;
            Controls.Add(hml);
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == 27)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        public override bool Accept(object args)
        {
            return true;
        }

        protected override void SetText()
        {
            TreeMap tmp = (TreeMap)Args;
            if (tmp == null)
                return;
            if (tmp.Name == null || tmp.Name == "")
                return;
            secName = tmp.Name;
            foreach (int tok in tmp.SymList)
            {
                toks.Add(tok);
            }
        }
    }
}
