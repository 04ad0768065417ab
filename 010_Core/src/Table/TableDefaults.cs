/*
 * Holds the application-wide defaults for table styling. Each default is a static field exposed
 * through a static property, most of them read-write: tick and change colours, row, header,
 * selection and grid colours, light/dark shade pairs for price, bid, ask and volume cells, index
 * panel colours, fonts and label colours. Because the state is static, a setter changes the value
 * for every reader in the process. Nothing here raises an event on change, so controls that have
 * already painted keep their old colours until they read the values again. The derived read-only
 * properties at the end read the same fields, so they follow any assignment to their sources.
 */
using System.Drawing;
using System.Windows.Forms;
using Core.Res;

namespace Core.Table
{
	public class TableDefaults
	{
        /// <summary>
        /// Every member is static, so an instance created with this constructor carries no state of
        /// its own.
        /// </summary>
        public TableDefaults() { }
        /// <summary>
        /// tickUp and changeUpColor start with the same green value but are separate fields, so
        /// changing one leaves the other as it was.
        /// </summary>
        private static Color tickUp = Color.FromArgb(0, 170, 0);
        private static Color tickDown = Color.FromArgb(255, 0, 0);
        /// <summary>
        /// tickEqual is exposed only through a getter, so only code inside this class can change
        /// it.
        /// </summary>
        private static Color tickEqual = Color.FromArgb(255, 255, 128);
        private static Color changeUpColor = Color.FromArgb(0, 170, 0);
        private static Color changeDownColor = Color.Red;
        
        private static Color rowColor = Color.White;
        /// <summary>
        /// The alternate-row default is a light grey, 238,238,238, set against the white row
        /// colour.
        /// </summary>
        private static Color alternateRowColor = Color.FromArgb(238, 238, 238);
        private static Color backColor = Color.White;
        private static Color foreColor = Color.Black;
        private static Color selectionBackColor = Color.FromArgb(253, 191, 130);
        private static Color selectionForeColor = Color.White;

        private static Color headerBackColor = Color.FromArgb(237, 237, 237);
        private static Color headerGradientColor = Color.White; 
        private static Color headerForeColor = Color.White;

        private static Color gridColor = Color.White;
        private static Color emptyColColor = Color.NavajoWhite;

        /// <summary>
        /// Each Light value is a paler variant of its Dark partner; for price, for example,
        /// 90,201,224 against 75,187,211.
        /// </summary>
        private static Color priceLightColor = Color.FromArgb(90, 201, 224);
        private static Color priceDarkColor = Color.FromArgb(75, 187, 211);
        private static Color bidLightColor = Color.FromArgb(234, 234, 255);
        private static Color bidDarkColor = Color.FromArgb(221, 221, 255);
        private static Color askLightColor = Color.FromArgb(254, 237, 253);
        private static Color askDarkColor = Color.FromArgb(253, 225, 230);
        private static Color volLightColor = Color.FromArgb(248, 234, 152);
        private static Color volDarkColor = Color.FromArgb(247, 227, 121);

        /// <summary>
        /// Each font is a single shared Font object created when the class is first used, so every
        /// reader of HeaderFont or ItemsFont gets the same instance.
        /// </summary>
        private static Font headerFont = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold);
        private static Font itemsFont = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Bold);
        private static Color itemscolor = Color.Black;

        /// <summary>
        /// These hold the name, price and change text colours of the index panel and its back
        /// colour.
        /// </summary>
        private static Color indexpanelname = Color.FromArgb(255, 255, 255);
        private static Color indexpanelprice = Color.FromArgb(255, 158, 18);
        private static Color indexpanelchange = Color.FromArgb(0, 170, 0);
        private static Color indexpanelbackcolor = Color.FromArgb(3, 40, 116);

        /// <summary>
        /// The field names differ from their property names here: Wndframetextcolor backs
        /// WatchlistControlTextcolor, and lblHighValBColor and lblLowValBColor back lblHighValColor
        /// and lblLowValColor.
        /// </summary>
        private static Color Wndframetextcolor = Color.FromArgb(21, 66, 139);
        private static Color lblHighValBColor = Color.FromArgb(173, 215, 91);
        private static Color lblLowValBColor = Color.FromArgb(255, 60, 60);


        
        public static Color WatchlistControlTextcolor
        {
            set
            {
                Wndframetextcolor = value;
            }
            get
            {
                return Wndframetextcolor;
            }
        }
        /// <summary>
        /// The back colour of the index panel, stored in indexpanelbackcolor.
        /// </summary>
        public static Color IndexPanelColor
        {
            set
            {
                indexpanelbackcolor = value;
            }
            get
            {

                return indexpanelbackcolor;
            }
        }
        /// <summary>
        /// This colour also feeds PositiveTextcolor, so setting it recolours positive cell text as
        /// well.
        /// </summary>
        public static Color ChangeUpColor
        {
            set
            {
                changeUpColor = value;
            }
            get
            {
                return changeUpColor;
            }
        }
        /// <summary>
        /// This colour also backs NegativeTextcolor, so a new value shows up there too.
        /// </summary>
        public static Color ChangeDownColor
        {
            set
            {
                changeDownColor = value;
            }
            get
            {
                return changeDownColor;
            }
        }
        /// <summary>
        /// TickUp and TickDown are independent of ChangeUpColor and ChangeDownColor, even though
        /// their starting RGB values match.
        /// </summary>
        public static Color TickUp
        {
            set
            {
                tickUp = value;
            }
            get
            {
                return tickUp;
            }
        }
        public static Color TickDown
        {
            set
            {
                tickDown = value;
            }
            get
            {
                return tickDown;
            }
        }

        /// <summary>
        /// This property is read-only from outside because it has no setter.
        /// </summary>
        public static Color TickEqual { get { return tickEqual; } }
        /// <summary>
        /// Setting a new font swaps the shared reference, and readers that have stored the old
        /// instance keep using it.
        /// </summary>
        public static Font HeaderFont
        {
            set
            {
                headerFont = value;
            }
            get
            {
                return headerFont;
            }
        }
        public static Font ItemsFont
        {
            set
            {
                itemsFont = value;
            }
            get
            {
                return itemsFont;
            }
        }
        /// <summary>
        /// ItemsColor also backs DefaultTextcolor, and CTabPage uses it as its fore colour on each
        /// theme change.
        /// </summary>
        public static Color ItemsColor
        {
            set
            {
                itemscolor = value;
            }
            get
            {
                return itemscolor;
            }
        }
        /// <summary>
        /// These are the class-wide defaults. CustomizeColumn edits RowColor and AlternateRowColor
        /// on an individual TableColumn, not these properties.
        /// </summary>
        public static Color RowColor
        {
            set
            {
                rowColor = value;
            }

            get
            {
                return rowColor;
            }
        }
        public static Color AlternateRowColor
        {
            set
            {
                alternateRowColor = value;
            }
            get
            {
                return alternateRowColor;
            }
        }
        /// <summary>
        /// This field also backs BackGroundColor.
        /// </summary>
        public static Color BackColor
        {
            set
            {
                backColor = value;
            }
            get
            {
                return backColor;
            }
        }
        public static Color ForeColor
        {
            set
            {
                foreColor = value;
            }
            get
            {
                return foreColor;
            }
        }
        public static Color SelectionBackColor
        {
            set
            {
                selectionBackColor = value;
            }
            get
            {
                return selectionBackColor;
            }
        }
        public static Color SelectionForeColor
        {
            set
            {
                selectionForeColor = value;
            }
            get
            {
                return selectionForeColor;
            }
        }
        /// <summary>
        /// This field also backs BackColorTitle.
        /// </summary>
        public static Color HeaderBackColor
        {
            set
            {
                headerBackColor = value;
            }
            get
            {
                return headerBackColor;
            }
        }

        public static Color HeaderGradientColor
        {
            set
            {
                headerGradientColor = value;
            }
            get
            {
                return headerGradientColor;
            }
        }

        /// <summary>
        /// This one field backs both TextColorTitle and TitleTextColor.
        /// </summary>
        public static Color HeaderForeColor
        {
            set
            {
                headerForeColor = value;
            }
            get
            {
                return headerForeColor;
            }
        }
        public static Color GridColor
        {
            set
            {
                gridColor = value;
            }
            get
            {
                return gridColor;
            }
        }
        public static Color EmptyColColor
        {
            set
            {
                emptyColColor = value;
            }
            get
            {
                return emptyColColor;
            }
        }
        /// <summary>
        /// Price, volume, bid and ask each come as a Light/Dark pair with independent setters, so
        /// changing one shade does not adjust its partner.
        /// </summary>
        public static Color PriceLight
        {
            set
            {
                priceLightColor = value;
            }
            get
            {
                return priceLightColor;
            }
        }
        public static Color PriceDark
        {
            set
            {
                priceDarkColor = value;
            }
            get
            {
                return priceDarkColor;
            }
        }
        public static Color VolumeLight
        {
            set
            {
                volLightColor = value;
            }
            get
            {
                return volLightColor;
            }
        }
        public static Color VolumeDark
        {
            set
            {
                volDarkColor = value;
            }
            get
            {
                return volDarkColor;
            }
        }
        public static Color BidLight
        {
            set
            {
                bidLightColor = value;
            }
            get
            {
                return bidLightColor;
            }
        }
        public static Color BidDark
        {
            set
            {
                bidDarkColor = value;
            }
            get
            {
                return bidDarkColor;
            }
        }
        public static Color AskLight
        {
            set
            {
                askLightColor = value;
            }
            get
            {
                return askLightColor;
            }
        }
        public static Color AskDark
        {
            set
            {
                askDarkColor = value;
            }
            get
            {
                return askDarkColor;
            }
        }
        public static Color IndexPanelName
        {
            set
            {
                indexpanelname = value;
            }
            get
            {
                return indexpanelname;
            }
        }
        public static Color IndexPanelPrice
        {
            set
            {
                indexpanelprice = value;
            }
            get
            {
                return indexpanelprice;
            }
        }
        public static Color IndexPanelChange
        {
            set
            {
                indexpanelchange = value;
            }
            get
            {
                return indexpanelchange;
            }
        }
        /// <summary>
        /// The public names start in lower case and drop the B of their fields.
        /// </summary>
        public static Color lblHighValColor
        {
            set
            {
                lblHighValBColor = value;
            }
            get
            {
                return lblHighValBColor;
            }

        }
        public static Color lblLowValColor
        {
            set
            {
                lblLowValBColor = value;
            }
            get
            {
                return lblLowValBColor;
            }

        }



        /// <summary>
        /// Font family of the frame and status bar texts.
        /// </summary>
        public const string DefaultFontName = "Microsoft Sans Serif";

        /// <summary>
        /// Text colours of table cells: gains use the change-up colour, losses the change-down
        /// colour, plain values the items colour.
        /// </summary>
        public static Color PositiveTextcolor { get { return changeUpColor; } }
        /// <summary>
        /// This returns changeDownColor as it is at the moment of the read, so it follows every
        /// ChangeDownColor assignment.
        /// </summary>
        public static Color NegativeTextcolor { get { return changeDownColor; } }
        public static Color DefaultTextcolor { get { return itemscolor; } }
        /// <summary>
        /// These two colours are fixed: a new Color is built from constant values on each read, and
        /// no setter can change them.
        /// </summary>
        public static Color DateTimeTextcolor { get { return Color.FromArgb(0, 0, 180); } }
        public static Color ClosingTextcolor { get { return Color.FromArgb(128, 128, 128); } }

        /// <summary>
        /// Title rows of tables: the header colours.
        /// </summary>
        public static Color BackColorTitle { get { return headerBackColor; } }
        /// <summary>
        /// This property and TitleTextColor are two names for the same headerForeColor value.
        /// </summary>
        public static Color TextColorTitle { get { return headerForeColor; } }
        public static Color TitleTextColor { get { return headerForeColor; } }
        /// <summary>
        /// This property mirrors BackColor.
        /// </summary>
        public static Color BackGroundColor { get { return backColor; } }

        /// <summary>
        /// The current theme's panel colour.
        /// </summary>
        public static Color ThemeColor()
        {
            // This reads Themes.Color1 on each call, the same colour that CFlowLayoutPanel and
            // CTabPage use as their back colour on a theme change, so it always gives the latest
            // theme.
            return Themes.Color1;
        }
	}
}
