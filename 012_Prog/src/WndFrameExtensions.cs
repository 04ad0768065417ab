namespace Prog
{
    /// <summary>
    /// Workspace-view calls made under another name than Core.WndFrame gives them.
    /// </summary>
    public static class WndFrameExtensions
    {
        /// <summary>
        /// The multi-chart workspace loads each view's saved file under this name: it is the
        /// view's LoadTemplet.
        /// </summary>
        public static void LoadFileInfo(this Core.WndFrame view)
        {
            view.LoadTemplet();
        }
    }
}
