/*
 * Plain holder for one token and four close values kept as strings; the constructor fills those
 * five fields.
 */
using System.Security.Permissions;
using System.Windows.Forms;

using Core;
using Strings;
using C = Core.Constants;


namespace Controls
{
    public class DMACross
    {

        public DMACross(int tok, string p1lc, string p2lc, string p1pc, string p2pc)
        {
            token = tok;
            p1lsclose = p1lc;
            p2lsclose = p2lc;
            p1pclose = p1pc;
            p2pclose = p2pc;

            
        }

        public int token;
        public string p1lsclose;
        public string p2lsclose;
        public string p1pclose;
        public string p2pclose;
        /// <summary>
        /// The constructor does not set these two dates, so they stay null until assigned.
        /// </summary>
        public string Ldate;
        public string PDate;

    }

}
