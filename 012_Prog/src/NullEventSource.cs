/*
 * Supplies an event source that stands for no event: a shared static instance is exposed through
 * Source. The signature is the runtime type handle's value as text, which identifies this type
 * within the running process.
 */
using Core;

namespace Prog
{
    public class NullEventSource : IEventSource
    {
        //=======================================================
        //                  Services Section
        //=======================================================
        public NullEventSource()
        {
        }
        private static readonly NullEventSource nes = new NullEventSource();

        public static NullEventSource Source
        {
            get
            {
                return NullEventSource.nes;
            }
        }
        //==========================================
        //      IEventSource Interface
        //==========================================
        public string EventSignature()
        {
            return typeof(NullEventSource).TypeHandle.Value.ToString();
        }

        /// <summary>
        /// The signature is ignored, and every call returns the shared instance rather than a new
        /// object.
        /// </summary>
        public IEventSource NewInstance(string sig)
        {
            return NullEventSource.nes;
        }
    }
}
