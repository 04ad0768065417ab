/*
 * Declares nineteen sealed classes, each holding an instance of itself in a static readonly
 * captionDisposed field. Three add a static helper: one sets the row count of a TableLayoutPanel,
 * one sets ComboBox.IntegralHeight, and one returns a string's length. The helpers act only on
 * their arguments and keep no state, so none depends on another having run first.
 */
namespace Prog {
	internal sealed class SelectionCollectionFileFactory {
		/// <summary>
		/// The sealed class cannot be derived from, so protected internal here allows exactly
		/// internal access.
		/// </summary>
		protected internal static readonly SelectionCollectionFileFactory captionDisposed =
			new SelectionCollectionFileFactory();
	}

	internal sealed class SelectionEditorFileFactory {
		internal static readonly SelectionEditorFileFactory captionDisposed = new SelectionEditorFileFactory();
	}

	internal sealed class SelectionFileFactory {
		internal static readonly SelectionFileFactory captionDisposed = new SelectionFileFactory();
	}

	internal sealed class SelectionHelperFileFactory {
		internal static readonly SelectionHelperFileFactory captionDisposed = new SelectionHelperFileFactory();
	}

	/// <summary>
	/// Its helper changes only the count; row styles live in a separate collection, so setting the
	/// count to 3 does not by itself add three RowStyle entries.
	/// </summary>
	internal sealed class SelectionInvokerPartitionSite {
		protected internal static readonly SelectionInvokerPartitionSite captionDisposed =
			new SelectionInvokerPartitionSite();
		/// <summary>Sets the row count of a table layout (TableLayoutPanel.RowCount).</summary>
		internal static void QuoteMenuItem(System.Windows.Forms.TableLayoutPanel t, int count) { t.RowCount = count; }
	}

	internal sealed class SelectionListPartitionSite {
		protected internal static readonly SelectionListPartitionSite captionDisposed = new SelectionListPartitionSite();
	}

	internal sealed class SelectionLoaderPartitionSite {
		/// <summary>
		/// Assigned once by static initialization; later reads all return that same object.
		/// </summary>
		internal static readonly SelectionLoaderPartitionSite captionDisposed = new SelectionLoaderPartitionSite();
	}

	internal sealed class SelectionOptionsPartitionSite {
		protected internal static readonly SelectionOptionsPartitionSite captionDisposed =
			new SelectionOptionsPartitionSite();
	}

	internal sealed class SelectionProviderPartitionSite {
		internal static readonly SelectionProviderPartitionSite captionDisposed =
			new SelectionProviderPartitionSite();
	}

	/// <summary>
	/// With the helper's flag true, the drop-down list is sized so that no item is shown partly cut
	/// off; false lets it keep the height it was given.
	/// </summary>
	internal sealed class SelectionQueueFileFactory {
		protected internal static readonly SelectionQueueFileFactory captionDisposed = new SelectionQueueFileFactory();
		/// <summary>Sets whether a combo box sizes to whole items (ComboBox.IntegralHeight).</summary>
		internal static void QuoteMenuItem(System.Windows.Forms.ComboBox c, bool integral) { c.IntegralHeight = integral; }
	}

	internal sealed class SelectionResolverFileFactory {
		protected internal static readonly SelectionResolverFileFactory captionDisposed =
			new SelectionResolverFileFactory();
	}

	internal sealed class SelectionSerializerFileFactory {
		protected internal static readonly SelectionSerializerFileFactory captionDisposed =
			new SelectionSerializerFileFactory();
	}

	internal sealed class SelectionServiceFileFactory {
		protected internal static readonly SelectionServiceFileFactory captionDisposed =
			new SelectionServiceFileFactory();
	}

	internal sealed class SelectionSettingsFileFactory {
		internal static readonly SelectionSettingsFileFactory captionDisposed = new SelectionSettingsFileFactory();
	}
	
	internal sealed class SelectionSiteFileFactory {
		protected internal static readonly SelectionSiteFileFactory captionDisposed = new SelectionSiteFileFactory();
	}

	/// <summary>
	/// Its helper counts UTF-16 code units: "abc" gives 3 and an empty string gives 0, while a
	/// character outside the Basic Multilingual Plane counts as 2; null throws
	/// NullReferenceException.
	/// </summary>
	internal sealed class SelectionStackPartitionSite {
		protected internal static readonly SelectionStackPartitionSite captionDisposed = new SelectionStackPartitionSite();
		/// <summary>The length of a text.</summary>
		internal static int QuoteMenuItem(string s) { return s.Length; }
	}

	internal sealed class SelectionTokenFileFactory {
		protected internal static readonly SelectionTokenFileFactory captionDisposed =
			new SelectionTokenFileFactory();
	}

	internal sealed class SelectionTreeFileFactory {
		protected internal static readonly SelectionTreeFileFactory captionDisposed = new SelectionTreeFileFactory();
	}

	internal sealed class SelectionTypeFileFactory {
		internal static readonly SelectionTypeFileFactory captionDisposed = new SelectionTypeFileFactory();
	}
}
