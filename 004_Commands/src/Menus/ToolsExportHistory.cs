/*
 * Menu command whose Action shows a message box with a looked-up text and does nothing else,
 * whatever button the user presses.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Core;
using AppLogs;
using IPath = System.IO.Path;

namespace Commands.Menus
{
    public class ToolsExportHistory : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(16162); }
        }
        public override void Action(object obj)
        {           
            DialogResult res = MessageBox.Show(SolutionStack.QuoteMenuItem(16189));            
        }      
    }
}
