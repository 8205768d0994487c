namespace SelnoVel.Stars.CometUI
{
    /// <summary>Base of the view models of dialogs: the caller sets the window title.</summary>
    public abstract class DialogViewModel : ViewModelBase
    {
        private string _dialogTitle;

        public string DialogTitle
        {
            get { return _dialogTitle; }
            set
            {
                if (value == _dialogTitle) return;
                _dialogTitle = value;
                OnPropertyChanged(nameof(DialogTitle));
            }
        }
    }
}
