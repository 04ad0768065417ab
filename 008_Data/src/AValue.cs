namespace Data
{
 /// <summary>
 /// Base for per-row display values; overloads default to the single-row form, so subclasses
 /// override only what they use.
 /// </summary>
 public abstract class AValue {
  protected readonly float[] mult;
  protected readonly string[] format;

  public abstract string Value(int row);

  public virtual string Value(int row, int token) { return Value(row); }
  public virtual string Value(int row, int token, int oi) { return Value(row); }

  public virtual string Value(int row, string idxname) { return Value(row); }
 }
}
