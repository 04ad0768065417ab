using System;
using System.Windows.Forms;

namespace Commands.Menus
{
    /// <summary>
    /// The half of ViewChangeRTL that fills the language menu each time it opens: one item carrying
    /// the value that Action reads as left-to-right English, one for Arabic, the current one
    /// checked. Both raise the command through fire with their value.
    /// </summary>
    public partial class ViewChangeRTL
    {
        private static void menu_DropDownOpening(object sender, EventArgs e)
        {
            menu.DropDownItems.Clear();

            mie = new ToolStripMenuItem("English", null, new EventHandler(fire));
            mie.Tag = SolutionStack.QuoteMenuItem(3116);
            mie.Checked = !Strings.Strings.IsArabic;
            menu.DropDownItems.Add(mie);

            mia = new ToolStripMenuItem("\u0627\u0644\u0639\u0631\u0628\u064A\u0629", null, new EventHandler(fire));
            mia.Tag = "ar";
            mia.Checked = Strings.Strings.IsArabic;
            menu.DropDownItems.Add(mia);
        }
    }
}
