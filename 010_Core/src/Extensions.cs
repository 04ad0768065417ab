using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Small conversions and helpers the windows call on strings, numbers, lists and controls.
    /// Text from the feed and the files is read with the invariant culture; group separators
    /// (commas) in it are ignored. A text that is not a number reads as 0 (or the given default).
    /// </summary>
    public static class Extensions
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        #region string to number

        private static string Clean(string s)
        {
            return s == null ? "" : s.Replace(",", "").Trim();
        }

        private static double Number(string s)
        {
            double d;
            return double.TryParse(Clean(s), NumberStyles.Float, Inv, out d) ? d : 0;
        }

        /// <summary>
        /// The number as the single-precision value the return tables keep.
        /// </summary>
        public static float DoubleTryParse(this string s)
        {
            return (float)Number(s);
        }

        public static bool ParseDouble(this string s, out double value)
        {
            return double.TryParse(Clean(s), NumberStyles.Float, Inv, out value);
        }

        public static bool ToDouble(this string s, out double value)
        {
            return ParseDouble(s, out value);
        }

        public static double ToDouble(this string s)
        {
            return Number(s);
        }

        public static double ToDouble(this double d)
        {
            return d;
        }

        public static double ConvertToDouble(this string s)
        {
            return Number(s);
        }

        public static double DataToDouble(this string s)
        {
            return Number(s);
        }

        public static long DataToLong(this string s)
        {
            long l;
            if (long.TryParse(Clean(s), NumberStyles.Integer, Inv, out l)) return l;
            return (long)Number(s);
        }

        public static float To_Float(this string s)
        {
            return (float)Number(s);
        }

        public static bool To_Float(this string s, out double value)
        {
            return ParseDouble(s, out value);
        }

        public static bool ToInteger(this string s, out int value)
        {
            return int.TryParse(Clean(s), NumberStyles.Integer, Inv, out value);
        }

        public static int ToInteger(this string s, int defaultValue)
        {
            int i;
            return ToInteger(s, out i) ? i : defaultValue;
        }

        public static int ToInteger(this string s)
        {
            return ToInteger(s, 0);
        }

        public static int ToInt(this string s)
        {
            return ToInteger(s, 0);
        }

        public static bool ToInt(this string s, out int value)
        {
            return ToInteger(s, out value);
        }

        public static int Int(this string s)
        {
            return ToInteger(s, 0);
        }

        public static bool ParseInt(this string s, out int value)
        {
            return ToInteger(s, out value);
        }

        public static int AsInt32(this string s)
        {
            return ToInteger(s, 0);
        }

        /// <summary>
        /// "True"/"False" in any case, or a number (non-zero is true); anything else is false.
        /// </summary>
        public static bool ToBoolean(this string s)
        {
            string t = s == null ? "" : s.Trim();
            bool b;
            if (bool.TryParse(t, out b)) return b;
            double d;
            return double.TryParse(t, NumberStyles.Float, Inv, out d) && d != 0;
        }

        public static bool ExTryParse(this string s)
        {
            return ToBoolean(s);
        }

        /// <summary>
        /// The text converted to T (bool as in ToBoolean); default(T) when it does not convert.
        /// </summary>
        public static T As<T>(this string s)
        {
            if (typeof(T) == typeof(bool)) return (T)(object)ToBoolean(s);
            if (typeof(T) == typeof(string)) return (T)(object)(s ?? "");
            try
            {
                return (T)Convert.ChangeType(Clean(s), typeof(T), Inv);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        #endregion

        #region string

        /// <summary>
        /// Substring that stays inside the text: a start or length past its end is cut short.
        /// </summary>
        public static string SubstringEx(this string s, int start, int length)
        {
            if (string.IsNullOrEmpty(s) || start >= s.Length || length <= 0) return "";
            if (start < 0) start = 0;
            return s.Substring(start, Math.Min(length, s.Length - start));
        }

        /// <summary>
        /// True for null, empty or white space only.
        /// </summary>
        public static bool IsEmpty(this string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }

        public static int Len(this string s)
        {
            return s == null ? 0 : s.Length;
        }

        public static bool Includes(this string s, string part)
        {
            return s != null && part != null && s.Contains(part);
        }

        public static bool EqualsIgnoreCase(this string s, string other)
        {
            return string.Equals(s, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Compares with the text the Strings table holds under the number.
        /// </summary>
        public static bool EqualsIgnoreCase(this string s, int stringKey)
        {
            return EqualsIgnoreCase(s, Strings.Strings.Get(stringKey.ToString(Inv)));
        }

        /// <summary>
        /// Runs of white space become one space, and the ends are trimmed.
        /// </summary>
        public static string DuplicateSpace(this string s)
        {
            return s == null ? "" : Regex.Replace(s, @"\s+", " ").Trim();
        }

        /// <summary>
        /// The typed text as a regular expression: '*' matches any run of characters and '?' any
        /// one character; everything else matches itself.
        /// </summary>
        public static string WildCard(this string s)
        {
            return Regex.Escape(s ?? "").Replace(@"\*", ".*").Replace(@"\?", ".");
        }

        /// <summary>
        /// The address with its spaces and other characters escaped (UTF-8) for a request.
        /// </summary>
        public static string U8G(this string url)
        {
            return Uri.EscapeUriString(url ?? "");
        }

        public static string f(this string format, params object[] args)
        {
            return string.Format(format ?? "", args);
        }

        public static string ToNString(this object o)
        {
            return o == null || o == DBNull.Value ? "" : o.ToString();
        }

        #endregion

        #region number to text

        private static string Num(string s, Func<double, string> fmt)
        {
            double d;
            return ParseDouble(s, out d) ? fmt(d) : (s ?? "");
        }

        // ToString_V: the value with group separators and at most two decimals.
        private static string V(double d) { return d.ToString("#,##0.##", Inv); }
        public static string ToString_V(this double d) { return V(d); }
        public static string ToString_V(this float d) { return V(d); }
        public static string ToString_V(this decimal d) { return V((double)d); }
        public static string ToString_V(this long d) { return V(d); }
        public static string ToString_V(this int d) { return V(d); }
        public static string ToString_V(this string s) { return Num(s, V); }
        /// <summary>A number as ToString_V shows it; anything else as its text.</summary>
        public static string ToString_V(this object o)
        {
            if (o is double || o is float || o is decimal || o is long || o is int || o is short)
                return V(Convert.ToDouble(o, Inv));
            return ToNString(o);
        }

        // ToString_N0W: whole number with group separators.
        private static string N0W(double d) { return d.ToString("#,##0", Inv); }
        public static string ToString_N0W(this double d) { return N0W(d); }
        public static string ToString_N0W(this float d) { return N0W(d); }
        public static string ToString_N0W(this decimal d) { return N0W((double)d); }
        public static string ToString_N0W(this long d) { return N0W(d); }
        public static string ToString_N0W(this int d) { return N0W(d); }
        public static string ToString_N0W(this string s) { return Num(s, N0W); }

        // ToString_N2NW: two decimals, no group separators.
        private static string N2NW(double d) { return d.ToString("0.00", Inv); }
        public static string ToString_N2NW(this double d) { return N2NW(d); }
        public static string ToString_N2NW(this float d) { return N2NW(d); }
        public static string ToString_N2NW(this decimal d) { return N2NW((double)d); }
        public static string ToString_N2NW(this long d) { return N2NW(d); }
        public static string ToString_N2NW(this int d) { return N2NW(d); }
        public static string ToString_N2NW(this string s) { return Num(s, N2NW); }

        // ToString_N4: four decimals with group separators.
        private static string N4(double d) { return d.ToString("#,##0.0000", Inv); }
        public static string ToString_N4(this double d) { return N4(d); }
        public static string ToString_N4(this float d) { return N4(d); }
        public static string ToString_N4(this long d) { return N4(d); }
        public static string ToString_N4(this int d) { return N4(d); }

        /// <summary>
        /// One decimal, never in exponent form, grouped the Indian way (12,34,567.8).
        /// </summary>
        private static string In1(double d)
        {
            string s = Math.Abs(d).ToString("0.0", Inv);
            int dot = s.IndexOf('.');
            string whole = s.Substring(0, dot);
            StringBuilder sb = new StringBuilder();
            if (whole.Length > 3)
            {
                string head = whole.Substring(0, whole.Length - 3);
                for (int i = 0; i < head.Length; i++)
                {
                    if (i > 0 && (head.Length - i) % 2 == 0) sb.Append(',');
                    sb.Append(head[i]);
                }
                sb.Append(',').Append(whole.Substring(whole.Length - 3));
            }
            else sb.Append(whole);
            sb.Append(s.Substring(dot));
            return (d < 0 && s.Trim('0', '.').Length > 0 ? "-" : "") + sb;
        }
        public static string To_1f_NoE_IN(this double d) { return In1(d); }
        public static string To_1f_NoE_IN(this float d) { return In1(d); }
        public static string To_1f_NoE_IN(this long d) { return In1(d); }
        public static string To_1f_NoE_IN(this int d) { return In1(d); }
        public static string To_1f_NoE_IN(this string s) { return Num(s, In1); }

        public static string ToStr(this double d, string format) { return d.ToString(format, Inv); }
        public static string ToStr(this float d, string format) { return d.ToString(format, Inv); }
        public static string ToStrD(this double d, string format) { return d.ToString(format, Inv); }
        public static string ToStrD(this float d, string format) { return d.ToString(format, Inv); }
        public static string ToStringByFormat(this double d, string format) { return d.ToString(format, Inv); }
        public static string ToStringByFormat(this float d, string format) { return d.ToString(format, Inv); }

        /// <summary>
        /// The value rounded to the number of decimals shown.
        /// </summary>
        public static double Viewformate(this double d, int decimals)
        {
            return Math.Round(d, decimals);
        }

        /// <summary>
        /// A price with two decimals.
        /// </summary>
        public static string GetPrice(this float price)
        {
            return price.ToString("0.00", Inv);
        }

        public static string ToString_FMT(this DateTime dt, string format)
        {
            return dt.ToString(format, Inv);
        }

        /// <summary>
        /// "-" for a fall, "+" for a rise, "" for no change.
        /// </summary>
        public static string AsEvStatus(this double d) { return d < 0 ? "-" : d > 0 ? "+" : ""; }
        public static string AsEvStatus(this float d) { return AsEvStatus((double)d); }
        public static string AsEvStatus(this decimal d) { return AsEvStatus((double)d); }

        #endregion

        #region collections

        public static void ExForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            if (items == null || action == null) return;
            foreach (T item in items) action(item);
        }

        public static bool ContainsKey(this List<int> list, int token)
        {
            return list != null && list.Contains(token);
        }

        public static void QAdd<T>(this List<T> list, T item)
        {
            list.Add(item);
        }

        #endregion

        #region drawing and controls

        public static SolidBrush ToBrush(this Color c)
        {
            return new SolidBrush(c);
        }

        public static Pen ToPen(this Color c)
        {
            return new Pen(c);
        }

        /// <summary>
        /// Whether the grid can take a call posted to its thread (its window exists and lives).
        /// </summary>
        public static bool CheckInvoke(this DataGridView grid)
        {
            return grid != null && grid.IsHandleCreated && !grid.IsDisposed;
        }

        /// <summary>
        /// Removes every row.
        /// </summary>
        public static void Clear(this DataGridView grid)
        {
            if (grid == null) return;
            if (grid.DataSource != null) grid.DataSource = null;
            grid.Rows.Clear();
        }

        public static void DoRepaint(this DataGridView grid)
        {
            if (grid != null && !grid.IsDisposed) grid.Invalidate();
        }

        /// <summary>
        /// Text colour that reads on the theme's background: white on a dark theme, black on a
        /// light one.
        /// </summary>
        public static void SetForeColor(this ToolStrip ts)
        {
            if (ts == null) return;
            ts.ForeColor = Core.Table.Themes.Color1.GetBrightness() < 0.5f ? Color.White : Color.Black;
        }

        /// <summary>
        /// Puts a finished tool strip in the theme's colours.
        /// </summary>
        public static void Exec(this ToolStrip ts)
        {
            if (ts == null) return;
            ts.BackColor = Core.Table.Themes.Color1;
            SetForeColor(ts);
        }

        public static T TagAs<T>(this T item, object tag) where T : ToolStripItem
        {
            item.Tag = tag;
            return item;
        }

        public static string AsString(this TextBox box)
        {
            return box == null ? "" : box.Text;
        }

        /// <summary>
        /// The selected item's text ("" when none).
        /// </summary>
        public static string GetSelected(this ComboBox box)
        {
            if (box == null) return "";
            return box.SelectedItem != null ? box.SelectedItem.ToString() : box.Text ?? "";
        }

        /// <summary>
        /// Whether the selector is in use: enabled, with an item selected.
        /// </summary>
        public static bool AsBool(this ComboBox box)
        {
            return box != null && box.Enabled && box.SelectedIndex >= 0;
        }

        public static void SetText(this Control c, string text)
        {
            c.Text = text ?? "";
        }

        /// <summary>
        /// A copy of the image drawn at the given size.
        /// </summary>
        public static Bitmap Resize(this Image img, Size size)
        {
            return new Bitmap(img, size);
        }

        public static void Set(this TextBox box, string text) { box.Text = text ?? ""; }
        public static void Set(this CheckBox box, bool value) { box.Checked = value; }
        public static void Set(this RadioButton button, bool value) { button.Checked = value; }

        /// <summary>
        /// Selects the item at index; one out of range clears the selection.
        /// </summary>
        public static void Set(this ComboBox box, int index)
        {
            box.SelectedIndex = index >= 0 && index < box.Items.Count ? index : -1;
        }

        /// <summary>
        /// Shows the text the Strings table holds under the number.
        /// </summary>
        public static void Set(this Control c, int stringKey)
        {
            c.Text = Strings.Strings.Get(stringKey.ToString(Inv));
        }

        /// <summary>
        /// Enter in the box presses the form's accept button, without the error beep.
        /// </summary>
        public static void EnableEnterKey(this TextBox box)
        {
            box.KeyDown -= EnterKeyDown;
            box.KeyDown += EnterKeyDown;
        }

        private static void EnterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.SuppressKeyPress = true;
            Form form = ((Control)sender).FindForm();
            if (form != null && form.AcceptButton != null) form.AcceptButton.PerformClick();
        }

        /// <summary>
        /// The control's text without surrounding spaces.
        /// </summary>
        public static string GetControlValue(this Control owner, Control c)
        {
            return c == null ? "" : c.Text.Trim();
        }

        public static int msg(this System.Windows.Forms.Message m) { return m.Msg; }
        public static IntPtr wparam(this System.Windows.Forms.Message m) { return m.WParam; }
        public static int num(this IntPtr p) { return p.ToInt32(); }

        #endregion

        #region threads

        public static void SetThreadName(this Thread t, string name)
        {
            if (t.Name == null) t.Name = name;
        }

        /// <summary>
        /// A non-blocking thread does not keep the program alive at exit (a background thread).
        /// </summary>
        public static void SetAsNonblockingThread(this Thread t, bool nonBlocking)
        {
            t.IsBackground = nonBlocking;
        }

        #endregion

        #region windows and panels

        /// <summary>
        /// Gives a workspace panel or splitter a raised 3D edge, drawn over its own painting.
        /// </summary>
        public static void SetBevel(this Control c)
        {
            if (c == null) return;
            c.Paint += (s, e) => ControlPaint.DrawBorder3D(e.Graphics, ((Control)s).ClientRectangle, Border3DStyle.Raised);
            c.Invalidate();
        }

        /// <summary>
        /// Opens a free (not docked) window in front of the main frame, which owns it.
        /// </summary>
        public static void LaunchWindow(this Form form)
        {
            if (form == null) return;
            Form owner = AppFrame.AppForm;
            if (owner != null && owner != form && !owner.IsDisposed && !form.IsMdiChild)
                form.Show(owner);
            else
                form.Show();
        }

        #endregion
    }
}
