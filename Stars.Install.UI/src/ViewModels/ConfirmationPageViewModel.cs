/*
 * Backs the confirmation page with bindable text, flags and commands that other code assigns. Each
 * setter compares the new value against the stored field and raises PropertyChanged only on a real
 * change, so assigning the same value again causes no UI update. The three command setters also
 * call CommandManager.InvalidateRequerySuggested so WPF asks each bound command for CanExecute
 * again once a new one is swapped in; without it a bound button could keep the old command's
 * enabled state until the next input event.
 */
using System.Windows.Input;

namespace Stars.Install.UI.ViewModels
{
    public class ConfirmationPageViewModel : ViewModelBase
    {
        private string _message;
        /// <summary>
        /// RequiresElevation is only stored and announced here; nothing in this class acts on it.
        /// </summary>
        private bool _requiresElevation;
        private ICommand _installCommand;
        private ICommand _backCommand;
        private string _installCommandText;
        private string _installFolder;
        private bool _isInstallFolderVisible;
        private ICommand _changeInstallFolderCommand;

        public string Message
        {
            get
            {
                return this._message;
            }
            set
            {
                // Strings compare by value, so assigning an equal string built elsewhere raises no
                // event.
                if (this._message != value)
                {
                    this._message = value;
                    // The name passed must match the property name exactly; ViewModelBase checks
                    // this in debug builds and throws InvalidOperationException on a mismatch.
                    this.OnPropertyChanged("Message");
                }
            }
        }

        public bool RequiresElevation
        {
            get
            {
                return this._requiresElevation;
            }
            set
            {
                if (this._requiresElevation != value)
                {
                    this._requiresElevation = value;
                    this.OnPropertyChanged("RequiresElevation");
                }
            }
        }

        public ICommand InstallCommand
        {
            get
            {
                return this._installCommand;
            }
            set
            {
                // ICommand values compare by reference, so a different instance raises the event
                // even if it behaves the same.
                if (this._installCommand != value)
                {
                    this._installCommand = value;
                    this.OnPropertyChanged("InstallCommand");
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        public ICommand BackCommand
        {
            get
            {
                return this._backCommand;
            }
            set
            {
                if (this._backCommand != value)
                {
                    this._backCommand = value;
                    this.OnPropertyChanged("BackCommand");
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        public string InstallCommandText
        {
            get
            {
                return this._installCommandText;
            }
            set
            {
                if (this._installCommandText != value)
                {
                    this._installCommandText = value;
                    this.OnPropertyChanged("InstallCommandText");
                }
            }
        }

        /// <summary>
        /// InstallFolder is plain text with no path checks. IsInstallFolderVisible and
        /// ChangeInstallFolderCommand are set separately, so showing the folder does not by itself
        /// supply a command.
        /// </summary>
        public string InstallFolder
        {
            get
            {
                return this._installFolder;
            }
            set
            {
                if (this._installFolder != value)
                {
                    this._installFolder = value;
                    this.OnPropertyChanged("InstallFolder");
                }
            }
        }

        public bool IsInstallFolderVisible
        {
            get
            {
                return this._isInstallFolderVisible;
            }
            set
            {
                if (this._isInstallFolderVisible != value)
                {
                    this._isInstallFolderVisible = value;
                    this.OnPropertyChanged("IsInstallFolderVisible");
                }
            }
        }

        public ICommand ChangeInstallFolderCommand
        {
            get
            {
                return this._changeInstallFolderCommand;
            }
            set
            {
                if (this._changeInstallFolderCommand != value)
                {
                    this._changeInstallFolderCommand = value;
                    this.OnPropertyChanged("ChangeInstallFolderCommand");
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }
    }
}
