/*
 * Hosts a Stkinvest control, built in the constructor, that fills the form with its ToolBarVisible
 * flag set to false, under a localized caption that replaces the designer text. A key-up with
 * virtual-key code 27 closes the form, and Accept answers true for any object.
 */
namespace Controls
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	public class FrmStkinvest : Core.WSForm
	{
		private const int WM_KEYUP  = 0x0101  ;		
		
		private Stkinvest DDA= null;
		private System.ComponentModel.IContainer components = null;
		
		public FrmStkinvest()
		{
			InitializeComponent();
			this.Text= (Strings.Strings.Get("2445"));
			DDA = new Stkinvest();
			DDA.Dock = System.Windows.Forms.DockStyle.Fill;
			DDA.ToolBarVisible= false;
			base.Controls.Add(DDA);
		}
		
		public override bool Accept(object args)
		{
			return true;
		}
		
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == WM_KEYUP)
			{
				if (m.WParam.ToInt32() == 27)
				{
					this.Close();
				}
			}
			return base.ProcessKeyPreview(ref m);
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
			this.Text = "Stock Investor";
		}
		#endregion
	}
}
