using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The backlog-trade windows open per symbol token, with the service-plan level and the
    /// symbols that plan configures (both from the feature answer): at level 3 and above only
    /// configured symbols may be opened.
    /// </summary>
    public class TBStructs : Dictionary<int, TBStruct>
    {
        private readonly HashSet<int> _configured = new HashSet<int>();

        public int SpLevel { get; set; }

        public bool IsConfiguredSymbol(int token)
        {
            return _configured.Contains(token);
        }

        internal void SetConfigured(IEnumerable<int> tokens)
        {
            _configured.Clear();
            _configured.UnionWith(tokens);
        }
    }
}
