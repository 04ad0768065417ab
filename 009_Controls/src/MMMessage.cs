/*
 * A user control that shows MoneyMomentumData messages in a two-column table, with a read-only
 * detail box below it. On load, Process fetches the messages from MoneyMomentum.GetMessage, sets
 * the table's row count and asks for a repaint. The table then calls tbl_PaintCell for each cell,
 * which fills it from the row's msgDat or msg field. Selecting a row copies that row's full msg
 * text into the detail box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Core;
using Core.Res;
using Core.Table;
using Strings;

namespace Controls
{
    public partial class MMMessage : UserControl
    {
        Table tbl;
        TableManager tm;
        private List<MoneyMomentumData> Message ;

        /// <summary>
        /// These column ids are matched again in tbl_PaintCell; changing one here needs the same
        /// change there, or the column paints empty.
        /// </summary>
        TableColumn[] col = new TableColumn[]
        {
            new TableColumn(ViewProvider.QuoteMenuItem(29965),100,0,true,false),
            new TableColumn(ViewProvider.QuoteMenuItem(29974),250,1,true,false),
        };
        public MMMessage()
        {
            InitializeComponent();
            Message = new List<MoneyMomentumData>();
            CreateTable();
          
        }
        void CreateTable()
        {
            
            tm = TableManagers.Get();
            tbl = new Table(tm, col);

            tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
            tbl.RowSelectionChanged += new Table.OnRowSelectionChanged(tbl_RowSelectionChanged);
            pnlMsg.Controls.Add( tbl.Grid);
        }

        void tbl_RowSelectionChanged(int rowIndex)
        {
            // Guards against selection events that arrive before messages load, or for rows
            // outside the list.
            if (Message == null || Message.Count <= 0 || rowIndex < 0 || rowIndex >= Message.Count)
            {
                return;
            }

            this.txtMsgDetail.Text = Message[rowIndex].msg;

        }

        void tbl_PaintCell(PaintCellArgs e)
        {
            if (Message == null || Message.Count <= 0 || e.Row < 0 || e.Row >= Message.Count)
            {
                return;
            }

            string s = "";

            if (e.ID == ViewProvider.QuoteMenuItem(29965))
            {
                s = Message[e.Row].msgDat;
            }
            else if (e.ID == ViewProvider.QuoteMenuItem(29974))
            {
                s = Message[e.Row].msg;
            }


            // A cell whose ID matches neither column gets an empty string.
            e.CellValue = s;
           
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Process();
        }

        private void Process()
        {
            try
            {
                 this.Message = MoneyMomentum.GetMessage();
                 // A null result is still stored in Message, so painting and selection return
                 // early from then on, while RowCount keeps its previous value.
                 if (Message == null)
                 {
                     return;
                 }
                 // The row count decides how many rows the table asks tbl_PaintCell to fill.
                 tbl.RowCount = Message.Count;
                 tbl.InvalidateTable();
            }
            catch (Exception ex)
            {
                // Errors are logged with a tag rather than raised, so loading the control
                // continues.
                AppLogs.Logs.Write(ex, ViewProvider.QuoteMenuItem(29989));
            }
        }
    }
}
