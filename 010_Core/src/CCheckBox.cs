/*
 * A check box that paints itself and follows the theme. It takes its colors at construction and
 * again on each "ThemeChanged" event, and drops that subscription when its window handle is
 * destroyed.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Core
{
    public class CCheckBox : CheckBox
    {
        public CCheckBox()
        {
            // The theme call just below overwrites this black at once.
            ForeColor = Color.Black;
            ThemeChanged(null);
            EventManager.Add("ThemeChanged", new EventManager.CommandEventHandler(ThemeChanged));
            SetStyle(ControlStyles.UserPaint 
                | ControlStyles.AllPaintingInWmPaint 
                | ControlStyles.OptimizedDoubleBuffer, true); 
        }
        private void ThemeChanged(object obj)
        {
            ForeColor = Core.Table.TableDefaults.ItemsColor;
            this.BackColor = Core.Table.Themes.Color1;
        }
        protected override void OnHandleDestroyed(System.EventArgs e)
        {            
            EventManager.Remove("ThemeChanged", new EventManager.CommandEventHandler(ThemeChanged));
        }
    }
}
