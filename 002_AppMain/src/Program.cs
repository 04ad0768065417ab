using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Configuration;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core;

namespace AppMain
{
    public static class Program
    {
        /// <summary>
        /// Runs the whole client lifetime: one-copy check, sign-in, helper launch, first-start data
        /// load, HTTP service, then the main window until it closes.
        /// </summary>
        public static void Startup()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Later relative file paths resolve against the executable's folder, not the folder
            // the client was launched from.
            Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

            // Add the event handler for handling UI thread exceptions to the event.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            // Add the event handler for handling non-UI thread exceptions to the event. 
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            bool appInstance = false;
            // The mutex is created already owned. appInstance is true only when this call created
            // it, so a second copy gets false. "Local\" limits the name to the current logon
            // session.
            Mutex mutex = new Mutex(true, @"Local\" + AppInfo.Title, out appInstance);
            if (appInstance)
            {
                // A failure here is only logged, and startup continues with default header
                // parsing.
                try
                {
                    // Allow us to parse unsafe headers
                    bool re = ToggleAllowUnsafeHeaderParsing(true);
                }
                catch (Exception e)
                {
                    AppLogs.Logs.Write(e);
                }

                if (Login.Login.Auth())
                {
                    try
                    {
                        // DON'T use the PChelp Dll - as it starts up all the icons (notification wants a process to autostart)
                        ProcessStartInfo ps;

                        string pcHelpPath = @"\MozyEnterprise\bin\PcHlpr.exe";
                        // With UseShellExecute false the full executable path is needed, hence the
                        // install directory prefix. A missing or failing helper is logged and
                        // startup goes on.
                        ps = new ProcessStartInfo(AppInfo.AppInstallDir + pcHelpPath)
                        {
                            Arguments = "aporter2 /minted",
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            WindowStyle = ProcessWindowStyle.Hidden
                        };

                        var p = Process.Start(ps);
                    }
                    catch (Exception e)
                    {
                        AppLogs.Logs.Write(e, "Attempting to start PC helper");
                    }

                    Core.UpCalls.Post(0, 0);

                    // Show Splash
                    Splash.StartSplash();

                    // Only a first byte of 0x31 loads the saved user data. The file is then
                    // overwritten with the single byte 0x30 so the load runs once. An empty file
                    // is left as it is and loads nothing; a missing file skips both steps.
                    string xmlPath = Core.LoginManager.UserPathOnly + @"\" + AppInfo.AporterFolder + @"\init.txt";
                    if (System.IO.File.Exists(xmlPath))
                    {
                        byte[] bt = System.IO.File.ReadAllBytes(xmlPath);
                        if (bt.Length > 0)
                        {
                            if (bt[0] == 0x31)
                            {
                                Core.UserData.Get();
                                Core.LoginManager.LoadAllUserInfo();
                                Core.LoginManager.LoadProxy();
                                Core.LoginManager.LoadAppData();
                            }
                            //Finally write that init has been loaded
                            System.IO.File.WriteAllBytes(xmlPath, new byte[] { 0x30 });
                        }
                    }

                    // Init SDM
                    Prog.SDManager.Run();

                    // Delay for Splash
                    System.Threading.Thread.Sleep(2000);

                    // Close Splash, its thread ended, before the main frame is built: under Mono a
                    // splash loop still running takes the X events the frame waits for when first shown.
                    Splash.StopSplash();

                    // Init Some helper classes
                    Core.UIThreadSync.Init();

                    // Get a handle for ApporterFrame. This is used for Remoting(IPC) between this app and other instances of this app.
                    Form mainFrm = Prog.MainProg.MainFrame;

                    // Command Handlers must be initialized. Otherwise IPC commands from CFS will not be handled.
                    Commands.Commands.Init();
                    Net.NetStatus.Init();

                    try
                    {
                        // Start Http server
                        int hotlistOnly = 0; // 0 = Anyone can restore, 1 = only authorized (hotlist) users can restore.
                        // Entitlements above UserGold limit restores to hotlist users. Gold and
                        // lower let anyone restore.
                        if (Core.LoginManager.Entitlement > Core.FeatureMaster.UserGold)
                        {
                            hotlistOnly = 1; // Don't display (and use) hotlist for any other service type than Gold or lower.
                        }
                        string[] cfsPrimarySecondaryIp = Core.LoginManager.CFSIPs;
                        Net.NetHandlerFactory.GetHTTPHandler().Start(cfsPrimarySecondaryIp, 0, hotlistOnly);

                        // Get last used Feature ID, read during login
                        AppLogs.Logs.ReadFeatureCount();

                        // Load WebLike objects
                        WL.TList.BuildListFromWL();

                        // Show Main frame (goes into message loop here).
                        Prog.MainProg.Dproc();

                        // Hide this app - if for some reason it gets visible once main form of this app in displayed
                        mainFrm.Hide();
                    }
                    finally
                    {
                        // Releasing the Mutex here enables multiple instances of Aporter. Do it if required.
                        mutex.ReleaseMutex();

                        // Runs even when the HTTP start or the main frame throws, so the mutex is
                        // still released.
                        Application.Exit();
                    }
                }
            }
            else
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show(AppInfo.AppName + " is already running on this computer.");
            }
        }


        // This is a very dirty method. (From Google. Used to get cookies.)
        // This allows us to get cookies in headers. Why cant we just parse the cookies from the Header
        // Sets whether HTTPWebRequest should Throw exception on unsafe Header parsing.
        private static bool ToggleAllowUnsafeHeaderParsing(bool enable)
        {
            //Get the assembly that contains the internal class
            Assembly assembly = Assembly.GetAssembly(typeof(SettingsSection));

            // Returns true only when the internal field was found and set. A missing type,
            // instance or field gives false. Reflection exceptions reach the caller, which logs
            // them.
            if (assembly != null)
            {
                //Use the assembly in order to get the internal type for the internal class
                Type settingsSectionType = assembly.GetType("System.Net.Configuration.SettingsSectionInternal");

                if (settingsSectionType != null)
                {
                    //Use the internal static property to get an instance of the internal settings class.
                    //If the static instance isn't created already invoking the property will create it for us.
                    object anInstance = settingsSectionType.InvokeMember("Section",
                    BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });

                    if (anInstance != null)
                    {
                        //Locate the private field that contains the strong typed property AllowUnsafeHeaderParsing
                        FieldInfo aUseUnsafeHeaderParsing = settingsSectionType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);

                        if (aUseUnsafeHeaderParsing != null)
                        {
                            aUseUnsafeHeaderParsing.SetValue(anInstance, enable);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        private static void CurrentDomain_UnhandledException(
            object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception. In that case ex is null, and null is what
            // gets logged.
            Exception ex = e.ExceptionObject as Exception;
            AppLogs.Logs.Write(ex);
        }

        static void Application_ThreadException(object sender,
            ThreadExceptionEventArgs e)
        {
            // With this handler attached, an exception on the UI thread is logged and the message
            // loop keeps running.
            AppLogs.Logs.Write(e.Exception);
        }
    }
}
