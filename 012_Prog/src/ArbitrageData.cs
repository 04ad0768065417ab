/*
 * Holds display text for one token: spot, near and next values with their volumes, plus Nearspot,
 * Nextspot and Nextnear, all starting as "N/A".
 */
using System.Windows.Forms;
using Core;
using Prog;
using Data;

namespace Prog
{
   internal sealed class ArbitrageData
   {
       public readonly int Tok;
       public string Spot = "N/A", SpotVol = "N/A";
       public string Near = "N/A", NearVol = "N/A";
       public string Next = "N/A", Nextvol = "N/A";
       public string Nearspot = "N/A",Nextspot="N/A", Nextnear="N/A";
       public ArbitrageData(int t)
       {
           this.Tok = t;
       }
   }
}
