/*
 * Shows a modal dialog that lists symbols from a RowVector and columns from a Table as checkable
 * items, and returns the checked ones to the caller. The static Show method builds the form, fills
 * both lists through PopulateSymbols and PopulateColumns, and runs the dialog. On OK it converts
 * the checked list positions into row values and column positions. The static symIndex array
 * carries the mapping from symbol list position to row value from PopulateSymbols to Show, so
 * PopulateSymbols must run first. The two check-all boxes set every item in their list at once.
 */
using System;
using System.Windows.Forms;
using Core;
using Core.Table;
using Data;
using AppLogs;

namespace Prog
{
    public partial class ItemsChooser : Form
    {
        /// <summary>
        /// Maps each symbol list position to the value returned in sRows; it is static, so it is
        /// rebuilt on every Show call and shared by all instances.
        /// </summary>
        private static int[] symIndex = null;
        public ItemsChooser()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer defaults.
            InitText();
        }

        private void InitText()
        {
            Icon = Core.Res.Images.AppIcon;
            lblSymbols.Text = Strings.Strings.Get("58021");
            chkSymbolsAll.Text = Strings.Strings.Get("58036");
            lblColumns.Text = Strings.Strings.Get("58069");
            chkColumnsAll.Text = Strings.Strings.Get("58084");
            btnOK.Text = Strings.Strings.Get("22302");
            btnCancel.Text = Strings.Strings.Get("22307");
        }

        /// <summary>
        /// Returns null for both sRows and sCols unless the dialog ends with OK and at least one
        /// symbol and one column are checked. Example: symbols checked at list positions 0 and 2
        /// with symIndex [5, 9, 12] give sRows [5, 12]. isMsExcel is read even after Cancel, and it
        /// stays true when the format panel is hidden, because the Excel radio button starts
        /// checked.
        /// </summary>
        public static void Show(string title, RowVector rowVector, Table tbl, bool isSector, out int[] sRows, out int[] sCols,out bool isMsExcel)
        {
            int[] symRows = null, symCols = null;
            symIndex = null;
            ItemsChooser itemsChooser = new ItemsChooser();
            itemsChooser.Text = Strings.Strings.Get(title);

            // The 58117 title hides both the limit notice and the export format choice.
            if (title.Equals("58117"))
            {
                itemsChooser.lblInfo.Visible = false;
                itemsChooser.flFormat.Visible = false;                
            }

            PopulateSymbols(rowVector, itemsChooser, isSector);
            PopulateColumns(tbl, itemsChooser, isSector);

            DialogResult dr = itemsChooser.ShowDialog();
            if (dr == DialogResult.OK)
            {
                int symListCount = itemsChooser.chkSymbols.CheckedIndices.Count;
                int colListCount = itemsChooser.chkColumns.CheckedIndices.Count;
                if (symListCount > 0 && colListCount > 0)
                {
                    symRows = new int[symListCount];
                    for (int i = 0; i < symListCount; i++)
                    {
                        symRows[i] = symIndex[itemsChooser.chkSymbols.CheckedIndices[i]];
                    }
                    symCols = new int[colListCount];
                    for (int i = 0; i < colListCount; i++)
                    {
                        // Column list positions are returned unchanged, because PopulateColumns
                        // adds one item per ColumnsList entry in the same order.
                        symCols[i] = itemsChooser.chkColumns.CheckedIndices[i];
                    }
                }
            }

            sRows = symRows;
            sCols = symCols;
            isMsExcel = itemsChooser.rdoExcelFormat.Checked;
        }

        /// <summary>
        /// Overload for callers that do not need the export format; the format flag is discarded.
        /// </summary>
        public static void Show(string title, RowVector rowVector, Table tbl, bool isSector, out int[] sRows, out int[] sCols)
        {
            bool isMsExcel;
            Show(title, rowVector, tbl, isSector, out sRows, out sCols, out isMsExcel); 
        }

        private static void PopulateColumns(Table tbl, ItemsChooser ic, bool isSector)
        {
            try
            {
                for (int i = 0; i < tbl.ColumnsList.Length; i++)
                {
                    string tmpStr = Strings.Strings.Get(tbl.ColumnsList[i].ID).Trim();
                    if (isSector)
                    {
                        if (tmpStr.Equals("8753") || tmpStr.Equals("11075"))
                        {
                            tmpStr = tmpStr + "58126";
                        }
                    }

                    if (tmpStr.Trim().Equals("نوع داده"))
                    {
                        tmpStr = "58180";
                    }

                    // An empty name is replaced with the fixed text 58233, so the list never shows
                    // a blank entry.
                    if (tmpStr.Trim().Equals(""))
                    {
                        tmpStr = "58233"; 
                    }
                    int indx = ic.chkColumns.Items.Add(tmpStr);
                    if (tbl.ColumnsList[i].Visible)
                    {
                        // Using i here works because it equals the index Add returned: items are
                        // appended in order to a list that starts empty. Columns marked Visible
                        // start checked.
                        ic.chkColumns.SetItemChecked(i, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops filling partway through; the exception is logged, and the dialog
                // still opens with the items added so far.
                Logs.Write(ex);
            }
        }

        private static void PopulateSymbols(RowVector rowVector, ItemsChooser ic, bool isSector)
        {
            try
            {
                symIndex = new int[rowVector.Count];
                for (int i = 0; i < rowVector.Count; i++)
                {
                    int token = rowVector.Token(i);
                    if (isSector)
                    {
                        string s = Index.Name(token);
                        // For sectors, the shown name comes from the raw token but the stored
                        // value is its index position, so Index.Name must be called before token
                        // is overwritten.
                        token = Index.IndexPosition(token);
                        // Every symbol starts checked.
                        int j = ic.chkSymbols.Items.Add(s, true);
                    }
                    else
                    {
                        int j = ic.chkSymbols.Items.Add(Symbols.Symbols.Name(token), true);
                    }
                    // Keeps symIndex aligned with list positions, since items are added in the
                    // same order as i.
                    symIndex[i] = token;
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        /// <summary>
        /// Forces every symbol item to match the check-all box, so unchecking it also clears any
        /// choices made one by one.
        /// </summary>
        private void chkSymbolsAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSymbolsAll.Checked)
            {
                for (int i = 0; i < chkSymbols.Items.Count; i++)
                {
                    chkSymbols.SetItemChecked(i, true);
                }                
            }
            else
            {
                for (int i = 0; i < chkSymbols.Items.Count; i++)
                {
                    chkSymbols.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Works like the symbol handler, applied to the column list.
        /// </summary>
        private void chkColumnsAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkColumnsAll.Checked)
            {
                for (int i = 0; i < chkColumns.Items.Count; i++)
                {
                    chkColumns.SetItemChecked(i, true);
                }
            }
            else 
            {
                for (int i = 0; i < chkColumns.Items.Count; i++)
                {
                    chkColumns.SetItemChecked(i, false);
                }
            }
        }
    }
}
