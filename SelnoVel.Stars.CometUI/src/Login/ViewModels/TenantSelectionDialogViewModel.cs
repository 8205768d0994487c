/*
 * View model for choosing one tenant from the authorized list, where validation requires a
 * selection. The list is sorted by Name on construction. Replacing the list, or changing its
 * contents, drops a selection that the list no longer holds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SelnoVel.Stars.Services.Client;

namespace SelnoVel.Stars.CometUI.Login.ViewModels
{
    public class TenantSelectionDialogViewModel : DialogViewModel
    {
        private TenantInfo? _selectedTenant;
        private ObservableCollection<TenantInfo> _authorizedTenants;

        public ObservableCollection<TenantInfo> AuthorizedTenants
        {
            get { return _authorizedTenants; }
            set
            {
                // A null list is refused with ArgumentNullException instead of being stored.
                if (value == null) throw new ArgumentNullException();
                if (Equals(value, _authorizedTenants)) return;
                // Removing the handler before adding it keeps it attached only once on the new
                // collection.
                value.CollectionChanged -= AuthorizedTenantsOnCollectionChanged;
                _authorizedTenants = value;
                value.CollectionChanged += AuthorizedTenantsOnCollectionChanged;
                OnPropertyChanged(nameof(AuthorizedTenants));
                // Example: a selected tenant missing from the new list is cleared to null, and
                // validation then reports that no organization is chosen.
                if (SelectedTenant != null && !_authorizedTenants.Contains(SelectedTenant.Value))
                    SelectedTenant = null;
            }
        }

        private void AuthorizedTenantsOnCollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (SelectedTenant != null && !_authorizedTenants.Contains(SelectedTenant.Value))
                SelectedTenant = null;
        }

        protected override string[] ValidatedPropertyNames { get; } =
        {
            nameof(SelectedTenant),
        };

        public TenantSelectionDialogViewModel(List<TenantInfo> authorizedTenants)
        {
            // OrderBy sorts by Name before the copy, so tenants named B and A become A, B; a null
            // list throws here.
            AuthorizedTenants = new ObservableCollection<TenantInfo>(authorizedTenants.OrderBy(t => t.Name));
        }

        public TenantInfo? SelectedTenant
        {
            get { return _selectedTenant; }
            set
            {
                // Equals compares the nullable values, so setting an equal tenant raises no
                // notification.
                if (Equals(value, _selectedTenant)) return;
                _selectedTenant = value;
                OnPropertyChanged(nameof(SelectedTenant));
            }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(SelectedTenant):
                    if (SelectedTenant == null)
                        return "Please choose an organization";
                    break;
            }

            return null;
        }
    }
}
