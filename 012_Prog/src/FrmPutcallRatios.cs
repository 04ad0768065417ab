/*
 * Shows a PutcallRatio control that is built once in the constructor and fills the whole form, and
 * closes the form when Escape is released.
 */
using System.Windows.Forms;
using Core;

namespace Prog
{

	public class FrmPutcallRatios : Core.WSForm
	{

		private const int WM_KEYUP = 0x0101;
		private readonly PutcallRatio SDA;

		private System.ComponentModel.IContainer components;

		public FrmPutcallRatios()
		{
            InitializeComponent();
            // Set after InitializeComponent, so this title replaces the one assigned there.
            this.Text = Strings.Strings.Get(87808);
            SDA = new PutcallRatio(true, false);
            SDA.Dock = DockStyle.Fill;
            this.Controls.Add(SDA);
		}

		public override bool Accept(object args)
		{
			return true;
		}
		
		/// <summary>
		/// Accepts any event source as well as any argument.
		/// </summary>
		public override bool Accept(IEventSource src)
		{
		    return true;
		}
		/// <summary>
		/// Escape closes the form, and every message is still passed on to the base handler.
		/// </summary>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
		    if (m.Msg == WM_KEYUP) {
		        int key = m.WParam.ToInt32();
		        if (key == (int)System.Windows.Forms.Keys.Escape) {
		            this.Close();
		        }
		    }
		    return base.ProcessKeyPreview(ref m);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if ((components != null))
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = Strings.Strings.Get(55566);
		}
	}
   
}
