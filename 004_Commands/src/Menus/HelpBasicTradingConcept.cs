/*
 * Menu command that builds a string from a looked-up prefix, the first entry of
 * LoginManager.DADIPs and a looked-up suffix. It then starts a process with that string as its
 * argument.
 */
using Core;
using AppLogs;
using System.Diagnostics;


namespace Commands.Menus
{
    internal sealed class HelpBasicTradingConcept : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(6975); }
        }
        public override void Action(object obj)
        {
            // An empty or null DADIPs, or a failed process start, throws. The catch logs it with a
            // looked-up message, so no error leaves Action.
            try
            {                
                string s = string.Concat(SolutionStack.QuoteMenuItem(7625), LoginManager.DADIPs[0], SolutionStack.QuoteMenuItem(16218));

                Process process = Process.Start(SolutionStack.QuoteMenuItem(7608), s);
            }
            catch (System.Exception ee)
            {
                Logs.Write(ee, SolutionStack.QuoteMenuItem(7587));
            }
        }
    }
}
