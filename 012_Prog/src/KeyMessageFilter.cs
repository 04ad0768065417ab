using System.Windows.Forms;
using Core;

namespace Prog
{
    /// <summary>
    /// Application-wide key filter: every key press and release is handed, with the modifier
    /// keys held at the time, to the events the shortcut dispatcher (ShortCutKeyInvoke) listens
    /// on. The message itself always goes on to its window.
    /// </summary>
    public class KeyMessageFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;

        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                System.Windows.Forms.Keys key = (System.Windows.Forms.Keys)(int)m.WParam | Control.ModifierKeys;
                EventManager.Invoke(StringTable.Get(66207), new KeyEventArgs(key));
            }
            else if (m.Msg == WM_KEYDOWN)
            {
                System.Windows.Forms.Keys key = (System.Windows.Forms.Keys)(int)m.WParam | Control.ModifierKeys;
                EventManager.Invoke(StringTable.Get(66230), new PreviewKeyDownEventArgs(key));
            }
            return false;
        }
    }
}
