/*
 * Hosts a trend scanner inside a WSForm window. SetText pulls an optional selection string from
 * the form's arguments. OnLoad then builds a FrmTrendScanner with or without that selection, hides
 * its toolbar, fills the form with it and sets a matching caption. While the form previews keys,
 * releasing key code 27 (Escape) triggers a helper call on the form itself.
 */
namespace Prog
{
    public class FrmTrendScan:Core.WSForm
    {
        private const System.Int32 WM_KEYUP=0x0101;
        /// <summary>
        /// Created in OnLoad, so it is null until the form has loaded.
        /// </summary>
        FrmTrendScanner TRS;
        /// <summary>
        /// Stays at its default null when the argument array yields a count below one; otherwise
        /// SetText gives it a value.
        /// </summary>
        System.String selectedindex;
        System.ComponentModel.IContainer components;
        public FrmTrendScan()
        {
            InitializeComponent();
        }
        protected override System.Boolean ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // Only key-up messages are inspected, and the message is always passed on to the base
            // class afterwards, whether or not the key matched.
            if(StreamTablePartitionSite.QuoteMenuItem(ref m)==WM_KEYUP)
            {
                System.IntPtr wParam=GroupLayoutPartitionSite.QuoteMenuItem(ref m);
                if(DiskStackPartitionSite.QuoteMenuItem(ref wParam)==27)
                {
                    OutlineTypePartitionSite.QuoteMenuItem(this);
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // The check on selectedindex chooses between two scanner constructors and two caption
            // strings; both branches end in the same docking steps below.
            if(WindowInfoPartitionSite.QuoteMenuItem(selectedindex))
            {
                TRS= new FrmTrendScanner(true);
                FormManagerPartitionSite.QuoteMenuItem(this,Strings.Strings.Get( MenuItemDesignerPartitionSite.QuoteMenuItem(1699)));
            }
            else
            {
                TRS= new FrmTrendScanner(true,selectedindex);
                FormManagerPartitionSite.QuoteMenuItem(this,Strings.Strings.Get( MenuItemDesignerPartitionSite.QuoteMenuItem(12881)));
            }
            TRS.ToolBarVisible=false;
            ActivityServicePartitionSite.QuoteMenuItem(TRS,System.Windows.Forms.DockStyle.Fill);
            TreeNodeInvokerPartitionSite.QuoteMenuItem(ActionPartitionSite.QuoteMenuItem(this),TRS);
        }
        protected override void SetText()
        {
            base.SetText();
            System.Object[] arguments=Args as System.Object[];
            // The as-cast yields null for any Args that is not an object array, including null
            // itself, so such input leaves selectedindex empty rather than null.
            if(arguments==null)
            {
                selectedindex="";
                return;
            }
            if(SelectionStackPartitionSite.QuoteMenuItem(MethodManagerPartitionSite.QuoteMenuItem(arguments))<1)
            {
                return;
            }
            selectedindex= MethodManagerPartitionSite.QuoteMenuItem(arguments[0]);
        }
        /// <summary>
        /// Any argument is accepted, so this form never refuses a request.
        /// </summary>
        public override System.Boolean Accept(System.Object args)
        {
            return true;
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
        /// <summary>
        /// Creates the component container that Dispose later releases, then sets font scaling and
        /// an initial caption that OnLoad replaces.
        /// </summary>
        void InitializeComponent()
        {
            components=ConnectionAttributePartitionSite.QuoteMenuItem();
            StubPartitionSite.QuoteMenuItem(this,System.Windows.Forms.AutoScaleMode.Font);
            FormManagerPartitionSite.QuoteMenuItem(this,MenuItemDesignerPartitionSite.QuoteMenuItem(12910));
        }
    }
}
