using System.Windows.Forms;

namespace Core.Table
{
    /// <summary>
    /// The sheet inside which InputInterestRate takes whole numbers only.
    /// </summary>
    public class RacingSheet : Form
    {
    }
}
