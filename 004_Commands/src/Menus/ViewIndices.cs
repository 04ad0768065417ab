/*
 * Menu command that toggles the visibility of the second control in AppFrame.ControlPanel, records
 * the new state in AppFrame.IsCtrlPnl and then calls AppFrame.PanelDisplay.
 */
using System;
using Core;

namespace Commands.Menus
{
    internal sealed class ViewIndices : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(5126); }
        }
        public override void Action(object obj)
        {
            // With fewer than two controls the command does nothing, which keeps the index 1
            // access below in range.
            if (AppFrame.ControlPanel.Controls.Count >= 2)
            {
                var c = AppFrame.ControlPanel.Controls[1];
                var isVisible = !AppFrame.ControlPanel.Controls[1].Visible;
                // IsCtrlPnl and Visible are both set before PanelDisplay runs. For example, a
                // hidden control becomes visible and IsCtrlPnl becomes true.
                AppFrame.IsCtrlPnl = isVisible;                
                c.Visible = isVisible;                
                AppFrame.PanelDisplay();                            
            }
        }
    }
}
