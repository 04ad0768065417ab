using System;
using System.Linq;
using System.Windows.Forms;

namespace TaskDialog.Interactivities
{
    /// <summary>Reports the failures of a background task to the user.</summary>
    public static class TaskDialog
    {
        public static void Show(AggregateException e)
        {
            string text = string.Join(Environment.NewLine,
                e.Flatten().InnerExceptions.Select(x => x.Message).ToArray());
            MessageBox.Show(text, e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
