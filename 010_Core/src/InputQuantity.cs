/*
 * A right-aligned text box for whole-number quantities. OnKeyDown marks any key that is not a
 * top-row digit, a keypad digit or Backspace, and OnKeyPress then swallows that key's character.
 * Focusing the box selects all its text.
 */
using System;
using System.Windows.Forms;

namespace Core
{
 public class InputQuantity : TextBox
 {
  private bool nonNumber = false;

  public InputQuantity()
  {
   this.TextAlign = HorizontalAlignment.Right;
   this.MaxLength = 10;
  }
  protected override void OnGotFocus(EventArgs e)
  {
   this.SelectAll();
   base.OnGotFocus(e);
  }
  protected override void OnKeyDown(KeyEventArgs e)
  {
   nonNumber = false;
   if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
   {
    if (e.KeyCode != Keys.Back)
    {
     nonNumber = true;
    }
   }
   base.OnKeyDown(e);
  }
  protected override void OnKeyPress(KeyPressEventArgs e)
  {
   if (nonNumber)
   {
    e.Handled = true;
   }
   base.OnKeyPress(e);
  }
  /// <summary>
  /// Returns 0 when the text does not parse as a 64-bit integer, including when the text is empty.
  /// </summary>
  public long Quantity
  {
   get
   {
    long val = 0;
    bool isLong = Int64.TryParse(this.Text, out val);
    return val;
   }
  }
 }
}
