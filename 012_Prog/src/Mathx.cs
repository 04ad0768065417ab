namespace Prog
{
    /// <summary>
    /// Reads the number a text starts with, as Visual Basic's Val does (0 when there is none).
    /// </summary>
    public static class Mathx
    {
        public static double Val(string text)
        {
            return Microsoft.VisualBasic.Conversion.Val(text ?? "");
        }
    }
}
