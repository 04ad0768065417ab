/*
 * Holds one world index row as five strings (name, value, change, percentage change and local
 * time) passed to the constructor.
 */
using System.Windows.Forms;
using AppLogs;

namespace   Prog
{
    public class WorldIndices
    {
        public string name, value, change, changeper, localtime;
        public WorldIndices(string na,string val ,string chg,string chgper,string ltime)
        {
            name = na;
            value = val;
            change = chg;
            changeper = chgper;
            localtime = ltime;
        }
    }
}
