using System;

namespace Charting.ChartData
{
    /// <summary>
    /// One bar of a symbol's price series: its time (as a DateTime and as a yyyyMMddHHmmss
    /// string), open, high, low, close and volume.
    /// </summary>
    public class SymbolData
    {
        public DateTime DateTime;
        public string Date;
        public double Open;
        public double High;
        public double Low;
        public double Close;
        public double Vol;

        public SymbolData()
        {
        }

        public SymbolData(DateTime dateTime, double open, double high, double low, double close, double vol)
        {
            DateTime = dateTime;
            Date = dateTime.ToString("yyyyMMddHHmmss");
            Open = open;
            High = high;
            Low = low;
            Close = close;
            Vol = vol;
        }
    }
}
