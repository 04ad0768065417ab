/*
 * A right-aligned text box for an interest rate that filters keystrokes to digits, a decimal point
 * and Backspace, selects all its text on focus, and flags a zero rate through an ErrorProvider
 * when it loses focus. OnKeyDown sorts each key into the nonnumber flag, and OnKeyPress, which
 * follows for the same keystroke, uses that flag to swallow the character.
 */
using System;
using System.Windows.Forms;



namespace Core
{
    public class InputInterestRate : TextBox
    {
        #region nested Vars
        /// <summary>
        /// Set by OnKeyDown and read by the OnKeyPress that follows for the same key; true means
        /// the character is dropped.
        /// </summary>
        bool nonnumber;
        ErrorProvider eprice;
        bool _canShowError = true;
        #endregion

        #region ctor

        public InputInterestRate()
        {

            Initmethod();

        }
        #endregion
        void Initmethod()
        {
            eprice = new ErrorProvider();
            eprice.BlinkRate = 500;
            eprice.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

            this.MaxLength = 10;

            this.TextAlign = HorizontalAlignment.Right;
            this.TextChanged += new EventHandler(InputPrice_TextChanged);

        }

        /// <summary>
        /// Only inside PaymentsAddEditScreen, the text is overwritten from the parent's property
        /// named by ResourcesIDs.TextBoxName, with the caret put at the end. Setting base.Text
        /// raises TextChanged again. While the box has no parent, the text is left as it is.
        /// </summary>
        void InputPrice_TextChanged(object sender, EventArgs e)
        {
            if (this.Parent != null && this.Parent.GetType() == typeof(Core.Table.PaymentsAddEditScreen))
            {
                String s = this.Parent.GetType().GetProperty(ResourcesIDs.TextBoxName).GetValue(this.Parent, null) as String;
                base.Text = s;
                this.Select(s.Length, 0);
            }
        }
        public void ClearError()
        {
            eprice.SetError(this, "");
        }
        public bool CanShowError
        {
            get { return _canShowError; }
            set { _canShowError = value; }
        }
        /// <summary>
        /// LostFocus = validation time
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            if (!_canShowError)
                return;
            bool errorShown = false;
            // Only a rate that reads as zero shows the error; any other value clears an earlier
            // error.
            if (this.Price == 0)
            {
                errorShown = true;
                eprice.SetError(this, "Please Enter Interest Rate");
            }
            if (!errorShown)
                eprice.SetError(this, "");
            base.OnLostFocus(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Selecting everything on focus lets the first keystroke replace the old rate.
            this.SelectAll();
            base.OnGotFocus(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Shift excludes the top-row digits, so Shift+5 is not taken as 5; other modifiers
            // such as Control still pass.
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && e.Modifiers != Keys.Shift)
            {
                nonnumber = false;
            }
            else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9 && e.Modifiers != Keys.Shift)
            {
                nonnumber = false;
            }
            else if (e.KeyCode == Keys.Back)
            {
                nonnumber = false;
            }
            else if (e.KeyCode == Keys.Decimal && e.Modifiers != Keys.Shift)
            {
                nonnumber = false;
            }
            else if (e.KeyCode == Keys.OemPeriod && e.Modifiers != Keys.Shift)
            {
                nonnumber = false;
            }
            else
            {
                // Any other key, including letters, Space and Shift+digit, marks the coming
                // character as one to drop.
                nonnumber = true;
            }
            base.OnKeyDown(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // In a RacingSheet the decimal point is refused, so only whole numbers can be
                // typed there.
                if (this.Parent.GetType() == typeof(Core.Table.RacingSheet))
                {
                    e.Handled = true;
                }
            }
            if (nonnumber)
                e.Handled = true;

            // Backspace (character 8) is always let through, whatever the flag says.
            if (e.KeyChar == 8)
                e.Handled = false;

            base.OnKeyPress(e);
        }
        public double Price
        {
            get
            {
                double d; bool b = ConvertToX.IsParseDouble(this.Text, out d);
                return d;
            }
        }
    }
}
