using System.Windows.Forms;

namespace Core.Windows
{
    /// <summary>
    /// A plain message box for messages given by their Strings key; an unknown key shows the key.
    /// </summary>
    public static class MessageForm
    {
        public static DialogResult Show(string key)
        {
            string text = Strings.Strings.Get(key);
            return MessageBox.Show(string.IsNullOrEmpty(text) ? key : text);
        }
    }
}
