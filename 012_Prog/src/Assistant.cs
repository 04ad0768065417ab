using System;

namespace Prog
{
    /// <summary>
    /// Date helpers of the board-meetings list: the date that sorts after every real one.
    /// </summary>
    public static class Assistant
    {
        public static DateTime GetMaxDate()
        {
            return DateTime.MaxValue;
        }
    }
}
