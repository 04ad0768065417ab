/*
 * Declares two plain data holders and a form that hosts a LiveScanner control. MmElement pairs a
 * caption with a numeric key, a colour and an optional token, and YearsData stores eight strings
 * exactly as given. FrmLiveScanner reads its launch argument in SetText, builds the scanner from
 * that value in OnLoad, and closes when Escape is released.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Core;
using Core.Table;
using Controls;
using SDlg;
using Data;
using Symbols;
using Strings;
using X.Pack;



namespace Prog{
	public class MmElement{
		public readonly string Caption;
		public Color color;
		public double key;
		public int token;
		public MmElement(string caption, double ki, Color c){
			Caption = caption;
			key = ki;
			color = c;
		}
		public MmElement(string caption, double ki, int tk, Color c){
			Caption = caption;
			key = ki;
			color = c;
			token = tk;
		}
		/// <summary>
		/// Joins caption and key with a comma. For example, caption "Open" with key 12.5 gives
		/// "Open,12.5"; the key is formatted with the current culture.
		/// </summary>
		public override string ToString(){ return Caption + @"," + key.ToString(); }
	}
	
	public class YearsData{
		public string d5h;
		public string d5l;
		public string m1h;
		public string m1l;
		public string m2h;
		public string m2l;
		public string w52h;
		public string w52l;
		
		public YearsData(string da5h, string da5l, string mo1h, string mo1l, string mo2h, string mo2l, string we52h, string we52l){
			d5h = da5h; d5l = da5l; m1h = mo1h;
			m1l = mo1l; m2h = mo2h; m2l = mo2l;
			w52h = we52h; w52l = we52l;
		}
	}
	
	public class FrmLiveScanner:WSForm{
		LiveScanner Ls;
		string selectedindex;
		public FrmLiveScanner(){ InitializeComponent(); }
		const int WM_KEYUP = 0x0101;
		
		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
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
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// FrmLiveScanner
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(248, 266);
			this.Name = "FrmLiveScanner";
			this.Text = "FrmLiveScanner";
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// ProcessKeyPreview
		/// method to close window on pressing escape key
		/// </summary>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
		    // WM_KEYUP is the Win32 key-released message and its WParam carries the virtual-key
		    // code. Escape closes the form, and the message still goes on to the base handler.
		    if (m.Msg == WM_KEYUP){
				var c = (System.Windows.Forms.Keys)m.WParam;
				switch (c)
				{
					case System.Windows.Forms.Keys.Escape: Close(); break;
				}
			}
			return base.ProcessKeyPreview(ref m);
		}
		
		protected override void OnLoad(EventArgs e){
			base.OnLoad(e);
			// An empty selectedindex builds the default scanner with the FrmRSScanner title; any
			// other value builds a scanner for that value with the FrmScanner title.
			if(string.IsNullOrEmpty(selectedindex)){ Ls = new LiveScanner(true); Text = Strings.Strings.Get("FrmRSScanner"); } 
			else{ Ls = new LiveScanner(selectedindex); Text = Strings.Strings.Get("FrmScanner"); }
			Ls.ToolBarVisible = false;
			Ls.Dock = DockStyle.Fill;
			Controls.Add(Ls);
		}
		
		protected override void SetText(){
			base.SetText();
			Object[] tmpArr = Args as Object[];
			// Null Args set selectedindex to empty, and an empty array leaves it null; OnLoad
			// treats both cases alike. Otherwise only the first element is used, through ToString.
			if(tmpArr == null){ selectedindex = ""; return; }
			if(tmpArr.Length < 1){ return; }
			selectedindex = tmpArr[0].ToString();
		}
		
		/// <summary>
		/// Any arguments are accepted.
		/// </summary>
		public override bool Accept(Object args){ return true; }
	} // end of FrmLiveScanner class
} // end of Prog namespace
