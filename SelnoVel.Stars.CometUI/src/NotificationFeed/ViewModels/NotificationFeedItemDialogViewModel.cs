/*
 * Turns one notification feed item into dialog state. The constructor copies the item's title,
 * body and action name into change-notifying properties and decides once whether the action button
 * shows. Each setter returns early on an equal value, so bindings are notified only on real
 * changes. ActionButtonCommand is not set by the constructor, so it stays null until a caller
 * assigns it.
 */
using System;
using System.Windows.Input;
using SelnoVel.Stars.Services.Client;

namespace SelnoVel.Stars.CometUI.NotificationFeed.ViewModels
{
    public class NotificationFeedItemDialogViewModel : DialogViewModel
    {
        private string _title;
        private ICommand _actionButtonCommand;
        private bool _isActionButtonVisible;
        private string _actionName;
        private string _body;

        /// <summary>
        /// No property is listed for validation, and GetValidationError below returns null for
        /// every name.
        /// </summary>
        protected override string[] ValidatedPropertyNames { get; } = new string[] { };

        public NotificationFeedItemDialogViewModel(NotificationFeedItem item)
        {
            // Fails at once on a null item, before any property is touched.
            if (item == null)
                throw new ArgumentNullException(nameof(item));

            // The item's title feeds both the dialog's title and the Title property shown in the
            // body.
            this.DialogTitle = item.Title;

            this.Title = item.Title;
            this.Body = item.Body;
            this.ActionName = item.ActionName;
            // Needs both an action name and a URL. For example, ActionName "Open" with a null or
            // empty ActionUrl gives false. The URL itself is not kept on this view model.
            this.IsActionButtonVisible = !string.IsNullOrEmpty(item.ActionName) &&
                                         !string.IsNullOrEmpty(item.ActionUrl);
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (value == _title)
                    return;
                _title = value;
                this.OnPropertyChanged(nameof(Title));
            }
        }

        public string Body
        {
            get { return _body; }
            set
            {
                if (value == _body)
                    return;
                _body = value;
                this.OnPropertyChanged(nameof(Body));
            }
        }

        public string ActionName
        {
            get { return _actionName; }
            set
            {
                if (value == _actionName)
                    return;
                _actionName = value;
                this.OnPropertyChanged(nameof(ActionName));
            }
        }

        public bool IsActionButtonVisible
        {
            get { return _isActionButtonVisible; }
            set
            {
                if (value == _isActionButtonVisible)
                    return;
                _isActionButtonVisible = value;
                this.OnPropertyChanged(nameof(IsActionButtonVisible));
            }
        }

        public ICommand ActionButtonCommand
        {
            get { return _actionButtonCommand; }
            set
            {
                // object.Equals handles null on either side, so assigning null over null raises no
                // change notice.
                if (object.Equals(value, _actionButtonCommand))
                    return;
                _actionButtonCommand = value;
                this.OnPropertyChanged(nameof(ActionButtonCommand));
            }
        }

        protected override string GetValidationError(string propertyName)
        {
            return null;
        }
    }
}
