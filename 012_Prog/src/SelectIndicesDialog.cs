/*
 * Shows a modal checklist of the index names from SIMap.Indices and reports which ones the user
 * checked. The constructor fills the list and pre-checks the given positions. The static Show
 * overloads run the dialog and turn the checked positions into an array or a single name. OK
 * returns results, while Cancel, Escape or closing the window returns null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Core.Res;
using Symbols;

namespace Prog
{
    public class SelectIndicesDialog : Form
    {
        private const int WM_KEYUP = 0x0101;
        public int MarketId;
        private Button btnCancel;
        private Button btnOk;
        private CheckedListBox chklstIndices;
        private FlowLayoutPanel flCommand;
        private TableLayoutPanel tableLayoutPanel1;

        public SelectIndicesDialog(int[] siIndex)
        {
            InitializeComponent();
            SetCaption();
            LoadList(siIndex);
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // Escape is handled on key-up by closing the form, which leaves DialogResult as Cancel
            // so Show returns null; the message is still passed on to the base handler.
            if (m.Msg == WM_KEYUP)
            {
                var keyData = (System.Windows.Forms.Keys) m.WParam.ToInt32();
                if (((System.Windows.Forms.Keys) keyData) == System.Windows.Forms.Keys.Escape)
                {
                    base.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void SetCaption()
        {
            base.Text = Strings.Strings.Get(0x55BB);
            base.Icon = Core.Res.Images.AppIcon;
            btnOk.Text = Strings.Strings.Get(0x5636);
            btnCancel.Text = Strings.Strings.Get(0x563B);
        }

        private void LoadList(int[] siIndex)
        {
            chklstIndices.Items.Clear();
            var strArray = Symbols.SIMap.Indices();
            // With no names from SIMap the list stays empty and no pre-check is applied.
            if ((strArray == null) || (strArray.Length < 1))
                return;
            for (int i = 0; i < strArray.Length; i++)
            {
                chklstIndices.Items.Add(strArray[i]);
            }
            for (int j = 0; j < siIndex.Length; j++)
            {
                // Positions at or past the item count are skipped; e.g. with 4 names, index 6 is
                // dropped.
                if (siIndex[j] < chklstIndices.Items.Count)
                {
                    chklstIndices.SetItemChecked(siIndex[j], true);
                }
            }
        }

        public static int[] Show(int[] selectedItemsIndex)
        {
            var selectIndicesDialog = new SelectIndicesDialog(selectedItemsIndex);

            if (selectIndicesDialog.ShowDialog() == DialogResult.OK)
            {
                // CheckedIndices lists positions in ascending order, so checking item 5 and then
                // item 2 yields {2, 5}.
                int nCount = selectIndicesDialog.chklstIndices.CheckedIndices.Count;
                int[] intArray = new int[nCount];
                selectIndicesDialog.chklstIndices.CheckedIndices.CopyTo(intArray, 0);
                return intArray;
            }
            return null;
        }

        /// <summary>
        /// Asks for one index: the name of the first checked index, or null when the dialog is
        /// cancelled or nothing is checked.
        /// </summary>
        public static string Show()
        {
            // Nothing is pre-checked. The name is read again from SIMap.Indices, which relies on
            // that list keeping the order it had when the dialog was filled.
            int[] picked = Show(new int[0]);
            if (picked == null || picked.Length == 0)
                return null;
            return Symbols.SIMap.Indices()[picked[0]];
        }

        #region Private

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            flCommand = new System.Windows.Forms.FlowLayoutPanel();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            chklstIndices = new System.Windows.Forms.CheckedListBox();
            tableLayoutPanel1.SuspendLayout();
            flCommand.SuspendLayout();
            SuspendLayout();
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tableLayoutPanel1.Controls.Add(flCommand, 1, 0);
            tableLayoutPanel1.Controls.Add(chklstIndices, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(288, 277);
            tableLayoutPanel1.TabIndex = 1;
            //
            // flCommand
            //
            flCommand.Controls.Add(btnOk);
            flCommand.Controls.Add(btnCancel);
            flCommand.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flCommand.Location = new System.Drawing.Point(218, 0);
            flCommand.Margin = new System.Windows.Forms.Padding(0);
            flCommand.Name = "flCommand";
            flCommand.Size = new System.Drawing.Size(70, 100);
            flCommand.TabIndex = 2;
            flCommand.WrapContents = false;
            //
            // btnOk
            //
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(3, 3);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(63, 23);
            btnOk.TabIndex = 1;
            btnOk.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(3, 32);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(63, 23);
            btnCancel.TabIndex = 3;
            btnCancel.UseVisualStyleBackColor = true;
            //
            // chklstIndices
            //
            chklstIndices.CheckOnClick = true;
            chklstIndices.Dock = System.Windows.Forms.DockStyle.Fill;
            chklstIndices.FormattingEnabled = true;
            chklstIndices.Location = new System.Drawing.Point(3, 3);
            chklstIndices.Name = "chklstIndices";
            chklstIndices.Size = new System.Drawing.Size(212, 259);
            chklstIndices.TabIndex = 3;
            //
            // SelectIndicesDialog
            //
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(294, 283);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectIndicesDialog";
            Padding = new System.Windows.Forms.Padding(3);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            tableLayoutPanel1.ResumeLayout(false);
            flCommand.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
