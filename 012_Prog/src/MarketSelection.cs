/*
 * Holds a market id and optional target type as an event source whose signature carries only the
 * id, so rebuilding from a signature restores the id alone.
 */
using Core;

namespace Prog {
    public class MarketSelection : IEventSource {
        private readonly int marketid;
        private readonly string targetType;
        public MarketSelection(int mid, string type) {
            marketid = mid;
            targetType = type;
        }
        public MarketSelection(int mid) {
            marketid = mid;
        }
        public MarketSelection() {

        }
        public int MarketId { get { return marketid; } }
        public string TargetType { get { return targetType; } }
        public string EventSignature() {
            // Market 7 gives "MarketSelection|#|7"; the target type is left out.
            return "MarketSelection" + "|" + '#' + "|" + marketid;
        }

        public IEventSource NewInstance(string sig) {
            // Uses the id-only constructor, so TargetType comes back null.
            return new MarketSelection(sig.Int());
        }

        public static MarketSelection New(int mid, string type) { return new MarketSelection(mid, type); }
    }
}
