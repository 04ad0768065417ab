/*
 * Shows the alerts held in the static AlertManager.Alerts list as a grid inside a user control,
 * with toolbar and menu actions to add, edit, delete, purge and export them. The grid keeps no
 * alert data of its own: handlers set its RowCount from the list, and tbl_PaintCell reads the
 * alert at the painted row index each time a cell is drawn, so row indices and list indices must
 * stay aligned. The column IDs in tblcol drive three switches that must agree: cell painting, the
 * sort comparator and the CSV header. Sorting copies the chosen column and direction into the
 * fields sc and so before handing SortNumber to a Sorter, because the comparator reads them.
 * Events raised by AlertManager and local changes both end by resyncing the row count from the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Core.Table;
using Controls;
using System.IO;
using Core;
namespace Prog.Alertmanager
{
    public class FrmAlertManager : UserControl
    {
        /// <summary>
        /// Menu object whose MkMenu result becomes the grid's row context menu in the constructor;
        /// its selectedToken is set to the token of the row last selected.
        /// </summary>
        private readonly SymCMenu cMenuSym = new SymCMenu();
        /// <summary>
        /// Column layout for the grid. Each first argument is the column ID that tbl_PaintCell,
        /// SortNumber and the CSV header match on, so renaming an ID requires changing those
        /// switches too; the array order is also the field order written by OnCopyExcel.
        /// </summary>
        readonly TableColumn[] tblcol = new[]
                                          {
                                              new TableColumn("xx_Symbol", 15, 0, true, false),
                                              new TableColumn("426", 100, 1, true, false),
                                              new TableColumn("alertType", 130, 2, true, false),
                                              new TableColumn("criteria", 120, 3, true, false),
                                              new TableColumn("www_Value", 60, 4, true),
                                              new TableColumn("alertTime", 110, 5, true, false),
                                              new TableColumn("lastTriggered", 110, 6, true, false),
                                              new TableColumn("www_lastvalue", 100, 7, true),
                                              new TableColumn("www_Triggered", 70, 8, true, false),
                                              new TableColumn("alertexpiry", 70, 9, true, false),
                                              new TableColumn("x00123", 350, 10, true, false)
                                          };

        /// <summary>
        /// Grid wrapper built in the constructor from tblMgr and tblcol; this class gives it only a
        /// row count, and cell text is supplied on demand by tbl_PaintCell.
        /// </summary>
        private readonly Table tbl;
        private readonly TableManager tblMgr;

        /// <summary>
        /// Container created by InitializeComponent; contextMenuStrip1 is created with it, so
        /// Dispose releases the menu through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Core.CPanel panelBody;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// These menu items and buttons are public; the selection and menu-opening handlers toggle
        /// their Enabled state, and OnLoad replaces their designer images and texts.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem setAlertToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem editAlertToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem deleteAlertToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reactivateAlertToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem purgeAlertsToolStripMenuItem;
        public System.Windows.Forms.ToolStripButton toolStripSetAlert;
        public System.Windows.Forms.ToolStripButton toolStripEdit;
        public System.Windows.Forms.ToolStripButton toolStripDelete;
        public System.Windows.Forms.ToolStripButton toolStripReactivate;
        public System.Windows.Forms.ToolStripButton toolStripPurge;
        public System.Windows.Forms.ToolStripButton toolStripexcel;

        public FrmAlertManager()
        {            
            // InitializeComponent must run first, because panelBody and contextMenuStrip1 are
            // created there and are used below.
            InitializeComponent();
             tblMgr = TableManagers.Get();
            tbl = new Table(tblMgr, tblcol);
            tbl.Grid.Dock = DockStyle.Fill;
            // The later assignment of ContextMenuStripRow below replaces this one, so rows show
            // the menu built by cMenuSym.
            tbl.ContextMenuStripRow = contextMenuStrip1;
            tbl.FillLastColumn = false;
            panelBody.Controls.Add(tbl.Grid);
            // PaintCell fills cells from the list, RowSelectionChanged follows the selection, and
            // SortColumn reorders the alerts; these handlers are how the grid reaches the data.
            tbl.PaintCell += tbl_PaintCell;
            tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            tbl.SortColumn += tbl_SortColumn;
            tbl.ContextMenuStripRow = cMenuSym.MkMenu();
            // Both AlertManager events go to the same handler, which resizes and repaints the
            // grid.
            AlertManager.OnAlertsRaised += AlertManager_OnAlertsRaised;
            AlertManager.AlertModified += AlertManager_OnAlertsRaised;
        }        
        protected override void Dispose( bool disposing )
        {
            // Managed components are disposed only on an explicit Dispose call, not from a
            // finalizer, following the standard disposing pattern.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlertManager));
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripSetAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripReactivate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripPurge = new System.Windows.Forms.ToolStripButton();
            this.panelBody = new Core.CPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setAlertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.editAlertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAlertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reactivateAlertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.purgeAlertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripexcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripMain.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSetAlert,
            this.toolStripSeparator4,
            this.toolStripEdit,
            this.toolStripDelete,
            this.toolStripReactivate,
            this.toolStripSeparator1,
            this.toolStripPurge,
            this.toolStripexcel});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(461, 25);
            this.toolStripMain.TabIndex = 0;
            this.toolStripMain.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripMain_Paint);
            // 
            // toolStripSetAlert
            // 
            this.toolStripSetAlert.AutoToolTip = false;
            this.toolStripSetAlert.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSetAlert.Image")));
            this.toolStripSetAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSetAlert.Name = "toolStripSetAlert";
            this.toolStripSetAlert.Size = new System.Drawing.Size(69, 22);
            this.toolStripSetAlert.Text = "Set Alerts";
            this.toolStripSetAlert.Click += new System.EventHandler(this.toolStripSetAlert_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripEdit
            // 
            this.toolStripEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEdit.Image")));
            this.toolStripEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripEdit.Name = "toolStripEdit";
            this.toolStripEdit.Size = new System.Drawing.Size(45, 22);
            this.toolStripEdit.Text = "Edit";
            this.toolStripEdit.Click += new System.EventHandler(this.toolStripEdit_Click);
            // 
            // toolStripDelete
            // 
            this.toolStripDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDelete.Image")));
            this.toolStripDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDelete.Name = "toolStripDelete";
            this.toolStripDelete.Size = new System.Drawing.Size(58, 22);
            this.toolStripDelete.Text = "Delete";
            this.toolStripDelete.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // toolStripReactivate
            // 
            this.toolStripReactivate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripReactivate.Image")));
            this.toolStripReactivate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripReactivate.Name = "toolStripReactivate";
            this.toolStripReactivate.Size = new System.Drawing.Size(79, 22);
            this.toolStripReactivate.Text = "Reactivate";
            this.toolStripReactivate.Visible = false;
            this.toolStripReactivate.Click += new System.EventHandler(this.toolStripReactivate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripPurge
            // 
            this.toolStripPurge.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPurge.Image")));
            this.toolStripPurge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPurge.Name = "toolStripPurge";
            this.toolStripPurge.Size = new System.Drawing.Size(55, 22);
            this.toolStripPurge.Text = "Purge";
            this.toolStripPurge.Click += new System.EventHandler(this.toolStripPurge_Click);
            // 
            // panelBody
            // 
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(0, 25);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(461, 125);
            this.panelBody.TabIndex = 1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAlertToolStripMenuItem,
            this.toolStripSeparator2,
            this.editAlertToolStripMenuItem,
            this.deleteAlertToolStripMenuItem,
            this.reactivateAlertToolStripMenuItem,
            this.toolStripSeparator3,
            this.purgeAlertsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(164, 126);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // setAlertToolStripMenuItem
            // 
            this.setAlertToolStripMenuItem.Name = "setAlertToolStripMenuItem";
            this.setAlertToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.setAlertToolStripMenuItem.Text = "Set Alerts";
            this.setAlertToolStripMenuItem.Click += new System.EventHandler(this.toolStripSetAlert_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(160, 6);
            // 
            // editAlertToolStripMenuItem
            // 
            this.editAlertToolStripMenuItem.Name = "editAlertToolStripMenuItem";
            this.editAlertToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.editAlertToolStripMenuItem.Text = "Edit Alert";
            this.editAlertToolStripMenuItem.Click += new System.EventHandler(this.toolStripEdit_Click);
            // 
            // deleteAlertToolStripMenuItem
            // 
            this.deleteAlertToolStripMenuItem.Name = "deleteAlertToolStripMenuItem";
            this.deleteAlertToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.deleteAlertToolStripMenuItem.Text = "Delete Alert";
            this.deleteAlertToolStripMenuItem.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // reactivateAlertToolStripMenuItem
            // 
            this.reactivateAlertToolStripMenuItem.Name = "reactivateAlertToolStripMenuItem";
            this.reactivateAlertToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.reactivateAlertToolStripMenuItem.Text = "Reactivate Alert";
            this.reactivateAlertToolStripMenuItem.Click += new System.EventHandler(this.toolStripReactivate_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(160, 6);
            // 
            // purgeAlertsToolStripMenuItem
            // 
            this.purgeAlertsToolStripMenuItem.Name = "purgeAlertsToolStripMenuItem";
            this.purgeAlertsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.purgeAlertsToolStripMenuItem.Text = "Purge all Alerts";
            this.purgeAlertsToolStripMenuItem.Click += new System.EventHandler(this.toolStripPurge_Click);
            // 
            // toolStripexcel
            // 
            this.toolStripexcel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripexcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripexcel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripexcel.Image")));
            this.toolStripexcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripexcel.Name = "toolStripexcel";
            this.toolStripexcel.Size = new System.Drawing.Size(23, 22);
            this.toolStripexcel.Text = "Export to CSV";
            this.toolStripexcel.Click += new System.EventHandler(this.toolStripexcel_Click);
            // 
            // FrmAlertManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.toolStripMain);
            this.Name = "FrmAlertManager";
            this.Size = new System.Drawing.Size(461, 150);
            this.Enter += new System.EventHandler(this.FrmAlertManager_Enter);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
        #endregion


        /// <summary>
        /// Writes every alert to a user-chosen file as text with one line per alert and fields
        /// separated by '@', reusing the labels tbl_PaintCell shows; nothing happens unless
        /// FeatureMaster accepts the key passed to it.
        /// </summary>
        private void OnCopyExcel()
        {
            if (Core.FeatureMaster.Accepted("xsv_18"))
            {
                SaveFileDialog saveFileWin = new SaveFileDialog();
                saveFileWin.RestoreDirectory = true;
                saveFileWin.Filter = "x00124";
                DialogResult result = saveFileWin.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string path = saveFileWin.FileName;

                    // A blank or whitespace-only file name stops the export before any file is
                    // touched.
                    if (path.Trim() == "") return;
                    var header = "";
                        // Each column ID is looked up in Strings and followed by '@', so every
                        // header name, including the last, ends with that separator.
                        header = tblcol.Aggregate(header, (current, t) =>
                                                             current +
                                                             (Strings.Strings.Get(t.ID) + "@"));
                      
                    // With no alerts the method returns here, so no file is created or overwritten
                    // even though a name was chosen.
                    if (AlertManager.Alerts.Count <= 0) return;
                    string records = "";
                    foreach (var alert in AlertManager.Alerts)
                    {
                        // Each field starts empty, so values that do not apply to an alert, such
                        // as criteria for other types or trigger data before it has displayed, are
                        // written as empty fields.
                        string modified = "";
                        string criteria = "";
                        string valuetheshold = "";
                        string alertActivedate = "";
                        string lasttriggerdedate = "";
                        string trigvalue = "";
                        string alert_trigger = "";
                        string expiry = "";
                        string lastPes = "";
                        // Status text: a displayed alert gets one label; otherwise the zero-padded
                        // year-month-day strings are compared, which orders the same as the dates,
                        // so an expiry day after today gets the second label and an expiry of
                        // today or earlier gets the third.
                        if (alert.HasDisplayed)
                        {
                            alert_trigger = Strings.Strings.Get("x00155");
                        }
                        else
                        {
                          
                            if (String.Compare(alert.Expiry.ToString("yyyy-MM-dd"), DateTime.Today.ToString("yyyy-MM-dd")) > 0)
                            {
                                alert_trigger = Strings.Strings.Get("x00168");
                            }
                            else
                            {
                                alert_trigger = Strings.Strings.Get("x00181");
                            }
                        }
                        // Never-expiring alerts are written as the text Never; any other expiry is
                        // written one hour earlier than stored, matching the grid's alertexpiry
                        // column.
                        if(alert.Alertexpiry == AlertExpiry.Never){expiry = "Never";}
                        else { expiry = alert.Expiry.AddHours(-1).ToString("yyyy-MM-dd HH:mm"); }
                        // Volume targets use default number formatting; every other type uses the
                        // FlagBits.ThrdPrice format, the same split used for the threshold value
                        // below.
                        if (alert.Type == AlertType.TargetVolumn)
                        {
                            if (alert.HasDisplayed) trigvalue = alert.LastTriggeredValue.ToString();
                        }
                        else
                        {
                            if (alert.HasDisplayed) { trigvalue = alert.LastTriggeredValue.ToString(FlagBits.ThrdPrice); }
                        }

                        if (alert.HasDisplayed) lasttriggerdedate = alert.LastTriggeredDate.ToString("yyyy-MM-dd HH:mm");
                        alertActivedate = alert.SetDate.ToString("yyyy-MM-dd HH:mm");
                        valuetheshold = (alert.Type == AlertType.TargetVolumn)
                                            ? alert.Value.ToString()
                                            : alert.Value.ToString(FlagBits.ThrdPrice);

                        // Type labels mirror the alertType case of tbl_PaintCell; a type with no
                        // case is written by its enum name.
                        switch (alert.Type)
                        {
                            case AlertType.BidPrice:
                                modified = "x00055";
                                break;
                            case AlertType.AskPrice:
                                modified = "x00056";
                                break;
                            case AlertType.TargetPrice:
                                modified = Strings.Strings.Get("xx_TargetPrice");
                                break;
                            case AlertType.TargetVolumn:
                                modified = Strings.Strings.Get("www_VolumeTarget");
                                break;
                            case AlertType.PriceGainPc:
                                modified = Strings.Strings.Get("x00125");
                                break;
                            case AlertType.PriceLossPc:
                                modified = Strings.Strings.Get("www_PriceLossPC");
                                break;
                            case AlertType.TotalValue:
                                modified = Strings.Strings.Get("x00159");
                                break;
                            default:
                                modified = alert.Type.ToString();
                                break;
                        }
                        // Only BidPrice, AskPrice and MeOption alerts get a criteria label; other
                        // types leave the field empty.
                        if ((alert.Type == AlertType.BidPrice || alert.Type == AlertType.AskPrice ||
                             alert.Type == AlertType.MeOption))
                            switch (alert.Criteria)
                            {
                                case AlertCriteria.GreaterThan:
                                    criteria = Strings.Strings.Get("x00157");
                                    break;
                                case AlertCriteria.GreaterThanOrEqual:
                                    criteria = Strings.Strings.Get("x00158");
                                    break;
                                case AlertCriteria.Equal:
                                    criteria = Strings.Strings.Get("0x00162");
                                    break;
                                case AlertCriteria.LessThanOrEqual:
                                    criteria = Strings.Strings.Get("x00164");
                                    break;
                                case AlertCriteria.LessThan:
                                    criteria = Strings.Strings.Get("x00166");
                                    break;
                                default:
                                    criteria = alert.Criteria.ToString();
                                    break;
                            }
                        lastPes = alert.PersonalizeMsg;
                        // Field order follows tblcol, so adding or moving a column requires
                        // changing both this line and the array.
                        records += Symbols.Symbols.MarketName(alert.Token) + '@' + Symbols.Symbols.Name(alert.Token) +'@' +
                            modified + '@' + criteria + '@' + valuetheshold + '@' + alertActivedate + '@' + lasttriggerdedate
                           + '@' + trigvalue + '@' + alert_trigger + '@' + expiry + '@' + lastPes + Environment.NewLine;
                       

                    }

                    // The header line comes first, then the records; each record, the last
                    // included, ends with a newline.
                    String CSVcontent = header + Environment.NewLine + records;
                    try
                    {
                        // FileMode.Create truncates an existing file. Disposing the StreamWriter
                        // through the using block also closes the FileStream it wraps. A failure
                        // to open or write is logged and not shown to the user.
                        System.IO.FileStream fs = (System.IO.FileStream)System.IO.File.Open(path, System.IO.FileMode.Create, FileAccess.ReadWrite);
                        System.IO.StreamWriter sw = new StreamWriter((System.IO.Stream)fs, System.Text.Encoding.UTF8);
                        using (TextWriter tw = sw)
                        {
                            tw.Write(CSVcontent);
                        }
                        }
                    catch (Exception ex)
                    {
                        AppLogs.Logs.Write(ex);
                    }
					

                }
            }
        }

        #region Private methods

        /// <summary>
        /// Called by the table with the index of the row being selected; it first resyncs the row
        /// count from the list so that a changed list is reflected before any alert is read.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            tbl.RowCount = AlertManager.Alerts.Count;
            tbl.InvalidateTable();
            // A row past the end of a list that shrank since the last resync has no alert.
            if (rowIndex < 0 || rowIndex >= AlertManager.Alerts.Count) return;
            // Edit is enabled only while the alert of the row being selected has Status true. A
            // right-click raises this before the row is selected, so the row's index is read
            // rather than the selection.
            editAlertToolStripMenuItem.Enabled = toolStripEdit.Enabled = AlertManager.Alerts[rowIndex].Status;
            // The selected alert's token goes to the symbol menu, to the table and to other
            // listeners through the EventSyncroniseCodes event, so linked views can follow the
            // selection.
            int tok = AlertManager.Alerts[rowIndex].Token;
            cMenuSym.selectedToken = tok;
            tbl.selectedToken = tok;
            EventManager.Invoke("EventSyncroniseCodes", tok);
        }

        /// <summary>
        /// Runs when the control is first loaded, after construction; it replaces the designer's
        /// resource images and texts with lookups by key, with each toolbar button and its matching
        /// menu item sharing one key.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            toolStripSetAlert.Image = Images.Images.Get("alertBell_s");
            toolStripEdit.Image = Images.Images.Get("edit2_s");
            toolStripDelete.Image = Images.Images.Get("deleteAlert_s");
            toolStripPurge.Image = Images.Images.Get("purge_s");
            toolStripexcel.Image = Images.Images.Get("xsv_18");
            setAlertToolStripMenuItem.Image = Images.Images.Get("alertBell_s");
            editAlertToolStripMenuItem.Image = Images.Images.Get("edit2_s");
            deleteAlertToolStripMenuItem.Image = Images.Images.Get("deleteAlert_s");
            purgeAlertsToolStripMenuItem.Image = Images.Images.Get("purge_s");
            toolStripSetAlert.Text = Strings.Strings.Get("alertBell_s");
            toolStripEdit.Text = Strings.Strings.Get("edit2_s");
            toolStripDelete.Text = Strings.Strings.Get("deleteAlert_s");
            toolStripPurge.Text = Strings.Strings.Get("purge_s");
            toolStripexcel.Text = Strings.Strings.Get("xsv_18");
            setAlertToolStripMenuItem.Text = Strings.Strings.Get("alertBell_s");
            editAlertToolStripMenuItem.Text = Strings.Strings.Get("edit2_s");
            deleteAlertToolStripMenuItem.Text = Strings.Strings.Get("deleteAlert_s");
            purgeAlertsToolStripMenuItem.Text = Strings.Strings.Get("purge_s");
            // Passes a feature key to AppLogs.Logs.WriteFeatureCount each time the control loads.
            AppLogs.Logs.WriteFeatureCount("xsv_8");
        }

        /// <summary>
        /// Handles both AlertsRaised and AlertModified; alert contents can change without the count
        /// changing, so the whole table is invalidated as well as resized.
        /// </summary>
        private void AlertManager_OnAlertsRaised()
        {
            tbl.RowCount = AlertManager.Alerts.Count;
            tbl.InvalidateTable();
        }

        /// <summary>
        /// Supplies the text for one cell, chosen by column ID, from the alert at the painted row
        /// index. Any exception, such as an index outside the list after it shrank, is logged and
        /// this call assigns no value, so painting carries on with the other cells.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            try
            {
                switch (e.ID)
                {
                    case "xx_Symbol":
                        e.CellValue = Symbols.Symbols.MarketName(AlertManager.Alerts[e.Row].Token);
                        break;
                    case "426"://name
                        e.CellValue = Symbols.Symbols.Name(AlertManager.Alerts[e.Row].Token);
                        break;
                    case "alertType":
                        switch (AlertManager.Alerts[e.Row].Type)
                        {
                            case AlertType.BidPrice:
                                e.CellValue = "x00055";
                                break;
                            case AlertType.AskPrice:
                                e.CellValue = "x00056";
                                break;
                            case AlertType.TargetPrice:
                                e.CellValue = Strings.Strings.Get("xx_TargetPrice");
                                break;
                            case AlertType.TargetVolumn:
                                e.CellValue = Strings.Strings.Get("www_VolumeTarget");
                                break;
                            case AlertType.PriceGainPc:
                                e.CellValue = Strings.Strings.Get("x00125");
                                break;
                            case AlertType.PriceLossPc:
                                e.CellValue = Strings.Strings.Get("www_PriceLossPC");
                                break;
                            case AlertType.TotalValue:
                                e.CellValue = Strings.Strings.Get("x00159");
                                break;
                            default:
                                e.CellValue = AlertManager.Alerts[e.Row].Type.ToString();
                                break;
                        }
                        break;
                    case "criteria":
                        // Criteria applies only to BidPrice, AskPrice and MeOption alerts; every
                        // other type is given an empty cell.
                        if (AlertManager.Alerts[e.Row].Type == AlertType.BidPrice ||
                            AlertManager.Alerts[e.Row].Type == AlertType.AskPrice ||
                            AlertManager.Alerts[e.Row].Type == AlertType.MeOption)
                            switch (AlertManager.Alerts[e.Row].Criteria)
                            {
                                case AlertCriteria.GreaterThan:
                                    e.CellValue = Strings.Strings.Get("x00157");
                                    break;
                                case AlertCriteria.GreaterThanOrEqual:
                                    e.CellValue = Strings.Strings.Get("x00158");
                                    break;
                                case AlertCriteria.Equal:
                                    e.CellValue = Strings.Strings.Get("0x00162");
                                    break;
                                case AlertCriteria.LessThanOrEqual:
                                    e.CellValue = Strings.Strings.Get("x00164");
                                    break;
                                case AlertCriteria.LessThan:
                                    e.CellValue = Strings.Strings.Get("x00166");
                                    break;
                                default:
                                    e.CellValue = AlertManager.Alerts[e.Row].Criteria.ToString();
                                    break;
                            }
                        else e.CellValue = "";
                        break;
                    case "www_Value":
                        // Volume targets use default formatting; every other type uses the
                        // FlagBits.ThrdPrice format.
                        e.CellValue = (AlertManager.Alerts[e.Row].Type != AlertType.TargetVolumn) ? AlertManager.Alerts[e.Row].Value.ToString(FlagBits.ThrdPrice) : AlertManager.Alerts[e.Row].Value.ToString();
                        break;
                    case "alertTime":
                        e.CellValue = AlertManager.Alerts[e.Row].SetDate.ToString("yyyy-MM-dd HH:mm");
                        break;
                    case "lastTriggered":
                        // Before an alert has displayed no value is assigned here, so the column
                        // has no date for it.
                        if (AlertManager.Alerts[e.Row].HasDisplayed)
                            e.CellValue =
                                AlertManager.Alerts[e.Row].LastTriggeredDate.ToString("yyyy-MM-dd HH:mm");
                        break;
                    case "www_lastvalue"://triggeredvalue
                        if (AlertManager.Alerts[e.Row].Type == AlertType.TargetVolumn)
                        {
                            if (AlertManager.Alerts[e.Row].HasDisplayed)
                                e.CellValue =
                                    AlertManager.Alerts[e.Row].LastTriggeredValue.ToString();
                        }
                        else
                        {
                            if (AlertManager.Alerts[e.Row].HasDisplayed)
                                e.CellValue =
                                    AlertManager.Alerts[e.Row].LastTriggeredValue.ToString(
                                        FlagBits.ThrdPrice);
                        }
                        break;
                    case "alertexpiry":
                        // Never-expiring alerts show the text Never; otherwise the stored expiry
                        // is shown one hour earlier.
                        if (AlertManager.Alerts[e.Row].Alertexpiry == AlertExpiry.Never)
                        {
                            e.CellValue = "Never";
                            return;
                        }
                        else e.CellValue = AlertManager.Alerts[e.Row].Expiry.AddHours(-1).ToString("yyyy-MM-dd HH:mm");                                    
                        break;
                    case "www_Triggered"://alerttrigger
                        // Same three-way choice as the export: displayed; not displayed with an
                        // expiry day after today; or not displayed with expiry today or earlier.
                        // The fixed-width year-month-day strings compare in date order.
                        if (AlertManager.Alerts[e.Row].HasDisplayed)
                            e.CellValue = Strings.Strings.Get("x00155");
                        else
                        {
                            if (String.Compare(AlertManager.Alerts[e.Row].Expiry.ToString("yyyy-MM-dd"), DateTime.Today.ToString("yyyy-MM-dd")) > 0)
                            {
                                e.CellValue = Strings.Strings.Get("x00168");
                            }
                            else
                            {
                                e.CellValue = Strings.Strings.Get("x00181");
                            }
                        }
                        break;
                    case "x00123"://personal msg
                        e.CellValue = AlertManager.Alerts[e.Row].PersonalizeMsg;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        private void toolStripSetAlert_Click(object sender, EventArgs e)
        {
            // Opens the alert-setting window through the workspace manager, with the bounds that
            // WindowsBound returns for the modal's key.
            WorkSpace.Manager.Create("xx_AlertManager", 0, WindowsBound.Get("xx_AlertModal"));
        }

        private void FrmAlertManager_Enter(object sender, EventArgs e)
        {
            // Resyncs the row count whenever the control gains focus, so a list changed while it
            // was inactive is not read past its end.
            tbl.RowCount = AlertManager.Alerts.Count;
        }
        private void toolStripEdit_Click(object sender, EventArgs e)
        {
            // With no row selected (an empty grid included) there is no alert to index, so the
            // action stops here.
            if (tbl.SelectedRowIndex < 0) return;
            FrmAlert.ShowFrm(AlertManager.Alerts[tbl.SelectedRowIndex], true);
        }

        /// <summary>
        /// Asks for confirmation, with right-aligned right-to-left layout when the UI language is
        /// Arabic, then removes the alert at the selected index from the shared list and shrinks
        /// the grid to match.
        /// </summary>
        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            // With no selection there is nothing to remove and no prompt is shown.
            if (tbl.SelectedRowIndex < 0) return;
            DialogResult result;
            if (!Strings.Strings.IsArabic)
            {
                result = MessageBox.Show(Strings.Strings.Get("0x15804"),
                                            Strings.Strings.Get("x00257"),
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question,
                                                            MessageBoxDefaultButton.Button1);
            }
            else
            {
                result = MessageBox.Show(Strings.Strings.Get("0x15804"),
                                            Strings.Strings.Get("x00257"),
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question,
                                                            MessageBoxDefaultButton.Button1,
                                                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            if ((result == DialogResult.Yes))
            {
                // The grid's selected index is used directly as the list index, which relies on
                // rows and list entries being in the same order.
                AlertManager.Alerts.RemoveAt(tbl.SelectedRowIndex);
                tbl.RowCount = AlertManager.Alerts.Count;
            }
        }



        /// <summary>
        /// After a Yes answer, removes only alerts whose HasDisplayed is true; alerts that have not
        /// displayed stay in the list. The prompt uses right-to-left layout for Arabic, as in
        /// delete.
        /// </summary>
        private void toolStripPurge_Click(object sender, EventArgs e)
        {
            DialogResult result;
            if (Strings.Strings.IsArabic)
            {
                result = MessageBox.Show(Strings.Strings.Get("0x15828"),
                                            Strings.Strings.Get("x00257"),
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question,
                                                            MessageBoxDefaultButton.Button1,
                                                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                result = MessageBox.Show(Strings.Strings.Get("0x15828"),
                                            Strings.Strings.Get("x00257"),
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question,
                                                            MessageBoxDefaultButton.Button1);
            }

            if (result == DialogResult.Yes)
            {
                // Walking by index while removing: after RemoveAt the next alert shifts into slot
                // i, so i is stepped back before the increment to look at that slot again.
                // Example: with HasDisplayed values true, true, false, i=0 removes one, stays 0
                // and removes the next, then finds false and moves to 1, leaving one alert.
                int i = 0;
                while (i < AlertManager.Alerts.Count)
                {
                    Alert alert = AlertManager.Alerts[i];
                    if (alert.HasDisplayed)
                    {
                        AlertManager.Alerts.RemoveAt(i);
                        i--;
                    }
                    i++;
                }
                // The grid is resized once after all removals rather than after each one.
                tbl.RowCount = AlertManager.Alerts.Count;
            }
        }
        /// <summary>
        /// Fills the toolbar background with a vertical gradient from Themes.Color1 at the top to
        /// Themes.Color2 at the bottom, covering the whole client area of the control that raised
        /// Paint.
        /// </summary>
        private void toolStripMain_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle drawRect = ((Control)sender).ClientRectangle;
            LinearGradientBrush brush = new LinearGradientBrush(drawRect, Themes.Color1, Themes.Color2, LinearGradientMode.Vertical);
            g.FillRectangle(brush, drawRect);
        }
        /// <summary>
        /// Enables Edit for the selected alert only when its Status is true and enables Delete
        /// whenever the grid has rows; with no rows both are disabled.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (tbl.Grid.Rows.Count > 0)
            {
                editAlertToolStripMenuItem.Enabled = AlertManager.Alerts[tbl.SelectedRowIndex].Status;
                deleteAlertToolStripMenuItem.Enabled = true;
            }
            else
            {
                editAlertToolStripMenuItem.Enabled = false;
                deleteAlertToolStripMenuItem.Enabled = false;
            }
        }

        private void toolStripReactivate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The export button delegates to OnCopyExcel, which performs its own feature check before
        /// showing the save dialog.
        /// </summary>
        private void toolStripexcel_Click(object sender, EventArgs e)
        {
            OnCopyExcel();
        }

        /// <summary>
        /// Sort direction copied from the table; SortNumber puts smaller values first when it is
        /// negative and larger values first otherwise.
        /// </summary>
        private int so;
        /// <summary>
        /// ID of the column being sorted, matched against the tblcol IDs in SortNumber.
        /// </summary>
        private string sc = "";
        /// <summary>
        /// Runs when the table reports a sort request. sc and so must be set before sorting starts
        /// because SortNumber reads them on every comparison. If the table has no sort column ID,
        /// the method returns before so is updated and nothing is sorted.
        /// </summary>
        private void tbl_SortColumn()
        {
            Sorter sort = new Sorter();
            sc = tbl.SortColumnId;
            if (sc == null) return;
            so = tbl.SortOrderColumn;
            sort.InsertionSort(AlertManager.Alerts, SortNumber);
        }

        /// <summary>
        /// Comparator for the sort: the two value columns compare as doubles, every other column as
        /// strings built from the alert. Type and criteria compare by enum name and Triggered by
        /// the text False or True, not by the labels shown in the grid. Dates are formatted year
        /// first with zero padding, so string order is time order. An unmatched column leaves both
        /// strings empty and every pair compares equal.
        /// </summary>
        private int SortNumber(Alert x, Alert y)
        {
            string modifiedx = "";
            string modifiedy = "";
            double valuex = 0;
            double valuey = 0;
            Alert stockx = x;
            Alert stocky = y;
            switch (sc)
            {
                case "xx_Symbol":
                    modifiedx = Symbols.Symbols.MarketName(stockx.Token);
                    modifiedy = Symbols.Symbols.MarketName(stocky.Token);
                    break;
                case "426":
                    modifiedx = Symbols.Symbols.Name(stockx.Token);
                    modifiedy = Symbols.Symbols.Name(stocky.Token);
                    break;
                case "alertType":
                    modifiedx = stockx.Type.ToString();
                    modifiedy = stocky.Type.ToString();
                    break;
                case "criteria":
                    modifiedx = stockx.Criteria.ToString();
                    modifiedy = stocky.Criteria.ToString();
                    break;
                case "www_Value":
                    valuex = stockx.Value;
                    valuey = stocky.Value;
                    break;
                case "alertTime":
                    modifiedx = stockx.SetDate.ToString("yyyy-MM-dd HH:mm");
                    modifiedy = stocky.SetDate.ToString("yyyy-MM-dd HH:mm");
                    break;
                case "lastTriggered":
                    modifiedx = stockx.LastTriggeredDate.ToString("yyyy-MM-dd HH:mm");
                    modifiedy = stocky.LastTriggeredDate.ToString("yyyy-MM-dd HH:mm");
                    break;
                case "www_lastvalue":
                    valuex = stockx.LastTriggeredValue;
                    valuey = stocky.LastTriggeredValue;
                    break;
                case "www_Triggered":
                    modifiedx = stockx.HasDisplayed.ToString();
                    modifiedy = stocky.HasDisplayed.ToString();
                    break;
                case "alertexpiry":
                    modifiedx = stockx.Expiry.ToString("yyyy-MM-dd HH:mm");
                    modifiedy = stocky.Expiry.ToString("yyyy-MM-dd HH:mm");
                    break;
                case "x00123":
                    modifiedx = stockx.PersonalizeMsg.ToString();
                    modifiedy  = stocky.PersonalizeMsg.ToString();
                    break;
            }
            // Direction is applied by swapping operands rather than negating: with so below zero,
            // values 2 and 5 give 2.CompareTo(5) below zero, putting 2 first; otherwise
            // 5.CompareTo(2) is above zero, putting 5 first.
            if (sc  == "www_lastvalue" || sc == "www_Value")
            {
                if( so < 0) return valuex.CompareTo(valuey);
                return valuey.CompareTo(valuex);
            }
            // The same operand swap sets string direction; String.Compare with two arguments uses
            // the current culture's ordering.
            if (so < 0) return String.Compare(modifiedx, modifiedy);
            return String.Compare(modifiedy, modifiedx);

        }
        #endregion
    }
}
