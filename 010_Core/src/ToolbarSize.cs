namespace Core
{
    /// <summary>
    /// Tool bar heights in pixels.
    /// </summary>
    public enum ToolbarSize
    {
        NORMAL = 25
    }
}
