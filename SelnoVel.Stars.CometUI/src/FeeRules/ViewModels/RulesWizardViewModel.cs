/*
 * Runs a three-page wizard that edits one fee rule: conditions first, then actions, then name and
 * confirmation. The constructor turns each criterion and action type allowed by the creation
 * options and data providers into a selectable item. An item starts ticked when the rule already
 * holds one of that type, and every later tick or untick goes through one handler into the shared
 * RuleDescriptionViewModel. The selected criteria and actions held there are the working state:
 * navigation checks them for emptiness, validity and agent conflicts, and Finish copies them back
 * into the fee rule. The Can* flags gate the three commands and change as the page changes, except
 * CanFinish, which keeps the value the constructor gave it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.CometUI.FeeRules.DataInterfaces;
using SelnoVel.Stars.CometUI.FeeRules.Models;
using SelnoVel.Stars.CometUI.FeeRules.Views;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class RulesWizardViewModel : ViewModelBase
    {
        /// <summary>
        /// Supplies EditorProvider, which is passed to every criterion and action view model built
        /// below.
        /// </summary>
        private readonly FeeRuleWindowController _controller;
        /// <summary>
        /// The rule being edited; its FeeRule supplies the starting criteria and actions and is
        /// only written back to in SaveFeeRuleChanges.
        /// </summary>
        private readonly FeeRuleViewModel _feeRuleViewModel;
        /// <summary>
        /// Holds one of the three wizard pages; the commands decide where they are by testing its
        /// runtime type.
        /// </summary>
        private Page _contentPage;
        private bool _canFinish;
        private bool _canMoveBack;
        private bool _canMoveNext;
        /// <summary>
        /// Built once in the constructor; the setter below can replace the whole collection, but
        /// only the items created here are wired to the selection handler.
        /// </summary>
        private ObservableCollection<SelectableFeeRuleItemViewModel> _selectableFeeRuleCriterias;
        private ObservableCollection<SelectableFeeRuleItemViewModel> _selectableFeeRuleActions;
        private RelayCommand _moveNextCommand;
        private RelayCommand _moveBackCommand;
        private RelayCommand _finishCommand;
        private string _ruleName;
        private RuleDescriptionViewModel _ruleDescriptionViewModel;
        /// <summary>
        /// Its CanUseCourseOptions, CanUsePerWeekOptions, CanUsePerModuleOptions and
        /// CanUseQtyOptions flags decide which criterion and action types are offered at all.
        /// </summary>
        private readonly RuleCreationOptions _ruleCreationOptions;
        /// <summary>
        /// These providers may be null; a null provider leaves its match criterion out of the list,
        /// and a null country provider gives the agent criterion an empty country list.
        /// </summary>
        private readonly ICollectionDataProvider<Country> _countryDataProvider;
        private readonly ICollectionDataProvider<Agent> _agentDataProvider;
        private bool _isWizardFinished;
        private bool _isRuleEnabled;
        private readonly ICollectionDataProvider<VisaType> _visaTypeDataProvider;
        /// <summary>
        /// RuleName is the only validated property, matching the single non-default case in
        /// GetValidationError.
        /// </summary>
        private readonly string[] _validatedPropertyNames = new[] { nameof(RuleName) };

        /// <summary>
        /// Starts on the conditions page with Back off and Next and Finish on. The collections are
        /// built before the description model is created and handed this wizard. Name and enabled
        /// flag are copied last, through the notifying setters.
        /// </summary>
        public RulesWizardViewModel(FeeRuleWindowController controller, FeeRuleViewModel feeRuleViewModel, RuleCreationOptions ruleCreationOptions, ICollectionDataProvider<Country> countryDataProvider, ICollectionDataProvider<Agent> agentDataProvider, ICollectionDataProvider<VisaType> visaTypeDataProvider)
        {
            _controller = controller;
            _feeRuleViewModel = feeRuleViewModel;
            _ruleCreationOptions = ruleCreationOptions;
            _countryDataProvider = countryDataProvider;
            _agentDataProvider = agentDataProvider;
            _visaTypeDataProvider = visaTypeDataProvider;
            _canMoveBack = false;
            _canMoveNext = true;
            _canFinish = true;
            _contentPage = new RulesWizardConditionsPage(this);


            InitializeCollections();

            // Has to be in place before any item's selection can change, because the selection
            // handler writes straight into RuleDescriptionViewModel and would throw on null.
            InitializeRuleDescriptionViewModel();
            RuleName = feeRuleViewModel.Name;
            IsRuleEnabled = feeRuleViewModel.IsEnabled;
        }

        private void InitializeCollections()
        {
            InitializeFeeCriteriasCollections();
            InitializeFeeActionsCollections();
        }

        /// <summary>
        /// Builds the action list in a fixed order: percent discount first, notes last, and between
        /// them either the course-based actions or the plain set-price and unit-price discount.
        /// With course options, per-week and per-module both on, that gives 7 items; with neither
        /// of those two, 5; without course options, always 4.
        /// </summary>
        private void InitializeFeeActionsCollections()
        {
            var viewModels = new List<SelectableFeeRuleItemViewModel>();

            // FirstOrDefault yields null when the rule has no action of this type, so the view
            // model then starts empty and the item starts unticked. Only the first action of each
            // type gets an item.
            var applyPercentDiscountRuleAction = _feeRuleViewModel.FeeRule.Actions.OfType<ApplyPercentDiscountRuleAction>().FirstOrDefault();
            var applyPercentDiscountRuleActionViewModel = new ApplyPercentDiscountRuleActionViewModel(_controller.EditorProvider, applyPercentDiscountRuleAction);
            var isApplyPercentDiscountRuleActionSelected = applyPercentDiscountRuleAction != null;
            var applyPercentDiscountRuleActionSelectableViewModel = new SelectableFeeRuleItemViewModel(isApplyPercentDiscountRuleActionSelected, applyPercentDiscountRuleActionViewModel);
            // Subscribed after the item is built, so the starting selection set by its constructor
            // is not routed through the handler.
            applyPercentDiscountRuleActionSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
            viewModels.Add(applyPercentDiscountRuleActionSelectableViewModel);

            // Course rules get course price and course unit-price discount actions instead of the
            // plain set-price and unit-price discount offered in the else branch.
            if (_ruleCreationOptions.CanUseCourseOptions)
            {
                var setPriceCourseRuleAction = _feeRuleViewModel.FeeRule.Actions.OfType<SetPriceCourseRuleAction>().FirstOrDefault();
                // The course price action and the course unit-price discount action below also
                // receive the creation options; the other actions do not.
                var setPriceCourseRuleActionViewModel = new SetPriceCourseRuleActionViewModel(_controller.EditorProvider, setPriceCourseRuleAction, _ruleCreationOptions);
                var isSetPriceCourseRuleActionSelected = setPriceCourseRuleAction != null;
                var setPriceCourseRuleActionSelectableViewModel = new SelectableFeeRuleItemViewModel(isSetPriceCourseRuleActionSelected, setPriceCourseRuleActionViewModel);
                setPriceCourseRuleActionSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(setPriceCourseRuleActionSelectableViewModel);

                var setPriceForMatchingCourseWeeksRuleAction = _feeRuleViewModel.FeeRule.Actions.OfType<SetPriceForMatchingCourseWeeksRuleAction>().FirstOrDefault();
                var setPriceForMatchingCourseWeeksRuleActionViewModel = new SetPriceForMatchingCourseWeeksRuleActionViewModel(_controller.EditorProvider, setPriceForMatchingCourseWeeksRuleAction);
                var isSetPriceForMatchingCourseWeeksRuleActionSelected = setPriceForMatchingCourseWeeksRuleAction != null;
                var setPriceForMatchingCourseWeeksRuleActionSelectableViewModel = new SelectableFeeRuleItemViewModel(isSetPriceForMatchingCourseWeeksRuleActionSelected, setPriceForMatchingCourseWeeksRuleActionViewModel);
                setPriceForMatchingCourseWeeksRuleActionSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(setPriceForMatchingCourseWeeksRuleActionSelectableViewModel);

                var applyCourseUnitPriceDiscountRuleAction = _feeRuleViewModel.FeeRule.Actions.OfType<ApplyCourseUnitPriceDiscountRuleAction>().FirstOrDefault();
                var applyCourseUnitPriceDiscountRuleActionViewModel = new ApplyCourseUnitPriceDiscountRuleActionViewModel(_controller.EditorProvider, applyCourseUnitPriceDiscountRuleAction, _ruleCreationOptions);
                var isApplyCourseUnitPriceDiscountRuleActionSelected = applyCourseUnitPriceDiscountRuleAction != null;
                var applyCourseUnitPriceDiscountRuleActionSelectableViewModel = new SelectableFeeRuleItemViewModel(isApplyCourseUnitPriceDiscountRuleActionSelected, applyCourseUnitPriceDiscountRuleActionViewModel);
                applyCourseUnitPriceDiscountRuleActionSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(applyCourseUnitPriceDiscountRuleActionSelectableViewModel);

                // Nested inside the course branch, so the weeks discount needs both course and
                // per-week options.
                if (_ruleCreationOptions.CanUsePerWeekOptions)
                {
                    var applyCourseWeeksDiscountRuleAction = _feeRuleViewModel.FeeRule.Actions.OfType<ApplyCourseWeeksDiscountRuleAction>().FirstOrDefault();
                    var applyCourseWeeksDiscountRuleActionViewModel = new ApplyCourseWeeksDiscountRuleActionViewModel(_controller.EditorProvider, applyCourseWeeksDiscountRuleAction);
                    var isApplyCourseWeeksDiscountRuleActionSelected = applyCourseWeeksDiscountRuleAction != null;
                    var applyCourseWeeksDiscountRuleActionSelectableViewModel = new SelectableFeeRuleItemViewModel(isApplyCourseWeeksDiscountRuleActionSelected, applyCourseWeeksDiscountRuleActionViewModel);
                    applyCourseWeeksDiscountRuleActionSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                    viewModels.Add(applyCourseWeeksDiscountRuleActionSelectableViewModel);
                }

                // Also nested, so the modules discount needs both course and per-module options.
                if (_ruleCreationOptions.CanUsePerModuleOptions)
                {
                    var applyCourseModulesDiscountRuleAction = _feeRuleViewModel.FeeRule.Actions.OfType<ApplyCourseModulesDiscountRuleAction>().FirstOrDefault();
                    var applyCourseModulesDiscountRuleActionViewModel = new ApplyCourseModulesDiscountRuleActionViewModel(_controller.EditorProvider, applyCourseModulesDiscountRuleAction);
                    var isApplyCourseModulesDiscountRuleActionSelected = applyCourseModulesDiscountRuleAction != null;
                    var applyCourseModulesDiscountRuleActionSelectableViewModel = new SelectableFeeRuleItemViewModel(isApplyCourseModulesDiscountRuleActionSelected, applyCourseModulesDiscountRuleActionViewModel);
                    applyCourseModulesDiscountRuleActionSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                    viewModels.Add(applyCourseModulesDiscountRuleActionSelectableViewModel);

                }

            }
            else
            {
                // Non-course rules get only the plain set-price and unit-price discount actions
                // here.
                var setPriceRuleAction = _feeRuleViewModel.FeeRule.Actions.OfType<SetPriceRuleAction>().FirstOrDefault();
                var setPriceRuleActionViewModel = new SetPriceRuleActionViewModel(_controller.EditorProvider, setPriceRuleAction);
                var isSetPriceRuleActionSelected = setPriceRuleAction != null;
                var setPriceRuleActionSelectableViewModel = new SelectableFeeRuleItemViewModel(isSetPriceRuleActionSelected, setPriceRuleActionViewModel);
                setPriceRuleActionSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(setPriceRuleActionSelectableViewModel);



                var applyUnitPriceDiscountRuleAction = _feeRuleViewModel.FeeRule.Actions.OfType<ApplyUnitPriceDiscountRuleAction>().FirstOrDefault();
                var applyUnitPriceDiscountRuleActionViewModel = new ApplyUnitPriceDiscountRuleActionViewModel(_controller.EditorProvider, applyUnitPriceDiscountRuleAction);
                var isApplyUnitPriceDiscountRuleActionSelected = applyUnitPriceDiscountRuleAction != null;
                var applyUnitPriceDiscountRuleActionSelectableViewModel = new SelectableFeeRuleItemViewModel(isApplyUnitPriceDiscountRuleActionSelected, applyUnitPriceDiscountRuleActionViewModel);
                applyUnitPriceDiscountRuleActionSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(applyUnitPriceDiscountRuleActionSelectableViewModel);
            }

            // Offered for every rule regardless of options, and always placed last in the list.
            var addNotesRuleAction = _feeRuleViewModel.FeeRule.Actions.OfType<AddNotesRuleAction>().FirstOrDefault();
            var addNotesRuleActionViewModel = new AddNotesRuleActionViewModel(_controller.EditorProvider, addNotesRuleAction);
            var isAddNotesRuleActionSelected = addNotesRuleAction != null;
            var addNotesRuleActionSelectableViewModel = new SelectableFeeRuleItemViewModel(isAddNotesRuleActionSelected, addNotesRuleActionViewModel);
            addNotesRuleActionSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
            viewModels.Add(addNotesRuleActionSelectableViewModel);




            _selectableFeeRuleActions = new ObservableCollection<SelectableFeeRuleItemViewModel>(viewModels);
        }


        /// <summary>
        /// Builds the criterion list: create date and no-agent are always present; the others
        /// depend on options and providers. Example: course and per-week options on, qty off, only
        /// the agent provider set gives create date, course start date, no agent, agent match and
        /// course weeks, five items in that order.
        /// </summary>
        private void InitializeFeeCriteriasCollections()
        {
            var viewModels = new List<SelectableFeeRuleItemViewModel>();

            var createDateCriteria = _feeRuleViewModel.FeeRule.Criteria.OfType<CreateDateCriteria>().FirstOrDefault();
            var createDateCriteriaViewModel = new CreateDateCriteriaViewModel(_controller.EditorProvider, createDateCriteria);
            var isCreateDateCriteriaSelected = createDateCriteria != null;
            var createDateCriteriaSelectableViewModel = new SelectableFeeRuleItemViewModel(isCreateDateCriteriaSelected, createDateCriteriaViewModel);
            createDateCriteriaSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
            viewModels.Add(createDateCriteriaSelectableViewModel);

            // Course start date is offered only for course rules and sits between create date and
            // no-agent.
            if (_ruleCreationOptions.CanUseCourseOptions)
            {
                var courseStartDateCriteria = _feeRuleViewModel.FeeRule.Criteria.OfType<CourseStartDateCriteria>().FirstOrDefault();
                var courseStartDateCriteriaViewModel = new CourseStartDateCriteriaViewModel(_controller.EditorProvider, courseStartDateCriteria);
                var isCourseStartDateCriteriaSelected = courseStartDateCriteria != null;
                var courseStartDateCriteriaSelectableViewModel = new SelectableFeeRuleItemViewModel(isCourseStartDateCriteriaSelected, courseStartDateCriteriaViewModel);
                courseStartDateCriteriaSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(courseStartDateCriteriaSelectableViewModel);
            }

            var noAgentCriteria = _feeRuleViewModel.FeeRule.Criteria.OfType<NoAgentCriteria>().FirstOrDefault();
            var noAgentCriteriaViewModel = new NoAgentCriteriaViewModel(_controller.EditorProvider, noAgentCriteria);
            var isNoAgentCriteriaSelected = noAgentCriteria != null;
            var noAgentCriteriaSelectableViewModel = new SelectableFeeRuleItemViewModel(isNoAgentCriteriaSelected, noAgentCriteriaViewModel);
            noAgentCriteriaSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
            viewModels.Add(noAgentCriteriaSelectableViewModel);

            // GetData is called here and again for the agent criterion, so the country provider is
            // read twice when both are present.
            if (_countryDataProvider != null)
            {
                var countryMatchCriteria = _feeRuleViewModel.FeeRule.Criteria.OfType<CountryMatchCriteria>().FirstOrDefault();
                var countryMatchCriteriaViewModel = new CountryMatchCriteriaViewModel(_controller.EditorProvider, _countryDataProvider.GetData(), countryMatchCriteria);
                var isCountryMatchCriteriaSelected = countryMatchCriteria != null;
                var countryMatchCriteriaSelectableViewModel = new SelectableFeeRuleItemViewModel(isCountryMatchCriteriaSelected, countryMatchCriteriaViewModel);
                countryMatchCriteriaSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(countryMatchCriteriaSelectableViewModel);
            }

            if (_visaTypeDataProvider != null)
            {
                var visaTypeMatchCriteria = _feeRuleViewModel.FeeRule.Criteria.OfType<VisaTypeMatchCriteria>().FirstOrDefault();
                var visaTypeMatchCriteriaViewModel = new VisaTypeMatchCriteriaViewModel(_controller.EditorProvider, _visaTypeDataProvider.GetData(), visaTypeMatchCriteria);
                var isVisaTypeMatchCriteriaSelected = visaTypeMatchCriteria != null;
                var visaTypeMatchCriteriaSelectableViewModel = new SelectableFeeRuleItemViewModel(isVisaTypeMatchCriteriaSelected, visaTypeMatchCriteriaViewModel);
                visaTypeMatchCriteriaSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(visaTypeMatchCriteriaSelectableViewModel);
            }

            if (_agentDataProvider != null)
            {
                var agentMatchCriteria = _feeRuleViewModel.FeeRule.Criteria.OfType<AgentMatchCriteria>().FirstOrDefault();
                // The agent criterion also gets the country list, or an empty sequence when there
                // is no country provider, so it never receives null for it.
                var agentMatchCriteriaViewModel = new AgentMatchCriteriaViewModel(_controller.EditorProvider, _agentDataProvider.GetData(), agentMatchCriteria, _countryDataProvider == null ? Enumerable.Empty<Country>() : _countryDataProvider.GetData());
                var isAgentMatchCriteriaSelected = agentMatchCriteria != null;
                var agentMatchCriteriaSelectableViewModel = new SelectableFeeRuleItemViewModel(isAgentMatchCriteriaSelected, agentMatchCriteriaViewModel);
                agentMatchCriteriaSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(agentMatchCriteriaSelectableViewModel);
            }

            // Needs both course and per-week options, the same pair that gates the weeks discount
            // action.
            if (_ruleCreationOptions.CanUseCourseOptions && _ruleCreationOptions.CanUsePerWeekOptions)
            {
                var courseWeeksCriteria = _feeRuleViewModel.FeeRule.Criteria.OfType<CourseWeeksCriteria>().FirstOrDefault();
                var courseWeeksCriteriaViewModel = new CourseWeeksCriteriaViewModel(_controller.EditorProvider, courseWeeksCriteria);
                var isCourseWeeksCriteriaSelected = courseWeeksCriteria != null;
                var courseWeeksCriteriaSelectableViewModel = new SelectableFeeRuleItemViewModel(isCourseWeeksCriteriaSelected, courseWeeksCriteriaViewModel);
                courseWeeksCriteriaSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(courseWeeksCriteriaSelectableViewModel);
            }

            if (_ruleCreationOptions.CanUseQtyOptions)
            {
                var qtyCriteria = _feeRuleViewModel.FeeRule.Criteria.OfType<QtyCriteria>().FirstOrDefault();
                var qtyCriteriaViewModel = new QtyCriteriaViewModel(_controller.EditorProvider, qtyCriteria);
                var isQtyCriteriaSelected = qtyCriteria != null;
                var qtyCriteriaSelectableViewModel = new SelectableFeeRuleItemViewModel(isQtyCriteriaSelected, qtyCriteriaViewModel);
                qtyCriteriaSelectableViewModel.IsSelectedChanged += OnSelectableViewModelOnIsSelectedChanged;
                viewModels.Add(qtyCriteriaSelectableViewModel);
            }


            _selectableFeeRuleCriterias = new ObservableCollection<SelectableFeeRuleItemViewModel>(viewModels);
        }

        private void InitializeRuleDescriptionViewModel()
        {
            RuleDescriptionViewModel = new RuleDescriptionViewModel(this, true);
        }

        /// <summary>
        /// Mirrors one item's tick into the description model. Ticking calls Reset on the component
        /// and then appends it to the matching selected list; unticking removes it. So the selected
        /// lists keep the order in which items were ticked, not their display order.
        /// </summary>
        private void OnSelectableViewModelOnIsSelectedChanged(object sender, EventArgs args)
        {
            // Only SelectableFeeRuleItemViewModel instances subscribe to this handler, so the cast
            // holds for every sender wired up in this class.
            var senderAsSelectableFeeRuleItemViewModel = (SelectableFeeRuleItemViewModel)sender;
            if (senderAsSelectableFeeRuleItemViewModel.IsSelected)
            {
                senderAsSelectableFeeRuleItemViewModel.FeeRuleComponentViewModel.Reset();

                // Each cast is tested on its own, so a component that is neither a criterion nor
                // an action is ignored in both branches.
                var criteriaViewModel = senderAsSelectableFeeRuleItemViewModel.FeeRuleComponentViewModel as CriteriaViewModel;
                if (criteriaViewModel != null)
                    RuleDescriptionViewModel.SelectedFeeRuleCriterias.Add(criteriaViewModel);

                var ruleActionViewModel = senderAsSelectableFeeRuleItemViewModel.FeeRuleComponentViewModel as RuleActionViewModel;
                if (ruleActionViewModel != null)
                    RuleDescriptionViewModel.SelectedFeeRuleActions.Add(ruleActionViewModel);


            }
            else
            {
                var criteriaViewModel = senderAsSelectableFeeRuleItemViewModel.FeeRuleComponentViewModel as CriteriaViewModel;
                if (criteriaViewModel != null)
                    RuleDescriptionViewModel.SelectedFeeRuleCriterias.Remove(criteriaViewModel);

                var ruleActionViewModel = senderAsSelectableFeeRuleItemViewModel.FeeRuleComponentViewModel as RuleActionViewModel;
                if (ruleActionViewModel != null)
                    RuleDescriptionViewModel.SelectedFeeRuleActions.Remove(ruleActionViewModel);
            }
        }

        /// <summary>
        /// Raising CanExecuteChanged lets controls bound to MoveNextCommand re-query its
        /// CanExecute, which just returns this flag; reading MoveNextCommand here also creates the
        /// command if it was not built yet.
        /// </summary>
        public bool CanMoveNext
        {
            get { return _canMoveNext; }
            set
            {
                if (value.Equals(_canMoveNext))
                    return;
                _canMoveNext = value;
                OnPropertyChanged("CanMoveNext");
                MoveNextCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Same pattern as CanMoveNext, tied to MoveBackCommand; it is false only on the conditions
        /// page.
        /// </summary>
        public bool CanMoveBack
        {
            get { return _canMoveBack; }
            set
            {
                if (value.Equals(_canMoveBack))
                    return;
                _canMoveBack = value;
                OnPropertyChanged("CanMoveBack");
                MoveBackCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Nothing in this class assigns it after the constructor, so Finish is available from
        /// every page, which is why FinishCommand repeats the checks of both earlier pages.
        /// </summary>
        public bool CanFinish
        {
            get { return _canFinish; }
            set
            {
                if (value.Equals(_canFinish))
                    return;
                _canFinish = value;
                OnPropertyChanged("CanFinish");
                FinishCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Each navigation assigns a newly constructed page, so the equality guard does not block
        /// page changes.
        /// </summary>
        public Page ContentPage
        {
            get { return _contentPage; }
            set
            {
                if (object.Equals(value, _contentPage))
                    return;
                _contentPage = value;
                OnPropertyChanged("ContentPage");
            }
        }

        /// <summary>
        /// A null name is filled in when leaving the actions page, but an empty or whitespace name
        /// is kept and only flagged by GetValidationError.
        /// </summary>
        public string RuleName
        {
            get { return _ruleName; }
            set
            {
                if (value == _ruleName)
                    return;
                _ruleName = value;
                OnPropertyChanged("RuleName");
            }
        }

        /// <summary>
        /// Built lazily on first read. Moves conditions to actions and actions to confirm, each
        /// step gated by an emptiness prompt, a validity check and, on the first page, the agent
        /// conflict check. On the confirm page neither branch matches, and CanMoveNext is false
        /// there anyway.
        /// </summary>
        public RelayCommand MoveNextCommand
        {
            get
            {
                if (_moveNextCommand == null)
                    _moveNextCommand = new RelayCommand(
                        (o) =>
                        {
                            // if we are on the First Page then go to second page
                            if (ContentPage is RulesWizardConditionsPage)
                            {
                                // Because of the short-circuit, the dialog appears only when no
                                // criterion is ticked. Yes is the default button, and any other
                                // answer keeps the user on this page.
                                if (!RuleDescriptionViewModel.SelectedFeeRuleCriterias.Any() &&
                                    MessageBox.Show("This rule will be applied to every application. Is this correct?",
                                        "Rules Wizard", MessageBoxButton.YesNo, MessageBoxImage.Exclamation,
                                        MessageBoxResult.Yes) != MessageBoxResult.Yes)
                                {
                                    return;
                                }
                                // Validity is checked before conflicts. Example: agent match and
                                // no agent both ticked and both valid, so the conflict box appears
                                // and the page does not change; if either is invalid, the 'not
                                // set' message appears instead.
                                if (AllConditionsValid())
                                {
                                    if (PromptUserForConflictingConditions() == false) return;
                                    // Back and Next are both enabled on the actions page.
                                    ContentPage = new RulesWizardActionsPage(this);
                                    CanMoveBack = true;
                                    CanMoveNext = true;
                                }
                                else
                                {
                                    MessageBox.Show(
                                        "A value in the 'Rule description' box was not set.\nTo set a value, click underlined words in the Rule description area.",
                                        "Rules Wizard", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                }
                            }
                            // if we are on the second page then go to third page
                            else if (ContentPage is RulesWizardActionsPage)
                            {
                                // Same rule as the criteria prompt: the dialog appears only when
                                // no action is ticked, and any answer but Yes cancels the move.
                                if (!RuleDescriptionViewModel.SelectedFeeRuleActions.Any() && 
                                    MessageBox.Show("This rule does not specify an action to be taken. Continue anyway?",
                                        "Rules Wizard", MessageBoxButton.YesNo, MessageBoxImage.Exclamation,
                                        MessageBoxResult.Yes) != MessageBoxResult.Yes)
                                {
                                    return;
                                }
                                if (AllActionsValid())
                                {
                                    // Replaces only null, so an empty name typed earlier survives.
                                    // Example: nothing typed and a create date criterion ticked,
                                    // so the name becomes that criterion's description text.
                                    if (RuleName == null) RuleName = CreateDefaultRuleName();
                                    ContentPage = new RulesWizardNameAndConfirmPage(this);
                                    CanMoveBack = true;
                                    // The confirm page is the last one, so Next is switched off
                                    // and only Back and Finish remain.
                                    CanMoveNext = false;
                                }
                                else
                                {
                                    MessageBox.Show(
                                        "A value in the 'Rule description' box was not set.\nTo set a value, click underlined words in the Rule description area.",
                                        "Rules Wizard", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                }
                            }

                        },
                        (o) => CanMoveNext);
                return _moveNextCommand;
            }
        }

        /// <summary>
        /// Agent match and no agent cannot both be ticked; in that case it shows a stop box and
        /// returns false, so callers leave the page or rule unchanged.
        /// </summary>
        private bool PromptUserForConflictingConditions()
        {

            //Display msg box if conflicting conditions
            if (RuleDescriptionViewModel.SelectedFeeRuleCriterias.OfType<AgentMatchCriteriaViewModel>().Any() && RuleDescriptionViewModel.SelectedFeeRuleCriterias.OfType<NoAgentCriteriaViewModel>().Any())
            {
                MessageBox.Show("You cannot select both specific agent(s) and direct enrollment at the same time.", "Rules Wizard", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            return true;
        }


        /// <summary>
        /// From the actions page it returns to conditions and turns Back off; from the confirm page
        /// it returns to actions. On the conditions page neither branch matches, and CanMoveBack is
        /// false there.
        /// </summary>
        public RelayCommand MoveBackCommand
        {
            get
            {
                if (_moveBackCommand == null)
                    _moveBackCommand = new RelayCommand((o) =>
                    {
                        // if we are on the second page then go to first page
                        if (ContentPage is RulesWizardActionsPage)
                        {
                            // A new page instance is created on each move, as in MoveNextCommand.
                            ContentPage = new RulesWizardConditionsPage(this);
                            CanMoveBack = false;
                            CanMoveNext = true;
                        }
                        // if we are on the third page then go to second page
                        else if (ContentPage is RulesWizardNameAndConfirmPage)
                        {
                            ContentPage = new RulesWizardActionsPage(this);
                            CanMoveBack = true;
                            CanMoveNext = true;
                        }

                    },
                        (o) => CanMoveBack);
                return _moveBackCommand;
            }
        }

        /// <summary>
        /// Repeats both emptiness prompts, both validity checks and the conflict check, because
        /// Finish can be pressed from any page. Example: pressing Finish on the first page with one
        /// criterion ticked and no actions gives only the 'no action' prompt; answering Yes then
        /// validates and saves.
        /// </summary>
        public RelayCommand FinishCommand
        {
            get
            {
                if (_finishCommand == null)
                    _finishCommand = new RelayCommand(
                        (o) =>
                        {
                            if (!RuleDescriptionViewModel.SelectedFeeRuleCriterias.Any() &&
                                MessageBox.Show("This rule will be applied to every application. Is this correct?",
                                    "Rules Wizard", MessageBoxButton.YesNo, MessageBoxImage.Exclamation,
                                    MessageBoxResult.Yes) != MessageBoxResult.Yes)
                            {
                                return;
                            }
                            if (!RuleDescriptionViewModel.SelectedFeeRuleActions.Any() &&
                                MessageBox.Show("This rule does not specify an action to be taken. Continue anyway?",
                                    "Rules Wizard", MessageBoxButton.YesNo, MessageBoxImage.Exclamation,
                                    MessageBoxResult.Yes) != MessageBoxResult.Yes)
                            {
                                return;
                            }
                            // Actions are tested first; with && the condition check runs only when
                            // every action is valid, and either failure shows the same 'not set'
                            // message.
                            if (AllActionsValid() && AllConditionsValid())
                            {
                                if (PromptUserForConflictingConditions() == false) return;

                                // The rule is written back before IsWizardFinished turns true, so
                                // anything watching that property sees the updated rule.
                                SaveFeeRuleChanges();
                                IsWizardFinished = true;
                            }
                            else
                            {
                                MessageBox.Show(
                                    "A value in the 'Rule description' box was not set.\nTo set a value, click underlined words in the Rule description area.",
                                    "Rules Wizard", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }

                        },
                        (o) => CanFinish);
                return _finishCommand;
            }
        }

        /// <summary>
        /// Only FinishCommand sets it, and only to true after a save; nothing in this class sets it
        /// back.
        /// </summary>
        public bool IsWizardFinished
        {
            get { return _isWizardFinished; }
            set
            {
                if (value.Equals(_isWizardFinished))
                    return;
                _isWizardFinished = value;
                OnPropertyChanged("IsWizardFinished");
            }
        }

        /// <summary>
        /// Replaces the rule's contents with the ticked view models. Clearing first means any type
        /// unticked in the wizard disappears from the rule, and the new order follows the order of
        /// ticking.
        /// </summary>
        private void SaveFeeRuleChanges()
        {
            // Uses ?? so only a null name is replaced; an empty string is saved as it is.
            _feeRuleViewModel.Name = RuleName ?? CreateDefaultRuleName();
            _feeRuleViewModel.IsEnabled = IsRuleEnabled;
            _feeRuleViewModel.FeeRule.Actions.Clear();
            // Each selected action view model contributes its RuleAction; criteria below
            // contribute their Criteria the same way.
            _feeRuleViewModel.FeeRule.Actions.AddRange(RuleDescriptionViewModel.SelectedFeeRuleActions.Select(x => x.RuleAction));

            _feeRuleViewModel.FeeRule.Criteria.Clear();
            _feeRuleViewModel.FeeRule.Criteria.AddRange(RuleDescriptionViewModel.SelectedFeeRuleCriterias.Select(x => x.Criteria));
            // Runs after both lists are rebuilt, so the rule view model is reset against the saved
            // state.
            _feeRuleViewModel.ResetRuleDescriptionViewModel();
        }

        public bool IsRuleEnabled
        {
            get { return _isRuleEnabled; }
            set
            {
                if (value.Equals(_isRuleEnabled))
                    return;
                _isRuleEnabled = value;
                OnPropertyChanged("IsRuleEnabled");
            }
        }

        /// <summary>
        /// Takes the description of the first ticked criterion, or else of the first ticked action,
        /// or else returns "new rule". Example: no criteria and a notes action ticked gives that
        /// action's description text.
        /// </summary>
        private string CreateDefaultRuleName()
        {
            var criteriaViewModel = RuleDescriptionViewModel.SelectedFeeRuleCriterias.FirstOrDefault();
            if (criteriaViewModel != null)
                return criteriaViewModel.Description.ToString();
            var ruleActionViewModel = RuleDescriptionViewModel.SelectedFeeRuleActions.FirstOrDefault();
            if (ruleActionViewModel != null)
                return ruleActionViewModel.Description.ToString();
            return "new rule";
        }

        /// <summary>
        /// All returns true on an empty sequence, so a rule with no criteria passes here; the
        /// separate emptiness prompt covers that case.
        /// </summary>
        private bool AllConditionsValid()
        {
            return RuleDescriptionViewModel.SelectedFeeRuleCriterias.All(x => x.IsValid);
        }

        /// <summary>
        /// As with conditions, an empty action list counts as valid.
        /// </summary>
        private bool AllActionsValid()
        {
            return RuleDescriptionViewModel.SelectedFeeRuleActions.All(x => x.IsValid);
        }

        /// <summary>
        /// Bound by the views; replacing the collection notifies listeners, but the new items are
        /// not subscribed to the selection handler.
        /// </summary>
        public ObservableCollection<SelectableFeeRuleItemViewModel> SelectableFeeRuleCriterias
        {
            get { return _selectableFeeRuleCriterias; }
            set
            {
                if (Equals(value, _selectableFeeRuleCriterias))
                    return;
                _selectableFeeRuleCriterias = value;
                OnPropertyChanged("SelectableFeeRuleCriterias");
            }
        }

        public ObservableCollection<SelectableFeeRuleItemViewModel> SelectableFeeRuleActions
        {
            get { return _selectableFeeRuleActions; }
            set
            {
                if (Equals(value, _selectableFeeRuleActions))
                    return;
                _selectableFeeRuleActions = value;
                OnPropertyChanged("SelectableFeeRuleActions");
            }
        }

        /// <summary>
        /// Shared by the pages and the wizard; its selected lists are the only record of what the
        /// user has ticked.
        /// </summary>
        public RuleDescriptionViewModel RuleDescriptionViewModel
        {
            get { return _ruleDescriptionViewModel; }
            set
            {
                if (Equals(value, _ruleDescriptionViewModel))
                    return;
                _ruleDescriptionViewModel = value;
                OnPropertyChanged("RuleDescriptionViewModel");
            }
        }

        #region Pseudo Validation

        /// <summary>
        /// Hands the base class the names of the properties to validate; RuleName is the only
        /// entry.
        /// </summary>
        protected override string[] ValidatedPropertyNames => _validatedPropertyNames;
        /// <summary>
        /// Returns an error only for a null, empty or whitespace RuleName; every other property
        /// name gets null, meaning no error.
        /// </summary>
        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(RuleName):
                    return string.IsNullOrWhiteSpace(RuleName) ? "You must specify a name" : null;
                default:
                    return null;
            }
        }

        #endregion

    }
}
