/*
 * Declares thin static wrappers around Windows Forms members and an AxStockChartX chart control,
 * plus the public MCap enum. Each wrapper does one thing: it reads a property, sets one, calls one
 * method or returns a fixed value, passing its arguments straight through with no checks. Callers
 * therefore get exactly the results and exceptions of the wrapped member. No method keeps state of
 * its own; the chart wrappers read or change state held inside the chart instance passed to them.
 * Most classes hold only a static readonly field of their own type that no initializer or static
 * constructor sets, so it stays null.
 */
namespace Prog {

    /// <summary>
    /// The class is sealed and declares no constructor, so the compiler supplies a public
    /// parameterless one. Because the class is internal, only code in this assembly can create it.
    /// The same holds for every field-only class in this namespace.
    /// </summary>
    internal sealed class FormResolverFileFactory {
        /// <summary>
        /// A static readonly field can only be assigned by a field initializer or a static
        /// constructor of this class, and neither exists, so it reads as null for the life of the
        /// program. In a sealed class, protected internal reaches exactly as far as internal,
        /// because no type can derive from it to use the protected half.
        /// </summary>
        protected internal static readonly FormResolverFileFactory captionDisposed;
    }

    /// <summary>
    /// The combo-box wrapper subscribes with +=, so calling it twice with the same delegate makes
    /// the handler run twice for each selection change. Unsubscribing needs a matching -=
    /// elsewhere, since this class offers no removal. A null combo box throws
    /// NullReferenceException before anything is subscribed.
    /// </summary>
    internal sealed class FormScopePartitionSite {
        protected internal static readonly FormScopePartitionSite captionDisposed;
        /// <summary>Hangs a selection-change handler on a combo box (ComboBox.SelectedIndexChanged).</summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ComboBox c, System.EventHandler handler) { c.SelectedIndexChanged += handler; }
    }

    internal sealed class FormSetPartitionSite {
        protected internal static readonly FormSetPartitionSite captionDisposed;
    }

    internal sealed class FormSettingsFileFactory {
        protected internal static readonly FormSettingsFileFactory captionDisposed;
    }

    internal sealed class FormStreamFileFactory {
        protected internal static readonly FormStreamFileFactory captionDisposed;
    }

    /// <summary>
    /// Unlike most of its neighbours, this field is plain internal. On a sealed class that gives
    /// the same reach as protected internal, so changing between the two alters nothing for
    /// callers.
    /// </summary>
    internal sealed class FormTokenFileFactory {
        internal static readonly FormTokenFileFactory captionDisposed;
    }

    internal sealed class FormTreePartitionSite {
        internal static readonly FormTreePartitionSite captionDisposed;
    }

    internal sealed class FormTypeFileFactory {
        protected internal static readonly FormTypeFileFactory captionDisposed;
    }

    /// <summary>
    /// MCap is public, unlike the internal classes around it, so code outside this assembly can
    /// also use it. Its four members carry explicit, contiguous values 0 to 3. Casting an int
    /// outside that range, for example (MCap)7, succeeds without error and yields an unnamed value,
    /// so a switch over MCap needs a default branch to stay total.
    /// </summary>
    public enum MCap {
        /// <summary>
        /// Because this member is 0, every default-initialised MCap field, and default(MCap), reads
        /// as ALLCAP. Renumbering the members would silently change what uninitialised fields mean.
        /// </summary>
        ALLCAP = 0,
        SMALLCAP = 1,
        MIDCAP = 2,
        /// <summary>
        /// This is the highest named value. Enum.IsDefined(typeof(MCap), 4) is false, and (MCap)4
        /// prints as "4" rather than a name, which shows how out-of-range values surface in text.
        /// </summary>
        LARGECAP = 3,
    }

    internal sealed class FunctionCollectionFileFactory {
        protected internal static readonly FunctionCollectionFileFactory captionDisposed;
    }

    internal sealed class FunctionContextFileFactory {
        internal static readonly FunctionContextFileFactory captionDisposed;
    }

    /// <summary>
    /// The wrapper returns MouseEventArgs.Button unchanged. MouseButtons is a flags enum, so a
    /// value combining several buttons fails an == test against one button, while a HasFlag or
    /// bitwise-and test still matches it. A null event argument throws NullReferenceException.
    /// </summary>
    internal sealed class FunctionConverterPartitionSite {
        protected internal static readonly FunctionConverterPartitionSite captionDisposed;
        /// <summary>The button of a mouse event (MouseEventArgs.Button).</summary>
        internal static System.Windows.Forms.MouseButtons QuoteMenuItem(System.Windows.Forms.MouseEventArgs e) { return e.Button; }
    }

    internal sealed class FunctionDesignerFileFactory {
        internal static readonly FunctionDesignerFileFactory captionDisposed;
    }

    internal sealed class FunctionEventArgsFileFactory {
        internal static readonly FunctionEventArgsFileFactory captionDisposed;
    }

    internal sealed class FunctionFactoryFileFactory {
        protected internal static readonly FunctionFactoryFileFactory captionDisposed;
    }

    internal sealed class FunctionFileFactory {
        internal static readonly FunctionFileFactory captionDisposed;
    }

    internal sealed class FunctionInfoFileFactory {
        internal static readonly FunctionInfoFileFactory captionDisposed;
    }

    internal sealed class FunctionInvokerPartitionSite {
        protected internal static readonly FunctionInvokerPartitionSite captionDisposed;
    }

    internal sealed class FunctionLayoutFileFactory {
        protected internal static readonly FunctionLayoutFileFactory captionDisposed;
    }

    /// <summary>
    /// The wrapper forwards Control.Focus and passes its bool back. The result is false when the
    /// control cannot take input focus, for example while it is hidden or disabled so that CanFocus
    /// is false, and true when the request succeeds. A caller that discards the result cannot tell
    /// these cases apart.
    /// </summary>
    internal sealed class FunctionListPartitionSite {
        protected internal static readonly FunctionListPartitionSite captionDisposed;
        /// <summary>Moves the focus to a control (Control.Focus).</summary>
        internal static bool QuoteMenuItem(System.Windows.Forms.Control c) { return c.Focus(); }
    }

    internal sealed class FunctionLoaderFileFactory {
        protected internal static readonly FunctionLoaderFileFactory captionDisposed;
    }

    internal sealed class FunctionOptionsFileFactory {
        protected internal static readonly FunctionOptionsFileFactory captionDisposed;
    }

    internal sealed class FunctionProviderFileFactory {
        protected internal static readonly FunctionProviderFileFactory captionDisposed;
    }

    internal sealed class FunctionQueuePartitionSite {
        internal static readonly FunctionQueuePartitionSite captionDisposed;
    }

    internal sealed class FunctionResolverFileFactory {
        protected internal static readonly FunctionResolverFileFactory captionDisposed;
    }

    internal sealed class FunctionScopeFileFactory {
        internal static readonly FunctionScopeFileFactory captionDisposed;
    }

    internal sealed class FunctionSerializerPartitionSite {
        protected internal static readonly FunctionSerializerPartitionSite captionDisposed;
    }

    internal sealed class FunctionSetFileFactory {
        protected internal static readonly FunctionSetFileFactory captionDisposed;
    }

    /// <summary>
    /// The wrapper reads the collection's indexer with no bounds test of its own. An index below 0,
    /// or at or above items.Count, throws ArgumentOutOfRangeException; with three items, only 0, 1
    /// and 2 are valid.
    /// </summary>
    internal sealed class FunctionSiteFileFactory {
        protected internal static readonly FunctionSiteFileFactory captionDisposed;
        /// <summary>The item at an index of a menu's items.</summary>
        internal static System.Windows.Forms.ToolStripItem QuoteMenuItem(System.Windows.Forms.ToolStripItemCollection items, int index) { return items[index]; }
    }

    internal sealed class FunctionStackPartitionSite {
        protected internal static readonly FunctionStackPartitionSite captionDisposed;
    }

    internal sealed class FunctionTableFileFactory {
        protected internal static readonly FunctionTableFileFactory captionDisposed;
    }

    internal sealed class FunctionTokenPartitionSite {
        internal static readonly FunctionTokenPartitionSite captionDisposed;
    }

    internal sealed class FunctionTreeFileFactory {
        protected internal static readonly FunctionTreeFileFactory captionDisposed;
    }

    internal sealed class FunctionTypePartitionSite {
        protected internal static readonly FunctionTypePartitionSite captionDisposed;
    }

    internal sealed class GroupAttributeFileFactory {
        protected internal static readonly GroupAttributeFileFactory captionDisposed;
    }

    internal sealed class GroupCollectionFileFactory {
        protected internal static readonly GroupCollectionFileFactory captionDisposed;
    }

    internal sealed class GroupContextFileFactory {
        internal static readonly GroupContextFileFactory captionDisposed;
    }

    internal sealed class GroupDesignerFileFactory {
        internal static readonly GroupDesignerFileFactory captionDisposed;
    }

    internal sealed class GroupEditorFileFactory {
        protected internal static readonly GroupEditorFileFactory captionDisposed;
    }

    internal sealed class GroupEventArgsPartitionSite {
        internal static readonly GroupEventArgsPartitionSite captionDisposed;
    }

    internal sealed class GroupFactoryPartitionSite {
        internal static readonly GroupFactoryPartitionSite captionDisposed;
    }

    internal sealed class GroupFileFactory {
        protected internal static readonly GroupFileFactory captionDisposed;
    }

    internal sealed class GroupHelperFileFactory {
        protected internal static readonly GroupHelperFileFactory captionDisposed;
    }

    internal sealed class GroupInvokerFileFactory {
        protected internal static readonly GroupInvokerFileFactory captionDisposed;
    }

    /// <summary>
    /// Message is a struct, so the ref parameter reads the caller's own instance instead of copying
    /// it. WParam comes back as a raw IntPtr whose meaning depends on the message's Msg value, and
    /// the wrapper leaves all interpretation to the caller.
    /// </summary>
    internal sealed class GroupLayoutPartitionSite {
        internal static readonly GroupLayoutPartitionSite captionDisposed;
        /// <summary>The WParam of a window message.</summary>
        internal static System.IntPtr QuoteMenuItem(ref System.Windows.Forms.Message m) { return m.WParam; }
    }

    internal sealed class GroupListFileFactory {
        internal static readonly GroupListFileFactory captionDisposed;
    }

    internal sealed class GroupOptionsFileFactory {
        internal static readonly GroupOptionsFileFactory captionDisposed;
    }

    internal sealed class GroupProviderFileFactory {
        internal static readonly GroupProviderFileFactory captionDisposed;
    }

    internal sealed class GroupQueueFileFactory {
        protected internal static readonly GroupQueueFileFactory captionDisposed;
    }

    internal sealed class GroupResolverFileFactory {
        protected internal static readonly GroupResolverFileFactory captionDisposed;
    }

    internal sealed class GroupScopePartitionSite {
        protected internal static readonly GroupScopePartitionSite captionDisposed;
    }

    internal sealed class GroupSerializerFileFactory {
        internal static readonly GroupSerializerFileFactory captionDisposed;
    }

    internal sealed class GroupSiteFileFactory {
        internal static readonly GroupSiteFileFactory captionDisposed;
    }

    internal sealed class GroupStackPartitionSite {
        protected internal static readonly GroupStackPartitionSite captionDisposed;
    }

    internal sealed class GroupStreamFileFactory {
        protected internal static readonly GroupStreamFileFactory captionDisposed;
    }

    internal sealed class GroupTableFileFactory {
        internal static readonly GroupTableFileFactory captionDisposed;
    }

    internal sealed class GroupTokenFileFactory {
        internal static readonly GroupTokenFileFactory captionDisposed;
    }

    internal sealed class GroupTreeFileFactory {
        protected internal static readonly GroupTreeFileFactory captionDisposed;
    }

    internal sealed class GroupTypePartitionSite {
        protected internal static readonly GroupTypePartitionSite captionDisposed;
    }

    internal sealed class IconAttributeFileFactory {
        internal static readonly IconAttributeFileFactory captionDisposed;
    }

    internal sealed class IconCollectionPartitionSite {
        internal static readonly IconCollectionPartitionSite captionDisposed;
    }

    internal sealed class IconConverterPartitionSite {
        protected internal static readonly IconConverterPartitionSite captionDisposed;
    }

    internal sealed class IconDesignerFileFactory {
        protected internal static readonly IconDesignerFileFactory captionDisposed;
    }

    internal sealed class IconDictionaryPartitionSite {
        internal static readonly IconDictionaryPartitionSite captionDisposed;
    }

    internal sealed class IconFactoryFileFactory {
        protected internal static readonly IconFactoryFileFactory captionDisposed;
    }

    internal sealed class IconFileFactory {
        protected internal static readonly IconFileFactory captionDisposed;
    }

    internal sealed class IconInvokerFileFactory {
        internal static readonly IconInvokerFileFactory captionDisposed;
    }

    internal sealed class IconListFileFactory {
        protected internal static readonly IconListFileFactory captionDisposed;
    }

    internal sealed class IconLoaderFileFactory {
        internal static readonly IconLoaderFileFactory captionDisposed;
    }

    internal sealed class IconManagerFileFactory {
        protected internal static readonly IconManagerFileFactory captionDisposed;
    }

    internal sealed class IconOptionsPartitionSite {
        protected internal static readonly IconOptionsPartitionSite captionDisposed;
    }

    internal sealed class IconQueueFileFactory {
        internal static readonly IconQueueFileFactory captionDisposed;
    }

    internal sealed class IconResolverPartitionSite {
        protected internal static readonly IconResolverPartitionSite captionDisposed;
    }

    internal sealed class IconScopeFileFactory {
        protected internal static readonly IconScopeFileFactory captionDisposed;
    }

    internal sealed class IconSetFileFactory {
        protected internal static readonly IconSetFileFactory captionDisposed;
    }

    internal sealed class IconSettingsPartitionSite {
        protected internal static readonly IconSettingsPartitionSite captionDisposed;
    }

    internal sealed class IconSitePartitionSite {
        internal static readonly IconSitePartitionSite captionDisposed;
    }

    internal sealed class IconStreamPartitionSite {
        protected internal static readonly IconStreamPartitionSite captionDisposed;
    }

    internal sealed class IconTypeFileFactory {
        /// <summary>
        /// DateTime.Now is read fresh on each call, so two calls in a row can return different
        /// values. The result has Kind Local. The difference between two results measures
        /// wall-clock time, which can jump when the system clock or the daylight-saving offset
        /// changes.
        /// </summary>
        internal static System.DateTime QuoteMenuItem() { return System.DateTime.Now; }
        internal static readonly IconTypeFileFactory captionDisposed;
    }

    internal sealed class ImageAttributePartitionSite {
        internal static readonly ImageAttributePartitionSite captionDisposed;
    }

    internal sealed class ImageCollectionFileFactory {
        protected internal static readonly ImageCollectionFileFactory captionDisposed;
    }

    internal sealed class ImageContextFileFactory {
        internal static readonly ImageContextFileFactory captionDisposed;
    }

    internal sealed class ImageConverterFileFactory {
        internal static readonly ImageConverterFileFactory captionDisposed;
    }

    internal sealed class ImageDesignerFileFactory {
        protected internal static readonly ImageDesignerFileFactory captionDisposed;
    }

    internal sealed class ImageDictionaryFileFactory {
        protected internal static readonly ImageDictionaryFileFactory captionDisposed;
    }

    internal sealed class ImageEditorFileFactory {
        protected internal static readonly ImageEditorFileFactory captionDisposed;
    }

    internal sealed class ImageFactoryPartitionSite {
        protected internal static readonly ImageFactoryPartitionSite captionDisposed;
    }

    internal sealed class ImageFileFactory {
        protected internal static readonly ImageFileFactory captionDisposed;
    }

    internal sealed class ImageInfoPartitionSite {
        protected internal static readonly ImageInfoPartitionSite captionDisposed;
    }

    internal sealed class ImageInvokerPartitionSite {
        internal static readonly ImageInvokerPartitionSite captionDisposed;
    }

    internal sealed class ImageListPartitionSite {
        protected internal static readonly ImageListPartitionSite captionDisposed;
    }

    /// <summary>
    /// This class has two methods with different names and identical bodies, both calling
    /// SuspendLayout on the control passed in.
    /// </summary>
    internal sealed class ImageLoaderPartitionSite {
        internal static readonly ImageLoaderPartitionSite captionDisposed;
        /// <summary>
        /// This is a second static readonly field of the class's own type. Nothing in the class
        /// assigns it, so, like captionDisposed, it reads as null.
        /// </summary>
        protected internal static readonly ImageLoaderPartitionSite line;
        /// <summary>Suspends layout (Control.SuspendLayout): CheckAssembly on a child control, QuoteMenuItem on the form.</summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control c) { c.SuspendLayout(); }
        /// <summary>
        /// SuspendLayout only raises the control's layout-suspension count, and layout stays off
        /// until matching ResumeLayout calls bring the count back to zero. Because both methods do
        /// the same thing, calling each once on the same control counts as two suspensions and
        /// needs two resumes.
        /// </summary>
        internal static void CheckAssembly(System.Windows.Forms.Control c) { c.SuspendLayout(); }
    }

    internal sealed class ImageManagerFileFactory {
        protected internal static readonly ImageManagerFileFactory captionDisposed;
    }

    internal sealed class ImageOptionsPartitionSite {
        protected internal static readonly ImageOptionsPartitionSite captionDisposed;
    }

    internal sealed class ImageQueuePartitionSite {
        protected internal static readonly ImageQueuePartitionSite captionDisposed;
    }

    internal sealed class ImageServiceFileFactory {
        protected internal static readonly ImageServiceFileFactory captionDisposed;
    }

    /// <summary>
    /// This class's one method writes a single bool property on the chart.
    /// </summary>
    internal sealed class ImageSetFileFactory {
        /// <summary>
        /// The wrapper assigns the bool straight to the chart's DisplayTitles property. Whether the
        /// chart redraws, and when, is left to the control. A null chart throws
        /// NullReferenceException.
        /// </summary>
        internal static void QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, bool value) { chart.DisplayTitles = value; }
        protected internal static readonly ImageSetFileFactory captionDisposed;
    }

    internal sealed class ImageSettingsFileFactory {
        internal static readonly ImageSettingsFileFactory captionDisposed;
    }

    internal sealed class ImageSiteFileFactory {
        protected internal static readonly ImageSiteFileFactory captionDisposed;
    }

    internal sealed class ImageStackFileFactory {
        protected internal static readonly ImageStackFileFactory captionDisposed;
    }

    internal sealed class ImageTablePartitionSite {
        protected internal static readonly ImageTablePartitionSite captionDisposed;
    }

    internal sealed class LineConverterPartitionSite {
        /// <summary>
        /// The wrapper returns the known colour Color.Red, the same value on every call. Results
        /// therefore compare equal with ==, and IsKnownColor is true for them.
        /// </summary>
        internal static System.Drawing.Color QuoteMenuItem() { return System.Drawing.Color.Red; }
        internal static readonly LineConverterPartitionSite captionDisposed;
    }

    internal sealed class LineDictionaryPartitionSite {
        internal static readonly LineDictionaryPartitionSite captionDisposed;
    }

    internal sealed class LineEditorFileFactory {
        protected internal static readonly LineEditorFileFactory captionDisposed;
    }

    internal sealed class LineEventArgsFileFactory {
        internal static readonly LineEventArgsFileFactory captionDisposed;
    }

    internal sealed class LineFactoryFileFactory {
        internal static readonly LineFactoryFileFactory captionDisposed;
    }

    internal sealed class LineInfoPartitionSite {
        internal static readonly LineInfoPartitionSite captionDisposed;
    }

    internal sealed class LineInvokerPartitionSite {
        protected internal static readonly LineInvokerPartitionSite captionDisposed;
    }

    internal sealed class LineLoaderFileFactory {
        protected internal static readonly LineLoaderFileFactory captionDisposed;
    }

    internal sealed class LineManagerFileFactory {
        /// <summary>
        /// The series name, series type and panel index go to AddSeries unchanged, and its int
        /// result is returned without inspection. Whatever that number signals is left to the
        /// caller, since the wrapper neither checks nor transforms it.
        /// </summary>
        internal static int QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, string series, STOCKCHARTXLib.SeriesType type, int panel) { return chart.AddSeries(series, type, panel); }
        protected internal static readonly LineManagerFileFactory captionDisposed;
    }

    internal sealed class LinePartitionSite {
        protected internal static readonly LinePartitionSite captionDisposed;
    }

    internal sealed class LineResolverFileFactory {
        internal static readonly LineResolverFileFactory captionDisposed;
    }

    internal sealed class LineScopeFileFactory {
        internal static readonly LineScopeFileFactory captionDisposed;
    }

    internal sealed class LineSerializerPartitionSite {
        protected internal static readonly LineSerializerPartitionSite captionDisposed;
    }

    internal sealed class LineServiceFileFactory {
        internal static readonly LineServiceFileFactory captionDisposed;
    }

    internal sealed class LineSettingsFileFactory {
        internal static readonly LineSettingsFileFactory captionDisposed;
    }

    internal sealed class LineStackFileFactory {
        protected internal static readonly LineStackFileFactory captionDisposed;
    }

    internal sealed class LineStreamPartitionSite {
        protected internal static readonly LineStreamPartitionSite captionDisposed;
    }

    /// <summary>
    /// The parameterless method below returns a null Assembly on every call, so any caller that
    /// dereferences the result, for example by reading its FullName, gets a NullReferenceException
    /// unless it tests for null first.
    /// </summary>
    internal sealed class LineTableFileFactory {
        internal static readonly LineTableFileFactory captionDisposed;

        // A decoder piece of MenuItemDesignerPartitionSite's table: hands back nothing.
        internal static System.Reflection.Assembly QuoteMenuItem() { return null; }
    }

    internal sealed class LineTokenFileFactory {
        protected internal static readonly LineTokenFileFactory captionDisposed;
    }

    internal sealed class LineTreeFileFactory {
        internal static readonly LineTreeFileFactory captionDisposed;
    }

    internal sealed class LineTypePartitionSite {
        internal static readonly LineTypePartitionSite captionDisposed;
    }

    internal sealed class MemoryAttributeFileFactory {
        protected internal static readonly MemoryAttributeFileFactory captionDisposed;
    }

    internal sealed class MemoryContextFileFactory {
        protected internal static readonly MemoryContextFileFactory captionDisposed;
    }

    internal sealed class MemoryConverterFileFactory {
        internal static readonly MemoryConverterFileFactory captionDisposed;
    }

    internal sealed class MemoryDictionaryFileFactory {
        internal static readonly MemoryDictionaryFileFactory captionDisposed;
    }

    internal sealed class MemoryEditorFileFactory {
        internal static readonly MemoryEditorFileFactory captionDisposed;
    }

    internal sealed class MemoryEventArgsFileFactory {
        internal static readonly MemoryEventArgsFileFactory captionDisposed;
    }

    internal sealed class MemoryInfoFileFactory {
        protected internal static readonly MemoryInfoFileFactory captionDisposed;
    }

    internal sealed class MemoryListFileFactory {
        protected internal static readonly MemoryListFileFactory captionDisposed;
    }

    internal sealed class MemoryLoaderFileFactory {
        protected internal static readonly MemoryLoaderFileFactory captionDisposed;
    }

    internal sealed class MemoryManagerFileFactory {
        protected internal static readonly MemoryManagerFileFactory captionDisposed;
    }

    internal sealed class MemoryPartitionSite {
        protected internal static readonly MemoryPartitionSite captionDisposed;
    }

    internal sealed class MemoryProviderPartitionSite {
        protected internal static readonly MemoryProviderPartitionSite captionDisposed;
    }

    internal sealed class MemoryQueueFileFactory {
        protected internal static readonly MemoryQueueFileFactory captionDisposed;
    }

    internal sealed class MemoryResolverFileFactory {
        protected internal static readonly MemoryResolverFileFactory captionDisposed;
    }

    internal sealed class MemoryScopeFileFactory {
        internal static readonly MemoryScopeFileFactory captionDisposed;
    }

    internal sealed class MemorySerializerFileFactory {
        protected internal static readonly MemorySerializerFileFactory captionDisposed;
    }

    internal sealed class MemoryServicePartitionSite {
        protected internal static readonly MemoryServicePartitionSite captionDisposed;
    }

    internal sealed class MemorySetPartitionSite {
        protected internal static readonly MemorySetPartitionSite captionDisposed;
    }

    internal sealed class MemorySettingsFileFactory {
        internal static readonly MemorySettingsFileFactory captionDisposed;
    }

    internal sealed class MemorySiteFileFactory {
        internal static readonly MemorySiteFileFactory captionDisposed;
    }

    internal sealed class MemoryStreamFileFactory {
        internal static readonly MemoryStreamFileFactory captionDisposed;
    }

    internal sealed class MemoryTableFileFactory {
        protected internal static readonly MemoryTableFileFactory captionDisposed;
    }

    internal sealed class MemoryTokenPartitionSite {
        internal static readonly MemoryTokenPartitionSite captionDisposed;
    }

    internal sealed class MemoryTypePartitionSite {
        protected internal static readonly MemoryTypePartitionSite captionDisposed;
    }

    internal sealed class MenuAttributeFileFactory {
        protected internal static readonly MenuAttributeFileFactory captionDisposed;
    }

    internal sealed class MenuCollectionFileFactory {
        protected internal static readonly MenuCollectionFileFactory captionDisposed;
    }

    internal sealed class MenuContextFileFactory {
        protected internal static readonly MenuContextFileFactory captionDisposed;
    }

    internal sealed class MenuDesignerFileFactory {
        protected internal static readonly MenuDesignerFileFactory captionDisposed;
    }

    internal sealed class MenuDictionaryFileFactory {
        /// <summary>
        /// The series name, a date held as a double, and a value go to AppendValue unchanged. The
        /// date has the same double type that GetJDate returns in MethodEventArgsFileFactory, so a
        /// date read with that wrapper can be passed here without conversion.
        /// </summary>
        internal static void QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, string series, double jdate, double value) { chart.AppendValue(series, jdate, value); }
        protected internal static readonly MenuDictionaryFileFactory captionDisposed;
    }

    internal sealed class MenuEditorFileFactory {
        protected internal static readonly MenuEditorFileFactory captionDisposed;
    }

    internal sealed class MenuEventArgsFileFactory {
        protected internal static readonly MenuEventArgsFileFactory captionDisposed;
    }

    internal sealed class MenuHelperFileFactory {
        protected internal static readonly MenuHelperFileFactory captionDisposed;
    }

    /// <summary>
    /// This class has two setters with different names and one shared body that assigns
    /// Control.Size.
    /// </summary>
    internal sealed class MenuInfoPartitionSite {
        protected internal static readonly MenuInfoPartitionSite captionDisposed;
        /// <summary>
        /// Like captionDisposed, this field of the class's own type is never assigned in the class,
        /// so it reads as null.
        /// </summary>
        internal static readonly MenuInfoPartitionSite line;
        /// <summary>Sizes a control (Control.Size): QuoteMenuItem on a child control, CheckAssembly on the window.</summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control c, System.Drawing.Size size) { c.Size = size; }
        /// <summary>
        /// Assigning Size sets Width and Height in one step. System.Drawing.Size is a struct, so
        /// the control receives its own copy, and later changes to the caller's Size variable leave
        /// the control's size as it was.
        /// </summary>
        internal static void CheckAssembly(System.Windows.Forms.Control c, System.Drawing.Size size) { c.Size = size; }
    }

    internal sealed class MenuInvokerFileFactory {
        internal static readonly MenuInvokerFileFactory captionDisposed;
    }

    internal sealed class MenuItemAttributeFileFactory {
        internal static readonly MenuItemAttributeFileFactory captionDisposed;
    }

    internal sealed class MenuItemCollectionPartitionSite {
        protected internal static readonly MenuItemCollectionPartitionSite captionDisposed;
    }

    internal sealed class MenuItemDictionaryFileFactory {
        internal static readonly MenuItemDictionaryFileFactory captionDisposed;
    }

    internal sealed class MenuItemEventArgsFileFactory {
        protected internal static readonly MenuItemEventArgsFileFactory captionDisposed;
    }

    internal sealed class MenuItemHelperFileFactory {
        protected internal static readonly MenuItemHelperFileFactory captionDisposed;
    }

    internal sealed class MenuItemInfoFileFactory {
        protected internal static readonly MenuItemInfoFileFactory captionDisposed;
    }

    internal sealed class MenuItemListPartitionSite {
        protected internal static readonly MenuItemListPartitionSite captionDisposed;
    }

    internal sealed class MenuItemLoaderPartitionSite {
        protected internal static readonly MenuItemLoaderPartitionSite captionDisposed;
    }

    /// <summary>
    /// The parameter type is ListControl, so the setter accepts a ListBox as well as a ComboBox.
    /// When FormattingEnabled is true, each item's display text goes through the control's Format
    /// event and FormatString instead of a plain ToString call.
    /// </summary>
    internal sealed class MenuItemPartitionSite {
        protected internal static readonly MenuItemPartitionSite captionDisposed;
        /// <summary>Lets a combo box format its items (ListControl.FormattingEnabled).</summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ListControl c, bool enabled) { c.FormattingEnabled = enabled; }
    }

    internal sealed class MenuItemQueueFileFactory {
        internal static readonly MenuItemQueueFileFactory captionDisposed;
    }

    internal sealed class MenuItemServiceFileFactory {
        internal static readonly MenuItemServiceFileFactory captionDisposed;
    }

    internal sealed class MenuItemSetPartitionSite {
        protected internal static readonly MenuItemSetPartitionSite captionDisposed;
    }

    internal sealed class MenuItemSitePartitionSite {
        protected internal static readonly MenuItemSitePartitionSite captionDisposed;
    }

    internal sealed class MenuItemStackFileFactory {
        internal static readonly MenuItemStackFileFactory captionDisposed;
    }

    internal sealed class MenuItemStreamFileFactory {
        internal static readonly MenuItemStreamFileFactory captionDisposed;
    }

    internal sealed class MenuItemTableFileFactory {
        protected internal static readonly MenuItemTableFileFactory captionDisposed;
    }

    internal sealed class MenuItemTokenFileFactory {
        protected internal static readonly MenuItemTokenFileFactory captionDisposed;
    }

    internal sealed class MenuItemTreeFileFactory {
        protected internal static readonly MenuItemTreeFileFactory captionDisposed;
    }

    /// <summary>
    /// The string method below ignores its text argument and always returns null. A caller that
    /// uses the result, for instance by reading its Length or concatenating it into a path, either
    /// throws or gets an empty piece.
    /// </summary>
    internal sealed class MenuListFileFactory {
        internal static readonly MenuListFileFactory captionDisposed;

        // A decoder piece of MenuItemDesignerPartitionSite's table: hands back nothing.
        internal static string QuoteMenuItem(string text) { return null; }
    }

    internal sealed class MenuOptionsFileFactory {
        protected internal static readonly MenuOptionsFileFactory captionDisposed;
    }

    internal sealed class MenuPartitionSite {
        protected internal static readonly MenuPartitionSite captionDisposed;
    }

    internal sealed class MenuQueuePartitionSite {
        internal static readonly MenuQueuePartitionSite captionDisposed;
    }

    internal sealed class MenuResolverFileFactory {
        internal static readonly MenuResolverFileFactory captionDisposed;
    }

    internal sealed class MenuScopePartitionSite {
        protected internal static readonly MenuScopePartitionSite captionDisposed;
    }

    internal sealed class MenuSerializerPartitionSite {
        protected internal static readonly MenuSerializerPartitionSite captionDisposed;
    }

    internal sealed class MenuSetPartitionSite {
        internal static readonly MenuSetPartitionSite captionDisposed;
    }

    internal sealed class MenuSettingsFileFactory {
        internal static readonly MenuSettingsFileFactory captionDisposed;
    }

    internal sealed class MenuSitePartitionSite {
        protected internal static readonly MenuSitePartitionSite captionDisposed;
    }

    internal sealed class MenuStackPartitionSite {
        protected internal static readonly MenuStackPartitionSite captionDisposed;
    }

    /// <summary>
    /// The wrapper returns CultureInfo.InvariantCulture, a read-only culture that formats the same
    /// way on every machine. For example, 1234.5 formatted with it gives "1234.5" whatever the
    /// user's regional settings, whereas a culture with a comma decimal separator gives "1234,5".
    /// </summary>
    internal sealed class MenuTableFileFactory {
        internal static readonly MenuTableFileFactory captionDisposed;
        /// <summary>The invariant culture (CultureInfo.InvariantCulture).</summary>
        internal static System.Globalization.CultureInfo QuoteMenuItem() { return System.Globalization.CultureInfo.InvariantCulture; }
    }

    internal sealed class MenuTreeFileFactory {
        internal static readonly MenuTreeFileFactory captionDisposed;
    }

    internal sealed class MethodAttributeFileFactory {
        protected internal static readonly MethodAttributeFileFactory captionDisposed;
    }

    internal sealed class MethodDesignerFileFactory {
        internal static readonly MethodDesignerFileFactory captionDisposed;
    }

    internal sealed class MethodDictionaryPartitionSite {
        protected internal static readonly MethodDictionaryPartitionSite captionDisposed;
    }

    internal sealed class MethodEventArgsFileFactory {
        /// <summary>
        /// The wrapper returns the date of one record in a named series as a double, unchanged. The
        /// record number goes to the chart without any range test, so the valid range, and the
        /// outcome for an unknown series or an out-of-range record, are decided by the chart.
        /// </summary>
        internal static double QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, string series, int record) { return chart.GetJDate(series, record); }
        protected internal static readonly MethodEventArgsFileFactory captionDisposed;
    }

    internal sealed class MethodHelperPartitionSite {
        protected internal static readonly MethodHelperPartitionSite captionDisposed;
    }

    internal sealed class MethodLayoutFileFactory {
        protected internal static readonly MethodLayoutFileFactory captionDisposed;
    }

    internal sealed class MethodLoaderFileFactory {
        protected internal static readonly MethodLoaderFileFactory captionDisposed;
    }

    /// <summary>
    /// The wrapper below uses Convert.ToString(object), which returns an empty string for null
    /// instead of throwing. Other values are formatted with the current thread culture, so 1.5
    /// becomes "1.5" or "1,5" depending on that culture, and text built this way may not parse back
    /// the same on another machine.
    /// </summary>
    internal sealed class MethodManagerPartitionSite {
        protected internal static readonly MethodManagerPartitionSite captionDisposed;
        /// <summary>An object as text (Convert.ToString).</summary>
        internal static string QuoteMenuItem(object o) { return System.Convert.ToString(o); }
    }

    internal sealed class MethodOptionsFileFactory {
        protected internal static readonly MethodOptionsFileFactory captionDisposed;
    }

    internal sealed class MethodProviderPartitionSite {
        protected internal static readonly MethodProviderPartitionSite captionDisposed;
    }

    internal sealed class MethodQueuePartitionSite {
        protected internal static readonly MethodQueuePartitionSite captionDisposed;
    }

    internal sealed class MethodSetPartitionSite {
        internal static readonly MethodSetPartitionSite captionDisposed;
    }

    internal sealed class MethodSettingsPartitionSite {
        protected internal static readonly MethodSettingsPartitionSite captionDisposed;
    }

    internal sealed class MethodSitePartitionSite {
        /// <summary>
        /// The string is split on each character in separators, and empty entries are kept: "a,,b"
        /// split on ',' gives "a", "" and "b", and an empty input gives one empty part. A null or
        /// empty separators array makes Split use whitespace instead, and a null s throws
        /// NullReferenceException.
        /// </summary>
        internal static string[] QuoteMenuItem(string s, char[] separators) { return s.Split(separators); }
        protected internal static readonly MethodSitePartitionSite captionDisposed;
    }

    internal sealed class MethodStackFileFactory {
        internal static readonly MethodStackFileFactory captionDisposed;
    }

    internal sealed class MethodTablePartitionSite {
        protected internal static readonly MethodTablePartitionSite captionDisposed;
    }

    internal sealed class MethodTreeFileFactory {
        protected internal static readonly MethodTreeFileFactory captionDisposed;
    }

    internal sealed class MethodTypeFileFactory {
        protected internal static readonly MethodTypeFileFactory captionDisposed;
    }

    internal sealed class NetworkAttributePartitionSite {
        internal static readonly NetworkAttributePartitionSite captionDisposed;
    }

    internal sealed class NetworkCollectionFileFactory {
        protected internal static readonly NetworkCollectionFileFactory captionDisposed;
    }

    internal sealed class NetworkContextFileFactory {
        protected internal static readonly NetworkContextFileFactory captionDisposed;
    }

    internal sealed class NetworkConverterPartitionSite {
        internal static readonly NetworkConverterPartitionSite captionDisposed;
    }

    internal sealed class NetworkDesignerFileFactory {
        internal static readonly NetworkDesignerFileFactory captionDisposed;
    }

    internal sealed class NetworkEventArgsFileFactory {
        internal static readonly NetworkEventArgsFileFactory captionDisposed;
    }

    internal sealed class NetworkFactoryFileFactory {
        protected internal static readonly NetworkFactoryFileFactory captionDisposed;
    }

    internal sealed class NetworkFileFactory {
        protected internal static readonly NetworkFileFactory captionDisposed;
    }

    internal sealed class NetworkInfoFileFactory {
        protected internal static readonly NetworkInfoFileFactory captionDisposed;
    }

    internal sealed class NetworkInvokerFileFactory {
        protected internal static readonly NetworkInvokerFileFactory captionDisposed;
    }

    internal sealed class NetworkLayoutPartitionSite {
        internal static readonly NetworkLayoutPartitionSite captionDisposed;
    }

    internal sealed class NetworkListFileFactory {
        protected internal static readonly NetworkListFileFactory captionDisposed;
    }

    internal sealed class NetworkLoaderFileFactory {
        protected internal static readonly NetworkLoaderFileFactory captionDisposed;
    }

    internal sealed class NetworkManagerFileFactory {
        internal static readonly NetworkManagerFileFactory captionDisposed;
    }

    internal sealed class NetworkOptionsFileFactory {
        protected internal static readonly NetworkOptionsFileFactory captionDisposed;
    }

    internal sealed class NetworkProviderFileFactory {
        protected internal static readonly NetworkProviderFileFactory captionDisposed;
    }

    internal sealed class NetworkQueueFileFactory {
        protected internal static readonly NetworkQueueFileFactory captionDisposed;
    }

    internal sealed class NetworkResolverFileFactory {
        protected internal static readonly NetworkResolverFileFactory captionDisposed;
    }

    internal sealed class NetworkScopeFileFactory {
        internal static readonly NetworkScopeFileFactory captionDisposed;
    }

    internal sealed class NetworkServiceFileFactory {
        protected internal static readonly NetworkServiceFileFactory captionDisposed;
    }

    internal sealed class NetworkSetFileFactory {
        protected internal static readonly NetworkSetFileFactory captionDisposed;
    }

    internal sealed class NetworkSettingsFileFactory {
        /// <summary>
        /// The bool is written to the chart's ShowPriceHighLow property with no check of the chart
        /// or the value. A null chart throws NullReferenceException, and the redraw that follows is
        /// up to the control.
        /// </summary>
        internal static void QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart, bool value) { chart.ShowPriceHighLow = value; }
        protected internal static readonly NetworkSettingsFileFactory captionDisposed;
    }

    internal sealed class NetworkStreamPartitionSite {
        protected internal static readonly NetworkStreamPartitionSite captionDisposed;
    }

    internal sealed class NetworkTableFileFactory {
        internal static readonly NetworkTableFileFactory captionDisposed;
    }

    internal sealed class NetworkTokenFileFactory {
        internal static readonly NetworkTokenFileFactory captionDisposed;
    }

    internal sealed class NetworkTreeFileFactory {
        internal static readonly NetworkTreeFileFactory captionDisposed;
    }

    internal sealed class NodeContextPartitionSite {
        protected internal static readonly NodeContextPartitionSite captionDisposed;
    }

    internal sealed class NodeConverterPartitionSite {
        internal static readonly NodeConverterPartitionSite captionDisposed;
    }

    internal sealed class NodeDictionaryFileFactory {
        protected internal static readonly NodeDictionaryFileFactory captionDisposed;
    }

    internal sealed class NodeEditorFileFactory {
        internal static readonly NodeEditorFileFactory captionDisposed;
    }

    internal sealed class NodeEventArgsFileFactory {
        internal static readonly NodeEventArgsFileFactory captionDisposed;
    }

    internal sealed class NodeFactoryFileFactory {
        protected internal static readonly NodeFactoryFileFactory captionDisposed;
    }

    internal sealed class NodeInfoPartitionSite {
        protected internal static readonly NodeInfoPartitionSite captionDisposed;
    }

    internal sealed class NodeInvokerFileFactory {
        protected internal static readonly NodeInvokerFileFactory captionDisposed;
    }

    internal sealed class NodeLayoutFileFactory {
        protected internal static readonly NodeLayoutFileFactory captionDisposed;
    }

    internal sealed class NodeListPartitionSite {
        internal static readonly NodeListPartitionSite captionDisposed;
    }

    internal sealed class NodeLoaderFileFactory {
        internal static readonly NodeLoaderFileFactory captionDisposed;
    }

    internal sealed class NodeManagerFileFactory {
        protected internal static readonly NodeManagerFileFactory captionDisposed;
    }

    internal sealed class NodeOptionsPartitionSite {
        protected internal static readonly NodeOptionsPartitionSite captionDisposed;
    }

    internal sealed class NodeSerializerPartitionSite {
        protected internal static readonly NodeSerializerPartitionSite captionDisposed;
    }

    internal sealed class NodeServiceFileFactory {
        protected internal static readonly NodeServiceFileFactory captionDisposed;
    }

    internal sealed class NodeSettingsFileFactory {
        protected internal static readonly NodeSettingsFileFactory captionDisposed;
    }

    internal sealed class NodeSiteFileFactory {
        protected internal static readonly NodeSiteFileFactory captionDisposed;
    }

    internal sealed class NodeStackPartitionSite {
        protected internal static readonly NodeStackPartitionSite captionDisposed;
    }

    internal sealed class NodeTableFileFactory {
        internal static readonly NodeTableFileFactory captionDisposed;
    }

    internal sealed class NodeTreeFileFactory {
        protected internal static readonly NodeTreeFileFactory captionDisposed;
    }

    internal sealed class NodeTypePartitionSite {
        protected internal static readonly NodeTypePartitionSite captionDisposed;
    }

    /// <summary>
    /// The splitter-width wrapper assigns SplitContainer.SplitterWidth directly. The framework
    /// rejects widths below 1 with ArgumentOutOfRangeException, so a caller passing 0 or a negative
    /// width sees that exception from this call.
    /// </summary>
    internal sealed class OptionsContextPartitionSite {
        protected internal static readonly OptionsContextPartitionSite captionDisposed;
        /// <summary>Sets the splitter width of a split container (SplitContainer.SplitterWidth).</summary>
        internal static void QuoteMenuItem(System.Windows.Forms.SplitContainer s, int width) { s.SplitterWidth = width; }
    }

    internal sealed class OptionsConverterFileFactory {
        internal static readonly OptionsConverterFileFactory captionDisposed;
    }

    internal sealed class OptionsDesignerFileFactory {
        internal static readonly OptionsDesignerFileFactory captionDisposed;
    }

    internal sealed class OptionsDictionaryFileFactory {
        /// <summary>
        /// The wrapper returns the chart's Symbol string exactly as the chart reports it. It
        /// neither trims it nor tests it for null or empty, so callers that compare or display
        /// symbols work with the raw value.
        /// </summary>
        internal static string QuoteMenuItem(AxSTOCKCHARTXLib.AxStockChartX chart) { return chart.Symbol; }
        protected internal static readonly OptionsDictionaryFileFactory captionDisposed;
    }
}
