/*
 * Carries one cell's painting state between a table and whoever paints or customizes the cell: the
 * constructor fixes the column id, row and default colours, and every other property is set freely
 * by the caller. Handled starts false and CellValue starts empty.
 */
using System.Drawing;

namespace Core.Table
{
    public class PaintCellArgs
    {
        public PaintCellArgs(string id, int row, Color defaultFillColor, Color defaultTextColor)
        {
            _id = id;
            _row = row;
            _value = "";
            _handled = false;
            _dfillcolor = defaultFillColor;
            _dtextcolor = defaultTextColor;
        }
        /// <summary>
        /// The defaults stay as given at construction, so a painter that changes FillColor or
        /// TextColor can still go back to them.
        /// </summary>
        private Color _dfillcolor;
        public Color DefaultFillColor
        {
            get { return _dfillcolor; }
        }
        private Color _dtextcolor;
        public Color DefaultTextColor
        {
            get { return _dtextcolor; }
        }
        string _id;         //column id
        public string ID
        {
            get { return _id; }
        }
        int _row;
        public int Row
        {
            get { return _row; }
        }
        string _value;
        public string CellValue
        {
            get { return _value; }
            set { _value = value; }
        }
        bool _handled;
        public bool Handled
        {
            get { return _handled; }
            set { _handled = value; }
        }
        /// <summary>
        /// Empty until the caller sets the cell's bounds.
        /// </summary>
        private Rectangle _r = Rectangle.Empty;
        public Rectangle Rect
        {
            get { return _r; }
            set { _r = value; }
        }
        bool _select;    //selection highlight
        public bool Selected
        {
            get { return _select; }
            set { _select = value; }
        }
        /// <summary>
        /// Read from Themes.Color1 when each instance is made, not from the defaultFillColor
        /// argument, so FillColor and DefaultFillColor may differ.
        /// </summary>
        Color _fillcolor = Themes.Color1;
        public Color FillColor
        {
            get { return _fillcolor; }
            set { _fillcolor = value; }
        }
        /// <summary>
        /// Likewise taken from Themes.Color7 per instance, independent of defaultTextColor.
        /// </summary>
        Color _textcolor = Themes.Color7;
        public Color TextColor
        {
            get { return _textcolor; }
            set { _textcolor = value; }
        }
        /// <summary>
        /// Taken from TableDefaults when the instance is made; later changes there don't reach
        /// existing args.
        /// </summary>
        Color _selectioncolor = TableDefaults.SelectionBackColor;
        public Color SelectionColor
        {
            get { return _selectioncolor; }
            set { _selectioncolor = value; }
        }
        /// <summary>
        /// Holds whatever Graphics the caller assigns; this class never creates or disposes it.
        /// </summary>
        Graphics _g;
        public Graphics Graphics
        {
            get { return _g; }
            set { _g = value; }
        }
        /// <summary>
        /// TextBold, TextUnderline and TextRegular are separate flags; nothing here keeps them from
        /// being set together.
        /// </summary>
        bool _bold;
        public bool TextBold
        {
            get { return _bold; }
            set { _bold = value; }
        }
        bool _underline;
        public bool TextUnderline
        {
            get { return _underline; }
            set { _underline = value; }
        }
        bool _regular;
        public bool TextRegular
        {
            get { return _regular; }
            set { _regular = value; }
        }
        /// <summary>
        /// The three image flags are likewise independent of each other.
        /// </summary>
        private bool _drawAnnImage;
        public bool DrawAnnImage
        {
            get { return _drawAnnImage; }
            set { _drawAnnImage = value; }
        }
        private bool _drawNewsImage;
        public bool DrawNewsImage
        {
            get { return _drawNewsImage; }
            set { _drawNewsImage = value; }
        }
        private bool _drawAnnNewsImage;
        public bool DrawAnnNewsImage
        {
            get { return _drawAnnNewsImage; }
            set { _drawAnnNewsImage = value; }
        }
        private bool _isImageColumn;
        public bool IsImageColumn
        {
            get { return _isImageColumn; }
            set { _isImageColumn = value; }
        }
        private Image _imageColumnImage;
        public Image ImageColumnImage
        {
            get { return _imageColumnImage; }
            set { _imageColumnImage = value; }
        }
        /// <summary>
        /// Unlike the other Draw properties, this holds a string, not a flag.
        /// </summary>
        private string _imgkey;
        public string DrawMenuImage
        {
            get { return _imgkey; }
            set { _imgkey = value; }
        }
        private bool _drawFavouriteImage;
        public bool DrawFavoriteImage
        {
            get { return _drawFavouriteImage; }
            set { _drawFavouriteImage = value; }
        }
    }
}
