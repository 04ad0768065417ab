namespace Prog
{
    /// <summary>
    /// Gives a workspace's panel the current theme's back colour, as the workspace gives its
    /// windows (WSForm.SetTheme with Themes.Color1).
    /// </summary>
    public static class StylerSkinner
    {
        public static void SetTheme(System.Windows.Forms.Control control)
        {
            control.BackColor = Core.Table.Themes.Color1;
        }
    }
}
