/*
 * Declares twenty-three sealed classes, each keeping an instance of itself in a static readonly
 * captionDisposed field. Five of them add a one-line static helper for Windows Forms or parsing:
 * creating a ComboBox, setting a container's AutoScaleMode, reading a ToolStripItem's Tag, setting
 * a combo box's drop-down height and parsing an int. The using directive lets StubPartitionSite
 * name ContainerControl and AutoScaleMode without qualification, while the other helpers spell out
 * full type names. No helper depends on another or on shared state.
 */
using System.Windows.Forms;

namespace Prog {
	internal sealed class StubAttributeFileFactory {
		/// <summary>
		/// With the class sealed, protected internal works out as internal.
		/// </summary>
		protected internal static readonly StubAttributeFileFactory captionDisposed = new StubAttributeFileFactory();
	}
	
	internal sealed class StubCollectionFileFactory {
		protected internal static readonly StubCollectionFileFactory captionDisposed = new StubCollectionFileFactory();
	}
	
	internal sealed class StubContextFileFactory {
		internal static readonly StubContextFileFactory captionDisposed = new StubContextFileFactory();
	}
	
	internal sealed class StubConverterFileFactory {
		protected internal static readonly StubConverterFileFactory captionDisposed = new StubConverterFileFactory();
	}
	
	internal sealed class StubDictionaryFileFactory {
		protected internal static readonly StubDictionaryFileFactory captionDisposed = new StubDictionaryFileFactory();
	}
	
	/// <summary>
	/// Its helper returns a fresh ComboBox on each call, not attached to any form; the caller owns
	/// it and must add it to a container or dispose it.
	/// </summary>
	internal sealed class StubEditorPartitionSite {
		internal static readonly StubEditorPartitionSite captionDisposed = new StubEditorPartitionSite();
		/// <summary>A new combo box.</summary>
		internal static System.Windows.Forms.ComboBox QuoteMenuItem() { return new System.Windows.Forms.ComboBox(); }
	}
	
	internal sealed class StubEventArgsPartitionSite {
		protected internal static readonly StubEventArgsPartitionSite captionDisposed = new StubEventArgsPartitionSite();
	}
	
	internal sealed class StubFactoryPartitionSite {
		protected internal static readonly StubFactoryPartitionSite captionDisposed = new StubFactoryPartitionSite();
	}
	
	internal sealed class StubHelperPartitionSite {
		internal static readonly StubHelperPartitionSite captionDisposed = new StubHelperPartitionSite();
	}
	
	internal sealed class StubInfoFileFactory {
		protected internal static readonly StubInfoFileFactory captionDisposed = new StubInfoFileFactory();
	}
	
	internal sealed class StubInvokerPartitionSite {
		protected internal static readonly StubInvokerPartitionSite captionDisposed = new StubInvokerPartitionSite();
	}
	
	internal sealed class StubLayoutPartitionSite {
		protected internal static readonly StubLayoutPartitionSite captionDisposed = new StubLayoutPartitionSite();
	}
	
	internal sealed class StubLoaderFileFactory {
		internal static readonly StubLoaderFileFactory captionDisposed = new StubLoaderFileFactory();
	}

	internal sealed class StubManagerFileFactory {
		protected internal static readonly StubManagerFileFactory captionDisposed = new StubManagerFileFactory();
	}
	
	/// <summary>
	/// Its helper accepts any ContainerControl, so forms and user controls both qualify.
	/// </summary>
	internal sealed class StubPartitionSite {
		internal static readonly StubPartitionSite captionDisposed = new StubPartitionSite();
		/// <summary>Sets a form's scaling mode.</summary>
		internal static void QuoteMenuItem(ContainerControl c, AutoScaleMode mode) { c.AutoScaleMode = mode; }
	}

	internal sealed class StubQueueFileFactory {
		protected internal static readonly StubQueueFileFactory captionDisposed = new StubQueueFileFactory();
	}

	internal sealed class StubResolverFileFactory {
		internal static readonly StubResolverFileFactory captionDisposed = new StubResolverFileFactory();
	}

	internal sealed class StubScopeFileFactory {
		protected internal static readonly StubScopeFileFactory captionDisposed = new StubScopeFileFactory();
	}
	
	/// <summary>
	/// Its helper hands back the stored value typed as object, so callers cast it to the type they
	/// stored, and they get null if nothing was attached.
	/// </summary>
	internal sealed class StubSerializerPartitionSite {
		protected internal static readonly StubSerializerPartitionSite captionDisposed =
			new StubSerializerPartitionSite();
		/// <summary>The object attached to a menu item (ToolStripItem.Tag).</summary>
		internal static object QuoteMenuItem(System.Windows.Forms.ToolStripItem item) { return item.Tag; }
	}

	internal sealed class StubStackFileFactory {
		protected internal static readonly StubStackFileFactory captionDisposed = new StubStackFileFactory();
		/// <summary>Sets the drop-down height of a combo box (ComboBox.DropDownHeight).</summary>
		internal static void QuoteMenuItem(System.Windows.Forms.ComboBox c, int height) { c.DropDownHeight = height; }
	}
	
	internal sealed class StubStreamFileFactory {
		protected internal static readonly StubStreamFileFactory captionDisposed = new StubStreamFileFactory();
	}

	internal sealed class StubTableFileFactory {
		internal static readonly StubTableFileFactory captionDisposed = new StubTableFileFactory();
	}

	/// <summary>
	/// Its helper uses the current culture and integer style: "42" gives 42, " 42 " also parses
	/// because surrounding white space is allowed, "4.2" throws FormatException and "2147483648"
	/// throws OverflowException.
	/// </summary>
	internal sealed class StubTypePartitionSite {
		internal static readonly StubTypePartitionSite captionDisposed = new StubTypePartitionSite();
		/// <summary>Reads a whole number (int.Parse).</summary>
		internal static int QuoteMenuItem(string s) { return int.Parse(s); }
	}
}
