namespace Prog
{
    /// <summary>
    /// Numbers of the market meter's texts in the numbered string table (Strings.Get(int)),
    /// which is not shipped; each number stands for one text, so equal texts meet.
    /// </summary>
    public enum MKTWATCH_STRINGS
    {
        SORT = 1,
        ASCENDING,
        DESCENDING,
        FLOW,
        LEFT_TO_RIGHT,
        TOP_TO_DOWN,
        RIGHT_TO_LEFT,
        DOWN_TO_TOP,
        MSG_BIG_LIST,
    }
}
