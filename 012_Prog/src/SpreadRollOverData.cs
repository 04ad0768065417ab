/*
 * Holds one row of spread and rollover figures for the instrument identified by Tok, which the
 * constructor sets; every other value is kept as display text.
 */
namespace Prog
{
    using System.Windows.Forms;

    internal sealed class SpreadRollOverData
    {
        public int Tok = 0;

        /// <summary>
        /// Each text field starts as "N.A." until something assigns it a value.
        /// </summary>
        public string Spot = "N.A.";

        public string SpotVol = "N.A.";

        public string Near = "N.A.";

        public string NearVol = "N.A.";

        public string Nearoichgper = "N.A.";

        public string Next = "N.A.";

        public string Nextvol = "N.A.";

        public string Nearspot = "N.A.";

        public string Nextspot = "N.A.";

        public string Nextnear = "N.A.";

        public string Nearoi = "N.A.";

        public string Nextoi = "N.A.";

        public string Faroi = "N.A.";

        public string Rollpc = "N.A.";

// ############################################################################
// Constructor

        public SpreadRollOverData(int t)
        {
            this.Tok = t;
        }


// ############################################################################
    }
}
