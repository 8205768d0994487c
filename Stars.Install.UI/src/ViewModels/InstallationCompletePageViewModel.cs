/*
 * Empty view model that gives the completion page a ViewModelBase data context.
 */
namespace Stars.Install.UI.ViewModels
{
    public class InstallationCompletePageViewModel : ViewModelBase
    {
        
    }
}
