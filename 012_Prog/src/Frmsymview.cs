/*
 * Shows one market symbol in a WSForm window. SetText takes an integer token from Args, and OnLoad
 * uses that token to build a caption from the symbol's market name and name. OnLoad also uses it
 * to create a SymbolView that fills the form. As in FrmTrendScan, releasing key code 27 (Escape)
 * triggers a helper call on the form, and Dispose releases the component container made in
 * InitializeComponent.
 */
namespace Prog
{
    public class Frmsymview:Core.WSForm
    {
        private const System.Int32 WM_KEYUP=0x0101;
        Prog.WorkSpaces.SymbolView SYMVW;
        /// <summary>
        /// Stays 0 when Args is null, so OnLoad then looks up token 0.
        /// </summary>
        System.Int32 token;
        System.ComponentModel.IContainer components;
        public Frmsymview()
        {
            InitializeComponent();
        }
        protected override System.Boolean ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (StreamTablePartitionSite.QuoteMenuItem(ref m) == WM_KEYUP)
            {
                System.IntPtr wParam = GroupLayoutPartitionSite.QuoteMenuItem(ref m);
                if (DiskStackPartitionSite.QuoteMenuItem(ref wParam) == 27)
                {
                    OutlineTypePartitionSite.QuoteMenuItem(this);
                }
            }
            return base.ProcessKeyPreview(ref m);            
        }        
        public override System.Boolean Accept(System.Object args)
        {
            return true;
        }
        protected override void SetText()
        {
            System.Object args=Args;
            if(args!=null)
            {
                // Unboxing cast: Args must be a boxed Int32, and anything else throws
                // InvalidCastException here.
                token=(System.Int32)args;
            }            
        }
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // The caption is joined from five parts in this order: a localized heading, a table
            // string, the market name, another table string, and the symbol name.
            System.String title=StreamLoaderPartitionSite.QuoteMenuItem(new System.String[]{(Strings.Strings.Get( MenuItemDesignerPartitionSite.QuoteMenuItem(12935)))
            ,MenuItemDesignerPartitionSite.QuoteMenuItem(9679)
            ,Symbols.Symbols.MarketName(token)
            ,MenuItemDesignerPartitionSite.QuoteMenuItem(12032)
            ,Symbols.Symbols.Name(token)});
            FormManagerPartitionSite.QuoteMenuItem(this,title);
            // The view is built from the same token as the caption, so title and content describe
            // the same symbol.
            SYMVW= new Prog.WorkSpaces.SymbolView(token);
            ActivityServicePartitionSite.QuoteMenuItem(SYMVW,System.Windows.Forms.DockStyle.Fill);
            TreeNodeInvokerPartitionSite.QuoteMenuItem(ActionPartitionSite.QuoteMenuItem(this),SYMVW);
        }
        protected override void Dispose(System.Boolean disposing)
        {
            if(disposing)
            {
                if(components!=null)
                {
                    PathSetPartitionSite.QuoteMenuItem(components);
                }
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            components=ConnectionAttributePartitionSite.QuoteMenuItem();
            StubPartitionSite.QuoteMenuItem(this,System.Windows.Forms.AutoScaleMode.Font);
            FormManagerPartitionSite.QuoteMenuItem(this,MenuItemDesignerPartitionSite.QuoteMenuItem(12950));
        }
    }
}
