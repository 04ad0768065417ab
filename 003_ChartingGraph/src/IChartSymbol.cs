/*
 * Declares two calls for a chart symbol holder: one sets the symbol from a sector flag, token,
 * name, script type and history flag, and one changes the series to a STOCKCHARTXLib SeriesType
 * and returns a bool.
 */
using System.Windows.Forms;

using STOCKCHARTXLib;

namespace Charting.Graph
{
    public interface IChartSymbol
    {
        void SetChartSymbol(bool isSector, int token, string name, string scriptype, bool isHistory);
        bool ChangeSeriesType(SeriesType seriesType);
    }
}
