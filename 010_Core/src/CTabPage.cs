/*
 * A tab page whose back colour comes from the current theme and whose text colour comes from
 * TableDefaults.ItemsColor. Both are applied in the constructor and again on each ThemeChanged
 * broadcast that EventManager delivers.
 */
using System.Windows.Forms;
using Core.TSRenderer;
using Core.Table;
using Core.Res;


namespace Core
{
    public class CTabPage : TabPage
    {
        public CTabPage()
        {
            ThemeChanged(null);
            EventManager.Add(nameof(ThemeChanged), new EventManager.CommandEventHandler(ThemeChanged));

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);  
        }

        void ThemeChanged(object obj)
        {
            this.BackColor = Themes.Color1;
            this.ForeColor = TableDefaults.ItemsColor;
        }
    }
}
