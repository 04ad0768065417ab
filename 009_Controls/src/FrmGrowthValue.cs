/*
 * Shows a GrowthValue control in a WSForm. When the form loads, the control is created, docked to
 * fill the form and added, and the caption is replaced by a localized string at the same moment.
 * Releasing the key with virtual-key code 27 closes the form.
 */
namespace Controls
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using Core;
	
	public class FrmGrowthValue : Core.WSForm
	{
		private System.ComponentModel.IContainer components = null;
		private const int WM_KEYUP  = 0x0101  ;
		
		public FrmGrowthValue()
		{
			InitializeComponent();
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
		
		#region Windows Forms Designe
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "Growth Value";
		}
		
		#endregion
		
		public override bool Accept(IEventSource eventSrc)
		{
		      return true;
		}
		
		/// <summary>
		/// Closing on key-up inside the preview catches the key even when a child control has
		/// focus, and the message still goes on to the base handler.
		/// </summary>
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
		
		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad (e);
			GrowthValue ctl=new GrowthValue ();
			ctl.Dock =DockStyle.Fill;
			this.Text=Strings.Strings.Get("1557");
			base.Controls.Add(ctl);
			
		}
	}
}
