/*
 * Declares twenty-five sealed classes that keep an instance of themselves in a static readonly
 * captionDisposed field; ResourceDesignerFileFactory and ResourceEditorPartitionSite also keep a
 * separate second instance in a field named line. ResourceStreamPartitionSite and
 * ResourceTokenPartitionSite each add a helper that writes one property of a Windows Forms
 * ToolStripItem: the Tag object and the pixel width. Nothing here reads back what the helpers
 * write or links one class to another, so no call order matters.
 */
namespace Prog {
	internal sealed class ResourceContextPartitionSite {
		/// <summary>
		/// Since the class is sealed, protected internal gives the same reach as internal: any code
		/// in the assembly may read the field.
		/// </summary>
		protected internal static readonly ResourceContextPartitionSite captionDisposed =
			new ResourceContextPartitionSite();
	}
					
	internal sealed class ResourceConverterPartitionSite {
		protected internal static readonly ResourceConverterPartitionSite captionDisposed =
			new ResourceConverterPartitionSite();
	}

	internal sealed class ResourceDesignerFileFactory {
		internal static readonly ResourceDesignerFileFactory captionDisposed = new ResourceDesignerFileFactory();
		/// <summary>
		/// A second object, made by its own new, so it is never reference-equal to captionDisposed
		/// even though both have this type.
		/// </summary>
		protected internal static readonly ResourceDesignerFileFactory line = new ResourceDesignerFileFactory();
	}

	internal sealed class ResourceEditorPartitionSite {
		internal static readonly ResourceEditorPartitionSite captionDisposed = new ResourceEditorPartitionSite();
		/// <summary>
		/// As in the designer class above, this holds an instance distinct from captionDisposed;
		/// both are fixed once static initialization has run.
		/// </summary>
		protected internal static readonly ResourceEditorPartitionSite line = new ResourceEditorPartitionSite();
	}

	internal sealed class ResourceEventArgsFileFactory {
		protected internal static readonly ResourceEventArgsFileFactory captionDisposed =
			new ResourceEventArgsFileFactory();
	}

	internal sealed class ResourceHelperFileFactory {
		protected internal static readonly ResourceHelperFileFactory captionDisposed =
			new ResourceHelperFileFactory();
	}

	internal sealed class ResourceInfoFileFactory {
		internal static readonly ResourceInfoFileFactory captionDisposed = new ResourceInfoFileFactory();
	}

	internal sealed class ResourceInvokerFileFactory {
		internal static readonly ResourceInvokerFileFactory captionDisposed = new ResourceInvokerFileFactory();
	}

	internal sealed class ResourceLayoutFileFactory {
		/// <summary>
		/// Filled by the static initializer before its first read; readonly prevents replacing it
		/// later.
		/// </summary>
		internal static readonly ResourceLayoutFileFactory captionDisposed = new ResourceLayoutFileFactory();
	}


	internal sealed class ResourceListFileFactory {
		internal static readonly ResourceListFileFactory captionDisposed = new ResourceListFileFactory();
	}

	internal sealed class ResourceLoaderFileFactory {
		protected internal static readonly ResourceLoaderFileFactory captionDisposed = new ResourceLoaderFileFactory();
	}

	internal sealed class ResourceManagerFileFactory {
		protected internal static readonly ResourceManagerFileFactory captionDisposed =
			new ResourceManagerFileFactory();
	}

	internal sealed class ResourceOptionsFileFactory {
		protected internal static readonly ResourceOptionsFileFactory captionDisposed = new ResourceOptionsFileFactory();
	}

	internal sealed class ResourceResolverFileFactory {
		internal static readonly ResourceResolverFileFactory captionDisposed = new ResourceResolverFileFactory();
	}

	internal sealed class ResourceScopeFileFactory {
		protected internal static readonly ResourceScopeFileFactory captionDisposed = new ResourceScopeFileFactory();
	}

	internal sealed class ResourceSerializerFileFactory {
		protected internal static readonly ResourceSerializerFileFactory captionDisposed =
			new ResourceSerializerFileFactory();
	}

	internal sealed class ResourceServicePartitionSite {
		protected internal static readonly ResourceServicePartitionSite captionDisposed =
			new ResourceServicePartitionSite();
	}

	internal sealed class ResourceSetFileFactory {
		protected internal static readonly ResourceSetFileFactory captionDisposed = new ResourceSetFileFactory();
	}

	internal sealed class ResourceSettingsFileFactory {
		protected internal static readonly ResourceSettingsFileFactory captionDisposed =
			new ResourceSettingsFileFactory();
	}

	internal sealed class ResourceSitePartitionSite {
		/// <summary>
		/// The runtime runs static initialization once per type, so every thread that reads this
		/// field gets the same instance.
		/// </summary>
		protected internal static readonly ResourceSitePartitionSite captionDisposed = new ResourceSitePartitionSite();
	}

	internal sealed class ResourceStackFileFactory {
		protected internal static readonly ResourceStackFileFactory captionDisposed = new ResourceStackFileFactory();
	}

	/// <summary>
	/// Its helper replaces any object stored on the item earlier, and passing null clears it.
	/// </summary>
	internal sealed class ResourceStreamPartitionSite {
		protected internal static readonly ResourceStreamPartitionSite captionDisposed =
			new ResourceStreamPartitionSite();
		/// <summary>Attaches an object to a menu item (ToolStripItem.Tag).</summary>
		internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, object tag) { item.Tag = tag; }
	}

	internal sealed class ResourceTokenPartitionSite {
		/// <summary>
		/// Sets the item's Width in pixels as given; for example, 120 makes the item 120 pixels
		/// wide and leaves its height as it was.
		/// </summary>
		internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, int width) { item.Width = width; }
		protected internal static readonly ResourceTokenPartitionSite captionDisposed = new ResourceTokenPartitionSite();
	}

	internal sealed class ResourceTreeFileFactory {
		internal static readonly ResourceTreeFileFactory captionDisposed = new ResourceTreeFileFactory();
	}
	internal sealed class ResourceTypePartitionSite {
		protected internal static readonly ResourceTypePartitionSite captionDisposed = new ResourceTypePartitionSite();
	}
}
