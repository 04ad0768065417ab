/*
 * Shows end-of-day market reports as a live table inside a WinForms control. Choosing a market
 * reads that market's compressed report file from the shared user folder, or fetches it on a
 * BackgroundWorker when it is missing or older than the server's last trading date. Dataprocess
 * then splits it into _eodref (display name to report key) and _eoddatadic (report key to row
 * text). The category, sub-category and index combos set _crict, _cbocateg2 and _idxname;
 * btngo_Click then picks a column array, filters and sorts the matching rows into _selcboval, and
 * TMEod_PaintCell renders each row from file fields mixed with live quote values. A weekly report
 * follows the same path with its own file, its own worker and a date file that decides when to
 * fetch again, while _selcboval is the one row source shared by painting, sorting, row selection,
 * file export and adding to a watch list.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ExData;
using Symbols;
using WL;
using Core;
using Data;
using X.Pack;
using System.ComponentModel;
using Core.Table;
using AppLogs;
using Strings;
using SDlg;
using Images;
namespace Controls
{
    public class EodReports : UserControl
    {
        private IContainer components;
        private CTableLayoutPanel tableLayoutPanel1;
        private ComboBox cboexg;
        private CPanel panel1;
        private Button btngo;
        private CLabel lbllatest;
        private ComboBox cboindices;
        private CLabel lbldate;
        private Button Btnwatch;
        private ComboBox cbocategory;
        private StatusStrip img;
        private ComboBox cbocategory2;
        private CPanel pnlImage;
        private ToolStripStatusLabel toolStripStatusLabel1;

        /// <summary>
        /// Previous last traded price per token, read and then overwritten on every paint of the
        /// price column, so a change between two paints colours the cell up or down; a token's
        /// first paint stores its price and gets no colour.
        /// </summary>
        private readonly Dictionary<int, float> _flashDataLtp = new Dictionary<int, float>();
        /// <summary>
        /// Column ID of the column the user last sorted by, set in TEod_SortColumn and read by
        /// SortNumber to choose which field to compare.
        /// </summary>
        private String _sc = "";
        /// <summary>
        /// Second record of the daily report file, kept as text. Split on the QuoteMenuItem(7878)
        /// separator, its fields 0 and 5 go into lbldate; its part before the first comma is
        /// compared with the server's last trading date to decide on a fresh download.
        /// </summary>
        private String _date = "";
        /// <summary>
        /// Text written to the date file by Wklydownload: one formatted market-id and date entry
        /// per _dwldcheck pair.
        /// </summary>
        private String _info = "";
        /// <summary>
        /// Date-range label for the weekly report, built from the weekly file's header in
        /// ReadWklyRptData and shown again whenever the weekly category is chosen.
        /// </summary>
        private String _lWklybltxt = "";

        /// <summary>
        /// Compressed file holding, per market id, the server trading date at which the weekly
        /// report was last fetched; Datecompare reads it through Readdata and Wklydownload rewrites
        /// it through Savedate.
        /// </summary>
        private readonly String _rptDatepath = LoginManager.AllUsersPath + ViewProvider.QuoteMenuItem(28648);
        /// <summary>
        /// Folder prefix for the cached report files; each file name is the market id followed by
        /// the daily (26220) or weekly (28189) suffix, so market 2 gives _path + "2" + suffix.
        /// </summary>
        private readonly String _path = LoginManager.AllUsersPath + ViewProvider.QuoteMenuItem(9350);
        /// <summary>
        /// Download address prefix built from a looked-up string and the data server address;
        /// Latestdownload and Wklydownload append path parts with the market id inserted twice.
        /// </summary>
        private readonly String _downpath = ViewProvider.QuoteMenuItem(1094) + LoginManager.DataServerIP;
        /// <summary>
        /// Market id to the trading date of its last weekly fetch, rebuilt from the date file in
        /// Datecompare and updated after each weekly download.
        /// </summary>
        private Dictionary<int, DateTime> _dwldcheck = new Dictionary<int, DateTime>();
        /// <summary>
        /// Item sets for cbocategory2, one per report family, chosen by Loadsubcbo from _crict.
        /// Only the selected position matters to the rest of the code: it becomes _cbocateg2, which
        /// btngo_Click uses either as the report field to compare against or as the section of the
        /// report data to show, so reordering items changes which rows appear.
        /// </summary>
        private readonly object[] _subcboitems1 = new object[] { ViewProvider.QuoteMenuItem(28691), ViewProvider.QuoteMenuItem(28718), ViewProvider.QuoteMenuItem(28747), ViewProvider.QuoteMenuItem(28778) };
        private readonly object[] _subcboitems2 = new object[] { ViewProvider.QuoteMenuItem(28811), ViewProvider.QuoteMenuItem(28832), ViewProvider.QuoteMenuItem(28853), ViewProvider.QuoteMenuItem(28876) };
        private readonly object[] _subcboitems3 = new object[] { ViewProvider.QuoteMenuItem(28899), ViewProvider.QuoteMenuItem(28918), ViewProvider.QuoteMenuItem(28949), ViewProvider.QuoteMenuItem(28982) };
        private readonly object[] _subcboitems4 = new object[] { ViewProvider.QuoteMenuItem(29011), ViewProvider.QuoteMenuItem(29026), ViewProvider.QuoteMenuItem(29053), ViewProvider.QuoteMenuItem(29082) };
        private readonly object[] _subcboitems5 = new object[] { ViewProvider.QuoteMenuItem(29109), ViewProvider.QuoteMenuItem(29134), ViewProvider.QuoteMenuItem(29161), ViewProvider.QuoteMenuItem(29190) };
        private readonly object[] _subcboitems6 = new object[] { ViewProvider.QuoteMenuItem(29221), ViewProvider.QuoteMenuItem(29240) };
        private readonly object[] _subcboitems7 = new object[] { ViewProvider.QuoteMenuItem(29259), ViewProvider.QuoteMenuItem(29292), ViewProvider.QuoteMenuItem(29325), ViewProvider.QuoteMenuItem(29358) };
        private readonly object[] _subcboitems8 = new object[] { ViewProvider.QuoteMenuItem(29391), ViewProvider.QuoteMenuItem(29406), ViewProvider.QuoteMenuItem(29423) };

        /// <summary>
        /// Column layouts, one array per report; btngo_Click hands the array chosen by _crict to
        /// TableCreation1. Every layout starts with the symbol column and three live-quote columns,
        /// and the remaining columns show fields of the report row. CellGroup and SortGroup map
        /// these same looked-up column strings to painting and sorting cases, so a column whose key
        /// is absent from CellGroup paints with an empty value and one absent from SortGroup leaves
        /// the order unchanged.
        /// </summary>
        private readonly TableColumn[] _ys = new[]{
             new TableColumn(ViewProvider.QuoteMenuItem(1825), 170, 0, true, false),
             new TableColumn(ViewProvider.QuoteMenuItem(1785), 70, 1, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
             new TableColumn(ViewProvider.QuoteMenuItem(7397), 78, 2, true, true),
             new TableColumn(ViewProvider.QuoteMenuItem(7431), 78, 3, true, true),
             new TableColumn(ViewProvider.QuoteMenuItem(26612), 78, 4, true, true),
             new TableColumn(ViewProvider.QuoteMenuItem(26973), 78, 5, true, true),
             new TableColumn(ViewProvider.QuoteMenuItem(27313), 65, 6, true, true, Color.FromArgb(225, 255, 225), Color.FromArgb(200, 255, 200))
        };
        private readonly TableColumn[] _bb = new[]{
             new TableColumn(ViewProvider.QuoteMenuItem(1825),170 ,0,true,false),
             new TableColumn(ViewProvider.QuoteMenuItem(1785), 80,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
             new TableColumn(ViewProvider.QuoteMenuItem(7397), 78, 2, true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(7431),78,3,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(26627),78,4,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(26958),78,5, true, true),
             new TableColumn(ViewProvider.QuoteMenuItem(27294),68,6,true,true,Color.FromArgb(255,70,70),Color.FromArgb(255,100,100))
        };
        private readonly TableColumn[] _sm = new[]{
             new TableColumn(ViewProvider.QuoteMenuItem(1825), 180 , 0, true,false),
             new TableColumn(ViewProvider.QuoteMenuItem(1785), 65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
             new TableColumn(ViewProvider.QuoteMenuItem(7397),60,2,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(7431), 60,3,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(26595),60,4, true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(26990),68,5, true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(27347),68,6,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200))
        };
        private readonly TableColumn[] _smm = new[]{
             new TableColumn(ViewProvider.QuoteMenuItem(1825),170 ,0,true,false),
             new TableColumn(ViewProvider.QuoteMenuItem(1785),65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
             new TableColumn(ViewProvider.QuoteMenuItem(7397),60 ,2,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(7431),60 ,3,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(26595),60,4, true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(27584),68 ,5,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(27746),68 ,6,true,true)
        };
        private readonly TableColumn[] _blbr = new[]{
             new TableColumn(ViewProvider.QuoteMenuItem(1825),120 ,0,true,false),
             new TableColumn(ViewProvider.QuoteMenuItem(1785),65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
             new TableColumn(ViewProvider.QuoteMenuItem(7397),60 ,2,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(7431),60 ,3,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(26670),60,4,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(27043),70 ,5,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(27328),68 ,6,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(27563),68 ,7, true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(27725),68 ,8,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200))
        };
        private readonly TableColumn[] _sblbr = new[]{
            new TableColumn(ViewProvider.QuoteMenuItem(1825),120 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785),65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),60 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431),60 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26568),60,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26939),70 ,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27273),68 ,6,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27542),68 ,7,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27702),68 ,8,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200))
        };
        private readonly TableColumn[] _brbr = new[]{
            new TableColumn(ViewProvider.QuoteMenuItem(1825),120 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785),65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),60 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431),60 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26551),60,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26920),70 ,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27254),68 ,6,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27521),68 ,7,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27681),68 ,8,true,true,Color.FromArgb(255,70,70),Color.FromArgb(255,100,100))
        };
        private readonly TableColumn[] _sbrbr = new[]{
            new TableColumn(ViewProvider.QuoteMenuItem(1825),120 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785),65,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),60,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431),60 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26532),65,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26899),65 ,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27233),65 ,6,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27502),65 ,7,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27658),68 ,8,true,true,Color.FromArgb(255,70,70),Color.FromArgb(255,100,100))
        };
        private readonly TableColumn[] _ble = new[]{
            new TableColumn(ViewProvider.QuoteMenuItem(1825),150 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785),65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),60 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431),60 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26513),65,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26880),65 ,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27212),65 ,6,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27485),68 ,7,true,true)
        };
        private readonly TableColumn[] _bre = new[]{
            new TableColumn(ViewProvider.QuoteMenuItem(1825),150 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785),65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),60 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431),60 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26494),60,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26863),60 ,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27193),68 ,6,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27464),68 ,7,true,true)
        };

        private readonly TableColumn[] _rl = new[]{
            new TableColumn(ViewProvider.QuoteMenuItem(1825),180,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785),75 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),70 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431),70 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26477),70,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26840),85 ,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27170),70,6,true,true)
        };
        private readonly TableColumn[] _sl = new[]{
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 180 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 75 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397), 70 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431), 70 ,3, true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26460), 70,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26817), 85,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27147), 70,6,true,true)
        };
        private readonly TableColumn[] _sapH = new[]{
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 120 ,0, true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),60 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431),60 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26439),60 ,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26796),60 ,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27126),60 ,6,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27443),60 ,7,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27637),68 ,8,true,true)
        };
        private readonly TableColumn[] _pb = new[] {
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 120 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397), 60 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431), 60 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26422), 65,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26781), 65,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27111), 65,6,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27426), 65 ,7,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27620), 65,8,true,true),
        };
        private readonly TableColumn[] _sbP = new[]{
             new TableColumn(ViewProvider.QuoteMenuItem(1825), 120 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397), 60 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431), 60 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26403),65,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26768),65,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27094),65,6,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27409), 65 ,7,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27601), 65,8,true,true)
        };
        /// <summary>
        /// Uses the same column keys and widths as _pb; only the report key that selects it
        /// differs.
        /// </summary>
        private readonly TableColumn[] _nbO = new []{
             new TableColumn(ViewProvider.QuoteMenuItem(1825), 120 ,0, true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785),65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397), 60 ,2, true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431), 60 ,3, true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26422),65,4, true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26781),65,5, true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27111),65,6, true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27426),65 ,7, true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27620),65,8,true,true)
        };
        private readonly TableColumn[] _wkH = new[]{
             new TableColumn(ViewProvider.QuoteMenuItem(1825), 170 ,0, true,false),
             new TableColumn(ViewProvider.QuoteMenuItem(1785), 65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
             new TableColumn(ViewProvider.QuoteMenuItem(7397), 60 ,2,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(7431), 60 ,3,true,true),
             new TableColumn(ViewProvider.QuoteMenuItem(27024),65 ,4,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200)),
             new TableColumn(ViewProvider.QuoteMenuItem(26655),65 ,5,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200)),
             new TableColumn(ViewProvider.QuoteMenuItem(27814),65,6,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200)),
             new TableColumn(ViewProvider.QuoteMenuItem(27862),65 ,7,true,true)
        };
        private readonly TableColumn[] _wkL = new[]{
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 170 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 65 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),60 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431), 60 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27005),65 ,4,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200)),
            new TableColumn(ViewProvider.QuoteMenuItem(26642),65 ,5,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200)),
            new TableColumn(ViewProvider.QuoteMenuItem(27839),65,6,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200)),
            new TableColumn(ViewProvider.QuoteMenuItem(27875),65 ,7,true,true)
        };
        private readonly TableColumn[] _uv = new[] {
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 170 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 75  ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397), 75 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431), 70 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26390),90 ,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26727),90 ,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26755),60 ,6,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200))
        };
        private readonly TableColumn[] _pv =  new[] {
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 160 ,0, true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 65  ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397), 55 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431), 55 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26595),65,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27077),80 ,5,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200)),
            new TableColumn(ViewProvider.QuoteMenuItem(27400),85 ,6,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27797),65 ,7,true,true,TableDefaults.VolumeLight,TableDefaults.VolumeDark)
        };
        private readonly TableColumn[] _poic = new[] {
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 105  ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(26358), 60 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),50 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431), 50 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26595),60,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26712),60,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27060), 60 ,6,true,true,Color.FromArgb(225,255,225),Color.FromArgb(200,255,200)),
            new TableColumn(ViewProvider.QuoteMenuItem(27387), 75  ,7,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27769), 75 ,8,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27780), 60  ,9,true,true,TableDefaults.VolumeLight,TableDefaults.VolumeDark)
        };
        /// <summary>
        /// Shared by two report keys; btngo_Click rewrites the header text of columns 2, 3, 5 and 6
        /// from the sub-category position before each build, so those headers show the last Go
        /// press rather than the values written here.
        /// </summary>
        private readonly TableColumn[] _maud = new[]{
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 140  ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 70 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(27976),90 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27993),90 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26595),70 ,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27929),90 ,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27959),90 ,6,true,true)
        };
        private readonly TableColumn[] _volc = new[] {
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 135 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785),80 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),65 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431),65 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26377),80,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26695),80,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(26738),80,6,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27368), 90 ,7,true,true)
        };
        /// <summary>
        /// Layout for the weekly report, whose rows come from the weekly file under the
        /// QuoteMenuItem(26278) key.
        /// </summary>
        private readonly TableColumn[] _wkrn = new[] {
            new TableColumn(ViewProvider.QuoteMenuItem(1825), 140 ,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(1785), 80 ,1,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(ViewProvider.QuoteMenuItem(7397),80 ,2,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(7431),80 ,3,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27899), 80 ,4,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27914), 80 ,5,true,true),
            new TableColumn(ViewProvider.QuoteMenuItem(27946),80 ,6,true,true)
        };


        /// <summary>
        /// Records from the date file, each holding a market id and a date separated by
        /// QuoteMenuItem(7878); left as it was when the file cannot be read.
        /// </summary>
        private string[] _xcg;
        /// <summary>
        /// Report key to that report's rows: row texts each followed by the QuoteMenuItem(1740)
        /// separator, with fields inside a row separated by QuoteMenuItem(2625). Cleared and
        /// refilled on each parse; ReadWklyRptData adds the weekly rows under their own key.
        /// </summary>
        private readonly Dictionary<string, string> _eoddatadic;
        /// <summary>
        /// Display name shown in cbocategory to report key; the weekly report's name and key are
        /// always appended after the names read from the file.
        /// </summary>
        private readonly Dictionary<string, string> _eodref;
        /// <summary>
        /// Report display names in file order without repeats; copied into cbocategory after a
        /// heading item.
        /// </summary>
        private readonly List<string> _comboitems;
        /// <summary>
        /// Tokens of the index or sector chosen in cboindices, used by btngo_Click to keep only
        /// rows whose symbol belongs to it.
        /// </summary>
        private List<int> _idxTokens;
        /// <summary>
        /// Tokens of the rows that survived filtering on the last Go press; the futures lookup
        /// walks this list.
        /// </summary>
        private List<int> _tradeTokens;
        /// <summary>
        /// First-month futures tokens registered with TList.AddToken for the current table; the
        /// combo handlers and OnHandleDestroyed pass them to TList.RemoveToken again.
        /// </summary>
        private List<int> _futOitoks;

        /// <summary>
        /// Worker for the daily download, created once in the constructor and only started when not
        /// busy, so requests made while a download runs are dropped.
        /// </summary>
        private readonly BackgroundWorker _bw;
        /// <summary>
        /// Worker for the weekly download; a new one is created each time the weekly category is
        /// chosen and it must exist before Latwklydown runs.
        /// </summary>
        private BackgroundWorker _bc;

        /// <summary>
        /// Counts symbol-update events so that UpdateSymbol redraws the table only on every fourth
        /// one.
        /// </summary>
        private int _count;
        /// <summary>
        /// Selected position in cboexg; Loadcombo listed markets by the same index, so passing it
        /// to UC.GetBrokerMktID, as Latestdown and btngo_Click do, refers to the entry that
        /// Loadcombo added at that position.
        /// </summary>
        private int _slexg;
        /// <summary>
        /// Market id used by downloads, file names, token lookup and painting; refreshed from
        /// _slexg by Latestdown, Latwklydown, btngo_Click and the weekly category branch.
        /// </summary>
        private int _mid;
        /// <summary>
        /// Market id taken in cboexg_SelectedIndexChanged for loading that market's file and
        /// filling cboindices.
        /// </summary>
        private int _mid1;
        /// <summary>
        /// Fields of the row being painted, reused across paint calls.
        /// </summary>
        private String[] _foramated;
        private int _cbocateg;
        private String _cbocategname;
        /// <summary>
        /// Rows currently shown, in display order; table row n paints, selects and exports
        /// _selcboval[n], and sorting reorders this array in place.
        /// </summary>
        private String[] _selcboval;
        /// <summary>
        /// Report key of the chosen category, looked up in _eodref; it keeps its previous value
        /// when the chosen item has no entry there.
        /// </summary>
        private String _crict;
        /// <summary>
        /// Sub-category position at the last Go press; MarkCriteria highlights only the column
        /// group whose level matches it.
        /// </summary>
        private int _crit3;
        /// <summary>
        /// Report key at the last Go press, so cell colouring follows the report on screen even
        /// after the combos change.
        /// </summary>
        private String _crit2 = "";
        private int _cbocateg2;
        private String _idxname = "";
        private int _idxselno;
        /// <summary>
        /// Lock held around the daily download on the worker thread.
        /// </summary>
        private readonly object _lk = new object();
        /// <summary>
        /// Decompressed text of the last daily download, set on the worker thread.
        /// </summary>
        private String _content = "";
        /// <summary>
        /// Lock held around the weekly download on its worker thread.
        /// </summary>
        private readonly object _ls = new object();

        /// <summary>
        /// Column string to case number for painting and export, built on first use by CellGroup.
        /// </summary>
        private static Dictionary<string, int> _cellGroups;
        /// <summary>
        /// Column string to case number for sorting, built on first use by SortGroup; its grouping
        /// differs from _cellGroups.
        /// </summary>
        private static Dictionary<string, int> _sortGroups;

        /// <summary>
        /// Row context menu; its selectedToken follows the selected row.
        /// </summary>
        readonly SymCMenu _cMenuSym = new SymCMenu();

        /// <summary>
        /// Order matters: controls must exist before Imageload and Loadcombo touch the status strip
        /// and cboexg. No market is selected here, so the first data load happens in OnLoad when
        /// the default market is selected.
        /// </summary>
        public EodReports()
        {
            InitializeComponent();

            _webClient = new CWC();
            _eoddatadic = new Dictionary<string, string>();
            _eodref = new Dictionary<string, string>();
            _comboitems = new List<string>();

            _bw = new BackgroundWorker();
            _bw.DoWork += bw_DoWork;
            _bw.RunWorkerCompleted += bw_RunWorkerCompleted;

            Imageload();
            Loadcombo();

            // The export button is only added at entitlement level 8 and above; below that
            // OnCopyExcel is never wired.
            if (LoginManager.Entitlement >= 8)
                LoadXl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the top row holds the market, category, index and sub-category combos,
        /// the Go button and the export panel, and panel1 spans all six columns below it to host
        /// the report grid. The date label and the watch-list button are placed in the bottom row.
        /// The combo and button handlers are attached here, so they fire as soon as code selects
        /// items.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new CTableLayoutPanel();
            pnlImage = new CPanel();
            cboexg = new ComboBox();
            cbocategory = new ComboBox();
            panel1 = new CPanel();
            img = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            Btnwatch = new Button();
            lbldate = new CLabel();
            cboindices = new ComboBox();
            cbocategory2 = new ComboBox();
            btngo = new Button();
            lbllatest = new CLabel();
            tableLayoutPanel1.SuspendLayout();
            img.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 58F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 194F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 118F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 118F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(pnlImage, 5, 0);
            tableLayoutPanel1.Controls.Add(cboexg, 0, 0);
            tableLayoutPanel1.Controls.Add(cbocategory, 1, 0);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Controls.Add(img, 1, 1);
            tableLayoutPanel1.Controls.Add(Btnwatch, 5, 2);
            tableLayoutPanel1.Controls.Add(lbldate, 2, 2);
            tableLayoutPanel1.Controls.Add(cboindices, 2, 0);
            tableLayoutPanel1.Controls.Add(cbocategory2, 3, 0);
            tableLayoutPanel1.Controls.Add(btngo, 4, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = ViewProvider.QuoteMenuItem(694);
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(625, 261);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlImage
            // 
            pnlImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pnlImage.Location = new System.Drawing.Point(597, 0);
            pnlImage.Margin = new Padding(0);
            pnlImage.Name = ViewProvider.QuoteMenuItem(25562);
            pnlImage.Size = new System.Drawing.Size(28, 22);
            pnlImage.TabIndex = 12;
            // 
            // cboexg
            // 
            cboexg.DropDownStyle = ComboBoxStyle.DropDownList;
            cboexg.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cboexg.FormattingEnabled = true;
            cboexg.Location = new System.Drawing.Point(3, 1);
            cboexg.Margin = new Padding(3, 1, 1, 1);
            cboexg.Name = ViewProvider.QuoteMenuItem(25579);
            cboexg.Size = new System.Drawing.Size(50, 22);
            cboexg.TabIndex = 0;
            cboexg.SelectedIndexChanged += cboexg_SelectedIndexChanged;
            // 
            // cbocategory
            // 
            cbocategory.AccessibleName = ViewProvider.QuoteMenuItem(25590);
            cbocategory.Dock = DockStyle.Left;
            cbocategory.DropDownHeight = 370;
            cbocategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cbocategory.DropDownWidth = 184;
            cbocategory.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cbocategory.FormattingEnabled = true;
            cbocategory.ImeMode = ImeMode.Off;
            cbocategory.IntegralHeight = false;
            cbocategory.Items.AddRange(new object[] {
            ViewProvider.QuoteMenuItem(25592)});
            cbocategory.Location = new System.Drawing.Point(61, 1);
            cbocategory.Margin = new Padding(3, 1, 1, 1);
            cbocategory.Name = ViewProvider.QuoteMenuItem(25623);
            cbocategory.Size = new System.Drawing.Size(188, 22);
            cbocategory.TabIndex = 1;
            cbocategory.SelectedIndexChanged += cbocategory_SelectedIndexChanged;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            tableLayoutPanel1.SetColumnSpan(panel1, 6);
            panel1.Dock = DockStyle.Fill;
            panel1.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            panel1.Location = new System.Drawing.Point(3, 25);
            panel1.Margin = new Padding(3, 3, 3, 1);
            panel1.Name = ViewProvider.QuoteMenuItem(3144);
            panel1.Size = new System.Drawing.Size(619, 212);
            panel1.TabIndex = 3;
            // 
            // img
            // 
            img.BackColor = SystemColors.ButtonFace;
            tableLayoutPanel1.SetColumnSpan(img, 2);
            img.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabel1});
            img.Location = new System.Drawing.Point(0, 239);
            img.Name = ViewProvider.QuoteMenuItem(25646);
            img.Size = new System.Drawing.Size(252, 22);
            img.TabIndex = 8;
            img.Text = ViewProvider.QuoteMenuItem(25653);
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = ViewProvider.QuoteMenuItem(25678);
            toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            toolStripStatusLabel1.Text = ViewProvider.QuoteMenuItem(25678);
            // 
            // Btnwatch
            // 
            Btnwatch.Anchor = AnchorStyles.Right;
            Btnwatch.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            Btnwatch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Green;
            Btnwatch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            Btnwatch.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Btnwatch.Location = new System.Drawing.Point(526, 238);
            Btnwatch.Margin = new Padding(0, 0, 3, 1);
            Btnwatch.Name = ViewProvider.QuoteMenuItem(25721);
            Btnwatch.Size = new System.Drawing.Size(96, 22);
            Btnwatch.TabIndex = 10;
            Btnwatch.Text = ViewProvider.QuoteMenuItem(25738);
            Btnwatch.UseVisualStyleBackColor = true;
            Btnwatch.Click += Btnwatch_Click;
            // 
            // lbldate
            // 
            lbldate.Anchor = AnchorStyles.Right;
            lbldate.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(lbldate, 3);
            lbldate.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbldate.Location = new System.Drawing.Point(523, 242);
            lbldate.Name = ViewProvider.QuoteMenuItem(17930);
            lbldate.Size = new System.Drawing.Size(0, 14);
            lbldate.TabIndex = 11;
            // 
            // cboindices
            // 
            cboindices.Anchor = AnchorStyles.Right;
            cboindices.DropDownHeight = 360;
            cboindices.DropDownStyle = ComboBoxStyle.DropDownList;
            cboindices.DropDownWidth = 185;
            cboindices.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cboindices.FormattingEnabled = true;
            cboindices.IntegralHeight = false;
            cboindices.Location = new System.Drawing.Point(257, 1);
            cboindices.Margin = new Padding(3, 1, 1, 1);
            cboindices.Name = ViewProvider.QuoteMenuItem(25771);
            cboindices.Size = new System.Drawing.Size(112, 22);
            cboindices.TabIndex = 7;
            cboindices.SelectedIndexChanged += cboindices_SelectedIndexChanged;
            // 
            // cbocategory2
            // 
            cbocategory2.Dock = DockStyle.Left;
            cbocategory2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbocategory2.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cbocategory2.FormattingEnabled = true;
            cbocategory2.Location = new System.Drawing.Point(373, 1);
            cbocategory2.Margin = new Padding(3, 1, 1, 1);
            cbocategory2.Name = ViewProvider.QuoteMenuItem(25792);
            cbocategory2.Size = new System.Drawing.Size(114, 22);
            cbocategory2.TabIndex = 4;
            cbocategory2.SelectedIndexChanged += cbocategory2_SelectedIndexChanged;
            // 
            // btngo
            // 
            btngo.Dock = DockStyle.Left;
            btngo.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btngo.Location = new System.Drawing.Point(491, 2);
            btngo.Margin = new Padding(3, 2, 2, 0);
            btngo.Name = ViewProvider.QuoteMenuItem(25817);
            btngo.Size = new System.Drawing.Size(33, 20);
            btngo.TabIndex = 5;
            btngo.Text = ViewProvider.QuoteMenuItem(25828);
            btngo.UseVisualStyleBackColor = true;
            btngo.Click += btngo_Click;
            // 
            // lbllatest
            // 
            lbllatest.Anchor = AnchorStyles.Left;
            lbllatest.AutoSize = true;
            lbllatest.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbllatest.Location = new System.Drawing.Point(61, 243);
            lbllatest.Name = ViewProvider.QuoteMenuItem(25833);
            lbllatest.Size = new System.Drawing.Size(0, 14);
            lbllatest.TabIndex = 6;
            lbllatest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EodReports
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = ViewProvider.QuoteMenuItem(25852);
            Size = new System.Drawing.Size(625, 261);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            img.ResumeLayout(false);
            img.PerformLayout();
            ResumeLayout(false);

        }
        
        /// <summary>
        /// Replaces every item in the status strip with a fresh progress label built from a
        /// looked-up image and text; market and weekly category changes call it to restore the
        /// default look after Imageloadfut.
        /// </summary>
        private void Imageload()
        {
            Image imimg = Images.Images.Get(ViewProvider.QuoteMenuItem(25873));
            _tslblProgress = new ToolStripStatusLabel(ViewProvider.QuoteMenuItem(25896), imimg)
            {
                ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.SizeToFit,
                Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8, System.Drawing.FontStyle.Bold),
                ForeColor = System.Drawing.Color.Blue,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Alignment = ToolStripItemAlignment.Left,
                Width = 70
            };
            img.Items.Clear();
            img.Items.Add(_tslblProgress);

        }

        /// <summary>
        /// Same as Imageload with a different looked-up image and text; btngo_Click shows this
        /// variant for market 3 and the QuoteMenuItem(27890) report.
        /// </summary>
        private void Imageloadfut()
        {
            Image imimg = Images.Images.Get(ViewProvider.QuoteMenuItem(25925));
            _tslblProgress = new ToolStripStatusLabel(ViewProvider.QuoteMenuItem(25928), imimg)
            {
                ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.SizeToFit,
                Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8, System.Drawing.FontStyle.Bold),
                ForeColor = System.Drawing.Color.Blue,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Alignment = ToolStripItemAlignment.Left,
                Width = 70
            };
            img.Items.Clear();
            img.Items.Add(_tslblProgress);

        }
        /// <summary>
        /// Puts a single toolbar button into pnlImage whose click runs OnCopyExcel; its image and
        /// tooltip use the same looked-up key.
        /// </summary>
        private void LoadXl()
        {
            ToolStrip toolStrip1 = new ToolStrip();
            var cbut = new ToolStripButton(Images.Images.Get(ViewProvider.QuoteMenuItem(2480)))
            {
                ToolTipText = Strings.Strings.Get(ViewProvider.QuoteMenuItem(2480))
            };
            ToolStripButton copyExcelButton = (cbut);
            copyExcelButton.Click += OnCopyExcel;
            toolStrip1.Items.Add(copyExcelButton);
            toolStrip1.BackColor = System.Drawing.Color.Transparent;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Cursor = System.Windows.Forms.Cursors.Hand;
            pnlImage.Controls.Add(toolStrip1);
        }
        /// <summary>
        /// Runs on the UI thread after the daily download. The file check keeps this from starting
        /// another download, since Loaddata fetches again whenever the file is absent. btngo_Click
        /// then rebuilds the table from whatever file is present and clears the rows if there is
        /// none.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            img.Visible = false;
            lbllatest.Text = "";
            if (File.Exists(_path + _mid + ViewProvider.QuoteMenuItem(26220)))
                Loaddata(_mid);
            btngo_Click(null, null);
        }


        /// <summary>
        /// Adds market names in index order, so a position in cboexg maps back to the index passed
        /// to UC.GetBrokerMktID here.
        /// </summary>
        private void Loadcombo()
        {
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                cboexg.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            cbocategory2.Enabled = false;
            img.Visible = false;
        }

        /// <summary>
        /// Selecting the default market raises cboexg_SelectedIndexChanged, which loads or
        /// downloads that market's data before SetControls applies the saved choices; the count
        /// check skips the selection when the saved default lies beyond the list.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (cboexg.Items.Count > LoginManager.SetDefaultExchangeID)
            {
                cboexg.SelectedIndex = LoginManager.SetDefaultExchangeID;
            }
            // The same delegate must be removed in OnHandleDestroyed so the event source stops
            // calling this control.
            EventManager.Add(ViewProvider.QuoteMenuItem(1624), UpdateSymbol);
            SetControls();
            Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem(25993));
        }

        /// <summary>
        /// Restores the four choices saved by SaveControls. Because the split drops empty parts, a
        /// saved value with any empty choice, such as no sub-category selected, yields fewer than
        /// four parts and nothing is restored. The market goes first since its handler refills the
        /// category and index lists, and the index is only applied when that name is still listed.
        /// </summary>
        private void SetControls()
        {
            String saved = Core.Store.Get(ViewProvider.QuoteMenuItem(26012));
            if (string.IsNullOrEmpty(saved)) return;
            var strs = saved.Split(new[] { ViewProvider.QuoteMenuItem(7878) }, StringSplitOptions.RemoveEmptyEntries);
            var saveds = strs;
            if (saveds.Length < 4) return;
            cboexg.SelectedItem = saveds[0];
            if (cboindices.Items.Contains(saveds[2])) cboindices.SelectedItem = saveds[2];
            cbocategory.SelectedItem = saveds[1];
            cbocategory2.SelectedItem = saveds[3];
        }

        /// <summary>
        /// Undoes the live-update setup: the symbol event subscription and, for category index 21
        /// with PEFO 'R', the futures tokens; then stores the combo choices for the next load.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(ViewProvider.QuoteMenuItem(1624), UpdateSymbol);

            if (_cbocateg == 21)
                if (FeatureMaster.PEFO == 'R') TList.RemoveToken(_futOitoks);

            SaveControls();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Saves the four selections joined by QuoteMenuItem(7878) in the order market, category,
        /// index, sub-category; a null selection becomes an empty part, which SetControls treats as
        /// nothing to restore.
        /// </summary>
        private void SaveControls()
        {
            if (cboexg != null)
            {
                if (cbocategory != null && cboindices != null && cbocategory2 != null)
                {
                    String key = ViewProvider.QuoteMenuItem(26012);
                    String value = cboexg.SelectedItem + ViewProvider.QuoteMenuItem(7878) + cbocategory.SelectedItem + ViewProvider.QuoteMenuItem(7878)
                        + cboindices.SelectedItem + ViewProvider.QuoteMenuItem(7878) + cbocategory2.SelectedItem;
                    Core.Store.Insert(key, value);
                }
            }
        }

        /// <summary>
        /// Called through EventManager, possibly off the UI thread, so the counter and redraw run
        /// through Invoke. With _count starting at 0, calls one to three only raise it to 3 and the
        /// fourth resets it and redraws, limiting full table redraws to one in four updates.
        /// Nothing happens before the first table exists.
        /// </summary>
        private void UpdateSymbol(object obj)
        {
            if (_eod == null) return;
            Invoke((MethodInvoker)(() =>
            {
                if (_count == 3)
                {
                    _count = 0;
                    _eod.InvalidateTable();
                }
                else _count++;
            }));
        }

        /// <summary>
        /// A market change resets the report state, reloads that market's file and index list, then
        /// checks freshness: if the date read from the text before the first comma of _date is
        /// earlier than the server's last trading date, a new download starts. When Loaddata has
        /// already started one because the file was absent, the busy check in Latestdown ignores
        /// the second request.
        /// </summary>
        private void cboexg_SelectedIndexChanged(object sender, EventArgs e)
        {
            Imageload();
            img.Visible = false;
            btngo.Enabled = true;
            // Futures tokens from a category-21 table stay registered until a selection change
            // like this removes them.
            if (_cbocateg == 21)
                if (FeatureMaster.PEFO == 'R') TList.RemoveToken(_futOitoks);
            _crict = "";
            cbocategory2.Enabled = false;
            _slexg = cboexg.SelectedIndex;
            lbldate.Text = ViewProvider.QuoteMenuItem(26025);
            _mid1 = UC.GetBrokerMktID(_slexg);
            cbocategory2.Items.Clear();
            cbocategory.Items.Clear();
            Loaddata(_mid1);
            PopulateSectors(_mid1);

            DateTime fdate = new DateTime();

            // _date stays empty until a report file has been parsed; then there is nothing to
            // compare and no freshness check runs.
            if (_date == "")
                return;

            String[] sDates = _date.Split(',');
            var hdate = sDates;
            if (hdate.Length >= 1) fdate = LoginManager.GetTime(hdate[0].Trim());

            if (fdate < LoginManager.GetLTDateFromServer(_mid1))
                Latestdown();
        }

        /// <summary>
        /// Fills cboindices for one market: sector names, preceded by the QuoteMenuItem(26069)
        /// entry and followed by the QuoteMenuItem(26092) entry, then after a QuoteMenuItem(26135)
        /// item the sorted index names. Any name whose token list is null or longer than
        /// FeatureMaster.TotalSymbol is left out; with a limit of 50, a sector mapping 60 tokens
        /// never appears.
        /// </summary>
        private void PopulateSectors(int mid1)
        {
            cboindices.Items.Clear();
            var id1 = SIMap.Indices(false, mid1, ViewProvider.QuoteMenuItem(
                26066));
            var id34 = SIMap.Indices(mid1, ViewProvider.QuoteMenuItem(7949));

            if (id1 != null)
            {
                if (id1.Length > 0)
                {
                    // The 26069 entry is offered only when the market's cash token list fits
                    // within the symbol limit; btngo_Click treats that entry as no index filter.
                    var trd = Symbols.Symbols.CashTokens(mid1);
                    if (trd != null && trd.Count <= FeatureMaster.TotalSymbol)
                        cboindices.Items.Add(ViewProvider.QuoteMenuItem(26069));

                    var distSector = id1.Select(t => new { t, idxTokens = SIMap.MappedTokensList(mid1, t) })
                                        .Where(a => a.idxTokens != null &&
                                            a.idxTokens.Count <= FeatureMaster.TotalSymbol)
                                        .Select(a => a.t);

                    foreach (string t in distSector)
                        cboindices.Items.Add(t);


                    trd = Symbols.Symbols.CashInFO(mid1);
                    if (trd != null && trd.Count <= FeatureMaster.TotalSymbol)
                        cboindices.Items.Add(ViewProvider.QuoteMenuItem(26092));
                }
            }

            // Market 3 gets the 26069 entry even when it has no sector list.
            if (mid1 == 3)
            {
                List<int> trd = Symbols.Symbols.CashTokens(mid1);
                if (trd != null && trd.Count <= FeatureMaster.TotalSymbol)
                    cboindices.Items.Add(ViewProvider.QuoteMenuItem(26069));
            }


            if (id34 != null && id34.Length > 0)
            {
                Array.Sort(id34);
                // The extra item goes in only when at least two entries are already listed.
                if (cboindices.Items.Count > 1) cboindices.Items.Add(ViewProvider.QuoteMenuItem(26135));

                var distindices = id34.Select(t => new { t, idxTokens = SIMap.MappedTokensList(mid1, t) })
                                        .Where(a => a.idxTokens != null &&
                                            a.idxTokens.Count <= FeatureMaster.TotalSymbol)
                                        .Select(a => a.t);

                foreach (string t in distindices)
                    cboindices.Items.Add(t);

            }

            // With no items there is nothing to select and _idxname keeps its previous value.
            if (cboindices.Items.Count <= 0) return;

            // Setting SelectedIndex raises cboindices_SelectedIndexChanged, which stores _idxname;
            // markets 1 and 2 choose a named entry by its text and other markets take the first
            // item.
            switch (mid1)
            {
                case 1: cboindices.SelectedIndex = cboindices.Items.IndexOf(ViewProvider.QuoteMenuItem(26188)); break;
                case 2: cboindices.SelectedIndex = cboindices.Items.IndexOf(ViewProvider.QuoteMenuItem(26207)); break;
                default: cboindices.SelectedIndex = 0; break;
            }

        }

        /// <summary>
        /// A missing file empties the current table and starts a background download, whose
        /// completion calls this method again once the file exists; an existing file is
        /// decompressed and parsed at once.
        /// </summary>
        private void Loaddata(int mid)
        {
            String fname = _path + mid + ViewProvider.QuoteMenuItem(26220);
            if (!File.Exists(fname))
            {
                if (_eod != null)
                    _eod.RowCount = 0;
                Latestdown();
                return;
            }
            byte[] data = File.ReadAllBytes(fname);
            String fileContent = Compression.Decompress(data);
            Dataprocess(mid, fileContent);
        }
        /// <summary>
        /// Layout of the decompressed text, split on QuoteMenuItem(1732): record 0 lists the
        /// reports as key and name pairs, record 1 is the date text kept in _date, and each later
        /// record holds one report as its key, one skipped part and then its rows. Each call first
        /// clears the previous market's dictionaries and combo items, so a file with fewer than 15
        /// records leaves the category list empty.
        /// </summary>
        private void Dataprocess(int mid, String fileContent)
        {
            _eoddatadic.Clear();
            _eodref.Clear();
            _comboitems.Clear();
            cbocategory2.Items.Clear();
            cbocategory.Items.Clear();
            String[] strs = fileContent.Split(new[] { ViewProvider.QuoteMenuItem(1732) }, StringSplitOptions.RemoveEmptyEntries);
            int fcount = strs.Length;
            if (fcount < 15) return;
            _date = strs[1];
            String[] strs0 = strs[0].Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);

            // Each entry of record 0 splits on QuoteMenuItem(2625) into report key then display
            // name; a name already seen is skipped, so the first key for a name wins.
            foreach (String[] srefs in strs0.Select(t => t.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries))
                .Where(reference2 => !_eodref.ContainsKey(reference2[1])))
            {
                _eodref.Add(srefs[1], srefs[0]);
                _comboitems.Add(srefs[1]);
            }
                         
            // The weekly report is always listed after the file's reports, so cbocategory always
            // gets the heading item plus at least this one and SelectedItem below is not null.
            _eodref.Add(ViewProvider.QuoteMenuItem(26251), ViewProvider.QuoteMenuItem(26278));
            _comboitems.Add(ViewProvider.QuoteMenuItem(26251));

            // Example: a record with parts K, X, r1, r2 (split on QuoteMenuItem(1740)) stores key
            // K with the value r1 and r2, each followed by the separator; part X is dropped and a
            // repeated key keeps its first rows.
            for (int i = 2; i < strs.Length; i++)
            {
                String[] v2 = strs[i].Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                String[] str4 = v2;
                String value = "";
                for (int j = 2; j < str4.Length; j++)
                    value = value + str4[j] + ViewProvider.QuoteMenuItem(1740);
                if (!_eoddatadic.ContainsKey(str4[0]))
                    _eoddatadic.Add(str4[0], value);
            }

            // Fields 0 and 5 of the split date text go into the label below through GetDate.
            String[] dateformat = _date.Split(new[] { ViewProvider.QuoteMenuItem(7878) }, StringSplitOptions.RemoveEmptyEntries);
            var dformat = dateformat;
            if (_comboitems.Count > 0)
            {
                cbocategory.Items.Add(ViewProvider.QuoteMenuItem(26287));
                foreach (string s1 in _comboitems)
                    cbocategory.Items.Add(s1);
            }

            // Selecting index 0 raises cbocategory_SelectedIndexChanged with the heading item,
            // which clears panel1 and the sub-category list.
            if (cbocategory.Items.Count > 0) cbocategory.SelectedIndex = 0;

            if (cbocategory.SelectedItem.ToString() == ViewProvider.QuoteMenuItem(26251))
                return;

            lbldate.Text = ViewProvider.QuoteMenuItem(26316) + GetDate(dformat[0]) + ViewProvider.QuoteMenuItem(26335) + GetDate(dformat[5]);
        }

        /// <summary>
        /// Each call builds a new table and grid for the given columns and adds the grid to panel1;
        /// callers clear panel1 first, so only the newest grid is shown and _eod refers to it.
        /// </summary>
        private void TableCreation1(TableColumn[] col)
        {
            _tmEod = TableManagers.Get();
            _eod = new Table(_tmEod, col) { IsDragDropEnable = true };
            _eod.PaintCell += TMEod_PaintCell;
            _eod.DoubleClick += TEod_DoubleClick;
            _eod.RowSelectionChanged += TEod_RowSelectionChanged;
            _eod.ContextMenuStripRow = _cMenuSym.MkMenu();
            _eod.SortColumn += TEod_SortColumn;
            panel1.Controls.Add(_eod.Grid);
        }

        /// <summary>
        /// Maps the selected row to a token through the symbol name in field 0 and passes it to the
        /// context menu, the table, LoginManager and the QuoteMenuItem(2379) event; rows outside
        /// _selcboval or whose name does not resolve are ignored.
        /// </summary>
        private void TEod_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || _selcboval == null || _selcboval.Length <= 0) return;
            if (rowIndex >= _selcboval.Length) return;

            String[] str = _selcboval[rowIndex].Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
            var strs1 = str;

            int t = Gettoken(strs1[0]);
            if (t <= 0) return;
            _cMenuSym.selectedToken = t;
            _eod.selectedToken = t;
            LoginManager.LastTokenSelected = t;
            EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), _cMenuSym.selectedToken);
        }
        /// <summary>
        /// Opens the detail quote window for the row's token; like row selection it relies on table
        /// rows matching _selcboval positions.
        /// </summary>
        private void TEod_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _selcboval == null || _selcboval.Length <= 0) return;
            if (rowIndex >= _selcboval.Length) return;
            String[] str = _selcboval[rowIndex].Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
            var strs1 = str;

            int t = Gettoken(strs1[0]);
            if (t > 0) ShowDetailQuote(t);
        }

        /// <summary>
        /// Does nothing when the feature is not accepted; otherwise the workspace creates the
        /// window with its stored bounds.
        /// </summary>
        private void ShowDetailQuote(int t)
        {
            if (!FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2315))) return;
            WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(2342), t,
                WindowsBound.Get(ViewProvider.QuoteMenuItem(2342)));
        }

        /// <summary>
        /// Reads the chosen column and order from the table and reorders _selcboval in place with
        /// SortNumber; because painting reads rows by position from that array, the next paint
        /// shows the new order. No sort happens when the table reports no sort column.
        /// </summary>
        private void TEod_SortColumn()
        {
            Sorter sorter = new Sorter();
            _sc = _eod.SortColumnId;
            if (_sc == null) return;
            _so = _eod.SortOrderColumn;
            sorter.InsertionSort(_selcboval, SortNumber);
        }

        /// <summary>
        /// Turns groups of QuoteMenuItem keys into a map from the looked-up string to the group's
        /// position, e.g. MapGroups(new[]{1825}, new[]{7397}) maps the 1825 string to 0 and the
        /// 7397 string to 1. Dictionary.Add throws when two keys give the same string, so each key
        /// may appear in only one group.
        /// </summary>
        private static Dictionary<string, int> MapGroups(params int[][] groups)
        {
            Dictionary<string, int> map = new Dictionary<string, int>();
            for (int g = 0; g < groups.Length; g++)
                foreach (int key in groups[g])
                    map.Add(ViewProvider.QuoteMenuItem(key), g);
            return map;
        }

        /// <summary>
        /// Case numbers for TMEod_PaintCell and OnCopyExcel: 0 symbol name, 1 to 3 live quote
        /// fields, 4 to 9 report fields 1 to 6, 10 and 11 derived percentages, 12 and 13 live
        /// 52-week low and high. Unknown or null IDs give -1, which no case handles.
        /// </summary>
        private static int CellGroup(string id)
        {
            if (_cellGroups == null)
                _cellGroups = MapGroups(
                    new[] { 1825 },
                    new[] { 26358, 1785 },
                    new[] { 7397 },
                    new[] { 7431 },
                    new[] { 26377, 27899, 26390, 26403, 26422, 26439, 26460, 26477, 26494, 26513, 26532, 26551, 26568, 26595, 26612, 26627, 26642, 26655, 26670 },
                    new[] { 26695, 27914, 27929, 26712, 26727, 26768, 26781, 26796, 26817, 26840, 26863, 26880, 26899, 26920, 26939, 26958, 26973, 27584, 26990, 27005, 27024, 27043 },
                    new[] { 26738, 27946, 27959, 27060, 27077, 26755, 27094, 27111, 27126, 27147, 27170, 27193, 27212, 27233, 27254, 27273, 27294, 27313, 27328, 27746, 27347 },
                    new[] { 27368, 27976, 27387, 27400, 27409, 27426, 27443, 27464, 27485, 27502, 27521, 27542, 27563 },
                    new[] { 27993, 27769, 27601, 27620, 27637, 27658, 27681, 27702, 27725 },
                    new[] { 27780, 27797 },
                    new[] { 27814 },
                    new[] { 27839 },
                    new[] { 27862 },
                    new[] { 27875 });
            int group;
            return id != null && _cellGroups.TryGetValue(id, out group) ? group : -1;
        }

        /// <summary>
        /// Case numbers for SortNumber: 0 symbol name, 1 live quote values, 2 to 4 fields 1 to 3, 5
        /// and 6 fields 2 and 3 with a trailing '%' trimmed, 7 field 4, 8 field 5 trimmed, 9 field
        /// 5, 10 field 6 trimmed, 11 and 12 derived percentages, 13 and 14 live 52-week low and
        /// high.
        /// </summary>
        private static int SortGroup(string id)
        {
            if (_sortGroups == null)
                _sortGroups = MapGroups(
                    new[] { 1825 },
                    new[] { 26358, 7431, 7397, 1785 },
                    new[] { 26377, 26390, 26403, 26422, 26439, 26460, 26477, 26494, 26513, 26532, 26551, 26568, 26595, 26612, 26627, 26642, 26655, 26670 },
                    new[] { 26695, 26712, 26727 },
                    new[] { 26738, 26755 },
                    new[] { 26768, 26781, 26796, 26817, 26840, 26863, 26880, 26899, 26920, 26939, 26958, 26973, 26990, 27005, 27024, 27043 },
                    new[] { 27060, 27077, 27094, 27111, 27126, 27147, 27170, 27193, 27212, 27233, 27254, 27273, 27294, 27313, 27328, 27347 },
                    new[] { 27368, 27387, 27400, 27409, 27426, 27443, 27464, 27485, 27502, 27521, 27542, 27563, 27584 },
                    new[] { 27601, 27620, 27637, 27658, 27681, 27702, 27725, 27746 },
                    new[] { 27769 },
                    new[] { 27780, 27797 },
                    new[] { 27814 },
                    new[] { 27839 },
                    new[] { 27862 },
                    new[] { 27875 });
            int group;
            return id != null && _sortGroups.TryGetValue(id, out group) ? group : -1;
        }

        /// <summary>
        /// Compares two rows for the current sort column; fields that fail to parse count as 0.
        /// When _so is 0 or more the comparison is reversed: with 5 for x and 9 for y it returns
        /// 9.CompareTo(5), which is 1, and otherwise 5.CompareTo(9), which is -1.
        /// </summary>
        private int SortNumber(String x, String y)
        {
            String[] str1 = x.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
            var strs1 = str1;

            String[] str2 = y.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
            var strs2 = str2;

            double cval1 = 0, cval2 = 0;

            // Tokens come from field 0, the symbol name, resolved in the market held by _mid.
            int t1 = Gettoken(strs1[0]);
            int t2 = Gettoken(strs2[0]);

            switch (SortGroup(_sc))
            {
                // Name order uses the live symbol name rather than field 0, compared ordinally,
                // and reverses on _so the same way as the numeric cases.
                case 0:
                    String str5 = Symbols.Symbols.Name(t1);
                    String str6 = Symbols.Symbols.Name(t2);
                    return _so >= 0 ? String.CompareOrdinal(str6, str5) : String.CompareOrdinal(str5, str6);

                case 1:
                    // Live quote values, like the file fields below, fall back to 0 when blank or
                    // non-numeric.
                    Double.TryParse(Symbol.Value(t1, _sc), out cval1);
                    Double.TryParse(Symbol.Value(t2, _sc), out cval2);
                    break;

                case 2:
                    Double.TryParse(strs1[1], out cval1);
                    Double.TryParse(strs2[1], out cval2);
                    break;

                case 3:
                    Double.TryParse(strs1[2], out cval1);
                    Double.TryParse(strs2[2], out cval2);
                    break;

                case 4:
                    Double.TryParse(strs1[3], out cval1);
                    Double.TryParse(strs2[3], out cval2);
                    break;

                // '%' is trimmed only from the end, so "12.5%" sorts as 12.5 here; in the
                // untrimmed cases a trailing '%' makes TryParse fail and the value sorts as 0.
                case 5:
                    Double.TryParse(strs1[2].TrimEnd(new[] { '%' }), out cval1);
                    Double.TryParse(strs2[2].TrimEnd(new[] { '%' }), out cval2);
                    break;

                case 6:
                    Double.TryParse(strs1[3].TrimEnd(new[] { '%' }), out cval1);
                    Double.TryParse(strs2[3].TrimEnd(new[] { '%' }), out cval2);
                    break;

                case 7:
                    Double.TryParse(strs1[4], out cval1);
                    Double.TryParse(strs2[4], out cval2);
                    break;

                case 8:
                    Double.TryParse(strs1[5].TrimEnd(new[] { '%' }), out cval1);
                    Double.TryParse(strs2[5].TrimEnd(new[] { '%' }), out cval2);
                    break;

                case 9:
                    Double.TryParse(strs1[5], out cval1);
                    Double.TryParse(strs2[5], out cval2);
                    break;

                case 10:
                    Double.TryParse(strs1[6].TrimEnd(new[] { '%' }), out cval1);
                    Double.TryParse(strs2[6].TrimEnd(new[] { '%' }), out cval2);
                    break;

                // Change from field 1 down to field 2: fields 200 and 150 give (200 - 150) / 200 *
                // 100 = 25; a zero field 1 leaves the value at 0.
                case 11:
                    {
                        double n, r, p, s;
                        Double.TryParse(strs1[1], out n);
                        Double.TryParse(strs2[1], out r);
                        Double.TryParse(strs1[2], out p);
                        Double.TryParse(strs2[2], out s);
                        if (n != 0)
                            cval1 = (n - p) / n * 100;
                        if (r != 0)
                            cval2 = (r - s) / r * 100;
                        break;
                    }

                // The reverse difference: fields 200 and 250 give (250 - 200) / 200 * 100 = 25; a
                // zero field 1 leaves 0.
                case 12:
                    {
                        double t, ad, w, @as;
                        Double.TryParse(strs1[1], out t);
                        Double.TryParse(strs2[1], out ad);
                        Double.TryParse(strs1[2], out w);
                        Double.TryParse(strs2[2], out @as);
                        if (t != 0)
                            cval1 = (w - t) / t * 100;
                        if (ad != 0)
                            cval2 = (@as - ad) / ad * 100;
                        break;
                    }

                // Live 52-week figures come from LiveScannerData by token; missing or non-numeric
                // text sorts as 0.
                case 13:
                    Double.TryParse(ExData.LiveScannerData.GetW52Low(t1), out cval1);
                    Double.TryParse(ExData.LiveScannerData.GetW52Low(t2), out cval2);
                    break;

                case 14:
                    Double.TryParse(ExData.LiveScannerData.GetW52High(t1), out cval1);
                    Double.TryParse(ExData.LiveScannerData.GetW52High(t2), out cval2);
                    break;
            }
            if (_so >= 0) return cval2.CompareTo(cval1);
            return cval1.CompareTo(cval2);
        }

        /// <summary>
        /// Highlights the report field that the last sub-filter compared against: levels 0 to 3
        /// stand for fields 2 to 5, matching _cbocateg2 positions 0 to 3 in btngo_Click, so only
        /// the column group of the chosen comparison is coloured. Green goes with the two keys
        /// whose filter keeps rows above that field, red with the two that keep rows below it.
        /// </summary>
        private void MarkCriteria(PaintCellArgs e, int level)
        {
            if (_crit3 != level) return;
            if (_crit2 == ViewProvider.QuoteMenuItem(28010) || _crit2 == ViewProvider.QuoteMenuItem(28017))
            {
                e.FillColor = System.Drawing.Color.FromArgb(200, 255, 200);
                e.TextColor = System.Drawing.Color.Black;
            }
            else if (_crit2 == ViewProvider.QuoteMenuItem(28024) || _crit2 == ViewProvider.QuoteMenuItem(28031)
                || (level == 2 && _crit2 == ViewProvider.QuoteMenuItem(28089)))
            {
                e.FillColor = System.Drawing.Color.FromArgb(255, 127, 127);
                e.TextColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Builds the text and colours of one cell from the row at e.Row in _selcboval and the live
        /// quote of its token. It runs for every visible cell on each redraw and re-splits the row
        /// each time, so added work here repeats per row and column.
        /// </summary>
        private void TMEod_PaintCell(PaintCellArgs e)
        {
            if (_selcboval == null || e.Row >= _selcboval.Length) return;
            String s = "";
            _foramated =_selcboval[e.Row].Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
            if (_foramated.Length == 0)
                return;

            int t = Gettoken(_foramated[0]);

            // For report key QuoteMenuItem(27890) and for market 3, live values come from the
            // first of the symbol's underlying futures whose FOMonth is 1; when there is none, the
            // cash token stays.
            if ((_crict == ViewProvider.QuoteMenuItem(27890)) || _mid == 3)
            {
                List<int> ft = Symbols.Symbols.UnderlyingFutures(t);
                if (ft != null && ft.Count != 0)
                    foreach (int tk in ft.Where(tk => Symbols.Symbols.FOMonth(tk) == 1))
                    {
                        t = tk;
                        break;
                    }
            }
            switch (CellGroup(e.ID))
            {
                case 0: s = Symbol.Value(t, ViewProvider.QuoteMenuItem(1825)); break;

                // Tick colouring compares the price with the one stored at the previous paint:
                // stored 100 and now 101 gives the up colour, stored 100 and now 99 the down
                // colour. The stored value is replaced on every paint, so the next redraw with an
                // unchanged price shows the plain colour, and a stored 0 never colours.
                case 1:
                    {
                        s = Symbol.Value(t, ViewProvider.QuoteMenuItem(1785));
                        Single ltp;
                        Single.TryParse(s, out ltp);
                        if (!_flashDataLtp.ContainsKey(t))
                        {
                            //If key not exist, add to collection
                            _flashDataLtp.Add(t, ltp);
                        }

                        Single ftemp = 0;
                        //If key exist
                        if (_flashDataLtp.ContainsKey(t))
                        {
                            //Get the value of key
                            ftemp = _flashDataLtp[t];
                            //Set the value of current ltp
                            _flashDataLtp[t] = ltp;
                        }

                        if (ftemp > 0 && ltp > ftemp)
                        {
                            e.FillColor = TableDefaults.TickUp;
                            e.TextColor = System.Drawing.Color.White;
                        }
                        else if (ftemp > 0 && ltp < ftemp)
                        {
                            e.FillColor = TableDefaults.TickDown;
                            e.TextColor = System.Drawing.Color.White;
                        }
                        else
                            e.TextColor = TableDefaults.ItemsColor;

                        break;
                    }

                case 2: s = Symbol.Value(t, ViewProvider.QuoteMenuItem(7397)); break;
                case 3: s = Symbol.Value(t, ViewProvider.QuoteMenuItem(7431)); break;

                // Report field 1, shown with the QuoteMenuItem(9336) format, or 28038 for two
                // columns; its background follows the report key of the last Go press, light green
                // for the keys that keep rows above a field and light red for those that keep rows
                // below.
                case 4:
                    {
                        double cval1;
                        Double.TryParse(_foramated[1], out cval1);
                        s = cval1.ToString(ViewProvider.QuoteMenuItem(9336));
                        if (_crit2 == ViewProvider.QuoteMenuItem(28010) || _crit2 == ViewProvider.QuoteMenuItem(28017))
                        {
                            e.FillColor = System.Drawing.Color.FromArgb(225, 255, 225);
                            e.TextColor = System.Drawing.Color.Black;
                        }
                        if (_crit2 == ViewProvider.QuoteMenuItem(28024) || _crit2 == ViewProvider.QuoteMenuItem(28031))
                        {
                            e.FillColor = System.Drawing.Color.FromArgb(255, 170, 170);
                            e.TextColor = System.Drawing.Color.Black;
                        }
                        if (e.ID == ViewProvider.QuoteMenuItem(26390) || e.ID == ViewProvider.QuoteMenuItem(26377))
                        {
                            s = cval1.ToString(ViewProvider.QuoteMenuItem(28038));
                        }
                        break;
                    }

                // Report field 2 with sub-filter highlighting. Two columns then compare it with
                // field 1 and override that colour: column 26840 turns green when field 1 is at
                // least field 2 (105 against 100), and column 26817 turns red when field 1 is at
                // most field 2.
                case 5:
                    {
                        double cval2;
                        Double.TryParse(_foramated[2], out cval2);
                        MarkCriteria(e, 0);
                        if (e.ID == ViewProvider.QuoteMenuItem(26840))
                        {
                            double cval3;
                            Double.TryParse(_foramated[1], out cval3);
                            if (cval3 >= cval2)
                            {
                                e.FillColor = System.Drawing.Color.FromArgb(0, 192, 0);
                                e.TextColor = System.Drawing.Color.White;
                            }
                        }
                        if (e.ID == ViewProvider.QuoteMenuItem(26817))
                        {
                            double cval4;
                            Double.TryParse(_foramated[1], out cval4);
                            if (cval4 <= cval2)
                            {
                                e.FillColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                e.TextColor = System.Drawing.Color.White;
                            }
                        }
                        s = cval2.ToString(ViewProvider.QuoteMenuItem(9336));

                        if (e.ID == ViewProvider.QuoteMenuItem(26727))
                            s = cval2.ToString(ViewProvider.QuoteMenuItem(28049));
                        if (e.ID == ViewProvider.QuoteMenuItem(26695))
                            s = cval2.ToString(ViewProvider.QuoteMenuItem(28038));
                        break;
                    }

                // Report field 3 with sub-filter highlighting; column 27170 turns green when field
                // 1 is at least field 3.
                case 6:
                    {
                        double cval5;
                        Double.TryParse(_foramated[3], out cval5);
                        MarkCriteria(e, 1);
                        if (e.ID == ViewProvider.QuoteMenuItem(27170))
                        {
                            double cval6;
                            Double.TryParse(_foramated[1], out cval6);
                            if (cval6 >= cval5)
                            {
                                e.FillColor = System.Drawing.Color.Green;
                                e.TextColor = System.Drawing.Color.White;
                            }
                        }
                        if (e.ID == ViewProvider.QuoteMenuItem(28066))
                        {
                            double cval7;
                            Double.TryParse(_foramated[1], out cval7);
                            if (cval7 <= cval5)
                            {
                                e.FillColor = System.Drawing.Color.FromArgb(192, 0, 0);
                                e.TextColor = System.Drawing.Color.White;
                            }
                        }
                        if (e.ID == ViewProvider.QuoteMenuItem(26738)) s = cval5.ToString(ViewProvider.QuoteMenuItem(28038));
                        // Only column 27946 shows field 3 parsed and formatted; every other column
                        // in this group ends with the field's text as written in the file.
                        if (e.ID == ViewProvider.QuoteMenuItem(27946)) s = cval5.ToString(ViewProvider.QuoteMenuItem(9336));
                        else s = _foramated[3];
                        break;
                    }

                // Report field 4 with sub-filter highlighting, formatted differently for three
                // columns.
                case 7:
                    {
                        double cval8;
                        Double.TryParse(_foramated[4], out cval8);
                        MarkCriteria(e, 2);
                        s = cval8.ToString(ViewProvider.QuoteMenuItem(9336));
                        if (e.ID == ViewProvider.QuoteMenuItem(27400))
                            s = cval8.ToString(ViewProvider.QuoteMenuItem(28049));
                        else if (e.ID == ViewProvider.QuoteMenuItem(27387))
                            s = cval8.ToString(ViewProvider.QuoteMenuItem(28038));
                        else if (e.ID == ViewProvider.QuoteMenuItem(27368))
                            s = cval8.ToString(ViewProvider.QuoteMenuItem(28094));
                        break;
                    }

                case 8:
                    {
                        // Rows with fewer than six fields leave this cell without a value, since
                        // the method returns before CellValue is set.
                        if (_foramated.Length < 6) return;
                        double cval9;
                        Double.TryParse(_foramated[5], out cval9);
                        MarkCriteria(e, 3);
                        s = cval9.ToString(e.ID == ViewProvider.QuoteMenuItem(27769) ? ViewProvider.QuoteMenuItem(28038) : ViewProvider.QuoteMenuItem(9336));
                        break;
                    }

                // Field 6 is shown as written; rows with fewer than seven fields leave the cell
                // without a value.
                case 9:
                    if (_foramated.Length < 7) return;
                    s = _foramated[6];
                    break;

                // Change from field 1 down to field 2: 200 and 150 give 25; a zero field 1 shows
                // 0.
                case 10:
                    {
                        Single percentage = 0;
                        Single close, weekLow52;
                        Single.TryParse(_foramated[1], out close);
                        Single.TryParse(_foramated[2], out weekLow52);
                        if (close != 0)
                            percentage = (close - weekLow52) / close * 100;

                        s = percentage.ToString(ViewProvider.QuoteMenuItem(9336));
                        break;
                    }
                // The opposite sign of the previous case: 200 and 150 give -25.
                case 11:
                    {
                        Single percentage1 = 0;
                        Single c1, wlow52;
                        Single.TryParse(_foramated[1], out c1);
                        Single.TryParse(_foramated[2], out wlow52);
                        if (c1 != 0)
                            percentage1 = (wlow52 - c1) / c1 * 100;

                        s = percentage1.ToString(ViewProvider.QuoteMenuItem(9336));
                        break;
                    }
                // Live 52-week values by token, shown as 0 when missing or non-numeric.
                case 12:
                    {
                        Single weekLow;
                        Single.TryParse(ExData.LiveScannerData.GetW52Low(t), out weekLow);
                        s = weekLow.ToString(ViewProvider.QuoteMenuItem(9336));
                        break;
                    }

                case 13:
                    {
                        Single weekhigh;
                        Single.TryParse(ExData.LiveScannerData.GetW52High(t), out weekhigh);
                        s = weekhigh.ToString(ViewProvider.QuoteMenuItem(9336));
                        break;
                    }

            }

            // These columns take their text colour from the start of the finished text: text
            // starting with the QuoteMenuItem(2261) string gets the down colour, and text starting
            // with neither the 2264 nor the 2305 string gets the up colour. This runs after the
            // switch, so it overrides any text colour set there.
            if ((e.ID.StartsWith(ViewProvider.QuoteMenuItem(7397))) || (e.ID == ViewProvider.QuoteMenuItem(27077)) || (e.ID == ViewProvider.QuoteMenuItem(27060)) || (e.ID == ViewProvider.QuoteMenuItem(27780)) || (e.ID == ViewProvider.QuoteMenuItem(27946)))
            {
                if (s.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                    e.TextColor = TableDefaults.ChangeDownColor;
                else if (!s.StartsWith(ViewProvider.QuoteMenuItem(2264)) && !s.StartsWith(ViewProvider.QuoteMenuItem(2305)))
                    e.TextColor = TableDefaults.ChangeUpColor;

            }
            // The QuoteMenuItem(1649) suffix is added after colouring, so the prefix test above
            // sees the bare value.
            if ((e.ID == ViewProvider.QuoteMenuItem(7431)) || (e.ID == ViewProvider.QuoteMenuItem(27746)) || (e.ID == ViewProvider.QuoteMenuItem(27725)) || (e.ID == ViewProvider.QuoteMenuItem(27702)) || (e.ID == ViewProvider.QuoteMenuItem(27681)) || (e.ID == ViewProvider.QuoteMenuItem(27658)) || (e.ID == ViewProvider.QuoteMenuItem(27347)) || (e.ID == ViewProvider.QuoteMenuItem(27077)) || (e.ID == ViewProvider.QuoteMenuItem(27797)) || (e.ID == ViewProvider.QuoteMenuItem(27060)) || (e.ID == ViewProvider.QuoteMenuItem(27780)) || (e.ID == ViewProvider.QuoteMenuItem(27946)))
            {
                s += ViewProvider.QuoteMenuItem(1649);
            }
            e.CellValue = s;
        }

        /// <summary>
        /// Resolves a symbol name to its token in the market held by _mid; an empty name gives 0,
        /// which callers treat as no symbol.
        /// </summary>
        private int Gettoken(string p)
        {
            return !String.IsNullOrEmpty(p) ? Symbols.Symbols.Token(_mid, p, ViewProvider.QuoteMenuItem(2310)) : 0;
        }

        /// <summary>
        /// Starts the daily download for the selected market. For an inactive market a confirmation
        /// box is shown first and the download still starts; while a download is running, further
        /// calls only show the progress strip.
        /// </summary>
        private void Latestdown()
        {
            _mid = UC.GetBrokerMktID(_slexg);
            if (!UC.IsActiveMarket(_mid))
            {
                String exgname = UC.GetMarketName(_mid);
                DialogResult result = ConfirmBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(7881))+ ViewProvider.QuoteMenuItem(6686) + exgname + ViewProvider.QuoteMenuItem(6686) + Strings.Strings.Get(ViewProvider.QuoteMenuItem(7902)));
            }
            img.Visible = true;
            if (!_bw.IsBusy) _bw.RunWorkerAsync();
        }
        /// <summary>
        /// Runs on a thread-pool thread, so nothing inside may touch controls.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            lock (_lk)
            {
                Latestdownload();
            }

        }
        /// <summary>
        /// _mid is copied once so the address and the file name use the same market even if the UI
        /// changes _mid during the download. A failed download writes nothing and leaves any older
        /// file in place.
        /// </summary>
        private void Latestdownload()
        {
            int mid = _mid;
            String path = _downpath + ViewProvider.QuoteMenuItem(28105) + mid + ViewProvider.QuoteMenuItem(28108) + mid + ViewProvider.QuoteMenuItem(28133);
            byte[] data = Downloaddata(path);
            if (data == null)
            {
                return;
            }
            // Writes the still-compressed bytes under the daily file name, the name Loaddata and
            // bw_RunWorkerCompleted look for.
            WriteBytes(data, mid + ViewProvider.QuoteMenuItem(26220));
            _content = Compression.Decompress(data);
        }

        /// <summary>
        /// Fetches the weekly file for _mid on the weekly worker, then records the server trading
        /// date for that market and saves every recorded date, which Datecompare later compares
        /// with the server date to decide whether to fetch again.
        /// </summary>
        private void Wklydownload()
        {
            String path = _downpath + ViewProvider.QuoteMenuItem(28105) + _mid + ViewProvider.QuoteMenuItem(28108) + _mid + ViewProvider.QuoteMenuItem(28160);
            byte[] data = Downloaddata(path);

            if (data != null)
            {
                WriteBytes(data, _mid + ViewProvider.QuoteMenuItem(28189));
                // ReadWklyRptData updates lbldate, so it runs on the UI thread; Invoke waits for
                // it before the date bookkeeping continues.
                Invoke((MethodInvoker)ReadWklyRptData);
            }

            if (File.Exists(_rptDatepath))
            {
                if (_dwldcheck.ContainsKey(_mid))
                {
                    _dwldcheck[_mid] = LoginManager.GetLTDateFromServer(_mid);
                }
                else if (!_dwldcheck.ContainsKey(_mid))
                {
                    _dwldcheck.Add(_mid, LoginManager.GetLTDateFromServer(_mid));
                }
            }
            else if (!File.Exists(_rptDatepath))
            {
                _dwldcheck.Add(_mid, LoginManager.GetLTDateFromServer(_mid));
            }
            // Each market id and date pair goes through the QuoteMenuItem(28633) format and the
            // entries are joined with QuoteMenuItem(28214); Datecompare reads the file back by
            // splitting records on QuoteMenuItem(1740) and fields on QuoteMenuItem(7878).
            _info = String.Join(ViewProvider.QuoteMenuItem(28214),_dwldcheck.Select(x => string.Format(ViewProvider.QuoteMenuItem(28633), x.Key, x.Value)).ToArray());
            Savedate(_info);
        }

        /// <summary>
        /// Overwrites the date file with the compressed text; a write error is swallowed and the
        /// using block still closes the stream.
        /// </summary>
        private void Savedate(string dInfo)
        {
            using (FileStream stream = new FileStream(_rptDatepath,
            FileMode.Create, FileAccess.Write))
            try
            {
                byte[] data = Compression.Compress(dInfo);
                stream.Write(data, 0, data.Length);
            }
            catch (Exception)
            {
                return;
            }

        }

        /// <summary>
        /// Decides whether the weekly report must be fetched. With no date file or no readable
        /// records it downloads at once; otherwise each record gives a market id and date, the
        /// first record per id wins, and the stored date for _mid is compared with the server's
        /// last trading date. An older date or a market with no record triggers a download, and a
        /// current one loads the cached weekly file.
        /// </summary>
        private void Datecompare()
        {
            _dwldcheck = new Dictionary<int, DateTime>();
            if (File.Exists(_rptDatepath) == false)
            {
                Latwklydown();
                return;
            }
            Readdata();
            if (_xcg == null)
            {
                Latwklydown();
                return;
            }

            foreach (var s in _xcg)
            {

                // Convert.ToDateTime and Convert.ToInt16 throw on text they cannot read, and
                // nothing in this method catches that.
                String[] values = s.Split(new[] { ViewProvider.QuoteMenuItem(7878) }, StringSplitOptions.RemoveEmptyEntries);
                var val = values;
                DateTime dt4 = Convert.ToDateTime(val[1]);
                _xcgid = Convert.ToInt16(val[0]);
                if (!_dwldcheck.ContainsKey(_xcgid))
                {
                    _dwldcheck.Add(_xcgid, dt4);
                }

                // _dt is a field, so when _mid has no record it keeps an older value; the
                // ContainsKey test below still sends that case to the download.
                if (_dwldcheck.ContainsKey(_mid))
                {
                   _dt = Convert.ToDateTime(_dwldcheck[_mid]);
                }
            }
            if (_dt < LoginManager.GetLTDateFromServer(_mid) || !_dwldcheck.ContainsKey(_mid))
            {
                Latwklydown();
            }
            else
            {
                ReadWklyRptData();
            }
        }

        private int _so;
        private DateTime _dt;
        private int _xcgid;
        private ToolStripStatusLabel _tslblProgress;

        /// <summary>
        /// Loads the weekly rows from the cached file into _eoddatadic under the weekly key, once
        /// per daily parse: Dataprocess clears the dictionary, and until then a second call returns
        /// at once. The file's first record holds the dates for the label and the rest are rejoined
        /// as rows; a missing file stores an empty report.
        /// </summary>
        private void ReadWklyRptData()
        {
            String fname = _path + _mid + ViewProvider.QuoteMenuItem(28189);

            String fileContent = "";
            if (_eoddatadic.ContainsKey(ViewProvider.QuoteMenuItem(26278))) return;
            if (File.Exists(fname))
            {
                byte[] data = File.ReadAllBytes(fname);
                String reportContent = Compression.Decompress(data);
                String[] strs = reportContent.Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                var str = strs;
                for (int i = 1; i < str.Length; i++)
                {
                    fileContent = fileContent + str[i] + ViewProvider.QuoteMenuItem(1740);
                }

                // Dates 0 and 1 of the header go into the label through GetDate; with fewer than
                // two the previous label text stays.
                String[] wklydate = str[0].Split(new[] { ViewProvider.QuoteMenuItem(7878) }, StringSplitOptions.RemoveEmptyEntries);
                var wklydates = wklydate;
                if (wklydates != null && wklydates.Length > 1)
                    _lWklybltxt = ViewProvider.QuoteMenuItem(26316) + GetDate(wklydates[0]) + ViewProvider.QuoteMenuItem(28221) + GetDate(wklydates[1]);
            }

            _eoddatadic.Add(ViewProvider.QuoteMenuItem(26278), fileContent);
            lbldate.Text = _lWklybltxt;
        }

        /// <summary>
        /// Reads the whole date file, decompresses it and splits it into records; on any error _xcg
        /// keeps whatever it held before.
        /// </summary>
        private void Readdata()
        {
            if (!File.Exists(_rptDatepath)) return;
            using (FileStream fs = new FileStream(_rptDatepath, FileMode.Open, FileAccess.Read))
                try
                {
                    byte[] barr;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        fs.CopyTo(ms);
                        barr = ms.ToArray();
                    }
                    string info = Compression.Decompress(barr);
                    _xcg = info.Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                }
                catch (Exception)
                {
                    return;
                }

        }

        private void bc_DoWork(object sender, DoWorkEventArgs e)
        {
            lock (_ls)
            {
                Wklydownload();
            }
        }

        /// <summary>
        /// Needs _bc to exist; cbocategory_SelectedIndexChanged creates it right before calling
        /// Datecompare, the only caller.
        /// </summary>
        private void Latwklydown()
        {
            _mid = UC.GetBrokerMktID(_slexg);
            img.Visible = true;
            // A request made while the weekly worker is running is dropped.
            if (!_bc.IsBusy) _bc.RunWorkerAsync();
        }

        /// <summary>
        /// Only hides the progress strip; the weekly rows were already loaded through Wklydownload,
        /// and the table is rebuilt when Go is pressed.
        /// </summary>
        private void bc_RunWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            img.Visible = false;
            lbllatest.Text = "";
        }

        /// <summary>
        /// Overwrites any existing file of that name in the report folder.
        /// </summary>
        private void WriteBytes(byte[] data, string fname)
        {
            File.WriteAllBytes(_path + fname, data);
        }

        /// <summary>
        /// One web client shared by both download paths.
        /// </summary>
        private readonly CWC _webClient;
        /// <summary>
        /// Current report table; null until the first Go press builds one, which UpdateSymbol and
        /// the clearing paths check.
        /// </summary>
        private Table _eod;
        /// <summary>
        /// Table manager of the current table; OnCopyExcel takes the column order and headers from
        /// it.
        /// </summary>
        private TableManager _tmEod;

        /// <summary>
        /// Downloads the specified url from the web.
        /// </summary>
        private byte[] Downloaddata(string path)
        {
            // Returns null when the request throws, after logging; callers then keep the existing
            // cached file.
            byte[] data = null;
            try
            {
                data = _webClient.DownloadData(path);
                _webClient.Dispose();
            }
            catch (Exception crap)
            {
                Logs.Write(crap);
            }
            return data;
        }

        /// <summary>
        /// A category change resets the sub-category list, clears the grid and releases futures
        /// tokens before reading the new report key. Keys that take a sub-filter enable and fill
        /// cbocategory2; the weekly report gets a new worker and a freshness check; every other
        /// choice shows the daily date range.
        /// </summary>
        private void cbocategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbocategory2.Enabled = false;
            btngo.Enabled = true;
            cbocategory2.Items.Clear();
            _cbocateg = cbocategory.SelectedIndex;
            panel1.Controls.Clear();
            // An index of -1 (no selection) stops here after the grid has been cleared.
            if (_cbocateg < 0) return;
            // Unlike the other handlers, this release does not test for category index 21.
            if (FeatureMaster.PEFO == 'R') TList.RemoveToken(_futOitoks);
            _cbocategname = cbocategory.SelectedItem.ToString();

            // A name with no entry in _eodref keeps the previous _crict.
            if (_eodref.ContainsKey(_cbocategname))
            {
                _crict = _eodref[_cbocategname];
            }

            // These report keys take a sub-category, and each has an item set in Loadsubcbo.
            if (_crict == ViewProvider.QuoteMenuItem(28010) || _crict == ViewProvider.QuoteMenuItem(28017) || _crict == ViewProvider.QuoteMenuItem(28250) || _crict == ViewProvider.QuoteMenuItem(28257) || _crict == ViewProvider.QuoteMenuItem(28024) || _crict == ViewProvider.QuoteMenuItem(28031) || _crict == ViewProvider.QuoteMenuItem(28089) || _crict == ViewProvider.QuoteMenuItem(27890) || _crict == ViewProvider.QuoteMenuItem(28264) || _crict == ViewProvider.QuoteMenuItem(28273))
            {
                cbocategory2.Enabled = true;
                Loadsubcbo();
            }

            // The weekly report uses its own worker and date file; Imageload restores the default
            // progress label before Datecompare may show it.
            if (_cbocategname == ViewProvider.QuoteMenuItem(26251))
            {
                lbldate.Text = _lWklybltxt;
                _mid = UC.GetBrokerMktID(_slexg);
                _bc = new BackgroundWorker();
                _bc.DoWork += bc_DoWork;
                _bc.RunWorkerCompleted += bc_RunWorkCompleted;
                Imageload();
                Datecompare();
                return;
            }
            // Fields 0 and 5 of the daily date text fill the label; this runs for every non-weekly
            // choice, including the heading item.
            String[] dateformat = _date.Split(new[] { ViewProvider.QuoteMenuItem(7878) }, StringSplitOptions.RemoveEmptyEntries);
            var dformat = dateformat;
            if (dformat == null) return;
            lbldate.Text = ViewProvider.QuoteMenuItem(26316) + GetDate(dformat[0]) + ViewProvider.QuoteMenuItem(26335) + GetDate(dformat[5]);
        }

        /// <summary>
        /// Fills cbocategory2 from _crict and picks a default position; setting SelectedIndex
        /// raises cbocategory2_SelectedIndexChanged, which stores it in _cbocateg2. The defaults
        /// fit their sets: position 3 exists in the four-item sets and position 1 in the two-item
        /// set.
        /// </summary>
        private void Loadsubcbo()
        {
            if (_crict == ViewProvider.QuoteMenuItem(28010))
                cbocategory2.Items.AddRange(_subcboitems1);
            else if (_crict == ViewProvider.QuoteMenuItem(28024) || _crict == ViewProvider.QuoteMenuItem(28017))
                cbocategory2.Items.AddRange(_subcboitems2);
            else if (_crict == ViewProvider.QuoteMenuItem(28250))
                cbocategory2.Items.AddRange(_subcboitems3);
            else if (_crict == ViewProvider.QuoteMenuItem(28257))
                cbocategory2.Items.AddRange(_subcboitems4);
            else if (_crict == ViewProvider.QuoteMenuItem(28031))
                cbocategory2.Items.AddRange(_subcboitems5);
            else if (_crict == ViewProvider.QuoteMenuItem(28089))
                cbocategory2.Items.AddRange(_subcboitems6);
            else if (_crict == ViewProvider.QuoteMenuItem(27890))
                cbocategory2.Items.AddRange(_subcboitems7);
            else if (_crict == ViewProvider.QuoteMenuItem(28273) || _crict == ViewProvider.QuoteMenuItem(28264))
                cbocategory2.Items.AddRange(_subcboitems8);

            if (_crict == ViewProvider.QuoteMenuItem(28257) || _crict == ViewProvider.QuoteMenuItem(28250))
                cbocategory2.SelectedIndex = 3;
            else if (_crict == ViewProvider.QuoteMenuItem(28089))
                cbocategory2.SelectedIndex = 1;
            else
                cbocategory2.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the current rows to a user-chosen file as a header then rows, cells followed by
        /// QuoteMenuItem(2625) and rows by QuoteMenuItem(1740). Values follow the same case numbers
        /// as painting but are taken as raw text, without display formatting or colour.
        /// </summary>
        private void OnCopyExcel(object sender, EventArgs e)
        {
            if (!FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2480))) return;

            SaveFileDialog dialog1 = new SaveFileDialog { AddExtension = true, Filter = ViewProvider.QuoteMenuItem(2503) };
            SaveFileDialog dlg = dialog1;
            if (dlg.ShowDialog() != DialogResult.OK) return;
            String fileName = dlg.FileName;

            if (fileName.Trim() == "") return;
            if (_selcboval == null) return;

            String TableDetails = "";
            // The header follows the table manager's column order, which is also the order of
            // cells in each row below.
            String header = _tmEod.ColumnsList.Aggregate("", (current, t) => current + t.HeaderText + ViewProvider.QuoteMenuItem(2625));
            foreach (string val1 in _selcboval)
            {
                String[] val = val1.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
                var vals = val;
                // Any return inside this loop abandons the whole export and writes no file: a row
                // with no fields, a futures lookup that finds none, or a row too short for a field
                // case.
                if (vals.Length == 0) return;
                int t1 = Gettoken(vals[0]);

                foreach (String str3 in _tmEod.ColumnsList.Select(t2 => t2.ID))
                {
                    // Same token swap as painting: for the 27890 report or market 3 the
                    // first-month future replaces the cash token for live values.
                    if ((_crict == ViewProvider.QuoteMenuItem(27890)) || _mid == 3)
                    {
                        var ft = Symbols.Symbols.UnderlyingFutures(Gettoken(vals[0]));
                        if (ft == null || ft.Count == 0) return;
                        foreach (int tk in ft.Where(tk => Symbols.Symbols.FOMonth(tk) == 1))
                        {
                            t1 = tk;
                            break;
                        }
                    }
                    switch (CellGroup(str3))
                    {
                        // Column 0 takes the symbol name as written in the row, not the live name
                        // shown on screen.
                        case 0: TableDetails = TableDetails + vals[0] + ViewProvider.QuoteMenuItem(2625); break;

                        case 1:
                            TableDetails = TableDetails + Symbol.Value(t1, ViewProvider.QuoteMenuItem(1785)) + ViewProvider.QuoteMenuItem(2625);
                            break;

                        case 2:
                            TableDetails = TableDetails + Symbol.Value(t1, ViewProvider.QuoteMenuItem(7397)) + ViewProvider.QuoteMenuItem(2625);
                            break;

                        case 3:
                            TableDetails = TableDetails + Symbol.Value(t1, ViewProvider.QuoteMenuItem(7431)) + ViewProvider.QuoteMenuItem(2625);
                            break;

                        case 4:
                            TableDetails = TableDetails + vals[1] + ViewProvider.QuoteMenuItem(2625);
                            break;

                        case 5:
                            TableDetails = TableDetails + vals[2] + ViewProvider.QuoteMenuItem(2625);
                            break;

                        case 6:
                            TableDetails = TableDetails + vals[3] + ViewProvider.QuoteMenuItem(2625);
                            break;

                        case 7:
                            TableDetails = TableDetails + vals[4] + ViewProvider.QuoteMenuItem(2625);
                            break;

                        case 8:
                            if (vals.Length < 6) return;
                            TableDetails = TableDetails + vals[5] + ViewProvider.QuoteMenuItem(2625);
                            break;

                        case 9:
                            if (vals.Length < 7) return;
                            TableDetails = TableDetails + vals[6] + ViewProvider.QuoteMenuItem(2625);
                            break;

                        // Unlike the painted case, the live 52-week high is the base: high 200 and
                        // field 2 of 150 give (200 - 150) / 200 * 100 = 25; a zero high gives 0.
                        case 10:
                            {
                                Single percentage = 0;
                                Single weekHigh52, close;
                                Single.TryParse(ExData.LiveScannerData.GetW52High(t1), out weekHigh52);
                                Single.TryParse(vals[2], out close);
                                if (weekHigh52 != 0)
                                    percentage = (weekHigh52 - close) / weekHigh52 * 100;
                                TableDetails = TableDetails + percentage.ToString(ViewProvider.QuoteMenuItem(9336)) + ViewProvider.QuoteMenuItem(2625);
                                break;
                            }
                        // Uses the live 52-week low as the base: low 100 and field 2 of 150 give
                        // (150 - 100) / 100 * 100 = 50.
                        case 11:
                            {
                                Single percentage = 0;
                                Single weekLow52, close;
                                Single.TryParse(ExData.LiveScannerData.GetW52Low(t1), out weekLow52);
                                Single.TryParse(vals[2], out close);
                                if (weekLow52 != 0)
                                    percentage = (close - weekLow52) / weekLow52 * 100;
                                TableDetails = TableDetails + percentage.ToString(ViewProvider.QuoteMenuItem(9336)) + ViewProvider.QuoteMenuItem(2625);
                                break;
                            }
                        case 12:
                            TableDetails = TableDetails + ExData.LiveScannerData.GetW52Low(t1) + ViewProvider.QuoteMenuItem(2625);
                            break;

                        case 13:
                            TableDetails = TableDetails + ExData.LiveScannerData.GetW52High(t1) + ViewProvider.QuoteMenuItem(2625);
                            break;
                    }
                }

                // Each row ends with the row separator, matching the header line.
                TableDetails = TableDetails + ViewProvider.QuoteMenuItem(1740);
            }
            {
                // The header joins the rows with the same row separator.
                String handleData = header + ViewProvider.QuoteMenuItem(1740) + TableDetails;
                try
                {
                    // Written as UTF-16 text, with header and rows separated by the same row
                    // separator. A write error is shown to the user.
                    using (StreamWriter datawriter = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite), Encoding.Unicode))
                        datawriter.Write(handleData);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Default order applied by btngo_Click after filtering, chosen by _crict rather than by a
        /// column. Each report key compares a different field, some x against y and some y against
        /// x; fields that do not parse count as 0 and '%' is trimmed from the end first.
        /// </summary>
        private int SortleaderDesc(String x, String y)
        {
            String[] str1 = x.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
            var strs1 = str1;

            String[] str2 = y.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
            var strs2 = str2;

            double cval1 = 0, cval2 = 0;

            // Field 5, compared x against y.
            if (_crict == ViewProvider.QuoteMenuItem(28282) || _crict == ViewProvider.QuoteMenuItem(28289))
            {
                String cvalg1 = strs1[5].TrimEnd(new []{'%'});
                Double.TryParse(cvalg1, out cval1);
                String cvalg2 = strs2[5].TrimEnd(new[] { '%' });
                Double.TryParse(cvalg2, out cval2);
                return cval1.CompareTo(cval2);
            }

            // Distance below the live 52-week high from field 2: high 200 with 190 gives 5 and
            // with 160 gives 20; a zero high gives 0. Compared x against y.
            if (_crict == ViewProvider.QuoteMenuItem(28250))
            {
                int t1 = Gettoken(strs1[0]);
                int t2 = Gettoken(strs2[0]);
                double w52Highc1, w52Highc2, ltp, ltp1;
                Double.TryParse(ExData.LiveScannerData.GetW52High(t1), out w52Highc1);
                Double.TryParse(ExData.LiveScannerData.GetW52High(t2), out w52Highc2);
                Double.TryParse(strs1[2], out ltp);
                Double.TryParse(strs2[2], out ltp1);
                if (w52Highc1 != 0)
                    cval1 = (w52Highc1 - ltp) / w52Highc1 * 100;
                if (w52Highc2 != 0)
                    cval2 = (w52Highc2 - ltp1) / w52Highc2 * 100;
                return cval1.CompareTo(cval2);
            }

            // Distance above the live 52-week low from field 2: low 100 and 110 give 10. Compared
            // x against y.
            if (_crict == ViewProvider.QuoteMenuItem(28257))
            {
                int s1 = Gettoken(strs1[0]);
                int s2 = Gettoken(strs2[0]);
                double w52Lowc1, w52Lowc2, ltp2, ltp3;
                Double.TryParse(ExData.LiveScannerData.GetW52Low(s1), out w52Lowc1);
                Double.TryParse(ExData.LiveScannerData.GetW52Low(s2), out w52Lowc2);
                Double.TryParse(strs1[2], out ltp2);
                Double.TryParse(strs2[2], out ltp3);
                if (w52Lowc1 != 0)
                    cval1 = (ltp2 - w52Lowc1) / w52Lowc1 * 100;
                if (w52Lowc2 != 0)
                    cval2 = (ltp3 - w52Lowc2) / w52Lowc2 * 100;
                return cval1.CompareTo(cval2);
            }

            // Live QuoteMenuItem(7431) quote field compared y against x; the next key compares the
            // same field x against y.
            if (_crict == ViewProvider.QuoteMenuItem(28296))
            {
                int t3 = Gettoken(strs1[0]);
                int t4 = Gettoken(strs2[0]);
                Double.TryParse(Symbol.Value(t3, ViewProvider.QuoteMenuItem(7431)), out cval1);
                Double.TryParse(Symbol.Value(t4, ViewProvider.QuoteMenuItem(7431)), out cval2);
                return cval2.CompareTo(cval1);
            }

            if (_crict == ViewProvider.QuoteMenuItem(28303))
            {
                int t5 = Gettoken(strs1[0]);
                int t6 = Gettoken(strs2[0]);
                Double.TryParse(Symbol.Value(t5, ViewProvider.QuoteMenuItem(7431)), out cval1);
                Double.TryParse(Symbol.Value(t6, ViewProvider.QuoteMenuItem(7431)), out cval2);
                return cval1.CompareTo(cval2);
            }

            // Field 5 compared y against x.
            if (_crict == ViewProvider.QuoteMenuItem(28310) || _crict == ViewProvider.QuoteMenuItem(28317))
            {
                String cvalg3 = strs1[5].TrimEnd(new[] { '%' });
                Double.TryParse(cvalg3, out cval1);
                String cvalg4 = strs2[5].TrimEnd(new[] { '%' });
                Double.TryParse(cvalg4, out cval2);
                return cval2.CompareTo(cval1);
            }

            // Field 3 compared x against y.
            if (_crict == ViewProvider.QuoteMenuItem(28324))
            {
                String cvalu3 = strs1[3].TrimEnd(new[] { '%' });
                Double.TryParse(cvalu3, out cval1);
                String cvalu4 = strs2[3].TrimEnd(new[] { '%' });
                Double.TryParse(cvalu4, out cval2);
                return cval1.CompareTo(cval2);
            }

            // Every other key: field 3 compared y against x.
            String cvalu1 = strs1[3].TrimEnd(new[] { '%' });

            Double.TryParse(cvalu1, out cval1);

            String cvalu2 = strs2[3].TrimEnd(new[] { '%' });

            Double.TryParse(cvalu2, out cval2);
            return cval2.CompareTo(cval1);


        }

        /// <summary>
        /// Builds the table for the current choices. Files and the market are checked first and
        /// clear the rows when unusable; then the column layout comes from _crict, and the report's
        /// rows from _eoddatadic are cut to a section or filtered by sub-category, filtered by
        /// index, sorted and handed to the table through RowCount. bw_RunWorkerCompleted also calls
        /// this with null arguments after a download.
        /// </summary>
        private void btngo_Click(object sender, EventArgs e)
        {
            _mid = UC.GetBrokerMktID(_slexg);
            string fileName = "";

            // The weekly report reads its own file; without it the rows are cleared and nothing
            // else happens.
            if (cbocategory.SelectedItem != null && cbocategory.SelectedItem.ToString() == ViewProvider.QuoteMenuItem(26251))
            {
                fileName = _path + _mid + ViewProvider.QuoteMenuItem(28189);
                if (!File.Exists(fileName))
                {
                    if (_eod == null) return;
                    _eod.RowCount = 0;
                    _eod.InvalidateTable();
                    return;
                }
            }
            else
            {
                fileName = _path + _mid + ViewProvider.QuoteMenuItem(26220);
            }
            _idxTokens = new List<int>();
            _tradeTokens = new List<int>();
            _futOitoks = new List<int>();

            if (!File.Exists(fileName))
            {
                {
                    if (_eod == null) return;
                    _eod.RowCount = 0;
                    _eod.InvalidateTable();
                }
                return;
            }
            String exgname;
            // Inactive markets show a message and an empty table instead of the previous rows.
            if (!UC.IsActiveMarket(_mid))
            {
                exgname = UC.GetMarketName(_mid);
                DialogResult result = ConfirmBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(7881)) + ViewProvider.QuoteMenuItem(6686) + exgname + ViewProvider.QuoteMenuItem(6686) + Strings.Strings.Get(ViewProvider.QuoteMenuItem(7902)));
                if (_eod == null) return;
                _eod.RowCount = 0;
                _eod.InvalidateTable();
                return;
            }

            // No category chosen or no parsed data clears the table.
            if (_cbocateg < 0 || _eoddatadic.Count == 0)
            {
                if (_eod == null) return;
                _eod.RowCount = 0;
                _eod.InvalidateTable();
                return;
            }

            // An empty report key stops before the grid is removed, so the previous table stays
            // visible.
            if (string.IsNullOrEmpty(_crict)) return;

            // The old grid is removed here; every branch below that reaches TableCreation1 adds
            // the new one, while a key with no layout leaves the panel empty.
            panel1.Controls.Clear();

            // Market 3 and the 27890 report show the futures progress label.
            if (_mid == 3 || _crict == ViewProvider.QuoteMenuItem(27890))
            { Imageloadfut(); img.Visible = true; }
            else
                img.Visible = false;

            // Picks the column layout for the report key; two keys share _pv.
            if (_crict == ViewProvider.QuoteMenuItem(28340))
                TableCreation1(_ys);
            else if (_crict == ViewProvider.QuoteMenuItem(28324))
                TableCreation1(_bb);
            else if (_crict == ViewProvider.QuoteMenuItem(28347))
                TableCreation1(_sm);
            else if (_crict == ViewProvider.QuoteMenuItem(28317))
                TableCreation1(_blbr);
            else if (_crict == ViewProvider.QuoteMenuItem(28310))
                TableCreation1(_sblbr);
            else if (_crict == ViewProvider.QuoteMenuItem(28289))
                TableCreation1(_brbr);
            else if (_crict == ViewProvider.QuoteMenuItem(28282))
                TableCreation1(_sbrbr);
            else if (_crict == ViewProvider.QuoteMenuItem(28296))
                TableCreation1(_ble);
            else if (_crict == ViewProvider.QuoteMenuItem(28303))
                TableCreation1(_bre);
            else if (_crict == ViewProvider.QuoteMenuItem(28354))
                TableCreation1(_rl);
            else if (_crict == ViewProvider.QuoteMenuItem(28361))
                TableCreation1(_sl);
            else if (_crict == ViewProvider.QuoteMenuItem(28010))
                TableCreation1(_sapH);
            else if (_crict == ViewProvider.QuoteMenuItem(28017))
                TableCreation1(_pb);
            else if (_crict == ViewProvider.QuoteMenuItem(28368))
                TableCreation1(_smm);
            else if (_crict == ViewProvider.QuoteMenuItem(28250))
                TableCreation1(_wkH);
            else if (_crict == ViewProvider.QuoteMenuItem(28257))
                TableCreation1(_wkL);
            else if (_crict == ViewProvider.QuoteMenuItem(28024))
                TableCreation1(_nbO);
            else if (_crict == ViewProvider.QuoteMenuItem(28031))
                TableCreation1(_sbP);
            else if (_crict == ViewProvider.QuoteMenuItem(28089))
                TableCreation1(_uv);
            else if (_crict == ViewProvider.QuoteMenuItem(28375))
                TableCreation1(_pv);
            else if (_crict == ViewProvider.QuoteMenuItem(28331))
                TableCreation1(_pv);
            else if (_crict == ViewProvider.QuoteMenuItem(27890))
                TableCreation1(_poic);
            else if (_crict == ViewProvider.QuoteMenuItem(28273) || _crict == ViewProvider.QuoteMenuItem(28264))
            {
                // Sub-category positions 0 to 2 set the header texts; any other position leaves
                // the headers from the previous build.
                switch (cbocategory2.SelectedIndex)
                {
                    case 0:
                        _maud[2].HeaderText = ViewProvider.QuoteMenuItem(28393);
                        _maud[3].HeaderText = ViewProvider.QuoteMenuItem(28410);
                        _maud[5].HeaderText = ViewProvider.QuoteMenuItem(28427);
                        _maud[6].HeaderText = ViewProvider.QuoteMenuItem(28444);
                        break;
                    case 1:
                        _maud[2].HeaderText = ViewProvider.QuoteMenuItem(28410);
                        _maud[3].HeaderText = ViewProvider.QuoteMenuItem(28461);
                        _maud[5].HeaderText = ViewProvider.QuoteMenuItem(28444);
                        _maud[6].HeaderText = ViewProvider.QuoteMenuItem(28486);
                        break;
                    case 2:
                        _maud[2].HeaderText = ViewProvider.QuoteMenuItem(28511);
                        _maud[3].HeaderText = ViewProvider.QuoteMenuItem(28532);
                        _maud[5].HeaderText = ViewProvider.QuoteMenuItem(28555);
                        _maud[6].HeaderText = ViewProvider.QuoteMenuItem(28576);
                        break;
                }
                TableCreation1(_maud);
            }
            else if (_crict == ViewProvider.QuoteMenuItem(28384))
                TableCreation1(_volc);
            else if (_crict == ViewProvider.QuoteMenuItem(26278))
                TableCreation1(_wkrn);
            else
                return;

            // A missing report name, report data or table stops here with the old rows still shown.
            if (_eoddatadic == null || !_eodref.ContainsKey(_cbocategname) || !_eoddatadic.ContainsKey(_eodref[_cbocategname]) || _eod == null) return;
            {
                // Every row of the report as text; the steps below narrow this list.
                String datavalue = _eoddatadic[_eodref[_cbocategname]];
                _selcboval = datavalue.Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);

                // These reports hold several sections separated by QuoteMenuItem(7878), and the
                // sub-category position picks one; empty sections are kept so positions stay
                // aligned, e.g. data A, B, C, D with position 2 shows only the rows of C.
                if (_crict == ViewProvider.QuoteMenuItem(28250) || _crict == ViewProvider.QuoteMenuItem(28257) || _crict == ViewProvider.QuoteMenuItem(27890) || _crict == ViewProvider.QuoteMenuItem(28264) || _crict == ViewProvider.QuoteMenuItem(28273))
                {
                    String[] strs3 = datavalue.Split(new[] { ViewProvider.QuoteMenuItem(7878) }, StringSplitOptions.None);
                    var str3 = strs3;
                    _selcboval = str3[_cbocateg2].Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                }

                // Keeps rows whose field 1 is greater than the field chosen by the sub-category:
                // position 0 compares with field 2, 1 with field 3, 2 with field 4, 3 with field
                // 5. For fields 120, 110, 130, 100, 90, position 0 keeps the row (120 > 110) and
                // position 1 drops it (120 > 130 is false). Rows with fewer than six parts are
                // dropped and unparsable fields count as 0.
                if (_crict == ViewProvider.QuoteMenuItem(28010) || _crict == ViewProvider.QuoteMenuItem(28017))
                {
                    String val3 = "";
                    foreach (string val1 in _selcboval)
                    {
                        String[] str1 = val1.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
                        var strs1 = str1;
                        if (strs1.Length < 6) continue;
                        float n, r, s, t, w;
                        float.TryParse(strs1[1], out n);
                        float.TryParse(strs1[2], out r);
                        float.TryParse(strs1[3], out s);
                        float.TryParse(strs1[4], out t);
                        float.TryParse(strs1[5], out w);
                        if (_cbocateg2 == 0 && n > r)
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                        else if (_cbocateg2 == 1 && n > s)
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                        else if (_cbocateg2 == 2 && n > t)
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                        else if (_cbocateg2 == 3 && n > w)
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                    }
                    _selcboval = val3.Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                }

                // Mirror of the previous filter: field 1 must be smaller than the chosen field.
                if (_crict == ViewProvider.QuoteMenuItem(28031) || _crict == ViewProvider.QuoteMenuItem(28024))
                {
                    String val3 = "";
                    foreach (string val1 in _selcboval)
                    {
                        String[] str1 = val1.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
                        var strs1 = str1;
                        if (strs1.Length < 6) continue;
                        float n, r, s, t, w;
                        float.TryParse(strs1[1], out n);
                        float.TryParse(strs1[2], out r);
                        float.TryParse(strs1[3], out s);
                        float.TryParse(strs1[4], out t);
                        float.TryParse(strs1[5], out w);
                        if (_cbocateg2 == 0 && n < r)
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                        else if (_cbocateg2 == 1 && n < s)
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                        else if (_cbocateg2 == 2 && n < t)
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                        else if (_cbocateg2 == 3 && n < w)
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                    }
                    _selcboval = val3.Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                }

                // Splits rows on field 3: position 0 keeps values under 3 and position 1 keeps 3
                // and above, so each row with at least four parts fits exactly one of the two.
                if (_crict == ViewProvider.QuoteMenuItem(28089))
                {
                    String val3 = "";
                    foreach (string val1 in _selcboval)
                    {
                        String[] str1 = val1.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
                        var strs1 = str1;
                        if (strs1.Length < 4) continue;
                        float n;
                        float.TryParse(strs1[3], out n);

                        if (_cbocateg2 == 0 && n < 3)
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                        else if (_cbocateg2 == 1 && n >= 3)
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);

                    }
                    _selcboval = val3.Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                }

                {
                    String val3 = "";
                    // Unless the QuoteMenuItem(26069) entry is chosen, only rows whose token is in
                    // the chosen list survive; the list comes from CashInFO for the 26092 entry
                    // and from the sector or index mapping otherwise, with an extra argument for
                    // market 3.
                    if (_idxname != ViewProvider.QuoteMenuItem(26069))
                    {
                        _idxTokens = _idxname == ViewProvider.QuoteMenuItem(
                            26092) ? Symbols.Symbols.CashInFO(_mid) : _mid == 3 ? SIMap.MappedTokensList(_mid, 
                            _idxname, ViewProvider.QuoteMenuItem(2296)) : SIMap.MappedTokensList(_mid, _idxname);
                        // With no token list the method stops before RowCount is updated.
                        if (_idxTokens == null) return;
                        foreach (string val1 in _selcboval)
                        {
                            String[] str1 = val1.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
                            var strs1 = str1;
                            if (strs1.Length < 1) continue;

                            int t = Gettoken(strs1[0]);
                            if (t == 0) continue;
                            if (!_idxTokens.Contains(t)) continue;

                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                            _tradeTokens.Add(t);
                        }
                        _selcboval = val3.Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                    }

                    else
                    {
                        // With the 26069 entry every row whose symbol resolves to a token is kept.
                        foreach (string val1 in _selcboval)
                        {
                            String[] str1 = val1.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries);
                            var strs1 = str1;
                            if (strs1.Length < 1) continue;

                            int t = Gettoken(strs1[0]);
                            if (t == 0) continue;
                            val3 = val3 + val1 + ViewProvider.QuoteMenuItem(1740);
                            _tradeTokens.Add(t);
                        }
                        _selcboval = val3.Split(new[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.RemoveEmptyEntries);
                    }

                    // Default order for most reports, applied only to two or more rows; a later
                    // column sort replaces it.
                    if (_crict == ViewProvider.QuoteMenuItem(28340) || _crict == ViewProvider.QuoteMenuItem(28324) || _crict == ViewProvider.QuoteMenuItem(28347) || _crict == ViewProvider.QuoteMenuItem(28368) || _crict == ViewProvider.QuoteMenuItem(28289) || _crict == ViewProvider.QuoteMenuItem(28317) || _crict == ViewProvider.QuoteMenuItem(28282) || _crict == ViewProvider.QuoteMenuItem(28310) || _crict == ViewProvider.QuoteMenuItem(28296) || _crict == ViewProvider.QuoteMenuItem(28303) || _crict == ViewProvider.QuoteMenuItem(28250) || _crict == ViewProvider.QuoteMenuItem(28257) || _crict == ViewProvider.QuoteMenuItem(28089) || _crict == ViewProvider.QuoteMenuItem(28375) || _crict == ViewProvider.QuoteMenuItem(28331) || _crict == ViewProvider.QuoteMenuItem(27890) || _crict == ViewProvider.QuoteMenuItem(26278) || _crict == ViewProvider.QuoteMenuItem(28384))
                    {
                        Sorter sorter = new Sorter();
                        if (_selcboval.Length>1) sorter.InsertionSort(_selcboval, SortleaderDesc);
                    }

                    // Snapshot for painting and MarkCriteria, so later combo changes do not
                    // recolour the visible table.
                    _crit2 = _crict;


                    // For category index 21 or market 3, with PEFO 'R', the first-month future of
                    // each kept symbol is registered for live updates, matching the token swap
                    // done while painting.
                    if (FeatureMaster.PEFO == 'R')
                    {
                        if (_cbocateg == 21 || _mid == 3)
                        {
                            foreach (int token1 in _tradeTokens)
                            {
                                List<int> ft = Symbols.Symbols.UnderlyingFutures(token1);
                                if (ft == null) continue;

                                foreach (int month in ft.Select(tk => new { t1 = tk, infoc = Symbols.Symbols.FOMonth(tk) }).Where(a => a.infoc == 1).Select(a => a.t1))
                                    _futOitoks.Add(month);
                            }

                            TList.AddToken(_futOitoks);
                            _eod.Grid.Invalidate();
                        }
                    }
                    // RowCount tells the table how many rows to paint, each read from _selcboval
                    // by position; Go stays disabled until a combo changes.
                    _crit3 = _cbocateg2;
                    _eod.RowCount = _selcboval.Length;
                    _eod.InvalidateTable();
                    btngo.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Turns an eight-character yyyyMMdd string into dd, MM and yyyy joined by the
        /// QuoteMenuItem(2261) string; shorter text is returned unchanged and characters after the
        /// eighth are dropped.
        /// </summary>
        private static string GetDate(string d)
        {
            if (d == "" || d.Length < 8) return d;

            String s1 = d.Substring(0, 4);
            String s2 = d.Substring(4, 2);
            String s3 = d.Substring(6, 2);

            String s4 = s3 + ViewProvider.QuoteMenuItem(2261) + s2 + ViewProvider.QuoteMenuItem(2261) + s1;
            return s4;
        }

        /// <summary>
        /// Stores the sub-category position read by btngo_Click and MarkCriteria, and enables Go so
        /// the new filter can be applied.
        /// </summary>
        private void cbocategory2_SelectedIndexChanged(object sender, EventArgs e)
        {
            _cbocateg2 = cbocategory2.SelectedIndex;
            btngo.Enabled = true;
            if (_cbocateg == 21 && FeatureMaster.PEFO == 'R') TList.RemoveToken(_futOitoks);
        }

        /// <summary>
        /// Stores the chosen index name for the row filter in btngo_Click. An item whose text
        /// starts with the QuoteMenuItem(28599) string cannot stay selected: the selection moves to
        /// the item before it, which raises this handler again for that item.
        /// </summary>
        private void cboindices_SelectedIndexChanged(object sender, EventArgs e)
        {
            _idxname = cboindices.SelectedItem.ToString();
            _idxselno = cboindices.SelectedIndex;
            btngo.Enabled = true;
            if (_cbocateg == 21)
                if (FeatureMaster.PEFO == 'R') TList.RemoveToken(_futOitoks);

            if (_idxname.StartsWith(ViewProvider.QuoteMenuItem(28599)))
                cboindices.SelectedIndex = _idxselno - 1;
        }

        /// <summary>
        /// Sends the symbols of the shown rows, in display order, to a watch list the user picks.
        /// An empty table shows a message; rows whose names do not resolve to a token are skipped,
        /// and when none resolve no dialog opens.
        /// </summary>
        private void Btnwatch_Click(object sender, EventArgs e)
        {
            if (_selcboval == null) return;

            if (_selcboval.Length <= 0)
            {
                DialogResult result = ConfirmBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(28608)));
                return;
            }
            var tokenForStore = (from t in _selcboval
                                 select t.Split(new[] { ViewProvider.QuoteMenuItem(2625) }, StringSplitOptions.RemoveEmptyEntries)
                                     into str1
                                     select Gettoken(str1[0])
                                     into token1 where token1 > 0 select token1).ToList();

            if (tokenForStore.Count == 0) return;

            // The watch list name comes from this dialog, and an empty name cancels.
            SelectWatchListDialog d = new SelectWatchListDialog(true);
            if (d.ShowDialog() != DialogResult.OK) return;
            String s = d.SelectedWLName;
            if (s == "") return;


            // The resolved tokens and the chosen list name go to SymbolsSelection for the final
            // step.
            SymbolsSelection box = new SymbolsSelection(tokenForStore, s);
            DialogResult result1 = box.ShowDialog();
        }
    }
}
