/*
 * Formats the integer price stored for each row as a decimal string. By default the value is read
 * as hundredths. When a token is given, the divisor and format string come from the base class's
 * per-segment arrays, chosen by the token's segment.
 */
namespace Data
{
 using System;

 public class APrice : AValue {
  private readonly int[] cells;

  public APrice(int[] cells) {
   this.cells = cells;
  }

  public override string Value(int row) {
   int p = cells[row];
   // Adding 100 and then dropping the first digit pads the fraction to two digits. For example,
   // 12345 gives "123" and "145", so the result is "123.45". A value of 7 gives "0.07".
   string s1 = Convert.ToString(p / 100),
    s2 = Convert.ToString(p % 100 + 100);
   return s1 + "." + s2.Substring(1);
  }

  public override string Value(int row, string idxname) {
   int p = cells[row];
   int div = 100;
   string s1 = Convert.ToString(p / div);
   string s2 = Convert.ToString(p % div + div);

   return s1 + "." + s2.Substring(1);
  }

  /// <summary>
  /// The value is divided by the segment's entry in mult and formatted with the matching entry in
  /// format. For example, 12345 in segment 3 gives "1.2345".
  /// </summary>
  public override string Value(int row, int token) {
   int segment = Symbols.Symbols.Segment(token);
   float div = mult[segment];
   int p = cells[row];
   return (p / div).ToString(format[segment]);
  }
 }
}
