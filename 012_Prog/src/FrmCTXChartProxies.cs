using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;

namespace Prog {
    // Each holder below hides one ordinary call made by FrmCTXChart (the chart window) on its
    // chart control, toolbar items or their values.

    /// <summary>The chart control goes with the window's handle (Control.Dispose).</summary>
    internal sealed class ConnectionTreePartitionSite {
        internal static void QuoteMenuItem(AxStockChartX chart) { chart.Dispose(); }
    }

    /// <summary>The chart control's text (Control.Text).</summary>
    internal sealed class PartitionTokenFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, string text) { chart.Text = text; }
    }

    /// <summary>Enables or disables a toolbar item (ToolStripItem.Enabled).</summary>
    internal sealed class ViewFactoryPartitionSite {
        internal static void QuoteMenuItem(ToolStripItem item, bool enabled) { item.Enabled = enabled; }
    }

    /// <summary>Decimals shown on the price scale.</summary>
    internal sealed class DirectoryOptionsFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, int precision) { chart.ScalePrecision = precision; }
    }

    /// <summary>Empties the series of their records before the whole day is loaded.</summary>
    internal sealed class WindowStreamFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart) { chart.ClearAllSeries(); }
    }

    /// <summary>A colour as the chart takes it (OLE colour).</summary>
    internal sealed class PageProviderFileFactory {
        internal static uint QuoteMenuItem(Color color) { return (uint)ColorTranslator.ToOle(color); }
    }

    /// <summary>The chart's up colour, also the volume series' colour.</summary>
    internal sealed class DriveLoaderPartitionSite {
        internal static Color QuoteMenuItem() { return Color.Green; }
    }

    /// <summary>The grid colour under theme 1.</summary>
    internal sealed class ConfigDesignerFileFactory {
        internal static Color QuoteMenuItem() { return Color.LightGray; }
    }

    internal sealed class DatabaseQueueFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, bool value) { chart.CrossHairs = value; }
    }

    internal sealed class TextFileSettingsFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, bool value) { chart.DisplayTitleBorder = value; }
    }

    internal sealed class ActivitySerializerFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, Color color) { chart.BackColor = color; }
    }

    internal sealed class DialogEventArgsFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, Color color) { chart.ForeColor = color; }
    }

    internal sealed class BuilderResolverFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, Color color) { chart.PriceUp = color; }
    }

    internal sealed class ContextLayoutFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, Color color) { chart.PriceDown = color; }
    }

    internal sealed class QueueFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, Color color) { chart.PriceHigh = color; }
    }

    internal sealed class ActivatorLayoutFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, Color color) { chart.PriceLow = color; }
    }

    /// <summary>The gap between the scale and its value labels.</summary>
    internal sealed class PageTableFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, int offset) { chart.SetLabelOffset(offset); }
    }

    internal sealed class ToolboxAttributeFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, bool value) { chart.XGrid = value; }
    }

    internal sealed class ContextDictionaryFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, bool value) { chart.YGrid = value; }
    }

    internal sealed class DiskTreeFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, Color color) { chart.GridColor = color; }
    }

    /// <summary>The panel a series is drawn in.</summary>
    internal sealed class AddinSetFileFactory {
        internal static int QuoteMenuItem(AxStockChartX chart, string series) { return chart.PanelIndex(series); }
    }

    /// <summary>A series' value at a record.</summary>
    internal sealed class ProcessContextFileFactory {
        internal static double QuoteMenuItem(AxStockChartX chart, string series, int record) { return chart.GetValue(series, record); }
    }

    /// <summary>The last record shown.</summary>
    internal sealed class DeploymentOptionsFileFactory {
        internal static int QuoteMenuItem(AxStockChartX chart) { return chart.LastVisibleRecord; }
    }

    /// <summary>Takes every series and panel off the chart before it is rebuilt.</summary>
    internal sealed class FileDictionaryFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart) { chart.RemoveAllSeries(); }
    }

    internal sealed class TemplateEditorFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, string symbol) { chart.Symbol = symbol; }
    }

    /// <summary>Where a panel's top edge lies.</summary>
    internal sealed class DeploymentLoaderFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, int panel, int y) { chart.set_PanelY1(panel, y); }
    }

    /// <summary>Number of records the chart holds.</summary>
    internal sealed class ConditionTokenFileFactory {
        internal static int QuoteMenuItem(AxStockChartX chart) { return chart.RecordCount; }
    }

    /// <summary>Recomputes and repaints the chart after its data changed.</summary>
    internal sealed class ControlStackFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart) { chart.Update(); }
    }

    /// <summary>The chart's date value of a date and time.</summary>
    internal sealed class AssistantInfoFileFactory {
        internal static double QuoteMenuItem(AxStockChartX chart, int year, int month, int day, int hour, int minute, int second) {
            return chart.JDate2Ex(year, month, day, hour, minute, second);
        }
    }

    internal sealed class ActivatorEditorFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, bool enabled) { chart.Enabled = enabled; }
    }

    internal sealed class ActivatorDesignerFileFactory {
        internal static void QuoteMenuItem(AxStockChartX chart, AxHost.State state) { chart.OcxState = state; }
    }

    /// <summary>A resource of the form (ResourceManager.GetObject).</summary>
    internal sealed class EditorEditorPartitionSite {
        internal static object QuoteMenuItem(System.ComponentModel.ComponentResourceManager resources, string name) { return resources.GetObject(name); }
    }

    internal sealed class OptionsLayoutPartitionSite {
        internal static void QuoteMenuItem(List<ToolStripItem> items, ToolStripItem item) { items.Add(item); }
    }

    internal sealed class ClientSiteFileFactory {
        internal static void QuoteMenuItem(ToolStripComboBox combo, int width) { combo.DropDownWidth = width; }
    }

    internal sealed class PathFactoryFileFactory {
        internal static void QuoteMenuItem(ToolStripItem item, int height) { item.Height = height; }
    }

    internal sealed class ActionCollectionPartitionSite {
        internal static ToolStripItem[] QuoteMenuItem(List<ToolStripItem> items) { return items.ToArray(); }
    }

    internal sealed class ActionLayoutPartitionSite {
        internal static void QuoteMenuItem(ToolStripItem item, Image image) { item.Image = image; }
    }

    /// <summary>The name of an enum value.</summary>
    internal sealed class DatabaseSiteFileFactory {
        internal static string QuoteMenuItem(System.Type enumType, object value) { return System.Enum.GetName(enumType, value); }
    }

    internal sealed class PackageStreamFileFactory {
        internal static System.Type QuoteMenuItem(System.Type type) { return type.UnderlyingSystemType; }
    }

    internal sealed class PackageFileFactory {
        internal static string QuoteMenuItem(ToolStripItem item) { return System.Convert.ToString(item.Tag); }
    }

    internal sealed class ComponentSetFileFactory {
        internal static void QuoteMenuItem(ToolStripButton button, bool check) { button.Checked = check; }
    }
}
