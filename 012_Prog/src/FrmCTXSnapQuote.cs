/*
 * Shows a snap quote window for one instrument token, which SetText takes from Args before OnLoad
 * builds the layout. Loaddata stacks a search panel, a SnapQuoteDQ panel and an embedded FrmCTXMBP
 * into the three rows of _tblPanel. The shared FeatureMaster.MBPCount goes up when the book is
 * embedded and down when the form closes, and Accept compares it with TotalMBP. Releasing Escape
 * closes the window.
 */
#region directives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Serialization;
using AppLogs;
using Controls;
using Core;
using DradeVel;
using Symbols;
using Strings;
#endregion
namespace Prog
{
    public class FrmCTXSnapQuote : WSForm
    {
        #region Constant
        const int WM_KEYUP = 0x101;
        #endregion
        #region Variables
        int _token;
        FrmCTXMBP _mbp;
        SearchPanelUC _searchpanel;
        TableLayoutPanel _tblPanel;
        SnapQuoteDQ _dq;
        #endregion
        #region SetText()
        protected override void SetText()
        {
            if (Args == null)
                return;

            // Args must hold a boxed int, because any other type makes this cast throw.
            var Token = (int)Args;
            _token = Token;
        }
        #endregion

        #region ProcessKeyPreview
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                // 27 is the Escape virtual-key code.
                if (m.WParam.ToInt32() == 27)
                    Close();
            }

            return base.ProcessKeyPreview(ref m);
        }

        #endregion

        #region OnLoad()
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Loaddata();
        }
        #endregion

        #region Loaddata()
        void Loaddata()
        {
            // The controls must exist before the try block resizes row 1 and adds children to
            // _tblPanel.
            InitializeComponent();

            try
            {
                // DialogSizer to allow for resizing from the edges and corners
                // Set a minimum size such that the controls won't be cut off in the form
                new DialogSizer(this, new Size(682, 504));

                // This overrides the 260 set in InitializeComponent, so the middle row holding
                // SnapQuoteDQ is 287 pixels tall.
                _tblPanel.RowStyles[1].Height = 287F;

                Text = Strings.Strings.Get("IDS_ASIANCT_MBP");
                // For an INDEX series the title shows the instrument name, otherwise the ticker.
                Text += $" - {Symbols.Symbols.MarketName(_token)} - {(Symbols.Symbols.Series(_token).Equals("INDEX") ? Symbols.Symbols.Name(_token) : Symbols.Symbols.Ticker(_token))}";


                _mbp = new FrmCTXMBP(_token, true, this) { ToolBarVisible = false, Dock = DockStyle.Fill };
                _tblPanel.Controls.Add(_mbp, 0, 2);
                // Paired with the decrement in OnFormClosing.
                Core.FeatureMaster.MBPCount++;

                _searchpanel = new SearchPanelUC(_token, true);
                _tblPanel.Controls.Add(_searchpanel, 0, 0);

                // Give focus to the Search Panel
                _searchpanel.SetFocus(true);
                _dq = new SnapQuoteDQ(_token, true);
                _tblPanel.Controls.Add(_dq, 0, 1);
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "Loaddata()");
            }
        }
        #endregion

        #region Accept()
        public override bool Accept(object args)
        {
            // Once the count reaches TotalMBP, the cap message is shown and true is returned
            // whatever the token is.
            if (Core.FeatureMaster.MBPCount >= Core.FeatureMaster.TotalMBP)
            {
                var box = ConfirmBox.Show("IDS_ASIANCT_MBPCAP");
                return true;
            }

            // Null args compare unequal and give false, while a non-int args throws on the cast.
            if (_token != (int?)args)
                return false;
            return true;
        }
        #endregion

        #region OnFormClosing()
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Core.FeatureMaster.MBPCount--;
            base.OnFormClosing(e);
        }
        #endregion

        #region InitializeComponent()
        private void InitializeComponent()
        {
            _tblPanel = new CTableLayoutPanel();
            SuspendLayout();
            // 
            // _tblPanel
            // 
            _tblPanel.ColumnCount = 1;
            _tblPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tblPanel.Dock = DockStyle.Fill;
            _tblPanel.Location = new Point(0, 0);
            _tblPanel.Margin = new Padding(1);
            _tblPanel.MinimumSize = new Size(413, 365);
            _tblPanel.Name = "_tblPanel";
            _tblPanel.RowCount = 3;
            _tblPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            _tblPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 260F));
            _tblPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tblPanel.Size = new Size(662, 418);
            _tblPanel.TabIndex = 0;
            // 
            // FrmCTXSnapQuote
            // 
            BackColor = SystemColors.Control;
            ClientSize = new Size(682, 424);
            Controls.Add(_tblPanel);
            Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MinimumSize = new Size(421, 400);
            Name = "FrmCTXSnapQuote";
            ResumeLayout(false);

        }
        #endregion
    }
}
