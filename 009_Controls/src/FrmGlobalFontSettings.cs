using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Table;

namespace Controls
{
    public partial class FrmGlobalFontSettings : Core.WSForm
    {
        private const int WM_KEYUP = 0x0101;
        public FrmGlobalFontSettings()
        {
            InitializeComponent();
            this.Text = Strings.Strings.Get("GlobalFontSettings");
        }

        public override bool Accept(object args)
        {
            return true;
        }

        public override bool Accept(Core.IEventSource eventSrc)
        {
            return true;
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

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        private void FrmGlobalFontSettings_Load(object sender, EventArgs e)
        {

        }

        private void btnheaderfont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog
            {
                FontMustExist = true,
                ShowColor = true
            };
            fd.Font = Core.Table.TableDefaults.HeaderFont;
            DialogResult result = fd.ShowDialog();
            if (result != DialogResult.OK)
                return;
            TableDefaults.HeaderFont = fd.Font;
            TableDefaults.ForeColor = fd.Color;
            TableManagers.Update();
        }

        private void btncellsfont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog
            {
                FontMustExist = true,
                ShowColor = true
            };
            fd.Font = Core.Table.TableDefaults.ItemsFont;
            DialogResult result = fd.ShowDialog();
            if (result != DialogResult.OK)
                return;
            TableDefaults.ItemsFont = fd.Font;
            TableDefaults.ForeColor = fd.Color;
            TableManagers.Update();
        }
    }
}
