namespace Charting.Graph
{
    partial class Chart
    {
        private void InitializeComponent()
        {
            this.components = DomainList.QuoteMenuItem();
System.ComponentModel.ComponentResourceManager resources = DiskDictionary.QuoteMenuItem(AssistantCollection.QuoteMenuItem(typeof(Chart).TypeHandle));
this.ctxObjects = PaneTree.QuoteMenuItem(this.components);
this.tsmiObjectLineStyle = DockingPaneType.QuoteMenuItem();
this.tsmiObjectLineStyleSolid = DockingPaneType.QuoteMenuItem();
this.tsmiObjectLineStyleDot = DockingPaneType.QuoteMenuItem();
this.tsmiObjectLineStyleDashDot = DockingPaneType.QuoteMenuItem();
this.tsmiObjectWeight = DockingPaneType.QuoteMenuItem();
this.tsmiObjectWeightThin = DockingPaneType.QuoteMenuItem();
this.tsmiObjectWeightMedium = DockingPaneType.QuoteMenuItem();
this.tsmiObjectWeightThick = DockingPaneType.QuoteMenuItem();
this.tsmiObjectWeightVeryThick = DockingPaneType.QuoteMenuItem();
this.tsmiObjectColor = DockingPaneType.QuoteMenuItem();
this.tsmiObjectFillStyle = DockingPaneType.QuoteMenuItem();
this.tsmiObjectFillStyleTransparent = DockingPaneType.QuoteMenuItem();
this.tsmiObjectFillStyleOpaque = DockingPaneType.QuoteMenuItem();
this.tsmiObjectExtTrendLine = DockingPaneType.QuoteMenuItem();
this.tsmiObjectExtFwd = DockingPaneType.QuoteMenuItem();
this.tsmiObjectExtBackwd = DockingPaneType.QuoteMenuItem();
this.toolStripMenuItem7 = TreeNodeStack.QuoteMenuItem();
this.tsmiObjectText = DockingPaneType.QuoteMenuItem();
this.toolStripMenuItem8 = TreeNodeStack.QuoteMenuItem();
this.tsmiObjectOrder = DockingPaneType.QuoteMenuItem();
this.tsmiObjectSentToBack = DockingPaneType.QuoteMenuItem();
this.tsmiObjectBringToFront = DockingPaneType.QuoteMenuItem();
this.toolStripMenuItem9 = TreeNodeStack.QuoteMenuItem();
this.tsmiObjectDelete = DockingPaneType.QuoteMenuItem();
this.scrollBar = SolutionTree.QuoteMenuItem();
this.tspnlTop = StreamProvider.QuoteMenuItem();
this.tsPriceStyle = DriveEditor.QuoteMenuItem();
this.tsbtnPriceStyleStandard = Builder.QuoteMenuItem();
this.tsbtnPriceStylePointAndFigure = Builder.QuoteMenuItem();
this.tsbtnPriceStyleRenko = Builder.QuoteMenuItem();
this.tsbtnPriceStyleKagi = Builder.QuoteMenuItem();
this.tsbtnPriceStyleThreeLineBreak = Builder.QuoteMenuItem();
this.tsbtnPriceStyleEquiVolume = Builder.QuoteMenuItem();
this.tsbtnPriceStyleEquiVolumeShadow = Builder.QuoteMenuItem();
this.tsbtnPriceStyleCandleVolume = Builder.QuoteMenuItem();
this.tsViews = DriveEditor.QuoteMenuItem();
this.tsbIncSeriesWeight = Builder.QuoteMenuItem();
this.tsbDecSeriesWeight = Builder.QuoteMenuItem();
this.toolStripSeparator3 = TreeNodeStack.QuoteMenuItem();
this.tsbtnCrossHair = Builder.QuoteMenuItem();
this.tsbtnAddText = Builder.QuoteMenuItem();
this.toolStripSeparator5 = TreeNodeStack.QuoteMenuItem();
this.tsbtnLastClose = Builder.QuoteMenuItem();
this.tsbtnDelete = Builder.QuoteMenuItem();
this.toolStripSeparator1 = TreeNodeStack.QuoteMenuItem();
this.tsbtnVolPanel = Builder.QuoteMenuItem();
this.toolStripSeparator13 = TreeNodeStack.QuoteMenuItem();
this.tsbtnDarvaBoxes = Builder.QuoteMenuItem();
this.tsbtnDisplayTitles = Builder.QuoteMenuItem();
this.tsbtnTitleBorders = Builder.QuoteMenuItem();
this.tsbtnPanelSeparator = Builder.QuoteMenuItem();
this.toolStripSeparator14 = TreeNodeStack.QuoteMenuItem();
this.tsbtnVGrid = Builder.QuoteMenuItem();
this.tsbtnHGrid = Builder.QuoteMenuItem();
this.toolStripSeparator15 = TreeNodeStack.QuoteMenuItem();
this.tsbtnScaleLeftAlign = Builder.QuoteMenuItem();
this.tsbtnScaleRightAlign = Builder.QuoteMenuItem();
this.tsbtnLinearScale = Builder.QuoteMenuItem();
this.tsbtnSemilogScale = Builder.QuoteMenuItem();
this.tsbtnDataView = Builder.QuoteMenuItem();
this.toolStripSeparator19 = TreeNodeStack.QuoteMenuItem();
this.tsbtnDwldHis = Builder.QuoteMenuItem();
this.tsbtnCustomizeColors = Builder.QuoteMenuItem();
this.tsbtnApplyCA = Builder.QuoteMenuItem();
this.tsDataTools = DriveEditor.QuoteMenuItem();
this.tsbtnHideLeftBar = Builder.QuoteMenuItem();
this.tsbtnHideShow = Builder.QuoteMenuItem();
this.toolStripSeparator7 = TreeNodeStack.QuoteMenuItem();
this.tsbtnReloadData = Builder.QuoteMenuItem();
this.toolStripSeparator9 = TreeNodeStack.QuoteMenuItem();
this.txtBaseSymbol = BookmarkStream.QuoteMenuItem();
this.tsbtnCompare = AssemblyToken.QuoteMenuItem();
this.tsmnuCompareIndices = DockingPaneType.QuoteMenuItem();
this.tsmnuCompareSymbol = DockingPaneType.QuoteMenuItem();
this.tsbtnBaseSymbol = Builder.QuoteMenuItem();
this.toolStripSeparator25 = TreeNodeStack.QuoteMenuItem();
this.txtCompareSymbol = BookmarkStream.QuoteMenuItem();
this.tsbtnCompareSymbol = Builder.QuoteMenuItem();
this.toolStripSeparator8 = TreeNodeStack.QuoteMenuItem();
this.tsbtn1Min = Builder.QuoteMenuItem();
this.tsbtn5Min = Builder.QuoteMenuItem();
this.tsbtn10Min = Builder.QuoteMenuItem();
this.tsbtn15Min = Builder.QuoteMenuItem();
this.tsbtn30Min = Builder.QuoteMenuItem();
this.tsbtn60Min = Builder.QuoteMenuItem();
this.txtEditInterval = BookmarkStream.QuoteMenuItem();
this.toolStripSeparator27 = TreeNodeStack.QuoteMenuItem();
this.tsbtnDayChart = Builder.QuoteMenuItem();
this.tsbtnWeekChart = Builder.QuoteMenuItem();
this.tsbtnMonthChart = Builder.QuoteMenuItem();
this.tscIndicators = FileSite.QuoteMenuItem();
this.tsbtnGet = Builder.QuoteMenuItem();
this.tsbtnInd = Builder.QuoteMenuItem();
this.toolStripSeparator26 = TreeNodeStack.QuoteMenuItem();
this.tsbZoomOut = Builder.QuoteMenuItem();
this.tsbZoomIn = Builder.QuoteMenuItem();
this.tsbtnSelectiveZoom = Builder.QuoteMenuItem();
this.tsbtnResetZoom = Builder.QuoteMenuItem();
this.toolStripSeparator28 = TreeNodeStack.QuoteMenuItem();
this.tsbtnAlerts = Builder.QuoteMenuItem();
this.tsbtnSignals = Builder.QuoteMenuItem();
this.toolStripSeparator4 = TreeNodeStack.QuoteMenuItem();
this.tsbtnInfo = Builder.QuoteMenuItem();
this.tscbChartPeriod = FileSite.QuoteMenuItem();
this.tscbPlotInterval = FileSite.QuoteMenuItem();
this.menuStrip = XmlFileService.QuoteMenuItem();
this.tsmiFile = DockingPaneType.QuoteMenuItem();
this.loadFromFileToolStripMenuItem = DockingPaneType.QuoteMenuItem();
this.saveasFileToolStripMenuItem = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator10 = TreeNodeStack.QuoteMenuItem();
this.tsmiOpen = DockingPaneType.QuoteMenuItem();
this.tsmiSave = DockingPaneType.QuoteMenuItem();
this.tsmiDownload = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator11 = TreeNodeStack.QuoteMenuItem();
this.tsmiSaveAs = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator22 = TreeNodeStack.QuoteMenuItem();
this.tsmiSetAsDefaultTemplateToolStripMenuItem = DockingPaneType.QuoteMenuItem();
this.tsmiRemoveDefaultTemplateToolStripMenuItem = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator12 = TreeNodeStack.QuoteMenuItem();
this.tsmiPrint = DockingPaneType.QuoteMenuItem();
this.tsmiExit = DockingPaneType.QuoteMenuItem();
this.tsmiView = DockingPaneType.QuoteMenuItem();
this.tsmiToolbar = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator20 = TreeNodeStack.QuoteMenuItem();
this.tsmiGrid = DockingPaneType.QuoteMenuItem();
this.tsmiGridVertical = DockingPaneType.QuoteMenuItem();
this.tsmiGridHorizontal = DockingPaneType.QuoteMenuItem();
this.tsmiScale = DockingPaneType.QuoteMenuItem();
this.tsmiScaleType = DockingPaneType.QuoteMenuItem();
this.tsmiLinearScale = DockingPaneType.QuoteMenuItem();
this.tsmiSemilogScale = DockingPaneType.QuoteMenuItem();
this.tsmiScaleAlign = DockingPaneType.QuoteMenuItem();
this.tsmiScaleLeftAlign = DockingPaneType.QuoteMenuItem();
this.tsmiScaleRightAlign = DockingPaneType.QuoteMenuItem();
this.tsmiScalePrecision = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator18 = TreeNodeStack.QuoteMenuItem();
this.tsmiPriceStyle = DockingPaneType.QuoteMenuItem();
this.tsmiPriceStyleStandard = DockingPaneType.QuoteMenuItem();
this.tsmiPriceStyleHeikenAshi = DockingPaneType.QuoteMenuItem();
this.tsmiPriceStylePointAndFigure = DockingPaneType.QuoteMenuItem();
this.tsmiPriceStyleRenko = DockingPaneType.QuoteMenuItem();
this.tsmiPriceStyleKagi = DockingPaneType.QuoteMenuItem();
this.tsmiPriceStyleThreeLineBreak = DockingPaneType.QuoteMenuItem();
this.tsmiPriceStyleEquiVolume = DockingPaneType.QuoteMenuItem();
this.tsmiPriceStyleEquiVolumeShadow = DockingPaneType.QuoteMenuItem();
this.tsmiPriceStyleCandleVolume = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator16 = TreeNodeStack.QuoteMenuItem();
this.tsmiDisplayTitleMain = DockingPaneType.QuoteMenuItem();
this.tsmiTitleBorders = DockingPaneType.QuoteMenuItem();
this.tsmiPanelSeparators = DockingPaneType.QuoteMenuItem();
this.toolStripMenuItem11 = TreeNodeStack.QuoteMenuItem();
this.tsmiDarvaBoxes = DockingPaneType.QuoteMenuItem();
this.toolStripMenuItem18 = TreeNodeStack.QuoteMenuItem();
this.tsmiVolumePanel = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator24 = TreeNodeStack.QuoteMenuItem();
this.tsmnuShowInfoWindow = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator17 = TreeNodeStack.QuoteMenuItem();
this.dataViewToolStripMenuItem = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator21 = TreeNodeStack.QuoteMenuItem();
this.tsmiColors = DockingPaneType.QuoteMenuItem();
this.tsmiForeColor = DockingPaneType.QuoteMenuItem();
this.tsmiBackColor = DockingPaneType.QuoteMenuItem();
this.toolStripMenuItem14 = TreeNodeStack.QuoteMenuItem();
this.tsmiUpTickColor = DockingPaneType.QuoteMenuItem();
this.tsmiDownTickColor = DockingPaneType.QuoteMenuItem();
this.toolStripMenuItem16 = TreeNodeStack.QuoteMenuItem();
this.tsmiBackGradientTopColor = DockingPaneType.QuoteMenuItem();
this.tsmiBackGradientBottomColor = DockingPaneType.QuoteMenuItem();
this.toolStripMenuItem17 = TreeNodeStack.QuoteMenuItem();
this.tsmiGridColor = DockingPaneType.QuoteMenuItem();
this.tsmiPanelSeparatorsColor = DockingPaneType.QuoteMenuItem();
this.btnToolTipColor = DockingPaneType.QuoteMenuItem();
this.tsmiVolumeColor = DockingPaneType.QuoteMenuItem();
this.tsmiCustomizeColors = DockingPaneType.QuoteMenuItem();
this.tsmiToolsMain = DockingPaneType.QuoteMenuItem();
this.tsmiIncSeriesWeightMain = DockingPaneType.QuoteMenuItem();
this.tsmiDecSeriesWeightMain = DockingPaneType.QuoteMenuItem();
this.tsmiZoomOutMain = DockingPaneType.QuoteMenuItem();
this.tsmiZoomInMain = DockingPaneType.QuoteMenuItem();
this.tsmiSelectiveZoomMain = DockingPaneType.QuoteMenuItem();
this.tsmiResetZoomMain = DockingPaneType.QuoteMenuItem();
this.tsmiCrossHairMain = DockingPaneType.QuoteMenuItem();
this.tsmiAddAnnotionMain = DockingPaneType.QuoteMenuItem();
this.toolStripSeparator6 = TreeNodeStack.QuoteMenuItem();
this.blackWhiteToolStripMenuItem = DockingPaneType.QuoteMenuItem();
this.colorChartToolStripMenuItem = DockingPaneType.QuoteMenuItem();
this.tsmiChartType = DockingPaneType.QuoteMenuItem();
this.tsmiBarMain = DockingPaneType.QuoteMenuItem();
this.tsmiCandleMain = DockingPaneType.QuoteMenuItem();
this.tsmiLineChartMain = DockingPaneType.QuoteMenuItem();
this.tsmiHLCMain = DockingPaneType.QuoteMenuItem();
this.tsmiOHLCChartMain = DockingPaneType.QuoteMenuItem();
this.tsmiStudiesMain = DockingPaneType.QuoteMenuItem();
this.tsmiTrendLineMain = DockingPaneType.QuoteMenuItem();
this.tsmiEllipseMain = DockingPaneType.QuoteMenuItem();
this.tsmiRectangleMain = DockingPaneType.QuoteMenuItem();
this.tsmiSpeedLineMain = DockingPaneType.QuoteMenuItem();
this.tsmiGannFan = DockingPaneType.QuoteMenuItem();
this.tsmiFibArcs = DockingPaneType.QuoteMenuItem();
this.tsmiFibRetr = DockingPaneType.QuoteMenuItem();
this.tsmiFibTimeZones = DockingPaneType.QuoteMenuItem();
this.tsmiTironeLevelsMain = DockingPaneType.QuoteMenuItem();
this.tsmiRaffRegr = DockingPaneType.QuoteMenuItem();
this.tsmiQuadLinesMain = DockingPaneType.QuoteMenuItem();
this.tsmiErrorChanelMain = DockingPaneType.QuoteMenuItem();
this.tsmiindicators = DockingPaneType.QuoteMenuItem();
this.tsStudy = DriveEditor.QuoteMenuItem();
this.tsbBar = Builder.QuoteMenuItem();
this.tsbLine = Builder.QuoteMenuItem();
this.tsbCandle = Builder.QuoteMenuItem();
this.tsbHLC = Builder.QuoteMenuItem();
this.tsbOHLC = Builder.QuoteMenuItem();
this.toolStripSeparator2 = TreeNodeStack.QuoteMenuItem();
this.tsbtnShowRSILevels = Builder.QuoteMenuItem();
this.tsbtnShowPreClose = Builder.QuoteMenuItem();
this.toolStripSeparator23 = TreeNodeStack.QuoteMenuItem();
this.tsbtnClearAll = Builder.QuoteMenuItem();
this.tsbtnTrendLine = Builder.QuoteMenuItem();
this.tsbtnDrawEllipse = Builder.QuoteMenuItem();
this.tsbtnDrawRectangle = Builder.QuoteMenuItem();
this.tsbtnSpeedLine = Builder.QuoteMenuItem();
this.tsbtnGannFan = Builder.QuoteMenuItem();
this.tsbtnFibArcs = Builder.QuoteMenuItem();
this.tsbtnFibRetr = Builder.QuoteMenuItem();
this.tsbtnFibTimeZones = Builder.QuoteMenuItem();
this.tsbtnTironeLevels = Builder.QuoteMenuItem();
this.tsbtnRaffRegr = Builder.QuoteMenuItem();
this.tsbtnQuadLines = Builder.QuoteMenuItem();
this.tsbtnErrorChanel = Builder.QuoteMenuItem();
this.tsbtnHL = Builder.QuoteMenuItem();
this.tsbtnVL = Builder.QuoteMenuItem();
this.pnlHost = new Core.CPanel();
this.picLoad = PathList.QuoteMenuItem();
this.splitContainer1 = ServerAttribute.QuoteMenuItem();
this.tblSymbol = new Core.CTableLayoutPanel(this.components);
this.tvIndices = IconSerializer.QuoteMenuItem();
this.clbSymbols = PageScope.QuoteMenuItem();
this.tspnlLeft = StreamProvider.QuoteMenuItem();
this.tspnlRight = StreamProvider.QuoteMenuItem();
this.tspnlBottom = StreamProvider.QuoteMenuItem();
this.timer1 = ProcessStack.QuoteMenuItem(this.components);
this.tsbtnSnapQuote = Builder.QuoteMenuItem();
CommandType.CheckAssembly(this.ctxObjects);
CommandType.CheckAssembly(this.tspnlTop);
CommandType.CheckAssembly(this.tsPriceStyle);
CommandType.CheckAssembly(this.tsViews);
CommandType.CheckAssembly(this.tsDataTools);
CommandType.CheckAssembly(this.menuStrip);
CommandType.CheckAssembly(this.tsStudy);
CommandType.CheckAssembly(this.pnlHost);
            MemoryConverter.QuoteMenuItem(this.picLoad);
MemoryConverter.QuoteMenuItem(this.splitContainer1);
CommandType.CheckAssembly(SelectionFactory.QuoteMenuItem(this.splitContainer1));
CommandType.CheckAssembly(PathScope.QuoteMenuItem(this.splitContainer1));
CommandType.CheckAssembly(this.splitContainer1);
CommandType.CheckAssembly(this.tblSymbol);
CommandType.CheckAssembly(this.tspnlLeft);
CommandType.QuoteMenuItem(this);
            #region Object Context Menu

MenuItemManager.QuoteMenuItem(ViewSettings.QuoteMenuItem(this.ctxObjects), new System.Windows.Forms.ToolStripItem[] {
this.tsmiObjectLineStyle,
this.tsmiObjectWeight,
this.tsmiObjectColor,
this.tsmiObjectFillStyle,
this.tsmiObjectExtTrendLine,
this.toolStripMenuItem7,
this.tsmiObjectText,
this.toolStripMenuItem8,
this.tsmiObjectOrder,
this.toolStripMenuItem9,
this.tsmiObjectDelete});
MemoryStream.CheckAssembly(this.ctxObjects, ServerLoader.QuoteMenuItem(7499));
            XmlFileType.QuoteMenuItem(this.ctxObjects, System.Windows.Forms.ToolStripRenderMode.System);
            MenuDesigner.QuoteMenuItem(this.ctxObjects, new System.Drawing.Size(168, 198));
            DockingPaneInfo.QuoteMenuItem(this.ctxObjects, new System.ComponentModel.CancelEventHandler(this.ctxObjects_Opening));
// 
// tsmiObjectLineStyle
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiObjectLineStyle),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiObjectLineStyleSolid,
this.tsmiObjectLineStyleDot,
this.tsmiObjectLineStyleDashDot});
OutlineSerializer.QuoteMenuItem(this.tsmiObjectLineStyle, ServerLoader.QuoteMenuItem(7546));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectLineStyle, new System.Drawing.Size(167, 22));
            DeviceService.QuoteMenuItem(this.tsmiObjectLineStyle, ServerLoader.QuoteMenuItem(7585));
            ConditionSite.QuoteMenuItem(this.tsmiObjectLineStyle, new System.EventHandler(this.OnObjectLineStyleDropDownOpening));
// 
// tsmiObjectLineStyleSolid
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiObjectLineStyleSolid, true);
OutlineSerializer.QuoteMenuItem(this.tsmiObjectLineStyleSolid, ServerLoader.QuoteMenuItem(7606));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectLineStyleSolid, new System.Drawing.Size(122, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectLineStyleSolid, ServerLoader.QuoteMenuItem(538));
            DeviceService.QuoteMenuItem(this.tsmiObjectLineStyleSolid, ServerLoader.QuoteMenuItem(7655));
            MenuItemType.QuoteMenuItem(this.tsmiObjectLineStyleSolid, ServerLoader.QuoteMenuItem(7655));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectLineStyleSolid, new System.EventHandler(this.OnObjectLineStyle_Click));
// 
// tsmiObjectLineStyleDot
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiObjectLineStyleDot, true);
OutlineSerializer.QuoteMenuItem(this.tsmiObjectLineStyleDot, ServerLoader.QuoteMenuItem(7666));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectLineStyleDot, new System.Drawing.Size(122, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectLineStyleDot, ServerLoader.QuoteMenuItem(544));
            DeviceService.QuoteMenuItem(this.tsmiObjectLineStyleDot, ServerLoader.QuoteMenuItem(7711));
            MenuItemType.QuoteMenuItem(this.tsmiObjectLineStyleDot, ServerLoader.QuoteMenuItem(7711));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectLineStyleDot, new System.EventHandler(this.OnObjectLineStyle_Click));
// 
// tsmiObjectLineStyleDashDot
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiObjectLineStyleDashDot, true);
OutlineSerializer.QuoteMenuItem(this.tsmiObjectLineStyleDashDot, ServerLoader.QuoteMenuItem(7718));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectLineStyleDashDot, new System.Drawing.Size(122, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectLineStyleDashDot, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsmiObjectLineStyleDashDot, ServerLoader.QuoteMenuItem(7771));
            MenuItemType.QuoteMenuItem(this.tsmiObjectLineStyleDashDot, ServerLoader.QuoteMenuItem(7771));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectLineStyleDashDot, new System.EventHandler(this.OnObjectLineStyle_Click));
// 
// tsmiObjectWeight
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiObjectWeight),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiObjectWeightThin,
this.tsmiObjectWeightMedium,
this.tsmiObjectWeightThick,
this.tsmiObjectWeightVeryThick});
OutlineSerializer.QuoteMenuItem(this.tsmiObjectWeight, ServerLoader.QuoteMenuItem(7788));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectWeight, new System.Drawing.Size(167, 22));
            DeviceService.QuoteMenuItem(this.tsmiObjectWeight, ServerLoader.QuoteMenuItem(7821));
            ConditionSite.QuoteMenuItem(this.tsmiObjectWeight, new System.EventHandler(this.OnObjectWeightDropDownOpening));
// 
// tsmiObjectWeightThin
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiObjectWeightThin, true);
OutlineSerializer.QuoteMenuItem(this.tsmiObjectWeightThin, ServerLoader.QuoteMenuItem(7834));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectWeightThin, new System.Drawing.Size(128, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectWeightThin, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsmiObjectWeightThin, ServerLoader.QuoteMenuItem(7875));
            MenuItemType.QuoteMenuItem(this.tsmiObjectWeightThin, ServerLoader.QuoteMenuItem(7875));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectWeightThin, new System.EventHandler(this.OnObjectWeight_Click));
// 
// tsmiObjectWeightMedium
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiObjectWeightMedium, true);
OutlineSerializer.QuoteMenuItem(this.tsmiObjectWeightMedium, ServerLoader.QuoteMenuItem(7884));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectWeightMedium, new System.Drawing.Size(128, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectWeightMedium, ServerLoader.QuoteMenuItem(544));
            DeviceService.QuoteMenuItem(this.tsmiObjectWeightMedium, ServerLoader.QuoteMenuItem(7929));
            MenuItemType.QuoteMenuItem(this.tsmiObjectWeightMedium, ServerLoader.QuoteMenuItem(7929));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectWeightMedium, new System.EventHandler(this.OnObjectWeight_Click));
// 
// tsmiObjectWeightThick
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiObjectWeightThick, true);
OutlineSerializer.QuoteMenuItem(this.tsmiObjectWeightThick, ServerLoader.QuoteMenuItem(7942));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectWeightThick, new System.Drawing.Size(128, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectWeightThick, ServerLoader.QuoteMenuItem(547));
            DeviceService.QuoteMenuItem(this.tsmiObjectWeightThick, ServerLoader.QuoteMenuItem(7985));
            MenuItemType.QuoteMenuItem(this.tsmiObjectWeightThick, ServerLoader.QuoteMenuItem(7985));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectWeightThick, new System.EventHandler(this.OnObjectWeight_Click));
// 
// tsmiObjectWeightVeryThick
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiObjectWeightVeryThick, true);
OutlineSerializer.QuoteMenuItem(this.tsmiObjectWeightVeryThick, ServerLoader.QuoteMenuItem(7996));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectWeightVeryThick, new System.Drawing.Size(128, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectWeightVeryThick, ServerLoader.QuoteMenuItem(2498));
            DeviceService.QuoteMenuItem(this.tsmiObjectWeightVeryThick, ServerLoader.QuoteMenuItem(8047));
            MenuItemType.QuoteMenuItem(this.tsmiObjectWeightVeryThick, ServerLoader.QuoteMenuItem(8047));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectWeightVeryThick, new System.EventHandler(this.OnObjectWeight_Click));
// 
// tsmiObjectColor
// 
OutlineSerializer.QuoteMenuItem(this.tsmiObjectColor, ServerLoader.QuoteMenuItem(8068));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectColor, new System.Drawing.Size(167, 22));
            DeviceService.QuoteMenuItem(this.tsmiObjectColor, ServerLoader.QuoteMenuItem(8099));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectColor, new System.EventHandler(this.tsmiObjectColor_Click));
// 
// tsmiObjectFillStyle
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiObjectFillStyle),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiObjectFillStyleTransparent,
this.tsmiObjectFillStyleOpaque});
OutlineSerializer.QuoteMenuItem(this.tsmiObjectFillStyle, ServerLoader.QuoteMenuItem(8116));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectFillStyle, new System.Drawing.Size(167, 22));
            DeviceService.QuoteMenuItem(this.tsmiObjectFillStyle, ServerLoader.QuoteMenuItem(8155));
            ConditionSite.QuoteMenuItem(this.tsmiObjectFillStyle, new System.EventHandler(this.OnObjectFillStyleDropDownOpening));
// 
// tsmiObjectFillStyleTransparent
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiObjectFillStyleTransparent, true);
OutlineSerializer.QuoteMenuItem(this.tsmiObjectFillStyleTransparent, ServerLoader.QuoteMenuItem(8176));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectFillStyleTransparent, new System.Drawing.Size(136, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectFillStyleTransparent, ServerLoader.QuoteMenuItem(538));
            DeviceService.QuoteMenuItem(this.tsmiObjectFillStyleTransparent, ServerLoader.QuoteMenuItem(8237));
            MenuItemType.QuoteMenuItem(this.tsmiObjectFillStyleTransparent, ServerLoader.QuoteMenuItem(8237));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectFillStyleTransparent, new System.EventHandler(this.OnObjectFillStyle_Click));
// 
// tsmiObjectFillStyleOpaque
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiObjectFillStyleOpaque, true);
OutlineSerializer.QuoteMenuItem(this.tsmiObjectFillStyleOpaque, ServerLoader.QuoteMenuItem(8260));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectFillStyleOpaque, new System.Drawing.Size(136, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectFillStyleOpaque, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsmiObjectFillStyleOpaque, ServerLoader.QuoteMenuItem(8311));
            MenuItemType.QuoteMenuItem(this.tsmiObjectFillStyleOpaque, ServerLoader.QuoteMenuItem(8311));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectFillStyleOpaque, new System.EventHandler(this.OnObjectFillStyle_Click));
// 
// tsmiObjectExtTrendLine
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiObjectExtTrendLine),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiObjectExtFwd,
this.tsmiObjectExtBackwd});
OutlineSerializer.QuoteMenuItem(this.tsmiObjectExtTrendLine, ServerLoader.QuoteMenuItem(8324));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectExtTrendLine, new System.Drawing.Size(167, 22));
            DeviceService.QuoteMenuItem(this.tsmiObjectExtTrendLine, ServerLoader.QuoteMenuItem(8369));
// 
// tsmiObjectExtFwd
// 
OutlineSerializer.QuoteMenuItem(this.tsmiObjectExtFwd, ServerLoader.QuoteMenuItem(8404));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectExtFwd, new System.Drawing.Size(163, 22));
            DeviceService.QuoteMenuItem(this.tsmiObjectExtFwd, ServerLoader.QuoteMenuItem(8437));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectExtFwd, new System.EventHandler(this.OnExtendTrendLineFwd_Click));
// 
// tsmiObjectExtBackwd
// 
OutlineSerializer.QuoteMenuItem(this.tsmiObjectExtBackwd, ServerLoader.QuoteMenuItem(8466));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectExtBackwd, new System.Drawing.Size(163, 22));
            DeviceService.QuoteMenuItem(this.tsmiObjectExtBackwd, ServerLoader.QuoteMenuItem(8505));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectExtBackwd, new System.EventHandler(this.OnExtendTrendLineBwd_Click));
// 
// toolStripMenuItem7
// 
OutlineSerializer.QuoteMenuItem(this.toolStripMenuItem7, ServerLoader.QuoteMenuItem(8536));
ComponentSerializer.QuoteMenuItem(this.toolStripMenuItem7, new System.Drawing.Size(164, 6));
            ToolboxService.QuoteMenuItem(this.toolStripMenuItem7, false);
// 
// tsmiObjectText
// 
            OutlineSerializer.QuoteMenuItem(this.tsmiObjectText, ServerLoader.QuoteMenuItem(8573));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectText, new System.Drawing.Size(167, 22));
            DeviceService.QuoteMenuItem(this.tsmiObjectText, ServerLoader.QuoteMenuItem(8602));
            ToolboxService.QuoteMenuItem(this.tsmiObjectText, false);
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectText, new System.EventHandler(this.OnObjectText_Click));
// 
// toolStripMenuItem8
// 
OutlineSerializer.QuoteMenuItem(this.toolStripMenuItem8, ServerLoader.QuoteMenuItem(8611));
ComponentSerializer.QuoteMenuItem(this.toolStripMenuItem8, new System.Drawing.Size(164, 6));
// 
// tsmiObjectOrder
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiObjectOrder),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiObjectSentToBack,
this.tsmiObjectBringToFront});
OutlineSerializer.QuoteMenuItem(this.tsmiObjectOrder, ServerLoader.QuoteMenuItem(8648));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectOrder, new System.Drawing.Size(167, 22));
            DeviceService.QuoteMenuItem(this.tsmiObjectOrder, ServerLoader.QuoteMenuItem(8679));
// 
// tsmiObjectSentToBack
// 
OutlineSerializer.QuoteMenuItem(this.tsmiObjectSentToBack, ServerLoader.QuoteMenuItem(8690));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectSentToBack, new System.Drawing.Size(147, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectSentToBack, ServerLoader.QuoteMenuItem(8731));
            DeviceService.QuoteMenuItem(this.tsmiObjectSentToBack, ServerLoader.QuoteMenuItem(8736));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectSentToBack, new System.EventHandler(this.OnObjectOrder_Click));
// 
// tsmiObjectBringToFront
// 
OutlineSerializer.QuoteMenuItem(this.tsmiObjectBringToFront, ServerLoader.QuoteMenuItem(8761));
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectBringToFront, new System.Drawing.Size(147, 22));
            FileToken.QuoteMenuItem(this.tsmiObjectBringToFront, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsmiObjectBringToFront, ServerLoader.QuoteMenuItem(8806));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectBringToFront, new System.EventHandler(this.OnObjectOrder_Click));
// 
// toolStripMenuItem9
// 
OutlineSerializer.QuoteMenuItem(this.toolStripMenuItem9, ServerLoader.QuoteMenuItem(8835));
ComponentSerializer.QuoteMenuItem(this.toolStripMenuItem9, new System.Drawing.Size(164, 6));
// 
// tsmiObjectDelete
// 
OutlineSerializer.QuoteMenuItem(this.tsmiObjectDelete, ServerLoader.QuoteMenuItem(8872));
            RegistryType.QuoteMenuItem(this.tsmiObjectDelete, System.Windows.Forms.Keys.Delete);
            ComponentSerializer.QuoteMenuItem(this.tsmiObjectDelete, new System.Drawing.Size(167, 22));
            DeviceService.QuoteMenuItem(this.tsmiObjectDelete, ServerLoader.QuoteMenuItem(8905));
            XmlFileQueue.QuoteMenuItem(this.tsmiObjectDelete, new System.EventHandler(this.OnObjectDelete_Click));
            #endregion

            #region Scroll Bar
// 
// scrollBar
// 
DriveSite.QuoteMenuItem(this.scrollBar, System.Windows.Forms.DockStyle.Bottom);
ProcessTree.QuoteMenuItem(this.scrollBar, 1);
            PackageType.QuoteMenuItem(this.scrollBar, new System.Drawing.Point(0, 323));
            AssemblyInfo.QuoteMenuItem(this.scrollBar, 0);
            MemoryStream.CheckAssembly(this.scrollBar, ServerLoader.QuoteMenuItem(8918));
            MenuDesigner.QuoteMenuItem(this.scrollBar, new System.Drawing.Size(597, 17));
            BookmarkManager.QuoteMenuItem(this.scrollBar, 0);
            DiskConverter.QuoteMenuItem(this.scrollBar, false);
            MenuItemLayout.QuoteMenuItem(this.scrollBar, new System.Windows.Forms.ScrollEventHandler(this.OnScrollBar_Scroll));
            #endregion


            #region Top Pane
            // 
            // tspnlTop
            // 
            ProjectTable.QuoteMenuItem(AddinAttribute.CheckAssembly(this.tspnlTop), this.tsPriceStyle);
            ProjectTable.QuoteMenuItem(AddinAttribute.CheckAssembly(this.tspnlTop), this.tsViews);
            ProjectTable.QuoteMenuItem(AddinAttribute.CheckAssembly(this.tspnlTop), this.tsDataTools);
            DriveSite.QuoteMenuItem(this.tspnlTop, System.Windows.Forms.DockStyle.Top);
            PackageType.QuoteMenuItem(this.tspnlTop, new System.Drawing.Point(2, 26));
            MemoryStream.CheckAssembly(this.tspnlTop, ServerLoader.QuoteMenuItem(8937));
            DockingPaneStream.QuoteMenuItem(this.tspnlTop, System.Windows.Forms.Orientation.Horizontal);
            MemoryDesigner.QuoteMenuItem(this.tspnlTop, System.Windows.Forms.ToolStripRenderMode.Professional);
            MenuItemProvider.QuoteMenuItem(this.tspnlTop, new System.Windows.Forms.Padding(0));
            MenuDesigner.QuoteMenuItem(this.tspnlTop, new System.Drawing.Size(729, 55));

            #endregion

            #region Price Style
            // 
            // tsPriceStyle
            // 
            DriveSite.QuoteMenuItem(this.tsPriceStyle, System.Windows.Forms.DockStyle.None);
MenuItemManager.QuoteMenuItem(ViewSettings.QuoteMenuItem(this.tsPriceStyle), new System.Windows.Forms.ToolStripItem[] {
this.tsbtnPriceStyleStandard,
this.tsbtnPriceStylePointAndFigure,
this.tsbtnPriceStyleRenko,
this.tsbtnPriceStyleKagi,
this.tsbtnPriceStyleThreeLineBreak,
this.tsbtnPriceStyleEquiVolume,
this.tsbtnPriceStyleEquiVolumeShadow,
this.tsbtnPriceStyleCandleVolume});
            PackageType.QuoteMenuItem(this.tsPriceStyle, new System.Drawing.Point(0, 0));
            MemoryStream.CheckAssembly(this.tsPriceStyle, ServerLoader.QuoteMenuItem(8954));
            XmlFileType.QuoteMenuItem(this.tsPriceStyle, System.Windows.Forms.ToolStripRenderMode.System);
            MenuDesigner.QuoteMenuItem(this.tsPriceStyle, new System.Drawing.Size(227, 25));
            BookmarkManager.QuoteMenuItem(this.tsPriceStyle, 6);
            DiskConverter.QuoteMenuItem(this.tsPriceStyle, false);
// 
// tsbtnPriceStyleStandard
// 
            ToolbarList.QuoteMenuItem(this.tsbtnPriceStyleStandard, true);
            PageSet.QuoteMenuItem(this.tsbtnPriceStyleStandard, System.Windows.Forms.CheckState.Checked);
            ComponentInvoker.QuoteMenuItem(this.tsbtnPriceStyleStandard, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnPriceStyleStandard, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(8979))));
            ProjectTree.QuoteMenuItem(this.tsbtnPriceStyleStandard, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnPriceStyleStandard, ServerLoader.QuoteMenuItem(9038));
            ComponentSerializer.QuoteMenuItem(this.tsbtnPriceStyleStandard, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnPriceStyleStandard, ServerLoader.QuoteMenuItem(538));
            DeviceService.QuoteMenuItem(this.tsbtnPriceStyleStandard, ServerLoader.QuoteMenuItem(9085));
            XmlFileQueue.QuoteMenuItem(this.tsbtnPriceStyleStandard, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsbtnPriceStylePointAndFigure
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnPriceStylePointAndFigure, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnPriceStylePointAndFigure, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(9102))));
            ProjectTree.QuoteMenuItem(this.tsbtnPriceStylePointAndFigure, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnPriceStylePointAndFigure, ServerLoader.QuoteMenuItem(9173));
            ComponentSerializer.QuoteMenuItem(this.tsbtnPriceStylePointAndFigure, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnPriceStylePointAndFigure, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsbtnPriceStylePointAndFigure, ServerLoader.QuoteMenuItem(9232));
            XmlFileQueue.QuoteMenuItem(this.tsbtnPriceStylePointAndFigure, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsbtnPriceStyleRenko
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnPriceStyleRenko, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnPriceStyleRenko, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(9265))));
            ProjectTree.QuoteMenuItem(this.tsbtnPriceStyleRenko, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnPriceStyleRenko, ServerLoader.QuoteMenuItem(9318));
            ComponentSerializer.QuoteMenuItem(this.tsbtnPriceStyleRenko, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnPriceStyleRenko, ServerLoader.QuoteMenuItem(544));
            DeviceService.QuoteMenuItem(this.tsbtnPriceStyleRenko, ServerLoader.QuoteMenuItem(9359));
            XmlFileQueue.QuoteMenuItem(this.tsbtnPriceStyleRenko, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsbtnPriceStyleKagi
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnPriceStyleKagi, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnPriceStyleKagi, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(9370))));
            ProjectTree.QuoteMenuItem(this.tsbtnPriceStyleKagi, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnPriceStyleKagi, ServerLoader.QuoteMenuItem(9421));
            ComponentSerializer.QuoteMenuItem(this.tsbtnPriceStyleKagi, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnPriceStyleKagi, ServerLoader.QuoteMenuItem(547));
            DeviceService.QuoteMenuItem(this.tsbtnPriceStyleKagi, ServerLoader.QuoteMenuItem(9460));
            XmlFileQueue.QuoteMenuItem(this.tsbtnPriceStyleKagi, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsbtnPriceStyleThreeLineBreak
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnPriceStyleThreeLineBreak, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnPriceStyleThreeLineBreak, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(9469))));
            ProjectTree.QuoteMenuItem(this.tsbtnPriceStyleThreeLineBreak, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnPriceStyleThreeLineBreak, ServerLoader.QuoteMenuItem(9540));
            ComponentSerializer.QuoteMenuItem(this.tsbtnPriceStyleThreeLineBreak, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnPriceStyleThreeLineBreak, ServerLoader.QuoteMenuItem(2498));
            DeviceService.QuoteMenuItem(this.tsbtnPriceStyleThreeLineBreak, ServerLoader.QuoteMenuItem(9599));
            XmlFileQueue.QuoteMenuItem(this.tsbtnPriceStyleThreeLineBreak, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsbtnPriceStyleEquiVolume
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnPriceStyleEquiVolume, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnPriceStyleEquiVolume, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(9628))));
            ProjectTree.QuoteMenuItem(this.tsbtnPriceStyleEquiVolume, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnPriceStyleEquiVolume, ServerLoader.QuoteMenuItem(9691));
            ComponentSerializer.QuoteMenuItem(this.tsbtnPriceStyleEquiVolume, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnPriceStyleEquiVolume, ServerLoader.QuoteMenuItem(784));
            DeviceService.QuoteMenuItem(this.tsbtnPriceStyleEquiVolume, ServerLoader.QuoteMenuItem(9742));
            XmlFileQueue.QuoteMenuItem(this.tsbtnPriceStyleEquiVolume, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsbtnPriceStyleEquiVolumeShadow
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnPriceStyleEquiVolumeShadow, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnPriceStyleEquiVolumeShadow, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(9763))));
            ProjectTree.QuoteMenuItem(this.tsbtnPriceStyleEquiVolumeShadow, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnPriceStyleEquiVolumeShadow, ServerLoader.QuoteMenuItem(9838));
            ComponentSerializer.QuoteMenuItem(this.tsbtnPriceStyleEquiVolumeShadow, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnPriceStyleEquiVolumeShadow, ServerLoader.QuoteMenuItem(2501));
            DeviceService.QuoteMenuItem(this.tsbtnPriceStyleEquiVolumeShadow, ServerLoader.QuoteMenuItem(9901));
            XmlFileQueue.QuoteMenuItem(this.tsbtnPriceStyleEquiVolumeShadow, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsbtnPriceStyleCandleVolume
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnPriceStyleCandleVolume, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnPriceStyleCandleVolume, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(9934))));
            ProjectTree.QuoteMenuItem(this.tsbtnPriceStyleCandleVolume, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnPriceStyleCandleVolume, ServerLoader.QuoteMenuItem(10001));
            ComponentSerializer.QuoteMenuItem(this.tsbtnPriceStyleCandleVolume, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnPriceStyleCandleVolume, ServerLoader.QuoteMenuItem(1395));
            DeviceService.QuoteMenuItem(this.tsbtnPriceStyleCandleVolume, ServerLoader.QuoteMenuItem(10056));
            XmlFileQueue.QuoteMenuItem(this.tsbtnPriceStyleCandleVolume, new System.EventHandler(this.OnPriceStyle_Click));

            #endregion

            #region Views 
            // 
            // tsViews
            // 
            DriveSite.QuoteMenuItem(this.tsViews, System.Windows.Forms.DockStyle.None);
MenuItemManager.QuoteMenuItem(ViewSettings.QuoteMenuItem(this.tsViews), new System.Windows.Forms.ToolStripItem[] {
this.tsbIncSeriesWeight,
this.tsbDecSeriesWeight,
this.toolStripSeparator3,
this.tsbtnCrossHair,
this.tsbtnAddText,
this.toolStripSeparator5,
this.tsbtnLastClose,
this.tsbtnDelete,
this.toolStripSeparator1,
this.tsbtnVolPanel,
this.toolStripSeparator13,
this.tsbtnDarvaBoxes,
this.tsbtnDisplayTitles,
this.tsbtnTitleBorders,
this.tsbtnPanelSeparator,
this.toolStripSeparator14,
this.tsbtnVGrid,
this.tsbtnHGrid,
this.toolStripSeparator15,
this.tsbtnScaleLeftAlign,
this.tsbtnScaleRightAlign,
this.tsbtnLinearScale,
this.tsbtnSemilogScale,
this.tsbtnDataView,
this.toolStripSeparator19,
this.tsbtnDwldHis,
this.tsbtnApplyCA,
this.tsbtnCustomizeColors});
            PackageType.QuoteMenuItem(this.tsViews, new System.Drawing.Point(0, 0));
            MemoryStream.CheckAssembly(this.tsViews, ServerLoader.QuoteMenuItem(10081));
            ImageStack.QuoteMenuItem(this.tsViews, new System.Windows.Forms.Padding(0));
            XmlFileType.QuoteMenuItem(this.tsViews, System.Windows.Forms.ToolStripRenderMode.Professional);
            MenuDesigner.QuoteMenuItem(this.tsViews, new System.Drawing.Size(729, 25));
            StoreType.QuoteMenuItem(this.tsViews, true);
            BookmarkManager.QuoteMenuItem(this.tsViews, 7);
// 
// tsbIncSeriesWeight
// 
            ComponentInvoker.QuoteMenuItem(this.tsbIncSeriesWeight, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            DriveEventArgs.QuoteMenuItem(this.tsbIncSeriesWeight, false);
            ProjectTree.QuoteMenuItem(this.tsbIncSeriesWeight, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbIncSeriesWeight, ServerLoader.QuoteMenuItem(10096));
            ComponentSerializer.QuoteMenuItem(this.tsbIncSeriesWeight, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbIncSeriesWeight, ServerLoader.QuoteMenuItem(2238));
            XmlFileQueue.QuoteMenuItem(this.tsbIncSeriesWeight, new System.EventHandler(this.OnSeriesWeightChanged));
// 
// tsbDecSeriesWeight
// 
            ComponentInvoker.QuoteMenuItem(this.tsbDecSeriesWeight, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            DriveEventArgs.QuoteMenuItem(this.tsbDecSeriesWeight, false);
            ProjectTree.QuoteMenuItem(this.tsbDecSeriesWeight, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbDecSeriesWeight, ServerLoader.QuoteMenuItem(10133));
            ComponentSerializer.QuoteMenuItem(this.tsbDecSeriesWeight, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbDecSeriesWeight, ServerLoader.QuoteMenuItem(10170));
            XmlFileQueue.QuoteMenuItem(this.tsbDecSeriesWeight, new System.EventHandler(this.OnSeriesWeightChanged));
// 
// toolStripSeparator3
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator3, ServerLoader.QuoteMenuItem(10175));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator3, new System.Drawing.Size(6, 25));
// 
// tsbtnCrossHair
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnCrossHair, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnCrossHair, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnCrossHair, ServerLoader.QuoteMenuItem(10214));
            ComponentSerializer.QuoteMenuItem(this.tsbtnCrossHair, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnCrossHair, ServerLoader.QuoteMenuItem(10243));
            XmlFileQueue.QuoteMenuItem(this.tsbtnCrossHair, new System.EventHandler(this.OnShowCrosshair));
// 
// tsbtnAddText
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnAddText, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnAddText, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnAddText, ServerLoader.QuoteMenuItem(10262));
            ComponentSerializer.QuoteMenuItem(this.tsbtnAddText, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnAddText, ServerLoader.QuoteMenuItem(10287));
            DeviceService.QuoteMenuItem(this.tsbtnAddText, ServerLoader.QuoteMenuItem(10308));
            XmlFileQueue.QuoteMenuItem(this.tsbtnAddText, new System.EventHandler(this.OnAddText));
// 
// toolStripSeparator5
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator5, ServerLoader.QuoteMenuItem(10337));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator5, new System.Drawing.Size(6, 25));
// 
// tsbtnLastClose
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnLastClose, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnLastClose, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnLastClose, ServerLoader.QuoteMenuItem(10376));
            ComponentSerializer.QuoteMenuItem(this.tsbtnLastClose, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnLastClose, ServerLoader.QuoteMenuItem(10405));
            ToolboxService.QuoteMenuItem(this.tsbtnLastClose, false);
// 
// tsbtnDelete
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnDelete, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            DriveEventArgs.QuoteMenuItem(this.tsbtnDelete, false);
            ProjectTree.QuoteMenuItem(this.tsbtnDelete, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnDelete, ServerLoader.QuoteMenuItem(10436));
            ComponentSerializer.QuoteMenuItem(this.tsbtnDelete, new System.Drawing.Size(23, 22));
            XmlFileQueue.QuoteMenuItem(this.tsbtnDelete, new System.EventHandler(this.OnDeleteButton_Click));
// 
// toolStripSeparator1
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator1, ServerLoader.QuoteMenuItem(10459));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator1, new System.Drawing.Size(6, 25));
// 
// tsbtnVolPanel
// 
            ToolbarList.QuoteMenuItem(this.tsbtnVolPanel, true);
            IconLayout.QuoteMenuItem(this.tsbtnVolPanel, true);
            PageSet.QuoteMenuItem(this.tsbtnVolPanel, System.Windows.Forms.CheckState.Checked);
            ComponentInvoker.QuoteMenuItem(this.tsbtnVolPanel, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnVolPanel, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(10498))));
            ProjectTree.QuoteMenuItem(this.tsbtnVolPanel, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnVolPanel, ServerLoader.QuoteMenuItem(10537));
            ComponentSerializer.QuoteMenuItem(this.tsbtnVolPanel, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnVolPanel, ServerLoader.QuoteMenuItem(10564));
            XmlFileQueue.QuoteMenuItem(this.tsbtnVolPanel, new System.EventHandler(this.OnVolumePanelShowHide));
// 
// toolStripSeparator13
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator13, ServerLoader.QuoteMenuItem(10589));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator13, new System.Drawing.Size(6, 25));
// 
// tsbtnDarvaBoxes
// 
            IconLayout.QuoteMenuItem(this.tsbtnDarvaBoxes, true);
            ComponentInvoker.QuoteMenuItem(this.tsbtnDarvaBoxes, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnDarvaBoxes, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(10630))));
            ProjectTree.QuoteMenuItem(this.tsbtnDarvaBoxes, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnDarvaBoxes, ServerLoader.QuoteMenuItem(10673));
            ComponentSerializer.QuoteMenuItem(this.tsbtnDarvaBoxes, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnDarvaBoxes, ServerLoader.QuoteMenuItem(10704));
            XmlFileQueue.QuoteMenuItem(this.tsbtnDarvaBoxes, new System.EventHandler(this.OnDarvaboxes_Click));
// 
// tsbtnDisplayTitles
// 
            ToolbarList.QuoteMenuItem(this.tsbtnDisplayTitles, true);
            IconLayout.QuoteMenuItem(this.tsbtnDisplayTitles, true);
            PageSet.QuoteMenuItem(this.tsbtnDisplayTitles, System.Windows.Forms.CheckState.Checked);
            ComponentInvoker.QuoteMenuItem(this.tsbtnDisplayTitles, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnDisplayTitles, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnDisplayTitles, ServerLoader.QuoteMenuItem(10727));
            ComponentSerializer.QuoteMenuItem(this.tsbtnDisplayTitles, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnDisplayTitles, ServerLoader.QuoteMenuItem(10764));
            XmlFileQueue.QuoteMenuItem(this.tsbtnDisplayTitles, new System.EventHandler(this.OnDisplayTitle));
// 
// tsbtnTitleBorders
// 
            IconLayout.QuoteMenuItem(this.tsbtnTitleBorders, true);
            ComponentInvoker.QuoteMenuItem(this.tsbtnTitleBorders, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnTitleBorders, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(10777))));
            ProjectTree.QuoteMenuItem(this.tsbtnTitleBorders, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnTitleBorders, ServerLoader.QuoteMenuItem(10824));
            ComponentSerializer.QuoteMenuItem(this.tsbtnTitleBorders, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnTitleBorders, ServerLoader.QuoteMenuItem(10859));
            XmlFileQueue.QuoteMenuItem(this.tsbtnTitleBorders, new System.EventHandler(this.OnTitleBorderShowHide));
// 
// tsbtnPanelSeparator
// 
            ToolbarList.QuoteMenuItem(this.tsbtnPanelSeparator, true);
            IconLayout.QuoteMenuItem(this.tsbtnPanelSeparator, true);
            PageSet.QuoteMenuItem(this.tsbtnPanelSeparator, System.Windows.Forms.CheckState.Checked);
            ComponentInvoker.QuoteMenuItem(this.tsbtnPanelSeparator, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnPanelSeparator, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(10886))));
            ProjectTree.QuoteMenuItem(this.tsbtnPanelSeparator, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnPanelSeparator, ServerLoader.QuoteMenuItem(10937));
            ComponentSerializer.QuoteMenuItem(this.tsbtnPanelSeparator, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnPanelSeparator, ServerLoader.QuoteMenuItem(10976));
            XmlFileQueue.QuoteMenuItem(this.tsbtnPanelSeparator, new System.EventHandler(this.OnPanelSeparatorShowHide));
// 
// toolStripSeparator14
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator14, ServerLoader.QuoteMenuItem(11007));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator14, new System.Drawing.Size(6, 25));
// 
// tsbtnVGrid
// 
            ToolbarList.QuoteMenuItem(this.tsbtnVGrid, true);
            IconLayout.QuoteMenuItem(this.tsbtnVGrid, true);
            PageSet.QuoteMenuItem(this.tsbtnVGrid, System.Windows.Forms.CheckState.Checked);
            ComponentInvoker.QuoteMenuItem(this.tsbtnVGrid, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnVGrid, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(11048))));
            ProjectTree.QuoteMenuItem(this.tsbtnVGrid, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnVGrid, ServerLoader.QuoteMenuItem(11081));
            ComponentSerializer.QuoteMenuItem(this.tsbtnVGrid, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnVGrid, ServerLoader.QuoteMenuItem(11102));
            XmlFileQueue.QuoteMenuItem(this.tsbtnVGrid, new System.EventHandler(this.OnGridVerticalShowHide));
// 
// tsbtnHGrid
// 
            IconLayout.QuoteMenuItem(this.tsbtnHGrid, true);
            ComponentInvoker.QuoteMenuItem(this.tsbtnHGrid, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnHGrid, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(11129))));
            ProjectTree.QuoteMenuItem(this.tsbtnHGrid, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnHGrid, ServerLoader.QuoteMenuItem(11162));
            ComponentSerializer.QuoteMenuItem(this.tsbtnHGrid, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnHGrid, ServerLoader.QuoteMenuItem(11183));
            XmlFileQueue.QuoteMenuItem(this.tsbtnHGrid, new System.EventHandler(this.OnGridHorizontalShowHide));
// 
// toolStripSeparator15
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator15, ServerLoader.QuoteMenuItem(11214));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator15, new System.Drawing.Size(6, 25));
// 
// tsbtnScaleLeftAlign
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnScaleLeftAlign, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnScaleLeftAlign, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(11255))));
            ProjectTree.QuoteMenuItem(this.tsbtnScaleLeftAlign, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnScaleLeftAlign, ServerLoader.QuoteMenuItem(11306));
            ComponentSerializer.QuoteMenuItem(this.tsbtnScaleLeftAlign, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnScaleLeftAlign, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsbtnScaleLeftAlign, ServerLoader.QuoteMenuItem(11345));
            XmlFileQueue.QuoteMenuItem(this.tsbtnScaleLeftAlign, new System.EventHandler(this.OnScaleAlignChanged));
// 
// tsbtnScaleRightAlign
// 
            ToolbarList.QuoteMenuItem(this.tsbtnScaleRightAlign, true);
            PageSet.QuoteMenuItem(this.tsbtnScaleRightAlign, System.Windows.Forms.CheckState.Checked);
            ComponentInvoker.QuoteMenuItem(this.tsbtnScaleRightAlign, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnScaleRightAlign, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(11378))));
            ProjectTree.QuoteMenuItem(this.tsbtnScaleRightAlign, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnScaleRightAlign, ServerLoader.QuoteMenuItem(11431));
            ComponentSerializer.QuoteMenuItem(this.tsbtnScaleRightAlign, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnScaleRightAlign, ServerLoader.QuoteMenuItem(544));
            DeviceService.QuoteMenuItem(this.tsbtnScaleRightAlign, ServerLoader.QuoteMenuItem(11472));
            XmlFileQueue.QuoteMenuItem(this.tsbtnScaleRightAlign, new System.EventHandler(this.OnScaleAlignChanged));
// 
// tsbtnLinearScale
// 
            IconLayout.QuoteMenuItem(this.tsbtnLinearScale, true);
            ComponentInvoker.QuoteMenuItem(this.tsbtnLinearScale, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnLinearScale, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(11507))));
            ProjectTree.QuoteMenuItem(this.tsbtnLinearScale, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnLinearScale, ServerLoader.QuoteMenuItem(11552));
            ComponentSerializer.QuoteMenuItem(this.tsbtnLinearScale, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnLinearScale, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsbtnLinearScale, ServerLoader.QuoteMenuItem(11585));
            XmlFileQueue.QuoteMenuItem(this.tsbtnLinearScale, new System.EventHandler(this.OnScaleTypeChanged));
// 
// tsbtnSemilogScale
// 
            ToolbarList.QuoteMenuItem(this.tsbtnSemilogScale, true);
            IconLayout.QuoteMenuItem(this.tsbtnSemilogScale, true);
            PageSet.QuoteMenuItem(this.tsbtnSemilogScale, System.Windows.Forms.CheckState.Checked);
            ComponentInvoker.QuoteMenuItem(this.tsbtnSemilogScale, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnSemilogScale, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(11614))));
            ProjectTree.QuoteMenuItem(this.tsbtnSemilogScale, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnSemilogScale, ServerLoader.QuoteMenuItem(11661));
            ComponentSerializer.QuoteMenuItem(this.tsbtnSemilogScale, new System.Drawing.Size(23, 22));
            FileToken.QuoteMenuItem(this.tsbtnSemilogScale, ServerLoader.QuoteMenuItem(544));
            DeviceService.QuoteMenuItem(this.tsbtnSemilogScale, ServerLoader.QuoteMenuItem(11696));
            XmlFileQueue.QuoteMenuItem(this.tsbtnSemilogScale, new System.EventHandler(this.OnScaleTypeChanged));
// 
// tsbtnDataView
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnDataView, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnDataView, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(11729))));
            ProjectTree.QuoteMenuItem(this.tsbtnDataView, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnDataView, ServerLoader.QuoteMenuItem(11768));
            ComponentSerializer.QuoteMenuItem(this.tsbtnDataView, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnDataView, ServerLoader.QuoteMenuItem(11795));
            OptionsCollection.QuoteMenuItem(this.tsbtnDataView, System.Windows.Forms.ToolStripTextDirection.Vertical90);
            XmlFileQueue.QuoteMenuItem(this.tsbtnDataView, new System.EventHandler(this.tsbtnDataView_Click));
// 
// toolStripSeparator19
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator19, ServerLoader.QuoteMenuItem(11822));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator19, new System.Drawing.Size(6, 25));
// 
// tsbtnDwldHis
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnDwldHis, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            TreeNodeList.QuoteMenuItem(this.tsbtnDwldHis, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            AddinStack.QuoteMenuItem(this.tsbtnDwldHis, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(11863))));
            ProjectTree.QuoteMenuItem(this.tsbtnDwldHis, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnDwldHis, ServerLoader.QuoteMenuItem(11900));
            ComponentSerializer.QuoteMenuItem(this.tsbtnDwldHis, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnDwldHis, ServerLoader.QuoteMenuItem(4064));
            MenuItemType.QuoteMenuItem(this.tsbtnDwldHis, ServerLoader.QuoteMenuItem(11925));
            XmlFileQueue.QuoteMenuItem(this.tsbtnDwldHis, new System.EventHandler(this.tsbtnDwldHis_Click));
// 
// tsbtnCustomizeColors
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnCustomizeColors, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnCustomizeColors, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnCustomizeColors, ServerLoader.QuoteMenuItem(11986));
            ComponentSerializer.QuoteMenuItem(this.tsbtnCustomizeColors, new System.Drawing.Size(23, 22));
            XmlFileQueue.QuoteMenuItem(this.tsbtnCustomizeColors, new System.EventHandler(this.OnCustomizeColors));
// 
// tsbtnApplyCA
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnApplyCA, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnApplyCA, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(12027))));
            ProjectTree.QuoteMenuItem(this.tsbtnApplyCA, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnApplyCA, ServerLoader.QuoteMenuItem(12064));
            ComponentSerializer.QuoteMenuItem(this.tsbtnApplyCA, new System.Drawing.Size(23, 22));
            DeviceService.QuoteMenuItem(this.tsbtnApplyCA, ServerLoader.QuoteMenuItem(12089));
            XmlFileQueue.QuoteMenuItem(this.tsbtnApplyCA, new System.EventHandler(this.tsbtnApplyCA_Click));
            #endregion

            #region Data Tool
            // 
            // tsDataTools
            // 
            DriveSite.QuoteMenuItem(this.tsDataTools, System.Windows.Forms.DockStyle.None);
MenuItemManager.QuoteMenuItem(ViewSettings.QuoteMenuItem(this.tsDataTools), new System.Windows.Forms.ToolStripItem[] {
this.tsbtnHideLeftBar,
this.tsbtnHideShow,
this.toolStripSeparator7,
this.tsbtnReloadData,
this.toolStripSeparator9,
this.txtBaseSymbol,
this.tsbtnCompare,
this.tsbtnBaseSymbol,
this.toolStripSeparator25,
this.txtCompareSymbol,
this.tsbtnCompareSymbol,
this.toolStripSeparator8,
this.tsbtn1Min,
this.tsbtn5Min,
this.tsbtn10Min,
this.tsbtn15Min,
this.tsbtn30Min,
this.tsbtn60Min,
this.txtEditInterval,
this.toolStripSeparator27,
this.tsbtnDayChart,
this.tsbtnWeekChart,
this.tsbtnMonthChart,
this.tscIndicators,
this.tsbtnGet,
this.tsbtnInd,
this.toolStripSeparator26,
this.tsbZoomOut,
this.tsbZoomIn,
this.tsbtnSelectiveZoom,
this.tsbtnResetZoom,
this.toolStripSeparator28,
this.tsbtnSnapQuote,
this.tsbtnAlerts,
this.tsbtnSignals,
this.toolStripSeparator4,
this.tsbtnInfo,
this.tscbChartPeriod,
this.tscbPlotInterval});
            PackageType.QuoteMenuItem(this.tsDataTools, new System.Drawing.Point(0, 25));
            MemoryStream.CheckAssembly(this.tsDataTools, ServerLoader.QuoteMenuItem(12106));
            ImageStack.QuoteMenuItem(this.tsDataTools, new System.Windows.Forms.Padding(0, 0, 0, 3));
            XmlFileType.QuoteMenuItem(this.tsDataTools, System.Windows.Forms.ToolStripRenderMode.Professional);
            MenuDesigner.QuoteMenuItem(this.tsDataTools, new System.Drawing.Size(729, 30));
            StoreType.QuoteMenuItem(this.tsDataTools, true);
            BookmarkManager.QuoteMenuItem(this.tsDataTools, 11);
// 
// tsbtnHideLeftBar
// 
            TreeNodeList.QuoteMenuItem(this.tsbtnHideLeftBar, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ProjectTree.QuoteMenuItem(this.tsbtnHideLeftBar, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnHideLeftBar, ServerLoader.QuoteMenuItem(12129));
            ComponentSerializer.QuoteMenuItem(this.tsbtnHideLeftBar, new System.Drawing.Size(23, 24));
            FileToken.QuoteMenuItem(this.tsbtnHideLeftBar, ServerLoader.QuoteMenuItem(1570));
            DeviceService.QuoteMenuItem(this.tsbtnHideLeftBar, ServerLoader.QuoteMenuItem(1570));
            MenuItemOptions.QuoteMenuItem(this.tsbtnHideLeftBar, System.Windows.Forms.TextImageRelation.Overlay);
            MenuItemType.QuoteMenuItem(this.tsbtnHideLeftBar, ServerLoader.QuoteMenuItem(12162));
            XmlFileQueue.QuoteMenuItem(this.tsbtnHideLeftBar, new System.EventHandler(this.tsbtnHideLeftBar_Click));
// 
// tsbtnHideShow
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnHideShow, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnHideShow, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnHideShow, ServerLoader.QuoteMenuItem(12197));
            ComponentSerializer.QuoteMenuItem(this.tsbtnHideShow, new System.Drawing.Size(23, 24));
            DeviceService.QuoteMenuItem(this.tsbtnHideShow, ServerLoader.QuoteMenuItem(12224));
            MenuItemType.QuoteMenuItem(this.tsbtnHideShow, ServerLoader.QuoteMenuItem(12243));
            XmlFileQueue.QuoteMenuItem(this.tsbtnHideShow, new System.EventHandler(this.tsbtnHideShow_Click));
// 
// toolStripSeparator7
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator7, ServerLoader.QuoteMenuItem(12296));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator7, new System.Drawing.Size(6, 27));
// 
// tsbtnReloadData
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnReloadData, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnReloadData, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnReloadData, ServerLoader.QuoteMenuItem(12335));
            ComponentSerializer.QuoteMenuItem(this.tsbtnReloadData, new System.Drawing.Size(23, 24));
            DeviceService.QuoteMenuItem(this.tsbtnReloadData, ServerLoader.QuoteMenuItem(12366));
            ToolboxService.QuoteMenuItem(this.tsbtnReloadData, false);
// 
// toolStripSeparator9
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator9, ServerLoader.QuoteMenuItem(12397));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator9, new System.Drawing.Size(6, 27));
            ToolboxService.QuoteMenuItem(this.toolStripSeparator9, false);
// 
// txtBaseSymbol
// 
            TreeNodeList.QuoteMenuItem(this.txtBaseSymbol, ControlConverter.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 8F));
OutlineSerializer.QuoteMenuItem(this.txtBaseSymbol, ServerLoader.QuoteMenuItem(12436));
            ComponentSerializer.QuoteMenuItem(this.txtBaseSymbol, new System.Drawing.Size(135, 27));
            XmlFileSettings.QuoteMenuItem(this.txtBaseSymbol, new System.Windows.Forms.KeyEventHandler(this.txtBaseSymbol_KeyUp));
// 
// tsbtnCompare
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnCompare, System.Windows.Forms.ToolStripItemDisplayStyle.Text);
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsbtnCompare),
new System.Windows.Forms.ToolStripItem[] {
this.tsmnuCompareIndices,
this.tsmnuCompareSymbol});
            TreeNodeList.QuoteMenuItem(this.tsbtnCompare, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            AddinStack.QuoteMenuItem(this.tsbtnCompare, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(12463))));
            ProjectTree.QuoteMenuItem(this.tsbtnCompare, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnCompare, ServerLoader.QuoteMenuItem(12500));
            ComponentSerializer.QuoteMenuItem(this.tsbtnCompare, new System.Drawing.Size(28, 24));
            DeviceService.QuoteMenuItem(this.tsbtnCompare, ServerLoader.QuoteMenuItem(2125));
            MenuItemOptions.QuoteMenuItem(this.tsbtnCompare, System.Windows.Forms.TextImageRelation.TextBeforeImage);
            MenuItemType.QuoteMenuItem(this.tsbtnCompare, ServerLoader.QuoteMenuItem(12525));
// 
// tsmnuCompareIndices
// 
            TreeNodeList.QuoteMenuItem(this.tsmnuCompareIndices, ControlConverter.QuoteMenuItem(ServerLoader.QuoteMenuItem(12540), 9F));
OutlineSerializer.QuoteMenuItem(this.tsmnuCompareIndices, ServerLoader.QuoteMenuItem(12557));
            ComponentSerializer.QuoteMenuItem(this.tsmnuCompareIndices, new System.Drawing.Size(114, 22));
            FileToken.QuoteMenuItem(this.tsmnuCompareIndices, ServerLoader.QuoteMenuItem(2125));
            DeviceService.QuoteMenuItem(this.tsmnuCompareIndices, ServerLoader.QuoteMenuItem(1546));
            XmlFileQueue.QuoteMenuItem(this.tsmnuCompareIndices, new System.EventHandler(this.tsmnuCompareIndices_Click));
// 
// tsmnuCompareSymbol
// 
            TreeNodeList.QuoteMenuItem(this.tsmnuCompareSymbol, ControlConverter.QuoteMenuItem(ServerLoader.QuoteMenuItem(12540), 9F));
OutlineSerializer.QuoteMenuItem(this.tsmnuCompareSymbol, ServerLoader.QuoteMenuItem(12596));
            ComponentSerializer.QuoteMenuItem(this.tsmnuCompareSymbol, new System.Drawing.Size(114, 22));
            FileToken.QuoteMenuItem(this.tsmnuCompareSymbol, ServerLoader.QuoteMenuItem(2125));
            DeviceService.QuoteMenuItem(this.tsmnuCompareSymbol, ServerLoader.QuoteMenuItem(12633));
            XmlFileQueue.QuoteMenuItem(this.tsmnuCompareSymbol, new System.EventHandler(this.tsmnuCompareSymbol_Click));
// 
// tsbtnBaseSymbol
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnBaseSymbol, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnBaseSymbol, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnBaseSymbol, ServerLoader.QuoteMenuItem(12646));
            ComponentSerializer.QuoteMenuItem(this.tsbtnBaseSymbol, new System.Drawing.Size(23, 24));
            DeviceService.QuoteMenuItem(this.tsbtnBaseSymbol, ServerLoader.QuoteMenuItem(12677));
            XmlFileQueue.QuoteMenuItem(this.tsbtnBaseSymbol, new System.EventHandler(this.OnSelectSymbol_Click));
// 
// toolStripSeparator25
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator25, ServerLoader.QuoteMenuItem(12710));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator25, new System.Drawing.Size(6, 27));
            ToolboxService.QuoteMenuItem(this.toolStripSeparator25, false);
// 
// txtCompareSymbol
// 
            DriveEventArgs.QuoteMenuItem(this.txtCompareSymbol, false);
OutlineSerializer.QuoteMenuItem(this.txtCompareSymbol, ServerLoader.QuoteMenuItem(12751));
            ComponentSerializer.QuoteMenuItem(this.txtCompareSymbol, new System.Drawing.Size(60, 27));
            ToolboxService.QuoteMenuItem(this.txtCompareSymbol, false);
// 
// tsbtnCompareSymbol
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnCompareSymbol, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnCompareSymbol, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnCompareSymbol, ServerLoader.QuoteMenuItem(12784));
            ComponentSerializer.QuoteMenuItem(this.tsbtnCompareSymbol, new System.Drawing.Size(23, 24));
            DeviceService.QuoteMenuItem(this.tsbtnCompareSymbol, ServerLoader.QuoteMenuItem(12677));
            ToolboxService.QuoteMenuItem(this.tsbtnCompareSymbol, false);
// 
// toolStripSeparator8
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator8, ServerLoader.QuoteMenuItem(12821));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator8, new System.Drawing.Size(6, 27));
// 
// tsbtn1Min
// 
            SelectionStream.QuoteMenuItem(this.tsbtn1Min, false);
            TreeNodeList.QuoteMenuItem(this.tsbtn1Min, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ProjectTree.QuoteMenuItem(this.tsbtn1Min, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtn1Min, ServerLoader.QuoteMenuItem(12860));
            ComponentSerializer.QuoteMenuItem(this.tsbtn1Min, new System.Drawing.Size(23, 24));
            FileToken.QuoteMenuItem(this.tsbtn1Min, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsbtn1Min, ServerLoader.QuoteMenuItem(541));
            MenuItemOptions.QuoteMenuItem(this.tsbtn1Min, System.Windows.Forms.TextImageRelation.Overlay);
            MenuItemType.QuoteMenuItem(this.tsbtn1Min, ServerLoader.QuoteMenuItem(12879));
            XmlFileQueue.QuoteMenuItem(this.tsbtn1Min, new System.EventHandler(this.OnChartTypeChanged));
// 
// tsbtn5Min
// 
            SelectionStream.QuoteMenuItem(this.tsbtn5Min, false);
            ToolbarList.QuoteMenuItem(this.tsbtn5Min, true);
            PageSet.QuoteMenuItem(this.tsbtn5Min, System.Windows.Forms.CheckState.Checked);
            TreeNodeList.QuoteMenuItem(this.tsbtn5Min, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ProjectTree.QuoteMenuItem(this.tsbtn5Min, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtn5Min, ServerLoader.QuoteMenuItem(12896));
            ComponentSerializer.QuoteMenuItem(this.tsbtn5Min, new System.Drawing.Size(23, 24));
            FileToken.QuoteMenuItem(this.tsbtn5Min, ServerLoader.QuoteMenuItem(784));
            DeviceService.QuoteMenuItem(this.tsbtn5Min, ServerLoader.QuoteMenuItem(784));
            MenuItemOptions.QuoteMenuItem(this.tsbtn5Min, System.Windows.Forms.TextImageRelation.Overlay);
            MenuItemType.QuoteMenuItem(this.tsbtn5Min, ServerLoader.QuoteMenuItem(12915));
            XmlFileQueue.QuoteMenuItem(this.tsbtn5Min, new System.EventHandler(this.OnChartTypeChanged));
// 
// tsbtn10Min
// 
            SelectionStream.QuoteMenuItem(this.tsbtn10Min, false);
            TreeNodeList.QuoteMenuItem(this.tsbtn10Min, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ProjectTree.QuoteMenuItem(this.tsbtn10Min, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtn10Min, ServerLoader.QuoteMenuItem(12934));
            ComponentSerializer.QuoteMenuItem(this.tsbtn10Min, new System.Drawing.Size(25, 24));
            FileToken.QuoteMenuItem(this.tsbtn10Min, ServerLoader.QuoteMenuItem(766));
            DeviceService.QuoteMenuItem(this.tsbtn10Min, ServerLoader.QuoteMenuItem(766));
            MenuItemOptions.QuoteMenuItem(this.tsbtn10Min, System.Windows.Forms.TextImageRelation.Overlay);
            MenuItemType.QuoteMenuItem(this.tsbtn10Min, ServerLoader.QuoteMenuItem(12955));
            XmlFileQueue.QuoteMenuItem(this.tsbtn10Min, new System.EventHandler(this.OnChartTypeChanged));
// 
// tsbtn15Min
// 
            SelectionStream.QuoteMenuItem(this.tsbtn15Min, false);
            TreeNodeList.QuoteMenuItem(this.tsbtn15Min, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ProjectTree.QuoteMenuItem(this.tsbtn15Min, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtn15Min, ServerLoader.QuoteMenuItem(12976));
            ComponentSerializer.QuoteMenuItem(this.tsbtn15Min, new System.Drawing.Size(25, 24));
            FileToken.QuoteMenuItem(this.tsbtn15Min, ServerLoader.QuoteMenuItem(867));
            DeviceService.QuoteMenuItem(this.tsbtn15Min, ServerLoader.QuoteMenuItem(867));
            MenuItemOptions.QuoteMenuItem(this.tsbtn15Min, System.Windows.Forms.TextImageRelation.Overlay);
            MenuItemType.QuoteMenuItem(this.tsbtn15Min, ServerLoader.QuoteMenuItem(12997));
            XmlFileQueue.QuoteMenuItem(this.tsbtn15Min, new System.EventHandler(this.OnChartTypeChanged));
// 
// tsbtn30Min
// 
            SelectionStream.QuoteMenuItem(this.tsbtn30Min, false);
            TreeNodeList.QuoteMenuItem(this.tsbtn30Min, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ProjectTree.QuoteMenuItem(this.tsbtn30Min, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtn30Min, ServerLoader.QuoteMenuItem(13018));
            ComponentSerializer.QuoteMenuItem(this.tsbtn30Min, new System.Drawing.Size(25, 24));
            FileToken.QuoteMenuItem(this.tsbtn30Min, ServerLoader.QuoteMenuItem(746));
            DeviceService.QuoteMenuItem(this.tsbtn30Min, ServerLoader.QuoteMenuItem(746));
            MenuItemOptions.QuoteMenuItem(this.tsbtn30Min, System.Windows.Forms.TextImageRelation.Overlay);
            MenuItemType.QuoteMenuItem(this.tsbtn30Min, ServerLoader.QuoteMenuItem(13039));
            XmlFileQueue.QuoteMenuItem(this.tsbtn30Min, new System.EventHandler(this.OnChartTypeChanged));
// 
// tsbtn60Min
// 
            SelectionStream.QuoteMenuItem(this.tsbtn60Min, false);
            TreeNodeList.QuoteMenuItem(this.tsbtn60Min, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ProjectTree.QuoteMenuItem(this.tsbtn60Min, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtn60Min, ServerLoader.QuoteMenuItem(13060));
            ComponentSerializer.QuoteMenuItem(this.tsbtn60Min, new System.Drawing.Size(25, 24));
            FileToken.QuoteMenuItem(this.tsbtn60Min, ServerLoader.QuoteMenuItem(726));
            DeviceService.QuoteMenuItem(this.tsbtn60Min, ServerLoader.QuoteMenuItem(726));
            MenuItemOptions.QuoteMenuItem(this.tsbtn60Min, System.Windows.Forms.TextImageRelation.Overlay);
            MenuItemType.QuoteMenuItem(this.tsbtn60Min, ServerLoader.QuoteMenuItem(13081));
            XmlFileQueue.QuoteMenuItem(this.tsbtn60Min, new System.EventHandler(this.OnChartTypeChanged));
// 
// txtEditInterval
// 
            LineSet.QuoteMenuItem(this.txtEditInterval, System.Windows.Forms.BorderStyle.FixedSingle);
            TreeNodeList.QuoteMenuItem(this.txtEditInterval, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ControlSite.QuoteMenuItem(this.txtEditInterval, new System.Windows.Forms.Padding(0, 2, 0, 2));
            SelectionDictionary.QuoteMenuItem(this.txtEditInterval, 3);
OutlineSerializer.QuoteMenuItem(this.txtEditInterval, ServerLoader.QuoteMenuItem(13102));
            ComponentSerializer.QuoteMenuItem(this.txtEditInterval, new System.Drawing.Size(22, 23));
            FileToken.QuoteMenuItem(this.txtEditInterval, ServerLoader.QuoteMenuItem(13133));
            MethodService.QuoteMenuItem(this.txtEditInterval, System.Windows.Forms.HorizontalAlignment.Center);
            MenuItemType.QuoteMenuItem(this.txtEditInterval, ServerLoader.QuoteMenuItem(13138));
            SelectionEventArgs.QuoteMenuItem(this.txtEditInterval, new System.Windows.Forms.KeyPressEventHandler(this.txtEditInterval_KeyPress));
// 
// toolStripSeparator27
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator27, ServerLoader.QuoteMenuItem(13185));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator27, new System.Drawing.Size(6, 27));
// 
// tsbtnDayChart
// 
            SelectionStream.QuoteMenuItem(this.tsbtnDayChart, false);
            TreeNodeList.QuoteMenuItem(this.tsbtnDayChart, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ProjectTree.QuoteMenuItem(this.tsbtnDayChart, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnDayChart, ServerLoader.QuoteMenuItem(13226));
            ComponentSerializer.QuoteMenuItem(this.tsbtnDayChart, new System.Drawing.Size(23, 24));
            FileToken.QuoteMenuItem(this.tsbtnDayChart, ServerLoader.QuoteMenuItem(708));
            DeviceService.QuoteMenuItem(this.tsbtnDayChart, ServerLoader.QuoteMenuItem(708));
            MenuItemOptions.QuoteMenuItem(this.tsbtnDayChart, System.Windows.Forms.TextImageRelation.Overlay);
            MenuItemType.QuoteMenuItem(this.tsbtnDayChart, ServerLoader.QuoteMenuItem(13253));
            XmlFileQueue.QuoteMenuItem(this.tsbtnDayChart, new System.EventHandler(this.OnChartTypeChanged));
// 
// tsbtnWeekChart
// 
            SelectionStream.QuoteMenuItem(this.tsbtnWeekChart, false);
            TreeNodeList.QuoteMenuItem(this.tsbtnWeekChart, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ProjectTree.QuoteMenuItem(this.tsbtnWeekChart, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnWeekChart, ServerLoader.QuoteMenuItem(13264));
            ComponentSerializer.QuoteMenuItem(this.tsbtnWeekChart, new System.Drawing.Size(23, 24));
            FileToken.QuoteMenuItem(this.tsbtnWeekChart, ServerLoader.QuoteMenuItem(686));
            DeviceService.QuoteMenuItem(this.tsbtnWeekChart, ServerLoader.QuoteMenuItem(686));
            MenuItemOptions.QuoteMenuItem(this.tsbtnWeekChart, System.Windows.Forms.TextImageRelation.Overlay);
            MenuItemType.QuoteMenuItem(this.tsbtnWeekChart, ServerLoader.QuoteMenuItem(13293));
            XmlFileQueue.QuoteMenuItem(this.tsbtnWeekChart, new System.EventHandler(this.OnChartTypeChanged));
// 
// tsbtnMonthChart
// 
            SelectionStream.QuoteMenuItem(this.tsbtnMonthChart, false);
            TreeNodeList.QuoteMenuItem(this.tsbtnMonthChart, ActionTree.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold));
            ProjectTree.QuoteMenuItem(this.tsbtnMonthChart, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnMonthChart, ServerLoader.QuoteMenuItem(13306));
            ComponentSerializer.QuoteMenuItem(this.tsbtnMonthChart, new System.Drawing.Size(23, 24));
            FileToken.QuoteMenuItem(this.tsbtnMonthChart, ServerLoader.QuoteMenuItem(666));
            DeviceService.QuoteMenuItem(this.tsbtnMonthChart, ServerLoader.QuoteMenuItem(666));
            MenuItemOptions.QuoteMenuItem(this.tsbtnMonthChart, System.Windows.Forms.TextImageRelation.Overlay);
            MenuItemType.QuoteMenuItem(this.tsbtnMonthChart, ServerLoader.QuoteMenuItem(13337));
            XmlFileQueue.QuoteMenuItem(this.tsbtnMonthChart, new System.EventHandler(this.OnChartTypeChanged));
// 
// tscIndicators
// 
            XmlFileFactory.QuoteMenuItem(this.tscIndicators, false);
            PathEditor.QuoteMenuItem(this.tscIndicators, 200);
            ServerInfo.QuoteMenuItem(this.tscIndicators, System.Windows.Forms.ComboBoxStyle.DropDownList);
            PartitionLoader.QuoteMenuItem(this.tscIndicators, 150);
            VectorSite.QuoteMenuItem(this.tscIndicators, false);
OutlineSerializer.QuoteMenuItem(this.tscIndicators, ServerLoader.QuoteMenuItem(13352));
            ComponentSerializer.QuoteMenuItem(this.tscIndicators, new System.Drawing.Size(165, 23));
            FormSerializer.QuoteMenuItem(this.tscIndicators, true);
// 
// tsbtnGet
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnGet, System.Windows.Forms.ToolStripItemDisplayStyle.Text);
            AddinStack.QuoteMenuItem(this.tsbtnGet, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(13379))));
            ProjectTree.QuoteMenuItem(this.tsbtnGet, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnGet, ServerLoader.QuoteMenuItem(13408));
            ComponentSerializer.QuoteMenuItem(this.tsbtnGet, new System.Drawing.Size(29, 19));
            DeviceService.QuoteMenuItem(this.tsbtnGet, ServerLoader.QuoteMenuItem(13425));
            MenuItemType.QuoteMenuItem(this.tsbtnGet, ServerLoader.QuoteMenuItem(13432));
            ToolboxService.QuoteMenuItem(this.tsbtnGet, false);
            XmlFileQueue.QuoteMenuItem(this.tsbtnGet, new System.EventHandler(this.tsbtnGet_Click));
// 
// tsbtnInd
// 
            XmlFileFactory.QuoteMenuItem(this.tsbtnInd, false);
            ComponentInvoker.QuoteMenuItem(tsbtnInd, System.Windows.Forms.ToolStripItemDisplayStyle.Text);
            TreeNodeList.QuoteMenuItem(this.tsbtnInd, ComponentCollection.QuoteMenuItem(ServerLoader.QuoteMenuItem(12540), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            AddinStack.QuoteMenuItem(this.tsbtnInd, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(13505))));
            ProjectTree.QuoteMenuItem(this.tsbtnInd, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnInd, ServerLoader.QuoteMenuItem(13534));
            ReferenceScope.QuoteMenuItem(this.tsbtnInd, new System.Windows.Forms.Padding(3, 0, 0, 0));
            ComponentSerializer.QuoteMenuItem(this.tsbtnInd, new System.Drawing.Size(40, 17));
            DeviceService.QuoteMenuItem(this.tsbtnInd, ServerLoader.QuoteMenuItem(13551));
            MenuItemType.QuoteMenuItem(this.tsbtnInd, ServerLoader.QuoteMenuItem(13562));
            XmlFileQueue.QuoteMenuItem(this.tsbtnInd, new System.EventHandler(this.tsbtnInd_Click));
// 
// toolStripSeparator26
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator26, ServerLoader.QuoteMenuItem(13593));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator26, new System.Drawing.Size(6, 25));
// 
// tsbZoomOut
// 
            ComponentInvoker.QuoteMenuItem(this.tsbZoomOut, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbZoomOut, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbZoomOut, ServerLoader.QuoteMenuItem(13634));
            ComponentSerializer.QuoteMenuItem(this.tsbZoomOut, new System.Drawing.Size(23, 4));
            XmlFileQueue.QuoteMenuItem(this.tsbZoomOut, new System.EventHandler(this.OnZoomOut));
// 
// tsbZoomIn
// 
            ComponentInvoker.QuoteMenuItem(this.tsbZoomIn, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbZoomIn, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbZoomIn, ServerLoader.QuoteMenuItem(13655));
            ComponentSerializer.QuoteMenuItem(this.tsbZoomIn, new System.Drawing.Size(23, 4));
            XmlFileQueue.QuoteMenuItem(this.tsbZoomIn, new System.EventHandler(this.OnZoomIn));
// 
// tsbtnSelectiveZoom
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnSelectiveZoom, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnSelectiveZoom, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(13674))));
            ProjectTree.QuoteMenuItem(this.tsbtnSelectiveZoom, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnSelectiveZoom, ServerLoader.QuoteMenuItem(13723));
            ComponentSerializer.QuoteMenuItem(this.tsbtnSelectiveZoom, new System.Drawing.Size(23, 20));
            DeviceService.QuoteMenuItem(this.tsbtnSelectiveZoom, ServerLoader.QuoteMenuItem(13760));
            XmlFileQueue.QuoteMenuItem(this.tsbtnSelectiveZoom, new System.EventHandler(this.OnZoomSelective));
// 
// tsbtnResetZoom
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnResetZoom, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnResetZoom, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnResetZoom, ServerLoader.QuoteMenuItem(13793));
            ComponentSerializer.QuoteMenuItem(this.tsbtnResetZoom, new System.Drawing.Size(23, 4));
            DeviceService.QuoteMenuItem(this.tsbtnResetZoom, ServerLoader.QuoteMenuItem(13822));
            XmlFileQueue.QuoteMenuItem(this.tsbtnResetZoom, new System.EventHandler(this.OnZoomReset));
// 
// toolStripSeparator28
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator28, ServerLoader.QuoteMenuItem(13843));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator28, new System.Drawing.Size(6, 27));
// 
// tsbtnAlerts
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnAlerts, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnAlerts, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(13884))));
            ProjectTree.QuoteMenuItem(this.tsbtnAlerts, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnAlerts, ServerLoader.QuoteMenuItem(13919));
            ComponentSerializer.QuoteMenuItem(this.tsbtnAlerts, new System.Drawing.Size(23, 20));
            XmlFileQueue.QuoteMenuItem(this.tsbtnAlerts, new System.EventHandler(this.OnSetAlerts));
// 
// tsbtnSignals
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnSignals, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            TreeNodeList.QuoteMenuItem(this.tsbtnSignals, ComponentCollection.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            ProjectTree.QuoteMenuItem(this.tsbtnSignals, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnSignals, ServerLoader.QuoteMenuItem(13942));
            ComponentSerializer.QuoteMenuItem(this.tsbtnSignals, new System.Drawing.Size(23, 4));
            DeviceService.QuoteMenuItem(this.tsbtnSignals, ServerLoader.QuoteMenuItem(4012));
            MenuItemType.QuoteMenuItem(this.tsbtnSignals, ServerLoader.QuoteMenuItem(4012));
            XmlFileQueue.QuoteMenuItem(this.tsbtnSignals, new System.EventHandler(this.tsbtnSignals_Click));
// 
// toolStripSeparator4
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator4, ServerLoader.QuoteMenuItem(13967));
ComponentSerializer.QuoteMenuItem(this.toolStripSeparator4, new System.Drawing.Size(6, 27));
// 
// tsbtnInfo
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnInfo, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnInfo, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(14006))));
            ProjectTree.QuoteMenuItem(this.tsbtnInfo, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnInfo, ServerLoader.QuoteMenuItem(14037));
            ComponentSerializer.QuoteMenuItem(this.tsbtnInfo, new System.Drawing.Size(23, 20));
            DeviceService.QuoteMenuItem(this.tsbtnInfo, ServerLoader.QuoteMenuItem(14056));
            XmlFileQueue.QuoteMenuItem(this.tsbtnInfo, new System.EventHandler(this.tsmnuShowInfoWindow_Click));
// 
// tscbChartPeriod
// 
            ServerInfo.QuoteMenuItem(this.tscbChartPeriod, System.Windows.Forms.ComboBoxStyle.DropDownList);
            EmulatorSerializer.QuoteMenuItem(MenuItemResolver.QuoteMenuItem(tscbChartPeriod), new object[] {
ServerLoader.QuoteMenuItem(14087),
ServerLoader.QuoteMenuItem(14100),
ServerLoader.QuoteMenuItem(14115),
ServerLoader.QuoteMenuItem(14130),
ServerLoader.QuoteMenuItem(14147),
ServerLoader.QuoteMenuItem(14164),
ServerLoader.QuoteMenuItem(14177),
ServerLoader.QuoteMenuItem(14192),
ServerLoader.QuoteMenuItem(14207),
ServerLoader.QuoteMenuItem(14222),
ServerLoader.QuoteMenuItem(14237),
ServerLoader.QuoteMenuItem(14252),
ServerLoader.QuoteMenuItem(14269)});
OutlineSerializer.QuoteMenuItem(this.tscbChartPeriod, ServerLoader.QuoteMenuItem(14290));
            ComponentSerializer.QuoteMenuItem(this.tscbChartPeriod, new System.Drawing.Size(75, 23));
            ToolboxService.QuoteMenuItem(this.tscbChartPeriod, false);
// 
// tscbPlotInterval
// 
            ServerInfo.QuoteMenuItem(this.tscbPlotInterval, System.Windows.Forms.ComboBoxStyle.DropDownList);
            EmulatorSerializer.QuoteMenuItem(MenuItemResolver.QuoteMenuItem(tscbPlotInterval), new object[] {
ServerLoader.QuoteMenuItem(13253),
ServerLoader.QuoteMenuItem(13293),
ServerLoader.QuoteMenuItem(13337),
ServerLoader.QuoteMenuItem(14321),
ServerLoader.QuoteMenuItem(14340)});
OutlineSerializer.QuoteMenuItem(this.tscbPlotInterval, ServerLoader.QuoteMenuItem(14363));
            ComponentSerializer.QuoteMenuItem(this.tscbPlotInterval, new System.Drawing.Size(75, 23));
            ToolboxService.QuoteMenuItem(this.tscbPlotInterval, false);
            #endregion

            #region Main Menu Strip
// 
// menuStrip
// 
MenuItemManager.QuoteMenuItem(ViewSettings.QuoteMenuItem(this.menuStrip), new System.Windows.Forms.ToolStripItem[] {
this.tsmiFile,
this.tsmiView,
this.tsmiToolsMain,
this.tsmiChartType,
this.tsmiStudiesMain,
this.tsmiindicators});
            PackageType.QuoteMenuItem(this.menuStrip, new System.Drawing.Point(2, 2));
            MemoryStream.CheckAssembly(this.menuStrip, ServerLoader.QuoteMenuItem(14396));
            XmlFileType.QuoteMenuItem(this.menuStrip, System.Windows.Forms.ToolStripRenderMode.Professional);
            DirectoryQueue.QuoteMenuItem(this.menuStrip, true);
            MenuDesigner.QuoteMenuItem(this.menuStrip, new System.Drawing.Size(729, 24));
            BookmarkManager.QuoteMenuItem(this.menuStrip, 4);
// 
// tsmiFile
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiFile),
new System.Windows.Forms.ToolStripItem[] {
this.loadFromFileToolStripMenuItem,
this.saveasFileToolStripMenuItem,
this.toolStripSeparator10,
this.tsmiOpen,
this.tsmiSave,
this.tsmiDownload,
this.toolStripSeparator11,
this.tsmiSaveAs,
this.toolStripSeparator22,
this.tsmiSetAsDefaultTemplateToolStripMenuItem,
this.tsmiRemoveDefaultTemplateToolStripMenuItem,
this.toolStripSeparator12,
this.tsmiPrint,
this.tsmiExit});
OutlineSerializer.QuoteMenuItem(this.tsmiFile, ServerLoader.QuoteMenuItem(14415));
            ComponentSerializer.QuoteMenuItem(this.tsmiFile, new System.Drawing.Size(37, 20));
            DeviceService.QuoteMenuItem(this.tsmiFile, ServerLoader.QuoteMenuItem(14432));
// 
// loadFromFileToolStripMenuItem
// 
OutlineSerializer.QuoteMenuItem(this.loadFromFileToolStripMenuItem, ServerLoader.QuoteMenuItem(14441));
            ComponentSerializer.QuoteMenuItem(this.loadFromFileToolStripMenuItem, new System.Drawing.Size(210, 22));
            DeviceService.QuoteMenuItem(this.loadFromFileToolStripMenuItem, ServerLoader.QuoteMenuItem(14500));
            XmlFileQueue.QuoteMenuItem(this.loadFromFileToolStripMenuItem, new System.EventHandler(this.loadFromFileToolStripMenuItem_Click));
// 
// saveasFileToolStripMenuItem
// 
OutlineSerializer.QuoteMenuItem(this.saveasFileToolStripMenuItem, ServerLoader.QuoteMenuItem(14519));
            ComponentSerializer.QuoteMenuItem(this.saveasFileToolStripMenuItem, new System.Drawing.Size(210, 22));
            DeviceService.QuoteMenuItem(this.saveasFileToolStripMenuItem, ServerLoader.QuoteMenuItem(14574));
            XmlFileQueue.QuoteMenuItem(this.saveasFileToolStripMenuItem, new System.EventHandler(this.saveasFileToolStripMenuItem_Click));
// 
// toolStripSeparator10
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator10, ServerLoader.QuoteMenuItem(14599));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator10, new System.Drawing.Size(207, 6));
// 
// tsmiOpen
// 
OutlineSerializer.QuoteMenuItem(this.tsmiOpen, ServerLoader.QuoteMenuItem(14640));
            ComponentSerializer.QuoteMenuItem(this.tsmiOpen, new System.Drawing.Size(210, 22));
            DeviceService.QuoteMenuItem(this.tsmiOpen, ServerLoader.QuoteMenuItem(14657));
            XmlFileQueue.QuoteMenuItem(this.tsmiOpen, new System.EventHandler(this.tsmiOpen_Click));
// 
// tsmiSave
// 
OutlineSerializer.QuoteMenuItem(this.tsmiSave, ServerLoader.QuoteMenuItem(14684));
            ComponentSerializer.QuoteMenuItem(this.tsmiSave, new System.Drawing.Size(210, 22));
            DeviceService.QuoteMenuItem(this.tsmiSave, ServerLoader.QuoteMenuItem(14701));
            XmlFileQueue.QuoteMenuItem(this.tsmiSave, new System.EventHandler(this.tsmiSaveGeneralTemplate_Click));
// 
// tsmiDownload
// 
OutlineSerializer.QuoteMenuItem(this.tsmiDownload, ServerLoader.QuoteMenuItem(14728));
            ComponentSerializer.QuoteMenuItem(this.tsmiDownload, new System.Drawing.Size(210, 22));
            DeviceService.QuoteMenuItem(this.tsmiDownload, ServerLoader.QuoteMenuItem(14753));
            XmlFileQueue.QuoteMenuItem(this.tsmiDownload, new System.EventHandler(this.tsmiDownload_Click));
// 
// toolStripSeparator11
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator11, ServerLoader.QuoteMenuItem(14788));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator11, new System.Drawing.Size(207, 6));
// 
// tsmiSaveAs
// 
OutlineSerializer.QuoteMenuItem(this.tsmiSaveAs, ServerLoader.QuoteMenuItem(14829));
            ComponentSerializer.QuoteMenuItem(this.tsmiSaveAs, new System.Drawing.Size(210, 22));
            DeviceService.QuoteMenuItem(this.tsmiSaveAs, ServerLoader.QuoteMenuItem(14850));
            XmlFileQueue.QuoteMenuItem(this.tsmiSaveAs, new System.EventHandler(this.tsmiSaveAsImage_Click));
// 
// toolStripSeparator22
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator22, ServerLoader.QuoteMenuItem(14877));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator22, new System.Drawing.Size(207, 6));
// 
// tsmiSetAsDefaultTemplateToolStripMenuItem
// 
OutlineSerializer.QuoteMenuItem(this.tsmiSetAsDefaultTemplateToolStripMenuItem, ServerLoader.QuoteMenuItem(14918));
            ComponentSerializer.QuoteMenuItem(this.tsmiSetAsDefaultTemplateToolStripMenuItem, new System.Drawing.Size(210, 22));
            DeviceService.QuoteMenuItem(this.tsmiSetAsDefaultTemplateToolStripMenuItem, ServerLoader.QuoteMenuItem(15001));
            XmlFileQueue.QuoteMenuItem(this.tsmiSetAsDefaultTemplateToolStripMenuItem, new System.EventHandler(this.tsmiSetAsDefaultTemplateToolStripMenuItem_Click));
// 
// tsmiRemoveDefaultTemplateToolStripMenuItem
// 
OutlineSerializer.QuoteMenuItem(this.tsmiRemoveDefaultTemplateToolStripMenuItem, ServerLoader.QuoteMenuItem(15048));
            ComponentSerializer.QuoteMenuItem(this.tsmiRemoveDefaultTemplateToolStripMenuItem, new System.Drawing.Size(210, 22));
            DeviceService.QuoteMenuItem(this.tsmiRemoveDefaultTemplateToolStripMenuItem, ServerLoader.QuoteMenuItem(15133));
            XmlFileQueue.QuoteMenuItem(this.tsmiRemoveDefaultTemplateToolStripMenuItem, new System.EventHandler(this.tsmiRemoveDefaultTemplateToolStripMenuItem_Click));
// 
// toolStripSeparator12
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator12, ServerLoader.QuoteMenuItem(15180));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator12, new System.Drawing.Size(207, 6));

// 
// tsmiPrint
// 
OutlineSerializer.QuoteMenuItem(this.tsmiPrint, ServerLoader.QuoteMenuItem(15221));
            ComponentSerializer.QuoteMenuItem(this.tsmiPrint, new System.Drawing.Size(210, 22));
            DeviceService.QuoteMenuItem(this.tsmiPrint, ServerLoader.QuoteMenuItem(15240));
            XmlFileQueue.QuoteMenuItem(this.tsmiPrint, new System.EventHandler(this.tsmiPrint_Click));
// 
// tsmiExit
// 
OutlineSerializer.QuoteMenuItem(this.tsmiExit, ServerLoader.QuoteMenuItem(15251));
            ComponentSerializer.QuoteMenuItem(this.tsmiExit, new System.Drawing.Size(210, 22));
            DeviceService.QuoteMenuItem(this.tsmiExit, ServerLoader.QuoteMenuItem(15268));
            XmlFileQueue.QuoteMenuItem(this.tsmiExit, new System.EventHandler(this.tsmiExit_Click));
// 
// tsmiView
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiView),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiToolbar,
this.toolStripSeparator20,
this.tsmiGrid,
this.tsmiScale,
this.toolStripSeparator18,
this.tsmiPriceStyle,
this.toolStripSeparator16,
this.tsmiDisplayTitleMain,
this.tsmiTitleBorders,
this.tsmiPanelSeparators,
this.toolStripMenuItem11,
this.tsmiDarvaBoxes,
this.toolStripMenuItem18,
this.tsmiVolumePanel,
this.toolStripSeparator24,
this.tsmnuShowInfoWindow,
this.toolStripSeparator17,
this.dataViewToolStripMenuItem,
this.toolStripSeparator21,
this.tsmiColors,
this.tsmiCustomizeColors});
OutlineSerializer.QuoteMenuItem(this.tsmiView, ServerLoader.QuoteMenuItem(15277));
            ComponentSerializer.QuoteMenuItem(this.tsmiView, new System.Drawing.Size(44, 20));
            DeviceService.QuoteMenuItem(this.tsmiView, ServerLoader.QuoteMenuItem(15294));
// 
// tsmiToolbar
// 
            EmulatorFactory.QuoteMenuItem(this.tsmiToolbar, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiToolbar, true);
            ToolboxList.QuoteMenuItem(this.tsmiToolbar, System.Windows.Forms.CheckState.Checked);
OutlineSerializer.QuoteMenuItem(this.tsmiToolbar, ServerLoader.QuoteMenuItem(15303));
            ComponentSerializer.QuoteMenuItem(this.tsmiToolbar, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiToolbar, ServerLoader.QuoteMenuItem(15326));
            DirectoryInfo.QuoteMenuItem(this.tsmiToolbar, new System.EventHandler(this.tsmiToolbar_Click));
// 
// toolStripSeparator20
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator20, ServerLoader.QuoteMenuItem(15341));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator20, new System.Drawing.Size(158, 6));
// 
// tsmiGrid
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiGrid),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiGridVertical,
this.tsmiGridHorizontal});
OutlineSerializer.QuoteMenuItem(this.tsmiGrid, ServerLoader.QuoteMenuItem(15382));
            ComponentSerializer.QuoteMenuItem(this.tsmiGrid, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiGrid, ServerLoader.QuoteMenuItem(15399));
// 
// tsmiGridVertical
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiGridVertical, true);
OutlineSerializer.QuoteMenuItem(this.tsmiGridVertical, ServerLoader.QuoteMenuItem(15408));
            ComponentSerializer.QuoteMenuItem(this.tsmiGridVertical, new System.Drawing.Size(129, 22));
            DeviceService.QuoteMenuItem(this.tsmiGridVertical, ServerLoader.QuoteMenuItem(15441));
            MenuItemType.QuoteMenuItem(this.tsmiGridVertical, ServerLoader.QuoteMenuItem(15458));
            XmlFileQueue.QuoteMenuItem(this.tsmiGridVertical, new System.EventHandler(this.OnGridVerticalShowHide));
// 
// tsmiGridHorizontal
// 
            EmulatorFactory.QuoteMenuItem(this.tsmiGridHorizontal, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiGridHorizontal, true);
            ToolboxList.QuoteMenuItem(this.tsmiGridHorizontal, System.Windows.Forms.CheckState.Checked);
OutlineSerializer.QuoteMenuItem(this.tsmiGridHorizontal, ServerLoader.QuoteMenuItem(15505));
            ComponentSerializer.QuoteMenuItem(this.tsmiGridHorizontal, new System.Drawing.Size(129, 22));
            DeviceService.QuoteMenuItem(this.tsmiGridHorizontal, ServerLoader.QuoteMenuItem(15542));
            MenuItemType.QuoteMenuItem(this.tsmiGridHorizontal, ServerLoader.QuoteMenuItem(15563));
            XmlFileQueue.QuoteMenuItem(this.tsmiGridHorizontal, new System.EventHandler(this.OnGridHorizontalShowHide));
// 
// tsmiScale
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiScale),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiScaleType,
this.tsmiScaleAlign,
this.tsmiScalePrecision});
OutlineSerializer.QuoteMenuItem(this.tsmiScale, ServerLoader.QuoteMenuItem(15614));
            ComponentSerializer.QuoteMenuItem(this.tsmiScale, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiScale, ServerLoader.QuoteMenuItem(15633));
// 
// tsmiScaleType
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiScaleType),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiLinearScale,
this.tsmiSemilogScale});
OutlineSerializer.QuoteMenuItem(this.tsmiScaleType, ServerLoader.QuoteMenuItem(15644));
            ComponentSerializer.QuoteMenuItem(this.tsmiScaleType, new System.Drawing.Size(133, 22));
            DeviceService.QuoteMenuItem(this.tsmiScaleType, ServerLoader.QuoteMenuItem(15671));
// 
// tsmiLinearScale
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiLinearScale, true);
OutlineSerializer.QuoteMenuItem(this.tsmiLinearScale, ServerLoader.QuoteMenuItem(15680));
            ComponentSerializer.QuoteMenuItem(this.tsmiLinearScale, new System.Drawing.Size(125, 22));
            FileToken.QuoteMenuItem(this.tsmiLinearScale, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsmiLinearScale, ServerLoader.QuoteMenuItem(15711));
            XmlFileQueue.QuoteMenuItem(this.tsmiLinearScale, new System.EventHandler(this.OnScaleTypeChanged));
// 
// tsmiSemilogScale
// 
            EmulatorFactory.QuoteMenuItem(this.tsmiSemilogScale, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiSemilogScale, true);
            ToolboxList.QuoteMenuItem(this.tsmiSemilogScale, System.Windows.Forms.CheckState.Checked);
OutlineSerializer.QuoteMenuItem(this.tsmiSemilogScale, ServerLoader.QuoteMenuItem(15724));
            ComponentSerializer.QuoteMenuItem(this.tsmiSemilogScale, new System.Drawing.Size(125, 22));
            FileToken.QuoteMenuItem(this.tsmiSemilogScale, ServerLoader.QuoteMenuItem(544));
            DeviceService.QuoteMenuItem(this.tsmiSemilogScale, ServerLoader.QuoteMenuItem(15757));
            XmlFileQueue.QuoteMenuItem(this.tsmiSemilogScale, new System.EventHandler(this.OnScaleTypeChanged));
// 
// tsmiScaleAlign
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiScaleAlign),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiScaleLeftAlign,
this.tsmiScaleRightAlign});
OutlineSerializer.QuoteMenuItem(this.tsmiScaleAlign, ServerLoader.QuoteMenuItem(15774));
            ComponentSerializer.QuoteMenuItem(this.tsmiScaleAlign, new System.Drawing.Size(133, 22));
            DeviceService.QuoteMenuItem(this.tsmiScaleAlign, ServerLoader.QuoteMenuItem(15803));
// 
// tsmiScaleLeftAlign
// 
OutlineSerializer.QuoteMenuItem(this.tsmiScaleLeftAlign, ServerLoader.QuoteMenuItem(15824));
            ComponentSerializer.QuoteMenuItem(this.tsmiScaleLeftAlign, new System.Drawing.Size(102, 22));
            FileToken.QuoteMenuItem(this.tsmiScaleLeftAlign, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsmiScaleLeftAlign, ServerLoader.QuoteMenuItem(15861));
            XmlFileQueue.QuoteMenuItem(this.tsmiScaleLeftAlign, new System.EventHandler(this.OnScaleAlignChanged));
// 
// tsmiScaleRightAlign
// 
            EmulatorFactory.QuoteMenuItem(this.tsmiScaleRightAlign, true);
            ToolboxList.QuoteMenuItem(this.tsmiScaleRightAlign, System.Windows.Forms.CheckState.Checked);
OutlineSerializer.QuoteMenuItem(this.tsmiScaleRightAlign, ServerLoader.QuoteMenuItem(15870));
            ComponentSerializer.QuoteMenuItem(this.tsmiScaleRightAlign, new System.Drawing.Size(102, 22));
            FileToken.QuoteMenuItem(this.tsmiScaleRightAlign, ServerLoader.QuoteMenuItem(544));
            DeviceService.QuoteMenuItem(this.tsmiScaleRightAlign, ServerLoader.QuoteMenuItem(15909));
            XmlFileQueue.QuoteMenuItem(this.tsmiScaleRightAlign, new System.EventHandler(this.OnScaleAlignChanged));
// 
// tsmiScalePrecision
// 
OutlineSerializer.QuoteMenuItem(this.tsmiScalePrecision, ServerLoader.QuoteMenuItem(15920));
            ComponentSerializer.QuoteMenuItem(this.tsmiScalePrecision, new System.Drawing.Size(133, 22));
            DeviceService.QuoteMenuItem(this.tsmiScalePrecision, ServerLoader.QuoteMenuItem(15957));
// 
// toolStripSeparator18
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator18, ServerLoader.QuoteMenuItem(15976));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator18, new System.Drawing.Size(158, 6));
// 
// tsmiPriceStyle
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiPriceStyle),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiPriceStyleStandard,
this.tsmiPriceStyleHeikenAshi,
this.tsmiPriceStylePointAndFigure,
this.tsmiPriceStyleRenko,
this.tsmiPriceStyleKagi,
this.tsmiPriceStyleThreeLineBreak,
this.tsmiPriceStyleEquiVolume,
this.tsmiPriceStyleEquiVolumeShadow,
this.tsmiPriceStyleCandleVolume});
OutlineSerializer.QuoteMenuItem(this.tsmiPriceStyle, ServerLoader.QuoteMenuItem(16017));
            ComponentSerializer.QuoteMenuItem(this.tsmiPriceStyle, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiPriceStyle, ServerLoader.QuoteMenuItem(16046));
            ConditionSite.QuoteMenuItem(this.tsmiPriceStyle, new System.EventHandler(this.OnPriceStyleDropDownOpening));
// 
// tsmiPriceStyleStandard
// 
            ConditionAttribute.QuoteMenuItem(this.tsmiPriceStyleStandard, true);
            EmulatorFactory.QuoteMenuItem(this.tsmiPriceStyleStandard, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiPriceStyleStandard, true);
            ToolboxList.QuoteMenuItem(this.tsmiPriceStyleStandard, System.Windows.Forms.CheckState.Checked);
OutlineSerializer.QuoteMenuItem(this.tsmiPriceStyleStandard, ServerLoader.QuoteMenuItem(16069));
            ComponentSerializer.QuoteMenuItem(this.tsmiPriceStyleStandard, new System.Drawing.Size(185, 22));
            FileToken.QuoteMenuItem(this.tsmiPriceStyleStandard, ServerLoader.QuoteMenuItem(538));
            DeviceService.QuoteMenuItem(this.tsmiPriceStyleStandard, ServerLoader.QuoteMenuItem(9085));
            MenuItemType.QuoteMenuItem(this.tsmiPriceStyleStandard, ServerLoader.QuoteMenuItem(16114));
            XmlFileQueue.QuoteMenuItem(this.tsmiPriceStyleStandard, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsmiPriceStyleHeikenAshi
// 
OutlineSerializer.QuoteMenuItem(this.tsmiPriceStyleHeikenAshi, ServerLoader.QuoteMenuItem(16155));
            ComponentSerializer.QuoteMenuItem(this.tsmiPriceStyleHeikenAshi, new System.Drawing.Size(185, 22));
            FileToken.QuoteMenuItem(this.tsmiPriceStyleHeikenAshi, ServerLoader.QuoteMenuItem(2504));
            DeviceService.QuoteMenuItem(this.tsmiPriceStyleHeikenAshi, ServerLoader.QuoteMenuItem(16204));
            XmlFileQueue.QuoteMenuItem(this.tsmiPriceStyleHeikenAshi, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsmiPriceStylePointAndFigure
// 
            ConditionAttribute.QuoteMenuItem(this.tsmiPriceStylePointAndFigure, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiPriceStylePointAndFigure, true);
OutlineSerializer.QuoteMenuItem(this.tsmiPriceStylePointAndFigure, ServerLoader.QuoteMenuItem(16227));
            ComponentSerializer.QuoteMenuItem(this.tsmiPriceStylePointAndFigure, new System.Drawing.Size(185, 22));
            FileToken.QuoteMenuItem(this.tsmiPriceStylePointAndFigure, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsmiPriceStylePointAndFigure, ServerLoader.QuoteMenuItem(16284));
            MenuItemType.QuoteMenuItem(this.tsmiPriceStylePointAndFigure, ServerLoader.QuoteMenuItem(16317));
            XmlFileQueue.QuoteMenuItem(this.tsmiPriceStylePointAndFigure, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsmiPriceStyleRenko
// 
            ConditionAttribute.QuoteMenuItem(this.tsmiPriceStyleRenko, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiPriceStyleRenko, true);
OutlineSerializer.QuoteMenuItem(this.tsmiPriceStyleRenko, ServerLoader.QuoteMenuItem(16374));
            ComponentSerializer.QuoteMenuItem(this.tsmiPriceStyleRenko, new System.Drawing.Size(185, 22));
            FileToken.QuoteMenuItem(this.tsmiPriceStyleRenko, ServerLoader.QuoteMenuItem(544));
            DeviceService.QuoteMenuItem(this.tsmiPriceStyleRenko, ServerLoader.QuoteMenuItem(9359));
            MenuItemType.QuoteMenuItem(this.tsmiPriceStyleRenko, ServerLoader.QuoteMenuItem(16413));
            XmlFileQueue.QuoteMenuItem(this.tsmiPriceStyleRenko, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsmiPriceStyleKagi
// 
            ConditionAttribute.QuoteMenuItem(this.tsmiPriceStyleKagi, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiPriceStyleKagi, true);
OutlineSerializer.QuoteMenuItem(this.tsmiPriceStyleKagi, ServerLoader.QuoteMenuItem(16448));
            ComponentSerializer.QuoteMenuItem(this.tsmiPriceStyleKagi, new System.Drawing.Size(185, 22));
            FileToken.QuoteMenuItem(this.tsmiPriceStyleKagi, ServerLoader.QuoteMenuItem(547));
            DeviceService.QuoteMenuItem(this.tsmiPriceStyleKagi, ServerLoader.QuoteMenuItem(9460));
            MenuItemType.QuoteMenuItem(this.tsmiPriceStyleKagi, ServerLoader.QuoteMenuItem(16485));
            XmlFileQueue.QuoteMenuItem(this.tsmiPriceStyleKagi, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsmiPriceStyleThreeLineBreak
// 
            ConditionAttribute.QuoteMenuItem(this.tsmiPriceStyleThreeLineBreak, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiPriceStyleThreeLineBreak, true);
OutlineSerializer.QuoteMenuItem(this.tsmiPriceStyleThreeLineBreak, ServerLoader.QuoteMenuItem(16518));
            ComponentSerializer.QuoteMenuItem(this.tsmiPriceStyleThreeLineBreak, new System.Drawing.Size(185, 22));
            FileToken.QuoteMenuItem(this.tsmiPriceStyleThreeLineBreak, ServerLoader.QuoteMenuItem(2498));
            DeviceService.QuoteMenuItem(this.tsmiPriceStyleThreeLineBreak, ServerLoader.QuoteMenuItem(16575));
            MenuItemType.QuoteMenuItem(this.tsmiPriceStyleThreeLineBreak, ServerLoader.QuoteMenuItem(16608));
            XmlFileQueue.QuoteMenuItem(this.tsmiPriceStyleThreeLineBreak, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsmiPriceStyleEquiVolume
// 
            ConditionAttribute.QuoteMenuItem(this.tsmiPriceStyleEquiVolume, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiPriceStyleEquiVolume, true);
OutlineSerializer.QuoteMenuItem(this.tsmiPriceStyleEquiVolume, ServerLoader.QuoteMenuItem(16665));
            ComponentSerializer.QuoteMenuItem(this.tsmiPriceStyleEquiVolume, new System.Drawing.Size(185, 22));
            FileToken.QuoteMenuItem(this.tsmiPriceStyleEquiVolume, ServerLoader.QuoteMenuItem(784));
            DeviceService.QuoteMenuItem(this.tsmiPriceStyleEquiVolume, ServerLoader.QuoteMenuItem(16714));
            MenuItemType.QuoteMenuItem(this.tsmiPriceStyleEquiVolume, ServerLoader.QuoteMenuItem(16737));
            XmlFileQueue.QuoteMenuItem(this.tsmiPriceStyleEquiVolume, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsmiPriceStyleEquiVolumeShadow
// 
            ConditionAttribute.QuoteMenuItem(this.tsmiPriceStyleEquiVolumeShadow, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiPriceStyleEquiVolumeShadow, true);
OutlineSerializer.QuoteMenuItem(this.tsmiPriceStyleEquiVolumeShadow, ServerLoader.QuoteMenuItem(16784));
            ComponentSerializer.QuoteMenuItem(this.tsmiPriceStyleEquiVolumeShadow, new System.Drawing.Size(185, 22));
            FileToken.QuoteMenuItem(this.tsmiPriceStyleEquiVolumeShadow, ServerLoader.QuoteMenuItem(2501));
            DeviceService.QuoteMenuItem(this.tsmiPriceStyleEquiVolumeShadow, ServerLoader.QuoteMenuItem(16845));
            MenuItemType.QuoteMenuItem(this.tsmiPriceStyleEquiVolumeShadow, ServerLoader.QuoteMenuItem(16882));
            XmlFileQueue.QuoteMenuItem(this.tsmiPriceStyleEquiVolumeShadow, new System.EventHandler(this.OnPriceStyle_Click));
// 
// tsmiPriceStyleCandleVolume
// 
            ConditionAttribute.QuoteMenuItem(this.tsmiPriceStyleCandleVolume, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiPriceStyleCandleVolume, true);
OutlineSerializer.QuoteMenuItem(this.tsmiPriceStyleCandleVolume, ServerLoader.QuoteMenuItem(16943));
            ComponentSerializer.QuoteMenuItem(this.tsmiPriceStyleCandleVolume, new System.Drawing.Size(185, 22));
            FileToken.QuoteMenuItem(this.tsmiPriceStyleCandleVolume, ServerLoader.QuoteMenuItem(1395));
            DeviceService.QuoteMenuItem(this.tsmiPriceStyleCandleVolume, ServerLoader.QuoteMenuItem(16996));
            MenuItemType.QuoteMenuItem(this.tsmiPriceStyleCandleVolume, ServerLoader.QuoteMenuItem(17023));
            XmlFileQueue.QuoteMenuItem(this.tsmiPriceStyleCandleVolume, new System.EventHandler(this.OnPriceStyle_Click));
// 
// toolStripSeparator16
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator16, ServerLoader.QuoteMenuItem(17074));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator16, new System.Drawing.Size(158, 6));
// 
// tsmiDisplayTitleMain
// 
            EmulatorFactory.QuoteMenuItem(this.tsmiDisplayTitleMain, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiDisplayTitleMain, true);
            ToolboxList.QuoteMenuItem(this.tsmiDisplayTitleMain, System.Windows.Forms.CheckState.Checked);
            ComponentInvoker.QuoteMenuItem(this.tsmiDisplayTitleMain, System.Windows.Forms.ToolStripItemDisplayStyle.Text);
OutlineSerializer.QuoteMenuItem(this.tsmiDisplayTitleMain, ServerLoader.QuoteMenuItem(17115));
            ComponentSerializer.QuoteMenuItem(this.tsmiDisplayTitleMain, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiDisplayTitleMain, ServerLoader.QuoteMenuItem(17156));
            XmlFileQueue.QuoteMenuItem(this.tsmiDisplayTitleMain, new System.EventHandler(this.OnDisplayTitle));
// 
// tsmiTitleBorders
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiTitleBorders, true);
OutlineSerializer.QuoteMenuItem(this.tsmiTitleBorders, ServerLoader.QuoteMenuItem(17185));
            ComponentSerializer.QuoteMenuItem(this.tsmiTitleBorders, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiTitleBorders, ServerLoader.QuoteMenuItem(10859));
            XmlFileQueue.QuoteMenuItem(this.tsmiTitleBorders, new System.EventHandler(this.OnTitleBorderShowHide));
// 
// tsmiPanelSeparators
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiPanelSeparators, true);
OutlineSerializer.QuoteMenuItem(this.tsmiPanelSeparators, ServerLoader.QuoteMenuItem(17218));
            ComponentSerializer.QuoteMenuItem(this.tsmiPanelSeparators, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiPanelSeparators, ServerLoader.QuoteMenuItem(17257));
            XmlFileQueue.QuoteMenuItem(this.tsmiPanelSeparators, new System.EventHandler(this.OnPanelSeparatorShowHide));
// 
// toolStripMenuItem11
// 
OutlineSerializer.QuoteMenuItem(this.toolStripMenuItem11, ServerLoader.QuoteMenuItem(17290));
            ComponentSerializer.QuoteMenuItem(this.toolStripMenuItem11, new System.Drawing.Size(158, 6));
// 
// tsmiDarvaBoxes
// 
            DomainEventArgs.QuoteMenuItem(this.tsmiDarvaBoxes, true);
OutlineSerializer.QuoteMenuItem(this.tsmiDarvaBoxes, ServerLoader.QuoteMenuItem(17329));
            ComponentSerializer.QuoteMenuItem(this.tsmiDarvaBoxes, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiDarvaBoxes, ServerLoader.QuoteMenuItem(10704));
            XmlFileQueue.QuoteMenuItem(this.tsmiDarvaBoxes, new System.EventHandler(this.OnDarvaboxes_Click));
// 
// toolStripMenuItem18
// 
OutlineSerializer.QuoteMenuItem(this.toolStripMenuItem18, ServerLoader.QuoteMenuItem(17358));
            ComponentSerializer.QuoteMenuItem(this.toolStripMenuItem18, new System.Drawing.Size(158, 6));
// 
// tsmiVolumePanel
// 
            EmulatorFactory.QuoteMenuItem(this.tsmiVolumePanel, true);
            DomainEventArgs.QuoteMenuItem(this.tsmiVolumePanel, true);
            ToolboxList.QuoteMenuItem(this.tsmiVolumePanel, System.Windows.Forms.CheckState.Checked);
OutlineSerializer.QuoteMenuItem(this.tsmiVolumePanel, ServerLoader.QuoteMenuItem(17397));
            ComponentSerializer.QuoteMenuItem(this.tsmiVolumePanel, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiVolumePanel, ServerLoader.QuoteMenuItem(10564));
            XmlFileQueue.QuoteMenuItem(this.tsmiVolumePanel, new System.EventHandler(this.OnVolumePanelShowHide));
// 
// toolStripSeparator24
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator24, ServerLoader.QuoteMenuItem(17428));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator24, new System.Drawing.Size(158, 6));
// 
// tsmnuShowInfoWindow
// 
OutlineSerializer.QuoteMenuItem(this.tsmnuShowInfoWindow, ServerLoader.QuoteMenuItem(17469));
            ComponentSerializer.QuoteMenuItem(this.tsmnuShowInfoWindow, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmnuShowInfoWindow, ServerLoader.QuoteMenuItem(17508));
            XmlFileQueue.QuoteMenuItem(this.tsmnuShowInfoWindow, new System.EventHandler(this.tsmnuShowInfoWindow_Click));
// 
// toolStripSeparator17
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator17, ServerLoader.QuoteMenuItem(17539));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator17, new System.Drawing.Size(158, 6));
// 
// dataViewToolStripMenuItem
// 
OutlineSerializer.QuoteMenuItem(this.dataViewToolStripMenuItem, ServerLoader.QuoteMenuItem(17580));
            ComponentSerializer.QuoteMenuItem(this.dataViewToolStripMenuItem, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.dataViewToolStripMenuItem, ServerLoader.QuoteMenuItem(17631));
            XmlFileQueue.QuoteMenuItem(this.dataViewToolStripMenuItem, new System.EventHandler(this.dataViewToolStripMenuItem_Click));
// 
// toolStripSeparator21
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator21, ServerLoader.QuoteMenuItem(17650));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator21, new System.Drawing.Size(158, 6));
// 
// tsmiColors
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiColors),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiForeColor,
this.tsmiBackColor,
this.toolStripMenuItem14,
this.tsmiUpTickColor,
this.tsmiDownTickColor,
this.toolStripMenuItem16,
this.tsmiBackGradientTopColor,
this.tsmiBackGradientBottomColor,
this.toolStripMenuItem17,
this.tsmiGridColor,
this.tsmiPanelSeparatorsColor,
this.btnToolTipColor,
this.tsmiVolumeColor});
OutlineSerializer.QuoteMenuItem(this.tsmiColors, ServerLoader.QuoteMenuItem(17691));
            ComponentSerializer.QuoteMenuItem(this.tsmiColors, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiColors, ServerLoader.QuoteMenuItem(17712));
            ToolboxService.QuoteMenuItem(this.tsmiColors, false);
// 
// tsmiForeColor
// 
OutlineSerializer.QuoteMenuItem(this.tsmiForeColor, ServerLoader.QuoteMenuItem(17725));
            ComponentSerializer.QuoteMenuItem(this.tsmiForeColor, new System.Drawing.Size(231, 22));
            DeviceService.QuoteMenuItem(this.tsmiForeColor, ServerLoader.QuoteMenuItem(17752));
// 
// tsmiBackColor
// 
OutlineSerializer.QuoteMenuItem(this.tsmiBackColor, ServerLoader.QuoteMenuItem(17779));
            ComponentSerializer.QuoteMenuItem(this.tsmiBackColor, new System.Drawing.Size(231, 22));
            DeviceService.QuoteMenuItem(this.tsmiBackColor, ServerLoader.QuoteMenuItem(17806));
// 
// toolStripMenuItem14
// 
OutlineSerializer.QuoteMenuItem(this.toolStripMenuItem14, ServerLoader.QuoteMenuItem(17833));
            ComponentSerializer.QuoteMenuItem(this.toolStripMenuItem14, new System.Drawing.Size(228, 6));
// 
// tsmiUpTickColor
// 
OutlineSerializer.QuoteMenuItem(this.tsmiUpTickColor, ServerLoader.QuoteMenuItem(17872));
            ComponentSerializer.QuoteMenuItem(this.tsmiUpTickColor, new System.Drawing.Size(231, 22));
            DeviceService.QuoteMenuItem(this.tsmiUpTickColor, ServerLoader.QuoteMenuItem(17903));
// 
// tsmiDownTickColor
// 
OutlineSerializer.QuoteMenuItem(this.tsmiDownTickColor, ServerLoader.QuoteMenuItem(17936));
            ComponentSerializer.QuoteMenuItem(this.tsmiDownTickColor, new System.Drawing.Size(231, 22));
            DeviceService.QuoteMenuItem(this.tsmiDownTickColor, ServerLoader.QuoteMenuItem(17971));
// 
// toolStripMenuItem16
// 
OutlineSerializer.QuoteMenuItem(this.toolStripMenuItem16, ServerLoader.QuoteMenuItem(18008));
            ComponentSerializer.QuoteMenuItem(this.toolStripMenuItem16, new System.Drawing.Size(228, 6));
// 
// tsmiBackGradientTopColor
// 
OutlineSerializer.QuoteMenuItem(this.tsmiBackGradientTopColor, ServerLoader.QuoteMenuItem(18047));
            ComponentSerializer.QuoteMenuItem(this.tsmiBackGradientTopColor, new System.Drawing.Size(231, 22));
            DeviceService.QuoteMenuItem(this.tsmiBackGradientTopColor, ServerLoader.QuoteMenuItem(18096));
// 
// tsmiBackGradientBottomColor
// 
OutlineSerializer.QuoteMenuItem(this.tsmiBackGradientBottomColor, ServerLoader.QuoteMenuItem(18149));
            ComponentSerializer.QuoteMenuItem(this.tsmiBackGradientBottomColor, new System.Drawing.Size(231, 22));
            DeviceService.QuoteMenuItem(this.tsmiBackGradientBottomColor, ServerLoader.QuoteMenuItem(18204));
// 
// toolStripMenuItem17
// 
OutlineSerializer.QuoteMenuItem(this.toolStripMenuItem17, ServerLoader.QuoteMenuItem(18263));
            ComponentSerializer.QuoteMenuItem(this.toolStripMenuItem17, new System.Drawing.Size(228, 6));
// 
// tsmiGridColor
// 
OutlineSerializer.QuoteMenuItem(this.tsmiGridColor, ServerLoader.QuoteMenuItem(18302));
            ComponentSerializer.QuoteMenuItem(this.tsmiGridColor, new System.Drawing.Size(231, 22));
            DeviceService.QuoteMenuItem(this.tsmiGridColor, ServerLoader.QuoteMenuItem(18329));
// 
// tsmiPanelSeparatorsColor
// 
OutlineSerializer.QuoteMenuItem(this.tsmiPanelSeparatorsColor, ServerLoader.QuoteMenuItem(18356));
            ComponentSerializer.QuoteMenuItem(this.tsmiPanelSeparatorsColor, new System.Drawing.Size(231, 22));
            DeviceService.QuoteMenuItem(this.tsmiPanelSeparatorsColor, ServerLoader.QuoteMenuItem(18405));
// 
// btnToolTipColor
// 
OutlineSerializer.QuoteMenuItem(this.btnToolTipColor, ServerLoader.QuoteMenuItem(18456));
            ComponentSerializer.QuoteMenuItem(this.btnToolTipColor, new System.Drawing.Size(231, 22));
            DeviceService.QuoteMenuItem(this.btnToolTipColor, ServerLoader.QuoteMenuItem(18487));
// 
// tsmiVolumeColor
// 
OutlineSerializer.QuoteMenuItem(this.tsmiVolumeColor, ServerLoader.QuoteMenuItem(18520));
            ComponentSerializer.QuoteMenuItem(this.tsmiVolumeColor, new System.Drawing.Size(231, 22));
            DeviceService.QuoteMenuItem(this.tsmiVolumeColor, ServerLoader.QuoteMenuItem(18551));
// 
// tsmiCustomizeColors
// 
OutlineSerializer.QuoteMenuItem(this.tsmiCustomizeColors, ServerLoader.QuoteMenuItem(18582));
            ComponentSerializer.QuoteMenuItem(this.tsmiCustomizeColors, new System.Drawing.Size(161, 22));
            DeviceService.QuoteMenuItem(this.tsmiCustomizeColors, ServerLoader.QuoteMenuItem(18621));
            XmlFileQueue.QuoteMenuItem(this.tsmiCustomizeColors, new System.EventHandler(this.OnCustomizeColors));
// 
// tsmiToolsMain
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiToolsMain),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiIncSeriesWeightMain,
this.tsmiDecSeriesWeightMain,
this.tsmiZoomOutMain,
this.tsmiZoomInMain,
this.tsmiSelectiveZoomMain,
this.tsmiResetZoomMain,
this.tsmiCrossHairMain,
this.tsmiAddAnnotionMain,
this.toolStripSeparator6,
this.blackWhiteToolStripMenuItem,
this.colorChartToolStripMenuItem});
OutlineSerializer.QuoteMenuItem(this.tsmiToolsMain, ServerLoader.QuoteMenuItem(18640));
            ComponentSerializer.QuoteMenuItem(this.tsmiToolsMain, new System.Drawing.Size(47, 20));
            DeviceService.QuoteMenuItem(this.tsmiToolsMain, ServerLoader.QuoteMenuItem(18667));
// 
// tsmiIncSeriesWeightMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiIncSeriesWeightMain, ServerLoader.QuoteMenuItem(18678));
            ComponentSerializer.QuoteMenuItem(this.tsmiIncSeriesWeightMain, new System.Drawing.Size(212, 22));
            FileToken.QuoteMenuItem(this.tsmiIncSeriesWeightMain, ServerLoader.QuoteMenuItem(2238));
            DeviceService.QuoteMenuItem(this.tsmiIncSeriesWeightMain, ServerLoader.QuoteMenuItem(18725));
            XmlFileQueue.QuoteMenuItem(this.tsmiIncSeriesWeightMain, new System.EventHandler(this.OnSeriesWeightChanged));
// 
// tsmiDecSeriesWeightMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiDecSeriesWeightMain, ServerLoader.QuoteMenuItem(18778));
            ComponentSerializer.QuoteMenuItem(this.tsmiDecSeriesWeightMain, new System.Drawing.Size(212, 22));
            FileToken.QuoteMenuItem(this.tsmiDecSeriesWeightMain, ServerLoader.QuoteMenuItem(10170));
            DeviceService.QuoteMenuItem(this.tsmiDecSeriesWeightMain, ServerLoader.QuoteMenuItem(18825));
            XmlFileQueue.QuoteMenuItem(this.tsmiDecSeriesWeightMain, new System.EventHandler(this.OnSeriesWeightChanged));
// 
// tsmiZoomOutMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiZoomOutMain, ServerLoader.QuoteMenuItem(18878));
            ComponentSerializer.QuoteMenuItem(this.tsmiZoomOutMain, new System.Drawing.Size(212, 22));
            DeviceService.QuoteMenuItem(this.tsmiZoomOutMain, ServerLoader.QuoteMenuItem(18909));
            XmlFileQueue.QuoteMenuItem(this.tsmiZoomOutMain, new System.EventHandler(this.OnZoomOut));
// 
// tsmiZoomInMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiZoomInMain, ServerLoader.QuoteMenuItem(18926));
            ComponentSerializer.QuoteMenuItem(this.tsmiZoomInMain, new System.Drawing.Size(212, 22));
            DeviceService.QuoteMenuItem(this.tsmiZoomInMain, ServerLoader.QuoteMenuItem(18955));
            XmlFileQueue.QuoteMenuItem(this.tsmiZoomInMain, new System.EventHandler(this.OnZoomIn));
// 
// tsmiSelectiveZoomMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiSelectiveZoomMain, ServerLoader.QuoteMenuItem(18970));
            ComponentSerializer.QuoteMenuItem(this.tsmiSelectiveZoomMain, new System.Drawing.Size(212, 22));
            DeviceService.QuoteMenuItem(this.tsmiSelectiveZoomMain, ServerLoader.QuoteMenuItem(19013));
            XmlFileQueue.QuoteMenuItem(this.tsmiSelectiveZoomMain, new System.EventHandler(this.OnZoomSelective));
// 
// tsmiResetZoomMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiResetZoomMain, ServerLoader.QuoteMenuItem(19042));
            ComponentSerializer.QuoteMenuItem(this.tsmiResetZoomMain, new System.Drawing.Size(212, 22));
            DeviceService.QuoteMenuItem(this.tsmiResetZoomMain, ServerLoader.QuoteMenuItem(13822));
            XmlFileQueue.QuoteMenuItem(this.tsmiResetZoomMain, new System.EventHandler(this.OnZoomReset));
// 
// tsmiCrossHairMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiCrossHairMain, ServerLoader.QuoteMenuItem(19077));
            ComponentSerializer.QuoteMenuItem(this.tsmiCrossHairMain, new System.Drawing.Size(212, 22));
            DeviceService.QuoteMenuItem(this.tsmiCrossHairMain, ServerLoader.QuoteMenuItem(10243));
            XmlFileQueue.QuoteMenuItem(this.tsmiCrossHairMain, new System.EventHandler(this.OnShowCrosshair));
// 
// tsmiAddAnnotionMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiAddAnnotionMain, ServerLoader.QuoteMenuItem(19112));
            ComponentSerializer.QuoteMenuItem(this.tsmiAddAnnotionMain, new System.Drawing.Size(212, 22));
            FileToken.QuoteMenuItem(this.tsmiAddAnnotionMain, ServerLoader.QuoteMenuItem(10287));
            DeviceService.QuoteMenuItem(this.tsmiAddAnnotionMain, ServerLoader.QuoteMenuItem(10308));
            ToolboxService.QuoteMenuItem(this.tsmiAddAnnotionMain, false);
// 
// toolStripSeparator6
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator6, ServerLoader.QuoteMenuItem(19151));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator6, new System.Drawing.Size(209, 6));
            ToolboxService.QuoteMenuItem(this.toolStripSeparator6, false);
// 
// blackWhiteToolStripMenuItem
// 
            DomainEventArgs.QuoteMenuItem(this.blackWhiteToolStripMenuItem, true);
OutlineSerializer.QuoteMenuItem(this.blackWhiteToolStripMenuItem, ServerLoader.QuoteMenuItem(19190));
            ComponentSerializer.QuoteMenuItem(this.blackWhiteToolStripMenuItem, new System.Drawing.Size(212, 22));
            DeviceService.QuoteMenuItem(this.blackWhiteToolStripMenuItem, ServerLoader.QuoteMenuItem(19245));
            ToolboxService.QuoteMenuItem(this.blackWhiteToolStripMenuItem, false);
// 
// colorChartToolStripMenuItem
// 
            EmulatorFactory.QuoteMenuItem(this.colorChartToolStripMenuItem, true);
            DomainEventArgs.QuoteMenuItem(this.colorChartToolStripMenuItem, true);
            ToolboxList.QuoteMenuItem(this.colorChartToolStripMenuItem, System.Windows.Forms.CheckState.Checked);
OutlineSerializer.QuoteMenuItem(this.colorChartToolStripMenuItem, ServerLoader.QuoteMenuItem(19286));
            ComponentSerializer.QuoteMenuItem(this.colorChartToolStripMenuItem, new System.Drawing.Size(212, 22));
            DeviceService.QuoteMenuItem(this.colorChartToolStripMenuItem, ServerLoader.QuoteMenuItem(19341));
            ToolboxService.QuoteMenuItem(this.colorChartToolStripMenuItem, false);
// 
// tsmiChartType
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiChartType),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiBarMain,
this.tsmiCandleMain,
this.tsmiLineChartMain,
this.tsmiHLCMain,
this.tsmiOHLCChartMain});
OutlineSerializer.QuoteMenuItem(this.tsmiChartType, ServerLoader.QuoteMenuItem(19364));
            ComponentSerializer.QuoteMenuItem(this.tsmiChartType, new System.Drawing.Size(44, 20));
            DeviceService.QuoteMenuItem(this.tsmiChartType, ServerLoader.QuoteMenuItem(15671));
// 
// tsmiBarMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiBarMain, ServerLoader.QuoteMenuItem(19391));
            ComponentSerializer.QuoteMenuItem(this.tsmiBarMain, new System.Drawing.Size(152, 22));
            FileToken.QuoteMenuItem(this.tsmiBarMain, ServerLoader.QuoteMenuItem(19414));
            DeviceService.QuoteMenuItem(this.tsmiBarMain, ServerLoader.QuoteMenuItem(19421));
            ToolboxService.QuoteMenuItem(this.tsmiBarMain, false);
            XmlFileQueue.QuoteMenuItem(this.tsmiBarMain, new System.EventHandler(this.OnChartingStyle_Click));
// 
// tsmiCandleMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiCandleMain, ServerLoader.QuoteMenuItem(19450));
            ComponentSerializer.QuoteMenuItem(this.tsmiCandleMain, new System.Drawing.Size(152, 22));
            FileToken.QuoteMenuItem(this.tsmiCandleMain, ServerLoader.QuoteMenuItem(19479));
            DeviceService.QuoteMenuItem(this.tsmiCandleMain, ServerLoader.QuoteMenuItem(19486));
            XmlFileQueue.QuoteMenuItem(this.tsmiCandleMain, new System.EventHandler(this.OnChartingStyle_Click));
// 
// tsmiLineChartMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiLineChartMain, ServerLoader.QuoteMenuItem(19511));
            ComponentSerializer.QuoteMenuItem(this.tsmiLineChartMain, new System.Drawing.Size(152, 22));
            FileToken.QuoteMenuItem(this.tsmiLineChartMain, ServerLoader.QuoteMenuItem(19546));
            DeviceService.QuoteMenuItem(this.tsmiLineChartMain, ServerLoader.QuoteMenuItem(19553));
            XmlFileQueue.QuoteMenuItem(this.tsmiLineChartMain, new System.EventHandler(this.OnChartingStyle_Click));
// 
// tsmiHLCMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiHLCMain, ServerLoader.QuoteMenuItem(19574));
            ComponentSerializer.QuoteMenuItem(this.tsmiHLCMain, new System.Drawing.Size(152, 22));
            FileToken.QuoteMenuItem(this.tsmiHLCMain, ServerLoader.QuoteMenuItem(19597));
            DeviceService.QuoteMenuItem(this.tsmiHLCMain, ServerLoader.QuoteMenuItem(19604));
            XmlFileQueue.QuoteMenuItem(this.tsmiHLCMain, new System.EventHandler(this.OnChartingStyle_Click));
// 
// tsmiOHLCChartMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiOHLCChartMain, ServerLoader.QuoteMenuItem(19623));
            ComponentSerializer.QuoteMenuItem(this.tsmiOHLCChartMain, new System.Drawing.Size(152, 22));
            FileToken.QuoteMenuItem(this.tsmiOHLCChartMain, ServerLoader.QuoteMenuItem(19658));
            DeviceService.QuoteMenuItem(this.tsmiOHLCChartMain, ServerLoader.QuoteMenuItem(19665));
            XmlFileQueue.QuoteMenuItem(this.tsmiOHLCChartMain, new System.EventHandler(this.OnChartingStyle_Click));
// 
// tsmiStudiesMain
// 
MenuItemManager.QuoteMenuItem(AssemblySettings.QuoteMenuItem(this.tsmiStudiesMain),
new System.Windows.Forms.ToolStripItem[] {
this.tsmiTrendLineMain,
this.tsmiEllipseMain,
this.tsmiRectangleMain,
this.tsmiSpeedLineMain,
this.tsmiGannFan,
this.tsmiFibArcs,
this.tsmiFibRetr,
this.tsmiFibTimeZones,
this.tsmiTironeLevelsMain,
this.tsmiRaffRegr,
this.tsmiQuadLinesMain,
this.tsmiErrorChanelMain});
OutlineSerializer.QuoteMenuItem(this.tsmiStudiesMain, ServerLoader.QuoteMenuItem(19686));
            ComponentSerializer.QuoteMenuItem(this.tsmiStudiesMain, new System.Drawing.Size(57, 20));
            DeviceService.QuoteMenuItem(this.tsmiStudiesMain, ServerLoader.QuoteMenuItem(19717));
// 
// tsmiTrendLineMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiTrendLineMain, ServerLoader.QuoteMenuItem(19732));
            ComponentSerializer.QuoteMenuItem(this.tsmiTrendLineMain, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiTrendLineMain, ServerLoader.QuoteMenuItem(544));
            DeviceService.QuoteMenuItem(this.tsmiTrendLineMain, ServerLoader.QuoteMenuItem(19767));
            XmlFileQueue.QuoteMenuItem(this.tsmiTrendLineMain, new System.EventHandler(this.OnTrendLine_Click));
// 
// tsmiEllipseMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiEllipseMain, ServerLoader.QuoteMenuItem(19788));
            ComponentSerializer.QuoteMenuItem(this.tsmiEllipseMain, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiEllipseMain, ServerLoader.QuoteMenuItem(538));
            DeviceService.QuoteMenuItem(this.tsmiEllipseMain, ServerLoader.QuoteMenuItem(19819));
            XmlFileQueue.QuoteMenuItem(this.tsmiEllipseMain, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiRectangleMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiRectangleMain, ServerLoader.QuoteMenuItem(19834));
            ComponentSerializer.QuoteMenuItem(this.tsmiRectangleMain, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiRectangleMain, ServerLoader.QuoteMenuItem(541));
            DeviceService.QuoteMenuItem(this.tsmiRectangleMain, ServerLoader.QuoteMenuItem(19869));
            XmlFileQueue.QuoteMenuItem(this.tsmiRectangleMain, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiSpeedLineMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiSpeedLineMain, ServerLoader.QuoteMenuItem(19888));
            ComponentSerializer.QuoteMenuItem(this.tsmiSpeedLineMain, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiSpeedLineMain, ServerLoader.QuoteMenuItem(547));
            DeviceService.QuoteMenuItem(this.tsmiSpeedLineMain, ServerLoader.QuoteMenuItem(19923));
            XmlFileQueue.QuoteMenuItem(this.tsmiSpeedLineMain, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiGannFan
// 
OutlineSerializer.QuoteMenuItem(this.tsmiGannFan, ServerLoader.QuoteMenuItem(19944));
            ComponentSerializer.QuoteMenuItem(this.tsmiGannFan, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiGannFan, ServerLoader.QuoteMenuItem(2498));
            DeviceService.QuoteMenuItem(this.tsmiGannFan, ServerLoader.QuoteMenuItem(19967));
            XmlFileQueue.QuoteMenuItem(this.tsmiGannFan, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiFibArcs
// 
OutlineSerializer.QuoteMenuItem(this.tsmiFibArcs, ServerLoader.QuoteMenuItem(19984));
            ComponentSerializer.QuoteMenuItem(this.tsmiFibArcs, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiFibArcs, ServerLoader.QuoteMenuItem(784));
            DeviceService.QuoteMenuItem(this.tsmiFibArcs, ServerLoader.QuoteMenuItem(20007));
            XmlFileQueue.QuoteMenuItem(this.tsmiFibArcs, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiFibRetr
// 
OutlineSerializer.QuoteMenuItem(this.tsmiFibRetr, ServerLoader.QuoteMenuItem(20036));
            ComponentSerializer.QuoteMenuItem(this.tsmiFibRetr, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiFibRetr, ServerLoader.QuoteMenuItem(1395));
            DeviceService.QuoteMenuItem(this.tsmiFibRetr, ServerLoader.QuoteMenuItem(20059));
            XmlFileQueue.QuoteMenuItem(this.tsmiFibRetr, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiFibTimeZones
// 
OutlineSerializer.QuoteMenuItem(this.tsmiFibTimeZones, ServerLoader.QuoteMenuItem(20104));
            ComponentSerializer.QuoteMenuItem(this.tsmiFibTimeZones, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiFibTimeZones, ServerLoader.QuoteMenuItem(2504));
            DeviceService.QuoteMenuItem(this.tsmiFibTimeZones, ServerLoader.QuoteMenuItem(20137));
            XmlFileQueue.QuoteMenuItem(this.tsmiFibTimeZones, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiTironeLevelsMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiTironeLevelsMain, ServerLoader.QuoteMenuItem(20178));
            ComponentSerializer.QuoteMenuItem(this.tsmiTironeLevelsMain, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiTironeLevelsMain, ServerLoader.QuoteMenuItem(2507));
            DeviceService.QuoteMenuItem(this.tsmiTironeLevelsMain, ServerLoader.QuoteMenuItem(20219));
            XmlFileQueue.QuoteMenuItem(this.tsmiTironeLevelsMain, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiRaffRegr
// 
OutlineSerializer.QuoteMenuItem(this.tsmiRaffRegr, ServerLoader.QuoteMenuItem(20246));
            ComponentSerializer.QuoteMenuItem(this.tsmiRaffRegr, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiRaffRegr, ServerLoader.QuoteMenuItem(20271));
            DeviceService.QuoteMenuItem(this.tsmiRaffRegr, ServerLoader.QuoteMenuItem(20276));
            XmlFileQueue.QuoteMenuItem(this.tsmiRaffRegr, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiQuadLinesMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiQuadLinesMain, ServerLoader.QuoteMenuItem(20307));
            ComponentSerializer.QuoteMenuItem(this.tsmiQuadLinesMain, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiQuadLinesMain, ServerLoader.QuoteMenuItem(766));
            DeviceService.QuoteMenuItem(this.tsmiQuadLinesMain, ServerLoader.QuoteMenuItem(20342));
            XmlFileQueue.QuoteMenuItem(this.tsmiQuadLinesMain, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiErrorChanelMain
// 
OutlineSerializer.QuoteMenuItem(this.tsmiErrorChanelMain, ServerLoader.QuoteMenuItem(20371));
            ComponentSerializer.QuoteMenuItem(this.tsmiErrorChanelMain, new System.Drawing.Size(200, 22));
            FileToken.QuoteMenuItem(this.tsmiErrorChanelMain, ServerLoader.QuoteMenuItem(20410));
            DeviceService.QuoteMenuItem(this.tsmiErrorChanelMain, ServerLoader.QuoteMenuItem(20415));
            XmlFileQueue.QuoteMenuItem(this.tsmiErrorChanelMain, new System.EventHandler(this.OnStudy_Click));
// 
// tsmiindicators
// 
OutlineSerializer.QuoteMenuItem(this.tsmiindicators, ServerLoader.QuoteMenuItem(20444));
            ComponentSerializer.QuoteMenuItem(this.tsmiindicators, new System.Drawing.Size(71, 20));
            DeviceService.QuoteMenuItem(this.tsmiindicators, ServerLoader.QuoteMenuItem(20473));
            ToolboxService.QuoteMenuItem(this.tsmiindicators, false);
            #endregion

            #region Standard Tool Bar
// 
// tsStudy
// 
            DriveSite.QuoteMenuItem(this.tsStudy, System.Windows.Forms.DockStyle.None);
MenuItemManager.QuoteMenuItem(ViewSettings.QuoteMenuItem(this.tsStudy), new System.Windows.Forms.ToolStripItem[] {
this.tsbBar,
this.tsbLine,
this.tsbCandle,
this.tsbHLC,
this.tsbOHLC,
this.toolStripSeparator2,
this.tsbtnShowRSILevels,
this.tsbtnShowPreClose,
this.toolStripSeparator23,
this.tsbtnClearAll,
this.tsbtnTrendLine,
this.tsbtnDrawEllipse,
this.tsbtnDrawRectangle,
this.tsbtnSpeedLine,
this.tsbtnGannFan,
this.tsbtnFibArcs,
this.tsbtnFibRetr,
this.tsbtnFibTimeZones,
this.tsbtnTironeLevels,
this.tsbtnRaffRegr,
this.tsbtnQuadLines,
this.tsbtnErrorChanel,
this.tsbtnHL,
this.tsbtnVL});
            PackageType.QuoteMenuItem(this.tsStudy, new System.Drawing.Point(0, 0));
            MemoryStream.CheckAssembly(this.tsStudy, ServerLoader.QuoteMenuItem(20494));
            XmlFileType.QuoteMenuItem(this.tsStudy, System.Windows.Forms.ToolStripRenderMode.Professional);
            MenuDesigner.QuoteMenuItem(this.tsStudy, new System.Drawing.Size(24, 340));
            StoreType.QuoteMenuItem(this.tsStudy, true);
            BookmarkManager.QuoteMenuItem(this.tsStudy, 3);
// 
// tsbBar
// 
            ComponentInvoker.QuoteMenuItem(this.tsbBar, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbBar, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbBar, ServerLoader.QuoteMenuItem(20509));
            ComponentSerializer.QuoteMenuItem(this.tsbBar, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbBar, ServerLoader.QuoteMenuItem(19414));
            ToolboxService.QuoteMenuItem(this.tsbBar, false);
            XmlFileQueue.QuoteMenuItem(this.tsbBar, new System.EventHandler(this.OnChartingStyle_Click));
// 
// tsbLine
// 
            ComponentInvoker.QuoteMenuItem(this.tsbLine, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbLine, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbLine, ServerLoader.QuoteMenuItem(20522));
            ComponentSerializer.QuoteMenuItem(this.tsbLine, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbLine, ServerLoader.QuoteMenuItem(19546));
            XmlFileQueue.QuoteMenuItem(this.tsbLine, new System.EventHandler(this.OnChartingStyle_Click));
// 
// tsbCandle
// 
            ComponentInvoker.QuoteMenuItem(this.tsbCandle, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbCandle, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbCandle, ServerLoader.QuoteMenuItem(20537));
            ComponentSerializer.QuoteMenuItem(this.tsbCandle, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbCandle, ServerLoader.QuoteMenuItem(19479));
            XmlFileQueue.QuoteMenuItem(this.tsbCandle, new System.EventHandler(this.OnChartingStyle_Click));
// 
// tsbHLC
// 
            ComponentInvoker.QuoteMenuItem(this.tsbHLC, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbHLC, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbHLC, ServerLoader.QuoteMenuItem(20556));
            ComponentSerializer.QuoteMenuItem(this.tsbHLC, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbHLC, ServerLoader.QuoteMenuItem(19597));
            DeviceService.QuoteMenuItem(this.tsbHLC, ServerLoader.QuoteMenuItem(19604));
            XmlFileQueue.QuoteMenuItem(this.tsbHLC, new System.EventHandler(this.OnChartingStyle_Click));
// 
// tsbOHLC
// 
            ComponentInvoker.QuoteMenuItem(this.tsbOHLC, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbOHLC, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbOHLC, ServerLoader.QuoteMenuItem(20569));
            ComponentSerializer.QuoteMenuItem(this.tsbOHLC, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbOHLC, ServerLoader.QuoteMenuItem(19658));
            DeviceService.QuoteMenuItem(this.tsbOHLC, ServerLoader.QuoteMenuItem(19665));
            XmlFileQueue.QuoteMenuItem(this.tsbOHLC, new System.EventHandler(this.OnChartingStyle_Click));
// 
// toolStripSeparator2
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator2, ServerLoader.QuoteMenuItem(20584));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator2, new System.Drawing.Size(22, 6));
// 
// tsbtnShowRSILevels
// 
            IconLayout.QuoteMenuItem(this.tsbtnShowRSILevels, true);
            ComponentInvoker.QuoteMenuItem(this.tsbtnShowRSILevels, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnShowRSILevels, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(20623))));
            ProjectTree.QuoteMenuItem(this.tsbtnShowRSILevels, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnShowRSILevels, ServerLoader.QuoteMenuItem(20672));
            ComponentSerializer.QuoteMenuItem(this.tsbtnShowRSILevels, new System.Drawing.Size(22, 20));
            FileToken.QuoteMenuItem(this.tsbtnShowRSILevels, ServerLoader.QuoteMenuItem(20709));
            DeviceService.QuoteMenuItem(this.tsbtnShowRSILevels, ServerLoader.QuoteMenuItem(20738));
            XmlFileQueue.QuoteMenuItem(this.tsbtnShowRSILevels, new System.EventHandler(this.tsbtnShowRSILevels_Click));
// 
// tsbtnShowPreClose
// 
            IconLayout.QuoteMenuItem(this.tsbtnShowPreClose, true);
            ComponentInvoker.QuoteMenuItem(this.tsbtnShowPreClose, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnShowPreClose, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnShowPreClose, ServerLoader.QuoteMenuItem(20769));
            ComponentSerializer.QuoteMenuItem(this.tsbtnShowPreClose, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnShowPreClose, ServerLoader.QuoteMenuItem(20804));
            DeviceService.QuoteMenuItem(this.tsbtnShowPreClose, ServerLoader.QuoteMenuItem(20804));
            XmlFileQueue.QuoteMenuItem(this.tsbtnShowPreClose, new System.EventHandler(this.tsbtnShowPreClose_Click));
// 
// toolStripSeparator23
// 
OutlineSerializer.QuoteMenuItem(this.toolStripSeparator23, ServerLoader.QuoteMenuItem(20833));
            ComponentSerializer.QuoteMenuItem(this.toolStripSeparator23, new System.Drawing.Size(22, 6));
// 
// tsbtnClearAll
// 
            IconLayout.QuoteMenuItem(this.tsbtnClearAll, true);
            ComponentInvoker.QuoteMenuItem(this.tsbtnClearAll, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnClearAll, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnClearAll, ServerLoader.QuoteMenuItem(20874));
            ComponentSerializer.QuoteMenuItem(this.tsbtnClearAll, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnClearAll, ServerLoader.QuoteMenuItem(20901));
            DeviceService.QuoteMenuItem(this.tsbtnClearAll, ServerLoader.QuoteMenuItem(4027));
            XmlFileQueue.QuoteMenuItem(this.tsbtnClearAll, new System.EventHandler(this.tsbtnClearAll_Click));
// 
// tsbtnTrendLine
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnTrendLine, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnTrendLine, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnTrendLine, ServerLoader.QuoteMenuItem(20920));
            ComponentSerializer.QuoteMenuItem(this.tsbtnTrendLine, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnTrendLine, ServerLoader.QuoteMenuItem(544));
            XmlFileQueue.QuoteMenuItem(this.tsbtnTrendLine, new System.EventHandler(this.OnTrendLine_Click));
// 
// tsbtnDrawEllipse
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnDrawEllipse, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnDrawEllipse, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnDrawEllipse, ServerLoader.QuoteMenuItem(20949));
            ComponentSerializer.QuoteMenuItem(this.tsbtnDrawEllipse, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnDrawEllipse, ServerLoader.QuoteMenuItem(538));
            XmlFileQueue.QuoteMenuItem(this.tsbtnDrawEllipse, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnDrawRectangle
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnDrawRectangle, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnDrawRectangle, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnDrawRectangle, ServerLoader.QuoteMenuItem(20982));
            ComponentSerializer.QuoteMenuItem(this.tsbtnDrawRectangle, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnDrawRectangle, ServerLoader.QuoteMenuItem(541));
            XmlFileQueue.QuoteMenuItem(this.tsbtnDrawRectangle, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnSpeedLine
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnSpeedLine, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnSpeedLine, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnSpeedLine, ServerLoader.QuoteMenuItem(21019));
            ComponentSerializer.QuoteMenuItem(this.tsbtnSpeedLine, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnSpeedLine, ServerLoader.QuoteMenuItem(547));
            XmlFileQueue.QuoteMenuItem(this.tsbtnSpeedLine, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnGannFan
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnGannFan, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnGannFan, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnGannFan, ServerLoader.QuoteMenuItem(21048));
            ComponentSerializer.QuoteMenuItem(this.tsbtnGannFan, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnGannFan, ServerLoader.QuoteMenuItem(2498));
            XmlFileQueue.QuoteMenuItem(this.tsbtnGannFan, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnFibArcs
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnFibArcs, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnFibArcs, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnFibArcs, ServerLoader.QuoteMenuItem(21073));
            ComponentSerializer.QuoteMenuItem(this.tsbtnFibArcs, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnFibArcs, ServerLoader.QuoteMenuItem(784));
            XmlFileQueue.QuoteMenuItem(this.tsbtnFibArcs, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnFibRetr
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnFibRetr, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnFibRetr, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnFibRetr, ServerLoader.QuoteMenuItem(21098));
            ComponentSerializer.QuoteMenuItem(this.tsbtnFibRetr, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnFibRetr, ServerLoader.QuoteMenuItem(1395));
            XmlFileQueue.QuoteMenuItem(this.tsbtnFibRetr, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnFibTimeZones
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnFibTimeZones, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnFibTimeZones, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnFibTimeZones, ServerLoader.QuoteMenuItem(21123));
            ComponentSerializer.QuoteMenuItem(this.tsbtnFibTimeZones, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnFibTimeZones, ServerLoader.QuoteMenuItem(2504));
            XmlFileQueue.QuoteMenuItem(this.tsbtnFibTimeZones, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnTironeLevels
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnTironeLevels, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnTironeLevels, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnTironeLevels, ServerLoader.QuoteMenuItem(21158));
            ComponentSerializer.QuoteMenuItem(this.tsbtnTironeLevels, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnTironeLevels, ServerLoader.QuoteMenuItem(2507));
            XmlFileQueue.QuoteMenuItem(this.tsbtnTironeLevels, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnRaffRegr
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnRaffRegr, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnRaffRegr, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnRaffRegr, ServerLoader.QuoteMenuItem(21193));
            ComponentSerializer.QuoteMenuItem(this.tsbtnRaffRegr, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnRaffRegr, ServerLoader.QuoteMenuItem(20271));
            XmlFileQueue.QuoteMenuItem(this.tsbtnRaffRegr, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnQuadLines
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnQuadLines, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnQuadLines, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnQuadLines, ServerLoader.QuoteMenuItem(21220));
            ComponentSerializer.QuoteMenuItem(this.tsbtnQuadLines, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnQuadLines, ServerLoader.QuoteMenuItem(766));
            XmlFileQueue.QuoteMenuItem(this.tsbtnQuadLines, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnErrorChanel
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnErrorChanel, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            ProjectTree.QuoteMenuItem(this.tsbtnErrorChanel, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnErrorChanel, ServerLoader.QuoteMenuItem(21249));
            ComponentSerializer.QuoteMenuItem(this.tsbtnErrorChanel, new System.Drawing.Size(22, 4));
            FileToken.QuoteMenuItem(this.tsbtnErrorChanel, ServerLoader.QuoteMenuItem(20410));
            XmlFileQueue.QuoteMenuItem(this.tsbtnErrorChanel, new System.EventHandler(this.OnStudy_Click));
// 
// tsbtnHL
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnHL, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnHL, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(21282))));
            ProjectTree.QuoteMenuItem(this.tsbtnHL, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnHL, ServerLoader.QuoteMenuItem(21309));
            ComponentSerializer.QuoteMenuItem(this.tsbtnHL, new System.Drawing.Size(22, 20));
            XmlFileQueue.QuoteMenuItem(this.tsbtnHL, new System.EventHandler(this.tsbtnHL_Click));
// 
// tsbtnVL
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnVL, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnVL, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(21324))));
            ProjectTree.QuoteMenuItem(this.tsbtnVL, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnVL, ServerLoader.QuoteMenuItem(21351));
            ComponentSerializer.QuoteMenuItem(this.tsbtnVL, new System.Drawing.Size(22, 20));
            XmlFileQueue.QuoteMenuItem(this.tsbtnVL, new System.EventHandler(this.tsbtnVL_Click));
            #endregion
// 
// pnlHost
// 
            ProjectTable.QuoteMenuItem(AddinAttribute.CheckAssembly(this.pnlHost), this.picLoad);
            DriveSite.QuoteMenuItem(this.pnlHost, System.Windows.Forms.DockStyle.Fill);
            PackageType.QuoteMenuItem(this.pnlHost, new System.Drawing.Point(0, 0));
            MemoryStream.CheckAssembly(this.pnlHost, ServerLoader.QuoteMenuItem(21366));
            MenuDesigner.QuoteMenuItem(this.pnlHost, new System.Drawing.Size(597, 323));
            BookmarkManager.QuoteMenuItem(this.pnlHost, 14);
// 
// picLoad
// 
            ActivityInvoker.QuoteMenuItem(this.picLoad, System.Windows.Forms.AnchorStyles.None);
            SelectionConverter.QuoteMenuItem(this.picLoad, FunctionProvider.QuoteMenuItem());
            ReferenceConverter.QuoteMenuItem(this.picLoad, System.Windows.Forms.ImageLayout.None);
            PackageType.QuoteMenuItem(this.picLoad, new System.Drawing.Point(234, 14));
            MemoryStream.CheckAssembly(this.picLoad, ServerLoader.QuoteMenuItem(21381));
            MenuDesigner.QuoteMenuItem(this.picLoad, new System.Drawing.Size(128, 128));
            WindowDesigner.QuoteMenuItem(this.picLoad, System.Windows.Forms.PictureBoxSizeMode.AutoSize);
            PathLayout.QuoteMenuItem(this.picLoad, 0);
            DeviceProvider.QuoteMenuItem(this.picLoad, false);
            DiskConverter.QuoteMenuItem(this.picLoad, false);
// 
// splitContainer1
// 
            ActionHelper.QuoteMenuItem(this.splitContainer1, System.Windows.Forms.DockStyle.Fill);
            PackageType.QuoteMenuItem(this.splitContainer1, new System.Drawing.Point(26, 81));
            MemoryStream.CheckAssembly(this.splitContainer1, ServerLoader.QuoteMenuItem(21396));
            ProjectTable.QuoteMenuItem(AddinAttribute.CheckAssembly(SelectionFactory.QuoteMenuItem(this.splitContainer1)), this.tblSymbol);
            ProjectTable.QuoteMenuItem(AddinAttribute.CheckAssembly(PathScope.QuoteMenuItem(this.splitContainer1)), this.pnlHost);
            ProjectTable.QuoteMenuItem(AddinAttribute.CheckAssembly(PathScope.QuoteMenuItem(this.splitContainer1)), this.scrollBar);
            MenuDesigner.QuoteMenuItem(this.splitContainer1, new System.Drawing.Size(705, 340));
            QueueDesigner.QuoteMenuItem(this.splitContainer1, 104);
            BookmarkManager.QuoteMenuItem(this.splitContainer1, 17);
// 
// tblSymbol
// 
            ComponentLoader.QuoteMenuItem(this.tblSymbol, 1);
ToolbarManager.QuoteMenuItem(BookmarkTable.QuoteMenuItem(this.tblSymbol), FormResolver.QuoteMenuItem(System.Windows.Forms.SizeType.Percent, 100F));
            Toolbox.QuoteMenuItem(ComponentFactory.QuoteMenuItem(this.tblSymbol), this.tvIndices, 0, 0);
            Toolbox.QuoteMenuItem(ComponentFactory.QuoteMenuItem(this.tblSymbol), this.clbSymbols, 0, 1);
            DriveSite.QuoteMenuItem(this.tblSymbol, System.Windows.Forms.DockStyle.Fill);
            PackageType.QuoteMenuItem(this.tblSymbol, new System.Drawing.Point(0, 0));
            ContextEventArgs.QuoteMenuItem(this.tblSymbol, new System.Windows.Forms.Padding(0));
            MemoryStream.CheckAssembly(this.tblSymbol, ServerLoader.QuoteMenuItem(21427));
            ControlHelper.QuoteMenuItem(this.tblSymbol, 2);
WindowLoader.QuoteMenuItem(ContextManager.QuoteMenuItem(this.tblSymbol), AssemblyService.QuoteMenuItem(System.Windows.Forms.SizeType.Percent, 30F));
WindowLoader.QuoteMenuItem(ContextManager.QuoteMenuItem(this.tblSymbol), AssemblyService.QuoteMenuItem(System.Windows.Forms.SizeType.Percent, 70F));
            MenuDesigner.QuoteMenuItem(this.tblSymbol, new System.Drawing.Size(104, 340));
            BookmarkManager.QuoteMenuItem(this.tblSymbol, 0);
// 
// tvIndices
// 
            DriveSite.QuoteMenuItem(this.tvIndices, System.Windows.Forms.DockStyle.Fill);
            MenuItemDictionary.QuoteMenuItem(this.tvIndices, ComponentCollection.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            PackageType.QuoteMenuItem(this.tvIndices, new System.Drawing.Point(3, 3));
            MemoryStream.CheckAssembly(this.tvIndices, ServerLoader.QuoteMenuItem(21446));
            MenuDesigner.QuoteMenuItem(this.tvIndices, new System.Drawing.Size(98, 96));
            BookmarkManager.QuoteMenuItem(this.tvIndices, 15);
            FunctionStream.QuoteMenuItem(this.tvIndices, new System.Windows.Forms.TreeViewEventHandler(this.tvIndices_AfterSelect));
// 
// clbSymbols
// 
            DriveSite.QuoteMenuItem(this.clbSymbols, System.Windows.Forms.DockStyle.Fill);
            MenuItemDictionary.QuoteMenuItem(this.clbSymbols, ComponentCollection.QuoteMenuItem(ServerLoader.QuoteMenuItem(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            ServerList.QuoteMenuItem(this.clbSymbols, true);
            StubToken.QuoteMenuItem(this.clbSymbols, true);
            ToolbarCollection.QuoteMenuItem(this.clbSymbols, 14);
            PackageType.QuoteMenuItem(this.clbSymbols, new System.Drawing.Point(3, 105));
            MemoryStream.CheckAssembly(this.clbSymbols, ServerLoader.QuoteMenuItem(21465));
            MenuDesigner.QuoteMenuItem(this.clbSymbols, new System.Drawing.Size(98, 232));
            BookmarkManager.QuoteMenuItem(this.clbSymbols, 16);
            ComponentManager.QuoteMenuItem(this.clbSymbols, new System.EventHandler(this.clbSymbols_SelectedIndexChanged));

            #region Panels
// 
// tspnlLeft
// 
            ProjectTable.QuoteMenuItem(AddinAttribute.CheckAssembly(this.tspnlLeft), this.tsStudy);
            DriveSite.QuoteMenuItem(this.tspnlLeft, System.Windows.Forms.DockStyle.Left);
            PackageType.QuoteMenuItem(this.tspnlLeft, new System.Drawing.Point(2, 81));
            MemoryStream.CheckAssembly(this.tspnlLeft, ServerLoader.QuoteMenuItem(21486));
            DockingPaneStream.QuoteMenuItem(this.tspnlLeft, System.Windows.Forms.Orientation.Vertical);
            MemoryDesigner.QuoteMenuItem(this.tspnlLeft, System.Windows.Forms.ToolStripRenderMode.Professional);
            MenuItemProvider.QuoteMenuItem(this.tspnlLeft, new System.Windows.Forms.Padding(0, 3, 0, 0));
            MenuDesigner.QuoteMenuItem(this.tspnlLeft, new System.Drawing.Size(24, 340));
// 
// tspnlRight
// 
            DriveSite.QuoteMenuItem(this.tspnlRight, System.Windows.Forms.DockStyle.Right);
            PackageType.QuoteMenuItem(this.tspnlRight, new System.Drawing.Point(731, 81));
            MemoryStream.CheckAssembly(this.tspnlRight, ServerLoader.QuoteMenuItem(21505));
            DockingPaneStream.QuoteMenuItem(this.tspnlRight, System.Windows.Forms.Orientation.Vertical);
            MemoryDesigner.QuoteMenuItem(this.tspnlRight, System.Windows.Forms.ToolStripRenderMode.Professional);
            MenuItemProvider.QuoteMenuItem(this.tspnlRight, new System.Windows.Forms.Padding(0, 3, 0, 0));
            MenuDesigner.QuoteMenuItem(this.tspnlRight, new System.Drawing.Size(0, 340));
// 
// tspnlBottom
// 
            DriveSite.QuoteMenuItem(this.tspnlBottom, System.Windows.Forms.DockStyle.Bottom);
            PackageType.QuoteMenuItem(this.tspnlBottom, new System.Drawing.Point(2, 421));
            MemoryStream.CheckAssembly(this.tspnlBottom, ServerLoader.QuoteMenuItem(21526));
            DockingPaneStream.QuoteMenuItem(this.tspnlBottom, System.Windows.Forms.Orientation.Horizontal);
            MemoryDesigner.QuoteMenuItem(this.tspnlBottom, System.Windows.Forms.ToolStripRenderMode.Professional);
            MenuItemProvider.QuoteMenuItem(this.tspnlBottom, new System.Windows.Forms.Padding(3, 0, 0, 0));
            MenuDesigner.QuoteMenuItem(this.tspnlBottom, new System.Drawing.Size(729, 0));
            #endregion

            #region Timer 
// 
// timer1
// 
LineSite.QuoteMenuItem(this.timer1, 15000);
            SelectionDesigner.QuoteMenuItem(this.timer1, new System.EventHandler(this.timer1_Tick));
            #endregion
            #region Snap Quote
// 
// tsbtnSnapQuote
// 
            ComponentInvoker.QuoteMenuItem(this.tsbtnSnapQuote, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
            AddinStack.QuoteMenuItem(this.tsbtnSnapQuote, (System.Drawing.Image)(AspectEventArgs.QuoteMenuItem(resources, ServerLoader.QuoteMenuItem(21549))));
            ProjectTree.QuoteMenuItem(this.tsbtnSnapQuote, DiskStream.QuoteMenuItem());
OutlineSerializer.QuoteMenuItem(this.tsbtnSnapQuote, ServerLoader.QuoteMenuItem(21590));
            ComponentSerializer.QuoteMenuItem(this.tsbtnSnapQuote, new System.Drawing.Size(23, 20));
            DeviceService.QuoteMenuItem(this.tsbtnSnapQuote, ServerLoader.QuoteMenuItem(21619));
            XmlFileQueue.QuoteMenuItem(this.tsbtnSnapQuote, new System.EventHandler(this.tsbtnSnapQuote_Click));
            #endregion
// 
// Chart
// 
CommandCollection.QuoteMenuItem(this, new System.Drawing.SizeF(6F, 13F));
TextFileConverter.QuoteMenuItem(this, System.Windows.Forms.AutoScaleMode.Font);
ProjectTable.QuoteMenuItem(AddinAttribute.QuoteMenuItem(this), this.splitContainer1);
ProjectTable.QuoteMenuItem(AddinAttribute.QuoteMenuItem(this), this.tspnlLeft);
ProjectTable.QuoteMenuItem(AddinAttribute.QuoteMenuItem(this), this.tspnlRight);
ProjectTable.QuoteMenuItem(AddinAttribute.QuoteMenuItem(this), this.tspnlBottom);
ProjectTable.QuoteMenuItem(AddinAttribute.QuoteMenuItem(this), this.tspnlTop);
ProjectTable.QuoteMenuItem(AddinAttribute.QuoteMenuItem(this), this.menuStrip);
            MemoryStream.QuoteMenuItem(this, ServerLoader.QuoteMenuItem(21648));
            ImageStack.CheckAssembly(this, new System.Windows.Forms.Padding(2, 2, 2, 4));
            MenuDesigner.CheckAssembly(this, new System.Drawing.Size(733, 425));
            PartitionOptions.CheckAssembly(this.ctxObjects, false);
            PartitionOptions.CheckAssembly(this.tspnlTop, false);
            AspectManager.QuoteMenuItem(this.tspnlTop);
            PartitionOptions.CheckAssembly(this.tsPriceStyle, false);
            AspectManager.QuoteMenuItem(this.tsPriceStyle);
            PartitionOptions.CheckAssembly(this.tsViews, false);
            AspectManager.QuoteMenuItem(this.tsViews);
            PartitionOptions.CheckAssembly(this.tsDataTools, false);
            AspectManager.QuoteMenuItem(this.tsDataTools);
            PartitionOptions.CheckAssembly(this.menuStrip, false);
            AspectManager.QuoteMenuItem(this.menuStrip);
            PartitionOptions.CheckAssembly(this.tsStudy, false);
            AspectManager.QuoteMenuItem(this.tsStudy);
            PartitionOptions.CheckAssembly(this.pnlHost, false);
            AspectManager.QuoteMenuItem(this.pnlHost);
            DiskLayout.QuoteMenuItem(this.picLoad);
            PartitionOptions.CheckAssembly(SelectionFactory.QuoteMenuItem(this.splitContainer1), false);
            PartitionOptions.CheckAssembly(PathScope.QuoteMenuItem(this.splitContainer1), false);
            DiskLayout.QuoteMenuItem(this.splitContainer1);
            PartitionOptions.CheckAssembly(this.splitContainer1, false);
            PartitionOptions.CheckAssembly(this.tblSymbol, false);
            PartitionOptions.CheckAssembly(this.tspnlLeft, false);
            AspectManager.QuoteMenuItem(this.tspnlLeft);
            PartitionOptions.QuoteMenuItem(this, false);
            AspectManager.CheckAssembly(this);
        }
    }
}
