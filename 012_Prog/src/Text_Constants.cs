namespace Prog
{
    /// <summary>
    /// Column ids of the unusual-volume tables. The ids that UnusualVol's painting and sorting
    /// test for ("Volume", "Chg%...", "VolumeAvgpc", "AverageVol") are those texts; every other
    /// holds its own name as its value.
    /// </summary>
    public static class Text_Constants
    {
        public const string Company_Name = "Company_Name";
        public const string Last_Price = "Last_Price";
        public const string Change = "Change";
        public const string Change_Percent = "Chg%";
        public const string Gap_Percent_supsd = "Gap_Percent_supsd";
        public const string Volume = "Volume";
        public const string Volume_Avg_Percent = "VolumeAvgpc";
        public const string avgVolume_5days = "AverageVol";
    }
}
