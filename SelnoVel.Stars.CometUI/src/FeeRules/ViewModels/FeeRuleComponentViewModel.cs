/*
 * Shared base for fee rule view models. It holds the rule's display text and an edit command that
 * opens an editor and rolls back on cancel. The command gets an editor for this view model from
 * the provider, calls SaveState before showing it, and calls RestoreSavedState unless the dialog
 * returns true, so subclasses must implement those two methods as a matching pair. CanEdit
 * controls whether the command can run and refreshes its enabled state when it changes.
 */
using SelnoVel.Stars.CometUI.FeeRules.Models;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public abstract class FeeRuleComponentViewModel : ViewModelBase
    {
        private readonly FeeRuleComponentEditorProvider _editorProvider;
        private bool _canEdit = true;
        private EditableRuleDescription _defaultDescription;
        private EditableRuleDescription _description;
        private RelayCommand _editCommand;

        protected FeeRuleComponentViewModel(FeeRuleComponentEditorProvider editorProvider)
        {
            _editorProvider = editorProvider;
        }

        public bool CanEdit
        {
            get { return _canEdit; }
            set
            {
                if (value.Equals(_canEdit)) return;
                _canEdit = value;
                OnPropertyChanged("CanEdit");
                // Reading EditCommand here creates the command if it does not exist yet, so the
                // notification always has a target.
                EditCommand.RaiseCanExecuteChanged();
            }
        }

        public EditableRuleDescription DefaultDescription
        {
            get { return _defaultDescription; }
            protected set
            {
                if (Equals(value, _defaultDescription)) return;
                _defaultDescription = value;
                OnPropertyChanged("DefaultDescription");
            }
        }

        public EditableRuleDescription Description
        {
            get { return _description; }
            protected set
            {
                if (Equals(value, _description)) return;
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        public abstract void Reset();
        public abstract void SaveState();
        public abstract void RestoreSavedState();

        public RelayCommand EditCommand
        {
            get
            {
                // The command is created lazily once and reused, and its availability is read from
                // CanEdit each time it is queried.
                if (_editCommand == null)
                    _editCommand = new RelayCommand(o =>
                    {
                        var editor = _editorProvider.GetFeeRuleItemEditorForViewModel(this);
                        // If no editor exists for this view model, the click does nothing and no
                        // state is saved.
                        if (editor == null) return;
                        SaveState();

                        // If user clicks cancel in the child window, restore the previous state
                        var dialogResult = editor.ShowDialog();

                        // Any result other than true rolls back to the state saved just before the
                        // dialog opened.
                        if (dialogResult != true)
                            RestoreSavedState();
                    }, o => CanEdit);
                return _editCommand;
            }
        }
    }
}
