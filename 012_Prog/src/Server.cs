/*
 * Declares twenty-four sealed classes that each expose an instance of themselves through a static
 * readonly captionDisposed field, and ServerServiceFileFactory keeps a second instance in line.
 * Most helpers here drive an AxStockChartX chart: toggling ThreeDStyle, setting a series weight,
 * adding a chart panel and appending a value to a named series; one more sets Control.Dock. They
 * pass their arguments straight through, keep nothing between calls and do not call each other, so
 * the chart's own state is the only thing that links them.
 */
namespace Prog {
	internal sealed class ServerCollectionFileFactory {
		/// <summary>
		/// Writes the flag straight to ThreeDStyle; how the chart looks with it on or off is
		/// decided inside the control.
		/// </summary>
		internal static void QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, bool value) { chart.ThreeDStyle = value; }
		/// <summary>
		/// Since the class is sealed, protected internal here is no wider than internal.
		/// </summary>
		protected internal static readonly ServerCollectionFileFactory captionDisposed = new ServerCollectionFileFactory();
	}

	internal sealed class ServerContextPartitionSite {
		protected internal static readonly ServerContextPartitionSite captionDisposed = new ServerContextPartitionSite();
	}

	internal sealed class ServerConverterFileFactory {
		/// <summary>
		/// Forwards the series name and weight to set_SeriesWeight, the accessor for the chart's
		/// indexed SeriesWeight property; the wrapper does no checking of either argument.
		/// </summary>
		internal static void QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, string series, int weight) { chart.set_SeriesWeight(series, weight); }
		protected internal static readonly ServerConverterFileFactory captionDisposed =
			new ServerConverterFileFactory();
	}

	internal sealed class ServerDesignerPartitionSite {
		protected internal static readonly ServerDesignerPartitionSite captionDisposed =
			new ServerDesignerPartitionSite();
	}

	internal sealed class ServerDictionaryFileFactory {
		internal static readonly ServerDictionaryFileFactory captionDisposed = new ServerDictionaryFileFactory();
	}

	internal sealed class ServerEditorFileFactory {
		protected internal static readonly ServerEditorFileFactory captionDisposed = new ServerEditorFileFactory();
	}

	internal sealed class ServerFileFactory {
		protected internal static readonly ServerFileFactory captionDisposed = new ServerFileFactory();
	}

	internal sealed class ServerHelperFileFactory {
		internal static readonly ServerHelperFileFactory captionDisposed = new ServerHelperFileFactory();
	}

	internal sealed class ServerInvokerFileFactory {
		/// <summary>
		/// Returns whatever int AddChartPanel gives back, unchanged and unchecked.
		/// </summary>
		internal static int QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart) { return chart.AddChartPanel(); }
		protected internal static readonly ServerInvokerFileFactory captionDisposed =
			new ServerInvokerFileFactory();
	}

	internal sealed class ServerLoaderFileFactory {
		internal static readonly ServerLoaderFileFactory captionDisposed = new ServerLoaderFileFactory();
	}

	internal sealed class ServerManagerFileFactory {
		protected internal static readonly ServerManagerFileFactory captionDisposed = new ServerManagerFileFactory();
	}

	internal sealed class ServerOptionsFileFactory {
		protected internal static readonly ServerOptionsFileFactory captionDisposed = new ServerOptionsFileFactory();
	}

	internal sealed class ServerProviderFileFactory {
		protected internal static readonly ServerProviderFileFactory captionDisposed =
			new ServerProviderFileFactory();
	}

	internal sealed class ServerQueueFileFactory {
		protected internal static readonly ServerQueueFileFactory captionDisposed = new ServerQueueFileFactory();
	}

	internal sealed class ServerResolverFileFactory {
		protected internal static readonly ServerResolverFileFactory captionDisposed =
			new ServerResolverFileFactory();
	}

	internal sealed class ServerScopeFileFactory {
		/// <summary>
		/// Passes series, jdate and value to AppendValue in that order; the two doubles are easy to
		/// swap at call sites, because both have the same type and the compiler cannot catch the
		/// mistake.
		/// </summary>
		internal static void QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, string series, double jdate, double value) { chart.AppendValue(series, jdate, value); }
		protected internal static readonly ServerScopeFileFactory captionDisposed = new ServerScopeFileFactory();
	}

	internal sealed class ServerServiceFileFactory {
		internal static readonly ServerServiceFileFactory captionDisposed = new ServerServiceFileFactory();
		/// <summary>
		/// A second instance, distinct from captionDisposed because each field runs its own new.
		/// </summary>
		protected internal static readonly ServerServiceFileFactory line = new ServerServiceFileFactory();
	}

	internal sealed class ServerSetPartitionSite {
		protected internal static readonly ServerSetPartitionSite captionDisposed = new ServerSetPartitionSite();
	}

	internal sealed class ServerSettingsFileFactory {
		protected internal static readonly ServerSettingsFileFactory captionDisposed = new ServerSettingsFileFactory();
	}

	internal sealed class ServerSiteFileFactory {
		protected internal static readonly ServerSiteFileFactory captionDisposed = new ServerSiteFileFactory();
	}

	internal sealed class ServerStackPartitionSite {
		protected internal static readonly ServerStackPartitionSite captionDisposed =
			new ServerStackPartitionSite();
	}

	/// <summary>
	/// Its helper replaces any earlier docking: for example, DockStyle.Fill makes the control take
	/// the parent's remaining client area, and DockStyle.None returns it to its own location and
	/// size.
	/// </summary>
	internal sealed class ServerTokenPartitionSite {
		protected internal static readonly ServerTokenPartitionSite captionDisposed = new ServerTokenPartitionSite();
		/// <summary>Docks a control (Control.Dock).</summary>
		internal static void QuoteMenuItem(System.Windows.Forms.Control c, System.Windows.Forms.DockStyle dock) { c.Dock = dock; }
	}

	internal sealed class ServerTreeFileFactory {
		protected internal static readonly ServerTreeFileFactory captionDisposed = new ServerTreeFileFactory();
	}

	internal sealed class ServerTypeFileFactory {
		protected internal static readonly ServerTypeFileFactory captionDisposed = new ServerTypeFileFactory();
	}
}
