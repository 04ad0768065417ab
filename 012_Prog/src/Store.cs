/*
 * Declares twenty-seven sealed classes, each with a static readonly captionDisposed field holding
 * an instance of itself; StoreDictionaryPartitionSite and StoreSetPartitionSite also hold a second
 * instance in line. StoreSetPartitionSite posts a delegate to a control's UI thread through
 * Control.BeginInvoke, and StoreSettingsPartitionSite adds a ColumnStyle to a TableLayoutPanel's
 * column style collection. The posting helpers return at once while the delegate runs later on the
 * control's thread, so a caller that relies on the delegate's effects must wait on the returned
 * IAsyncResult or call EndInvoke.
 */
namespace Prog {
	internal sealed class StoreAttributeFileFactory {
		/// <summary>
		/// Sealed, so no subclass can use the protected half of protected internal; access works as
		/// internal.
		/// </summary>
		protected internal static readonly StoreAttributeFileFactory captionDisposed = new StoreAttributeFileFactory();
	}

	internal sealed class StoreCollectionPartitionSite {
		protected internal static readonly StoreCollectionPartitionSite captionDisposed =
			new StoreCollectionPartitionSite();
	}
	
	internal sealed class StoreConverterFileFactory {
		protected internal static readonly StoreConverterFileFactory captionDisposed = new StoreConverterFileFactory();
	}

	internal sealed class StoreDictionaryPartitionSite {
		internal static readonly StoreDictionaryPartitionSite captionDisposed = new StoreDictionaryPartitionSite();
		/// <summary>
		/// A separate object from captionDisposed, so comparing the two fields by reference gives
		/// false.
		/// </summary>
		protected internal static readonly StoreDictionaryPartitionSite line = new StoreDictionaryPartitionSite();
	}

	internal sealed class StoreFactoryFileFactory {
		internal static readonly StoreFactoryFileFactory captionDisposed = new StoreFactoryFileFactory();
	}

	internal sealed class StoreHelperPartitionSite {
		internal static readonly StoreHelperPartitionSite captionDisposed = new StoreHelperPartitionSite();
	}

	internal sealed class StoreInfoFileFactory {
		protected internal static readonly StoreInfoFileFactory captionDisposed = new StoreInfoFileFactory();
	}

	internal sealed class StoreInvokerFileFactory {
		protected internal static readonly StoreInvokerFileFactory captionDisposed = new StoreInvokerFileFactory();
	}

	internal sealed class StoreListPartitionSite {
		internal static readonly StoreListPartitionSite captionDisposed = new StoreListPartitionSite();
	}

	internal sealed class StoreLoaderPartitionSite {
		internal static readonly StoreLoaderPartitionSite captionDisposed = new StoreLoaderPartitionSite();
	}

	internal sealed class StoreManagerPartitionSite {
		protected internal static readonly StoreManagerPartitionSite captionDisposed = new StoreManagerPartitionSite();
	}

	internal sealed class StoreOptionsPartitionSite {
		protected internal static readonly StoreOptionsPartitionSite captionDisposed = new StoreOptionsPartitionSite();
	}

	internal sealed class StorePartitionSite {
		/// <summary>
		/// Initialized once by static initialization, then fixed by readonly.
		/// </summary>
		internal static readonly StorePartitionSite captionDisposed = new StorePartitionSite();
	}

	internal sealed class StoreProviderFileFactory {
		protected internal static readonly StoreProviderFileFactory captionDisposed = new StoreProviderFileFactory();
	}

	internal sealed class StoreQueueFileFactory {
		protected internal static readonly StoreQueueFileFactory captionDisposed = new StoreQueueFileFactory();
	}

	internal sealed class StoreResolverFileFactory {
		protected internal static readonly StoreResolverFileFactory captionDisposed = new StoreResolverFileFactory();
	}

	internal sealed class StoreScopeFileFactory {
		protected internal static readonly StoreScopeFileFactory captionDisposed = new StoreScopeFileFactory();
	}
	
	internal sealed class StoreSerializerFileFactory {
		protected internal static readonly StoreSerializerFileFactory captionDisposed =
			new StoreSerializerFileFactory();
	}
	
	internal sealed class StoreServicePartitionSite {
		protected internal static readonly StoreServicePartitionSite captionDisposed = new StoreServicePartitionSite();
	}

	internal sealed class StoreSetPartitionSite {
		internal static readonly StoreSetPartitionSite captionDisposed = new StoreSetPartitionSite();
		/// <summary>
		/// Distinct from captionDisposed, since each field was given its own new instance.
		/// </summary>
		protected internal static readonly StoreSetPartitionSite line = new StoreSetPartitionSite();
		/// <summary>Runs a call on a control's thread (Control.BeginInvoke): QuoteMenuItem on the window, CheckAssembly on a child control.</summary>
		internal static System.IAsyncResult QuoteMenuItem(System.Windows.Forms.Control c, System.Delegate method) { return c.BeginInvoke(method); }
		/// <summary>
		/// Same body as QuoteMenuItem: BeginInvoke is given no arguments for the delegate, so pass
		/// one that takes no parameters, and the control's window handle must already exist or the
		/// call throws InvalidOperationException.
		/// </summary>
		internal static System.IAsyncResult CheckAssembly(System.Windows.Forms.Control c, System.Delegate method) { return c.BeginInvoke(method); }
	}

	/// <summary>
	/// Its helper returns the position of the new style in the collection: on an empty collection
	/// the first call returns 0 and the next returns 1.
	/// </summary>
	internal sealed class StoreSettingsPartitionSite {
		protected internal static readonly StoreSettingsPartitionSite captionDisposed = new StoreSettingsPartitionSite();
		/// <summary>Adds a column style (TableLayoutColumnStyleCollection.Add).</summary>
		internal static int QuoteMenuItem(System.Windows.Forms.TableLayoutColumnStyleCollection styles, System.Windows.Forms.ColumnStyle style) { return styles.Add(style); }
	}
	
	internal sealed class StoreSiteFileFactory {
		protected internal static readonly StoreSiteFileFactory captionDisposed = new StoreSiteFileFactory();
	}

	internal sealed class StoreStackPartitionSite {
		protected internal static readonly StoreStackPartitionSite captionDisposed = new StoreStackPartitionSite();
	}

	internal sealed class StoreStreamFileFactory {
		protected internal static readonly StoreStreamFileFactory captionDisposed = new StoreStreamFileFactory();
	}

	internal sealed class StoreTableFileFactory {
		internal static readonly StoreTableFileFactory captionDisposed = new StoreTableFileFactory();
	}

	internal sealed class StoreTokenPartitionSite {
		protected internal static readonly StoreTokenPartitionSite captionDisposed = new StoreTokenPartitionSite();
	}

	/// <summary>
	/// Every read of this field returns the same object, set up during static initialization.
	/// </summary>
	internal sealed class StoreTreePartitionSite {
		internal static readonly StoreTreePartitionSite captionDisposed = new StoreTreePartitionSite();
	}
}
