/*
 * Exposes the license text and an agree command. The command is created on first read and reused,
 * and executing it simply raises the Agree event for whoever subscribed.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace Stars.Install.UI.ViewModels
{
    public class LicensePageViewModel : ViewModelBase
    {
        private ICommand _agreeCommand;

        public event EventHandler Agree;

        public ICommand AgreeCommand
        {
            get
            {
                if (_agreeCommand == null)
                {
                    _agreeCommand = new RelayCommand(o => this.OnAgree(EventArgs.Empty));
                }
                return _agreeCommand;
            }
        }

        public Stream GetLicenseStream()
        {
            // Reads License.rtf as an application resource through a relative URI; the caller owns
            // the returned stream and must dispose it.
            return System.Windows.Application.GetResourceStream(new System.Uri("/License.rtf", System.UriKind.Relative)).Stream;
        }

        protected virtual void OnAgree(EventArgs e)
        {
            var handler = Agree;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
