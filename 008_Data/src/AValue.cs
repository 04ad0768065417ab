namespace Data
{
 /// <summary>
 /// Base for per-row display values; overloads default to the single-row form, so subclasses
 /// override only what they use.
 /// </summary>
 public abstract class AValue {
  // Divisor and format by segment (the scrip master's DecimalLocator), as in Symbols.Symbols:
  // four decimals for segment 3 (currency), two for the rest.
  protected readonly float[] mult = { 100, 100, 100, 10000, 100, 100, 100, 100 };
  protected readonly string[] format = { "0.00", "0.00", "0.00", "0.0000", "0.00", "0.00", "0.00", "0.00" };

  public abstract string Value(int row);

  public virtual string Value(int row, int token) { return Value(row); }
  public virtual string Value(int row, int token, int oi) { return Value(row); }

  public virtual string Value(int row, string idxname) { return Value(row); }
 }
}
