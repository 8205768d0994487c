using System.Collections.Generic;
using System.ComponentModel;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Implements an object that keeps track of its changes and notifies listeners when a property changes.
    /// </summary>
    public abstract class BackupNotifier : INotifyPropertyChanged
    {
        /// <summary>
        /// All current changes are saved.
        /// </summary>
        public abstract void AcceptChanges();
        /// <summary>
        /// All current changes are cancelled, and the parent object is restored to the original state
        /// when it was instantiated.
        /// </summary>
        public abstract void RejectChanges();
        /// <summary>
        /// Gets all pending changes to the parent object.
        /// </summary>
        /// <returns>A dictionary of changed properties where the key is the name of the changed property
        /// and the value is the new value of that property.</returns>
        public abstract Dictionary<string, string> GetChanges();

        /// <summary>
        /// The event which will be raised when a property of the object changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">A string that represents the name of the property that has changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the delegate so a listener unsubscribing on another thread between the null
            // check and the call cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Creates an instance of the BackupNotifier object with the default state.
        /// </summary>
        protected BackupNotifier() { }
    }
}
