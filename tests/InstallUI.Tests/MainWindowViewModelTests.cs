/*
 * Runs the installer UI's view model with no Burn process. Start builds the Command the engine
 * would pass, has BootstrapperApplicationFactory create the application over a FakeBurnEngine, and
 * wires a MainWindowViewModel to it using bundle data parsed from inline XML. Each test then
 * raises the engine callbacks on the bootstrapper in Burn's order (detect, plan, apply, progress,
 * apply complete). It checks the page shown, the engine calls recorded, the view model's Result
 * and whether closing was requested.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SelnoVel.Stars.Update;
using Stars.Install.UI;
using Stars.Install.UI.Models;
using Stars.Install.UI.ViewModels;
using Xunit;

namespace InstallUI.Tests
{
    public class MainWindowViewModelTests
    {
        /// <summary>
        /// xUnit constructs the class for each test, so Calls holds only that test's engine calls.
        /// </summary>
        private readonly FakeBurnEngine _engine = new FakeBurnEngine();
        private IBootstrapperApplication _bootstrapper;
        /// <summary>
        /// Set by the CloseRequested handler and read after the final callback.
        /// </summary>
        private bool _closed;

        /// <summary>
        /// The package's DisplayName is what the progress text shows for the id StarsMsi passed to
        /// OnExecutePackageBegin, giving "Stars Application".
        /// </summary>
        private const string BundleData =
            "<BootstrapperApplicationData xmlns='http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData'>" +
            "<WixBundleProperties DisplayName='Stars' LogPathVariable='WixBundleLog' Id='{5C4D5F8A-7F4E-4A0B-9F61-2B0D6E1C9A11}' />" +
            "<WixPackageProperties Package='StarsMsi' DisplayName='Stars Application' />" +
            "</BootstrapperApplicationData>";

        /// <summary>
        /// What the Burn host and StarsBootstrapperApplication.Run do before detect: the factory
        /// loads the application named by BootstrapperCore.config, then the view model takes the
        /// bundle data and the engine's events.
        /// </summary>
        private MainWindowViewModel Start(Display display, LaunchAction action)
        {
            // Command is a struct with private fields, so it is boxed first. SetValue changes the
            // boxed copy, which the unbox then reads; setting the fields on an unboxed value
            // through reflection would only change a temporary copy.
            object command = new Command();
            typeof(Command).GetField("display", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(command, display);
            typeof(Command).GetField("action", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(command, action);
            var unboxed = (Command)command;
            // No UI dispatcher here: the events are handled on the thread that raises them.
            SynchronizationContext.SetSynchronizationContext(null);
            // Create takes the command by reference, hence the local unboxed copy.
            _bootstrapper = new BootstrapperApplicationFactory().Create(_engine, ref unboxed);
            var data = (BootstrapperApplicationData)new XmlSerializer(typeof(BootstrapperApplicationData)).Deserialize(new StringReader(BundleData));
            var viewModel = new MainWindowViewModel((BootstrapperApplication)_bootstrapper, data);
            viewModel.CloseRequested += (s, e) => _closed = true;
            return viewModel;
        }

        [Fact]
        public void BurnLoadsTheInstallerUiNamedInBootstrapperCoreConfig()
        {
            Start(Display.Full, LaunchAction.Install);
            Assert.IsType<StarsBootstrapperApplication>(_bootstrapper);
        }

        [Fact]
        public void SilentInstallPlansAppliesShowsProgressAndQuitsWithSuccess()
        {
            var viewModel = Start(Display.None, LaunchAction.Install);
            // With Display.None there is no user choice. After detect and plan complete, the
            // engine is expected to receive only Plan Install and then Apply with a zero handle.
            _bootstrapper.OnDetectBegin(false, 1);
            _bootstrapper.OnDetectComplete(0);
            _bootstrapper.OnPlanComplete(0);
            _bootstrapper.OnApplyBegin();
            _bootstrapper.OnExecutePackageBegin("StarsMsi", true);
            // 40 and 20 are the package and overall percentages. The page is expected to show them
            // unchanged, and the callback to answer Result.None so the run goes on.
            var progressResult = _bootstrapper.OnExecuteProgress("StarsMsi", 40, 20);
            var progress = Assert.IsType<ProgressPageViewModel>(viewModel.CurrentPage);
            Assert.Equal("Currently processing Stars Application...", progress.ProgressText);
            Assert.Equal(40, progress.ProgressValue);
            Assert.Equal(20, progress.ProgressOverall);
            Assert.Equal(Result.None, progressResult);

            _bootstrapper.OnApplyComplete(0, ApplyRestart.None);
            // An apply complete with status 0 both requests closing and sets Result to Success.
            Assert.True(_closed);
            Assert.Equal(ActionResult.Success, viewModel.Result);
            Assert.Equal(new[] { "Plan Install", "Apply 0" }, _engine.Calls);
        }

        [Fact]
        public void FailedApplyQuitsWithFailure()
        {
            var viewModel = Start(Display.None, LaunchAction.Uninstall);
            _bootstrapper.OnApplyBegin();
            // There is no detect or plan here. An apply complete with a non-zero status is enough
            // for Failure and closing.
            _bootstrapper.OnApplyComplete(unchecked((int)0x80070643), ApplyRestart.None);
            Assert.True(_closed);
            Assert.Equal(ActionResult.Failure, viewModel.Result);
        }

        /// <summary>
        /// The run UpdateHelper.ExecuteUpdate starts: /passive WAITFORPIDS RUNAFTER=1 AUTOUPDATE=1 XMLSTATUSFILE.
        /// </summary>
        [Theory]
        [InlineData(0, CurrentStatus.Success, null)]
        [InlineData(unchecked((int)0x80070643), CurrentStatus.Error, "Stars Application failed.")]
        public void PassiveUpdateWaitsForTheProgramWritesItsStatusAndStartsItAgain(int applyStatus, CurrentStatus final, string error)
        {
            // A unique temp folder holds the launcher and the status file and is deleted at the
            // end.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "installui-" + Guid.NewGuid().ToString("N"))).FullName;
            string launcher = Path.Combine(folder, "StarsLauncher.exe"), statusFile = Path.Combine(folder, "status.xml");
            // The script marks that it ran by touching the launcher path plus ".started". chmod
            // makes it executable, so this test needs a Unix shell.
            File.WriteAllText(launcher, "#!/bin/sh\ntouch \"$0.started\"\n");
            Process.Start(new ProcessStartInfo("chmod", "+x " + launcher) { UseShellExecute = false }).WaitForExit();
            // A process that exits after about a second supplies the id for WAITFORPIDS.
            var program = Process.Start(new ProcessStartInfo("sleep", "1") { UseShellExecute = false });
            _engine.Variables["WAITFORPIDS"] = program.Id.ToString();
            _engine.Variables["RUNAFTER"] = "1";
            _engine.Variables["XMLSTATUSFILE"] = statusFile;
            _engine.Variables["InstallFolder"] = folder;
            _engine.Variables["WixBundleVersion"] = "2.1.0.0";
            bool exitedBeforeApply = false;
            // Captured when Apply is called, so a true value shows the UI waited for that process
            // to end before applying.
            _engine.Applying = () => exitedBeforeApply = program.HasExited;

            Start(Display.Passive, LaunchAction.Install);
            _bootstrapper.OnDetectComplete(0);
            // The status file is read after each stage: Starting after detect, InProgress once
            // apply begins, then the final status.
            var starting = UpdateStatus.Load(statusFile).CurrentStatus;
            _bootstrapper.OnPlanComplete(0);
            _bootstrapper.OnApplyBegin();
            var inProgress = UpdateStatus.Load(statusFile).CurrentStatus;
            // In the failing case an OnError message comes before apply complete, and the test
            // expects that message as the status Error. The success case sends none and expects a
            // null Error.
            if (error != null)
                _bootstrapper.OnError(ErrorType.WindowsInstaller, "StarsMsi", 1603, error, 0, 0, new string[0], 0);
            _bootstrapper.OnApplyComplete(applyStatus, ApplyRestart.None);

            var status = UpdateStatus.Load(statusFile);
            Assert.True(exitedBeforeApply);
            Assert.Equal(new[] { CurrentStatus.Starting, CurrentStatus.InProgress, final }, new[] { starting, inProgress, status.CurrentStatus });
            // TargetVersion comes from the WixBundleVersion variable, 2.1.0.0.
            Assert.Equal(new System.Version(2, 1, 0, 0), status.TargetVersion.Value);
            Assert.Equal(error, status.Error);
            // The launcher starts asynchronously, so the test polls up to 30 times at 100 ms for
            // its marker. On failure no relaunch is expected, so the marker should still be
            // absent.
            for (int i = 0; i < 30 && !File.Exists(launcher + ".started"); i++) Thread.Sleep(100);
            Assert.Equal(error == null, File.Exists(launcher + ".started"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CancelBeforeApplyClosesAsUserExit()
        {
            var viewModel = Start(Display.Full, LaunchAction.Install);
            _bootstrapper.OnDetectBegin(false, 1);
            // Cancel is executed before any apply, and the view model is expected to request
            // closing with UserExit as its Result.
            InstallerCommands.Cancel.Execute(null);
            Assert.True(_closed);
            Assert.Equal(ActionResult.UserExit, viewModel.Result);
        }
    }
}
