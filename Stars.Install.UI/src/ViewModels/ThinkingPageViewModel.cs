/*
 * Empty view model giving the waiting page a ViewModelBase data context.
 */
namespace Stars.Install.UI.ViewModels
{
    public class ThinkingPageViewModel: ViewModelBase
    {
    }
}
