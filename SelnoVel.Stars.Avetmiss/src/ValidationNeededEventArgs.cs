using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// The event arguments that provide information for the ValidationNeeded event
    /// </summary>
    internal class ValidationNeededEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Prefixed to each message, so errors read like "Email: Value must be a valid email
        /// address."
        /// </summary>
        private readonly string _fieldName;
        private readonly List<string> _errors = new List<string>();

        /// <summary>
        /// Gets the value being validated
        /// </summary>
        public T Value { get; private set; }

        /// <summary>
        /// Gets the formatted version of the value being validated
        /// </summary>
        public string FormattedValue { get; private set; }

        /// <summary>
        /// Gets a value whether or not the value is valid
        /// </summary>
        /// <remarks>
        /// Setting to false provides an overview of whether or not the value is valid but
        /// specific error messages should also be added
        /// </remarks>
        public bool IsValid { get; private set; }

        /// <summary>
        /// Gets a collection of errors validating the value
        /// </summary>
        public ReadOnlyCollection<string> Errors => _errors.AsReadOnly();

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationNeededEventArgs{T}"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="formattedValue">The formatted value.</param>
        /// <param name="fieldName">Name of the field</param>
        public ValidationNeededEventArgs(T value, string formattedValue, string fieldName)
        {
            Value = value;
            FormattedValue = formattedValue;
            // A value starts valid and only becomes invalid once a check calls SetError.
            IsValid = true;

            _fieldName = fieldName;
        }

        /// <summary>
        /// Clears any errors from the errors collection and marks the value as valid
        /// </summary>
        public void ClearErrors()
        {
            IsValid = true;
            _errors.Clear();
        }

        /// <summary>
        /// Sets the invalid using no specific error message
        /// </summary>
        public void SetError()
        {
            // Marks the value invalid without adding a message, so IsValid can be false while
            // Errors is empty.
            IsValid = false;
        }

        /// <summary>
        /// Sets the invalid using a specific error message
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        public void SetError(string errorMessage)
        {
            IsValid = false;
            // Errors add up rather than replace each other, so several failed checks give several
            // entries until ClearErrors is called.
            _errors.Add($"{_fieldName}: {errorMessage}");
        }
    }
}
