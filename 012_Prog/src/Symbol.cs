/*
 * Declares twenty-three sealed classes that each keep an instance of themselves in a static
 * readonly captionDisposed field, and SymbolStreamPartitionSite holds a second one in line. Three
 * helpers do the work here: formatting a DateTime with a format string, trying to parse an int,
 * and setting the last value of a named series on an AxStockChartX chart. Each acts only on its
 * arguments and none stores state, so the order of use is up to the caller.
 */
namespace Prog {
	internal sealed class SymbolAttributeFileFactory {
		/// <summary>
		/// The class is sealed, so protected internal here is effectively internal.
		/// </summary>
		protected internal static readonly SymbolAttributeFileFactory captionDisposed =
			new SymbolAttributeFileFactory();
	}

	internal sealed class SymbolDesignerPartitionSite {
		/// <summary>
		/// Formats with the current culture: the pattern "HH:mm" turns half past two in the
		/// afternoon into "14:30", a null or empty format falls back to the general "G" pattern,
		/// and an unknown single-letter format throws FormatException.
		/// </summary>
		internal static string QuoteMenuItem(ref System.DateTime date, string format) { return date.ToString(format); }
		internal static readonly SymbolDesignerPartitionSite captionDisposed = new SymbolDesignerPartitionSite();
	}

	internal sealed class SymbolDictionaryPartitionSite {
		internal static readonly SymbolDictionaryPartitionSite captionDisposed = new SymbolDictionaryPartitionSite();
	}

	internal sealed class SymbolFactoryFileFactory {
		protected internal static readonly SymbolFactoryFileFactory captionDisposed = new SymbolFactoryFileFactory();
	}

	internal sealed class SymbolFileFactory {
		protected internal static readonly SymbolFileFactory captionDisposed = new SymbolFileFactory();
	}

	internal sealed class SymbolInfoFileFactory {
		protected internal static readonly SymbolInfoFileFactory captionDisposed = new SymbolInfoFileFactory();
	}

	internal sealed class SymbolInvokerFileFactory {
		protected internal static readonly SymbolInvokerFileFactory captionDisposed =
			new SymbolInvokerFileFactory();
	}

	internal sealed class SymbolLayoutFileFactory {
		protected internal static readonly SymbolLayoutFileFactory captionDisposed = new SymbolLayoutFileFactory();
	}

	internal sealed class SymbolListPartitionSite {
		protected internal static readonly SymbolListPartitionSite captionDisposed = new SymbolListPartitionSite();
	}

	internal sealed class SymbolLoaderFileFactory {
		protected internal static readonly SymbolLoaderFileFactory captionDisposed = new SymbolLoaderFileFactory();
	}

	internal sealed class SymbolManagerFileFactory {
		protected internal static readonly SymbolManagerFileFactory captionDisposed = new SymbolManagerFileFactory();
	}

	internal sealed class SymbolOptionsFileFactory {
		protected internal static readonly SymbolOptionsFileFactory captionDisposed = new SymbolOptionsFileFactory();
	}

	internal sealed class SymbolProviderFileFactory {
		protected internal static readonly SymbolProviderFileFactory captionDisposed =
			new SymbolProviderFileFactory();
	}

	internal sealed class SymbolResolverFileFactory {
		internal static readonly SymbolResolverFileFactory captionDisposed = new SymbolResolverFileFactory();
	}

	internal sealed class SymbolSerializerFileFactory {
		protected internal static readonly SymbolSerializerFileFactory captionDisposed =
			new SymbolSerializerFileFactory();
	}

	/// <summary>
	/// Its helper never throws for bad text: "17" returns true with 17, while "x" or null returns
	/// false and sets the out value to 0.
	/// </summary>
	internal sealed class SymbolSetPartitionSite {
		internal static readonly SymbolSetPartitionSite captionDisposed = new SymbolSetPartitionSite();
		/// <summary>Parses a whole number (int.TryParse).</summary>
		internal static bool QuoteMenuItem(string s, out int value) { return int.TryParse(s, out value); }
	}

	internal sealed class SymbolSitePartitionSite {
		protected internal static readonly SymbolSitePartitionSite captionDisposed = new SymbolSitePartitionSite();
	}

	internal sealed class SymbolStackFileFactory {
		internal static readonly SymbolStackFileFactory captionDisposed = new SymbolStackFileFactory();
	}

	internal sealed class SymbolStreamPartitionSite {
		protected internal static readonly SymbolStreamPartitionSite captionDisposed = new SymbolStreamPartitionSite();
		/// <summary>
		/// Built by its own new, so it differs by reference from captionDisposed.
		/// </summary>
		internal static readonly SymbolStreamPartitionSite line = new SymbolStreamPartitionSite();
	}

	internal sealed class SymbolTableFileFactory {
		internal static readonly SymbolTableFileFactory captionDisposed = new SymbolTableFileFactory();
	}
	
	internal sealed class SymbolTokenFileFactory {
		protected internal static readonly SymbolTokenFileFactory captionDisposed = new SymbolTokenFileFactory();
	}

	internal sealed class SymbolTreeFileFactory {
		/// <summary>
		/// Passes the series name and value unchanged to SetSeriesLastValue and returns nothing, so
		/// any result or failure comes from the chart control itself.
		/// </summary>
		internal static void QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, string series, double value) { chart.SetSeriesLastValue(series, value); }
		protected internal static readonly SymbolTreeFileFactory captionDisposed = new SymbolTreeFileFactory();
	}

	internal sealed class SymbolTypeFileFactory {
		protected internal static readonly SymbolTypeFileFactory captionDisposed = new SymbolTypeFileFactory();
	}
}
