// Stand-in for the StockChartX ActiveX chart control: filled by the Charting.Graph work.
namespace STOCKCHARTXLib { }
