/*
 * Gives the chart control's menu items, toolbar buttons and combo boxes their labels, images and
 * starting values. Each label or image starts as a number passed to ServerLoader.QuoteMenuItem,
 * and the result goes through Strings.Strings.Get for text or Images.Images.Get / GetTransparent
 * for images. That value is then handed, together with the target control, to
 * DeviceService.QuoteMenuItem for text or AddinStack.QuoteMenuItem for images. A menu item and the
 * toolbar button for the same action usually get the same number, so their labels or images come
 * from one source. Other members set the hide/show button image from the left panel's visibility,
 * set the chart's starting period and interval, and refresh one context-menu entry whenever that
 * menu opens.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Charting.Graph
{
    public partial class Chart : UserControl
    {
        /// <summary>
        /// Assigns a resolved string to each menu item and toolbar button, one call per control, in
        /// a fixed order: main menu items first, then drawing-tool buttons, chart-type and zoom
        /// buttons, then view, grid and scale controls.
        /// </summary>
        void InitText()
        {
            // Every line in this method follows the same three-step chain: the number goes to
            // ServerLoader.QuoteMenuItem, its result goes to Strings.Strings.Get, and the returned
            // string goes to DeviceService.QuoteMenuItem with the control. To change a control's
            // label, change its number here. The receiving method's name does not describe what it
            // does.
            DeviceService.QuoteMenuItem(tsmiFile, Strings.Strings.Get(ServerLoader.QuoteMenuItem(1038)));
            DeviceService.QuoteMenuItem(tsmiChartType, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2528)));
            DeviceService.QuoteMenuItem(tsmiView, Strings.Strings.Get(ServerLoader.QuoteMenuItem(1047)));
            DeviceService.QuoteMenuItem(tsmiStudiesMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(1140)));
            DeviceService.QuoteMenuItem(tsmiToolsMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2537)));
            DeviceService.QuoteMenuItem(tsmiPrint, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2558)));
            DeviceService.QuoteMenuItem(tsmiExit, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2575)));
            DeviceService.QuoteMenuItem(tsmiBarMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2590)));
            DeviceService.QuoteMenuItem(tsmiCandleMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2625)));
            DeviceService.QuoteMenuItem(tsmiLineChartMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2666)));
            DeviceService.QuoteMenuItem(tsmiHLCMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2691)));
            DeviceService.QuoteMenuItem(tsmiOHLCChartMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2714)));
            DeviceService.QuoteMenuItem(tsmiTrendLineMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2739)));
            DeviceService.QuoteMenuItem(tsmiEllipseMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2764)));
            DeviceService.QuoteMenuItem(tsmiRectangleMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2785)));
            DeviceService.QuoteMenuItem(tsmiSpeedLineMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2810)));
            DeviceService.QuoteMenuItem(tsmiGannFan, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2837)));
            DeviceService.QuoteMenuItem(tsmiFibArcs, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2858)));
            DeviceService.QuoteMenuItem(tsmiFibRetr, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2879)));
            DeviceService.QuoteMenuItem(tsmiFibTimeZones, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2900)));
            DeviceService.QuoteMenuItem(tsmiTironeLevelsMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2931)));
            DeviceService.QuoteMenuItem(tsmiRaffRegr, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2962)));
            DeviceService.QuoteMenuItem(tsmiQuadLinesMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2985)));
            DeviceService.QuoteMenuItem(tsmiErrorChanelMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3010)));
            DeviceService.QuoteMenuItem(tsmiIncSeriesWeightMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3039)));
            DeviceService.QuoteMenuItem(tsmiDecSeriesWeightMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3084)));
            DeviceService.QuoteMenuItem(tsmiZoomOutMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3129)));
            DeviceService.QuoteMenuItem(tsmiZoomInMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3150)));
            DeviceService.QuoteMenuItem(tsmiSelectiveZoomMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3169)));
            DeviceService.QuoteMenuItem(tsmiResetZoomMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3198)));
            DeviceService.QuoteMenuItem(tsmiCrossHairMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3223)));
            DeviceService.QuoteMenuItem(tsmiDisplayTitleMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3248)));
            DeviceService.QuoteMenuItem(tsmiAddAnnotionMain, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3277)));
            // The drawing-tool buttons from here to tsbtnErrorChanel reuse the numbers of the
            // matching tsmi...Main items above. For example, 2739 feeds both tsmiTrendLineMain and
            // tsbtnTrendLine. Each call does its own lookup, so changing the number on one line
            // changes only that control.
            DeviceService.QuoteMenuItem(tsbtnTrendLine, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2739)));
            DeviceService.QuoteMenuItem(tsbtnDrawEllipse, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2764)));
            DeviceService.QuoteMenuItem(tsbtnDrawRectangle, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2785)));
            DeviceService.QuoteMenuItem(tsbtnSpeedLine, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2810)));
            DeviceService.QuoteMenuItem(tsbtnGannFan, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2837)));
            DeviceService.QuoteMenuItem(tsbtnFibArcs, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2858)));
            DeviceService.QuoteMenuItem(tsbtnFibRetr, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2879)));
            DeviceService.QuoteMenuItem(tsbtnFibTimeZones, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2900)));
            DeviceService.QuoteMenuItem(tsbtnTironeLevels, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2931)));
            DeviceService.QuoteMenuItem(tsbtnRaffRegr, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2962)));
            DeviceService.QuoteMenuItem(tsbtnQuadLines, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2985)));
            DeviceService.QuoteMenuItem(tsbtnErrorChanel, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3010)));

            // The chart-type, weight and zoom buttons in this block also mirror earlier menu-item
            // numbers, from 2590 for tsbBar through 3277 for tsbtnAddText. The numbers from 3298
            // onward are used only by buttons, with no matching menu item.
            DeviceService.QuoteMenuItem(tsbBar, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2590)));
            DeviceService.QuoteMenuItem(tsbCandle, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2625)));
            DeviceService.QuoteMenuItem(tsbLine, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2666)));
            DeviceService.QuoteMenuItem(tsbHLC, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2691)));
            DeviceService.QuoteMenuItem(tsbOHLC, Strings.Strings.Get(ServerLoader.QuoteMenuItem(2714)));
            DeviceService.QuoteMenuItem(tsbIncSeriesWeight, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3039)));
            DeviceService.QuoteMenuItem(tsbDecSeriesWeight, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3084)));
            DeviceService.QuoteMenuItem(tsbZoomOut, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3129)));
            DeviceService.QuoteMenuItem(tsbZoomIn, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3150)));
            DeviceService.QuoteMenuItem(tsbtnSelectiveZoom, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3169)));
            DeviceService.QuoteMenuItem(tsbtnResetZoom, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3198)));
            DeviceService.QuoteMenuItem(tsbtnCrossHair, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3223)));
            DeviceService.QuoteMenuItem(tsbtnDisplayTitles, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3248)));
            DeviceService.QuoteMenuItem(tsbtnAddText, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3277)));
            DeviceService.QuoteMenuItem(tsbtnLastClose, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3298)));
            DeviceService.QuoteMenuItem(tsbtnReloadData, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3331)));
            DeviceService.QuoteMenuItem(tsbtnDelete, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3354)));

            DeviceService.QuoteMenuItem(tsbtnDataView, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3373)));
            DeviceService.QuoteMenuItem(tsbtnShowRSILevels, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3390)));
            // Unlike its neighbours, tsbtnBaseSymbol gets the value returned by
            // ServerLoader.QuoteMenuItem directly, without going through Strings.Strings.Get. A
            // change to how Strings.Strings.Get resolves values does not affect this control.
            DeviceService.QuoteMenuItem(tsbtnBaseSymbol, ServerLoader.QuoteMenuItem(3417));
            DeviceService.QuoteMenuItem(tsbtnCompareSymbol, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3450)));
            DeviceService.QuoteMenuItem(tsbtnAlerts, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3485)));
            DeviceService.QuoteMenuItem(tsmiGrid, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3502)));
            // From here on, a button and a menu item that share an action share one local string.
            // The lookup runs once, and both controls are guaranteed the same value. For example,
            // horizontalGridText goes to both tsbtnHGrid and tsmiGridHorizontal.
            string horizontalGridText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3517));
            DeviceService.QuoteMenuItem(tsbtnHGrid, horizontalGridText);
            DeviceService.QuoteMenuItem(tsmiGridHorizontal, horizontalGridText);
            string verticalGridText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3544));
            DeviceService.QuoteMenuItem(tsbtnVGrid, verticalGridText);
            DeviceService.QuoteMenuItem(tsmiGridVertical, verticalGridText);
            // Parent entries such as tsmiScale, tsmiScaleAlign, tsmiScaleType and
            // tsmiScalePrecision get their own separate numbers. Only their leaf items share
            // strings with buttons.
            DeviceService.QuoteMenuItem(tsmiScale, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3567)));
            DeviceService.QuoteMenuItem(tsmiScaleAlign, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3584)));
            string scaleLeftAlignText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3619));
            DeviceService.QuoteMenuItem(tsbtnScaleLeftAlign, scaleLeftAlignText);
            DeviceService.QuoteMenuItem(tsmiScaleLeftAlign, scaleLeftAlignText);
            string scaleRightAlignText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3654));
            DeviceService.QuoteMenuItem(tsbtnScaleRightAlign, scaleRightAlignText);
            DeviceService.QuoteMenuItem(tsmiScaleRightAlign, scaleRightAlignText);
            DeviceService.QuoteMenuItem(tsmiScaleType, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3691)));
            string semilogScaleText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3716));
            DeviceService.QuoteMenuItem(tsbtnSemilogScale, semilogScaleText);
            DeviceService.QuoteMenuItem(tsmiSemilogScale, semilogScaleText);
            string linearScaleText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3755));
            DeviceService.QuoteMenuItem(tsbtnLinearScale, linearScaleText);
            DeviceService.QuoteMenuItem(tsmiLinearScale, linearScaleText);
            DeviceService.QuoteMenuItem(tsmiScalePrecision, Strings.Strings.Get(ServerLoader.QuoteMenuItem(3792)));
            string displayTitlesText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3248));
            DeviceService.QuoteMenuItem(tsbtnDisplayTitles, displayTitlesText);
            DeviceService.QuoteMenuItem(tsmiDisplayTitleMain, displayTitlesText);
            string titleBordersText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3817));
            DeviceService.QuoteMenuItem(tsbtnTitleBorders, titleBordersText);
            DeviceService.QuoteMenuItem(tsmiTitleBorders, titleBordersText);
            string panelSeparatorText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3846));
            DeviceService.QuoteMenuItem(tsbtnPanelSeparator, panelSeparatorText);
            DeviceService.QuoteMenuItem(tsmiPanelSeparators, panelSeparatorText);
            string darvaBoxesText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3881));
            DeviceService.QuoteMenuItem(tsbtnDarvaBoxes, darvaBoxesText);
            DeviceService.QuoteMenuItem(tsmiDarvaBoxes, darvaBoxesText);
            string volumePanelText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3908));
            DeviceService.QuoteMenuItem(tsbtnVolPanel, volumePanelText);
            DeviceService.QuoteMenuItem(tsmiVolumePanel, volumePanelText);
            string customizeColorsText = Strings.Strings.Get(ServerLoader.QuoteMenuItem(3935));
            DeviceService.QuoteMenuItem(tsbtnCustomizeColors, customizeColorsText);
            DeviceService.QuoteMenuItem(tsmiCustomizeColors, customizeColorsText);
            // These five buttons, like tsbtnBaseSymbol, receive the raw ServerLoader.QuoteMenuItem
            // result with no Strings.Strings.Get step. If you add such a call, pick the form that
            // matches the kind of value the number yields.
            DeviceService.QuoteMenuItem(tsbtnHL, ServerLoader.QuoteMenuItem(3954));
            DeviceService.QuoteMenuItem(tsbtnVL, ServerLoader.QuoteMenuItem(3985));
            DeviceService.QuoteMenuItem(tsbtnSignals, ServerLoader.QuoteMenuItem(4012));
            DeviceService.QuoteMenuItem(tsbtnClearAll, ServerLoader.QuoteMenuItem(4027));
            DeviceService.QuoteMenuItem(tsbtnDwldHis, ServerLoader.QuoteMenuItem(4064));
        }
        /// <summary>
        /// Assigns an image to each toolbar button and menu item through AddinStack.QuoteMenuItem,
        /// following the same number-to-resource chain as InitText but resolving through
        /// Images.Images.Get or Images.Images.GetTransparent.
        /// </summary>
        void InitImages()
        {
            // The drawing-tool buttons get images 4097 to 4322. The matching tsmi menu items
            // further down reuse these same numbers, so the menu entries and buttons show the same
            // pictures.
            AddinStack.QuoteMenuItem(tsbtnTrendLine, Images.Images.Get(ServerLoader.QuoteMenuItem(4097)));
            AddinStack.QuoteMenuItem(tsbtnDrawEllipse, Images.Images.Get(ServerLoader.QuoteMenuItem(4116)));
            AddinStack.QuoteMenuItem(tsbtnDrawRectangle, Images.Images.Get(ServerLoader.QuoteMenuItem(4131)));
            AddinStack.QuoteMenuItem(tsbtnSpeedLine, Images.Images.Get(ServerLoader.QuoteMenuItem(4150)));
            AddinStack.QuoteMenuItem(tsbtnGannFan, Images.Images.Get(ServerLoader.QuoteMenuItem(4161)));
            AddinStack.QuoteMenuItem(tsbtnFibArcs, Images.Images.Get(ServerLoader.QuoteMenuItem(4176)));
            AddinStack.QuoteMenuItem(tsbtnFibRetr, Images.Images.Get(ServerLoader.QuoteMenuItem(4189)));
            AddinStack.QuoteMenuItem(tsbtnFibTimeZones, Images.Images.Get(ServerLoader.QuoteMenuItem(4218)));
            AddinStack.QuoteMenuItem(tsbtnTironeLevels, Images.Images.Get(ServerLoader.QuoteMenuItem(4241)));
            AddinStack.QuoteMenuItem(tsbtnRaffRegr, Images.Images.Get(ServerLoader.QuoteMenuItem(4266)));
            AddinStack.QuoteMenuItem(tsbtnQuadLines, Images.Images.Get(ServerLoader.QuoteMenuItem(4295)));
            AddinStack.QuoteMenuItem(tsbtnErrorChanel, Images.Images.Get(ServerLoader.QuoteMenuItem(4322)));
            // A single Image object is fetched once and handed to both tsmnuShowInfoWindow and
            // tsbtnInfo, so these two controls are given the same instance. Most other pairs in
            // this method call Images.Images.Get separately per control.
            System.Drawing.Image infoImage = Images.Images.Get(ServerLoader.QuoteMenuItem(4347));
            AddinStack.QuoteMenuItem(tsmnuShowInfoWindow, infoImage);
            AddinStack.QuoteMenuItem(tsbtnInfo, infoImage);
            AddinStack.QuoteMenuItem(tsmiOpen, Images.Images.Get(ServerLoader.QuoteMenuItem(4366)));
            AddinStack.QuoteMenuItem(tsmiSave, Images.Images.Get(ServerLoader.QuoteMenuItem(4385)));
            AddinStack.QuoteMenuItem(tsmiPrint, Images.Images.Get(ServerLoader.QuoteMenuItem(4404)));
            AddinStack.QuoteMenuItem(tsmiBarMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4425)));
            // tsmiCandleMain resolves 4432 through GetTransparent, but tsbCandle resolves the same
            // number through plain Get. The menu item and the button therefore get their images
            // from different Images methods even though the number is the same.
            AddinStack.QuoteMenuItem(tsmiCandleMain, Images.Images.GetTransparent(ServerLoader.QuoteMenuItem(4432)));
            AddinStack.QuoteMenuItem(tsmiLineChartMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4445)));
            AddinStack.QuoteMenuItem(tsmiHLCMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4454)));
            AddinStack.QuoteMenuItem(tsmiOHLCChartMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4461)));
            // The tsmi...Main drawing-tool items repeat the numbers from the button block above,
            // from 4097 for the trend line through 4322 for the error channel.
            AddinStack.QuoteMenuItem(tsmiTrendLineMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4097)));
            AddinStack.QuoteMenuItem(tsmiEllipseMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4116)));
            AddinStack.QuoteMenuItem(tsmiRectangleMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4131)));
            AddinStack.QuoteMenuItem(tsmiSpeedLineMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4150)));
            AddinStack.QuoteMenuItem(tsmiGannFan, Images.Images.Get(ServerLoader.QuoteMenuItem(4161)));
            AddinStack.QuoteMenuItem(tsmiFibArcs, Images.Images.Get(ServerLoader.QuoteMenuItem(4176)));
            AddinStack.QuoteMenuItem(tsmiFibRetr, Images.Images.Get(ServerLoader.QuoteMenuItem(4189)));
            AddinStack.QuoteMenuItem(tsmiFibTimeZones, Images.Images.Get(ServerLoader.QuoteMenuItem(4218)));
            AddinStack.QuoteMenuItem(tsmiTironeLevelsMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4241)));
            AddinStack.QuoteMenuItem(tsmiRaffRegr, Images.Images.Get(ServerLoader.QuoteMenuItem(4266)));
            AddinStack.QuoteMenuItem(tsmiQuadLinesMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4295)));
            AddinStack.QuoteMenuItem(tsmiErrorChanelMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4322)));
            AddinStack.QuoteMenuItem(tsmiIncSeriesWeightMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4470)));
            AddinStack.QuoteMenuItem(tsmiDecSeriesWeightMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4489)));
            AddinStack.QuoteMenuItem(tsmiZoomOutMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4508)));
            AddinStack.QuoteMenuItem(tsmiZoomInMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4523)));
            // Selective zoom is the other number passed to GetTransparent. Here both the menu item
            // and tsbtnSelectiveZoom go through GetTransparent with 4536.
            AddinStack.QuoteMenuItem(tsmiSelectiveZoomMain, Images.Images.GetTransparent(ServerLoader.QuoteMenuItem(4536)));
            AddinStack.QuoteMenuItem(tsmiResetZoomMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4563)));
            AddinStack.QuoteMenuItem(tsmiCrossHairMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4582)));
            AddinStack.QuoteMenuItem(tsmiDisplayTitleMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4601)));
            AddinStack.QuoteMenuItem(tsmiAddAnnotionMain, Images.Images.Get(ServerLoader.QuoteMenuItem(4626)));
            // The chart-type, weight, zoom and title buttons reuse the numbers just given to the
            // matching tsmi...Main items, 4425 through 4626. Each call performs its own
            // Images.Images.Get lookup.
            AddinStack.QuoteMenuItem(tsbBar, Images.Images.Get(ServerLoader.QuoteMenuItem(4425)));
            AddinStack.QuoteMenuItem(tsbCandle, Images.Images.Get(ServerLoader.QuoteMenuItem(4432)));
            AddinStack.QuoteMenuItem(tsbLine, Images.Images.Get(ServerLoader.QuoteMenuItem(4445)));
            AddinStack.QuoteMenuItem(tsbHLC, Images.Images.Get(ServerLoader.QuoteMenuItem(4454)));
            AddinStack.QuoteMenuItem(tsbOHLC, Images.Images.Get(ServerLoader.QuoteMenuItem(4461)));
            AddinStack.QuoteMenuItem(tsbIncSeriesWeight, Images.Images.Get(ServerLoader.QuoteMenuItem(4470)));
            AddinStack.QuoteMenuItem(tsbDecSeriesWeight, Images.Images.Get(ServerLoader.QuoteMenuItem(4489)));
            AddinStack.QuoteMenuItem(tsbZoomOut, Images.Images.Get(ServerLoader.QuoteMenuItem(4508)));
            AddinStack.QuoteMenuItem(tsbZoomIn, Images.Images.Get(ServerLoader.QuoteMenuItem(4523)));
            AddinStack.QuoteMenuItem(tsbtnSelectiveZoom, Images.Images.GetTransparent(ServerLoader.QuoteMenuItem(4536)));
            AddinStack.QuoteMenuItem(tsbtnResetZoom, Images.Images.Get(ServerLoader.QuoteMenuItem(4563)));
            AddinStack.QuoteMenuItem(tsbtnCrossHair, Images.Images.Get(ServerLoader.QuoteMenuItem(4582)));
            AddinStack.QuoteMenuItem(tsbtnDisplayTitles, Images.Images.Get(ServerLoader.QuoteMenuItem(4601)));
            AddinStack.QuoteMenuItem(tsbtnAddText, Images.Images.Get(ServerLoader.QuoteMenuItem(4626)));
            AddinStack.QuoteMenuItem(tsbtnLastClose, Images.Images.Get(ServerLoader.QuoteMenuItem(4641)));
            AddinStack.QuoteMenuItem(tsbtnReloadData, Images.Images.Get(ServerLoader.QuoteMenuItem(4654)));
            AddinStack.QuoteMenuItem(tsbtnDelete, Images.Images.Get(ServerLoader.QuoteMenuItem(4667)));
            // Four controls take number 4680 through four separate Get calls, and
            // tsmnuCompareIndices uses 4693. Whether these calls return one shared Image object
            // depends on Images.Images.Get.
            AddinStack.QuoteMenuItem(tsbtnBaseSymbol, Images.Images.Get(ServerLoader.QuoteMenuItem(4680)));
            AddinStack.QuoteMenuItem(tsbtnCompare, Images.Images.Get(ServerLoader.QuoteMenuItem(4680)));
            AddinStack.QuoteMenuItem(tsbtnCompareSymbol, Images.Images.Get(ServerLoader.QuoteMenuItem(4680)));
            AddinStack.QuoteMenuItem(tsmnuCompareSymbol, Images.Images.Get(ServerLoader.QuoteMenuItem(4680)));
            AddinStack.QuoteMenuItem(tsmnuCompareIndices, Images.Images.Get(ServerLoader.QuoteMenuItem(4693)));
            AddinStack.QuoteMenuItem(tsbtnInd, Images.Images.Get(ServerLoader.QuoteMenuItem(4706)));
            // The scale-alignment images are fetched once each and shared between the menu item
            // and the button, like infoImage above.
            System.Drawing.Image scaleLeftAlignImage = Images.Images.Get(ServerLoader.QuoteMenuItem(4725));
            AddinStack.QuoteMenuItem(tsmiScaleLeftAlign, scaleLeftAlignImage);
            AddinStack.QuoteMenuItem(tsbtnScaleLeftAlign, scaleLeftAlignImage);
            System.Drawing.Image scaleRightAlignImage = Images.Images.Get(ServerLoader.QuoteMenuItem(4744));
            AddinStack.QuoteMenuItem(tsmiScaleRightAlign, scaleRightAlignImage);
            AddinStack.QuoteMenuItem(tsbtnScaleRightAlign, scaleRightAlignImage);
            AddinStack.QuoteMenuItem(tsbtnLinearScale, Images.Images.Get(ServerLoader.QuoteMenuItem(4765)));
            AddinStack.QuoteMenuItem(tsbtnSemilogScale, Images.Images.Get(ServerLoader.QuoteMenuItem(4788)));
            AddinStack.QuoteMenuItem(tsbtnHGrid, Images.Images.Get(ServerLoader.QuoteMenuItem(4813)));
            AddinStack.QuoteMenuItem(tsbtnVGrid, Images.Images.Get(ServerLoader.QuoteMenuItem(4824)));
            AddinStack.QuoteMenuItem(tsbtnPanelSeparator, Images.Images.Get(ServerLoader.QuoteMenuItem(4835)));
            AddinStack.QuoteMenuItem(tsbtnTitleBorders, Images.Images.Get(ServerLoader.QuoteMenuItem(4864)));
            AddinStack.QuoteMenuItem(tsbtnDarvaBoxes, Images.Images.Get(ServerLoader.QuoteMenuItem(4887)));
            AddinStack.QuoteMenuItem(tsbtnVolPanel, Images.Images.Get(ServerLoader.QuoteMenuItem(4908)));
            System.Drawing.Image customizeColorsImage = Images.Images.Get(ServerLoader.QuoteMenuItem(4931));
            AddinStack.QuoteMenuItem(tsbtnCustomizeColors, customizeColorsImage);
            AddinStack.QuoteMenuItem(tsmiCustomizeColors, customizeColorsImage);
            // Number 3373 is also the one tsbtnDataView's text comes from in InitText. Here the
            // ServerLoader result goes to Images.Images.Get instead of Strings.Strings.Get. So the
            // same number feeds both the label lookup and the image lookup for this button.
            System.Drawing.Image dataViewImage = Images.Images.Get(ServerLoader.QuoteMenuItem(3373));
            AddinStack.QuoteMenuItem(dataViewToolStripMenuItem, dataViewImage);
            AddinStack.QuoteMenuItem(tsbtnDataView, dataViewImage);
            AddinStack.QuoteMenuItem(tsbtnShowRSILevels, Images.Images.Get(ServerLoader.QuoteMenuItem(4962)));
            AddinStack.QuoteMenuItem(tsbtnSnapQuote, Images.Images.Get(ServerLoader.QuoteMenuItem(4979)));
            AddinStack.QuoteMenuItem(tsbtnHideShow, Images.Images.Get(ServerLoader.QuoteMenuItem(5006)));
            AddinStack.QuoteMenuItem(tsbtnShowPreClose, Images.Images.Get(ServerLoader.QuoteMenuItem(5023)));
            // tsbtnAlerts also uses one number, 3485, for both its text in InitText and its image
            // here.
            AddinStack.QuoteMenuItem(tsbtnAlerts, Images.Images.Get(ServerLoader.QuoteMenuItem(3485)));
            AddinStack.QuoteMenuItem(tsbtnHL, Images.Images.Get(ServerLoader.QuoteMenuItem(5040)));
            AddinStack.QuoteMenuItem(tsbtnVL, Images.Images.Get(ServerLoader.QuoteMenuItem(5051)));
            AddinStack.QuoteMenuItem(tsbtnSignals, Images.Images.Get(ServerLoader.QuoteMenuItem(5062)));
            AddinStack.QuoteMenuItem(tsbtnDwldHis, Images.Images.Get(ServerLoader.QuoteMenuItem(5077)));
            // tsbtnClearAll reuses 4667, the number tsbtnDelete got a few lines above, so both
            // buttons resolve their image from the same number.
            AddinStack.QuoteMenuItem(tsbtnClearAll, Images.Images.Get(ServerLoader.QuoteMenuItem(4667)));
            AddinStack.QuoteMenuItem(tsbtnApplyCA, Images.Images.Get(ServerLoader.QuoteMenuItem(5094)));
        }

        /// <summary>
        /// Picks tsbtnHideLeftBar's image from tspnlLeft's current visibility. It reads Visible at
        /// call time, so the image reflects the panel's state only as of that call.
        /// </summary>
        private void LoadHideShowbtnImg()
        {
            // A hidden panel selects image 5109 and a visible panel selects 5128. If this runs
            // before the panel's visibility is toggled, the button shows the image for the old
            // state.
            if (!tspnlLeft.Visible)
            {
                AddinStack.QuoteMenuItem(tsbtnHideLeftBar, Images.Images.Get(ServerLoader.QuoteMenuItem(5109)));
            }
            else
            {
                AddinStack.QuoteMenuItem(tsbtnHideLeftBar, Images.Images.Get(ServerLoader.QuoteMenuItem(5128)));
            }
        }

        /// <summary>
        /// Sets the chart's starting period and interval, then passes false with each of the two
        /// toolbar combo boxes to ToolboxService.QuoteMenuItem. The chart calls come before the
        /// combo calls.
        /// </summary>
        private void InitCombo()
        {
            _chart.SetIntraChartPeriod(2);
            // Takes the element at index 1 of _intervalIntra, so the array must hold at least two
            // entries or this line throws IndexOutOfRangeException.
            _chart.SetInterval(_intervalIntra[1], false);
            ToolboxService.QuoteMenuItem(tscbChartPeriod, false);
            ToolboxService.QuoteMenuItem(tscbPlotInterval, false);
        }

        public void SaveGraphSettings()
        {
        }

        /// <summary>
        /// Handles the opening of ctxObjects. It runs each time before the menu appears, so
        /// tsmiObjectFillStyle reflects _objectType as it is at that moment. The event is never
        /// cancelled here.
        /// </summary>
        private void ctxObjects_Opening(object sender, CancelEventArgs e)
        {
            // The flag is false only when _objectType, cast to int, equals 504, and true for any
            // other value. For example, a value of 503 gives true and 504 gives false.
            DriveEventArgs.QuoteMenuItem(tsmiObjectFillStyle, !((int) _objectType == 504));
        }
    }
}
