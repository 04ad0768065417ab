/*
 * A modal dialog that lists every column's translated name with a check box set from its Visible
 * flag. On OK it hides all columns and then shows the checked ones, editing the passed array in
 * place and returning it; Cancel leaves the array untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Core.Table
{
    public class AddRemoveColumn : System.Windows.Forms.Form
    {
        public AddRemoveColumn()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        private TableLayoutPanel tableLayoutPanel1;
        public static TableColumn[] Show(TableColumn[] cols)
        {
            AddRemoveColumn f = new AddRemoveColumn();
            f.Text = Strings.Strings.Get("11172");
            f.Icon = Core.Res.Images.AppIcon;

            f.RightToLeft = Strings.Strings.IsArabic ? RightToLeft.Yes : RightToLeft.No;
            f.btnOK.Text = Strings.Strings.Get("11881");
            f.btnCancel.Text = Strings.Strings.Get("882"); ;

            PopulateList(f, cols);
            if (f.ShowDialog() == DialogResult.OK)
            {
                for (int i=0; i<cols.Length; i++ )
                    cols[i].Visible = false;

                for (int i = 0; i < f.chkColumns.CheckedItems.Count; i++)
                {
                    // Items were added in array order, so an item's index is its column's index;
                    // with two identical names IndexOf gives the first, so checking the second
                    // shows the first column.
                    int ind = f.chkColumns.Items.IndexOf(f.chkColumns.CheckedItems[i]);
                    cols[ind].Visible = true;
                }
            }
            return cols; 
        }

        private static void PopulateList(AddRemoveColumn cc,TableColumn[] cols)
        {
            for (int i = 0; i < cols.Length; i++)
            {
                string text = Strings.Strings.Get(cols[i].ID);
                cc.chkColumns.Items.Add(text, cols[i].Visible);
            }
        }
        private CheckedListBox chkColumns;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.chkColumns = new System.Windows.Forms.CheckedListBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 189F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.chkColumns, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90.14085F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.859155F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(270, 355);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // chkColumns
            // 
            this.chkColumns.CheckOnClick = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkColumns, 2);
            this.chkColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkColumns.FormattingEnabled = true;
            this.chkColumns.Location = new System.Drawing.Point(0, 0);
            this.chkColumns.Margin = new System.Windows.Forms.Padding(0);
            this.chkColumns.Name = "chkColumns";
            this.chkColumns.Size = new System.Drawing.Size(270, 319);
            this.chkColumns.TabIndex = 0;
            this.chkColumns.ThreeDCheckBoxes = true;
            this.chkColumns.UseCompatibleTextRendering = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(111, 326);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // AddRemoveColumn
            // 
            this.ClientSize = new System.Drawing.Size(270, 355);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRemoveColumn";
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
