/*
 * Shows an OppurtunityFinder control with its toolbar hidden, filling the form. The form accepts
 * any arguments and closes when Escape is released.
 */
using Core;
using Strings;
using System;
using System.Windows.Forms;

namespace Prog;

public class FrmOppurtunityFinder : WSForm
{
    private const int WM_KEYUP = 0x0101;

    public FrmOppurtunityFinder()
    {
    }

    protected override void SetText()
    {
        var arg = Args;
    }

    protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
    {
        if (m.Msg == WM_KEYUP)
        {
            var vkey = m.WParam;
            if (vkey.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
        }

        return ProcessKeyEventArgs(ref m);
    }

    public override bool Accept(object? args)
    {
        return true;
    }

    /// <summary>
    /// The child control and title are created when the form loads, not in the constructor, so
    /// neither exists before the form loads.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        Text = Strings.Strings.Get(2174);
        var o = new OppurtunityFinder();
        o.ToolBarVisible = false;
        o.Dock = DockStyle.Fill;
        Controls.Add(o);
    }
}
