using System;
using System.Windows.Forms;
using System.Drawing;

namespace Core.Table
{
    /// <summary>
    /// Serializable so table settings can be stored. Font and Color values go along with the rest
    /// of the object.
    /// </summary>
    [Serializable()]
    public class TableManager
    {
        public TableManager()
        {
            //apps will need customization of like columns added, sorting
            //the rows on particular column etc etc,

            _headerFont =TableDefaults.HeaderFont;
            _itemsFont = TableDefaults.ItemsFont;
            _itemsColor = TableDefaults.ForeColor;
            _headerColor = TableDefaults.HeaderForeColor;
            _headerBackColor = TableDefaults.HeaderBackColor;
        }
        /// <summary>
        /// Same defaults as the parameterless constructor, plus the source name. The field
        /// initializer gives Source "" when this constructor is not used.
        /// </summary>
        public TableManager(string source)
        {
            //apps will need customization of like columns added, sorting
            //the rows on particular column etc etc,
            _source = source;

            _headerFont = TableDefaults.HeaderFont;
            _itemsFont = TableDefaults.ItemsFont;
            _itemsColor = TableDefaults.ForeColor;
            _headerColor = TableDefaults.HeaderForeColor;
            _headerBackColor = TableDefaults.HeaderBackColor;
        }
        /// <summary>
        /// Null until assigned; nothing here creates the array.
        /// </summary>
        TableColumn[] _columnsList;
        public TableColumn[] ColumnsList
        {
            get { return _columnsList; }
            set { _columnsList = value; }
        }
        string _sortedColumnId;
        public string SortedColumnId
        {
            get { return _sortedColumnId; }
            set { _sortedColumnId = value; }
        }
        private string _source = "";
        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }
        private int _sortOrder;
        /// <summary>
        /// Holds a bare integer; this class defines no meaning or range for it.
        /// </summary>
        public int SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }
        Font _headerFont;
        public Font HeaderFont
        {
            get { return _headerFont; }
            set { _headerFont = value; }
        }
        Font _itemsFont;
        public Font ItemsFont
        {
            get { return _itemsFont; }
            set { _itemsFont = value; }
        }
        Color _itemsColor;
        public Color ItemsColor
        {
            get { return _itemsColor; }
            set { _itemsColor = value; }
        }
        Color _headerColor;
        public Color HeaderColor
        {
            get { return _headerColor; }
            set { _headerColor = value; }
        }
        Color _headerBackColor;
        public Color HeaderBackColor
        {
            get { return _headerBackColor; }
            set { _headerBackColor = value; }
        }
        /// <summary>
        /// The customize dialog gets this same instance, so edits made there change this object,
        /// which is then returned.
        /// </summary>
        public TableManager CustomizeTable()
        {
            Customize cc = new Customize();
            cc.Show(this);      //same objects
            return this;
        }
        /// <summary>
        /// A font of the given family and size that keeps the style and unit of the given font, so
        /// a table can take the user's items font (bold, italic) at a size and face of its own.
        /// </summary>
        public static Font AdjustFont(Font font, float size, FontFamily family)
        {
            return new Font(family, size, font.Style, font.Unit);
        }
    }
}
