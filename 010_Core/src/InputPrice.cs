/*
 * Gives a text box for entering a price. Construction sets up an error provider, a 10-character
 * limit, right alignment and a text-change handler. Key filtering works in two steps: OnKeyDown
 * checks the key code and sets a flag that OnKeyPress reads for the same keystroke, swallowing the
 * character when it is set. On losing focus, a blank or zero value shows an error unless zero is
 * allowed. Price reads the text as a double.
 */
using System;
using System.Windows.Forms;

namespace Core
{
	public partial class InputPrice : TextBox
	{
		/// <summary>
		/// Set by OnKeyDown and read by OnKeyPress, which runs after it for the same keystroke.
		/// </summary>
		bool nonNumber;
		/// <summary>
		/// When false, a blank or zero value shows an error on losing focus; the parameterless
		/// constructor sets it to true.
		/// </summary>
		bool allowZero;
		ErrorProvider epPrice = null;

		public InputPrice()
		{
			allowZero = true;
			Init();
		}

		public InputPrice(bool isZero)
		{
			allowZero = isZero;
			Init();
		}

		/// <summary>
		/// The text alignment, under the name the chart dialogs set.
		/// </summary>
		public HorizontalAlignment HorizontalAlignment
		{
			get { return TextAlign; }
			set { TextAlign = value; }
		}

		/// <summary>
		/// The most characters the box takes.
		/// </summary>
		public int MaxInput
		{
			get { return MaxLength; }
			set { MaxLength = value; }
		}

		#region Event Handler

		private void InputPrice_TextChanged(object sender, EventArgs e)
		{
			// After replacing the text, the caret is moved to the end so typing carries on after
			// the last character.
			if (Text.Contains(StoreHelper.Decrypt(20068)))
			{
				string ctrlText = Text.Replace(StoreHelper.Decrypt(20097), StoreHelper.Decrypt(20126));
				Text = ctrlText;
				SelectionStart = ctrlText.Length;
			}
		}

		#endregion

		private void Init()
		{
			epPrice = new ErrorProvider();
			epPrice.BlinkRate = 500;
			epPrice.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

			MaxLength = 10;

			TextAlign = HorizontalAlignment.Right;

			TextChanged += new EventHandler(InputPrice_TextChanged);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			if (Enabled == false)
			{
				// A disabled box drops any error marker it was showing.
				epPrice.SetError(this, "");
			}

			base.OnEnabledChanged(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			bool isError = false;

			// Price is also 0 when the text does not parse, so "abc" counts as zero and shows the
			// error when zero is not allowed.
			if (Text.Trim() == "" || Price == 0)
			{
				if (allowZero == false)
				{
					isError = true;
					epPrice.SetError(this, Strings.Strings.Get(StoreHelper.Decrypt(20131)));
				}
			}

			if (isError == false)
			{
				epPrice.SetError(this, "");
			}

			base.OnLostFocus(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			// Selecting everything on focus lets the first keystroke replace the whole value.
			this.SelectAll();

			base.OnGotFocus(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			nonNumber = false;

			// Allowed keys are the top-row digits (48–57), the keypad digits (96–105), Backspace,
			// the period and decimal keys (190, 110) and the minus and subtract keys (189, 109);
			// any other key sets the flag.
			if (e.KeyValue < 48 || e.KeyValue > 57)
			{
				if (e.KeyValue < 96 || e.KeyValue > 105)
				{
					if (e.KeyCode != Keys.Back)
					{
						if (e.KeyValue != 190)
						{
							if (e.KeyValue != 189)
							{
								if (e.KeyValue != 110)
								{
									if (e.KeyValue != 109)
									{
										nonNumber = true;
									}
								}
							}
						}
					}
				}
			}

			base.OnKeyDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (nonNumber == true)
			{
				e.Handled = true;
			}

			if (e.KeyChar == '.')
			{
				if (e.KeyChar == '-')
				{
					if (Text.Contains(StoreHelper.Decrypt(9075)))
					{
						if (Text.Contains(StoreHelper.Decrypt(9078)))
						{
							e.Handled = true;
						}
					}
				}
			}

			base.OnKeyPress(e);
		}

		public double Price
		{
			get
			{
				double ret = 0;

				// If parsing with the current culture fails, the result is 0, so "12.5" gives 12.5
				// and "" gives 0.
				bool result = Double.TryParse(this.Text, out ret);

				return ret;
			}
		}
	}
}
