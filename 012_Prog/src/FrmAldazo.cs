using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Prog
{
	public class FrmAldazo : Core.WSForm
	{
		

		private System.ComponentModel.IContainer components;
		private Aldazo GDA;
		private System.Data.DataTable dt;

		public FrmAldazo()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		/// 
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FrmTWCHART
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ShowInTaskbar = false;
			this.Name = "FrmTWChart";
			this.Text = "FrmTWChart";
			this.ResumeLayout(false);

		}
		#endregion

		public override bool Accept(object args)
		{
			return true;
		}
		/// <summary>
		/// Args is expected to be a DataTable; any other type leaves dt null, and that null is
		/// passed to the Aldazo control.
		/// </summary>
		protected override void SetText()
		{
			base.SetText();
			this.dt = this.Args as System.Data.DataTable;
		}

		/// <summary>
		/// base.OnLoad is not called, so handlers attached to the Load event never run for this
		/// form.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			this.Text = Strings.Strings.Get("AldaZo");
			GDA = new Aldazo(this.dt);
			GDA.Dock = DockStyle.Fill;
			this.Controls.Add(GDA);
		}
	}
}
