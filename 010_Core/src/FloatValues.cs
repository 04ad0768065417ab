using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// A text box for a decimal number: it takes digits, one decimal point and a leading minus.
    /// </summary>
    public class FloatValues : TextBox
    {
        public FloatValues()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        public string Value
        {
            get { return Text; }
            set { Text = value ?? ""; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!char.IsControl(c) && !char.IsDigit(c))
            {
                string rest = Text.Remove(SelectionStart, SelectionLength);
                if (c == '.')
                    e.Handled = rest.Contains(".");
                else if (c == '-')
                    e.Handled = SelectionStart != 0 || rest.StartsWith("-");
                else
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
