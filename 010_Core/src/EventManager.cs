namespace Core
{
    /// <summary>
    /// an eventmanager class for synchronous intercomponent broadcasting
    /// </summary>
    public class EventManager
    {
        /// <summary>
        /// Event manager is a static twoway commumication between all 
        /// broadcaster and all subscribers.
        /// Usual architecture in smalltalk/objectworks is to use only
        /// provider->client relation, through protocol.
        /// No communication is allowed between peers.
        /// Here in .NET, event-delegate mechanism is a quite bad designed
        /// C++/streamsoft style event-notification, best suited for peer-to-peer.
        /// </summary>
        public EventManager()
        {
        }
        /// <summary>
        /// Shared event ids. Raised on every key-up in a workspace window (argument: KeyEventArgs).
        /// </summary>
        public const string EVENT_TOKEN_WSFORM_KEY_UP = "WSFormKeyUp";
        /// <summary>
        /// Raised with the new last-trade date and time; the same id the portfolio window listens on.
        /// </summary>
        public const string TIME_UPDATE_COMMAND = "UpdateLTDateTime";
        /// <summary>
        /// Raised with the token of the symbol the user picked.
        /// </summary>
        public const string Token = "SymbolSelected";
        /// <summary>
        /// Raised with a token so the symbol views show that symbol.
        /// </summary>
        public const string SelectedSymChange = "SymbolViewChanged";
        public const string NewsViewCommand = "NewsViewCommand";

        /// <summary>
        /// The text an event carries: its argument as a string, "" for none.
        /// </summary>
        public static string MessageData(object obj)
        {
            return obj == null ? "" : obj.ToString();
        }

        /// <summary>
        /// Maps a message id to one combined multicast delegate. It is static and unsynchronized,
        /// so it is meant for a single UI thread.
        /// </summary>
        private static System.Collections.Hashtable ht = new System.Collections.Hashtable();
        public static void Add(string id, CommandEventHandler handler)
        {
            // A missing key reads as null, so the first handler is stored on its own.
            CommandEventHandler eh = ht[id] as CommandEventHandler;

            if (eh == null)
                eh = handler;
            else
                eh += handler;

            ht[id] = eh;
        }
        public static void Remove(string id, CommandEventHandler handler)
        {
            CommandEventHandler eh = ht[id] as CommandEventHandler;

            if (eh == null)
                return;

            // Subtracting the last handler gives null, so the id is left mapped to null, and
            // Invoke treats that as no subscribers.
            eh = eh - handler;

            ht[id] = eh;
        }
        /// <summary>
        /// Runs subscribers synchronously in the order they subscribed. An exception from one stops
        /// the rest, and an id with no subscribers is ignored.
        /// </summary>
        public static void Invoke(string id, object obj)
        {
            CommandEventHandler handler = ht[id] as CommandEventHandler;

            if (handler == null)
                return;

            handler.Invoke(obj);
        }
        /// <summary>
        /// Drops every subscription, including those controls added in their constructors; they do
        /// not re-subscribe on their own.
        /// </summary>
        public static void ClearAllEvents()
        {
            ht.Clear();
        }
        /// <summary>
        /// for command eventhandling
        /// </summary>
        /// <param name="obj"></param>
        public delegate void CommandEventHandler(object obj);

    }
}
