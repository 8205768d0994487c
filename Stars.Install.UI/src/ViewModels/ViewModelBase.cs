using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Stars.Install.UI.ViewModels
{
    /// <summary>
    /// Base class for view models that raise PropertyChanged by property name.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region Debugging Aides

        /// <summary>
        /// Warns the developer if this object does not have a public property with the specified name.
        /// This method does not exist in a Release build.
        /// </summary>
        [Conditional("DEBUG"), DebuggerStepThrough]
        protected virtual void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real, public, instance property on this object.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                // Only in DEBUG builds: a misspelt property name fails loudly instead of silently
                // breaking a binding.
                var msg = $"Property '{propertyName}' not a valid property on object";
                throw new InvalidOperationException(msg);
            }
        }

        #endregion // Debugging Aides

        #region Raise Property Changed Event

        /// <summary>
        /// Raises a change event if the event has subscribers.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Verify property name in DEBUG
            this.VerifyPropertyName(propertyName);

            // Copying the delegate keeps the null check and the call on the same set of
            // subscribers.
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion // Raise Property Changed Event
    }
}
