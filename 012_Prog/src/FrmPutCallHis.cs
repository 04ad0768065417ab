/*
 * Shows a PutCallHistory control for one numeric id and sets the window title from that id's
 * market name and ticker. SetText reads the id from the form's arguments. OnLoad then builds the
 * control with that id and docks it to fill the form. Releasing Escape closes the form.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Prog
{
	public class FrmPutCallHis : WSForm
	{
		private System.ComponentModel.IContainer components;

		public FrmPutCallHis()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (components != null)
                    components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Options History";
        }
		#endregion
        protected override void SetText()
        {
            base.SetText();
            
            // If Args is null or is not an object array, the id falls back to 0.
            object[] args = Args as object[];
            if( args == null)
            {
                _tok = 0;
                return;
            }
            // The first argument is converted to text and parsed. For example, "17" gives 17, and
            // text that is not a whole number sets _tok to 0.
            Int32.TryParse(Convert.ToString(args[0]), out _tok);
        }
	
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
            // The control is built with the id stored by SetText, which stays 0 if none was
            // parsed.
            _opthis = new PutCallHistory(_tok);
            Text = String.Concat("Options history ", Symbols.Symbols.MarketName(_tok), "-", Symbols.Symbols.Ticker(_tok));

            _opthis.Dock = DockStyle.Fill;
            this.Controls.Add(_opthis);            
		}

        /// <summary>
        /// Both Accept overloads return true for any argument or source.
        /// </summary>
        public override bool Accept( object args) 
        {
            return true;
        }

        public override bool Accept( IEventSource src)
        {
            return true;
        }

        const int WM_KEYUP = 0x0101;
        const int VK_ESCAPE = 0x1B;
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                // For key messages, WParam carries the virtual key code, and 0x1B is Escape. Base
                // preview processing still runs after Close.
                IntPtr vk = m.WParam;
                Int32 keycode = vk.ToInt32();
                if (keycode == VK_ESCAPE)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        private int _tok;
        PutCallHistory _opthis;
	}
}
