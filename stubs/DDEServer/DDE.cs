// Stand-in for the DDE server that offers the program's live tables to Excel (topics such as
// "CarveOutput:Data", items "<topic>|<symbolId>"). It keeps the topics and items it is given and
// answers reads from them; it registers with no DDE manager and talks to no other program.
using System.Collections.Generic;

namespace DDEServer
{
    public static class DDE
    {
        static readonly object sync = new object();
        static readonly Dictionary<string, Dictionary<string, string>> topics = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>True once Init has run.</summary>
        public static bool Started { get; private set; }

        /// <summary>Starts the server (MainProg.Dproc calls it once at start).</summary>
        public static void Init()
        {
            lock (sync) Started = true;
        }

        /// <summary>Sets an item of a topic, creating the topic when new.</summary>
        public static void Set(string topic, string item, string value)
        {
            lock (sync)
            {
                Dictionary<string, string> items;
                if (!topics.TryGetValue(topic, out items)) topics[topic] = items = new Dictionary<string, string>();
                items[item] = value;
            }
        }

        /// <summary>The value last set for an item of a topic, or null.</summary>
        public static string Get(string topic, string item)
        {
            lock (sync)
            {
                Dictionary<string, string> items;
                string value;
                return topics.TryGetValue(topic, out items) && items.TryGetValue(item, out value) ? value : null;
            }
        }
    }
}
