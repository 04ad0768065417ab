/*
 * Menu command that closes the application's main form, AppFrame.AppForm, and ignores the argument
 * passed to Action.
 */
using System;
using AppLogs;
using Core;


namespace Commands.Menus
{
    public class FileExit : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(5552); }
        }
        public override void Action(object obj)
        {
            AppFrame.AppForm.Close();
        }
    }

}
