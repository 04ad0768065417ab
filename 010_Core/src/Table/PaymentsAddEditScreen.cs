using System.Windows.Forms;

namespace Core.Table
{
    /// <summary>
    /// The payments entry screen that InputInterestRate recognises as its parent; the rate box
    /// shows its TextBoxName text.
    /// </summary>
    public class PaymentsAddEditScreen : Form
    {
        public string TextBoxName { get; set; }
    }
}
