/*
 * A label that takes its background from the table defaults once and its text colour from the
 * items colour, both at construction and on each theme change it subscribes to. It also acts as a
 * form button, and the subscription is dropped when its window handle is destroyed.
 */
using System;
using System.Windows.Forms;

namespace Core
{
public class CLabel : Label, IButtonControl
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
    // A label can stand as a form's accept button: Enter then clicks it.
    public DialogResult DialogResult { get; set; }

    public void NotifyDefault(bool value)
    {
    }

    public void PerformClick()
    {
        // A click through the button contract raises the same Click event a mouse click does.
        OnClick(EventArgs.Empty);
    }

    protected override void OnHandleDestroyed(EventArgs e)
    {
        EventManager.Remove(UID.ThemeChanged, new EventManager.CommandEventHandler(ThemeChanged));
    }
}
}
