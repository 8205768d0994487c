/*
 * Holds the text and numbers a progress page binds to. Setting the package name also rewrites the
 * read-only ProgressText, so callers never set the status line directly.
 */
using System;

namespace Stars.Install.UI.ViewModels
{
    public class ProgressPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Shown until CurrentlyProcessingPackageName first changes.
        /// </summary>
        private string _progressText = "Initializing...";
        private string _currentlyProcessingPackageName;
        private int _progressValue;
        private int _progressOverall;
        
        public string CurrentlyProcessingPackageName {
            get {
                return this._currentlyProcessingPackageName;
            }
            set {
                if (this._currentlyProcessingPackageName != value) {
                    this._currentlyProcessingPackageName = value;
                    this.OnPropertyChanged("CurrentlyProcessingPackageName");
                    // A null, empty or whitespace name gives the generic configuring message;
                    // otherwise the name is embedded, so "Setup" gives "Currently processing
                    // Setup...".
                    if (String.IsNullOrWhiteSpace(value))
                        this.ProgressText = "Configuring installation...";
                    else
                        this.ProgressText = $"Currently processing {value}...";
                }
            }
        }

        public string ProgressText {
            get {
                return this._progressText;
            }
            // Private so the status text stays in step with the package name.
            private set {
                if (this._progressText != value) {
                    this._progressText = value;
                    this.OnPropertyChanged("ProgressText");
                }
            }
        }

        /// <summary>
        /// ProgressValue and ProgressOverall are stored exactly as given; no range is enforced and
        /// no clamping is done.
        /// </summary>
        public int ProgressValue {
            get {
                return this._progressValue;
            }
            set {
                if (this._progressValue != value) {
                    this._progressValue = value;
                    this.OnPropertyChanged("ProgressValue");
                }
            }
        }

        public int ProgressOverall {
            get {
                return this._progressOverall;
            }
            set {
                if (this._progressOverall != value) {
                    this._progressOverall = value;
                    this.OnPropertyChanged("ProgressOverall");
                }
            }
        }
    }
}
