/*
 * A DataGridView whose constructor sets a fixed look: one full row selected at a time, no blank
 * new-row line, fixed row and header heights, bold Tahoma 8 cells and alternating coloured rows.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Core
{
    public class CDataGridView : DataGridView
    {
        public CDataGridView()
        {

            // Errors set on cells or rows draw no error icons in this grid.
            this.ShowCellErrors = false;
            this.ShowRowErrors = false;
            this.RowHeadersVisible = true;
            this.ShowEditingIcon = true;
            this.MultiSelect = false;
            this.AllowUserToAddRows = false;
            this.RowTemplate.Height = 20;

            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Row and header resizing are turned off, so the 20 and 24 pixel heights set here stay
            // as they are.
            this.AllowUserToResizeRows = false;
            this.ColumnHeadersHeight = 24;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DefaultCellStyle.BackColor = Color.White;
            this.DefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Bold);
            this.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.ReadOnly = false;
            this.RowHeadersDefaultCellStyle.BackColor = SystemColors.Control;
            this.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(238, 238, 238);
            this.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(253, 191, 130);

        }
    }
}
