using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// The text box Core's forms place; the form sets its look.
    /// </summary>
    public class CTextBox : TextBox
    {
    }
}
