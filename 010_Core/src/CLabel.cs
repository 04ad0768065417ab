using System;
using System.Windows.Forms;

namespace Core
{
public class CLabel : Label
{
    public CLabel()
    {
        this.BackColor = Core.Table.TableDefaults.BackColor;
        ThemeChanged(null);
        EventManager.Add(UID.ThemeChanged, new EventManager.CommandEventHandler(ThemeChanged));
        this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
    }

    void ThemeChanged(object obj)
    {
        this.ForeColor = Core.Table.TableDefaults.ItemsColor;
    }
    protected override void OnHandleDestroyed(EventArgs e)
    {
        EventManager.Remove(UID.ThemeChanged, new EventManager.CommandEventHandler(ThemeChanged));
    }
}
}
