/*
 * Manages an ordered list of fee rules in an editor. SetFeeRuleCollection wraps incoming FeeRule
 * objects in FeeRuleViewModel items. The commands add rules, edit them through the rules wizard,
 * copy, delete and reorder them, and GetFeeRuleCollection returns the FeeRule objects in the
 * current order. Each command is enabled only while IsEditingEnabled is true, and all except
 * NewRuleCommand also need a selection. Each completed change sets HasChanges. One
 * RuleCreationOptions instance, set through the CanUse properties, is shared by every wizard this
 * class opens.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.CometUI.FeeRules.DataInterfaces;
using SelnoVel.Stars.CometUI.FeeRules.Models;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class ManageFeeRulesControlViewModel : ViewModelBase
    {
        /// <summary>
        /// Data providers and controller are passed unchanged to each FeeRuleViewModel and
        /// RulesWizardViewModel created here.
        /// </summary>
        private readonly ICollectionDataProvider<Country> _countryDataProvider;
        private readonly ICollectionDataProvider<Agent> _agentDataProvider;
        private readonly FeeRuleWindowController _controller;
        private readonly ICollectionDataProvider<VisaType> _visaTypeDataProvider;

        private bool _isEditingEnabled;
        /// <summary>
        /// Commands are created lazily on first access through their properties and then reused.
        /// </summary>
        private RelayCommand _newRuleCommand;
        private RelayCommand _changeRuleCommand;
        /// <summary>
        /// Starts empty so the list exists before SetFeeRuleCollection runs.
        /// </summary>
        private ObservableCollection<FeeRuleViewModel> _feeRuleViewModels = new ObservableCollection<FeeRuleViewModel>();
        private FeeRuleViewModel _selectedFeeRuleViewModel;
        private RelayCommand _copyRuleCommand;
        private RelayCommand _deleteRuleCommand;
        private RelayCommand _moveUpCommand;
        private RelayCommand _moveDownCommand;
        /// <summary>
        /// Shared by reference with every wizard, so CanUse changes apply to wizards opened
        /// afterwards.
        /// </summary>
        private readonly RuleCreationOptions _ruleCreationOptions = new RuleCreationOptions();

        public ManageFeeRulesControlViewModel(ICollectionDataProvider<Country> countryDataProvider, ICollectionDataProvider<Agent> agentDataProvider, FeeRuleWindowController controller, ICollectionDataProvider<VisaType> visaTypeDataProvider)
        {
            _countryDataProvider = countryDataProvider;
            _agentDataProvider = agentDataProvider;
            _controller = controller;
            _visaTypeDataProvider = visaTypeDataProvider;
        }

        /// <summary>
        /// Forwards to the shared options without raising PropertyChanged.
        /// </summary>
        public bool CanUsePerWeekOptions
        {
            get { return _ruleCreationOptions.CanUsePerWeekOptions; }
            set { _ruleCreationOptions.CanUsePerWeekOptions = value; }
        }

        public bool CanUsePerModuleOptions
        {
            get { return _ruleCreationOptions.CanUsePerModuleOptions; }
            set { _ruleCreationOptions.CanUsePerModuleOptions = value; }
        }

        public bool CanUseCourseOptions
        {
            get { return _ruleCreationOptions.CanUseCourseOptions; }
            set { _ruleCreationOptions.CanUseCourseOptions = value; }
        }

        public bool CanUseTotalUnitPriceOptions
        {
            get { return _ruleCreationOptions.CanUseTotalUnitPriceOptions; }
            set { _ruleCreationOptions.CanUseTotalUnitPriceOptions = value; }
        }

        public bool CanUseQtyOptions
        {
            get { return _ruleCreationOptions.CanUseQtyOptions; }
            set { _ruleCreationOptions.CanUseQtyOptions = value; }
        }

        /// <summary>
        /// Set to true by the commands after a completed change; nothing here resets it.
        /// </summary>
        public bool HasChanges { get; private set; }

        public ObservableCollection<FeeRuleViewModel> FeeRuleViewModels
        {
            get { return _feeRuleViewModels; }
            private set
            {
                // Moves the CollectionChanged handler from the old list to the new one, so only
                // the current list refreshes the move commands.
                if (Equals(value, _feeRuleViewModels)) return;
                if (_feeRuleViewModels != null)
                    _feeRuleViewModels.CollectionChanged -= FeeRuleViewModelsOnCollectionChanged;
                if (value != null)
                    value.CollectionChanged += FeeRuleViewModelsOnCollectionChanged;
                _feeRuleViewModels = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Any insert, removal or move can change which item is first or last, so both move
        /// commands re-evaluate.
        /// </summary>
        void FeeRuleViewModelsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            MoveUpCommand.RaiseCanExecuteChanged();
            MoveDownCommand.RaiseCanExecuteChanged();
       }

        public bool IsEditingEnabled
        {
            get { return _isEditingEnabled; }
            set
            {
                if (value.Equals(_isEditingEnabled)) return;
                _isEditingEnabled = value;
                OnPropertyChanged("IsEditingEnabled");
                // IsEditingDisabled is derived from the same field, so it is announced here too.
                OnPropertyChanged("IsEditingDisabled");
                // Every command's CanExecute checks IsEditingEnabled, so all six are refreshed.
                NewRuleCommand.RaiseCanExecuteChanged();
                CopyRuleCommand.RaiseCanExecuteChanged();
                ChangeRuleCommand.RaiseCanExecuteChanged();
                DeleteRuleCommand.RaiseCanExecuteChanged();
                MoveDownCommand.RaiseCanExecuteChanged();
                MoveUpCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsEditingDisabled
        {
            get { return !_isEditingEnabled; }
        }

        public RelayCommand NewRuleCommand
        {
            get
            {
                // The ?? builds the command once; later reads return the same instance, so
                // RaiseCanExecuteChanged reaches the object the view is bound to.
                return _newRuleCommand ?? (_newRuleCommand = new RelayCommand(
                    o =>
                    {
                        // The wizard edits a view model over a new FeeRule. It is added at the top
                        // only when the wizard returns true, and dropped otherwise.
                        var feeRule = new FeeRule();
                        var feeRuleViewModel = new FeeRuleViewModel(_controller, feeRule, _countryDataProvider, _agentDataProvider, _visaTypeDataProvider);
                        var viewModel = new RulesWizardViewModel(_controller, feeRuleViewModel, _ruleCreationOptions, _countryDataProvider, _agentDataProvider, _visaTypeDataProvider);
                        // Blocks until the wizard closes; only an explicit true counts, and null
                        // and false both leave the list as it was.
                        var dialogResult = _controller.ShowRulesWizardDialog(viewModel);
                        if (dialogResult == true)
                        {
                            FeeRuleViewModels.Insert(0, feeRuleViewModel);
                            HasChanges = true;
                        }
                    },
                    o => IsEditingEnabled));
            }
        }

        public RelayCommand ChangeRuleCommand
        {
            get
            {
                return _changeRuleCommand ?? (_changeRuleCommand = new RelayCommand(
                o =>
                {
                    // Guard repeats the CanExecute test for callers that execute without checking
                    // it.
                    if (SelectedFeeRuleViewModel == null) return;

                    // The wizard receives the selected view model itself; a true result marks the
                    // list changed.
                    var viewModel = new RulesWizardViewModel(_controller, SelectedFeeRuleViewModel, _ruleCreationOptions, _countryDataProvider, _agentDataProvider, _visaTypeDataProvider);
                    var dialogResult = _controller.ShowRulesWizardDialog(viewModel);

                    if (dialogResult == true)
                        HasChanges = true;
                },
                    o => IsEditingEnabled && SelectedFeeRuleViewModel != null));
            }
        }

        public RelayCommand CopyRuleCommand
        {
            get
            {
                return _copyRuleCommand ?? (_copyRuleCommand = new RelayCommand(
                    o =>
                    {
                        if (SelectedFeeRuleViewModel == null) return;

                        // The copy goes straight to the top of the list without the wizard. It is
                        // renamed, so "Term fee" becomes "Copy of Term fee", and its IsEnabled is
                        // set to false.
                        var feeRule = (FeeRule) SelectedFeeRuleViewModel.FeeRule.Clone();
                        feeRule.Name = $"Copy of {feeRule.Name}";
                        feeRule.IsEnabled = false;

                        var feeRuleViewModel = new FeeRuleViewModel(_controller, feeRule, _countryDataProvider, _agentDataProvider, _visaTypeDataProvider);
                        FeeRuleViewModels.Insert(0, feeRuleViewModel);
                        HasChanges = true;
                    },
                    o => IsEditingEnabled && SelectedFeeRuleViewModel != null));
            }
        }

        public RelayCommand DeleteRuleCommand
        {
            get
            {
                return _deleteRuleCommand ?? (_deleteRuleCommand = new RelayCommand(
                    o =>
                    {
                        if (SelectedFeeRuleViewModel == null) return;

                        var result = _controller.ShowMessageBox(
                            $"Delete rule \"{SelectedFeeRuleViewModel.Name}\"?",
                            "Delete Rule",
                            MessageBoxButton.YesNo,
                            MessageBoxImage.Warning);

                        // Any answer other than Yes leaves the list untouched.
                        if (result != MessageBoxResult.Yes) return;

                        // Removal fires CollectionChanged, which refreshes the move commands for
                        // the new neighbours.
                        FeeRuleViewModels.Remove(SelectedFeeRuleViewModel);
                        HasChanges = true;
                    },
                    o => IsEditingEnabled && SelectedFeeRuleViewModel != null));
            }
        }

        public RelayCommand MoveDownCommand
        {
            get
            {
                return _moveDownCommand ?? (_moveDownCommand = new RelayCommand(
                    o =>
                    {
                        if (SelectedFeeRuleViewModel == null) return;
                        // Example: in a list of 5, index 2 moves to 3, while the last index, 4,
                        // returns without moving.
                        var index = FeeRuleViewModels.IndexOf(SelectedFeeRuleViewModel);
                        if (index == FeeRuleViewModels.Count - 1) return;

                        FeeRuleViewModels.Move(index, index + 1);

                        // CanExecute depends on the index, so it is refreshed after the move.
                        MoveDownCommand.RaiseCanExecuteChanged();
                        HasChanges = true;
                    },
                    o => IsEditingEnabled && SelectedFeeRuleViewModel != null && FeeRuleViewModels.IndexOf(SelectedFeeRuleViewModel) < FeeRuleViewModels.Count - 1));
            }
        }

        public RelayCommand MoveUpCommand
        {
            get
            {
                return _moveUpCommand ?? (_moveUpCommand = new RelayCommand(
                    o =>
                    {
                        if (SelectedFeeRuleViewModel == null) return;

                        var index = FeeRuleViewModels.IndexOf(SelectedFeeRuleViewModel);
                        // The top item cannot move up; from index 3 the item goes to 2.
                        if (index == 0) return;
                        
                        FeeRuleViewModels.Move(index, index - 1);

                        MoveUpCommand.RaiseCanExecuteChanged();
                        HasChanges = true;
                    },
                    o => IsEditingEnabled && SelectedFeeRuleViewModel != null && FeeRuleViewModels.IndexOf(SelectedFeeRuleViewModel) > 0));
            }
        }

        public FeeRuleViewModel SelectedFeeRuleViewModel
        {
            get { return _selectedFeeRuleViewModel; }
            set
            {
                if (Equals(value, _selectedFeeRuleViewModel)) return;
                _selectedFeeRuleViewModel = value;
                OnPropertyChanged();
                // Selection drives every command except NewRuleCommand, so those five are
                // refreshed.
                CopyRuleCommand.RaiseCanExecuteChanged();
                ChangeRuleCommand.RaiseCanExecuteChanged();
                DeleteRuleCommand.RaiseCanExecuteChanged();
                MoveDownCommand.RaiseCanExecuteChanged();
                MoveUpCommand.RaiseCanExecuteChanged();
            }
        }

        public FeeRuleCollection GetFeeRuleCollection()
        {
            // The returned collection follows the on-screen order, so the move commands change
            // rule order in the result.
            return new FeeRuleCollection(FeeRuleViewModels.Select(x => x.FeeRule));
        }

        public void SetFeeRuleCollection(IEnumerable<FeeRule> collection)
        {
            // null becomes an empty list; assigning through the property hooks the collection
            // handler and notifies the view.
            if (collection == null)
            {
                FeeRuleViewModels = new ObservableCollection<FeeRuleViewModel>();
            }
            else
            {
                // Each FeeRule gets a fresh view model sharing this instance's controller and
                // providers.
                FeeRuleViewModels = new ObservableCollection<FeeRuleViewModel>(collection.Select(x => new FeeRuleViewModel(_controller, x, _countryDataProvider, _agentDataProvider, _visaTypeDataProvider)));
            }
        }

        /// <summary>
        /// Must match the case label in GetValidationError exactly.
        /// </summary>
        private readonly string[] _validatedPropertyNames = {"FeeRuleViewModels"};

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "FeeRuleViewModels":
                    // Fails when any rule reports invalid; an empty list passes because Any
                    // returns false.
                    return FeeRuleViewModels.Any(x => x.IsValid == false) ? "One or more fee rules are not valid" : null;
            }
            return null;
        }
    }
}
