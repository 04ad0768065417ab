/*
 * Hosts an Openinterest control that fills the form and takes its title from the localized strings
 * table. The form accepts any arguments or event source and closes when Escape is released.
 */
using Core;
using Strings;
using System.Windows.Forms;

namespace Prog;

public class FrmOpeninterest : WSForm
{
    private const int WM_KEYUP = 0x0101;

    private System.ComponentModel.IContainer components;

    private readonly Openinterest ZZA;

    public FrmOpeninterest()
    {
        InitializeComponent();
        // Replaces the designer title set in InitializeComponent, so it must run after that call.
        Text = Strings.Strings.Get(46859);

        ZZA = new Openinterest(true, false);
        ZZA.Dock = DockStyle.Fill;
        Controls.Add(ZZA);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            components?.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// 
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    ///
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Text = "Open Interest";
    }
    #endregion

    /// <summary>
    /// Returns true for every argument without inspecting it.
    /// </summary>
    public override bool Accept(object? args)
    {
        return true;
    }

    public override bool Accept(IEventSource src)
    {
        return true;
    }

    protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
    {
        // Escape closes the form on key-up rather than key-down, and the message is still passed
        // on to ProcessKeyEventArgs afterwards.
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
}
