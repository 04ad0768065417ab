namespace Core
{
    /// <summary>
    /// Shared text constants: display placeholders, number formats, the portfolio column and field
    /// ids (used as case labels, so all const), and the frame's event ids, image keys, window
    /// names and feature codes in the nested classes that AppFrame imports.
    /// </summary>
    public static class Constants
    {
        public const string NotApplicable = "N.A.";
        public const string NA = "N.A.";
        public const string DashDash = "--";
        public const string Percentage = "%";
        public const string F2 = "F2";
        public const string NUM = "{0:N2}";

        public const string PORTF_NAME = "Portfolio Name";
        public const string SCRIP_NAME = "Symbol";
        public const string SERIES = "Series";
        public const string EXCHANGE = "Exchange";
        public const string PRICE = "Buy Price";
        public const string QUANTITY = "Qty";
        public const string BOOK_VALUE = "Buy Value";
        public const string MKT_VALUE = "Market Value";
        public const string GAIN_LOSS = "Gain/Loss";
        public const string GAIN_LOSS_PC = "%Gain/Loss";
        public const string TODAYS_GAIN = "Today's Gain";
        public const string CREDIT_IN_PER = "% of Holdings";
        public const string STATE = "STATE";
        public const string CLOSED = "CLOSED";

        /// <summary>
        /// EventManager ids of the frame.
        /// </summary>
        public static class ALL
        {
            public const string TOOLBAR_SHOW_ANN = "TOOLBAR_SHOW_ANN";
            public const string TOOLBAR_HIDE_ANN = "TOOLBAR_HIDE_ANN";
            public const string TOOLBAR_SHOW_STATUS = "STATUS_UPDATE";
            public const string TOOLBAR_HIDE_STATUS = "TOOLBAR_HIDE_STATUS";
            public const string NET_MESSAGE_INVOKE = "NET_MESSAGE_INVOKE";
            public const string MENU_ANN_INVOKE = "MENU_ANN_INVOKE";
            public const string MENU_TPFNEWS_INVOKE = "MENU_TPFNEWS_INVOKE";
            public const string THEME_STATUSLBL_INVOKED = Table.Themes.ThemeChanged;
            /// <summary>
            /// Argument of NET_MESSAGE_INVOKE when the feed is connected.
            /// </summary>
            public const string NET_CONNECTED = "NET_CONNECTED";
        }

        /// <summary>
        /// Images.Images keys of the status bar icons.
        /// </summary>
        public static class Image
        {
            public const string IMG_NET_CONNECT = "NetConnect";
            public const string IMG_NET_DISCONNECT = "NetDisconnect";
            public const string IMG_PROCESS_LABEL = "Process";
            public const string IMG_ERR = "Error";
        }

        /// <summary>
        /// Windows the frame opens through WorkSpace.Manager.Create.
        /// </summary>
        public static class Window
        {
            public const string ANNOUNCEMENT_WINDOW = "FrmAnnouncements";
            /// <summary>
            /// The assembly that holds the news window.
            /// </summary>
            public const string TPFNEWS_WINDOW = "Controls";
            /// <summary>
            /// The news window's type name, also its WindowsBound key.
            /// </summary>
            public const string TPF_NEWS_TOPIC_ID = "FrmTPFnews";
        }

        /// <summary>
        /// FeatureMaster codes of the frame's windows.
        /// </summary>
        public static class FeatureCode
        {
            public const string Announcement = "Announcement";
            public const string TPFNews = "TPFNews";
        }
    }
}
