namespace Controls
{
    /// <summary>
    /// Table layouts of the windows that build their tables themselves.
    /// </summary>
    public static class TableTheme
    {
        /// <summary>
        /// The source name a window's table layout is kept under: the window's type name.
        /// </summary>
        public static string TableStyle(System.Windows.Forms.Control owner)
        {
            return owner.GetType().Name;
        }
    }
}
