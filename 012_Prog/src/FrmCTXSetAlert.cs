/*
 * Sets the window caption from the market symbol the form was opened for, closes the form on
 * Escape, and accepts only event sources for that same symbol. SetText and Accept both read
 * EventSource as an IMarketSymbol.
 */
using Core;
using ExData;

using System.Windows.Forms;
using Strings;

namespace Prog
{
    public class FrmCTXSetAlert : WSForm
    {
        const int WM_KEYUP = 0x0101;

        public FrmCTXSetAlert()
        {
        }


        protected override void SetText()
        {

            IMarketSymbol info = EventSource as IMarketSymbol;
            // The localized caption's {0} slot is filled with SymbolId, and MarketId is appended
            // in brackets.
            string text = Strings.Strings.Get("Set Alert") + " {0}";
            if (info != null)
            {
                text = text.f(info.SymbolId);
                text = text + " [" + info.MarketId + "]";
            }
            Text = text;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.msg() == WM_KEYUP)
            {
                var key = m.wparam().num();
                switch (key)
                {
                    // 27 is the Escape virtual-key code, checked on key-up; the message still goes
                    // on to the base handler.
                    case 27:
                        Close();
                        break;
                }
            }
            return base.ProcessKeyPreview(ref m);
        }



        public override bool Accept(IEventSource eventSrc)
        {
            // Matches only when both sources are IMarketSymbol with equal MarketId and SymbolId;
            // any other pairing returns false.
            IMarketSymbol o = EventSource as IMarketSymbol;
            if (o == null) return false;
            IMarketSymbol other = eventSrc as IMarketSymbol;
            if (other == null) return false;
            if (o.MarketId != other.MarketId) return false;
            if (o.SymbolId != other.SymbolId) return false;

            return true;
        }
    }
}
