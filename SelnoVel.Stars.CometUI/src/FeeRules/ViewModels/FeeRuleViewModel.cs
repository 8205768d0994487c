/*
 * Wraps a FeeRule for editing, writing Name and IsEnabled straight through to the business object
 * and checking that the name is not blank. It also hands out a RuleDescriptionViewModel, built
 * lazily from the rule's criteria and actions. That instance is thrown away whenever any property
 * of the attached RuleCreationOptions changes, so the next read builds a fresh one from the
 * current rule.
 */
using System;
using System.ComponentModel;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.CometUI.FeeRules.DataInterfaces;
using SelnoVel.Stars.CometUI.FeeRules.Models;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class FeeRuleViewModel : ViewModelBase
    {
        private readonly FeeRuleWindowController _controller;
        private readonly FeeRule _feeRule;
        private readonly ICollectionDataProvider<Country> _countryDataProvider;
        private RuleDescriptionViewModel _ruleDescriptionViewModel;
        private RuleCreationOptions _ruleCreationOptions;
        private readonly ICollectionDataProvider<Agent> _agentDataProvider;
        private readonly ICollectionDataProvider<VisaType> _visaTypeDataProvider;
        private readonly string[] _validatedPropertyNames = { nameof(Name) };

        public FeeRuleViewModel(FeeRuleWindowController controller, FeeRule feeRule, 
            ICollectionDataProvider<Country> countryDataProvider, ICollectionDataProvider<Agent> agentDataProvider,
            ICollectionDataProvider<VisaType> visaTypeDataProvider)
        {
            // Only the rule is checked for null; the controller is first used when the description
            // view model is built.
            if (feeRule == null) throw new ArgumentNullException(nameof(feeRule));
            _controller = controller;
            _feeRule = feeRule;
            _countryDataProvider = countryDataProvider;
            _agentDataProvider = agentDataProvider;
            _visaTypeDataProvider = visaTypeDataProvider;
        }

        public FeeRule FeeRule => _feeRule;

        public string Name
        {
            get { return _feeRule.Name; }
            set
            {
                // Skips the write and the notification when the name is unchanged.
                if (value.Equals(_feeRule.Name)) return;
                _feeRule.Name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public bool IsEnabled
        {
            get { return _feeRule.IsEnabled; }
            set
            {
                if (value == _feeRule.IsEnabled) return;
                _feeRule.IsEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public RuleDescriptionViewModel RuleDescriptionViewModel
        {
            get
            {
                // Built on the first read, and rebuilt on the first read after
                // ResetRuleDescriptionViewModel clears it.
                if (_ruleDescriptionViewModel == null)
                    CreateRuleDescriptionViewModel();
                return _ruleDescriptionViewModel;
            }
        }

        private void CreateRuleDescriptionViewModel()
        {
            // The canEdit argument is left at its default of false, so a description built here
            // starts read-only.
            _ruleDescriptionViewModel = new RuleDescriptionViewModel(_controller.EditorProvider, this, _countryDataProvider, _agentDataProvider, _visaTypeDataProvider);
        }

        public RuleCreationOptions RuleCreationOptions
        {
            get { return _ruleCreationOptions; }
            set
            {
                // Replacing the options moves the change handler from the old object to the new
                // one, so only the current options can trigger a reset. Assigning the options does
                // not itself reset the description.
                if (Equals(value, _ruleCreationOptions)) return;
                if (_ruleCreationOptions != null)
                    _ruleCreationOptions.PropertyChanged -= RuleCreationOptionsOnPropertyChanged;
                if (value != null)
                    value.PropertyChanged += RuleCreationOptionsOnPropertyChanged;
                _ruleCreationOptions = value;
                OnPropertyChanged(nameof(RuleCreationOptions));
            }
        }

        private void RuleCreationOptionsOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Any option change discards the current description, whatever the property name.
            ResetRuleDescriptionViewModel();
        }

        public void ResetRuleDescriptionViewModel()
        {
            // Clearing the field and announcing the property makes bound views call the getter
            // again, which rebuilds the description.
            _ruleDescriptionViewModel = null;
            OnPropertyChanged(nameof(RuleDescriptionViewModel));
        }

        protected override string[] ValidatedPropertyNames => _validatedPropertyNames;

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Name):
                    // Null, empty and whitespace-only names are all rejected.
                    return string.IsNullOrWhiteSpace(Name) 
                        ? "You must specify a name" : null;
            }

            return null;
        }
    }
}
