using System;
using System.Collections.Generic;
using System.Linq;
using SelnoVel.Stars.Avetmiss;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// A list of standard validation functions
    /// </summary>
    internal static class ValidationFunctions
    {
        /// <summary>
        /// Validates a value is not null or empty string
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="eventArgs"></param>
        public static void NotEmpty<T>(ValidationNeededEventArgs<T> eventArgs)
        {
            // This catches null, "" and whitespace-only text, for example "   ". It checks
            // FormattedValue rather than Value.
            if (string.IsNullOrEmpty(eventArgs.FormattedValue) || eventArgs.FormattedValue.Trim().Length == 0) eventArgs.SetError("Value cannot be empty.");
        }

        /// <summary>
        /// Validates a value does not contain spaces
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="eventArgs"></param>
        public static void NotContainSpaces<T>(ValidationNeededEventArgs<T> eventArgs)
        {
            // A null FormattedValue throws here, so run NotEmpty first when null is possible. Only
            // the space character counts; tabs pass.
            if (eventArgs.FormattedValue.Contains(' ')) eventArgs.SetError("Value cannot contain spaces.");
        }

        /// <summary>
        /// Validates a value is not null
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="eventArgs"></param>
        public static void NotNull<T>(ValidationNeededEventArgs<T> eventArgs)
        {
            // Checks the raw Value. For a non-nullable value type T this is never true.
            if (eventArgs.Value == null) eventArgs.SetError("Value cannot be null.");
        }

        /// <summary>
        /// Validates a value does not match a specified value
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="badValue"></param>
        /// <returns></returns>
        /// <remarks>
        /// Will invoke an error if the value matches the specified value
        /// </remarks>
        public static ValidationFunction<T> NotValue<T>(T badValue)
        {
            return eventArgs =>
            {
                // Uses object.Equals, so two nulls match, and boxed values compare by their own
                // Equals.
                if (Equals(eventArgs.Value, badValue)) eventArgs.SetError($"Value cannot be '{badValue}'.");
            };
        }

        /// <summary> 
        /// Validates a value does not match a specified value
        /// </summary>
        /// <param name="badValue"></param>
        /// <param name="comparisonType"></param>
        /// <returns></returns>
        /// <remarks>
        /// Will invoke an error if the value matches the specified value
        /// </remarks>
        public static ValidationFunction<string> NotValue(string badValue, StringComparison comparisonType = StringComparison.InvariantCultureIgnoreCase)
        {
            return eventArgs =>
            {
                // The default comparison ignores case, so "N/A" rejects "n/a". This overload is
                // chosen over the generic one for string arguments.
                if (string.Equals(eventArgs.Value, badValue, comparisonType)) eventArgs.SetError($"Value cannot be '{badValue}'.");
            };
        }

        /// <summary>
        /// Validates a valid email format
        /// </summary>
        /// <param name="eventArgs"></param>
        public static void ValidEmail(ValidationNeededEventArgs<string> eventArgs)
        {
            // A null FormattedValue makes IsMatch throw ArgumentNullException; use
            // ValidEmailOrEmpty for optional fields.
            if (!RegularExpressions.Email.IsMatch(eventArgs.FormattedValue)) eventArgs.SetError("Value must be a valid email address.");
        }

        /// <summary>
        /// Validates an empty string or valid email format
        /// </summary>
        /// <param name="eventArgs"></param>
        public static void ValidEmailOrEmpty(ValidationNeededEventArgs<string> eventArgs)
        {
            // Blank or whitespace-only text is accepted without checking the e-mail pattern.
            if (string.IsNullOrEmpty(eventArgs.FormattedValue) || eventArgs.FormattedValue.Trim().Length == 0) return;

            ValidEmail(eventArgs);
        }

        /// <summary>
        /// Validates a valid value
        /// </summary>
        /// <param name="validValues"></param>
        /// <returns></returns>
        public static ValidationFunction<string> ValidValues(params string[] validValues)
        {
            // Case and culture sensitive: "Y" does not match "y".
            return ValidValues(validValues, StringComparer.CurrentCulture);
        }

        /// <summary>
        /// Validates a valid value
        /// </summary>
        /// <param name="validValues"></param>
        /// <param name="comparer"></param>
        /// <returns></returns>
        /// <remarks>
        /// Valid if the value is contained within the passed in set of valid values
        /// </remarks>
        public static ValidationFunction<string> ValidValues(string[] validValues, IEqualityComparer<string> comparer)
        {
            return eventArgs =>
            {
                // Matches against the raw Value, not FormattedValue. A null Value passes only if
                // validValues contains null.
                if (!validValues.Contains(eventArgs.Value, comparer)) eventArgs.SetError("Value is outside the range of valid options.");
            };
        }
    }
}
