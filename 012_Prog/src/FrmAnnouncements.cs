/*
 * Shows an Ann view inside this form. SetText reads a numeric token from the form's Args, and
 * OnLoad then picks one of two resource strings and builds Ann with that token or with no
 * arguments, before docking it to fill the form. Key previews watch for Escape on key-up, and
 * Accept takes any argument.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Anns;
using Core;
using Strings;


namespace Prog {
	public class FrmAnnouncements : WSForm {
		private const int WM_KEYUP=0x101;
		private int token;
		public FrmAnnouncements():base(){}
		protected override void OnLoad(EventArgs e){
			base.OnLoad(e);
			Ann ann;
			// Only SetText assigns token, so it stays zero and the no-token branch runs unless
			// SetText ran with non-null Args first.
			if(token>0){
				FormManagerPartitionSite.QuoteMenuItem(this, Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(51828)));
				ann=new Ann(token);
			} else {
				FormManagerPartitionSite.QuoteMenuItem(this, Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(2251)));
				ann=new Ann();
			}
			ActivityServicePartitionSite.QuoteMenuItem(ann, DockStyle.Fill);
			TreeNodeInvokerPartitionSite.QuoteMenuItem(ActionPartitionSite.QuoteMenuItem(this), ann);
		}
		public override bool Accept(object args){
			return(true);
		}
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m){
			if(StreamTablePartitionSite.QuoteMenuItem(ref m)==WM_KEYUP){
				var code=GroupLayoutPartitionSite.QuoteMenuItem(ref m);
				if(DiskStackPartitionSite.QuoteMenuItem(ref code)==(int)System.Windows.Forms.Keys.Escape){OutlineTypePartitionSite.QuoteMenuItem(this);}
			}
			return(base.ProcessKeyPreview(ref m));
		}
		protected override void SetText(){
			var args=base.Args;
			if(args!=null){
				bool ok=SymbolSetPartitionSite.QuoteMenuItem(MethodManagerPartitionSite.QuoteMenuItem(base.Args),out token);
			}
		}
		private void InitializeComponent(){
			ImageLoaderPartitionSite.QuoteMenuItem(this);
			AddinOptionsPartitionSite.QuoteMenuItem(this, new Size(734,274));
			VectorInfoPartitionSite.CheckAssembly(this, MenuItemDesignerPartitionSite.QuoteMenuItem(51865));
			FormLoaderPartitionSite.QuoteMenuItem(this, false);
		}
	}
}
