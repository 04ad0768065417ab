/*
 * Message filter that looks at each message before it is dispatched and reacts only to key-up
 * messages.
 */
using System;
using System.Windows.Forms;
using Core.Res;
using Core.Table;
using System.Runtime;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization.Formatters;
using System.Security.Permissions;
namespace Core
{
    public class WinMessageFilter : IMessageFilter
    {
        private enum KeyUpMsg
        {
            WM_KEYUP = 0x101
        }

        public WinMessageFilter()
        {
        }

        /// <summary>
        /// Returns false in every case, so no message is consumed and normal dispatch always
        /// continues.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // The numeric message ID is matched against the single KeyUpMsg member, so only key-up
            // messages enter this branch.
            if (Enum.IsDefined(typeof(KeyUpMsg), (int)m.Msg))
            {
                // Copies the message because a ref parameter cannot be captured by the lambda.
                Message message = m;
                System.Threading.Tasks.Task t = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    Keys keyData = (Keys)message.WParam.ToInt32() | Control.ModifierKeys;
                    Keys keyData2 = keyData;
                });
            }
            return false;
        }
    }
}
