using System;
using System.Drawing;

namespace Core.Table
{
    /// <summary>
    /// One column of a Table: its id (also the Strings key of its header), width, display order,
    /// visibility, alignment and the two row colours. Serializable because TableManager, which
    /// holds the column list, is saved with BinaryFormatter.
    /// </summary>
    [Serializable()]
    public class TableColumn
    {
        private string _id;
        private string _headerText;
        private int _width;
        private int _displayOrder;
        private bool _visible;
        private bool _isAlignRight;
        private Color _rowColor;
        private Color _alternateRowColor;

        /// <summary>
        /// No display order is given, so the column keeps the position it is added at (-1).
        /// </summary>
        public TableColumn(string id, int width)
            : this(id, width, -1, true, false)
        {
        }

        public TableColumn(string id, int width, int order)
            : this(id, width, order, true, false)
        {
        }

        public TableColumn(string id, int width, int order, bool visible)
            : this(id, width, order, visible, false)
        {
        }

        public TableColumn(string id, int width, int order, bool visible, bool alignRight)
            : this(id, width, order, visible, alignRight, TableDefaults.RowColor, TableDefaults.AlternateRowColor)
        {
        }

        public TableColumn(string id, int width, int order, bool visible, Color rowColor, Color alternateRowColor)
            : this(id, width, order, visible, false, rowColor, alternateRowColor)
        {
        }

        public TableColumn(string id, int width, int order, bool visible, bool alignRight, Color rowColor, Color alternateRowColor)
        {
            _id = id;
            _width = width;
            _displayOrder = order;
            _visible = visible;
            _isAlignRight = alignRight;
            _rowColor = rowColor;
            _alternateRowColor = alternateRowColor;
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The header shown for the column; until one is set it is the column id.
        /// </summary>
        public string HeaderText
        {
            get { return _headerText ?? _id; }
            set { _headerText = value; }
        }

        /// <summary>
        /// The header text under the name the export code reads.
        /// </summary>
        public string Caption
        {
            get { return HeaderText; }
            set { HeaderText = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int DisplayOrder
        {
            get { return _displayOrder; }
            set { _displayOrder = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public bool IsAlignRight
        {
            get { return _isAlignRight; }
            set { _isAlignRight = value; }
        }

        public Color RowColor
        {
            get { return _rowColor; }
            set { _rowColor = value; }
        }

        public Color AlternateRowColor
        {
            get { return _alternateRowColor; }
            set { _alternateRowColor = value; }
        }
    }
}
