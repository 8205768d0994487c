using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SelnoVel.Stars.CometUI
{
    /// <summary>
    /// Base of every view model: change notification, and validation through IDataErrorInfo
    /// (the views bind with ValidatesOnDataErrors). A subclass names the properties it validates
    /// and gives the error of each; IsValid is true when none of them has an error.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDataErrorInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The validated properties; null when there are none.</summary>
        protected abstract string[] ValidatedPropertyNames { get; }

        private string[] ValidatedNames => ValidatedPropertyNames ?? new string[0];

        /// <summary>The error of one property, or null when it is valid.</summary>
        protected abstract string GetValidationError(string propertyName);

        public bool IsValid
        {
            get { return ValidatedNames.All(name => GetValidationError(name) == null); }
        }

        /// <summary>
        /// A change of a validated property also raises IsValid, so a control bound to IsValid
        /// follows it.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            if (propertyName != nameof(IsValid) && ValidatedNames.Contains(propertyName))
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsValid)));
        }

        string IDataErrorInfo.Error
        {
            get { return ValidatedNames.Select(GetValidationError).FirstOrDefault(error => error != null); }
        }

        string IDataErrorInfo.this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }
    }
}
