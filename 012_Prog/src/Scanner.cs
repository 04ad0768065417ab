/*
 * Two plain holders with public int and float fields and no behaviour beyond their constructors.
 */
using ExData;
using Charting;
using Charting.Graph;
using Controls;
using Symbols;
using Strings;
using System.Windows.Forms;
using AppLogs;
using WL;
using Charting.ChartData;


namespace Prog
{
    /// <summary>
    /// The fourteen-argument constructor fills every field except DH and DL, and the two-argument
    /// one fills only DH and DL; fields a constructor skips stay zero.
    /// </summary>
    public class ScannerEvent
    {
        public int NewHigh, NewLow, Oneweekhigh, Oneweeklow, Twoweekhigh, Twoweeklow, Onemonthhigh, Onemonthlow, ThreeMthHigh, ThreeMthLow,
            Oneyearhigh, Oneyearlow, Nearoneyearhigh, Nearoneyearlow, DH, DL;
        public ScannerEvent(int newhigh, int newlow, int onewkhigh, int onewklow, int twowkhigh,
                 int twowklow,
                 int onemthhigh,
                 int onemthlow,
                 int threemhigh,
                 int threemlow,
                 int oneyrhigh,
                 int oneyrlow,
                 int nroneyrhigh,
                 int nroneyrlow
                 )
        {
            this.NewHigh = newhigh;
            this.NewLow = newlow;
            this.Oneweekhigh = onewkhigh;
            this.Oneweeklow = onewklow;
            this.Twoweekhigh = twowkhigh;
            this.Twoweeklow = twowklow;
            this.Onemonthhigh = onemthhigh;
            this.Onemonthlow = onemthlow;
            this.ThreeMthHigh = threemhigh;
            this.ThreeMthLow = threemlow;
            this.Oneyearhigh = oneyrhigh;
            this.Oneyearlow = oneyrlow;
            this.Nearoneyearhigh = nroneyrhigh;
            this.Nearoneyearlow = nroneyrlow;
        }
        public ScannerEvent(int dh, int dl)
        {
            DH = dh; DL = dl;
        }
    }
    public class PutCallInfo
    {
        public float pcr;
        public int puts, calls;
        /// <summary>
        /// Arguments come in calls, puts, pcr order, unlike the field declarations, and pcr is
        /// stored as given rather than computed from puts and calls.
        /// </summary>
        public PutCallInfo(int calls, int puts, float pcr)
        {
            this.calls = calls;
            this.puts = puts;
            this.pcr = pcr;
        }
    }
}
