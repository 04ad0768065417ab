/*
 * Gathers small static helpers in sealed classes of the Charting.Graph namespace, and each helper
 * carries out exactly one Windows Forms step: it creates a control or component, sets one
 * property, subscribes one event handler, adds an entry to a layout collection, or returns a child
 * object such as a split panel or an item collection. None of the helpers reads the static
 * readonly fields declared beside them. They therefore share no state, and each call acts only on
 * the arguments passed in. The caller sets the order of calls, and the usual Windows Forms rules
 * apply: create a control before configuring it, and call the ResumeLayout helper once layout has
 * been suspended. The TargetSignal enum numbers its members explicitly, so Buy is 1, Sell 2, Exit
 * 3, ExitLong 5 and ExitShort 6, and no member has the value 4.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace Charting.Graph
{
    internal sealed class NodeQueue
    {
        internal static readonly NodeQueue captionDisposed;
    }
    internal sealed class NodeResolver
    {
        internal static readonly NodeResolver captionDisposed;
    }
    internal sealed class NodeSet
    {
        internal static readonly NodeSet captionDisposed;
    }
    internal sealed class NodeToken
    {
        internal static readonly NodeToken captionDisposed;
    }
    internal sealed class OptionsCollection
    {
        internal static readonly OptionsCollection captionDisposed;
        /// <summary>
        /// Sets how the item's text is drawn: horizontally, rotated 90 or 270 degrees, or inherited
        /// from the owning strip. Vertical text changes the space the item needs, so the strip's
        /// layout of its other items can shift after this call. A null item throws
        /// NullReferenceException before any property is touched.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.Windows.Forms.ToolStripTextDirection direction) { item.TextDirection = direction; }
    }
    internal sealed class OptionsEventArgs
    {
        internal static readonly OptionsEventArgs captionDisposed;
    }
    internal sealed class OptionsInfo
    {
        internal static readonly OptionsInfo captionDisposed;
    }
    internal sealed class OptionsInvoker
    {
        internal static readonly OptionsInvoker captionDisposed;
    }
    internal sealed class OptionsList
    {
        internal static readonly OptionsList captionDisposed;
    }
    internal sealed class OptionsResolver
    {
        internal static readonly OptionsResolver captionDisposed;
    }
    internal sealed class OptionsSerializer
    {
        internal static readonly OptionsSerializer captionDisposed;
    }
    internal sealed class OptionsService
    {
        internal static readonly OptionsService captionDisposed;
    }
    internal sealed class OptionsToken
    {
        internal static readonly OptionsToken captionDisposed;
    }
    internal sealed class OutlineDictionary
    {
        internal static readonly OutlineDictionary captionDisposed;
    }
    internal sealed class OutlineEventArgs
    {
        internal static readonly OutlineEventArgs captionDisposed;
    }
    internal sealed class OutlineFactory
    {
        internal static readonly OutlineFactory captionDisposed;
    }
    internal sealed class OutlineInvoker
    {
        internal static readonly OutlineInvoker captionDisposed;
    }
    internal sealed class OutlineLoader
    {
        internal static readonly OutlineLoader captionDisposed;
    }
    internal sealed class OutlineProvider
    {
        internal static readonly OutlineProvider captionDisposed;
    }
    internal sealed class OutlineSerializer
    {
        internal static readonly OutlineSerializer captionDisposed;
        /// <summary>
        /// Stores the item's Name, which is the key that string-based lookups on a
        /// ToolStripItemCollection use, such as the string indexer, ContainsKey and Find. Giving
        /// two items in one collection the same name makes those lookups ambiguous, and the indexer
        /// settles on the first match it finds.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, string name) { item.Name = name; }
    }
    internal sealed class OutlineSet
    {
        internal static readonly OutlineSet captionDisposed;
    }
    internal sealed class OutlineStream
    {
        internal static readonly OutlineStream captionDisposed;
    }
    internal sealed class PackageInfo
    {
        internal static readonly PackageInfo captionDisposed;
    }
    internal sealed class PackageLoader
    {
        internal static readonly PackageLoader captionDisposed;
    }
    internal sealed class PackageManager
    {
        internal static readonly PackageManager captionDisposed;
    }
    internal sealed class PackageProvider
    {
        internal static readonly PackageProvider captionDisposed;
    }
    internal sealed class PackageQueue
    {
        internal static readonly PackageQueue captionDisposed;
    }
    internal sealed class PackageResolver
    {
        internal static readonly PackageResolver captionDisposed;
    }
    internal sealed class PackageSite
    {
        internal static readonly PackageSite captionDisposed;
    }
    internal sealed class PackageToken
    {
        internal static readonly PackageToken captionDisposed;
    }
    internal sealed class PackageTree
    {
        internal static readonly PackageTree captionDisposed;
    }
    internal sealed class PackageType
    {
        internal static readonly PackageType captionDisposed;
        /// <summary>
        /// Moves the control so that its upper-left corner sits at the given point, measured in
        /// pixels from the upper-left of the parent's client area. For example, Point(12, 40) puts
        /// it 12 pixels right and 40 down. Point is a struct, so later changes to the caller's
        /// variable do not move the control. Docking can override this position when layout runs.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, System.Drawing.Point location) { control.Location = location; }
    }
    internal sealed class PageAttribute
    {
        internal static readonly PageAttribute captionDisposed;
    }
    internal sealed class PageCollection
    {
        internal static readonly PageCollection captionDisposed;
    }
    internal sealed class PageContext
    {
        internal static readonly PageContext captionDisposed;
    }
    internal sealed class PageDictionary
    {
        internal static readonly PageDictionary captionDisposed;
    }
    internal sealed class PageEventArgs
    {
        internal static readonly PageEventArgs captionDisposed;
    }
    internal sealed class PageInfo
    {
        internal static readonly PageInfo captionDisposed;
    }
    internal sealed class PageLayout
    {
        internal static readonly PageLayout captionDisposed;
    }
    internal sealed class PageOptions
    {
        internal static readonly PageOptions captionDisposed;
    }
    internal sealed class PageResolver
    {
        internal static readonly PageResolver captionDisposed;
    }
    internal sealed class PageScope
    {
        internal static readonly PageScope captionDisposed;
        /// <summary>
        /// Returns a new ListBox on every call and keeps no reference to it. The caller owns the
        /// instance: it appears only after being added to a parent's Controls, and it must be
        /// disposed, directly or through that parent.
        /// </summary>
        internal static System.Windows.Forms.ListBox QuoteMenuItem() { return new System.Windows.Forms.ListBox(); }
    }
    internal sealed class PageSet
    {
        internal static readonly PageSet captionDisposed;
        /// <summary>
        /// Sets the button's three-way check state. Setting Indeterminate still makes the Checked
        /// property read true, because Checked is true for any state other than Unchecked. The
        /// related ToolbarList helper sets Checked directly and reaches only the Checked and
        /// Unchecked states.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripButton item, System.Windows.Forms.CheckState state) { item.CheckState = state; }
    }
    internal sealed class PaneLayout
    {
        internal static readonly PaneLayout captionDisposed;
    }
    internal sealed class PaneOptions
    {
        internal static readonly PaneOptions captionDisposed;
    }
    internal sealed class PaneQueue
    {
        internal static readonly PaneQueue captionDisposed;
    }
    internal sealed class PaneScope
    {
        internal static readonly PaneScope captionDisposed;
    }
    internal sealed class PaneSettings
    {
        internal static readonly PaneSettings captionDisposed;
    }
    internal sealed class PaneSite
    {
        internal static readonly PaneSite captionDisposed;
    }
    internal sealed class PaneTable
    {
        internal static readonly PaneTable captionDisposed;
    }
    internal sealed class PaneTree
    {
        internal static readonly PaneTree captionDisposed;
        /// <summary>
        /// Creates a context menu registered with the given container, so disposing the container
        /// also disposes the menu. Each call builds a separate menu, and it stays empty until items
        /// are added to its Items collection.
        /// </summary>
        internal static System.Windows.Forms.ContextMenuStrip QuoteMenuItem(System.ComponentModel.IContainer container) { return new System.Windows.Forms.ContextMenuStrip(container); }
    }
    internal sealed class Partition
    {
        internal static readonly Partition captionDisposed;
    }
    internal sealed class PartitionConverter
    {
        internal static readonly PartitionConverter captionDisposed;
    }
    internal sealed class PartitionFactory
    {
        internal static readonly PartitionFactory captionDisposed;
    }
    internal sealed class PartitionInvoker
    {
        internal static readonly PartitionInvoker captionDisposed;
    }
    internal sealed class PartitionLoader
    {
        internal static readonly PartitionLoader captionDisposed;
        /// <summary>
        /// Sets the width in pixels of the combo box's list portion separately from the box itself.
        /// A list wider than the box, for example 200 against a 120-pixel box, lets long entries
        /// show in full while the closed box stays narrow.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripComboBox box, int width) { box.DropDownWidth = width; }
    }
    internal sealed class PartitionOptions
    {
        internal static readonly PartitionOptions captionDisposed;
        internal static readonly PartitionOptions line;
        /// <summary>
        /// Ends a layout suspension on the control, and it is meant to pair with an earlier
        /// SuspendLayout on the same control. Suspensions nest, so pending layout runs only once
        /// every suspension has been resumed. Passing true then runs the deferred layout at once,
        /// while false leaves it for the next layout request.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, bool performLayout) { control.ResumeLayout(performLayout); }
        /// <summary>
        /// Carries out the same ResumeLayout call as the QuoteMenuItem helper in this class, so
        /// either can close a SuspendLayout. Resuming a control that was never suspended performs
        /// no extra unlocking, and with true it only triggers a layout pass.
        /// </summary>
        internal static void CheckAssembly(System.Windows.Forms.Control control, bool performLayout) { control.ResumeLayout(performLayout); }
    }
    internal sealed class PartitionScope
    {
        internal static readonly PartitionScope captionDisposed;
    }
    internal sealed class PartitionSettings
    {
        internal static readonly PartitionSettings captionDisposed;
    }
    internal sealed class PartitionTable
    {
        internal static readonly PartitionTable captionDisposed;
    }
    internal sealed class PartitionTree
    {
        internal static readonly PartitionTree captionDisposed;
    }
    internal sealed class PartitionType
    {
        internal static readonly PartitionType captionDisposed;
    }
    internal sealed class PathCollection
    {
        internal static readonly PathCollection captionDisposed;
    }
    internal sealed class PathContext
    {
        internal static readonly PathContext captionDisposed;
    }
    internal sealed class PathDesigner
    {
        internal static readonly PathDesigner captionDisposed;
    }
    internal sealed class PathEditor
    {
        internal static readonly PathEditor captionDisposed;
        /// <summary>
        /// Sets the height in pixels of the open drop-down list, which decides how many entries are
        /// visible before the list scrolls. With the default font, for example, a height of 106
        /// shows about eight rows. The VectorSite helper's IntegralHeight setting also affects how
        /// this height is rounded to whole rows.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripComboBox box, int height) { box.DropDownHeight = height; }
    }
    internal sealed class PathHelper
    {
        internal static readonly PathHelper captionDisposed;
    }
    internal sealed class PathInfo
    {
        internal static readonly PathInfo captionDisposed;
    }
    internal sealed class PathLayout
    {
        internal static readonly PathLayout captionDisposed;
        /// <summary>
        /// Sets the picture box's position in the container's tab order. A negative index throws
        /// ArgumentOutOfRangeException. Because a picture box does not take focus, this value
        /// mainly fixes the numbering that the focusable controls around it follow.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.PictureBox box, int index) { box.TabIndex = index; }
    }
    internal sealed class PathList
    {
        internal static readonly PathList captionDisposed;
        /// <summary>
        /// Returns a fresh PictureBox with no image on each call. Its size, size mode (see the
        /// WindowDesigner helper) and tab index need setting before it is added to a parent.
        /// </summary>
        internal static System.Windows.Forms.PictureBox QuoteMenuItem() { return new System.Windows.Forms.PictureBox(); }
    }
    internal sealed class PathOptions
    {
        internal static readonly PathOptions captionDisposed;
    }
    internal sealed class PathProvider
    {
        internal static readonly PathProvider captionDisposed;
    }
    internal sealed class PathQueue
    {
        internal static readonly PathQueue captionDisposed;
    }
    internal sealed class PathScope
    {
        internal static readonly PathScope captionDisposed;
        /// <summary>
        /// Returns the second panel of the split container, which is the right pane with vertical
        /// orientation or the bottom pane with horizontal orientation. The panel belongs to the
        /// container, so repeated calls return the same object, and controls added to it move with
        /// the splitter.
        /// </summary>
        internal static System.Windows.Forms.SplitterPanel QuoteMenuItem(System.Windows.Forms.SplitContainer split) { return split.Panel2; }
    }
    internal sealed class PathSettings
    {
        internal static readonly PathSettings captionDisposed;
    }
    internal sealed class PathTable
    {
        internal static readonly PathTable captionDisposed;
    }
    internal sealed class Pciture
    {
        internal static readonly Pciture captionDisposed;
    }
    internal sealed class PcitureFactory
    {
        internal static readonly PcitureFactory captionDisposed;
    }
    internal sealed class PcitureHelper
    {
        internal static readonly PcitureHelper captionDisposed;
    }
    internal sealed class PcitureInvoker
    {
        internal static readonly PcitureInvoker captionDisposed;
    }
    internal sealed class PcitureLoader
    {
        internal static readonly PcitureLoader captionDisposed;
    }
    internal sealed class PcitureOptions
    {
        internal static readonly PcitureOptions captionDisposed;
    }
    internal sealed class PcitureQueue
    {
        internal static readonly PcitureQueue captionDisposed;
    }
    internal sealed class PcitureSettings
    {
        internal static readonly PcitureSettings captionDisposed;
    }
    internal sealed class PcitureStack
    {
        internal static readonly PcitureStack captionDisposed;
    }
    internal sealed class PcitureTree
    {
        internal static readonly PcitureTree captionDisposed;
    }
    internal sealed class PcitureType
    {
        internal static readonly PcitureType captionDisposed;
    }
    internal sealed class PluginContext
    {
        internal static readonly PluginContext captionDisposed;
    }
    internal sealed class PluginDesigner
    {
        internal static readonly PluginDesigner captionDisposed;
    }
    internal sealed class PluginEditor
    {
        internal static readonly PluginEditor captionDisposed;
    }
    internal sealed class PluginEventArgs
    {
        internal static readonly PluginEventArgs captionDisposed;
    }
    internal sealed class PluginHelper
    {
        internal static readonly PluginHelper captionDisposed;
    }
    internal sealed class PluginInvoker
    {
        internal static readonly PluginInvoker captionDisposed;
    }
    internal sealed class PluginList
    {
        internal static readonly PluginList captionDisposed;
    }
    internal sealed class PluginLoader
    {
        internal static readonly PluginLoader captionDisposed;
    }
    internal sealed class PluginManager
    {
        internal static readonly PluginManager captionDisposed;
    }
    internal sealed class PluginQueue
    {
        internal static readonly PluginQueue captionDisposed;
    }
    internal sealed class PluginScope
    {
        internal static readonly PluginScope captionDisposed;
    }
    internal sealed class PluginSerializer
    {
        internal static readonly PluginSerializer captionDisposed;
    }
    internal sealed class PluginService
    {
        internal static readonly PluginService captionDisposed;
    }
    internal sealed class PluginSite
    {
        internal static readonly PluginSite captionDisposed;
    }
    internal sealed class PluginStack
    {
        internal static readonly PluginStack captionDisposed;
    }
    internal sealed class PluginTable
    {
        internal static readonly PluginTable captionDisposed;
    }
    internal sealed class PluginToken
    {
        internal static readonly PluginToken captionDisposed;
    }
    internal sealed class ProcessCollection
    {
        internal static readonly ProcessCollection captionDisposed;
    }
    internal sealed class ProcessDesigner
    {
        internal static readonly ProcessDesigner captionDisposed;
    }
    internal sealed class ProcessDictionary
    {
        internal static readonly ProcessDictionary captionDisposed;
    }
    internal sealed class ProcessFactory
    {
        internal static readonly ProcessFactory captionDisposed;
    }
    internal sealed class ProcessHelper
    {
        internal static readonly ProcessHelper captionDisposed;
    }
    internal sealed class ProcessInfo
    {
        internal static readonly ProcessInfo captionDisposed;
    }
    internal sealed class ProcessLayout
    {
        internal static readonly ProcessLayout captionDisposed;
    }
    internal sealed class ProcessResolver
    {
        internal static readonly ProcessResolver captionDisposed;
    }
    internal sealed class ProcessScope
    {
        internal static readonly ProcessScope captionDisposed;
    }
    internal sealed class ProcessSettings
    {
        internal static readonly ProcessSettings captionDisposed;
    }
    internal sealed class ProcessStack
    {
        internal static readonly ProcessStack captionDisposed;
        /// <summary>
        /// Creates a Windows Forms timer registered with the container for disposal. It starts
        /// disabled with the default interval of 100 milliseconds. Its Tick event runs on the UI
        /// thread, so a handler wired up through the SelectionDesigner helper may touch controls
        /// directly.
        /// </summary>
        internal static System.Windows.Forms.Timer QuoteMenuItem(System.ComponentModel.IContainer container) { return new System.Windows.Forms.Timer(container); }
    }
    internal sealed class ProcessTree
    {
        internal static readonly ProcessTree captionDisposed;
        /// <summary>
        /// Sets the distance a scroll bar moves when its track is clicked. A negative value throws
        /// ArgumentOutOfRangeException. LargeChange also limits how far the user can scroll: with
        /// Minimum 0, Maximum 100 and LargeChange 10, dragging or clicking stops at Value 91, which
        /// is 100 - 10 + 1.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ScrollBar bar, int value) { bar.LargeChange = value; }
    }
    internal sealed class ProcessType
    {
        internal static readonly ProcessType captionDisposed;
    }
    internal sealed class ProjectConverter
    {
        internal static readonly ProjectConverter captionDisposed;
    }
    internal sealed class ProjectDictionary
    {
        internal static readonly ProjectDictionary captionDisposed;
    }
    internal sealed class ProjectEditor
    {
        internal static readonly ProjectEditor captionDisposed;
    }
    internal sealed class ProjectLayout
    {
        internal static readonly ProjectLayout captionDisposed;
    }
    internal sealed class ProjectManager
    {
        internal static readonly ProjectManager captionDisposed;
    }
    internal sealed class ProjectOptions
    {
        internal static readonly ProjectOptions captionDisposed;
    }
    internal sealed class ProjectQueue
    {
        internal static readonly ProjectQueue captionDisposed;
    }
    internal sealed class ProjectSerializer
    {
        internal static readonly ProjectSerializer captionDisposed;
    }
    internal sealed class ProjectTable
    {
        internal static readonly ProjectTable captionDisposed;
        /// <summary>
        /// Adds the control as a child of the collection's owner. A control has only one parent, so
        /// adding one that already sits in another collection removes it from there first. Docked
        /// children are laid out in z-order, so the order of Add calls can change which docked
        /// control takes an edge first.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control control) { controls.Add(control); }
    }
    internal sealed class ProjectTree
    {
        internal static readonly ProjectTree captionDisposed;
        /// <summary>
        /// Sets the color that is treated as transparent in the item's image. For example, with
        /// Color.Magenta every magenta pixel of the icon lets the strip background show through.
        /// The setting only has an effect once the item has an image.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.Drawing.Color color) { item.ImageTransparentColor = color; }
    }
    internal sealed class ProjectType
    {
        internal static readonly ProjectType captionDisposed;
    }
    internal sealed class QueueAttribute
    {
        internal static readonly QueueAttribute captionDisposed;
    }
    internal sealed class QueueCollection
    {
        internal static readonly QueueCollection captionDisposed;
    }
    internal sealed class QueueDesigner
    {
        internal static readonly QueueDesigner captionDisposed;
        /// <summary>
        /// Places the splitter a number of pixels from the left or top edge, depending on
        /// orientation. The value has to leave both panels at least their minimum sizes, or the
        /// setter throws. For example, a 400-pixel-wide container with 25-pixel minimums and a
        /// 4-pixel splitter accepts distances from 25 to 371, which is 400 - 25 - 4.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.SplitContainer split, int distance) { split.SplitterDistance = distance; }
    }
    internal sealed class QueueEventArgs
    {
        internal static readonly QueueEventArgs captionDisposed;
    }
    internal sealed class QueueHelper
    {
        internal static readonly QueueHelper captionDisposed;
    }
    internal sealed class QueueInvoker
    {
        internal static readonly QueueInvoker captionDisposed;
    }
    internal sealed class QueueQueue
    {
        internal static readonly QueueQueue captionDisposed;
    }
    internal sealed class QueueSettings
    {
        internal static readonly QueueSettings captionDisposed;
    }
    internal sealed class QueueSite
    {
        internal static readonly QueueSite captionDisposed;
    }
    internal sealed class QueueStack
    {
        internal static readonly QueueStack captionDisposed;
    }
    internal sealed class QueueTable
    {
        internal static readonly QueueTable captionDisposed;
        internal static readonly QueueTable line;
    }
    internal sealed class ReferenceConverter
    {
        internal static readonly ReferenceConverter captionDisposed;
        /// <summary>
        /// Chooses how the control draws its BackgroundImage: None, Tile, Center, Stretch or Zoom.
        /// Zoom keeps the aspect ratio while Stretch does not. Without a background image the
        /// setting has no visible effect.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, System.Windows.Forms.ImageLayout layout) { control.BackgroundImageLayout = layout; }
    }
    internal sealed class ReferenceEditor
    {
        internal static readonly ReferenceEditor captionDisposed;
    }
    internal sealed class ReferenceOptions
    {
        internal static readonly ReferenceOptions captionDisposed;
    }
    internal sealed class ReferenceScope
    {
        internal static readonly ReferenceScope captionDisposed;
        /// <summary>
        /// Sets the spacing around the item inside its strip. Padding is a struct holding left,
        /// top, right and bottom values, so new Padding(0, 1, 0, 2) adds 1 pixel above and 2 below.
        /// A larger margin widens the space between neighbouring items.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.Windows.Forms.Padding margin) { item.Margin = margin; }
    }
    internal sealed class ReferenceStack
    {
        internal static readonly ReferenceStack captionDisposed;
    }
    internal sealed class ReferenceStream
    {
        internal static readonly ReferenceStream captionDisposed;
    }
    internal sealed class ReferenceToken
    {
        internal static readonly ReferenceToken captionDisposed;
    }
    internal sealed class Registry
    {
        internal static readonly Registry captionDisposed;
    }
    internal sealed class RegistryCollection
    {
        internal static readonly RegistryCollection captionDisposed;
    }
    internal sealed class RegistryDesigner
    {
        internal static readonly RegistryDesigner captionDisposed;
    }
    internal sealed class RegistryDictionary
    {
        internal static readonly RegistryDictionary captionDisposed;
    }
    internal sealed class RegistryFactory
    {
        internal static readonly RegistryFactory captionDisposed;
    }
    internal sealed class RegistryHelper
    {
        internal static readonly RegistryHelper captionDisposed;
    }
    internal sealed class RegistryInfo
    {
        internal static readonly RegistryInfo captionDisposed;
    }
    internal sealed class RegistryLayout
    {
        internal static readonly RegistryLayout captionDisposed;
    }
    internal sealed class RegistryLoader
    {
        internal static readonly RegistryLoader captionDisposed;
    }
    internal sealed class RegistryResolver
    {
        internal static readonly RegistryResolver captionDisposed;
    }
    internal sealed class RegistrySettings
    {
        internal static readonly RegistrySettings captionDisposed;
    }
    internal sealed class RegistryStack
    {
        internal static readonly RegistryStack captionDisposed;
    }
    internal sealed class RegistryType
    {
        internal static readonly RegistryType captionDisposed;
        /// <summary>
        /// Assigns the key combination that activates the menu item, for example Keys.Control |
        /// Keys.S. Pressing it raises the item's Click as if the item had been chosen, and the menu
        /// does not have to be open. Keys.None removes the shortcut, and a combination that is not
        /// a valid shortcut throws InvalidEnumArgumentException.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripMenuItem item, System.Windows.Forms.Keys keys) { item.ShortcutKeys = keys; }
    }
    internal sealed class ResourceAttribute
    {
        internal static readonly ResourceAttribute captionDisposed;
    }
    internal sealed class ResourceCollection
    {
        internal static readonly ResourceCollection captionDisposed;
    }
    internal sealed class ResourceDictionary
    {
        internal static readonly ResourceDictionary captionDisposed;
    }
    internal sealed class ResourceInvoker
    {
        internal static readonly ResourceInvoker captionDisposed;
    }
    internal sealed class ResourceList
    {
        internal static readonly ResourceList captionDisposed;
    }
    internal sealed class ResourceProvider
    {
        internal static readonly ResourceProvider captionDisposed;
    }
    internal sealed class ResourceResolver
    {
        internal static readonly ResourceResolver captionDisposed;
    }
    internal sealed class ResourceSettings
    {
        internal static readonly ResourceSettings captionDisposed;
    }
    internal sealed class ResourceTable
    {
        internal static readonly ResourceTable captionDisposed;
    }
    internal sealed class SelectionContext
    {
        internal static readonly SelectionContext captionDisposed;
    }
    internal sealed class SelectionConverter
    {
        internal static readonly SelectionConverter captionDisposed;
        /// <summary>
        /// Sets the control's background color. Color.Transparent is accepted only by controls that
        /// support transparent back colors, and any other control throws ArgumentException.
        /// Color.Empty resets the value so the control again takes the color from its parent.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Control control, System.Drawing.Color color) { control.BackColor = color; }
    }
    internal sealed class SelectionDesigner
    {
        internal static readonly SelectionDesigner captionDisposed;
        /// <summary>
        /// Subscribes a handler to the timer's Tick event. Subscribing the same handler twice makes
        /// it run twice per tick, and no tick arrives until the timer is enabled. Removing the
        /// handler needs a matching -= on the timer, because no helper here unsubscribes.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.Timer timer, System.EventHandler handler) { timer.Tick += handler; }
    }
    internal sealed class SelectionDictionary
    {
        internal static readonly SelectionDictionary captionDisposed;
        /// <summary>
        /// Limits how many characters the user can type into the toolbar text box. A negative value
        /// throws ArgumentOutOfRangeException. The limit applies only to typing: assigning a longer
        /// string to Text in code still stores all of it.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripTextBox box, int length) { box.MaxLength = length; }
    }
    internal sealed class SelectionEventArgs
    {
        internal static readonly SelectionEventArgs captionDisposed;
        /// <summary>
        /// Subscribes a handler to KeyPress on the hosted control's item. The handler receives the
        /// typed character, and setting Handled to true on the event arguments stops that character
        /// from reaching the control, which is how input can be filtered, for example to digits
        /// only.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripControlHost item, System.Windows.Forms.KeyPressEventHandler handler) { item.KeyPress += handler; }
    }
    internal sealed class SelectionFactory
    {
        internal static readonly SelectionFactory captionDisposed;
        /// <summary>
        /// Returns the first panel of the split container, which is the left pane with vertical
        /// orientation or the top pane with horizontal orientation. The SplitterDistance set
        /// through the QueueDesigner helper is this panel's width or height.
        /// </summary>
        internal static System.Windows.Forms.SplitterPanel QuoteMenuItem(System.Windows.Forms.SplitContainer split) { return split.Panel1; }
    }
    internal sealed class SelectionInfo
    {
        internal static readonly SelectionInfo captionDisposed;
    }
    internal sealed class SelectionResolver
    {
        internal static readonly SelectionResolver captionDisposed;
    }
    internal sealed class SelectionScope
    {
        internal static readonly SelectionScope captionDisposed;
    }
    internal sealed class SelectionSerializer
    {
        internal static readonly SelectionSerializer captionDisposed;
    }
    internal sealed class SelectionSet
    {
        internal static readonly SelectionSet captionDisposed;
    }
    internal sealed class SelectionStream
    {
        internal static readonly SelectionStream captionDisposed;
        /// <summary>
        /// Decides whether the item shows its own Text as a tooltip. When true and no separate
        /// ToolTipText is set, hovering shows the item's text, which helps image-only buttons whose
        /// text is not drawn.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, bool value) { item.AutoToolTip = value; }
    }
    internal sealed class SelectionType
    {
        internal static readonly SelectionType captionDisposed;
    }
    internal sealed class ServerAttribute
    {
        internal static readonly ServerAttribute captionDisposed;
        /// <summary>
        /// Returns a new SplitContainer with the default vertical orientation, so Panel1 is on the
        /// left and Panel2 on the right. The splitter position and panels are then set through the
        /// QueueDesigner, SelectionFactory and PathScope helpers.
        /// </summary>
        internal static System.Windows.Forms.SplitContainer QuoteMenuItem() { return new System.Windows.Forms.SplitContainer(); }
    }
    internal sealed class ServerEventArgs
    {
        internal static readonly ServerEventArgs captionDisposed;
    }
    internal sealed class ServerFactory
    {
        internal static readonly ServerFactory captionDisposed;
    }
    internal sealed class ServerInfo
    {
        internal static readonly ServerInfo captionDisposed;
        /// <summary>
        /// Sets the combo box style. DropDown allows free typing plus a list, DropDownList
        /// restricts the value to existing items, and Simple shows the list permanently. With
        /// DropDownList, assigning text that matches no item does not take effect.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripComboBox box, System.Windows.Forms.ComboBoxStyle style) { box.DropDownStyle = style; }
    }
    internal sealed class ServerLayout
    {
        internal static readonly ServerLayout captionDisposed;
    }
    internal sealed class ServerList
    {
        internal static readonly ServerList captionDisposed;
        /// <summary>
        /// Turns on formatting of list items. When true, each item's display text goes through the
        /// Format event and the FormatString, so the same underlying values can be shown, for
        /// example, as currency. When false, items are shown with their plain string form.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ListBox box, bool value) { box.FormattingEnabled = value; }
    }
    internal sealed class ServerManager
    {
        internal static readonly ServerManager captionDisposed;
    }
    internal sealed class ServerStream
    {
        internal static readonly ServerStream captionDisposed;
    }
    internal sealed class ServerTable
    {
        internal static readonly ServerTable captionDisposed;
    }
    internal sealed class Solution
    {
        internal static readonly Solution captionDisposed;
    }
    internal sealed class SolutionAttribute
    {
        internal static readonly SolutionAttribute captionDisposed;
    }
    internal sealed class SolutionCollection
    {
        internal static readonly SolutionCollection captionDisposed;
    }
    internal sealed class SolutionFactory
    {
        internal static readonly SolutionFactory captionDisposed;
    }
    internal sealed class SolutionInvoker
    {
        internal static readonly SolutionInvoker captionDisposed;
    }
    internal sealed class SolutionList
    {
        internal static readonly SolutionList captionDisposed;
    }
    internal sealed class SolutionManager
    {
        internal static readonly SolutionManager captionDisposed;
    }
    internal sealed class SolutionResolver
    {
        internal static readonly SolutionResolver captionDisposed;
    }
    internal sealed class SolutionSerializer
    {
        internal static readonly SolutionSerializer captionDisposed;
    }
    internal sealed class SolutionService
    {
        internal static readonly SolutionService captionDisposed;
    }
    internal sealed class SolutionToken
    {
        internal static readonly SolutionToken captionDisposed;
    }
    internal sealed class SolutionTree
    {
        internal static readonly SolutionTree captionDisposed;
        /// <summary>
        /// Returns a new horizontal scroll bar with the standard defaults: Minimum 0, Maximum 100,
        /// SmallChange 1 and LargeChange 10. With those defaults the largest Value the user can
        /// reach is 91 (see the ProcessTree helper).
        /// </summary>
        internal static System.Windows.Forms.HScrollBar QuoteMenuItem() { return new System.Windows.Forms.HScrollBar(); }
    }
    internal sealed class StoreDesigner
    {
        internal static readonly StoreDesigner captionDisposed;
    }
    internal sealed class StoreEditor
    {
        internal static readonly StoreEditor captionDisposed;
    }
    internal sealed class StoreFactory
    {
        internal static readonly StoreFactory captionDisposed;
    }
    internal sealed class StoreProvider
    {
        internal static readonly StoreProvider captionDisposed;
    }
    internal sealed class StoreResolver
    {
        internal static readonly StoreResolver captionDisposed;
    }
    internal sealed class StoreSite
    {
        internal static readonly StoreSite captionDisposed;
    }
    internal sealed class StoreStream
    {
        internal static readonly StoreStream captionDisposed;
    }
    internal sealed class StoreTable
    {
        internal static readonly StoreTable captionDisposed;
        internal static readonly StoreTable line;
    }
    internal sealed class StoreType
    {
        internal static readonly StoreType captionDisposed;
        /// <summary>
        /// Sets whether the toolbar stretches across the whole row of the ToolStripPanel it sits
        /// in. The flag only matters while the strip is hosted in such a panel, for example one
        /// made by the StreamProvider helper. Outside one, the strip keeps its own width.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStrip strip, bool stretch) { strip.Stretch = stretch; }
    }
    internal sealed class StreamContext
    {
        internal static readonly StreamContext captionDisposed;
    }
    internal sealed class StreamConverter
    {
        internal static readonly StreamConverter captionDisposed;
    }
    internal sealed class StreamDesigner
    {
        internal static readonly StreamDesigner captionDisposed;
    }
    internal sealed class StreamEventArgs
    {
        internal static readonly StreamEventArgs captionDisposed;
    }
    internal sealed class StreamInvoker
    {
        internal static readonly StreamInvoker captionDisposed;
    }
    internal sealed class StreamProvider
    {
        internal static readonly StreamProvider captionDisposed;
        /// <summary>
        /// Returns a new ToolStripPanel. Toolbars placed in it can be arranged in rows, and their
        /// Stretch settings (see the StoreType helper) decide whether each one fills its row.
        /// </summary>
        internal static System.Windows.Forms.ToolStripPanel QuoteMenuItem() { return new System.Windows.Forms.ToolStripPanel(); }
    }
    internal sealed class StreamSite
    {
        internal static readonly StreamSite captionDisposed;
    }
    internal sealed class StubAttribute
    {
        internal static readonly StubAttribute captionDisposed;
    }
    internal sealed class StubConverter
    {
        internal static readonly StubConverter captionDisposed;
    }
    internal sealed class StubDesigner
    {
        internal static readonly StubDesigner captionDisposed;
    }
    internal sealed class StubList
    {
        internal static readonly StubList captionDisposed;
    }
    internal sealed class StubManager
    {
        internal static readonly StubManager captionDisposed;
    }
    internal sealed class StubOptions
    {
        internal static readonly StubOptions captionDisposed;
    }
    internal sealed class StubProvider
    {
        internal static readonly StubProvider captionDisposed;
    }
    internal sealed class StubScope
    {
        internal static readonly StubScope captionDisposed;
    }
    internal sealed class StubService
    {
        internal static readonly StubService captionDisposed;
    }
    internal sealed class StubSettings
    {
        internal static readonly StubSettings captionDisposed;
    }
    internal sealed class StubToken
    {
        internal static readonly StubToken captionDisposed;
        /// <summary>
        /// Shows a horizontal scroll bar when some item is wider than the list box. With false,
        /// long items are cut off at the right edge and the user has no way to scroll them into
        /// view.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ListBox box, bool value) { box.HorizontalScrollbar = value; }
    }
    internal sealed class StubTree
    {
        internal static readonly StubTree captionDisposed;
    }
    internal sealed class SymbolContext
    {
        internal static readonly SymbolContext captionDisposed;
    }
    internal sealed class SymbolConverter
    {
        internal static readonly SymbolConverter captionDisposed;
    }
    internal sealed class SymbolEventArgs
    {
        internal static readonly SymbolEventArgs captionDisposed;
    }
    internal sealed class SymbolLoader
    {
        internal static readonly SymbolLoader captionDisposed;
    }

    /// <summary>
    /// 下单目标标记
    /// </summary>
    public enum TargetSignal
    {
        /// <summary>
        /// 买入开仓
        /// </summary>
        Buy = 1,

        /// <summary>
        /// 卖出开仓
        /// </summary>
        Sell,

        /// <summary>
        /// 买入平仓
        /// </summary>
        Exit,

        /// <summary>
        /// 多头平仓
        /// </summary>
        ExitLong = 5,

        /// <summary>
        /// 空头平仓
        /// </summary>
        ExitShort,
    }

    internal sealed class TemplateContext
    {
        internal static readonly TemplateContext captionDisposed;
    }
    internal sealed class TemplateQueue
    {
        internal static readonly TemplateQueue captionDisposed;
    }
    internal sealed class TemplateService
    {
        internal static readonly TemplateService captionDisposed;
    }
    internal sealed class TemplateSet
    {
        internal static readonly TemplateSet captionDisposed;
    }
    internal sealed class TemplateSettings
    {
        internal static readonly TemplateSettings captionDisposed;
    }
    internal sealed class TemplateSite
    {
        internal static readonly TemplateSite captionDisposed;
    }
    internal sealed class TextFileContext
    {
        internal static readonly TextFileContext captionDisposed;
    }
    internal sealed class TextFileConverter
    {
        internal static readonly TextFileConverter captionDisposed;
        /// <summary>
        /// Chooses how the container rescales its children. None disables scaling. Font scales by
        /// the ratio of the current font size to the one recorded in AutoScaleDimensions. For
        /// example, design dimensions of 6 by 13 and a runtime font measuring 8 by 16 scale widths
        /// by 8/6, about 1.33, and heights by 16/13, about 1.23.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ContainerControl control, System.Windows.Forms.AutoScaleMode mode) { control.AutoScaleMode = mode; }
    }
    internal sealed class TextFileDesigner
    {
        internal static readonly TextFileDesigner captionDisposed;
    }
    internal sealed class TextFileLayout
    {
        internal static readonly TextFileLayout captionDisposed;
    }
    internal sealed class TextFileManager
    {
        internal static readonly TextFileManager captionDisposed;
    }
    internal sealed class TextFileType
    {
        internal static readonly TextFileType captionDisposed;
    }
    internal sealed class ToolbarCollection
    {
        internal static readonly ToolbarCollection captionDisposed;
        /// <summary>
        /// Sets the pixel height of each row in the list box, which applies to every item when the
        /// box is drawn in fixed owner-draw mode. Values below 1 or above 255 throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ListBox box, int height) { box.ItemHeight = height; }
    }
    internal sealed class ToolbarDesigner
    {
        internal static readonly ToolbarDesigner captionDisposed;
    }
    internal sealed class ToolbarDictionary
    {
        internal static readonly ToolbarDictionary captionDisposed;
    }
    internal sealed class ToolbarEditor
    {
        internal static readonly ToolbarEditor captionDisposed;
    }
    internal sealed class ToolbarFactory
    {
        internal static readonly ToolbarFactory captionDisposed;
        internal static readonly ToolbarFactory line;
    }
    internal sealed class ToolbarHelper
    {
        internal static readonly ToolbarHelper captionDisposed;
    }
    internal sealed class ToolbarList
    {
        internal static readonly ToolbarList captionDisposed;
        /// <summary>
        /// Checks or unchecks the button directly. true maps to the Checked state and false to
        /// Unchecked, so this route never produces the Indeterminate state that the PageSet helper
        /// can set.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripButton item, bool value) { item.Checked = value; }
    }
    internal sealed class ToolbarManager
    {
        internal static readonly ToolbarManager captionDisposed;
        /// <summary>
        /// Appends a column style. Styles match columns by position, so the first style added
        /// governs column 0. Absolute columns take their fixed width first, and Percent columns
        /// share the rest: two 50F styles next to a 100-pixel absolute column in a 500-pixel panel
        /// get 200 pixels each.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.TableLayoutColumnStyleCollection styles, System.Windows.Forms.ColumnStyle style) { styles.Add(style); }
    }
    internal sealed class ToolbarService
    {
        internal static readonly ToolbarService captionDisposed;
    }
    internal sealed class ToolbarSettings
    {
        internal static readonly ToolbarSettings captionDisposed;
    }
    internal sealed class ToolbarStream
    {
        internal static readonly ToolbarStream captionDisposed;
    }
    internal sealed class ToolbarTable
    {
        internal static readonly ToolbarTable captionDisposed;
    }
    internal sealed class ToolbarToken
    {
        internal static readonly ToolbarToken captionDisposed;
        /// <summary>Live (intraday) data puts the chart control in real-time mode.</summary>
        internal static void SetButtonOptions(AxSTOCKCHARTXLib.AxStockChartX chart, bool realTime) { chart.RealTime = realTime; }
    }
    internal sealed class ToolbarTree
    {
        internal static readonly ToolbarTree captionDisposed;
    }
    internal sealed class Toolbox
    {
        internal static readonly Toolbox captionDisposed;
        /// <summary>
        /// Adds the control to a TableLayoutPanel at a zero-based cell. For example, column 1 and
        /// row 0 place it in the second column of the first row. A position of -1 lets the panel
        /// pick the next free cell, and values below -1 throw ArgumentOutOfRangeException.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.TableLayoutControlCollection controls, System.Windows.Forms.Control control, int column, int row) { controls.Add(control, column, row); }
    }
    internal sealed class ToolboxConverter
    {
        internal static readonly ToolboxConverter captionDisposed;
    }
    internal sealed class ToolboxDictionary
    {
        internal static readonly ToolboxDictionary captionDisposed;
    }
    internal sealed class ToolboxHelper
    {
        internal static readonly ToolboxHelper captionDisposed;
    }
    internal sealed class ToolboxList
    {
        internal static readonly ToolboxList captionDisposed;
        /// <summary>
        /// Sets the menu item's three-way check state. The item's check mark follows this state,
        /// and its Checked property reads true for both Checked and Indeterminate.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripMenuItem item, System.Windows.Forms.CheckState state) { item.CheckState = state; }
    }
    internal sealed class ToolboxLoader
    {
        internal static readonly ToolboxLoader captionDisposed;
    }
    internal sealed class ToolboxProvider
    {
        internal static readonly ToolboxProvider captionDisposed;
    }
    internal sealed class ToolboxService
    {
        internal static readonly ToolboxService captionDisposed;
        /// <summary>
        /// Shows or hides the item within its strip, and the remaining items close up around a
        /// hidden one. Reading Visible back can still give false after setting true, because the
        /// getter also reports false while the owning strip itself is not shown.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, bool visible) { item.Visible = visible; }
    }
    internal sealed class ToolboxSite
    {
        internal static readonly ToolboxSite captionDisposed;
    }
    internal sealed class ToolboxStack
    {
        internal static readonly ToolboxStack captionDisposed;
    }
    internal sealed class ToolboxToken
    {
        internal static readonly ToolboxToken captionDisposed;
    }
    internal sealed class TreeNodeCollection
    {
        internal static readonly TreeNodeCollection captionDisposed;
    }
    internal sealed class TreeNodeConverter
    {
        internal static readonly TreeNodeConverter captionDisposed;
    }
    internal sealed class TreeNodeInfo
    {
        internal static readonly TreeNodeInfo captionDisposed;
    }
    internal sealed class TreeNodeList
    {
        internal static readonly TreeNodeList captionDisposed;
        /// <summary>
        /// Gives the item its own font instead of the one inherited from the strip. Font is a
        /// reference type, so items given the same Font object share it, and disposing that font
        /// while they still use it affects all of them.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.Drawing.Font font) { item.Font = font; }
    }
    internal sealed class TreeNodeSet
    {
        internal static readonly TreeNodeSet captionDisposed;
    }
    internal sealed class TreeNodeStack
    {
        internal static readonly TreeNodeStack captionDisposed;
        /// <summary>
        /// Returns a new separator item on each call. Adding it to a strip's Items draws a dividing
        /// line between the items on either side, and a separator does not raise Click.
        /// </summary>
        internal static System.Windows.Forms.ToolStripSeparator QuoteMenuItem() { return new System.Windows.Forms.ToolStripSeparator(); }
    }
    internal sealed class TreeNodeTable
    {
        internal static readonly TreeNodeTable captionDisposed;
    }
    internal sealed class TreeNodeToken
    {
        internal static readonly TreeNodeToken captionDisposed;
    }
    internal sealed class VectorContext
    {
        internal static readonly VectorContext captionDisposed;
    }
    internal sealed class VectorConverter
    {
        internal static readonly VectorConverter captionDisposed;
    }
    internal sealed class VectorDesigner
    {
        internal static readonly VectorDesigner captionDisposed;
    }
    internal sealed class VectorEventArgs
    {
        internal static readonly VectorEventArgs captionDisposed;
    }
    internal sealed class VectorInvoker
    {
        internal static readonly VectorInvoker captionDisposed;
    }
    internal sealed class VectorProvider
    {
        internal static readonly VectorProvider captionDisposed;
    }
    internal sealed class VectorScope
    {
        internal static readonly VectorScope captionDisposed;
    }
    internal sealed class VectorSerializer
    {
        internal static readonly VectorSerializer captionDisposed;
    }
    internal sealed class VectorSite
    {
        internal static readonly VectorSite captionDisposed;
        /// <summary>
        /// With true, the drop-down shrinks so that only whole rows are visible and no entry is cut
        /// off at the bottom. With false, the list keeps the exact height given through the
        /// PathEditor helper, even if the last row is partly hidden.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripComboBox box, bool value) { box.IntegralHeight = value; }
    }
    internal sealed class VectorTree
    {
        internal static readonly VectorTree captionDisposed;
    }
    internal sealed class ViewCollection
    {
        internal static readonly ViewCollection captionDisposed;
    }
    internal sealed class ViewConverter
    {
        internal static readonly ViewConverter captionDisposed;
    }
    internal sealed class ViewDictionary
    {
        internal static readonly ViewDictionary captionDisposed;
    }
    internal sealed class ViewEditor
    {
        internal static readonly ViewEditor captionDisposed;
    }
    internal sealed class ViewHelper
    {
        internal static readonly ViewHelper captionDisposed;
    }
    internal sealed class ViewManager
    {
        internal static readonly ViewManager captionDisposed;
    }
    internal sealed class ViewQueue
    {
        internal static readonly ViewQueue captionDisposed;
    }
    internal sealed class ViewScope
    {
        internal static readonly ViewScope captionDisposed;
    }
    internal sealed class ViewSerializer
    {
        internal static readonly ViewSerializer captionDisposed;
    }
    internal sealed class ViewSettings
    {
        internal static readonly ViewSettings captionDisposed;
        /// <summary>
        /// Returns the strip's live item collection, not a snapshot. Items added or removed through
        /// the returned object show up on the strip at once, and string lookups on it use each
        /// item's Name (see the OutlineSerializer helper).
        /// </summary>
        internal static System.Windows.Forms.ToolStripItemCollection QuoteMenuItem(System.Windows.Forms.ToolStrip strip) { return strip.Items; }
    }
    internal sealed class ViewStack
    {
        internal static readonly ViewStack captionDisposed;
    }
    internal sealed class ViewToken
    {
        internal static readonly ViewToken captionDisposed;
    }
    internal sealed class Window
    {
        internal static readonly Window captionDisposed;
    }
    internal sealed class WindowConverter
    {
        internal static readonly WindowConverter captionDisposed;
    }
    internal sealed class WindowDesigner
    {
        internal static readonly WindowDesigner captionDisposed;
        /// <summary>
        /// Chooses how the picture box fits its image: Normal clips at the top-left, StretchImage
        /// fills the box without keeping proportions, AutoSize resizes the box, CenterImage centers
        /// without scaling, and Zoom scales while keeping proportions. With Zoom, a 200×100 image
        /// in a 100×100 box is drawn at 100×50.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.PictureBox box, System.Windows.Forms.PictureBoxSizeMode mode) { box.SizeMode = mode; }
    }
    internal sealed class WindowFactory
    {
        internal static readonly WindowFactory captionDisposed;
    }
    internal sealed class WindowList
    {
        internal static readonly WindowList captionDisposed;
    }
    internal sealed class WindowLoader
    {
        internal static readonly WindowLoader captionDisposed;
        /// <summary>
        /// Appends a row style that matches rows by position, in the same way the ToolbarManager
        /// helper does for columns. An absolute 30-pixel first row followed by a 100F percent row
        /// gives the first row 30 pixels and the second row all remaining height.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.TableLayoutRowStyleCollection styles, System.Windows.Forms.RowStyle style) { styles.Add(style); }
    }
    internal sealed class WindowOptions
    {
        internal static readonly WindowOptions captionDisposed;
    }
    internal sealed class WindowSerializer
    {
        internal static readonly WindowSerializer captionDisposed;
    }
    internal sealed class WindowSet
    {
        internal static readonly WindowSet captionDisposed;
    }
    internal sealed class WindowSettings
    {
        internal static readonly WindowSettings captionDisposed;
    }
    internal sealed class WindowTree
    {
        internal static readonly WindowTree captionDisposed;
    }
    internal sealed class WindowType
    {
        internal static readonly WindowType captionDisposed;
    }
    internal sealed class XmlFileAttribute
    {
        internal static readonly XmlFileAttribute captionDisposed;
    }
    internal sealed class XmlFileContext
    {
        internal static readonly XmlFileContext captionDisposed;
    }
    internal sealed class XmlFileConverter
    {
        internal static readonly XmlFileConverter captionDisposed;
    }
    internal sealed class XmlFileFactory
    {
        internal static readonly XmlFileFactory captionDisposed;
        /// <summary>
        /// With true, the item sizes itself to fit its text and image, so a longer caption widens
        /// it. With false, the item keeps whatever Size was set, and content that does not fit is
        /// cut off.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, bool autoSize) { item.AutoSize = autoSize; }
    }
    internal sealed class XmlFileHelper
    {
        internal static readonly XmlFileHelper captionDisposed;
    }
    internal sealed class XmlFileLayout
    {
        internal static readonly XmlFileLayout captionDisposed;
    }
    internal sealed class XmlFileList
    {
        internal static readonly XmlFileList captionDisposed;
    }
    internal sealed class XmlFileQueue
    {
        internal static readonly XmlFileQueue captionDisposed;
        /// <summary>
        /// Subscribes a handler to the item's Click event. A click raises it, and for a menu item
        /// so does the shortcut set through the RegistryType helper. Each subscription adds one
        /// more call, so wiring the same handler twice runs it twice per click.
        /// </summary>
        internal static void QuoteMenuItem(System.Windows.Forms.ToolStripItem item, System.EventHandler handler) { item.Click += handler; }
    }
}
