using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Xml.Serialization;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Stars.Install.UI;
using Stars.Install.UI.Models;
using Stars.Install.UI.ViewModels;
using Stars.Install.UI.Views;

[assembly: BootstrapperApplication(typeof(StarsBootstrapperApplication))]

namespace Stars.Install.UI;

/// <summary>
/// The entry point the Burn engine loads: BootstrapperCore.config names this assembly and the
/// attribute above names this class. Run shows the main window (full or passive user interface),
/// hands the engine's events to <see cref="MainWindowViewModel"/> and shows each page it asks for.
/// </summary>
public class StarsBootstrapperApplication : BootstrapperApplication
{
    /// <summary>
    /// Burn writes the bundle's data beside the bootstrapper application's files.
    /// </summary>
    private const string BundleDataFileName = "BootstrapperApplicationData.xml";

    protected override void Run()
    {
        // The Burn host has no entry assembly, so pack URIs such as the licence's "/License.rtf"
        // are resolved in this assembly.
        Application.ResourceAssembly = typeof(StarsBootstrapperApplication).Assembly;
        var dispatcher = Dispatcher.CurrentDispatcher;
        SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(dispatcher));

        var viewModel = new MainWindowViewModel(this, LoadBundleData());
        if (this.Command.Display == Display.Full || this.Command.Display == Display.Passive)
        {
            var window = new MainWindow(viewModel);
            viewModel.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "CurrentPage")
                    window.PageFrame.Navigate(CreatePage(viewModel.CurrentPage));
            };
            viewModel.ChooseFolder = ChooseFolder;
            viewModel.CloseRequested += (s, e) => window.Close();
            window.Closed += (s, e) => dispatcher.InvokeShutdown();
            window.Show();
            viewModel.WindowHandle = new WindowInteropHelper(window).Handle;
        }
        else
        {
            viewModel.CloseRequested += (s, e) => dispatcher.InvokeShutdown();
        }

        this.Engine.CloseSplashScreen();
        this.Engine.Detect();
        Dispatcher.Run();
        this.Engine.Quit(viewModel.Result);
    }

    private static BootstrapperApplicationData LoadBundleData()
    {
        string folder = Path.GetDirectoryName(typeof(StarsBootstrapperApplication).Assembly.Location);
        using (var stream = File.OpenRead(Path.Combine(folder, BundleDataFileName)))
        {
            return (BootstrapperApplicationData)new XmlSerializer(typeof(BootstrapperApplicationData)).Deserialize(stream);
        }
    }

    private static Page CreatePage(ViewModelBase page)
    {
        switch (page)
        {
            case LicensePageViewModel license: return new LicensePage(license);
            case ConfirmationPageViewModel confirmation: return new ConfirmationPage(confirmation);
            case RepairOptionsPageViewModel repairOptions: return new RepairOptionsPage(repairOptions);
            case ProgressPageViewModel progress: return new ProgressPage(progress);
            case RestartPromptPageViewModel restartPrompt: return new RestartPromptPage(restartPrompt);
            case InstallationCompletePageViewModel complete: return new InstallationCompletePage(complete);
            default: return new ThinkingPage((ThinkingPageViewModel)page);
        }
    }

    private static string ChooseFolder(string folder)
    {
        using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = folder })
        {
            return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dialog.SelectedPath : null;
        }
    }
}
