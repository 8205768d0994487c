/*
 * Carries the restart-now and restart-later commands the prompt page binds to; other code supplies
 * both. A new instance raises PropertyChanged and then prompts WPF to query CanExecute again for
 * every bound command.
 */
using System.Windows.Input;

namespace Stars.Install.UI.ViewModels
{
    public class RestartPromptPageViewModel : ViewModelBase
    {
        private ICommand _restartNowCommand;
        private ICommand _restartLaterCommand;

        public ICommand RestartNowCommand
        {
            get
            {
                return this._restartNowCommand;
            }
            set
            {
                // Reference comparison: assigning the same instance again raises nothing and
                // triggers no requery.
                if (this._restartNowCommand != value)
                {
                    this._restartNowCommand = value;
                    this.OnPropertyChanged("RestartNowCommand");
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        public ICommand RestartLaterCommand
        {
            get
            {
                return this._restartLaterCommand;
            }
            set
            {
                if (this._restartLaterCommand != value)
                {
                    this._restartLaterCommand = value;
                    this.OnPropertyChanged("RestartLaterCommand");
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }
    }
}
