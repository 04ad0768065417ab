/*
 * Returns each row's tick character as a one-character string.
 */
namespace Data
{
 using System;

 public class ATick : AValue {
  private char[] tick;

  public ATick(char[] tick) {
   this.tick = tick;
  }

  public override string Value(int row) {
   return Convert.ToString(tick[row]);
  }
 }
}
