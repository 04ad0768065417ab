/*
 * Shows a KeyRates control that fills the whole client area, under a title taken from the string
 * resources. The form closes when the Escape key is released. Accept returns true for every event
 * source.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using Core;

using Data;
#endregion

namespace Controls
{
    using Strings;
	public class FrmRBIRef : WSForm
	{
		private System.ComponentModel.IContainer components;

		#region Constructor region

		public FrmRBIRef()
		{
			InitializeComponent();

            this.Text = Strings.Menu.RBIRate;

            // The control is added after InitializeComponent, so the designer's fixed client size
            // only sets the starting size, and KeyRates follows later resizes.
            KeyRates kr = new KeyRates();
            kr.Dock = DockStyle.Fill;

            Controls.Add(kr);
		}
		#endregion

		#region IDisposable Members
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 166);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRBIRef";
            this.Text = "FrmRBIRef";
			this.ResumeLayout(false);

		}
		#endregion

		#region IViewWindow Members

		/// <summary>
		/// Returns true for any event source, so no event is ever turned away here.
		/// </summary>
		public override bool Accept(IEventSource eventSrc)
		{
			return true;
		}

		#endregion

        const int WM_KEYUP = 0x0101;
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // The form closes on key release rather than key press, so the WM_KEYUP check is
            // needed. The message still goes on to the base method afterwards.
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    this.Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }
	}
}
