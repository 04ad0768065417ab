using System.Windows.Forms;

namespace Commands
{
    // Each class stands for one ordinary call that the menu commands make through it, read from
    // its call sites in Menus/teiLbSZKCW83918960121343.cs and EPJ31715737110561.cs.

    /// <summary>The children of a control.</summary>
    internal sealed class ClientManager
    {
        internal static Control.ControlCollection QuoteMenuItem(Control control) { return control.Controls; }
    }

    /// <summary>One child of a control collection, by index.</summary>
    internal sealed class AssistantStack
    {
        internal static Control QuoteMenuItem(Control.ControlCollection controls, int index) { return controls[index]; }
    }

    /// <summary>Whether a control is visible.</summary>
    internal sealed class PartitionCollection
    {
        internal static bool QuoteMenuItem(Control control) { return control.Visible; }
    }

    /// <summary>Shows or hides a control.</summary>
    internal sealed class SymbolCollection
    {
        internal static void QuoteMenuItem(Control control, bool visible) { control.Visible = visible; }
    }

    /// <summary>The drop-down items of a menu.</summary>
    internal sealed class TreeNodeQueue
    {
        internal static ToolStripItemCollection QuoteMenuItem(ToolStripMenuItem menu) { return menu.DropDownItems; }
    }

    /// <summary>Adds an item with the given text.</summary>
    internal sealed class PaneStream
    {
        internal static ToolStripItem QuoteMenuItem(ToolStripItemCollection items, string text) { return items.Add(text); }
    }

    /// <summary>Hooks a handler to a menu's drop-down opening.</summary>
    internal sealed class DiskProvider
    {
        internal static void QuoteMenuItem(ToolStripMenuItem menu, System.EventHandler handler) { menu.DropDownOpening += handler; }
    }

    /// <summary>The value a menu item carries.</summary>
    internal sealed class ToolboxResolver
    {
        internal static object QuoteMenuItem(ToolStripItem item) { return item.Tag; }
    }

    /// <summary>A value as text.</summary>
    internal sealed class PageEditor
    {
        internal static string QuoteMenuItem(object value) { return System.Convert.ToString(value); }
    }

    /// <summary>String equality.</summary>
    internal sealed class NodeScope
    {
        internal static bool QuoteMenuItem(string a, string b) { return a == b; }
    }

    /// <summary>String equality.</summary>
    internal sealed class ResourceFactory
    {
        internal static bool QuoteMenuItem(string a, string b) { return string.Equals(a, b); }
    }

    /// <summary>Sets a form's reading direction.</summary>
    internal sealed class BuilderCollection
    {
        internal static void QuoteMenuItem(Form form, RightToLeft rightToLeft) { form.RightToLeft = rightToLeft; }
    }

    /// <summary>Gives a form the focus.</summary>
    internal sealed class VectorOptions
    {
        internal static bool QuoteMenuItem(Form form) { return form.Focus(); }
    }

    /// <summary>Shows a message.</summary>
    internal sealed class MethodCollection
    {
        internal static DialogResult QuoteMenuItem(string text) { return MessageBox.Show(text); }
    }

    /// <summary>A new open-file dialog.</summary>
    internal sealed class MemoryStack
    {
        internal static OpenFileDialog QuoteMenuItem() { return new OpenFileDialog(); }
    }

    /// <summary>Sets a file dialog's filter.</summary>
    internal sealed class PartitionManager
    {
        internal static void QuoteMenuItem(OpenFileDialog dialog, string filter) { dialog.Filter = filter; }
    }

    /// <summary>Sets a file dialog's filter index.</summary>
    internal sealed class WindowLayout
    {
        internal static void QuoteMenuItem(OpenFileDialog dialog, int index) { dialog.FilterIndex = index; }
    }

    /// <summary>Shows a file dialog.</summary>
    internal sealed class EditorLayout
    {
        internal static DialogResult QuoteMenuItem(OpenFileDialog dialog) { return dialog.ShowDialog(); }
    }

    /// <summary>The file a dialog picked.</summary>
    internal sealed class OptionsManager
    {
        internal static string QuoteMenuItem(OpenFileDialog dialog) { return dialog.FileName; }
    }
}
