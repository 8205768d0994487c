/*
 * Edits a rule criterion that matches specific agents. Each agent is wrapped in a
 * SelectionViewModel whose initial flag comes from the ids in an existing AgentMatchCriteria. The
 * class listens to each wrapper's IsSelectedChanged to keep _selectedAgents, the description and
 * the IsValid notification in step. A ListCollectionView over the wrappers sorts them by name and
 * filters them by country, name text, active state and selection, refreshing whenever one of those
 * filter properties changes. Criteria turns the selection back into ids, and SaveState and
 * RestoreSavedState snapshot the selection and reapply it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Data;

using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.CometUI.FeeRules.Models;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class AgentMatchCriteriaViewModel : CriteriaViewModel
    {
        private ObservableCollection<SelectionViewModel<Agent>> _agents;
        /// <summary>
        /// Lists the selected agents in the order they became selected; it drives the description,
        /// the validation and Criteria.
        /// </summary>
        private List<Agent> _selectedAgents = new List<Agent>();
        private List<Agent> _savedAgents;
        private IList<Country> _countries;
        private string _nameFilter;
        private ListCollectionView _agentCollectionView;
        private bool _showInactiveAgents;
        private bool _showOnlySelectedAgents;
        /// <summary>
        /// -1 means AgentFilter applies no country filter.
        /// </summary>
        private int _selectedCountryId = -1;

        public AgentMatchCriteriaViewModel(FeeRuleComponentEditorProvider editorProvider, IEnumerable<Agent> agents, AgentMatchCriteria agentMatchCriteria, IEnumerable<Country> countries)
            : base(editorProvider, "from", "specific agents", null)
        {
            // The ObservableCollection constructor enumerates the Select at once, so
            // _selectedAgents is filled here in input order before UpdateDescription runs. A null
            // agents sequence gives an empty collection.
            _agents = agents == null ? new ObservableCollection<SelectionViewModel<Agent>>() :
                new ObservableCollection<SelectionViewModel<Agent>>(agents.Select(x =>
                {
                    SelectionViewModel<Agent> vm = new SelectionViewModel<Agent>(x, agentMatchCriteria != null && agentMatchCriteria.AgentIds.Any(c => x.Id == c));
                    vm.IsSelectedChanged += SelectionViewModelOnIsSelectedChanged;
                    if (vm.IsSelected) _selectedAgents.Add(vm.Item);
                    return vm;
                }));
            _countries = countries == null ? new List<Country>() : countries.ToList();
            // The view must exist before any filter setter calls Refresh on it.
            ResetAgentCollectionView();
            UpdateDescription();
        }

        public int SelectedCountryId
        {
            get
            {
                return _selectedCountryId;
            }
            set
            {
                if (value == _selectedCountryId) return;
                _selectedCountryId = value;
                OnPropertyChanged("SelectedCountryId");
                // Refresh re-runs AgentFilter over every item; the other filter setters do the
                // same.
                _agentCollectionView.Refresh();
            }
        }

        public IList<Country> Countries
        {
            get
            {
                return _countries;
            }
            set
            {
                if (Equals(value, _countries)) return;
                _countries = value;
                OnPropertyChanged("Countries");
            }
        }

        public string NameFilter
        {
            get
            {
                return _nameFilter;
            }
            set
            {
                if (value == _nameFilter) return;
                _nameFilter = value;
                OnPropertyChanged("NameFilter");
                _agentCollectionView.Refresh();
            }
        }

        public bool ShowInactiveAgents
        {
            get
            {
                return _showInactiveAgents;
            }
            set
            {
                if (value.Equals(_showInactiveAgents)) return;
                _showInactiveAgents = value;
                OnPropertyChanged("ShowInactiveAgents");
                _agentCollectionView.Refresh();
            }
        }

        public bool ShowOnlySelectedAgents
        {
            get
            {
                return _showOnlySelectedAgents;
            }
            set
            {
                if (value.Equals(_showOnlySelectedAgents)) return;
                _showOnlySelectedAgents = value;
                OnPropertyChanged("ShowOnlySelectedAgents");
                _agentCollectionView.Refresh();
            }
        }

        private void SelectionViewModelOnIsSelectedChanged(object sender, EventArgs eventArgs)
        {
            SelectionViewModel<Agent> selectionViewModel = (SelectionViewModel<Agent>)sender;
            // Remove takes out the first equal entry. Selecting Alpha and then Beta keeps them in
            // that order, so the description reads Alpha or Beta.
            if (selectionViewModel.IsSelected) _selectedAgents.Add(selectionViewModel.Item);
            else _selectedAgents.Remove(selectionViewModel.Item);
            UpdateDescription();
            // Validity depends on the selection count, so listeners are told to re-check IsValid.
            OnPropertyChanged("IsValid");
        }

        public ObservableCollection<SelectionViewModel<Agent>> Agents
        {
            get
            {
                return _agents;
            }
            set
            {
                // Handlers move from the old collection and its items to the new one, so only the
                // current wrappers can change the selection.
                if (Equals(value, _agents)) return;
                if (_agents != null)
                {
                    _agents.CollectionChanged -= AgentsOnCollectionChanged;
                    foreach (SelectionViewModel<Agent> x in _agents) x.IsSelectedChanged -= SelectionViewModelOnIsSelectedChanged;
                }

                if (value != null)
                {
                    value.CollectionChanged += AgentsOnCollectionChanged;
                    foreach (SelectionViewModel<Agent> x in value) x.IsSelectedChanged += SelectionViewModelOnIsSelectedChanged;
                }

                _agents = value;
                OnPropertyChanged("Agents");
                // The incoming wrappers may already be flagged, so the selected list is rebuilt
                // from their flags before the view is replaced.
                ResyncSelectedAgentsCollection();
                ResetAgentCollectionView();
            }
        }

        private void ResetAgentCollectionView()
        {
            // The default view is shared by every binding to the same collection, so the sort and
            // filter set here apply to those controls as well.
            _agentCollectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(Agents);
            // The sort path reaches through the wrapper to the agent's Name, ascending.
            _agentCollectionView.SortDescriptions.Add(new System.ComponentModel.SortDescription("Item.Name", System.ComponentModel.ListSortDirection.Ascending));
            _agentCollectionView.Filter = AgentFilter;
        }

        private bool AgentFilter(object o)
        {
            SelectionViewModel<Agent> test = o as SelectionViewModel<Agent>;
            // Items that are not agent wrappers are always shown.
            if (test == null) return true;
            // Any failing check hides the item. For example, with name filter ann, an active agent
            // named Joanna in the selected country passes every check.
            if (ShowOnlySelectedAgents && !test.IsSelected) return false;
            Agent agent = test.Item;
            if (!ShowInactiveAgents && !agent.IsActive) return false;
            if (SelectedCountryId != -1 && agent.CountryId != SelectedCountryId) return false;
            // The name match is a case-insensitive substring test under the current culture; a
            // blank filter matches every agent.
            if (!string.IsNullOrWhiteSpace(_nameFilter) && agent.Name.IndexOf(_nameFilter, StringComparison.CurrentCultureIgnoreCase) == -1) return false;
            return true;
        }

        private void AgentsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Only the per-item IsSelectedChanged subscriptions follow the adds and removes here;
            // _selectedAgents is left as it is.
            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                foreach (object e in notifyCollectionChangedEventArgs.OldItems) ((SelectionViewModel<Agent>)e).IsSelectedChanged -= SelectionViewModelOnIsSelectedChanged;
            }

            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (object x in notifyCollectionChangedEventArgs.NewItems) ((SelectionViewModel<Agent>)x).IsSelectedChanged += SelectionViewModelOnIsSelectedChanged;
            }
        }

        private void ResyncSelectedAgentsCollection()
        {
            // Here the order comes from the collection, unlike the incremental handler, which
            // keeps selection order.
            _selectedAgents = _agents.Where(x => x.IsSelected).Select(x => x.Item).ToList();
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // Names are joined with or, as in Alpha or Beta; with nothing selected the default
            // link text returns.
            if (_selectedAgents.Any()) Description.LinkDescription = string.Join(" or ", _selectedAgents.Select(x => x.Name).ToList());
            else Description.LinkDescription = DefaultDescription.LinkDescription;
        }

        public override void Reset()
        {
            // Only clears the flags and relies on the IsSelectedChanged handler to update
            // _selectedAgents and the description.
            foreach (SelectionViewModel<Agent> x in _agents) x.IsSelected = false;
        }

        
        private readonly string[] _validatedPropertyNames = new string[]
        {
            "Agents"
        };

        protected override string[] ValidatedPropertyNames
        {
            get
            {
                return _validatedPropertyNames;
            }
        }


        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "Agents":
                    // Valid only while at least one agent is selected.
                    if (_selectedAgents.Any()) return null;
                    return "You must select at least one agent";
            }

            return null;
        }

        public override void SaveState()
        {
            // ToList copies the list, so later selection changes leave the snapshot unchanged.
            _savedAgents = _selectedAgents.ToList();
        }

        public override void RestoreSavedState()
        {
            // Needs a prior SaveState, since _savedAgents starts null; membership is decided by
            // Agent's Equals.
            foreach (SelectionViewModel<Agent> x in _agents) x.IsSelected = _savedAgents.Contains(x.Item);
        }


        public override Criteria Criteria
        {
            get
            {
                // Ids follow the order of _selectedAgents; an empty selection gives an empty list.
                return new AgentMatchCriteria
                {
                    AgentIds =_selectedAgents.Select(x => x.Id).ToList()
                };
            }
        }
    }
}
