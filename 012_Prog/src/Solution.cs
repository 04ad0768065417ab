/*
 * Declares twenty-one sealed classes, each storing an instance of itself in a static readonly
 * field named captionDisposed. The only behavior beyond that is SolutionQueueFileFactory's helper,
 * which compares two TimeSpan values. None of the classes refers to another or shares state, so
 * they can be loaded and used in any order.
 */
using System.Windows.Forms;

namespace Prog {
	internal sealed class SolutionAttributeFileFactory {
		/// <summary>
		/// Set by the type's static initialization before the first read and never reassigned,
		/// since readonly allows assignment only there.
		/// </summary>
		internal static readonly SolutionAttributeFileFactory captionDisposed = new SolutionAttributeFileFactory();
	}

	internal sealed class SolutionCollectionFileFactory {
		internal static readonly SolutionCollectionFileFactory captionDisposed =
			new SolutionCollectionFileFactory();
	}

	internal sealed class SolutionContextPartitionSite {
		/// <summary>
		/// The class is sealed, so no subclass can use the protected part of protected internal;
		/// access is effectively internal.
		/// </summary>
		protected internal static readonly SolutionContextPartitionSite captionDisposed =
			new SolutionContextPartitionSite();
	}
	
	internal sealed class SolutionConverterPartitionSite {
		protected internal static readonly SolutionConverterPartitionSite captionDisposed =
			new SolutionConverterPartitionSite();
	}

	internal sealed class SolutionDesignerFileFactory {
		internal static readonly SolutionDesignerFileFactory captionDisposed = new SolutionDesignerFileFactory();
	}
	
	internal sealed class SolutionDictionaryPartitionSite {
		/// <summary>
		/// Readers on any thread get the same instance, because the runtime runs a type's static
		/// initialization only once.
		/// </summary>
		internal static readonly SolutionDictionaryPartitionSite captionDisposed =
			new SolutionDictionaryPartitionSite();
	}

	internal sealed class SolutionEventArgsFileFactory {
		internal static readonly SolutionEventArgsFileFactory captionDisposed = new SolutionEventArgsFileFactory();
	}

	internal sealed class SolutionHelperFileFactory {
		internal static readonly SolutionHelperFileFactory captionDisposed = new SolutionHelperFileFactory();
	}

	internal sealed class SolutionLayoutFileFactory {
		protected internal static readonly SolutionLayoutFileFactory captionDisposed = new SolutionLayoutFileFactory();
	}

	internal sealed class SolutionListFileFactory {
		internal static readonly SolutionListFileFactory captionDisposed = new SolutionListFileFactory();
	}

	internal sealed class SolutionLoaderFileFactory {
		protected internal static readonly SolutionLoaderFileFactory captionDisposed = new SolutionLoaderFileFactory();
	}

	internal sealed class SolutionOptionsFileFactory {
		internal static readonly SolutionOptionsFileFactory captionDisposed = new SolutionOptionsFileFactory();
	}
	
	internal sealed class SolutionProviderFileFactory {
		protected internal static readonly SolutionProviderFileFactory captionDisposed =
			new SolutionProviderFileFactory();
	}
	
	/// <summary>
	/// Its helper compares tick counts, so equal spans give true: five minutes against five minutes
	/// is true, four against five is false, and any non-negative span against TimeSpan.Zero is
	/// true.
	/// </summary>
	internal sealed class SolutionQueueFileFactory {
		internal static readonly SolutionQueueFileFactory captionDisposed = new SolutionQueueFileFactory();
		/// <summary>Whether a time is at or after another (TimeSpan &gt;=).</summary>
		internal static bool QuoteMenuItem(System.TimeSpan a, System.TimeSpan b) { return a >= b; }
	}
	
	internal sealed class SolutionResolverFileFactory {
		protected internal static readonly SolutionResolverFileFactory captionDisposed =
			new SolutionResolverFileFactory();
	}

	internal sealed class SolutionSetPartitionSite {
		protected internal static readonly SolutionSetPartitionSite captionDisposed = new SolutionSetPartitionSite();
	}
		
	internal sealed class SolutionSettingsFileFactory {
		/// <summary>
		/// The implicit public constructor still lets code in the assembly create more instances,
		/// so this field holds one instance, not necessarily the only one.
		/// </summary>
		protected internal static readonly SolutionSettingsFileFactory captionDisposed =
			new SolutionSettingsFileFactory();
	}

	internal sealed class SolutionSitePartitionSite {
		internal static readonly SolutionSitePartitionSite captionDisposed = new SolutionSitePartitionSite();
	}

	internal sealed class SolutionStreamPartitionSite {
		protected internal static readonly SolutionStreamPartitionSite captionDisposed =
			new SolutionStreamPartitionSite();
	}

	internal sealed class SolutionTablePartitionSite {
		protected internal static readonly SolutionTablePartitionSite captionDisposed =
			new SolutionTablePartitionSite();
	}
	
	internal sealed class SolutionTypeFileFactory {
		protected internal static readonly SolutionTypeFileFactory captionDisposed = new SolutionTypeFileFactory();
	}
}
