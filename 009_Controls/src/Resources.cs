namespace Controls
{
    /// <summary>
    /// Names, keys and formats the news window (TPFnews) uses: event and window names, caption
    /// and image keys, list entries and the date format of a news row.
    /// </summary>
    internal static class Resources
    {
        internal const string CreateWindow_GlobalNews = "CreateWindow_GlobalNews";
        internal const string Fileread_Redis_News = "Fileread_Redis_News";
        internal const string Httpsite = "Httpsite";
        internal const string InitFocusPiano_values_are_too_high__choose_anotherindice = "InitFocusPiano_values_are_too_high__choose_anotherindice";
        internal const string InitializeComponent_CalllfromRedis_BSE = "InitializeComponent_CalllfromRedis_BSE";
        internal const string InitializeComponent_CalllfromRedis_BSX = "InitializeComponent_CalllfromRedis_BSX";
        internal const string InitializeComponent_CalllfromRedis_MSE = "InitializeComponent_CalllfromRedis_MSE";
        internal const string InitializeComponent_CalllfromRedis_NSE = "InitializeComponent_CalllfromRedis_NSE";
        internal const string InitializeComponent_CalllfromRedis_WL = "InitializeComponent_CalllfromRedis_WL";
        internal const string InitializeComponent_CalllfromRedis_WL_MSX = "InitializeComponent_CalllfromRedis_WL_MSX";
        internal const string InitializeComponent_CalllfromRedis_WL_NSX = "InitializeComponent_CalllfromRedis_WL_NSX";
        internal const string InitializeComponent_PopulateIndexSectors_ = "InitializeComponent_PopulateIndexSectors_";
        internal const string InitializeComponent_PopulateIndexSectors_Cash_FO = "InitializeComponent_PopulateIndexSectors_Cash_FO";
        internal const string InitializeComponent_PopulateIndexSectors_EMEA_Indices = "InitializeComponent_PopulateIndexSectors_EMEA_Indices";
        internal const string InitializeComponent_PopulateIndexSectors_US_Indices = "InitializeComponent_PopulateIndexSectors_US_Indices";
        internal const string InitializecomponentCount = "InitializecomponentCount";
        internal const string MsgMD1Way = "MsgMD1Way";
        internal const string OnLoad_News = "OnLoad_News";
        internal const string OnLoad_Themes = Core.Table.Themes.ThemeChanged;
        internal const string PopulateIndexSectors_Get_GSectors = "PopulateIndexSectors_Get_GSectors";
        internal const string PopulateIndexSectors_Get_indices = "PopulateIndexSectors_Get_indices";
        internal const string ProfilePopupmenu_News = "ProfilePopupmenu_News";
        internal const string PublicComp_News = "PublicComp_News";
        internal const string TPFnews_UpdateTPFNews_BSE = "TPFnews_UpdateTPFNews_BSE";
        internal const string TPFnews_UpdateTPFNews_DateFormat = "dd-MMM-yyyy HH:mm";
        internal const string UpdateTPFNews_TPFnews = "UpdateTPFNews_TPFnews";
        internal const string cboindices_Load_Gsector = "cboindices_Load_Gsector";
        internal const string cboxcg_Load_Indices = "cboxcg_Load_Indices";
        internal const string cboxcg_SelectedIndexChanged_Selected = "cboxcg_SelectedIndexChanged_Selected";
        internal const string cboxcg_SelectedIndexChanged__Market = "cboxcg_SelectedIndexChanged__Market";
        internal const string http = "http";
        internal const string news = "news";
        internal const string space = " ";
        internal const string tsbtnpopout_Click_popout1 = "tsbtnpopout_Click_popout1";
        internal const string wl_MarkThresholdExceedMsg = "wl_MarkThresholdExceedMsg";
    }
}
