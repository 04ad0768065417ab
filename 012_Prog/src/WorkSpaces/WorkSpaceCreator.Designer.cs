using Core;
namespace Prog.WorkSpaces {
    public class WorkSpaceCreator : System.Windows.Forms.UserControl {
        System.Windows.Forms.ToolStripButton tsbtnDelete;
        System.Windows.Forms.ToolStripButton tsbtnSave;
        System.Windows.Forms.ToolStripButton tsbtnMBO;
        Core.CToolStrip tsWSCreator;
        System.Windows.Forms.ToolStripButton tsbtnErase;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        System.Windows.Forms.ToolStripButton tsbtnChart;
        System.Windows.Forms.ToolStripButton tsbtnRSIsymbols;
        System.Windows.Forms.ToolStripButton tsbtnRSIsectors;
        System.Windows.Forms.ToolStripButton tsbtnSymTS;
        System.Windows.Forms.ToolStripButton tsbtnTSSummary;
        System.Windows.Forms.ToolStripButton tsbtnTSFilter;
        System.Windows.Forms.ToolStripButton tsbtnMBP;
        System.Windows.Forms.ToolStripButton tsbtnAllMarketTSFilter;
        System.Windows.Forms.ToolStripButton tsbtnRSIAllSymbol;
        System.Windows.Forms.ToolStripButton tsbtnWatchList;
        System.Windows.Forms.ToolStripButton tsbtnSymMovement;
        System.Windows.Forms.ToolStripButton tsbtnDetailedView;
        System.Windows.Forms.ToolStripButton tsbtnOnlybuyerorseller;
        System.Windows.Forms.ToolStripButton tsbtnUnusualVol;
        System.Windows.Forms.ToolStripButton tsbtnSymCrossRSLevels;
        System.Windows.Forms.ToolStripButton tsbtnLivescanner;
        System.Windows.Forms.ToolStripButton tsbtnMovingAvg;
        System.Windows.Forms.ToolStripButton tsbtnOppfinder;
        System.Windows.Forms.ToolStripButton tsbtnMktdynamics;
        System.Windows.Forms.ToolStripButton tsbtnHighLow;
        System.Windows.Forms.ToolStripButton tsbtnmktbreadth;
        System.Windows.Forms.ToolStripButton tsbtntrendscan;
        System.Windows.Forms.ToolStripButton tsbtnRollover;
        System.Windows.Forms.ToolStripButton tsbtnFutSpread;
        System.Windows.Forms.ToolStripButton tsbtnTopStks;
        System.Windows.Forms.ToolStripButton tsbtnActContract;
        System.Windows.Forms.ToolStripButton tsbtnIndicesView;
        System.Windows.Forms.ToolStripButton tsbtnBuisnessNews;
        System.Windows.Forms.ToolStripButton tsbtnAnnounce;
        private WorkspacePanel workspacePanel;

        //------------------------------------------------------
        //Class level variable declaration zone
        //------------------------------------------------------
        #region "Class level variable declaration zone"
        private System.Windows.Forms.Cursor _cursor;
        private System.ComponentModel.IContainer components;
        #endregion
        #region "Constructor zone"
        public WorkSpaceCreator() {
            InitializeComponent();
            workspacePanel.EnableRemovePanel = false;
            workspacePanel.IsDesignMode = true;
            InitControls();
            InitText();
            InitImages();
            InitEvents();
        }

        public WorkSpaceCreator( WorkspacePanel layout ) : this() {
            // The designer on a saved layout: the loaded panel, with the name and write-back it was
            // loaded with, takes the place of the empty one.
            Controls.Remove( workspacePanel );
            workspacePanel.Dispose();
            workspacePanel = layout;
            workspacePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            workspacePanel.EnableRemovePanel = false;
            workspacePanel.IsDesignMode = true;
            Controls.Add( workspacePanel );
            workspacePanel.BringToFront();
        }
        #endregion
        #region "Private function as UI helper function"
        private void InitControls() {
            tsWSCreator.Items.Add( tsbtnSave );
            tsWSCreator.Items.Add( tsbtnDelete );
            tsWSCreator.Items.Add( tsbtnWatchList );
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.LoadSave_Specials ) ) {
            tsWSCreator.Items.Add( tsbtnIndicesView );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Status_All_Market_Monitor ) ) {
            tsWSCreator.Items.Add( tsbtnAllMarketTSFilter );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Symbol_Monitor ) ) {
            tsWSCreator.Items.Add( tsbtnSymTS );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Status_Monitor ) ) {
            tsWSCreator.Items.Add( tsbtnTSFilter );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.TS_Summary ) ) {
            tsWSCreator.Items.Add( tsbtnTSSummary );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Market_Map ) ) {
            tsWSCreator.Items.Add( tsbtnMBP );
            }
            tsWSCreator.Items.Add( toolStripSeparator1 );
            tsWSCreator.Items.Add( tsbtnErase );
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Symbol_Chart ) ) {
            tsWSCreator.Items.Add( tsbtnChart );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.RSI_RRG_Symbol_RRG ) ) {
            tsWSCreator.Items.Add( tsbtnRSIsymbols );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.RSI_RRG_Sector_Analysis ) ) {
            tsWSCreator.Items.Add( tsbtnRSIsectors );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Symbol_Movement ) ) {
            tsWSCreator.Items.Add( tsbtnSymMovement );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Detailed_View ) ) {
            tsWSCreator.Items.Add( tsbtnDetailedView );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Technical_Scanners_hilo ) ) {
            tsWSCreator.Items.Add( tsbtnHighLow );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Moving_Avg ) ) {
            tsWSCreator.Items.Add( tsbtnMovingAvg );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Technical_Scanners_Unusual_Volume ) ) {
            tsWSCreator.Items.Add( tsbtnUnusualVol );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Opp_Finder ) ) {
            tsWSCreator.Items.Add( tsbtnOppfinder );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Technical_Cross_RS ) ) {
            tsWSCreator.Items.Add( tsbtnSymCrossRSLevels );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Trend_Scanner ) ) {
            tsWSCreator.Items.Add( tsbtntrendscan );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Liveincrscanner ) ) {
            tsWSCreator.Items.Add( tsbtnLivescanner );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Market_Breadth ) ) {
            tsWSCreator.Items.Add( tsbtnmktbreadth );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Market_Dynamics ) ) {
            tsWSCreator.Items.Add( tsbtnMktdynamics );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Top_Stocks ) ) {
            tsWSCreator.Items.Add( tsbtnTopStks );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Rollover_Strength ) ) {
            tsWSCreator.Items.Add( tsbtnRollover );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Fut_Spread ) ) {
            tsWSCreator.Items.Add( tsbtnFutSpread );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int) Core.Feature.Top_5 ) ) {
            tsWSCreator.Items.Add( tsbtnActContract );
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int)Core.Feature.News_TT_Feed ) ) {
                if (!Core.LoginManager.IsSafeMode) {
                    tsWSCreator.Items.Add(tsbtnBuisnessNews);
                }
            }
            if ( Core.FeatureMaster.AcceptedSilent( (int)Core.Feature.Announcement ) ) {
                if (!Core.LoginManager.IsSafeMode) {
                    tsWSCreator.Items.Add(tsbtnAnnounce);
                }
            }
        }

        private void InitText() {
            tsbtnSave.Text                 = Strings.Strings.Get( 1917 );
            tsbtnDelete.Text               = Strings.Strings.Get( 1944 );
            tsbtnErase.Text                = Strings.Strings.Get( 1973 );
            tsbtnWatchList.Text            = Strings.Strings.Get( 1992 );
            tsbtnIndicesView.Text          = Strings.Strings.Get( 2011 );
            tsbtnMBO.Text                  = Strings.Strings.Get( 2026 );
            tsbtnMBP.Text                  = Strings.Strings.Get( 1474 );
            tsbtnSymTS.Text                = Strings.Strings.Get( 2033 );
            tsbtnDetailedView.Text         = Strings.Strings.Get( 2052 );
            tsbtnTSSummary.Text            = Strings.Strings.Get( 1455 );
            tsbtnAllMarketTSFilter.Text    = Strings.Strings.Get( 2033 );
            tsbtnChart.Text                = Strings.Strings.Get( 2077 );
            tsbtnRSIsymbols.Text           = Strings.Strings.Get( 2088 );
            tsbtnRSIsectors.Text           = Strings.Strings.Get( 1507 );
            tsbtnTSFilter.Text             = Strings.Strings.Get( 1438 );
            tsbtnRSIAllSymbol.Text         = Strings.Strings.Get( 2105 );
            tsbtnSymMovement.Text          = Strings.Strings.Get( 1526 );
            tsbtnOnlybuyerorseller.Text    = Strings.Strings.Get( 2126 );
            tsbtnUnusualVol.Text           = Strings.Strings.Get( 1634 );
            tsbtnSymCrossRSLevels.Text     = Strings.Strings.Get( 2153 );
            tsbtnLivescanner.Text          = Strings.Strings.Get( 1724 );
            tsbtnMovingAvg.Text            = Strings.Strings.Get( 1607 );
            tsbtnOppfinder.Text            = Strings.Strings.Get( 2174 );
            tsbtnMktdynamics.Text          = Strings.Strings.Get( 1774 );
            tsbtnHighLow.Text              = Strings.Strings.Get( 1582 );
            tsbtnmktbreadth.Text           = Strings.Strings.Get( 1747 );
            tsbtntrendscan.Text            = Strings.Strings.Get( 1699 );
            tsbtnTopStks.Text              = Strings.Strings.Get( 1797 );
            tsbtnRollover.Text             = Strings.Strings.Get( 2209 );
            tsbtnFutSpread.Text            = Strings.Strings.Get( 2226 );
            tsbtnActContract.Text          = Strings.Strings.Get( 1864 );
            tsbtnBuisnessNews.Text         = Strings.Strings.Get( 1895 );
            tsbtnAnnounce.Text             = Strings.Strings.Get( 2251 );
        }

        private void InitImages() {
            tsbtnSave.Image             = Images.Images.Get( 2278 );
            tsbtnDelete.Image           = Images.Images.Get( 2287 );
            tsbtnErase.Image            = Images.Images.Get( 2300 );
            tsbtnWatchList.Image        = Images.Images.Get( 2311 );
            tsbtnIndicesView.Image      = Images.Images.Get( 2324 );
            tsbtnMBO.Image              = Images.Images.Get( 2026 );
            tsbtnMBP.Image              = Images.Images.Get( 1474 );
            tsbtnSymTS.Image            = Images.Images.Get( 1421 );
            tsbtnDetailedView.Image     = Images.Images.Get( 2052 );
            tsbtnTSSummary.Image        = Images.Images.Get( 1455 );
            tsbtnAllMarketTSFilter.Image = Images.Images.Get( 2341 );
            tsbtnChart.Image            = Images.Images.Get( 2077 );
            tsbtnRSIsymbols.Image       = Images.Images.Get( 2105 );
            tsbtnRSIsectors.Image       = Images.Images.Get( 2364 );
            tsbtnTSFilter.Image         = Images.Images.Get( 1438 );
            tsbtnRSIAllSymbol.Image      = Images.Images.Get( 2105 );
            tsbtnSymMovement.Image      = Images.Images.Get( 1526 );
            tsbtnUnusualVol.Image       = Images.Images.Get( 1634 );
            tsbtnSymCrossRSLevels.Image = Images.Images.Get( 2153 );
            tsbtnOnlybuyerorseller.Image = Images.Images.Get( 2126 );
            tsbtnLivescanner.Image      = Images.Images.Get( 1724 );
            tsbtnMovingAvg.Image        = Images.Images.Get( 1607 );
            tsbtnOppfinder.Image        = Images.Images.Get( 2174 );
            tsbtnMktdynamics.Image      = Images.Images.Get( 1774 );
            tsbtnHighLow.Image          = Images.Images.Get( 1582 );
            tsbtnmktbreadth.Image       = Images.Images.Get( 1747 );
            tsbtntrendscan.Image        = Images.Images.Get( 1699 );
            tsbtnTopStks.Image          = Images.Images.Get( 1797 );
            tsbtnRollover.Image         = Images.Images.Get( 2383 );
            tsbtnFutSpread.Image        = Images.Images.Get( 1845 );
            tsbtnActContract.Image      = Images.Images.Get( 1864 );
            tsbtnBuisnessNews.Image     = Images.Images.Get( 1895 );
            tsbtnAnnounce.Image         = Images.Images.Get( 2251 );
        }

        private void InitEvents() {
            tsbtnWatchList.MouseMove += TSItemsMouseMove;
            tsbtnMBO.MouseMove += TSItemsMouseMove;
            tsbtnMBP.MouseMove += TSItemsMouseMove;
            tsbtnSymTS.MouseMove += TSItemsMouseMove;
            tsbtnErase.MouseMove += TSItemsMouseMove;
            tsbtnDetailedView.MouseMove += TSItemsMouseMove;
            tsbtnTSSummary.MouseMove += TSItemsMouseMove;
            tsbtnChart.MouseMove += TSItemsMouseMove;
            tsbtnRSIsymbols.MouseMove += TSItemsMouseMove;
            tsbtnRSIsectors.MouseMove += TSItemsMouseMove;
            tsbtnAllMarketTSFilter.MouseMove += TSItemsMouseMove;
            tsbtnTSFilter.MouseMove += TSItemsMouseMove;
            tsbtnWatchList.GiveFeedback += TSItemsGiveFeedback;
            tsbtnMBO.GiveFeedback += TSItemsGiveFeedback;
            tsbtnMBP.GiveFeedback += TSItemsGiveFeedback;
            tsbtnSymTS.GiveFeedback += TSItemsGiveFeedback;
            tsbtnErase.GiveFeedback += TSItemsGiveFeedback;
            tsbtnDetailedView.GiveFeedback += TSItemsGiveFeedback;
            tsbtnTSSummary.GiveFeedback += TSItemsGiveFeedback;
            tsbtnAllMarketTSFilter.GiveFeedback += TSItemsGiveFeedback;
            tsbtnChart.GiveFeedback += TSItemsGiveFeedback;
            tsbtnRSIsymbols.GiveFeedback += TSItemsGiveFeedback;
            tsbtnRSIsectors.GiveFeedback += TSItemsGiveFeedback;
            tsbtnTSFilter.GiveFeedback += TSItemsGiveFeedback;
            tsbtnRSIAllSymbol.MouseMove += TSItemsMouseMove;
            tsbtnRSIAllSymbol.GiveFeedback += TSItemsGiveFeedback;

            tsbtnSymMovement.MouseMove += TSItemsMouseMove;
            tsbtnSymMovement.GiveFeedback += TSItemsGiveFeedback;

            tsbtnOnlybuyerorseller.MouseMove += TSItemsMouseMove;
            tsbtnOnlybuyerorseller.GiveFeedback += TSItemsGiveFeedback;
            tsbtnUnusualVol.MouseMove += TSItemsMouseMove;
            tsbtnUnusualVol.GiveFeedback += TSItemsGiveFeedback;

            tsbtnSymCrossRSLevels.MouseMove += TSItemsMouseMove;
            tsbtnSymCrossRSLevels.GiveFeedback += TSItemsGiveFeedback;
            tsbtnLivescanner.MouseMove += TSItemsMouseMove;
            tsbtnLivescanner.GiveFeedback += TSItemsGiveFeedback;
            tsbtnMovingAvg.MouseMove += TSItemsMouseMove;
            tsbtnMovingAvg.GiveFeedback += TSItemsGiveFeedback;
            tsbtnOppfinder.MouseMove += TSItemsMouseMove;
            tsbtnOppfinder.GiveFeedback += TSItemsGiveFeedback;
            tsbtnMktdynamics.MouseMove += TSItemsMouseMove;
            tsbtnMktdynamics.GiveFeedback += TSItemsGiveFeedback;
            tsbtnHighLow.MouseMove += TSItemsMouseMove;
            tsbtnHighLow.GiveFeedback += TSItemsGiveFeedback;
            tsbtnmktbreadth.MouseMove += TSItemsMouseMove;
            tsbtnmktbreadth.GiveFeedback += TSItemsGiveFeedback;
            tsbtntrendscan.MouseMove += TSItemsMouseMove;
            tsbtntrendscan.GiveFeedback += TSItemsGiveFeedback;
            tsbtnTopStks.MouseMove += TSItemsMouseMove;
            tsbtnTopStks.GiveFeedback += TSItemsGiveFeedback;
            tsbtnRollover.MouseMove += TSItemsMouseMove;
            tsbtnRollover.GiveFeedback += TSItemsGiveFeedback;
            tsbtnFutSpread.MouseMove += TSItemsMouseMove;
            tsbtnFutSpread.GiveFeedback += TSItemsGiveFeedback;
            tsbtnActContract.MouseMove += TSItemsMouseMove;
            tsbtnActContract.GiveFeedback += TSItemsGiveFeedback;
            tsbtnIndicesView.MouseMove += TSItemsMouseMove;
            tsbtnIndicesView.GiveFeedback += TSItemsGiveFeedback;
            tsbtnBuisnessNews.MouseMove += TSItemsMouseMove;
            tsbtnBuisnessNews.GiveFeedback += TSItemsGiveFeedback;
            tsbtnAnnounce.MouseMove += TSItemsMouseMove;
            tsbtnAnnounce.GiveFeedback += TSItemsGiveFeedback;
        }

        protected override void OnRightToLeftChanged(System.EventArgs e) {
            InitText();
            base.OnRightToLeftChanged( e );
        }
        private void TSItemsMouseMove( object sender, System.Windows.Forms.MouseEventArgs e ) {
            if ( (e.Button & System.Windows.Forms.MouseButtons.Left) != System.Windows.Forms.MouseButtons.Left ) {
                return;
            }
            System.Windows.Forms.ToolStripButton tsbtn = sender as System.Windows.Forms.ToolStripButton;
            if ( tsbtn == null || tsbtn.Tag == null ) {
                return;
            }
            // Numbered images come from a hidden table; without one the drag keeps the default cursor.
            _cursor = tsbtn.Image == null ? System.Windows.Forms.Cursors.Default
                : new System.Windows.Forms.Cursor( tsbtn.Image.Resize( new System.Drawing.Size( 32, 32 ) ).GetHicon() );
            var dataObject = tsbtn.Tag.ToString();
            var retVal = tsbtn.DoDragDrop( dataObject, System.Windows.Forms.DragDropEffects.Move );
        }

        private void TSItemsGiveFeedback( object sender, System.Windows.Forms.GiveFeedbackEventArgs e ) {
            if ( e.Effect != System.Windows.Forms.DragDropEffects.Move ) {
                return;
            }
            e.UseDefaultCursors = false;
            System.Windows.Forms.Cursor.Current = _cursor;
        }
        #endregion
        #region "Control Event Zone"
        #region "Tool strip button event"
        //------------------------------------------------------
        // beginning of tool strip button event
        //------------------------------------------------------
        private void tsbtnSave_Click( object sender, System.EventArgs args ) {
            WorkSpaceManager.SaveWorkSpace( workspacePanel );
        }

        private void tsbtnDelete_Click( object sender, System.EventArgs args ) {
            if ( Core.ConfirmBox.Show( Strings.Strings.Get( 2404 ), Core.ConfirmBox.Buttons.YesNo, Core.ConfirmBox.Icons.Warn ) == System.Windows.Forms.DialogResult.Yes ) {
                WorkSpaceManager.LoadSystemWS( "WorkSpaceCreator" );
            }
        }
        //------------------------------------------------------
        // ending of tool strip button event
        //------------------------------------------------------
        #endregion
        #endregion
        //------------------------------------------------------
        #region "Routines which will be used internally only"
        //------------------------------------------------------
        #region ""
        //------------------------------------------------------
        // beginning of auto generated code zone
        //------------------------------------------------------
        protected override void Dispose( bool disposing ) {
            if ( disposing ) {
                if ( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region " Component Designer generated code "

        /// <summary> 
        ///	Required method for Designer support - do not modify 
        ///	the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkSpaceCreator));
            this.tsWSCreator = new Core.CToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWatchList = new System.Windows.Forms.ToolStripButton();
            this.tsbtnIndicesView = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAllMarketTSFilter = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSymTS = new System.Windows.Forms.ToolStripButton();
            this.tsbtnTSSummary = new System.Windows.Forms.ToolStripButton();
            this.tsbtnTSFilter = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMBP = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMBO = new System.Windows.Forms.ToolStripButton();
            this.tsbtnErase = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnChart = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRSIsymbols = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRSIsectors = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRSIAllSymbol = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSymMovement = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDetailedView = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOnlybuyerorseller = new System.Windows.Forms.ToolStripButton();
            this.tsbtnUnusualVol = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSymCrossRSLevels = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLivescanner = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMovingAvg = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOppfinder = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMktdynamics = new System.Windows.Forms.ToolStripButton();
            this.tsbtnHighLow = new System.Windows.Forms.ToolStripButton();
            this.tsbtnmktbreadth = new System.Windows.Forms.ToolStripButton();
            this.tsbtntrendscan = new System.Windows.Forms.ToolStripButton();
            this.tsbtnTopStks = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRollover = new System.Windows.Forms.ToolStripButton();
            this.tsbtnFutSpread = new System.Windows.Forms.ToolStripButton();
            this.tsbtnActContract = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBuisnessNews = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAnnounce = new System.Windows.Forms.ToolStripButton();
            this.workspacePanel = new Prog.WorkSpaces.WorkspacePanel();
            this.tsWSCreator.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // tsbtnSymCrossRSLevels
            // 
            this.tsbtnSymCrossRSLevels.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnSymCrossRSLevels.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSymCrossRSLevels.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSymCrossRSLevels.Name = "tsbtnSymCrossRSLevels";
            this.tsbtnSymCrossRSLevels.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSymCrossRSLevels.Tag = "Symbol_Cross_RS_Levels";
            this.tsbtnSymCrossRSLevels.Text = "Symbol Cross RS Levels";
            // 
            // tsbtnOnlybuyerorseller
            // 
            this.tsbtnOnlybuyerorseller.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnOnlybuyerorseller.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOnlybuyerorseller.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOnlybuyerorseller.Name = "tsbtnOnlybuyerorseller";
            this.tsbtnOnlybuyerorseller.Size = new System.Drawing.Size(23, 22);
            this.tsbtnOnlybuyerorseller.Tag = "Only_Buyer_Or_Seller";
            this.tsbtnOnlybuyerorseller.Text = "Only Buyer or Seller";
            // 
            // tsbtnLivescanner
            // 
            this.tsbtnLivescanner.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnLivescanner.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnLivescanner.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLivescanner.Name = "tsbtnLivescanner";
            this.tsbtnLivescanner.Size = new System.Drawing.Size(23, 22);
            this.tsbtnLivescanner.Tag = "LiveScanner";
            this.tsbtnLivescanner.Text = "Live Scanner";
            // 
            // tsbtnMovingAvg
            // 
            this.tsbtnMovingAvg.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnMovingAvg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMovingAvg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMovingAvg.Name = "tsbtnMovingAvg";
            this.tsbtnMovingAvg.Size = new System.Drawing.Size(23, 22);
            this.tsbtnMovingAvg.Tag = "MovingAverage";
            this.tsbtnMovingAvg.Text = "Moving Average";
            // 
            // tsbtnOppfinder
            // 
            this.tsbtnOppfinder.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnOppfinder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOppfinder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOppfinder.Name = "tsbtnOppfinder";
            this.tsbtnOppfinder.Size = new System.Drawing.Size(23, 22);
            this.tsbtnOppfinder.Tag = "OppurtunityFinder";
            this.tsbtnOppfinder.Text = "Opportunity Finder";
            // 
            // tsbtnMktdynamics
            // 
            this.tsbtnMktdynamics.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnMktdynamics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMktdynamics.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMktdynamics.Name = "tsbtnMktdynamics";
            this.tsbtnMktdynamics.Size = new System.Drawing.Size(23, 22);
            this.tsbtnMktdynamics.Tag = "MarketDynamics";
            this.tsbtnMktdynamics.Text = "Market Dynamics";
            // 
            // tsbtnHighLow
            // 
            this.tsbtnHighLow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnHighLow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnHighLow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnHighLow.Name = "tsbtnHighLow";
            this.tsbtnHighLow.Size = new System.Drawing.Size(23, 22);
            this.tsbtnHighLow.Tag = "FrmHighLow";
            this.tsbtnHighLow.Text = "High Low";
            // 
            // tsbtnmktbreadth
            // 
            this.tsbtnmktbreadth.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnmktbreadth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnmktbreadth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnmktbreadth.Name = "tsbtnmktbreadth";
            this.tsbtnmktbreadth.Size = new System.Drawing.Size(23, 22);
            this.tsbtnmktbreadth.Tag = "FrmMarketBreadth";
            this.tsbtnmktbreadth.Text = "Market Breadth";
            // 
            // tsbtntrendscan
            // 
            this.tsbtntrendscan.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtntrendscan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtntrendscan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtntrendscan.Name = "tsbtntrendscan";
            this.tsbtntrendscan.Size = new System.Drawing.Size(23, 22);
            this.tsbtntrendscan.Tag = "FrmTrendScanner";
            this.tsbtntrendscan.Text = "Trend Scanner";
            // 
            // tsWSCreator
            // 
            this.tsWSCreator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsWSCreator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.tsbtnDelete,
            this.tsbtnWatchList,
            this.tsbtnIndicesView,
            this.tsbtnAllMarketTSFilter,
            this.tsbtnSymTS,
            this.tsbtnTSSummary,
            this.tsbtnTSFilter,
            this.tsbtnMBP,
            this.tsbtnMBO,
            this.tsbtnErase,
            this.tsbtnChart,
            this.tsbtnRSIsymbols,
            this.tsbtnRSIsectors,
            this.tsbtnRSIAllSymbol,
            this.tsbtnSymMovement,
            this.tsbtnDetailedView,
            this.tsbtnUnusualVol,
            this.tsbtnTopStks,
            this.tsbtnRollover,
            this.tsbtnFutSpread,
            this.tsbtnActContract,
            this.tsbtnBuisnessNews,
            this.tsbtnAnnounce});
            this.tsWSCreator.Location = new System.Drawing.Point(0, 0);
            this.tsWSCreator.Name = "tsWSCreator";
            this.tsWSCreator.Size = new System.Drawing.Size(800, 25);
            this.tsWSCreator.TabIndex = 4;
            this.tsWSCreator.Text = "toolStrip1";
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSave.Image")));
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSave.Text = "Save Workspace";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // tsbtnDelete
            // 
            this.tsbtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDelete.Image")));
            this.tsbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDelete.Name = "tsbtnDelete";
            this.tsbtnDelete.Size = new System.Drawing.Size(23, 22);
            this.tsbtnDelete.Text = "Delete Workspace";
            this.tsbtnDelete.Click += new System.EventHandler(this.tsbtnDelete_Click);
            // 
            // tsbtnWatchList
            // 
            this.tsbtnWatchList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnWatchList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnWatchList.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnWatchList.Image")));
            this.tsbtnWatchList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWatchList.Name = "tsbtnWatchList";
            this.tsbtnWatchList.Size = new System.Drawing.Size(23, 22);
            this.tsbtnWatchList.Tag = "FrmAllMarket";
            this.tsbtnWatchList.Text = "Watchlist";
            // 
            // tsbtnIndicesView
            // 
            this.tsbtnIndicesView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnIndicesView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnIndicesView.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnIndicesView.Image")));
            this.tsbtnIndicesView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnIndicesView.Name = "tsbtnIndicesView";
            this.tsbtnIndicesView.Size = new System.Drawing.Size(23, 22);
            this.tsbtnIndicesView.Tag = "FrmSectors";
            this.tsbtnIndicesView.Text = "Watchlist";
            this.tsbtnIndicesView.ToolTipText = "Watchlist";
            // 
            // tsbtnAllMarketTSFilter
            // 
            this.tsbtnAllMarketTSFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnAllMarketTSFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAllMarketTSFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAllMarketTSFilter.Image")));
            this.tsbtnAllMarketTSFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAllMarketTSFilter.Name = "tsbtnAllMarketTSFilter";
            this.tsbtnAllMarketTSFilter.Size = new System.Drawing.Size(23, 22);
            this.tsbtnAllMarketTSFilter.Tag = "FrmAllTSWithFilter";
            this.tsbtnAllMarketTSFilter.Text = "Symbol Status -  All Market";
            this.tsbtnAllMarketTSFilter.ToolTipText = "Symbol Status -  All Market";
            // 
            // tsbtnSymTS
            // 
            this.tsbtnSymTS.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnSymTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSymTS.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSymTS.Image")));
            this.tsbtnSymTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSymTS.Name = "tsbtnSymTS";
            this.tsbtnSymTS.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSymTS.Tag = "FrmCTXTimeSales";
            this.tsbtnSymTS.Text = "Symbol Status";
            this.tsbtnSymTS.ToolTipText = "Symbol Status";
            // 
            // tsbtnTSSummary
            // 
            this.tsbtnTSSummary.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnTSSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnTSSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnTSSummary.Image")));
            this.tsbtnTSSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnTSSummary.Name = "tsbtnTSSummary";
            this.tsbtnTSSummary.Size = new System.Drawing.Size(23, 22);
            this.tsbtnTSSummary.Tag = "TSSummary";
            this.tsbtnTSSummary.Text = "Monitoring Metrics";
            this.tsbtnTSSummary.ToolTipText = "Monitoring Metrics";
            // 
            // tsbtnTSFilter
            // 
            this.tsbtnTSFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnTSFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnTSFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnTSFilter.Image")));
            this.tsbtnTSFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnTSFilter.Name = "tsbtnTSFilter";
            this.tsbtnTSFilter.Size = new System.Drawing.Size(23, 22);
            this.tsbtnTSFilter.Tag = "TS_Filter";
            this.tsbtnTSFilter.Text = "Status by type";
            this.tsbtnTSFilter.ToolTipText = "Status by type";
            // 
            // tsbtnMBP
            // 
            this.tsbtnMBP.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnMBP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMBP.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMBP.Image")));
            this.tsbtnMBP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMBP.Name = "tsbtnMBP";
            this.tsbtnMBP.Size = new System.Drawing.Size(23, 22);
            this.tsbtnMBP.Tag = "FrmCTXMBP";
            this.tsbtnMBP.Text = "Market Map";
            this.tsbtnMBP.Visible = false;
            // 
            // tsbtnMBO
            // 
            this.tsbtnMBO.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnMBO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMBO.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMBO.Image")));
            this.tsbtnMBO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMBO.Name = "tsbtnMBO";
            this.tsbtnMBO.Size = new System.Drawing.Size(23, 22);
            this.tsbtnMBO.Tag = "Market_Overview";
            this.tsbtnMBO.Text = "Market Overview";
            this.tsbtnMBO.Visible = false;
            // 
            // tsbtnErase
            // 
            this.tsbtnErase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnErase.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnErase.Image")));
            this.tsbtnErase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnErase.Name = "tsbtnErase";
            this.tsbtnErase.Size = new System.Drawing.Size(23, 22);
            this.tsbtnErase.Tag = "NONE";
            this.tsbtnErase.Text = "Clear Component";
            this.tsbtnErase.Visible = false;
            // 
            // tsbtnChart
            // 
            this.tsbtnChart.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnChart.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnChart.Image")));
            this.tsbtnChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnChart.Name = "tsbtnChart";
            this.tsbtnChart.Size = new System.Drawing.Size(23, 22);
            this.tsbtnChart.Tag = "FrmCTXChart";
            this.tsbtnChart.Text = "Symbol Chart";
            // 
            // tsbtnRSIsymbols
            // 
            this.tsbtnRSIsymbols.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnRSIsymbols.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRSIsymbols.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRSIsymbols.Image")));
            this.tsbtnRSIsymbols.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRSIsymbols.Name = "tsbtnRSIsymbols";
            this.tsbtnRSIsymbols.Size = new System.Drawing.Size(23, 22);
            this.tsbtnRSIsymbols.Tag = "RSI";
            this.tsbtnRSIsymbols.Text = "Symbol RRG";
            this.tsbtnRSIsymbols.ToolTipText = "Symbol RRG";
            // 
            // tsbtnRSIsectors
            // 
            this.tsbtnRSIsectors.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnRSIsectors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRSIsectors.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRSIsectors.Image")));
            this.tsbtnRSIsectors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRSIsectors.Name = "tsbtnRSIsectors";
            this.tsbtnRSIsectors.Size = new System.Drawing.Size(23, 22);
            this.tsbtnRSIsectors.Tag = "SectorRSLevels";
            this.tsbtnRSIsectors.Text = "RRG  - Sector Analysis";
            this.tsbtnRSIsectors.Visible = false;
            // 
            // tsbtnRSIAllSymbol
            // 
            this.tsbtnRSIAllSymbol.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnRSIAllSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRSIAllSymbol.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRSIAllSymbol.Image")));
            this.tsbtnRSIAllSymbol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRSIAllSymbol.Name = "tsbtnRSIAllSymbol";
            this.tsbtnRSIAllSymbol.Size = new System.Drawing.Size(23, 22);
            this.tsbtnRSIAllSymbol.Tag = "ALL_Symbol_RRG";
            this.tsbtnRSIAllSymbol.Text = "ALL Symbol RRG";
            this.tsbtnRSIAllSymbol.ToolTipText = "ALL Symbol RRG";
            this.tsbtnRSIAllSymbol.Visible = false;
            // 
            // tsbtnSymMovement
            // 
            this.tsbtnSymMovement.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnSymMovement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSymMovement.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSymMovement.Image")));
            this.tsbtnSymMovement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSymMovement.Name = "tsbtnSymMovement";
            this.tsbtnSymMovement.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSymMovement.Tag = "SymMovement";
            this.tsbtnSymMovement.Text = "Symbol Movement";
            // 
            // tsbtnDetailedView
            // 
            this.tsbtnDetailedView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnDetailedView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDetailedView.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDetailedView.Image")));
            this.tsbtnDetailedView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDetailedView.Name = "tsbtnDetailedView";
            this.tsbtnDetailedView.Size = new System.Drawing.Size(23, 22);
            this.tsbtnDetailedView.Tag = "CtxDetailedView";
            this.tsbtnDetailedView.Text = "Symbol Detailed View";
            // 
            // tsbtnUnusualVol
            // 
            this.tsbtnUnusualVol.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnUnusualVol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnUnusualVol.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnUnusualVol.Image")));
            this.tsbtnUnusualVol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUnusualVol.Name = "tsbtnUnusualVol";
            this.tsbtnUnusualVol.Size = new System.Drawing.Size(23, 22);
            this.tsbtnUnusualVol.Tag = "UnusualVol";
            this.tsbtnUnusualVol.Text = "Anomaly - Market Moving";
            // 
            // tsbtnTopStks
            // 
            this.tsbtnTopStks.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnTopStks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnTopStks.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnTopStks.Image")));
            this.tsbtnTopStks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnTopStks.Name = "tsbtnTopStks";
            this.tsbtnTopStks.Size = new System.Drawing.Size(23, 22);
            this.tsbtnTopStks.Tag = "Stock_Cmb_Performance";
            this.tsbtnTopStks.Text = "Stock Cmb Performance";
            // 
            // tsbtnRollover
            // 
            this.tsbtnRollover.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnRollover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRollover.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRollover.Image")));
            this.tsbtnRollover.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRollover.Name = "tsbtnRollover";
            this.tsbtnRollover.Size = new System.Drawing.Size(23, 22);
            this.tsbtnRollover.Tag = "RollOver";
            this.tsbtnRollover.Text = "Rollover Strength";
            // 
            // tsbtnFutSpread
            // 
            this.tsbtnFutSpread.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnFutSpread.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFutSpread.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnFutSpread.Image")));
            this.tsbtnFutSpread.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFutSpread.Name = "tsbtnFutSpread";
            this.tsbtnFutSpread.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFutSpread.Tag = "Fut_Spread_Strength";
            this.tsbtnFutSpread.Text = "Fut F/M Strength";
            // 
            // tsbtnActContract
            // 
            this.tsbtnActContract.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnActContract.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnActContract.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnActContract.Image")));
            this.tsbtnActContract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnActContract.Name = "tsbtnActContract";
            this.tsbtnActContract.Size = new System.Drawing.Size(23, 22);
            this.tsbtnActContract.Tag = "MAContrats";
            this.tsbtnActContract.Text = "Top 5 Contracts";
            // 
            // tsbtnBuisnessNews
            // 
            this.tsbtnBuisnessNews.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnBuisnessNews.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnBuisnessNews.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBuisnessNews.Name = "tsbtnBuisnessNews";
            this.tsbtnBuisnessNews.Size = new System.Drawing.Size(23, 22);
            this.tsbtnBuisnessNews.Tag = "WelroZo_TT_Feed";
            this.tsbtnBuisnessNews.Text = "TT Feed";
            // 
            // tsbtnAnnounce
            // 
            this.tsbtnAnnounce.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnAnnounce.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAnnounce.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnounce.Name = "tsbtnAnnounce";
            this.tsbtnAnnounce.Size = new System.Drawing.Size(23, 22);
            this.tsbtnAnnounce.Tag = "News_Announcement";
            this.tsbtnAnnounce.Text = "Announcement";
            // 
            // workspacePanel
            // 
            this.workspacePanel.AllowDrop = true;
            this.workspacePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workspacePanel.EnableRemovePanel = true;
            this.workspacePanel.Location = new System.Drawing.Point(0, 25);
            this.workspacePanel.Name = "workspacePanel";
            this.workspacePanel.Size = new System.Drawing.Size(800, 475);
            this.workspacePanel.TabIndex = 5;
            // 
            // WorkSpaceCreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.workspacePanel);
            this.Controls.Add(this.tsWSCreator);
            this.Name = "WorkSpaceCreator";
            this.Size = new System.Drawing.Size(800, 500);
            this.Text = "Workspace Designer";
            this.tsWSCreator.ResumeLayout(false);
            this.tsWSCreator.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        //------------------------------------------------------
        // ending of auto generated code zone
        //------------------------------------------------------
        #endregion
        //------------------------------------------------------
        #endregion
    }
}
