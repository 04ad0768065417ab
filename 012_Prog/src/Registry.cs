/*
 * Declares twenty-two sealed classes, each of which stores an instance of itself in a static
 * readonly field called captionDisposed. RegistryConverterPartitionSite keeps a second instance in
 * line and returns an object's runtime type; RegistryInvokerPartitionSite sets a tool strip item's
 * tooltip text, and RegistrySiteFileFactory switches the RealTime property of an AxStockChartX
 * chart. Each helper is a single assignment or call on its arguments, with no state shared between
 * classes and no required call order.
 */
namespace Prog {
	internal sealed class RegistryAttributeFileFactory {
		/// <summary>
		/// The protected part of protected internal adds no access beyond internal on a sealed
		/// class, since no subclass can exist.
		/// </summary>
		protected internal static readonly RegistryAttributeFileFactory captionDisposed =
			new RegistryAttributeFileFactory();
	}

	internal sealed class RegistryContextFileFactory {
		protected internal static readonly RegistryContextFileFactory captionDisposed =
			new RegistryContextFileFactory();
	}

	/// <summary>
	/// Its helper returns the runtime type, not the declared one: an int passed as object comes
	/// back as System.Int32, and a null argument throws NullReferenceException.
	/// </summary>
	internal sealed class RegistryConverterPartitionSite {
        protected internal static readonly RegistryConverterPartitionSite captionDisposed =
            new RegistryConverterPartitionSite();
        /// <summary>
        /// Created by its own new, separately from captionDisposed, so the two fields hold
        /// different objects of the same type.
        /// </summary>
        internal static readonly RegistryConverterPartitionSite line = new RegistryConverterPartitionSite();
		/// <summary>The type of an object (GetType).</summary>
		internal static System.Type CheckAssembly(object o) { return o.GetType(); }
	}

	internal sealed class RegistryEventArgsFileFactory {
		protected internal static readonly RegistryEventArgsFileFactory captionDisposed =
			new RegistryEventArgsFileFactory();
	}

	internal sealed class RegistryFactoryFileFactory {
		internal static readonly RegistryFactoryFileFactory captionDisposed = new RegistryFactoryFileFactory();
	}

	internal sealed class RegistryInvokerPartitionSite {
		/// <summary>
		/// Assigns the text exactly as given, with no trimming or checks; a null item throws
		/// NullReferenceException before anything is set.
		/// </summary>
		internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, string text) { item.ToolTipText = text; }
		protected internal static readonly RegistryInvokerPartitionSite captionDisposed =
			new RegistryInvokerPartitionSite();
	}

	internal sealed class RegistryLayoutFileFactory {
		protected internal static readonly RegistryLayoutFileFactory captionDisposed = new RegistryLayoutFileFactory();
	}

	internal sealed class RegistryListFileFactory {
		protected internal static readonly RegistryListFileFactory captionDisposed = new RegistryListFileFactory();
	}

	internal sealed class RegistryManagerPartitionSite {
		protected internal static readonly RegistryManagerPartitionSite captionDisposed =
			new RegistryManagerPartitionSite();
	}

	internal sealed class RegistryOptionsPartitionSite {
		protected internal static readonly RegistryOptionsPartitionSite captionDisposed =
			new RegistryOptionsPartitionSite();
	}

	internal sealed class RegistryProviderPartitionSite {
		/// <summary>
		/// Initialized once, before the field is first read; after that, every read returns the
		/// same reference.
		/// </summary>
		internal static readonly RegistryProviderPartitionSite captionDisposed = new RegistryProviderPartitionSite();
	}

	internal sealed class RegistryQueuePartitionSite {
		protected internal static readonly RegistryQueuePartitionSite captionDisposed = new RegistryQueuePartitionSite();
	}

	internal sealed class RegistryScopePartitionSite {
		protected internal static readonly RegistryScopePartitionSite captionDisposed = new RegistryScopePartitionSite();
	}

	internal sealed class RegistrySerializerFileFactory {
		protected internal static readonly RegistrySerializerFileFactory captionDisposed =
			new RegistrySerializerFileFactory();
	}

	internal sealed class RegistryServicePartitionSite {
		protected internal static readonly RegistryServicePartitionSite captionDisposed =
			new RegistryServicePartitionSite();
	}

	internal sealed class RegistrySetFileFactory {
		internal static readonly RegistrySetFileFactory captionDisposed = new RegistrySetFileFactory();
	}
	
	internal sealed class RegistrySiteFileFactory {
		/// <summary>
		/// Forwards the flag straight to the chart's RealTime property; any effect on how the chart
		/// redraws or takes in data is decided inside the control.
		/// </summary>
		internal static void QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, bool realTime) { chart.RealTime = realTime; }
		protected internal static readonly RegistrySiteFileFactory captionDisposed = new RegistrySiteFileFactory();
	}
	
	internal sealed class RegistryStreamFileFactory {
		protected internal static readonly RegistryStreamFileFactory captionDisposed = new RegistryStreamFileFactory();
	}

	internal sealed class RegistryTableFileFactory {
		protected internal static readonly RegistryTableFileFactory captionDisposed = new RegistryTableFileFactory();
	}

	internal sealed class RegistryTokenPartitionSite {
		protected internal static readonly RegistryTokenPartitionSite captionDisposed = new RegistryTokenPartitionSite();
	}

	internal sealed class RegistryTreeFileFactory {
		internal static readonly RegistryTreeFileFactory captionDisposed = new RegistryTreeFileFactory();
	}

	internal sealed class RegistryTypeFileFactory {
		protected internal static readonly RegistryTypeFileFactory captionDisposed = new RegistryTypeFileFactory();
	}
}
