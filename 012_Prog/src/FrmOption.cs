/*
 * Hosts an Option control for an instrument chosen by string arguments, or a default Option when
 * none are given. SetText reads a token, a number and a name from Args into fields. OnLoad then
 * uses those fields to pick the constructor, set the title and size the window before docking the
 * control. Escape key-up closes the form, and any arguments are accepted.
 */
using Core;
using Strings;
using Symbols;
using System;
using System.Windows.Forms;

namespace Prog;

public class FrmOption : WSForm
{
    private const int WM_KEYUP = 0x0101;

    private System.ComponentModel.IContainer components;

    private string oname;
    private int optn;
    /// <summary>
    /// Filled by SetText from Args; otok stays 0 when no usable arguments arrive, which sends
    /// OnLoad to the default Option.
    /// </summary>
    private int otok;
    private Option Uopt;

    public FrmOption()
    {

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
        Text = "Options";
    }
    #endregion

    protected override void SetText()
    {
        // A null Args, or one with fewer than three entries, leaves all three fields unchanged;
        // entries beyond the third are ignored.
        var A = (string[])Args;
        if (A is null)
        {
            return;
        }

        if (A.Length < 3)
        {
            return;
        }

        otok = A[0].ToInt();
        optn = A[1].ToInt();
        oname = A[2];
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (otok != 0)
        {
            var utok = Symbols.Symbols.UnderLyingToken(otok).ToInt();
            Text = Formatter.Concatenate(Strings.Strings.Get(46774), " - ", Symbols.Symbols.MarketName(otok), ":", Symbols.Symbols.Ticker(utok));
            // When the series is "XX", the Option is built on the underlying token instead of the
            // given one.
            if (Symbols.Symbols.Series(otok).Equals("XX"))
            {
                otok = utok;
            }

            Uopt = new Option(otok, optn, oname);
            Text = Formatter.Concatenate(Strings.Strings.Get(46801), oname);
        }
        else
        {
            Uopt = new Option();
            Text = Strings.Strings.Get(46801);
        }

        // Feature 8906 picks the width: 1045 when it is not accepted, otherwise 1155 clamped to
        // the screen's working area, e.g. 1024 on a 1024-wide working area; the height stays 500
        // either way.
        if (!FeatureMaster.AcceptedSilent(8906))
        {
            ClientSize = new System.Drawing.Size(1045, 500);
        }
        else
        {
            ClientSize = new System.Drawing.Size(1155, 500);

            AdjustClientSize(1155);
        }

        StartPosition = FormStartPosition.CenterScreen;

        Uopt.Dock = DockStyle.Fill;
        Controls.Add(Uopt);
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

    /// <summary>
    /// Widens the window's client area to the given width, but no wider than the screen's working
    /// area; the height stays.
    /// </summary>
    private void AdjustClientSize(int width)
    {
        int max = Screen.FromControl(this).WorkingArea.Width;
        ClientSize = new System.Drawing.Size(Math.Min(width, max), ClientSize.Height);
    }

    public override bool Accept(object? args)
    {
        return true;
    }
}
