using System;
using System.Windows.Forms;
using Strings;
using Images;

namespace Core
{
    /// <summary>Filter for special messages.</summary>
    public class AppIdle : IMessageFilter
    {
        /// <summary>Constructor.</summary>
        public AppIdle()
        {
        }
        /// <summary>Processes an input message before it is dispatched to a control or form.</summary>
        ///<returns> true to filter the message and prevent it from being dispatched; false to allow the message to continue to the next filter or control.</returns>
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            // Any message whose id is an ActivityMessages value resets the idle lock. Always
            // returns false, so every message still reaches its control.
            if (Enum.IsDefined(typeof(ActivityMessages), m.Msg))            
                WorkStation.ResetLock();            
            return false;
        }
    }
}
