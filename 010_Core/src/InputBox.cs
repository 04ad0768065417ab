using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Modal prompt for one line of text. Typed characters are filtered by a regex chosen per Show
    /// overload, and input is capped at 45 characters.
    /// </summary>
    public sealed class InputBox : WSForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly System.ComponentModel.Container components;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label lblLabelText;
        private System.Windows.Forms.TextBox txtInput;
        /// <summary>
        /// Static, so it is shared by every open InputBox. Each Show call sets it before creating
        /// its dialog, and the key filter reads it on every keystroke.
        /// </summary>
        static bool IsAllowSpecialchar;

        private InputBox()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            cmdOK.Text = UsefulTools.GetString(174);
            cmdCancel.Text = UsefulTools.GetString(261);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Allows the programmer to show an input box with a chosen prompt and a chosen title, as 
        /// well as choosing contents for the text area.
        /// </summary>
        /// <param name="Title">
        /// The caption of the input box
        /// </param>
        /// <param name="DisplayText">
        /// The text to prompt the user with. This is displayed inside the input box itself.
        /// </param>
        /// <param name="InitialString">
        /// Inserted at the start of the text area. If you choose an empty string, the text area 
        /// will be blank when the box is shown.
        /// </param>
        /// <returns>
        /// The trimmed contents of the text area when the user clicked the OK button; otherwise the initial string.
        /// </returns>
        public static string Show(string Title, string DisplayText, string InitialString)
        {
            string sReturn = "";
            // The plain-text prompt uses the stricter pattern. The password overload sets this to
            // true instead.
            IsAllowSpecialchar = false;

            InputBox ib = new InputBox();
            ib.Text = Title;
            ib.lblLabelText.Text = DisplayText;
            ib.txtInput.Text = InitialString;

            // OK and Cancel carry DialogResult values, and Enter and Esc map to them through
            // AcceptButton and CancelButton. Closing the window any other way also lands in the
            // else branch.
            if (ib.ShowDialog() == DialogResult.OK)
            {
                sReturn = ib.txtInput.Text ?? "";
                // Only an accepted value is trimmed. On cancel the caller gets InitialString back
                // unchanged, even if it is null.
                sReturn = sReturn.Trim();
            }
            else
            {
                sReturn = InitialString;
            }
            return sReturn;
        }
        /// <summary>
        /// Allows the programmer to show an input box with a chosen prompt and a chosen title, as 
        /// well as choosing contents for the text area.
        /// </summary>
        /// <param name="isPassword">
        /// If true, the text input is masked.
        /// </param>
        /// <param name="Title">
        /// The caption of the input box
        /// </param>
        /// <param name="DisplayText">
        /// The text to prompt the user with. This is displayed inside the input box itself.
        /// </param>
        /// <param name="InitialString">
        /// Inserted at the start of the text area. If you choose an empty string, the text area 
        /// will be blank when the box is shown.
        /// </param>
        /// <returns>
        /// The trimmed contents of the text area when the user clicked the OK button; otherwise the initial string.
        /// </returns>
        public static string Show(bool isPassword, string Title, string DisplayText, string InitialString)
        {
            string sReturn = "";
            InputBox ib;
            IsAllowSpecialchar = true;

            ib = new InputBox();
            if (isPassword)
            {
                // Masks only the display. The returned string is still the plain typed text.
                ib.txtInput.PasswordChar = '*';
            }
            ib.Text = Title;
            ib.lblLabelText.Text = DisplayText;
            ib.txtInput.Text = InitialString;
            if (ib.ShowDialog() == DialogResult.OK)
            {
                sReturn = ib.txtInput.Text ?? "";
                sReturn = sReturn.Trim();
            }
            else
            {
                sReturn = InitialString;
            }
            return sReturn;
        }

        /// <summary>
        /// Puts the caret back in the text box each time the dialog gains focus, so typing can
        /// start without a click.
        /// </summary>
        private void InputBox_Activated(object sender, EventArgs e)
        {
            txtInput.Focus();
        }
        private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) is always let through, whatever the pattern. Without this,
            // editing would be blocked under a pattern that rejects control characters.
            if (e.KeyChar == 8)
            {
                return;
            }
            Char ch=e.KeyChar;
            if (!IsAlphaNumeric(ch.ToString()))
            {
                // Marking the key handled drops the character before it reaches the text box.
                // Pasted text does not pass through this handler.
                e.Handled = true;
            }
        }
        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete ||
                e.KeyCode == Keys.End || e.KeyCode == Keys.Home ||
                e.KeyCode == Keys.Down || e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Right || e.KeyCode == Keys.Left ||
                e.KeyCode == Keys.Delete)
                Console.WriteLine(UsefulTools.GetString(20785));
        }
        private bool IsAlphaNumeric(string textToValidate)
        {
            System.Text.RegularExpressions.Regex result = null;
            if (IsAllowSpecialchar)
            {
                result = new System.Text.RegularExpressions.Regex(UsefulTools.GetString(20800));
            }
            else
            {
                result = new System.Text.RegularExpressions.Regex(UsefulTools.GetString(20835));
            }
            // The pattern describes disallowed characters, so a match means reject. Trim turns
            // whitespace into an empty string, so a typed space is judged as an empty string.
            return !result.IsMatch(textToValidate.Trim());
        }

        private void InitializeComponent()
        {
            this.lblLabelText = new Core.CLabel();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblLabelText
            // 
            this.lblLabelText.Location = new System.Drawing.Point(8, 13);
            this.lblLabelText.Name = UsefulTools.GetString(20850);
            this.lblLabelText.Size = new System.Drawing.Size(328, 40);
            this.lblLabelText.TabIndex = 0;
            this.lblLabelText.Text = UsefulTools.GetString(20875);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Font = new System.Drawing.Font(UsefulTools.GetString(184), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOK.Location = new System.Drawing.Point(360, 8);
            this.cmdOK.Name = UsefulTools.GetString(20896);
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 1;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Font = new System.Drawing.Font(UsefulTools.GetString(184), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.Location = new System.Drawing.Point(360, 40);
            this.cmdCancel.Name = UsefulTools.GetString(20907);
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(8, 72);
            this.txtInput.MaxLength = 45;
            this.txtInput.Name = UsefulTools.GetString(20926);
            this.txtInput.Size = new System.Drawing.Size(427, 20);
            this.txtInput.TabIndex = 3;
            this.txtInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInput_KeyDown);
            this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInput_KeyPress);
            // 
            // InputBox
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(442, 111);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblLabelText);
            this.Font = new System.Drawing.Font(UsefulTools.GetString(184), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = UsefulTools.GetString(20943);
            this.ShowInTaskbar = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = UsefulTools.GetString(20943);
            this.Activated += new System.EventHandler(this.InputBox_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
