using System;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Xml.Linq;
using System.Xml.XPath;
using System.IO;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Automation;
using System.Runtime.InteropServices;
using System.Net.Http;

namespace SelnoVel.Stars
{
    static class Program
    {
        const String APP_ID = "SelnoVel.Stars.Stars";

        /// <summary>
        /// Resolves to the parent of the per-version user data folder, so the file is shared across
        /// product versions.
        /// </summary>
        private static readonly string AlternateConfigPath = Path.GetFullPath(Path.Combine(Application.UserAppDataPath, "..", "StarsApp.exe.config"));

        private static bool _allowVersionMismatch = false;
        private static bool _noUpdateCheck = false;

        [DllImport("shell32.dll", SetLastError = true)]
        private static extern void SetCurrentProcessExplicitAppUserModelID([MarshalAs(UnmanagedType.LPWStr)] String AppID);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern int RegisterApplicationRestart(string pwzCommandline, int dwFlags);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            // Set AppUserModelID avoid Taskbar problem w/ other programs
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && (Environment.OSVersion.Version >= new Version(6, 1)))
            {
                // Requires Windows 7 (6.1) or later; the shell32 export is absent on earlier
                // systems.
                SetCurrentProcessExplicitAppUserModelID(APP_ID);
            }

            // Register application restart, required for App upgrade installer to close and re-open Stars
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && (Environment.OSVersion.Version >= new Version(6, 0)))
            {
                // Requires Vista (6.0) or later; a null command line restarts with no arguments,
                // and flags 0 applies no exclusions.
                RegisterApplicationRestart(null, 0);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Start the automation bridge before the main form is created.
            SelnoVel.Stars.Automation.AutomationBridge.Start();

            // If an alternate config path was added to settings by a previous
            // run (i.e. when Stars save file was no longer writeable), but
            // the file is now missing or incomplete, delete the file and start
            // with the default again.
            DeleteAlternateConfigFileIfInvalid();

            // The Windows forms app framework reads the Settings properties and
            // User properties from an XML file when the app starts.
            // By default it looks for ApplicationName.exe.config, which falls under
            // a protected Program Files area not writeable by a standard user.
            // Save this path as an app domain runtime property to make the default
            // framework initialization read the user setting.
            if (File.Exists(AlternateConfigPath))
            {
                // This must run before any settings class is touched, since the framework reads
                // the config file once on first access.
                AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", AlternateConfigPath);
            }

            ParseCommandLineArguments(args);

            // Repair the desktop "Stars" shortcut once per install.
            // MSI advertised shortcuts contain a Broken Link Tracking (Darwin)
            // token that can resolve to an unrelated program in another install.
            FixAdvertisedShortcutIfNeeded();

            // Allow version mismatch for upgrade, since the server might be upgraded, but the database might not.
            _allowVersionMismatch = true;

            try
            {
                // Reading any settings property here can throw ConfigurationErrorsException when
                // the user settings file is corrupt.
                UpgradeSettingsIfRequired();
            }
            catch (ConfigurationErrorsException thrownException)
            {
                // The inner exception carries the path of the settings file that failed to parse;
                // when there is none, nothing can be offered to delete.
                string settingsFilePath = (thrownException.InnerException as ConfigurationErrorsException)?.Filename;

                if (settingsFilePath == null)
                {
                    MessageBox.Show("We're sorry, but your user settings file seems to be corrupted. Please contact support for assistance.", "Cannot Load Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ErrorLog.DumpException(thrownException, "load settings");
                    return;
                }

                // No is the default button so that a stray Enter does not wipe the user's
                // settings.
                if (MessageBox.Show("We're sorry, but your user settings file seems to be corrupted. This could be due to a crash or improper system shutdown.\n\nClick Yes to reset your user settings and continue. You may unfortunately need to redo any customizations such as column selection and ordering.\n\nClick No if you wish to attempt manual repair or to rescue information before proceeding. The settings file is located at:\n" + settingsFilePath, "Cannot Load Settings", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The file must be deleted before restarting, otherwise the restarted process
                    // reads the same corrupt file and fails again.
                    File.Delete(settingsFilePath);
                    Application.Restart();
                }

                // Startup stops whichever button was chosen, because the settings cannot be read
                // in this process.
                return;
            }                      

            
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Registered after the settings check, so failures during that check are not reported
            // through this handler.
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);

            // With CatchException, UI-thread exceptions go to ThreadException and do not reach the
            // AppDomain handler.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, te) =>
            {
                // The logging call is wrapped so a failure while logging cannot raise a second
                // exception from the handler.
                try { ErrorLog.DumpException(te.Exception, "UI thread (Application.ThreadException)"); }
                catch { }
            };

            Application.Run(new StarsForm(_allowVersionMismatch, _noUpdateCheck));
        }

        /// <summary>
        /// Serialized to JSON as the crash report body; School and User stay "N/A" unless set.
        /// </summary>
        public class ErrorMessageReport
        {
            public string School { get; set; } = "N/A";
            public string User { get; set; } = "N/A";
            public string AccessKey { get; set; }
            public string MessageFromStars { get; set; }
        }
        private static void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {


            // ExceptionObject is cast directly, so a non-Exception object thrown from other code
            // would cause an InvalidCastException here.
            Exception e = (Exception)args.ExceptionObject;
            string ExceptionMessage = $"TIME: {DateTime.Now} Stars client unhandled exception {e.Message} " +
                                    $"\n with Inner Exception: {e.InnerException?.Message.ToString()} " +
                                    $"\n and Stacktrace: {e.StackTrace}";
            var errorMessageReport = new ErrorMessageReport()
            {
                AccessKey = "REPLACED_ACCESS_KEY",
                MessageFromStars = ExceptionMessage
            };

            string apiUrl = "REPLACED_BOT_WEBHOOK_URL";

            using (HttpClient client = new HttpClient())
            {
                string jsonContent = Newtonsoft.Json.JsonConvert.SerializeObject(errorMessageReport);
                var content = new StringContent(jsonContent, System.Text.Encoding.UTF8, "application/json");

                var response = client.PostAsync(apiUrl, content);

                // Reading Result blocks this thread until the POST completes; a network failure
                // surfaces here as an AggregateException.
                if (response.Result.IsSuccessStatusCode)
                {
                    Console.WriteLine("ErrorMessageReport submitted successfully.");
                }
                else
                {
                    Console.WriteLine($"Failed to submit ErrorMessageReport. Status code: {response.Result.StatusCode}");
                }
            }
        }
        /// <summary>
        /// Each settings class tracks its own UpgradeRequired flag and is saved only if it was
        /// upgraded, so unchanged classes are not rewritten.
        /// </summary>
        private static void UpgradeSettingsIfRequired()
        {
            bool save1 = false;
            bool save2 = false;
            bool save3 = false;

            // The user settings need to be upgraded from the old version
            // the first time after every upgrade install. (Done this way
            // instead of a custom ClickOnce event handler because the
            // custom app is not always installed via ClickOnce.)
            if (SelnoVel.Stars.Properties.Settings.Default.UpgradeRequired)
            {
                // Upgrade copies values from the previous version's user settings; clearing the
                // flag afterwards keeps it from running again before the save.
                SelnoVel.Stars.Properties.Settings.Default.Upgrade();
                SelnoVel.Stars.Properties.Settings.Default.UpgradeRequired = false;
                save1 = true;
            }

            // Check if user datagrid settings need to be upgraded
            if (StarsDataGridViewSettings.Default.UpgradeRequired)
            {
                StarsDataGridViewSettings.Default.Upgrade();
                StarsDataGridViewSettings.Default.UpgradeRequired = false;
                save2 = true;
            }

            // Check if QB Integration settings need an upgrade
            if (SelnoVel.Stars.QbIntegration.QbIntegrationSettings.Default.UpgradeRequired)
            {
                SelnoVel.Stars.QbIntegration.QbIntegrationSettings.Default.Upgrade();
                SelnoVel.Stars.QbIntegration.QbIntegrationSettings.Default.UpgradeRequired = false;
                save3 = true;
            }

            // Save the settings if upgraded
            if(save1)
            SelnoVel.Stars.Properties.Settings.Default.Save();
            if(save2)
            StarsDataGridViewSettings.Default.Save();
            if (save3)
            SelnoVel.Stars.QbIntegration.QbIntegrationSettings.Default.Save();
        }

        /// <summary>
        /// The file is kept only if it parses as XML and contains the application settings section;
        /// in every other case it is deleted.
        /// </summary>
        private static void DeleteAlternateConfigFileIfInvalid()
        {
            if (!File.Exists(AlternateConfigPath)) return;

            using (var stream = File.OpenRead(AlternateConfigPath))
            {
                try
                {
                    var xml = XDocument.Load(stream);
                    if (xml
                        .XPathSelectElements("/configuration/applicationSettings/SelnoVel.Stars.Properties.Settings")
                        .Any())
                    {
                        // it's fine
                        return;
                    }
                }
                catch (System.Xml.XmlException)
                {
                    // this is presumably a corrupt/invalid config file - fall
                    // through to deleting the file so we recreate a clean config
                }
                // config file without the right setting - fall through to deleting the file so
                // we recreate a clean config
            }

            // Runs after the using block so the read handle is closed before deletion.
            File.Delete(AlternateConfigPath);
        }

        private static void ParseCommandLineArguments(string[] args)
        {
            foreach (string arg in args)
            {
                // Comparison is case-insensitive; unknown arguments are ignored.
                switch (arg.ToUpper())
                {
                    case "-ALLOWVERSIONMISMATCH":
                        _allowVersionMismatch = true;
                        break;
                    case "-NOUPDATECHECK":
                        _noUpdateCheck = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Rewrites any existing desktop "Stars" shortcut the first time this version runs.
        /// Windows Installer registers advertised shortcuts with a Darwin component
        /// descriptor, which can launch the wrong executable on some machines.
        /// Rewriting the shortcut target, working directory & icon would end the issue.
        /// </summary>
        private static void FixAdvertisedShortcutIfNeeded()
        {
            try
            {
                string appDir = AppDomain.CurrentDomain.BaseDirectory;                
                // The marker name includes the product version, so the repair runs once for each
                // new version.
                string markerPath = Path.Combine(appDir, "shortcut_fixed_" + Application.ProductVersion + ".marker");

                if (File.Exists(markerPath)) return;

                string[] candidateShortcuts = {
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), "Stars.lnk"),
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Stars.lnk"),
                };

                string targetExe = Path.Combine(appDir, "Stars.exe");

                Type shellType = Type.GetTypeFromProgID("WScript.Shell");
                if (shellType == null) return;

                // Late-bound COM, so no interop assembly is needed; a missing ProgID returns early
                // above.
                dynamic shell = Activator.CreateInstance(shellType);

                foreach (var shortcutPath in candidateShortcuts)
                {
                    if (!File.Exists(shortcutPath)) continue;

                    try
                    {
                        // The old shortcut is deleted first, so a failure while creating the new
                        // one leaves no shortcut at all.
                        File.Delete(shortcutPath);

                        var sc = shell.CreateShortcut(shortcutPath);
                        sc.TargetPath = targetExe;
                        sc.WorkingDirectory = appDir;
                        sc.Description = "Stars Student Management";
                        sc.IconLocation = Path.Combine(appDir, "mainicon.ico");
                        sc.Save();
                    }
                    catch
                    {
                        // Ignore per-shortcut failure (e.g. no write access).
                    }
                }

                // Record the repair for this version (best effort, also covers "no shortcuts to fix").
                try { File.WriteAllText(markerPath, string.Format("Shortcut fixed on {0:yyyy-MM-dd HH:mm:ss}", DateTime.Now)); }
                catch { }
            }
            catch
            {
                // Never fail application startup over a shortcut repair.
            }
        }
    }
}
