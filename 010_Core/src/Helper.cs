using Core;




namespace Core
{
    /// <summary>
    /// Shared command and segment codes. The segment values are what UC stores in its active
    /// segment list.
    /// </summary>
    public class Helper
    {
        public enum Command
        {
            C = 1,
            F = 2,
            YT = 3,
            B = 4,
            MT = 5,
            Z = 6,            
        }

        public enum Segment
        {
            NSECASH = 1,
            NSEFO	= 2,
            NSECUR	= 3,
            BSECASH	= 4,
            MCX		= 5,
            BSEFO	= 6,
        }
    }    
}
