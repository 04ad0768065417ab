/*
 * Hosts a ScripList control that is created, docked to fill and added only when the form loads,
 * and keeps the designer caption. A key-up with virtual-key code 27 closes the form, and Accept
 * answers true for any event source.
 */
namespace Controls
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using Core;
	
	public class FrmScripList : Core.WSForm
	{
		private System.ComponentModel.IContainer components = null;
		private const int WM_KEYUP  = 0x0101  ;
		
		public FrmScripList()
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
			this.Text = "All Stocks";
		}
		
		#endregion
		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad (e);
			ScripList ctl=new ScripList();
			ctl.Dock =DockStyle.Fill;
			base.Controls.Add(ctl);
		}
		
		/// <summary>
		/// This runs for keys sent to child controls too, so the form closes whichever control has
		/// focus, and the message is still passed on to the base handler.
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
		
		#region IEventSource Members
		
		public override bool Accept (IEventSource eventSrc)
		{
			return true;
		}
		
		#endregion
	}
}
