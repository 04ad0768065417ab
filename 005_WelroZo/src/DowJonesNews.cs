/*
 * Declares a user control built around one tab control with ten tab pages, each holding a split
 * container, a grid and a detail text box, plus loading picture boxes. Ten groups of columns, a
 * timer and a news counter are declared alongside. The constructor sets up the controls and then
 * runs InitImage. Dispose frees the component container only on explicit disposal, and always
 * hands off to the base control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using Forms = System.Windows.Forms;


namespace WelroZo
{
	public partial class DowJonesNews : UserControl
	{
        /// <summary>
        /// Holds components owned by this control so they can be released together. It may never be
        /// created, so Dispose checks it for null before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// Most tab pages below are declared with a split container, a grid, a loading picture box
        /// and a detail text box, in that order. Their names share the tab's suffix, so the fields
        /// for one tab can be found by that suffix.
        /// </summary>
        private System.Windows.Forms.TabPage tbPAll;
        private System.Windows.Forms.SplitContainer sptPnlAll;
        private System.Windows.Forms.DataGridView dgvNews;
        private System.Windows.Forms.PictureBox imgLoadingAll;
        private System.Windows.Forms.TextBox txtDtlNewsAll;
        private System.Windows.Forms.TabPage tbPCompNews;
        private System.Windows.Forms.SplitContainer sptPnlCompNews;
        private System.Windows.Forms.DataGridView dgvcomNews;
        private System.Windows.Forms.PictureBox imgLoadingCompNews;
        private System.Windows.Forms.TextBox txtDtlNewsCompNews;
        private System.Windows.Forms.TabPage tbptechnews;
        private System.Windows.Forms.SplitContainer sptpnltechNews;
        private System.Windows.Forms.DataGridView dgvtechanalysis;
        private System.Windows.Forms.PictureBox imgloadingtechNews;
        private System.Windows.Forms.TextBox txtDtlNewstechNews;
        private System.Windows.Forms.TabPage tbpheadlines;
        private System.Windows.Forms.SplitContainer sptpnlheadlines;
        private System.Windows.Forms.DataGridView dgvheadlines;
        private System.Windows.Forms.PictureBox imgloadingheadlines;
        private System.Windows.Forms.TextBox txtDtlNewsheadlines;
        private System.Windows.Forms.TabPage tbpindianmarkettalk;
        private System.Windows.Forms.SplitContainer sptpnlindianmarkettalk;
        private System.Windows.Forms.DataGridView dgvindianmarkettalk;
        private System.Windows.Forms.PictureBox imgloadingindianmarkettalk;
        private System.Windows.Forms.TextBox txtDtlNewsindianmarkettalk;
        private System.Windows.Forms.TabPage tbpindiamorning;
        private System.Windows.Forms.SplitContainer sptpnlindiamorning;
        private System.Windows.Forms.DataGridView dgvindiamorning;
        private System.Windows.Forms.PictureBox imgloadingindiamorning;
        private System.Windows.Forms.TextBox txtDtlNewsindiamorning;
        private System.Windows.Forms.TabPage tbptopeconomic;
        private System.Windows.Forms.SplitContainer sptpnltopeconomic;
        private System.Windows.Forms.DataGridView dgvtopeconomic;
        private System.Windows.Forms.PictureBox imgloadingbse;
        private System.Windows.Forms.TextBox txtDtlNewstopeconomic;
        private System.Windows.Forms.PictureBox imgloadingtopeconomic;
        private System.Windows.Forms.TabPage tbpbse;
        private System.Windows.Forms.SplitContainer sptpnlbse;
        private System.Windows.Forms.DataGridView dgvBSEpress;
        private System.Windows.Forms.TextBox txtDtlNewsbse;
        private System.Windows.Forms.TabPage tbpindiaeconomic;
        private System.Windows.Forms.SplitContainer sptpnlindiaeconomic;
        private System.Windows.Forms.DataGridView dgvindiaeconomic;
        private System.Windows.Forms.PictureBox imgloadingindiaeconomic;
        private System.Windows.Forms.TextBox txtDtlNewsindiaeconomic;
        private System.Windows.Forms.TabPage tbpclosingmarketcomments;
        private System.Windows.Forms.SplitContainer sptpnlclosingmarketcomments;
        private System.Windows.Forms.DataGridView dgvclocingmarketcomments;
        private System.Windows.Forms.PictureBox imgloadingclosingmarketcomments;
        private System.Windows.Forms.TextBox txtDtlNewsclosingmarketcomments;
        /// <summary>
        /// Columns are declared in ten groups, each of two text columns followed by one link
        /// column. That is the same count as the grids declared above, and the link column is the
        /// clickable one in each group.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSource;
        private System.Windows.Forms.DataGridViewLinkColumn colHeadLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn11;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// An unassigned int field, so it starts at zero each time a new control is created.
        /// </summary>
        int newscount;
		/// <summary>
		/// Every control field above stays null until InitializeComponent assigns it, as in the
		/// usual designer pattern. Any step that reads or changes those controls has to stay after
		/// that call.
		/// </summary>
		public DowJonesNews()
		{
			InitializeComponent();
            InitImage();	
			
		}

        /// <summary>
        /// Follows the standard dispose pattern: a true argument means an explicit Dispose call,
        /// and a false one means a call from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed objects are released only on explicit disposal. During finalization they may
            // already have been finalized themselves, so they are not touched then.
            if (disposing) {
                // The null check covers a control whose container was never created, so Dispose
                // does not throw in that case.
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            // Runs whether disposing is true or false, so the base UserControl can release its own
            // resources, such as its window handle, in both paths.
            base.Dispose(disposing);
        }
	}
}
