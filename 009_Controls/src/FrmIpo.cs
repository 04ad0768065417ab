/*
 * Hosts an Ipo control in a WSForm, built in the constructor: the control fills the form, the
 * caption is a localized string, and a key-up with virtual-key code 27 closes the form. Both
 * Accept overloads answer true for any argument.
 */
namespace Controls
{
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using Core;
	
	public class FrmIpo : Core.WSForm
	{
		private const int WM_KEYUP  = 0x0101  ;
		private System.ComponentModel.IContainer components = null;
		Ipo IPO= null;
		public FrmIpo()
		{
			InitializeComponent();
			// This is set after InitializeComponent, so it replaces the designer caption.
			this.Text = (Strings.Strings.Get("1143"));
			IPO = new Ipo ();
			IPO .Dock = System.Windows.Forms.DockStyle.Fill;
			base.Controls.Add(IPO);
        }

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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "IPO Center";
		}
		
		public override bool Accept(IEventSource eventSrc)
		{
		      return true;
		}

		public override bool Accept (object args)
		{
			return true;
		}
		
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if(m.Msg==WM_KEYUP)
			{
				if(m.WParam.ToInt32()==27)
				{
					Close();
				}
			}
			return base.ProcessKeyPreview (ref m);
		}
		
		
	}
}
