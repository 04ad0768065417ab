/*
 * Runs the main application frame: the static constructor prepares the frame and key handling,
 * Dproc starts the data and news services and enters the message loop, and the frame's Shown
 * handler registers event-bus handlers, loads the default workspace and starts two polling timers.
 * Event-bus handlers move UI work onto the frame's thread with Invoke. The heartbeat can end the
 * process when the server reports an invalid or ADsession status, and a user close asks whether to
 * save before logging out. DoFinalProcess holds the save and cleanup steps shared by both exits.
 */
using System;
using System.Windows.Forms;
using Core;
using System.IO;
using System.Threading;
using Prog.WorkSpaces;
using Prog.Alertmanager;
using System.Timers;
using ExData;
using Anns;
using AppLogs;
using Controls;
using System.Drawing;
using Strings;
using Data;
using WelroZo;
using DradeVel;
using Core.Table;
using Charting.ChartData;
using Charting.Graph;
using Timer = System.Timers.Timer;
using DDEServer;
namespace Prog
{
    public class MainProg
    {
        /// <summary>
        /// Heartbeat timer, every 115 s; static so the closing handler can disable it.
        /// </summary>
        static Timer _htimer;

        /// <summary>
        /// Admin-message poll timer, every 300 s.
        /// </summary>
        static Timer _cHadmintimer;

        readonly static Form Form;
        
        /// <summary>
        /// Id of the last admin message, sent with each poll and replaced by the id the server
        /// returns; starts at 0.
        /// </summary>
        static int _chmsgid;
        
        /// <summary>
        /// Runs once before MainProg is first used, so the frame, handlers, shortcut keys, ticker
        /// and message filters exist before Dproc calls Application.Run. The idle filter is added
        /// only when LoginManager.IsOMSValid.
        /// </summary>
        static MainProg()
        {
            AppFrame.IsMDI = false;
            Form = AppFrame.AppForm;
            Form.KeyPreview = true;
            Form.Icon = Images.Images.AppIcon;
            Form.FormClosing += form_FormClosing;
            Form.Activated += form_Activated;
            Form.Shown += form_Shown;
            EventManager.Add(Sys.OpenWorkspace, form_KeyUp);
            ShortCutKeyInvoke.LoadKeys();
            AppFrame.TickerPanel.Controls.Add(Prog.Ticker.Instance());
            Prog.Ticker.Instance().Visible = true;
            Application.AddMessageFilter(new KeyMessageFilter());

            if( LoginManager.IsOMSValid) Application.AddMessageFilter(new AppIdle());
        }

        static void form_Activated( object sender, EventArgs e )
        {
            if( LoginManager.IsOMSValid) WorkStation.UnLock();
        }

        public static Form MainFrame { get { return Form; } }

        /// <summary>
        /// Called from form_Shown, so these handlers only take effect once the frame has been
        /// shown.
        /// </summary>
        static void InitEvent()
        {
            EventManager.Add( Sys.ShowAlert, DisplayAlert );
            EventManager.Add( Sys.SymShowAlert, SymDisplayAlert );
            EventManager.Add( Sys.UTCCompleted, OnUpdateTimeCompleted );
            EventManager.Add( Sys.ResearchMail, ResearchCall );
            EventManager.Add( Sys.EData, UpdateLTDateTime );
            EventManager.Add( Sys.News, NewFlash );
            EventManager.Add( Sys.Opportunity, Diduknow );
            EventManager.Add( Sys.HDData, UpdateHDVer );
            EventManager.Add( Sys.SaveUser, SaveUserData );
        }

        static void SaveUserData( object obj )
        {
            // A null payload is ignored; otherwise its string form picks what to save, and unknown
            // keys do nothing.
            if( obj == null ) return;

            try
            {
                string s = obj.ToString();
                switch ( s )
                {
                    case UserData.OppIds:
                        oppfin.SaveOpplis();
                        break;

                    case UserData.Deals:
                        WorkSpaceManager.Savecws();
                        break;

                    case UserData.Alerts:
                        Alertmanager.AlertManager.saveAlerts();
                        break;

                    case UserData.WatchLists:
                        bool ret = WatchLists.SaveWatchLists();
                        break;
                }
            }
            catch( Exception e )
            {
                Logs.Write( e );
            }
        }

        static void UpdateHDVer( object obj )
        {
            try
            {
                if( obj == null ) return;

                int m;

                // A failed parse leaves m at 0, so non-numeric payloads return at the next check
                // along with zero or negative ids.
                bool ret = int.TryParse( obj.ToString(), out m );

                if ( m <= 0 ) return;

                if ( Form.IsDisposed == false ) 
                    if (Form.InvokeRequired == true)  Form.Invoke(new MethodInvoker(() => 
                    {
                        // Copies the DrawData entry for market + Req.HistData into LrawData under
                        // the same key, then saves the version; Invoke blocks the caller until
                        // this finishes on the UI thread.
                        string marketName = UC.GetMarketName(m);
                        SDManager.LrawData[marketName + Req.HistData] = SDManager.DrawData[marketName + Req.HistData];
                        SDManager.SaveVersion();
                    }));
            }
            catch( Exception e )
            {
                Logs.Write( e, "UpdateHDVer" );
            }
        }

        static void DisplayAlert( object obj )
        {
            if ( Form.IsDisposed == false ) 
                if (Form.InvokeRequired == true)  Form.Invoke(new MethodInvoker(() => WorkSpace.Manager.Create(Core.Pref.Alerts.Instance.Id, Req.Alert,
                    obj, WindowsBound.Get(Req.Alert))));
        }

        static void SymDisplayAlert( object obj )
        {
            if ( Form.IsDisposed == false ) 
                if (Form.InvokeRequired == true)  Form.Invoke(new MethodInvoker(() => WorkSpace.Manager.Create(Core.Pref.SymAlerts.Instance.Id, obj, WindowsBound.Get( Req.Alert ))));
        }

        static void NewFlash( object obj )
        {
            try
            {
                // No flash window is opened while the frame title already equals the news title.
                if ( AppFrame.TitleText != Req.NewsTitle )
                {
                    if ( Form.IsDisposed == false ) 
                        if (Form.InvokeRequired == true)  Form.Invoke(new MethodInvoker(() => 
                        {
                            FrmNewFlash nf = new FrmNewFlash();

                            nf.Show();
                        }));
                }
            }
            catch( Exception e )
            {
                Logs.Write( e, "NewFlash" );
            }            
        }

        static void Diduknow( object obj )
        {
            try 
            {
                if ( Form.IsDisposed == false ) 
                {
                    if ( Form.InvokeRequired == true) Form.Invoke( new MethodInvoker( ShowDidYouKnow ) );
                }
            }
            catch( Exception e )
            {
                Logs.Write( e, "Diduknow" );
            }
        }

        public static void UpdateLTDateTime( Object obj )
        {
            try
            {
                #region Validate
                // The payload must be a boxed int; anything else throws InvalidCastException,
                // which the empty catch swallows, as it does for results shorter than 8
                // characters.
                string ltd = Core.DTConverter.DateTimeFromJulian( ( int ) obj );
                if ( string.IsNullOrEmpty( ltd ) )
                {
                    return;
                }
                // Only the first 8 characters are kept, and a value equal to Req.NullDate is
                // discarded.
                string ltd8 = ltd.Substring( 0, 8 );
                if ( ltd8.Equals( Req.NullDate ) ) return;
                #endregion

                CheckDate( ltd8 );
            }
            catch( Exception ) 
            { 
            }
        }

        /// <summary>
        /// Raises DateFormatChange only when the trimmed date differs, so repeated events with the
        /// same date raise nothing.
        /// </summary>
        private static void CheckDate( string ltd )
        {
            try
            {
                if ( string.IsNullOrEmpty( ltd ) ) return;
                // If date is same
                if( LoginManager.TQDate.Trim() == ltd.Trim() ) return;
                //set trade date
                LoginManager.TQDate = ltd;
                EventManager.Invoke( Sys.DateFormatChange, null );
            }
            catch( Exception ) 
            { 
            }
        }

        /// <summary>
        /// Any exception here is swallowed without logging.
        /// </summary>
        static void ResearchCall( object obj )
        {
            try
            {
                if ( Form.IsDisposed == false ) 
                    if (Form.InvokeRequired == true)    Form.Invoke(new MethodInvoker(
                        () => WorkSpace.Manager.Create(Sys.Stars, NullEventSource.Source, WindowsBound.Get(Sys.Stars))));
            }
            catch { }
        }

        static void OnUpdateTimeCompleted( object obj )
        {
        }

        /// <summary>
        /// Registered for Sys.OpenWorkspace; forwards the payload unchanged as Sys.ExecShortcut.
        /// </summary>
        static void form_KeyUp( object obj )
        {
            EventManager.Invoke( Sys.ExecShortcut, obj );
        }

        /// <summary>
        /// Handlers are registered before the default workspace loads, then each timer handler is
        /// called once directly so the first heartbeat and admin poll happen at once rather than
        /// after a full interval. Elapsed is raised on a thread-pool thread, but these direct calls
        /// run on the UI thread.
        /// </summary>
        static void form_Shown(object sender, System.EventArgs e)
        {
            InitEvent();

            WorkSpaceManager.LoadWorkSpace( LoginManager.DefaultWorkSpace );
            
            Timer timer = new Timer();
            timer.Interval = 1000.0 * 115;
            _htimer = timer;
            _htimer.Elapsed += new ElapsedEventHandler( htimer_Elapsed );
            _htimer.Start();
            htimer_Elapsed( null, null );     

            Timer chadmintimer = new Timer();
            chadmintimer.Interval = 1000.0 * 300;
            _cHadmintimer = chadmintimer;
            _cHadmintimer.Elapsed += new ElapsedEventHandler( CHadmintimer_Elapsed );
            _cHadmintimer.Start();
            CHadmintimer_Elapsed( null, null );
        }

        /// <summary>
        /// Starts the services in sequence inside one try. If one throws, every later step is
        /// skipped and only logged. Safe mode skips the network-fed processes and the history
        /// download. Then runs the main frame's message loop, returning when the frame is closed.
        /// </summary>
        public static void Dproc()
        {
            try
            {
                Navigation nav = new Navigation();
                nav.Dock = DockStyle.Bottom;
                AppFrame.NavigationPanel.Controls.Add( nav );

                DDE.Init();

                DradeVel.Trades.Init();

                Sound.LoadSoundFilePath();
                Alertmanager.AlertManager.initAlerts();
                if( !LoginManager.IsSafeMode )
                {
                    Announcements.StartProcess();
                    Commonthread.StartProcess();
                }

                // News feeds start only when the feature is accepted and safe mode is off.
                if (FeatureMaster.AcceptedSilent(Req.DJfeed))
                {
                    if (!LoginManager.IsSafeMode) DowJonesNewsReq.StartProcess();
                }
                
                if(FeatureMaster.AcceptedSilent(Req.TPF))
                {
                    if (!LoginManager.IsSafeMode) TPFnewsReq.StartProcess();
                }

                if( !LoginManager.IsSafeMode ) HistDataDownload.StartProcess();
                
                IndexTokenList.Init();

                LiveScannerData.LoadData();

                Stockperfrce.LoadData();
              
                MktTurnOverCalc.MktTurnOver();

                if ( FeatureMaster.AcceptedSilent( Req.Scanners ) ) ScanItem.StartProcess();

                if ( FeatureMaster.AcceptedSilent( Req.Trends ) ) TrendProcess.StartProcess();

                // Portfolios are loaded before the portfolio alert instance is created.
                if (FeatureMaster.AcceptedSilent(Req.AddPorfolio))
                {
                    PortfolioManagement.LoadPortfolios();
                    PFAlertManagement.CreateInstance();
                }

                MktGalaxyData.Loadvalues();
            }
            catch( Exception e )
            {
                Logs.Write( e );
            }

            // Outside the try, so the message loop starts even when a startup step failed.
            Application.Run( Form );
        }

        static void form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only a user-initiated close prompts; other close reasons return at once and skip
            // logout, timer shutdown and DoFinalProcess.
            if (e.CloseReason != CloseReason.UserClosing ) return;

            e.Cancel = false;

            // Yes saves tables, the theme and the Store, No exits without them, and Cancel keeps
            // the app open.
            var res = ConfirmBox.Show(Strings.Strings.Get(Req.ExitApp), ConfirmBox.Buttons.YesNoCancel, ConfirmBox.Icons.Question);

            if (res == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // From here the app is closing: logs are uploaded, both timers stop and
            // DataReq.Proceed is cleared before any saving.
            Logs.UploadFile();

            if( null != _htimer ) _htimer.Enabled = false;

            if (_cHadmintimer != null) _cHadmintimer.Enabled = false;

            DataReq.Proceed = false;

            // Shown and refreshed so it paints before the blocking saves and logout on this
            // thread.
            FrmShutdown f = new FrmShutdown();
            f.Show();
            f.Refresh();
            if( res == DialogResult.Yes )
            {
                TableManagers.Save();
                LoginManager.ThemeId = Core.Table.Themes.CurrentThemeId();
                Store.Save();
            }
            // Logout and final processing run for both Yes and No; the one-second sleep blocks the
            // UI thread before closing continues.
            string result = WebProcess.Logout();
            DoFinalProcess();
            Thread.Sleep( 1000 );                
        }

        static void DoFinalProcess()
        {
            // Shared by the user close and the forced exits in htimer_Elapsed; handlers are
            // cleared before trend, scanner and galaxy data are saved and trace files removed.
            LoginManager.SaveAllInformation();

            EventManager.ClearAllEvents();
            TrendProcess.saveinfo();
            ScanItem.Saveinfo();
            MktGalaxyData.save();
            CleanUp.ClearTraceFiles();
            CleanUp.CleanUpResetMaster();
        }

        static void htimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            int msgid = 0;

            try
            {
                #region check authentication
                // An empty reply ends the check; otherwise each newline-separated line splits into
                // a two-character command and its value.
                string res = WebProcess.SendHeartbeat();
                if ( res == "" ) return;

                string[] lines = res.Trim().Split('\n');

                foreach ( string line in lines )
                {
                    string val;
                    string cmd = ParseAuthLine( line, out val );
                    switch ( cmd.ToUpper() )
                    {
                        case Ws.Sts:
                            switch ( val )
                            {
                                case Ws.Invalid:
                                    // Timer-thread calls must go through Invoke to touch the form;
                                    // the direct first call from form_Shown is on the UI thread
                                    // and takes the else branch.
                                    if ( Form.InvokeRequired )
                                    {
                                        Form.Invoke( new MethodInvoker( () =>
                                            {
                                                Form.Opacity = 0.4;
                                                Form.Enabled = false;
                                            } ) );
                                    }
                                    else
                                    {
                                        Form.Opacity = 0.4;
                                        Form.Enabled = false;
                                    }
                                    // Saves state, shows the failure message and exits the process
                                    // with code 0, so the break is never reached.
                                    DoFinalProcess();
                                    var res3 = ConfirmBox.Show(Strings.Strings.Get(Req.AuthFailedMsg));
                                    Environment.Exit( 0 );
                                    break;

                                case Ws.ADsession:
                                    DoFinalProcess();
                                    var res2 = ConfirmBox.Show( Req.ADsesion );
                                    Environment.Exit( 0 );
                                    break;
                            }
                            break;

                        case Ws.Msg:
                            if( val != Ws.NoMsg )
                            {
                                // A non-numeric id returns from the whole handler, so later lines
                                // of the reply are not processed.
                                if ( !int.TryParse( val, out msgid ) )
                                    return;
                                if ( LoginManager.MessageId != msgid )
                                {
                                    LoginManager.MessageId = msgid;
                                    string request = "http://" + LoginManager.AuthenticationIP + Ws.MsgUrl + msgid;
                                    string msg = WebProcess.GetMessage( request );
                                    if ( msg == "" ) return;
                                    var res1 = ConfirmBox.Show( msg, ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Information );
                                }
                            }
                            break;
                    }
                }
                #endregion
            }
            catch( Exception ex )
            {
                Logs.Write( ex );
            }
        }

        static void CHadmintimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Skipped entirely in safe mode.
            if (LoginManager.IsSafeMode) return;

            try
            {
                string request = "http://" + LoginManager.DataServerIP + Ws.AdminMsgUrl + _chmsgid;
                string msg = WebProcess.GetMessage( request );
                if ( msg == "" || msg == Resource.ChangePWToken) return;

                // Expects "id~text"; empty parts are dropped and fewer than two parts are ignored.
                // E.g. "12~Restart tonight" stores 12 and shows "Restart tonight"; parts after the
                // second are not shown.
                string[] result = msg.Split(  new[] { "~" }, StringSplitOptions.RemoveEmptyEntries );
                if ( result.Length < 2 )
                {
                    return;
                }

                int iMsgId;
                var res = int.TryParse(result[0].Trim(), out iMsgId);
                // An unparsable id makes TryParse set 0, so the next poll sends 0.
                _chmsgid = iMsgId;
                string infoMsg = result[1].Trim();
                var res2 = ConfirmBox.Show(infoMsg, ConfirmBox.Buttons.Ok, ConfirmBox.Icons.Information);
            }
            catch( Exception ex )
            {
                Logs.Write( ex );
            }
        }

        /// <summary>
        /// Splits after two characters; lines under 3 characters give empty command and value. E.g.
        /// "AB1" gives "AB" and "1".
        /// </summary>
        private static string ParseAuthLine( string line, out string val )
        {
            val = "";
            if ( line.Length < 3 ) return "";
            string cmd = line.Substring( 0, 2 );
            val = line.Substring( 2 );
            return cmd;
        }

        /// <summary>
        /// isnewday fills num by reference; the tip shows only on a new day and when
        /// WorkSpace.isdidukn is set.
        /// </summary>
        static void ShowDidYouKnow()
        {
            try
            {                  
                int num = -1;

                if( Dukbox.isnewday(ref num, false) && WorkSpace.isdidukn ) Dukbox.Show2(num, false);
            }
            catch( Exception ex )
            {
                Logs.Write( ex, "Dproc" );
            }
        }

    }
}
