using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Runtime;
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using System.IO;
using Core;
using AppLogs;
using Prog.WorkSpaces;
using Net;

namespace Commands.Menus
{
    /// <summary>
    /// Registers its identifier, and invoking it does nothing.
    /// </summary>
    public class ToolsDownloadHistoryBacklog : Core.Command
    {
        public ToolsDownloadHistoryBacklog()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1500); }
        }

        public override void Action(object obj)
        { }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Uses its own identifier as the entitlement key, but opens a window under a separate key.
    /// </summary>
    internal sealed class ToolsEodReports : Core.Command
    {
        public ToolsEodReports() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1535); }
        }

        public override void Action(object obj)
        {
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(1535)))
            {
                // This overload takes a leading argument before the window key and passes no event
                // source.
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(215), SolutionStack.QuoteMenuItem(1554), null, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(1554)));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Delegates entirely to TradeFactory, with no entitlement check here.
    /// </summary>
    internal sealed class LimitFundTransfer : Core.Command
    {
        public LimitFundTransfer() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1581); }
        }

        public override void Action(object obj)
        {
            Core.TradeFactory.FundTransfer();
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Opens its window without an entitlement check, and forwards obj only if it is an
    /// IEventSource.
    /// </summary>
    internal sealed class FileChangePassword : Core.Command
    {
        public FileChangePassword() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1600); }
        }

        public override void Action(object obj)
        {
            Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(1629), SolutionStack.QuoteMenuItem(1640), obj as Core.IEventSource, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(1640)));
        }
    }
}

namespace Commands.ToolBar
{
    /// <summary>
    /// Toolbar command that only shows a message and ignores the result.
    /// </summary>
    internal sealed class MultipleWatchList : Core.Command
    {
        public MultipleWatchList() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1675); }
        }

        public override void Action(object obj)
        {
            DialogResult diaRes = MethodCollection.QuoteMenuItem(SolutionStack.QuoteMenuItem(1710));
        }
    }
}

namespace Commands.ToolBar
{
    /// <summary>
    /// Loads a preset workspace only when its feature is entitled. The same key is used for the
    /// check and the workspace.
    /// </summary>
    internal sealed class StandardAndScanner : Core.Command
    {
        public StandardAndScanner() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1729); }
        }

        public override void Action(object obj)
        {
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(1762)))
            {
                WorkSpaceManager.LoadSystemWS(SolutionStack.QuoteMenuItem(1762));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Toggles the search panel and keeps the AppFrame flag matching its new visibility.
    /// </summary>
    internal sealed class ViewSearchPanel : Core.Command
    {
        public ViewSearchPanel() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1799); }
        }

        public override void Action(object obj)
        {
            // Takes child 2 of the control panel's children, so the control panel must have at
            // least three children.
            Control searchPanel = AssistantStack.QuoteMenuItem(ClientManager.QuoteMenuItem(Core.AppFrame.ControlPanel), 2);
            // The new state is the inverse of the panel's current visibility. Read the state
            // before changing it, or the toggle will not flip.
            bool blnVisibility = !PartitionCollection.QuoteMenuItem(AssistantStack.QuoteMenuItem(ClientManager.QuoteMenuItem(Core.AppFrame.ControlPanel), 2));
            // The flag is set before visibility is applied so that PanelDisplay lays out from the
            // new state.
            Core.AppFrame.IsCtrlPnlRRSearchPanel = blnVisibility;
            SymbolCollection.QuoteMenuItem(searchPanel, blnVisibility);
            // Relayout has to come last, after both the flag and the visibility have changed.
            Core.AppFrame.PanelDisplay();
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// When entitled, raises an event with an empty payload before opening the window, so listeners
    /// run before the window is created.
    /// </summary>
    public class ViewAnnouncements : Core.Command
    {
        public ViewAnnouncements() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1822); }
        }

        public override void Action(object obj)
        {
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(1849)))
            {
                EventManager.Invoke(SolutionStack.QuoteMenuItem(1856), "");
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(1889), obj as Core.IEventSource, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(1889)));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Uses its own identifier as the entitlement key.
    /// </summary>
    public class ToolsSymbolMeter : Core.Command
    {
        public ToolsSymbolMeter() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1922); }
        }

        public override void Action(object obj)
        {
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(1922)))
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(1945), obj as Core.IEventSource, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(1945)));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Resets the script master version only after the user confirms, then shows a follow-up
    /// message.
    /// </summary>
    public class FileDownloadMaster : Core.Command
    {
        public FileDownloadMaster()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1974); }
        }

        public override void Action(object obj)
        {
            DialogResult resDLConfirmation = ConfirmBox.Show(SolutionStack.QuoteMenuItem(2003), ConfirmBox.Buttons.YesNo, ConfirmBox.Icons.Warning);
            // Any answer other than Yes leaves the master data untouched.
            if (resDLConfirmation == DialogResult.Yes)
            {
                Prog.SDManager.ResetScripMasterVersion();
                DialogResult resMsgDLResult = ConfirmBox.Show(SolutionStack.QuoteMenuItem(2102));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Registers its identifier, and invoking it does nothing.
    /// </summary>
    internal sealed class ToolsUpdateHistoryBacklog : Core.Command
    {
        public ToolsUpdateHistoryBacklog()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2217); }
        }

        public override void Action(object obj)
        {
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Passes obj unchanged as the event source, without a type test.
    /// </summary>
    public class ToolsSymCrossingRSLevels : Core.Command
    {
        public ToolsSymCrossingRSLevels() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2258); }
        }

        public override void Action(object obj)
        {
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(2279)))
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(2300), obj, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(2300)));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Opens the sell order screen with -1 passed to TradeFactory.
    /// </summary>
    internal sealed class TradeSellOrder : Core.Command
    {
        public TradeSellOrder() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2327); }
        }

        public override void Action(object obj)
        {
            Core.TradeFactory.SellOrder(-1);
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Gated on its own identifier, and uses the same leading-argument overload as ToolsEodReports.
    /// </summary>
    internal sealed class ToolsIntradayHL : Core.Command
    {
        public ToolsIntradayHL() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2342); }
        }

        public override void Action(object obj)
        {
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(2342)))
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(215), SolutionStack.QuoteMenuItem(2357), null, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(2357)));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Registers its identifier, and invoking it does nothing.
    /// </summary>
    internal sealed class LimitSetAlert : Core.Command
    {
        public LimitSetAlert()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2384); }
        }

        public override void Action(object obj)
        {
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Opens the calculator window with no event source, only when its feature is entitled.
    /// </summary>
    internal sealed class FNOAOptionCalc : Core.Command
    {
        public FNOAOptionCalc()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2399); }
        }

        public override void Action(object obj)
        {
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(2399)))
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(2422), null, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(2422)));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Opens client mapping with an empty string argument.
    /// </summary>
    internal sealed class ReportsClientMap : Core.Command
    {
        public ReportsClientMap()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2463); }
        }

        public override void Action(object obj)
        {
            Core.TradeFactory.ClientMappingScreen("");
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Registers its identifier, and invoking it does nothing.
    /// </summary>
    public class WatchListCustomWatch : Core.Command
    {
        public WatchListCustomWatch() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2482); }
        }

        public override void Action(object obj)
        {
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Chooses between two windows by entitlement level instead of blocking access.
    /// </summary>
    public class ViewTopStocks : Core.Command
    {
        public ViewTopStocks() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2505); }
        }

        public override void Action(object obj)
        {
            // The comparison is strict, so a user exactly at UserGold gets the second window.
            if (Core.LoginManager.Entitlement > Core.FeatureMaster.UserGold)
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(2524), null, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(2524)));
            }
            else
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(2549), null, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(2549)));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Delegates to TradeFactory with no entitlement check.
    /// </summary>
    internal sealed class LimitViewLimit : Core.Command
    {
        public LimitViewLimit() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2584); }
        }

        public override void Action(object obj)
        {
            Core.TradeFactory.ShowViewLimits();
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Opens its window with no entitlement check and no event source.
    /// </summary>
    internal sealed class FNOVolume : Core.Command
    {
        public FNOVolume() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2603); }
        }

        public override void Action(object obj)
        {
            Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(344), SolutionStack.QuoteMenuItem(2622), null, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(2622)));
        }
    }
}

namespace Commands.ToolBar
{
    /// <summary>
    /// Loads a preset workspace only when its feature is entitled.
    /// </summary>
    internal sealed class Charting : Core.Command
    {
        public Charting() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2641); }
        }

        public override void Action(object obj)
        {
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(2658)))
            {
                WorkSpaceManager.LoadSystemWS(SolutionStack.QuoteMenuItem(2658));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Uses its own identifier as the entitlement key. obj is forwarded only if it is an
    /// IEventSource.
    /// </summary>
    public class ToolsMarketDynamics : Core.Command
    {
        public ToolsMarketDynamics() { }
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2675); }
        }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(2675)))
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(2698), obj as IEventSource, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(2698)));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Only shows a message, and the result is not used.
    /// </summary>
    public class ToolsChangeHistory : Core.Command
    {
        public ToolsChangeHistory()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2733); }
        }

        public override void Action(object obj)
        {
            DialogResult resChangeHistory = MethodCollection.QuoteMenuItem(SolutionStack.QuoteMenuItem(2754));
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Registers its identifier, and invoking it does nothing.
    /// </summary>
    public class ToolsArabicNumbers : Core.Command
    {
        public ToolsArabicNumbers() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2783); }
        }

        public override void Action(object obj)
        {
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// The entitlement key and the window key differ.
    /// </summary>
    internal sealed class ViewAllTimeSales : Core.Command
    {
        public ViewAllTimeSales() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2808); }
        }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(2845)))
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(2870), obj as IEventSource, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(2870)));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Opens its window with no entitlement check.
    /// </summary>
    internal sealed class FNOFutSpread : Core.Command
    {
        public FNOFutSpread() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2911); }
        }

        public override void Action(object obj)
        {
            Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(2936), null, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(2936)));
        }
    }
}

namespace Commands.ToolBar
{
    /// <summary>
    /// Loads a preset workspace unconditionally, with no entitlement check.
    /// </summary>
    internal sealed class UAEMarkets : Core.Command
    {
        public UAEMarkets() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2961); }
        }

        public override void Action(object obj)
        {
            WorkSpaceManager.LoadSystemWS(SolutionStack.QuoteMenuItem(2982));
        }
    }
}

namespace Commands.ToolBar
{
    /// <summary>
    /// Loads a preset workspace only when its feature is entitled.
    /// </summary>
    internal sealed class LinkedCharts : Core.Command
    {
        public LinkedCharts() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3003); }
        }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(3040)))
            {
                WorkSpaceManager.LoadSystemWS(SolutionStack.QuoteMenuItem(3040));
            }
        }    
    }
}

namespace Commands.ToolBar
{
    /// <summary>
    /// Uses the same key for the entitlement check and the workspace it loads.
    /// </summary>
    internal sealed class FOCorner : Core.Command
    {
        public FOCorner() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3063); }
        }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(1085)))
            {
                WorkSpaceManager.LoadSystemWS(SolutionStack.QuoteMenuItem(1085));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Shares its identifier, entitlement key and window with FNOAOptionCalc.
    /// </summary>
    internal sealed class ToolsOptionsCalculator : Core.Command
    {
        public ToolsOptionsCalculator() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(2399); }
        }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(2399)))
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(2422), null, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(2422)));
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Toggles the navigation panel. The flag is updated before visibility, and relayout runs last,
    /// as in ViewSearchPanel.
    /// </summary>
    public class ViewNavigation : Core.Command
    {
        public ViewNavigation() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3080); }
        }

        public override void Action(object obj)
        {
            Panel objPanel = Core.AppFrame.NavigationPanel;
            // Inverts the current visibility, so this must be read before the panel is changed.
            bool blnVisibility = !PartitionCollection.QuoteMenuItem(Core.AppFrame.NavigationPanel);
            Core.AppFrame.IsNavPnl = blnVisibility;
            SymbolCollection.QuoteMenuItem(objPanel, blnVisibility);
            Core.AppFrame.PanelDisplay();
        }
    }
}

namespace Commands.Menus
{
    public partial class ViewChangeRTL : Core.Command
    {
        /// <summary>
        /// A single shared language menu whose identifier equals this command's ID.
        /// </summary>
        private static CMenu menu = new CMenu(SolutionStack.QuoteMenuItem(3122));
        private static ToolStripMenuItem mia, mie;
        /// <summary>
        /// Adds an item with empty text and hooks the drop-down opening handler once per process.
        /// </summary>
        static ViewChangeRTL()
        {
            ToolStripItem tsi = PaneStream.QuoteMenuItem(TreeNodeQueue.QuoteMenuItem(menu), "");
            DiskProvider.QuoteMenuItem(menu, new EventHandler(menu_DropDownOpening));
        }
        public ViewChangeRTL()
        {
        }
        /// <summary>
        /// Raises this command's event with the clicked item's converted value, which then reaches
        /// Action as obj.
        /// </summary>
        private static void fire(object src, EventArgs e)
        {
            EventManager.Invoke(SolutionStack.QuoteMenuItem(3122), PageEditor.QuoteMenuItem(ToolboxResolver.QuoteMenuItem((ToolStripItem)src)));
        }
        public static CMenu LanguageMenu
        {
            get { return menu; }
        }
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3122); }
        }
        public override void Action(object obj)
        {
            // A null or empty language leaves the current settings unchanged.
            if (obj == null) 
                return;
            string lng = PageEditor.QuoteMenuItem(obj);
            if (NodeScope.QuoteMenuItem(lng, "")) 
                return;

            bool isArbic;
            // Only this one language string selects left-to-right. Every other non-empty value is
            // treated as Arabic and right-to-left.
            if (ResourceFactory.QuoteMenuItem(lng, SolutionStack.QuoteMenuItem(3116)))
                isArbic = false;
            else
                isArbic = true;

            // The language and Arabic flag are stored before the layout direction is applied to
            // the main form.
            LoginManager.Language = lng;
            Strings.Strings.IsArabic = isArbic;
            BuilderCollection.QuoteMenuItem(AppFrame.AppForm, isArbic ? RightToLeft.Yes : RightToLeft.No);
            bool band = VectorOptions.QuoteMenuItem(AppFrame.AppForm);
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Opens the net position screen with -1 passed to TradeFactory.
    /// </summary>
    internal sealed class TradeNetPosition : Core.Command
    {
        public TradeNetPosition() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3139); }
        }

        public override void Action(object obj)
        {
            Core.TradeFactory.ShowNetPosition(-1); 
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Registers its identifier, and invoking it does nothing.
    /// </summary>
    internal sealed class TradeBulkOrder : Core.Command
    {
        public TradeBulkOrder() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3152); }
        }

        public override void Action(object obj)
        {
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Only sets flags, marking the feed as disconnected and the login as disconnected. The actual
    /// teardown is left to whatever reads these flags.
    /// </summary>
    public class FileDisconnect : Core.Command
    {
        public FileDisconnect() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3167); }
        }

        public override void Action(object obj)
        {
            NetStatus.FeedConnect = false;
            Core.LoginManager.DisConnect = true;
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Delegates to TradeFactory with no entitlement check.
    /// </summary>
    internal sealed class ReportsPreference : Core.Command
    {
        public ReportsPreference() { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3188); }
        }

        public override void Action(object obj)
        {
            Core.TradeFactory.Preference();
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Delegates to TradeFactory with no entitlement check.
    /// </summary>
    internal sealed class LimitViewHolding : Core.Command
    {
        public LimitViewHolding()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3209); }
        }

        public override void Action(object obj)
        {
            Core.TradeFactory.ShowViewHolding();
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Gated on its own identifier. obj is forwarded only if it is an IEventSource.
    /// </summary>
    internal sealed class FNOAPutCallAnalysis : Core.Command
    {
        public FNOAPutCallAnalysis()
        {
        }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3226); }
        }

        public override void Action(object obj)
        {
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(3226)))
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(215), SolutionStack.QuoteMenuItem(3249), obj as Core.IEventSource, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(3249)));
            }
        }
    }
}
