namespace Prog {
    /// <summary>
    /// The entry at an index of a price-change list.
    /// </summary>
    internal sealed class ActionTypeFileFactory {
        internal static float QuoteMenuItem(System.Collections.Generic.List<float> list, int index) { return list[index]; }
    }
}
