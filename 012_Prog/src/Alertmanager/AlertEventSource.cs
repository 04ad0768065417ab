/*
 * Wraps one Alert so it can be handed to code that expects an IEventSource. The explicit interface
 * members give an empty signature and no new instance, so the wrapper carries only the alert it
 * was built with.
 */
using Core;

namespace Prog.Alertmanager
{
    internal sealed class AlertEventSource : IEventSource
    {
        private readonly Alert _alert;

        public AlertEventSource(Alert src)
        {
            _alert = src;
        }

        public Alert alert
        {
            get { return _alert; }
        }

        #region IEventSource Members

        //We don't want Core to build EventConditions arbitrarily off this class.
        string IEventSource.EventSignature()
        {
            return "";
        }

        IEventSource IEventSource.NewInstance(string sig)
        {
            return null;
        }
        #endregion
    }
}
