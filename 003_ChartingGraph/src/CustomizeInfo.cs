using System;
using System.Drawing;

namespace Charting.Graph
{
    /// <summary>
    /// The chart's colour and style settings that the Customize dialog edits, applies to the
    /// chart and saves with BinaryFormatter (so it holds only colours and flags).
    /// </summary>
    [Serializable]
    public class CustomizeInfo
    {
        public Color ChartBackColor { get; set; }
        public Color ChartForeColor { get; set; }
        public Color UpColor { get; set; }
        public Color DownColor { get; set; }
        public Color UpOutline { get; set; }
        public Color DownOutline { get; set; }
        public Color GradientTopColor { get; set; }
        public Color GradientBottomColor { get; set; }
        public Color GridColor { get; set; }
        public Color PanelSeparatorColor { get; set; }
        public Color ToolTipColor { get; set; }
        public Color PriceColor { get; set; }
        public Color VolumeColor { get; set; }
        public bool Is3DStyle { get; set; }
        public bool UseLineUpDownColor { get; set; }
        public bool UseVolumeUpDownColor { get; set; }
    }
}
