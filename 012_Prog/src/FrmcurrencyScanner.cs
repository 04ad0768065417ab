/*
 * Shows a CurrencyScannerUC that fills a form titled from the localized strings table. The form
 * closes when Escape is released and accepts any arguments.
 */
using Core;
using System.Windows.Forms;

namespace Prog;

public class FrmcurrencyScanner : WSForm
{
    private const int WM_KEYUP = 0x0101;

    private System.ComponentModel.IContainer components;

    public FrmcurrencyScanner()
    {
        InitializeComponent();
        var C = new CurrencyScannerUC();
        C.Dock = DockStyle.Fill;
        // Set after InitializeComponent so that the localized title replaces the designer's
        // "Currency Scanner".
        Text = Strings.Strings.Get(11290);
        Controls.Add(C);
    }

    public override bool Accept(object? args)
    {
        return true;
    }

    protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
    {
        // Checks key-up so that Escape closes the form on release; the message is then still
        // handed to ProcessKeyEventArgs.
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
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here; the scanner control is released along with
        // the form's child controls by base.Dispose.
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
        Text = "Currency Scanner";
    }
    #endregion
}
