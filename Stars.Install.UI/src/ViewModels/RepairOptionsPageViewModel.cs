/*
 * Carries the repair and uninstall commands the options page binds to; other code supplies both.
 * Each setter raises PropertyChanged only when a different command instance arrives, then calls
 * CommandManager.InvalidateRequerySuggested so WPF queries CanExecute on the new command rather
 * than keeping the old enabled state.
 */
using System.Windows.Input;

namespace Stars.Install.UI.ViewModels
{
    public class RepairOptionsPageViewModel : ViewModelBase
    {
        private ICommand _repairCommand;
        private ICommand _uninstallCommand;

        public ICommand RepairCommand
        {
            get
            {
                return this._repairCommand;
            }
            set
            {
                if (this._repairCommand != value)
                {
                    this._repairCommand = value;
                    this.OnPropertyChanged("RepairCommand");
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        public ICommand UninstallCommand
        {
            get
            {
                return this._uninstallCommand;
            }
            set
            {
                if (this._uninstallCommand != value)
                {
                    this._uninstallCommand = value;
                    this.OnPropertyChanged("UninstallCommand");
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }
    }
}
