using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SelnoVel.Stars.Update;
using Stars.Install.UI.Models;

namespace Stars.Install.UI.ViewModels
{
    /// <summary>
    /// Leads the installer through its pages on the Burn engine's events: detect, then the licence
    /// and confirmation (or the repair/uninstall choice when the bundle is installed), plan, apply
    /// with progress, then completion or the restart prompt. The main window shows
    /// <see cref="CurrentPage"/>. The update the main program starts (passive, with WAITFORPIDS,
    /// XMLSTATUSFILE and RUNAFTER) writes its status as it goes and starts the program again.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Bundle variable holding the folder the software installs to.
        /// </summary>
        private const string InstallFolderVariable = "InstallFolder";
        private const string WaitForPidsVariable = "WAITFORPIDS";
        private const string StatusFileVariable = "XMLSTATUSFILE";
        private const string RunAfterVariable = "RUNAFTER";

        /// <summary>
        /// The program started in the install folder after an update; it starts StarsApp.exe.
        /// </summary>
        private const string LauncherFileName = "StarsLauncher.exe";

        private readonly BootstrapperApplication _bootstrapper;
        private readonly BootstrapperApplicationData _bundleData;
        private readonly SynchronizationContext _uiContext;
        private ViewModelBase _currentPage;
        private ProgressPageViewModel _progressPage;
        private bool _installed;
        private bool _applying;
        private bool _cancelRequested;
        private bool _restartNow;
        private string _errorMessage;

        public MainWindowViewModel(BootstrapperApplication bootstrapper, BootstrapperApplicationData bundleData)
        {
            this._bootstrapper = bootstrapper;
            this._bundleData = bundleData;
            // The engine raises its events on its own thread; they are handled on the thread that
            // created this view model, the UI thread.
            this._uiContext = SynchronizationContext.Current;
            this.Result = ActionResult.UserExit;

            bootstrapper.DetectBegin += (s, e) => OnUiThread(() =>
            {
                this._installed = e.Installed;
                this.CurrentPage = new ThinkingPageViewModel();
            });
            bootstrapper.DetectRelatedBundle += (s, e) => OnUiThread(() => DetectRelatedBundle(e));
            bootstrapper.DetectComplete += (s, e) => OnUiThread(() => DetectComplete(e.Status));
            // The processes named in WAITFORPIDS (the program that started the update) are waited
            // for on the engine's thread, before apply.
            bootstrapper.PlanComplete += (s, e) =>
            {
                WaitForProcesses();
                OnUiThread(() => PlanComplete(e.Status));
            };
            bootstrapper.ApplyBegin += (s, e) => OnUiThread(ApplyBegin);
            bootstrapper.CacheAcquireProgress += (s, e) => OnUiThread(() => e.Result = CancelResult());
            bootstrapper.ExecutePackageBegin += (s, e) => OnUiThread(() =>
            {
                this._progressPage.CurrentlyProcessingPackageName = PackageDisplayName(e.PackageId);
                e.Result = CancelResult();
            });
            bootstrapper.ExecuteProgress += (s, e) => OnUiThread(() =>
            {
                this._progressPage.ProgressValue = e.ProgressPercentage;
                this._progressPage.ProgressOverall = e.OverallPercentage;
                e.Result = CancelResult();
            });
            bootstrapper.Error += (s, e) => OnUiThread(() => this._errorMessage = e.ErrorMessage);
            bootstrapper.ApplyComplete += (s, e) => OnUiThread(() => ApplyComplete(e.Status, e.Restart));
            // A restart chosen on the restart page is done by the engine once the application shuts down.
            bootstrapper.Shutdown += (s, e) =>
            {
                if (this._restartNow) e.Result = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Restart;
            };
            InstallerCommands.CancelRequested += OnCancelRequested;
        }

        /// <summary>
        /// Raised when the installer has finished and its window should close.
        /// </summary>
        public event EventHandler CloseRequested;

        public ViewModelBase CurrentPage
        {
            get
            {
                return this._currentPage;
            }
            private set
            {
                if (this._currentPage != value)
                {
                    this._currentPage = value;
                    this.OnPropertyChanged("CurrentPage");
                }
            }
        }

        /// <summary>
        /// What the engine is told when the installer quits; a user exit until something is applied.
        /// </summary>
        public ActionResult Result { get; private set; }

        /// <summary>
        /// The main window's handle, the parent of the engine's elevation prompt during apply.
        /// </summary>
        public IntPtr WindowHandle { get; set; }

        /// <summary>
        /// Asks the user for a folder, starting at the given one; null when the user cancels.
        /// </summary>
        public Func<string, string> ChooseFolder { get; set; }

        private void DetectRelatedBundle(DetectRelatedBundleEventArgs e)
        {
            var bundle = this._bundleData.BundleProperties;
            bundle.ExistingVersion = e.Version;
            bundle.ActionToBeAppliedToExistingBundle = e.Operation;
            bundle.ExistingBundleProductCode = new Guid(e.ProductCode);
        }

        private void DetectComplete(int status)
        {
            if (status < 0)
            {
                this.Result = ActionResult.Failure;
                WriteStatus(CurrentStatus.Error, status);
                Close();
                return;
            }
            // Without the full user interface the action from the command line is carried out at once.
            if (this._bootstrapper.Command.Display != Display.Full)
            {
                WriteStatus(CurrentStatus.Starting);
                Plan(this._bootstrapper.Command.Action);
                return;
            }
            InstallerCommands.CanCancel = true;
            if (this._installed)
            {
                this.CurrentPage = new RepairOptionsPageViewModel
                {
                    RepairCommand = new RelayCommand(o => Plan(LaunchAction.Repair)),
                    UninstallCommand = new RelayCommand(o => Plan(LaunchAction.Uninstall)),
                };
            }
            else
            {
                ShowLicense();
            }
        }

        private void ShowLicense()
        {
            var license = new LicensePageViewModel();
            license.Agree += (s, e) => ShowConfirmation();
            this.CurrentPage = license;
        }

        private void ShowConfirmation()
        {
            var bundle = this._bundleData.BundleProperties;
            var variables = this._bootstrapper.Engine.StringVariables;
            bool upgrade = bundle.ActionToBeAppliedToExistingBundle == RelatedOperation.MajorUpgrade;
            var confirmation = new ConfirmationPageViewModel
            {
                Message = (upgrade ? "Upgrade " : "Install ") + bundle.DisplayName,
                InstallCommandText = upgrade ? "Upgrade" : "Install",
                InstallCommand = new RelayCommand(o => Plan(LaunchAction.Install)),
                BackCommand = new RelayCommand(o => ShowLicense()),
                IsInstallFolderVisible = variables.Contains(InstallFolderVariable),
            };
            if (confirmation.IsInstallFolderVisible)
            {
                confirmation.InstallFolder = this._bootstrapper.Engine.FormatString(variables[InstallFolderVariable]);
                confirmation.ChangeInstallFolderCommand = new RelayCommand(o =>
                {
                    string folder = this.ChooseFolder(confirmation.InstallFolder);
                    if (folder != null)
                    {
                        variables[InstallFolderVariable] = folder;
                        confirmation.InstallFolder = folder;
                    }
                });
            }
            this.CurrentPage = confirmation;
        }

        private void Plan(LaunchAction action)
        {
            this.CurrentPage = new ThinkingPageViewModel();
            this._bootstrapper.Engine.Plan(action);
        }

        private void PlanComplete(int status)
        {
            if (status < 0)
            {
                this.Result = ActionResult.Failure;
                WriteStatus(CurrentStatus.Error, status);
                Close();
                return;
            }
            this._bootstrapper.Engine.Apply(this.WindowHandle);
        }

        private void ApplyBegin()
        {
            this._applying = true;
            this._progressPage = new ProgressPageViewModel();
            this.CurrentPage = this._progressPage;
            WriteStatus(CurrentStatus.InProgress);
        }

        private void ApplyComplete(int status, ApplyRestart restart)
        {
            this._applying = false;
            if (status < 0)
            {
                this.Result = this._cancelRequested ? ActionResult.UserExit : ActionResult.Failure;
                WriteStatus(this._cancelRequested ? CurrentStatus.UserCanceled : CurrentStatus.Error, status);
                Close();
                return;
            }
            this.Result = ActionResult.Success;
            WriteStatus(restart == ApplyRestart.RestartRequired ? CurrentStatus.SuccessRebootRequired : CurrentStatus.Success);
            if (StringVariable(RunAfterVariable) == "1")
                Process.Start(Path.Combine(this._bootstrapper.Engine.FormatString(StringVariable(InstallFolderVariable)), LauncherFileName));
            if (this._bootstrapper.Command.Display != Display.Full)
            {
                Close();
            }
            else if (restart == ApplyRestart.RestartRequired)
            {
                InstallerCommands.CanCancel = false;
                this.CurrentPage = new RestartPromptPageViewModel
                {
                    RestartNowCommand = new RelayCommand(o =>
                    {
                        this._restartNow = true;
                        Close();
                    }),
                    RestartLaterCommand = new RelayCommand(o => Close()),
                };
            }
            else
            {
                // Cancel stays available: on the last page it closes the window.
                this.CurrentPage = new InstallationCompletePageViewModel();
            }
        }

        private void OnCancelRequested(object sender, EventArgs e)
        {
            // While applying, the engine is told to cancel at its next progress event and rolls back.
            if (this._applying)
            {
                this._cancelRequested = true;
                InstallerCommands.CanCancel = false;
            }
            else
            {
                Close();
            }
        }

        private Result CancelResult()
        {
            return this._cancelRequested ? Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Cancel : Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.None;
        }

        private string PackageDisplayName(string packageId)
        {
            var package = this._bundleData.Packages.FirstOrDefault(p => p.Id == packageId);
            return package != null ? package.DisplayName : packageId;
        }

        /// <summary>
        /// The value of a bundle variable, or null when it is not set.
        /// </summary>
        private string StringVariable(string name)
        {
            var variables = this._bootstrapper.Engine.StringVariables;
            return variables.Contains(name) ? variables[name] : null;
        }

        private void WaitForProcesses()
        {
            foreach (string pid in (StringVariable(WaitForPidsVariable) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                try
                {
                    Process.GetProcessById(int.Parse(pid)).WaitForExit();
                }
                catch (ArgumentException)
                {
                    // The process has already exited.
                }
            }
        }

        /// <summary>
        /// Writes the update's state, with this bundle's version, to the file named by XMLSTATUSFILE
        /// when it is set. A failure carries the engine's last error message, else the HRESULT's.
        /// </summary>
        private void WriteStatus(CurrentStatus currentStatus, int status = 0)
        {
            string path = StringVariable(StatusFileVariable);
            if (path != null)
            {
                string error = status < 0 ? this._errorMessage ?? Marshal.GetExceptionForHR(status).Message : null;
                new UpdateStatus(this._bootstrapper.Engine.VersionVariables["WixBundleVersion"], currentStatus, error).Save(path);
            }
        }

        private void Close()
        {
            InstallerCommands.CancelRequested -= OnCancelRequested;
            var handler = this.CloseRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnUiThread(Action action)
        {
            if (this._uiContext == null)
                action();
            else
                this._uiContext.Send(o => action(), null);
        }
    }
}
