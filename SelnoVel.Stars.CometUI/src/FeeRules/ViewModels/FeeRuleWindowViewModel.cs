/*
 * Describes a fee rule for display and editing as two lists of child view models: one for the
 * criteria that decide when the rule applies, and one for the actions it performs.
 * RuleCreationOptions is a set of change-notifying flags, all true by default; FeeRuleViewModel
 * watches it for changes. RuleDescriptionViewModel is filled either from an existing FeeRule, by
 * turning each criteria and action into the matching view model type, or from the items selected
 * in a RulesWizardViewModel. Its CanEdit flag is pushed down to every child, and it counts as
 * valid only when every child is valid.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.CometUI.FeeRules.DataInterfaces;
using SelnoVel.Stars.CometUI.FeeRules.Models;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class RuleCreationOptions : INotifyPropertyChanged
    {
        /// <summary>
        /// Each option starts enabled, matching the DefaultValue attributes on the properties.
        /// </summary>
        private bool _canUsePerWeekOptions = true;
        private bool _canUsePerModuleOptions = true;
        private bool _canUseCourseOptions = true;
        private bool _canUseTotalUnitPriceOptions = true;
        private bool _canUseQtyOptions = true;

        [DefaultValue(true)]
        public bool CanUseTotalUnitPriceOptions
        {
            get { return _canUseTotalUnitPriceOptions; }
            set
            {
                // Equal values return early, so listeners only hear about real changes; the other
                // four flags follow the same pattern.
                if (value.Equals(_canUseTotalUnitPriceOptions))
                    return;
                _canUseTotalUnitPriceOptions = value;
                OnPropertyChanged(nameof(CanUseTotalUnitPriceOptions));
            }
        }

        [DefaultValue(true)]
        public bool CanUsePerWeekOptions
        {
            get { return _canUsePerWeekOptions; }
            set
            {
                if (value.Equals(_canUsePerWeekOptions))
                    return;
                _canUsePerWeekOptions = value;
                OnPropertyChanged(nameof(CanUsePerWeekOptions));
            }
        }

        [DefaultValue(true)]
        public bool CanUsePerModuleOptions
        {
            get { return _canUsePerModuleOptions; }
            set
            {
                if (value.Equals(_canUsePerModuleOptions))
                    return;
                _canUsePerModuleOptions = value;
                OnPropertyChanged(nameof(CanUsePerModuleOptions));
            }
        }

        [DefaultValue(true)]
        public bool CanUseCourseOptions
        {
            get { return _canUseCourseOptions; }
            set
            {
                if (value.Equals(_canUseCourseOptions))
                    return;
                _canUseCourseOptions = value;
                OnPropertyChanged(nameof(CanUseCourseOptions));
            }
        }

        [DefaultValue(true)]
        public bool CanUseQtyOptions
        {
            get { return _canUseQtyOptions; }
            set
            {
                if (value.Equals(_canUseQtyOptions))
                    return;
                _canUseQtyOptions = value;
                OnPropertyChanged(nameof(CanUseQtyOptions));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName would fill in the property name if none were passed, but every setter
        /// in this class passes it explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // The handler is copied to a local first, so a subscriber that removes itself between
            // the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class RuleDescriptionViewModel : ViewModelBase
    {
        /// <summary>
        /// The constructors and setters replace both lists wholesale; this class never adds or
        /// removes items itself.
        /// </summary>
        private ObservableCollection<CriteriaViewModel> _selectedFeeRuleCriterias;
        private ObservableCollection<RuleActionViewModel> _selectedFeeRuleActions;
        private bool _canEdit;
        public bool CanEdit
        {
            get { return _canEdit; }
            set
            {
                // Equal values return early. Otherwise the new value is copied onto every current
                // action and criteria view model before the change is announced, so the whole
                // description switches between read-only and editable together.
                if (value.Equals(_canEdit))
                    return;
                _canEdit = value;
                foreach (var action in _selectedFeeRuleActions)
                    action.CanEdit = value;
                foreach (var criteria in _selectedFeeRuleCriterias)
                    criteria.CanEdit = value;
                OnPropertyChanged(nameof(CanEdit));
            }
        }

        /// <summary>
        /// Opening words of the sentence that the rule is shown as; FeeRuleIntroductionText can
        /// replace them.
        /// </summary>
        private string _feeRuleIntroductionText = "Apply this rule";
        private readonly string[] _validatedPropertyNames = {
                                                                nameof(SelectedFeeRuleCriterias),
                                                                nameof(SelectedFeeRuleActions)
                                                            };

        public RuleDescriptionViewModel(
            FeeRuleComponentEditorProvider editorProvider,
            FeeRuleViewModel feeRuleViewModel,
            ICollectionDataProvider<Country> countryDataProvider,
            ICollectionDataProvider<Agent> agentDataProvider,
            ICollectionDataProvider<VisaType> visaTypeDataProvider, bool canEdit = false)
        {
            // The field is set directly because no listeners exist yet; each child below gets the
            // same flag through its object initializer.
            _canEdit = canEdit;
            var criteriaViewModels = new System.Collections.Generic.List<CriteriaViewModel>();
            var feeRuleActionViewModels = new System.Collections.Generic.List<RuleActionViewModel>();

            // Criteria are matched by runtime type, with one separate test for each known type.
            // View models are added in the order the rule lists its criteria. A criteria whose
            // type matches none of the tests gets no view model and so does not appear in the
            // description.
            foreach (var criteria in feeRuleViewModel.FeeRule.Criteria)
            {
                var createDateCriteria = criteria as CreateDateCriteria;
                if (createDateCriteria != null)
                    criteriaViewModels.Add(new CreateDateCriteriaViewModel(editorProvider, createDateCriteria) { CanEdit = canEdit });

                var courseStartDateCriteria = criteria as CourseStartDateCriteria;
                if (courseStartDateCriteria != null)
                    criteriaViewModels.Add(new CourseStartDateCriteriaViewModel(editorProvider, courseStartDateCriteria) { CanEdit = canEdit });

                var courseWeeksCriteria = criteria as CourseWeeksCriteria;
                if (courseWeeksCriteria != null)
                    criteriaViewModels.Add(new CourseWeeksCriteriaViewModel(editorProvider, courseWeeksCriteria) { CanEdit = canEdit });

                var noAgentCriteria = criteria as NoAgentCriteria;
                if (noAgentCriteria != null)
                    criteriaViewModels.Add(new NoAgentCriteriaViewModel(editorProvider, noAgentCriteria) { CanEdit = canEdit });

                var countryMatchCriteria = criteria as CountryMatchCriteria;
                // The lookup lists are fetched from the data providers each time a matching
                // criteria is found. Agent criteria need both the agent list and the country list.
                if (countryMatchCriteria != null)
                    criteriaViewModels.Add(new CountryMatchCriteriaViewModel(editorProvider,
                        countryDataProvider.GetData(), countryMatchCriteria) { CanEdit = canEdit });

                var visaTypeMatchCriteria = criteria as VisaTypeMatchCriteria;
                if (visaTypeMatchCriteria != null)
                    criteriaViewModels.Add(new VisaTypeMatchCriteriaViewModel(editorProvider,
                        visaTypeDataProvider.GetData(), visaTypeMatchCriteria) { CanEdit = canEdit });

                var agentMatchCriteria = criteria as AgentMatchCriteria;
                if (agentMatchCriteria != null)
                    criteriaViewModels.Add(new AgentMatchCriteriaViewModel(
                        editorProvider,
                        agentDataProvider.GetData(),
                        agentMatchCriteria,
                        countryDataProvider.GetData()) { CanEdit = canEdit });

                var qtyCriteria = criteria as QtyCriteria;
                if (qtyCriteria != null)
                    criteriaViewModels.Add(new QtyCriteriaViewModel(editorProvider, qtyCriteria) { CanEdit = canEdit });
            }

            // Actions are matched by runtime type in the same way as criteria, keeping the rule's
            // order; unknown action types are skipped.
            foreach (var ruleAction in feeRuleViewModel.FeeRule.Actions)
            {
                var setPriceRuleAction = ruleAction as SetPriceRuleAction;
                if (setPriceRuleAction != null)
                    feeRuleActionViewModels.Add(new SetPriceRuleActionViewModel(
                        editorProvider, setPriceRuleAction) { CanEdit = canEdit });

                var setPriceCourseRuleAction = ruleAction as SetPriceCourseRuleAction;
                if (setPriceCourseRuleAction != null)
                    feeRuleActionViewModels.Add(new SetPriceCourseRuleActionViewModel(
                        editorProvider, setPriceCourseRuleAction, feeRuleViewModel.RuleCreationOptions) { CanEdit = canEdit });

                var setPriceForCourseWeeksRuleAction = ruleAction as SetPriceForMatchingCourseWeeksRuleAction;
                if (setPriceForCourseWeeksRuleAction != null)
                    feeRuleActionViewModels.Add(new SetPriceForMatchingCourseWeeksRuleActionViewModel(
                        editorProvider, setPriceForCourseWeeksRuleAction) { CanEdit = canEdit });

                var applyDiscountRuleAction = ruleAction as ApplyUnitPriceDiscountRuleAction;
                if (applyDiscountRuleAction != null)
                    feeRuleActionViewModels.Add(new ApplyUnitPriceDiscountRuleActionViewModel(
                        editorProvider, applyDiscountRuleAction) { CanEdit = canEdit });

                var applyCourseDiscountRuleAction = ruleAction as ApplyCourseUnitPriceDiscountRuleAction;
                if (applyCourseDiscountRuleAction != null)
                    feeRuleActionViewModels.Add(new ApplyCourseUnitPriceDiscountRuleActionViewModel(
                        editorProvider, applyCourseDiscountRuleAction, feeRuleViewModel.RuleCreationOptions) { CanEdit = canEdit });

                var applyPercentDiscountRuleAction = ruleAction as ApplyPercentDiscountRuleAction;
                if (applyPercentDiscountRuleAction != null)
                    feeRuleActionViewModels.Add(new ApplyPercentDiscountRuleActionViewModel(
                        editorProvider, applyPercentDiscountRuleAction) { CanEdit = canEdit });

                var applyWeekDiscountRuleAction = ruleAction as ApplyCourseWeeksDiscountRuleAction;
                if (applyWeekDiscountRuleAction != null)
                    feeRuleActionViewModels.Add(new ApplyCourseWeeksDiscountRuleActionViewModel(
                         editorProvider, applyWeekDiscountRuleAction) { CanEdit = canEdit });

                var applyModuleDiscountRuleAction = ruleAction as ApplyCourseModulesDiscountRuleAction;
                if (applyModuleDiscountRuleAction != null)
                    feeRuleActionViewModels.Add(new ApplyCourseModulesDiscountRuleActionViewModel(
                        editorProvider, applyModuleDiscountRuleAction) { CanEdit = canEdit });

                var addNotesRuleAction = ruleAction as AddNotesRuleAction;
                if (addNotesRuleAction != null)
                    feeRuleActionViewModels.Add(new AddNotesRuleActionViewModel(editorProvider, addNotesRuleAction) { CanEdit = canEdit });
            }

            // The ObservableCollection constructor copies the gathered lists, so later changes to
            // the FeeRule's own collections are not reflected in these lists.
            _selectedFeeRuleCriterias = new ObservableCollection<CriteriaViewModel>(criteriaViewModels);
            _selectedFeeRuleActions = new ObservableCollection<RuleActionViewModel>(feeRuleActionViewModels);
        }

        /// <summary>
        /// Constructs a <see cref="RuleDescriptionViewModel"/> from a <see cref="RulesWizardViewModel"/>.
        /// Uses the <see cref="FeeRuleComponentViewModel"/> embedded in the <see cref="SelectableFeeRuleItemViewModel"/>
        /// </summary>
        /// <param name="rulesWizardViewModel"></param>
        /// <param name="canEdit"></param>
        public RuleDescriptionViewModel(RulesWizardViewModel rulesWizardViewModel, bool canEdit = true) : this()
        {
            // Only the field is set. Unlike the other constructor, this one does not push the flag
            // onto the selected child view models, so they keep their own CanEdit values. Each
            // selected item's FeeRuleComponentViewModel must be of the cast type, or the cast
            // throws. The lists copy the selection at construction time, so later selection
            // changes in the wizard do not show here.
            _canEdit = canEdit;
            _selectedFeeRuleActions =
                new ObservableCollection<RuleActionViewModel>(
                    rulesWizardViewModel.SelectableFeeRuleActions.Where(x => x.IsSelected).Select(x => (RuleActionViewModel)x.FeeRuleComponentViewModel));

            _selectedFeeRuleCriterias =
                new ObservableCollection<CriteriaViewModel>(
                    rulesWizardViewModel.SelectableFeeRuleCriterias.Where(x => x.IsSelected).Select(x => (CriteriaViewModel)x.FeeRuleComponentViewModel));
        }

        /// <summary>
        /// Leaves both lists null; they must be assigned through the setters before CanEdit is
        /// changed or validation runs.
        /// </summary>
        public RuleDescriptionViewModel()
        {
        }

        public string FeeRuleIntroductionText
        {
            get { return _feeRuleIntroductionText; }
            set
            {
                if (value == _feeRuleIntroductionText) return;
                _feeRuleIntroductionText = value;
                OnPropertyChanged(nameof(FeeRuleIntroductionText));
            }
        }

        public ObservableCollection<CriteriaViewModel> SelectedFeeRuleCriterias
        {
            get { return _selectedFeeRuleCriterias; }
            set
            {
                // Assigning the same instance again is a no-op. A new list is announced, but its
                // items do not receive this object's CanEdit value.
                if (Equals(value, _selectedFeeRuleCriterias)) return;
                _selectedFeeRuleCriterias = value;
                OnPropertyChanged(nameof(SelectedFeeRuleCriterias));
            }
        }

        public ObservableCollection<RuleActionViewModel> SelectedFeeRuleActions
        {
            get { return _selectedFeeRuleActions; }
            set
            {
                if (Equals(value, _selectedFeeRuleActions)) return;
                _selectedFeeRuleActions = value;
                OnPropertyChanged(nameof(SelectedFeeRuleActions));
            }
        }

        protected override string[] ValidatedPropertyNames => _validatedPropertyNames;

        /// <summary>
        /// Each list is invalid if any child reports itself invalid. An empty list passes, since
        /// Any finds nothing. For example, three criteria where one child's IsValid is false give
        /// "One or more criteria is not valid", even if the other two are fine.
        /// </summary>
        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(SelectedFeeRuleCriterias):
                    return SelectedFeeRuleCriterias.Any(x => !x.IsValid) 
                        ? "One or more criteria is not valid" : null;
                case nameof(SelectedFeeRuleActions):
                    return SelectedFeeRuleActions.Any(x => !x.IsValid)
                        ? "One or more actions is not valid" : null;
            }

            return null;
        }
    }
}
