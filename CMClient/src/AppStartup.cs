/*
 * Drives client start-up: it verifies the process can write to its base directory, trying an
 * elevated repair if not, then registers logging and global exception handlers, applies culture,
 * font and skin settings, and logs in. Only after a successful login does it build the WPF App and
 * main window and run them. After the window closes, preferences are saved and, if the window
 * asked for it, a new instance is launched before shutdown. Exceptions escaping start-up or
 * reaching the global handlers are routed to MessageHelper.ProcessError.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using DevExpress.Data.Filtering;
using DevExpress.Xpf.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Localization;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Timer = System.Threading.Timer;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using System.Linq;

namespace Com.Torsatra.ServiceManager.CMClient
{
    public class AppStartup
    {
        /// <summary>
        /// Together with ERROR_CANCELLED this pair identifies a cancelled process start in Restart,
        /// which is swallowed rather than reported.
        /// </summary>
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int ERROR_CANCELLED = 1223; //Microsoft Windows system error code

        /// <summary>
        /// Parameterless entry point; it forwards an empty array, so StartSM sees no flags.
        /// </summary>
        public static void AppStartupMain()
        {
            AppStartupMain(new string[] {});
        }

        public static void AppStartupMain(string[] args)
        {
            string directoryFullName = AppDomain.CurrentDomain.BaseDirectory;
            // Short-circuit: the elevated repair in RecoverVistaRights runs only when the first
            // check fails, and its result is a re-check of the same directory, so start-up stops
            // only if both report no write access.
            if (!AccessChecker.CheckVistaRights(directoryFullName) 
                && !AccessChecker.RecoverVistaRights(directoryFullName))
            {
                MessageHelper.ShowErrorMessage("Service Manager couldn't start. Write access to working directory is denied.\nPlease check your permissions for working directory.");
                return;
            }
            StartSM(args);
        }

        private static void StartSM(string[] args)
        {
            try
            {
                // Only the exact, case-sensitive argument UITestingEnabled switches on the
                // UI-testing flag; any other arguments are ignored.
                if (args.Length != 0 && args.Contains("UITestingEnabled") )
                    ClearAutomationEventsHelper.UITestingEnabled = true;

                LogRegistrator.Register();
                PerformanceTracer.Instance.Trace("AppStartup", "AppStartupMain", "Application Starting");

                // These cover WinForms thread exceptions, exceptions on any thread of the domain,
                // and faulted tasks nobody observed, so failures outside this try block also reach
                // ProcessError.
                Application.ThreadException += Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

                CultureInitializer.Init();
                InitApplicationDefaultFont();

                SkinManager.Init();
                WPFSkinManager.Init();

                DevExpressControlHelper.ConfigureDefaultToolTip(DevExpress.Utils.ToolTipController.DefaultController);

                WindowsFormsSettings.FindPanelParserKind = FindPanelParserKind.Exact;

                // Preparing Error logging config
                MailConfig.Instance.To = "client_errors@errors.example";
                MailConfig.Instance.Save();
                // Login decides everything below: on failure no App or window is created, app
                // stays null, and the method simply returns.
                bool isSuccesfulLogin = MainManager.Instance.Login();

                var app = default(App);
                var window = default(MainWindow);

                if (isSuccesfulLogin)
                {
                    PerformanceTracer.Instance.Trace("AppStartup", "AppStartupMain", "Application Entering");
                    app = new App();

                    window = new MainWindow(new MainViewModel(MainManager.Instance, ControllersManager.Instance,
                        AutoUpdaterConfig.Instance, WPFSkinManager.Instance));
                    UIComponents.FormManager.Instance.SetMainWindow(window);
                    // Run blocks until the main window closes; only then are preferences saved.
                    app.Run(window);
                    PreferenceManager.Instance.SaveAllPrefs();
                }
                if (app != null)
                {
                    // window is non-null here because it is assigned together with app, and a
                    // restart starts the new process before this one shuts down.
                    if (window.RestartOnExit)
                    {
                        try
                        {
                            Restart();
                        }
                        catch (Win32Exception ex)
                        {
                            // Rethrow unless both codes match the cancellation pair; a cancelled
                            // restart just lets the app shut down normally.
                            if (ex.ErrorCode != E_FAIL || ex.NativeErrorCode != ERROR_CANCELLED)
                                throw;
                        }
                    }
                    app.Shutdown();
                }
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        private static void Restart()
        {
            AppDomainSetup domainSetup = AppDomain.CurrentDomain.SetupInformation;
            // The executable path is rebuilt from the domain's base directory and application
            // name.
            Process.Start(Path.Combine(domainSetup.ApplicationBase, domainSetup.ApplicationName));
        }

        private static void InitApplicationDefaultFont()
        {
            // setany default
            System.Collections.Generic.ICollection<string> fonts = new System.Collections.Generic.List<string>();
			// Lower-cased names of installed families that support Regular style let the
			// configured font match case-insensitively, e.g. a setting of Arial matches arial.
			foreach (System.Drawing.FontFamily font in System.Drawing.FontFamily.Families)
				if (font.IsStyleAvailable(System.Drawing.FontStyle.Regular))
					fonts.Add(font.Name.ToLower());

            ClientSettingsConfig clientSettings = ClientSettingsConfig.Instance;
            string fontName;
            if (fonts.Contains(clientSettings.Font.ToLower()))
			{
				fontName = clientSettings.Font;
			}
            else
            {
                // An uninstalled configured font falls back to the default, which is saved so the
                // next start finds a valid value.
                fontName = AppConstants.DEFAULT_FONT;
				clientSettings.Font = fontName;
				clientSettings.Save();
            }

           // Only the family changes; the existing default size is kept.
           DevExpress.Utils.AppearanceObject.DefaultFont = new System.Drawing.Font(fontName, DevExpress.Utils.AppearanceObject.DefaultFont.Size);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed object and is cast directly to Exception here.
            MessageHelper.ProcessError((Exception)e.ExceptionObject);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageHelper.ProcessError(e.Exception);
        }

        private static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs args)
        {
            // Marking it observed stops the runtime's unobserved-task policy from escalating it,
            // leaving reporting to ProcessError.
            args.SetObserved();
            MessageHelper.ProcessError(args.Exception);
        }
    }
}
