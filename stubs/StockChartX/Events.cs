// Stand-in for the StockChartX ActiveX chart control: the event-argument types and handler
// delegates of its AxSTOCKCHARTXLib wrapper. It draws no chart.
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public class _DStockChartXEvents_ItemRightClickEvent
    {
        public ObjectType objectType;
        public string name;
        public _DStockChartXEvents_ItemRightClickEvent(ObjectType objectType, string name) { this.objectType = objectType; this.name = name; }
    }

    public class _DStockChartXEvents_ItemLeftClickEvent
    {
        public ObjectType objectType;
        public string name;
        public _DStockChartXEvents_ItemLeftClickEvent(ObjectType objectType, string name) { this.objectType = objectType; this.name = name; }
    }

    public class _DStockChartXEvents_ItemMouseMoveEvent
    {
        public ObjectType objectType;
        public string name;
        public _DStockChartXEvents_ItemMouseMoveEvent(ObjectType objectType, string name) { this.objectType = objectType; this.name = name; }
    }

    public class _DStockChartXEvents_MouseMoveEvent
    {
        public int x;
        public int y;
        public int record;
        public _DStockChartXEvents_MouseMoveEvent(int x, int y, int record) { this.x = x; this.y = y; this.record = record; }
    }

    public class _DStockChartXEvents_EnumSeriesEvent
    {
        public string name;
        public _DStockChartXEvents_EnumSeriesEvent(string name) { this.name = name; }
    }

    public class _DStockChartXEvents_EnumIndicatorEvent
    {
        public int indicatorID;
        public string indicatorName;
        public _DStockChartXEvents_EnumIndicatorEvent(int indicatorID, string indicatorName) { this.indicatorID = indicatorID; this.indicatorName = indicatorName; }
    }

    public class _DStockChartXEvents_EnumPriceStyleEvent
    {
        public string priceStyleName;
        public _DStockChartXEvents_EnumPriceStyleEvent(string priceStyleName) { this.priceStyleName = priceStyleName; }
    }

    public class _DStockChartXEvents_DeleteSeriesEvent
    {
        public string name;
        public _DStockChartXEvents_DeleteSeriesEvent(string name) { this.name = name; }
    }

    public class _DStockChartXEvents_PaintEvent
    {
        public int panel;
        public _DStockChartXEvents_PaintEvent(int panel) { this.panel = panel; }
    }

    public class _DStockChartXEvents_SelectSeriesEvent
    {
        public string name;
        public _DStockChartXEvents_SelectSeriesEvent(string name) { this.name = name; }
    }

    public class _DStockChartXEvents_UserDrawingCompleteEvent
    {
        public ObjectType stockChartObjectType;
        public string name;
        public _DStockChartXEvents_UserDrawingCompleteEvent(ObjectType stockChartObjectType, string name) { this.stockChartObjectType = stockChartObjectType; this.name = name; }
    }

    public delegate void _DStockChartXEvents_ItemRightClickEventHandler(object sender, _DStockChartXEvents_ItemRightClickEvent e);
    public delegate void _DStockChartXEvents_ItemLeftClickEventHandler(object sender, _DStockChartXEvents_ItemLeftClickEvent e);
    public delegate void _DStockChartXEvents_ItemMouseMoveEventHandler(object sender, _DStockChartXEvents_ItemMouseMoveEvent e);
    public delegate void _DStockChartXEvents_MouseMoveEventHandler(object sender, _DStockChartXEvents_MouseMoveEvent e);
    public delegate void _DStockChartXEvents_EnumSeriesEventHandler(object sender, _DStockChartXEvents_EnumSeriesEvent e);
    public delegate void _DStockChartXEvents_EnumIndicatorEventHandler(object sender, _DStockChartXEvents_EnumIndicatorEvent e);
    public delegate void _DStockChartXEvents_EnumPriceStyleEventHandler(object sender, _DStockChartXEvents_EnumPriceStyleEvent e);
    public delegate void _DStockChartXEvents_DeleteSeriesEventHandler(object sender, _DStockChartXEvents_DeleteSeriesEvent e);
    public delegate void _DStockChartXEvents_PaintEventHandler(object sender, _DStockChartXEvents_PaintEvent e);
    public delegate void _DStockChartXEvents_SelectSeriesEventHandler(object sender, _DStockChartXEvents_SelectSeriesEvent e);
    public delegate void _DStockChartXEvents_UserDrawingCompleteEventHandler(object sender, _DStockChartXEvents_UserDrawingCompleteEvent e);
}
