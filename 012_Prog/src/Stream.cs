/*
 * Declares twenty-six sealed classes, each with a static readonly captionDisposed field of its own
 * type; none of these fields has an initializer, so each holds null. Three classes add static
 * helpers: setting a series color on an AxStockChartX chart, joining an array of strings, and
 * reading the id from a Windows Forms Message. The helpers work only on their arguments and do not
 * read the null fields, so they behave the same in any order.
 */
namespace Prog {
	internal sealed class StreamAttributeFileFactory {
		/// <summary>
		/// There is no initializer and no static constructor, and readonly bars assignment anywhere
		/// else, so this field reads as null; dereferencing it throws NullReferenceException.
		/// </summary>
		protected internal static readonly StreamAttributeFileFactory captionDisposed;
	}

	internal sealed class StreamCollectionFileFactory {
		/// <summary>
		/// Forwards the series name and the color value unchanged to set_SeriesColor, the accessor
		/// for the chart's indexed SeriesColor property; no conversion of the uint is done here.
		/// </summary>
		internal static void QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, string series, uint color) { chart.set_SeriesColor(series, color); }
		protected internal static readonly StreamCollectionFileFactory captionDisposed;
	}

	internal sealed class StreamDesignerFileFactory {
		protected internal static readonly StreamDesignerFileFactory captionDisposed;
	}

	internal sealed class StreamDictionaryPartitionSite {
		protected internal static readonly StreamDictionaryPartitionSite captionDisposed;
	}

	internal sealed class StreamEditorFileFactory {
		internal static readonly StreamEditorFileFactory captionDisposed;
	}

	internal sealed class StreamEventArgsFileFactory {
		internal static readonly StreamEventArgsFileFactory captionDisposed;
	}

	internal sealed class StreamFileFactory {
		protected internal static readonly StreamFileFactory captionDisposed;
	}

	internal sealed class StreamHelperFileFactory {
		protected internal static readonly StreamHelperFileFactory captionDisposed;
	}

	internal sealed class StreamInvokerFileFactory {
		internal static readonly StreamInvokerFileFactory captionDisposed;
	}

	internal sealed class StreamLayoutFileFactory {
		internal static readonly StreamLayoutFileFactory captionDisposed;
	}

	internal sealed class StreamListPartitionSite {
		protected internal static readonly StreamListPartitionSite captionDisposed;
	}

	/// <summary>
	/// Its helper treats null entries as empty, so {"a", null, "b"} joins to "ab" and an empty
	/// array gives an empty string, but a null array throws ArgumentNullException.
	/// </summary>
	internal sealed class StreamLoaderPartitionSite {
		internal static readonly StreamLoaderPartitionSite captionDisposed;
		/// <summary>Joins the parts into one string (string.Concat).</summary>
		internal static string QuoteMenuItem(string[] parts) { return string.Concat(parts); }
	}

	internal sealed class StreamManagerPartitionSite {
		protected internal static readonly StreamManagerPartitionSite captionDisposed;
	}

	internal sealed class StreamOptionsFileFactory {
		protected internal static readonly StreamOptionsFileFactory captionDisposed;
	}

	internal sealed class StreamQueueFileFactory {
		protected internal static readonly StreamQueueFileFactory captionDisposed;
	}

	internal sealed class StreamResolverPartitionSite {
		internal static readonly StreamResolverPartitionSite captionDisposed;
	}

	internal sealed class StreamScopeFileFactory {
		protected internal static readonly StreamScopeFileFactory captionDisposed;
	}

	internal sealed class StreamServicePartitionSite {
		protected internal static readonly StreamServicePartitionSite captionDisposed;
	}

	internal sealed class StreamSetFileFactory {
		protected internal static readonly StreamSetFileFactory captionDisposed;
	}

	internal sealed class StreamSettingsPartitionSite {
		protected internal static readonly StreamSettingsPartitionSite captionDisposed;
	}

	internal sealed class StreamSiteFileFactory {
		protected internal static readonly StreamSiteFileFactory captionDisposed;
	}

	internal sealed class StreamStreamPartitionSite {
		internal static readonly StreamStreamPartitionSite captionDisposed;
	}

	/// <summary>
	/// Its helper takes the message by ref and only reads Msg from it, leaving the message
	/// unchanged for the caller.
	/// </summary>
	internal sealed class StreamTablePartitionSite {
		internal static readonly StreamTablePartitionSite captionDisposed;
		/// <summary>The message id of a window message.</summary>
		internal static int QuoteMenuItem(ref System.Windows.Forms.Message m) { return m.Msg; }
	}

	internal sealed class StreamTokenFileFactory {
		internal static readonly StreamTokenFileFactory captionDisposed;
	}

	internal sealed class StreamTreeFileFactory {
		protected internal static readonly StreamTreeFileFactory captionDisposed;
	}

	internal sealed class StreamTypeFileFactory {
		internal static readonly StreamTypeFileFactory captionDisposed;
	}
}
