/*
 * Holds the list the feed window shows, together with a loading flag and the command for viewing
 * one item. The constructor copies any given items into a new ObservableCollection. Later changes
 * to the source sequence are therefore not seen, while changes to the collection notify bound
 * views.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using SelnoVel.Stars.Services.Client;

namespace SelnoVel.Stars.CometUI.NotificationFeed.ViewModels
{
    public class NotificationFeedWindowViewModel : ViewModelBase
    {
        private ICommand _viewNotificationCommand;
        private bool _isLoading;

        protected override string[] ValidatedPropertyNames { get; } = new string[] {};

        /// <summary>
        /// A null argument, the default, yields an empty collection instead of null, so callers and
        /// bindings can use NotificationFeedItems without a null check.
        /// </summary>
        public NotificationFeedWindowViewModel(IEnumerable<NotificationFeedItem> notificationFeedItems = null)
        {
            this.NotificationFeedItems = notificationFeedItems == null
                                             ? new ObservableCollection<NotificationFeedItem>()
                                             : new ObservableCollection<NotificationFeedItem>(notificationFeedItems);
        }

        public ICommand ViewNotificationCommand
        {
            get { return _viewNotificationCommand; }
            set
            {
                if (object.Equals(value, _viewNotificationCommand))
                    return;
                _viewNotificationCommand = value;
                this.OnPropertyChanged(nameof(ViewNotificationCommand));
            }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (value == _isLoading)
                    return;
                _isLoading = value;
                this.OnPropertyChanged(nameof(IsLoading));
            }
        }

        /// <summary>
        /// Get-only, so the collection instance is fixed after construction. Callers change its
        /// contents instead of replacing it.
        /// </summary>
        public ObservableCollection<NotificationFeedItem> NotificationFeedItems { get; }

        /// <summary>
        /// Nothing is validated, matching the empty ValidatedPropertyNames above.
        /// </summary>
        protected override string GetValidationError(string propertyName)
        {
            return null;
        }
    }
}
