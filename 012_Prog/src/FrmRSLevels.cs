/*
 * A window that builds a MarketRSLevels view on load from optional arguments, hides that view's
 * toolbar, and closes on Escape key-up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;

namespace Prog
{
    public class FrmRSLevels : WSForm
    {
        const int WM_KEYUP = 0x101;

        public FrmRSLevels()
		{
        }
        public override bool Accept(object args)
        {
            return true;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr wParam = m.WParam;

                if (wParam.ToInt32() == 27)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
		
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // If Args is null or not an object array, the default view is built. Otherwise slot 0
            // is cast to List<int>, so any other type throws, and slot 1 is read as a string, or
            // null if it is not one.
            Object[] arrArgs = this.Args as object[];

            MarketRSLevels _procViews;

            if (arrArgs == null)
            {
                _procViews = new MarketRSLevels();
            }
            else
            {
                _procViews = new MarketRSLevels((List<int>)arrArgs[0], arrArgs[1] as String);
            }
            _procViews.ToolBarVisible = false;
            _procViews.Dock = DockStyle.Fill;
            this.Controls.Add(_procViews);
        }
    }
}
