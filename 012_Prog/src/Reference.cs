/*
 * Declares twenty-five sealed classes that each keep an instance of themselves in a static
 * readonly captionDisposed field; ReferenceSitePartitionSite also keeps a second, separate
 * instance in a field named line. Two classes carry a static helper: one compares two TimeSpan
 * values, the other reads the pixel height of an AxStockChartX chart control. The helpers touch
 * only their arguments and no shared state, so calls may come in any order and from any class in
 * the assembly.
 */
namespace Prog {
    internal sealed class ReferenceAttributePartitionSite {
        internal static readonly ReferenceAttributePartitionSite captionDisposed = new ReferenceAttributePartitionSite();
    }
    internal sealed class ReferenceContextPartitionSite {
        /// <summary>
        /// Because the class is sealed, no type can derive from it, so protected internal here
        /// grants exactly the access that internal would.
        /// </summary>
        protected internal static readonly ReferenceContextPartitionSite captionDisposed =
            new ReferenceContextPartitionSite();
    }
	
    internal sealed class ReferenceDesignerFileFactory {
        internal static readonly ReferenceDesignerFileFactory captionDisposed = new ReferenceDesignerFileFactory();
    }
					
    internal sealed class ReferenceDictionaryFileFactory {
        protected internal static readonly ReferenceDictionaryFileFactory captionDisposed =
            new ReferenceDictionaryFileFactory();
    }
	
    internal sealed class ReferenceEventArgsPartitionSite {
        protected internal static readonly ReferenceEventArgsPartitionSite captionDisposed =
            new ReferenceEventArgsPartitionSite();
    }
											
	internal sealed class ReferenceFactoryPartitionSite {
        protected internal static readonly ReferenceFactoryPartitionSite captionDisposed =
            new ReferenceFactoryPartitionSite();
    }

    internal sealed class ReferenceFileFactory {
        /// <summary>
        /// Set once during the type's static initialization; readonly stops any later assignment,
        /// though the implicit constructor still lets code in the assembly create further
        /// instances.
        /// </summary>
        internal static readonly ReferenceFileFactory captionDisposed = new ReferenceFileFactory();
    }

    internal sealed class ReferenceHelperFileFactory {
        internal static readonly ReferenceHelperFileFactory captionDisposed = new ReferenceHelperFileFactory();
    }

    internal sealed class ReferenceInfoFileFactory {
        internal static readonly ReferenceInfoFileFactory captionDisposed = new ReferenceInfoFileFactory();
    }
    internal sealed class ReferenceInvokerPartitionSite {
        protected internal static readonly ReferenceInvokerPartitionSite captionDisposed =
            new ReferenceInvokerPartitionSite();
    }

    internal sealed class ReferenceLayoutFileFactory {
        internal static readonly ReferenceLayoutFileFactory captionDisposed = new ReferenceLayoutFileFactory();
    }
    internal sealed class ReferenceListFileFactory {
        protected internal static readonly ReferenceListFileFactory captionDisposed = new ReferenceListFileFactory();
    }

    internal sealed class ReferenceLoaderFileFactory {
        internal static readonly ReferenceLoaderFileFactory captionDisposed = new ReferenceLoaderFileFactory();
    }
	
    internal sealed class ReferenceManagerFileFactory {
        internal static readonly ReferenceManagerFileFactory captionDisposed = new ReferenceManagerFileFactory();
    }
	
    internal sealed class ReferenceProviderFileFactory {
        protected internal static readonly ReferenceProviderFileFactory captionDisposed =
            new ReferenceProviderFileFactory();
    }
	
    internal sealed class ReferenceQueueFileFactory {
        protected internal static readonly ReferenceQueueFileFactory captionDisposed = new ReferenceQueueFileFactory();
    }

    internal sealed class ReferenceResolverPartitionSite {
        protected internal static readonly ReferenceResolverPartitionSite captionDisposed =
            new ReferenceResolverPartitionSite();
    }
    internal sealed class ReferenceSerializerPartitionSite {
        internal static readonly ReferenceSerializerPartitionSite captionDisposed =
            new ReferenceSerializerPartitionSite();
    }

    internal sealed class ReferenceServiceFileFactory {
        protected internal static readonly ReferenceServiceFileFactory captionDisposed = new ReferenceServiceFileFactory();
    }

    /// <summary>
    /// Its helper compares tick counts: five minutes against five minutes yields true, six against
    /// five yields false, and negative spans compare by their signed value, so minus one minute is
    /// at or before zero.
    /// </summary>
    internal sealed class ReferenceSetFileFactory {
        internal static readonly ReferenceSetFileFactory captionDisposed = new ReferenceSetFileFactory();
        /// <summary>Whether a time is at or before another (TimeSpan &lt;=).</summary>
        internal static bool QuoteMenuItem(System.TimeSpan a, System.TimeSpan b) { return a <= b; }
    }

    internal sealed class ReferenceSettingsFileFactory {
        protected internal static readonly ReferenceSettingsFileFactory captionDisposed =
            new ReferenceSettingsFileFactory();
    }
    internal sealed class ReferenceSitePartitionSite {
        /// <summary>
        /// Returns the control's current Height in pixels, which the chart control inherits through
        /// AxHost from Control; each call reads the value at that moment, so a call after a resize
        /// or a dock change sees the new size.
        /// </summary>
        internal static int CheckAssembly(AxSTOCKCHARTXLib.AxStockChartX chart) { return chart.Height; }
        internal static readonly ReferenceSitePartitionSite captionDisposed = new ReferenceSitePartitionSite();
        /// <summary>
        /// A distinct object from captionDisposed: each initializer runs new once, so the two
        /// fields never refer to the same instance, and a reference comparison between them yields
        /// false.
        /// </summary>
        protected internal static readonly ReferenceSitePartitionSite line = new ReferenceSitePartitionSite();
    }

    internal sealed class ReferenceTablePartitionSite {
        internal static readonly ReferenceTablePartitionSite captionDisposed = new ReferenceTablePartitionSite();
    }
    internal sealed class ReferenceTreeFileFactory {
        internal static readonly ReferenceTreeFileFactory captionDisposed = new ReferenceTreeFileFactory();
    }

    internal sealed class ReferenceTypeFileFactory {
        protected internal static readonly ReferenceTypeFileFactory captionDisposed = new ReferenceTypeFileFactory();
    }
}
