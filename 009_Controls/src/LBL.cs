namespace Controls
{
    /// <summary>
    /// Keys of the menu captions in the string table; MWCM_AddDerivaties is the name of the
    /// add-derivatives menu item, and PROD_DERIVATIVE the series of a derivative.
    /// </summary>
    internal static class LBL
    {
        internal const string MWCM_AddDerivaties = ViewCommands.AddDerivaties;
        internal const string MWCM_Announcement = "MWCM_Announcement";
        internal const string MWCM_AnnouncementArchive = "MWCM_AnnouncementArchive";
        internal const string MWCM_CA_History = "MWCM_CA_History";
        internal const string MWCM_NewsDowJones = "MWCM_NewsDowJones";
        internal const string MWCM_NewsReuters = "MWCM_NewsReuters";
        internal const string MWCM_Peerview = "MWCM_Peerview";
        internal const string MWCM_Sview = "MWCM_Sview";
        internal const string MWCM_Sview_ImagePath = "MWCM_Sview_ImagePath";
        internal const string MW_AddDerivaties = "MW_AddDerivaties";
        internal const string MW_AddToFavourites = "MW_AddToFavourites";
        internal const string MW_Underlying_Fut = "MW_Underlying_Fut";
        internal const string MW_Underlying_Opt = "MW_Underlying_Opt";
        internal const string NewsFromGoogleFeed = "NewsFromGoogleFeed";
        internal const string PROD_DERIVATIVE = "XX";
        internal const string ProductAlert = "ProductAlert";
        internal const string YMSG_LBL = "YMSG_LBL";
    }
}
