using System;
using System.Collections.ObjectModel;

namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Represents a NAT data element
	/// </summary>
	internal class DataElement<T>
	{
		/// <summary>
		/// Creates a new DataElement instance
		/// </summary>
		/// <param name="fieldLength">The field length</param>
		/// <param name="justification">The datafield justification (Left/Right)</param>
		/// <param name="fillCharacter">The padding character</param>		
		/// <param name="formattingFunction">An optional function to turn the value into the string representation for serialization</param>
		/// <param name="validationFunctions"></param>
		public DataElement(int fieldLength, DataElementJustification justification, char fillCharacter, Func<T, string> formattingFunction = null, ValidationFunction<T>[] validationFunctions = null)
		{
			FieldLength = fieldLength;
			Justification = justification;
			FillCharacter = fillCharacter;
			_formattingFunction = formattingFunction;
			ValidationFunctions = validationFunctions;
		}

		/// <summary>
		/// Represents the field length in characters as defined by Avetmiss
		/// </summary>
		public int FieldLength { get; }

		/// <summary>
		/// Represents the justification as specified by the Avetmiss format
		/// This is only used for non enumeration/code type data elements
		/// </summary>
		public DataElementJustification Justification { get; set; }

		/// <summary>
		/// Fill character used when the value does not take up all the the data elements FieldLength
		/// </summary>
		public char FillCharacter { get; set; }

		/// <summary>
		/// The value represented by this data element
		/// </summary>
		public virtual T Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		private T _value;

		/// <summary>
		/// Function to call to validate the data element
		/// </summary>
		protected readonly ValidationFunction<T>[] ValidationFunctions;

		/// <summary>
		/// Fired when validation is needed on the field.
		/// Use <see cref="ValidationNeededEventArgs.SetError"/> to add an error
		/// </summary>
		public event EventHandler<ValidationNeededEventArgs<T>> ValidationNeeded;

		/// <summary>
		/// Formatting function to convert anything other than a string into a string value for serialization.
		/// </summary>
		private readonly Func<T, string> _formattingFunction;

		/// <summary>
		/// The data type of the value for this data element
		/// </summary>
		public Type DataType
		{
			get
			{
				return typeof(T);
			}
		}

		/// <summary>
		/// Gets the value as a formatted string
		/// </summary>
		protected virtual string FormattedValue
		{
			get
			{
				// Without a formatting function null becomes an empty string, which then pads to
				// all fill characters.
				return _formattingFunction == null ? (Equals(Value, null) ? String.Empty : Value.ToString()) : _formattingFunction(Value);
			}
		}

		/// <summary>
		/// Gets the string representation of the value for this data element
		/// </summary>
		public virtual string SerializableValue
		{
			get
			{
				var formattedValue = FormattedValue;
				// Overlong values throw here rather than being truncated, so callers should
				// Validate first or truncate on assignment.
				if(formattedValue.Length > FieldLength) throw new InvalidOperationException("Field length exceeded");

				switch(Justification)
				{
					case DataElementJustification.Left:
						// Left justification pads on the right, e.g. "AB" in a 5-wide space-filled
						// field gives "AB   ".
						return formattedValue.PadRight(FieldLength, FillCharacter);
					case DataElementJustification.Right:
						return formattedValue.PadLeft(FieldLength, FillCharacter);
					case DataElementJustification.None:
						// None-justified values must already be exactly the field length; the fill
						// character is never applied.
						if(formattedValue.Length != FieldLength) throw new InvalidOperationException("Value is shorter than expected and Justification is set to DataElementJustification.None");
						return formattedValue;
					default:
						throw new InvalidOperationException("Justification is not a valid value");
				}
			}
		}

		/// <summary>
		/// Gets the string representation of the value for this data element
		/// </summary>
		public override string ToString()
		{
			return SerializableValue;
		}

		/// <summary>
		/// Fires the <see cref="ValidationNeeded" /> event.
		/// </summary>
		/// <param name="eventArgs"></param>
		protected virtual void OnValidationNeeded(ValidationNeededEventArgs<T> eventArgs)
		{

			// The handler is copied to a local so an unsubscribe between the null check and the
			// call cannot cause a null invocation.
			var validationNeeded = ValidationNeeded;
			if (validationNeeded != null)
			{
				validationNeeded(this, eventArgs);
			}
		}

		/// <summary>
		/// Any issues with the data element.
		/// </summary>
		public ReadOnlyCollection<string> Errors { get; private set; }

		/// <summary>
		/// Checks if the <see cref="DataElement" /> is formatted correctly
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns>True if the element is valid</returns>
		/// <exception cref="System.InvalidOperationException">The value exceeds the maximum field length</exception>
		public virtual bool Validate(string fieldName)
		{
			// ModuleUnitFlag has no validation as it doesn't exist in the spec, it was put here by Avetmiss as a place holder
			if (fieldName == "ModuleUnitOfCompetencyFlag")
				return true;

			// All checks share one event args object, so errors from the built-in check,
			// validation functions and event handlers accumulate together.
			var eventArgs = new ValidationNeededEventArgs<T>(Value, FormattedValue, fieldName);

			ValidateInternal(eventArgs);

			// Call the validation function if it exists
			if (ValidationFunctions != null) 
				foreach (var validationFunction in ValidationFunctions) validationFunction(eventArgs);

			// Fire the event
			OnValidationNeeded(eventArgs);

			// Get any issues
			Errors = eventArgs.Errors;

			// Errors is replaced on every call, so it reflects only the most recent validation.
			return eventArgs.IsValid;

		}

		/// <summary>
		/// Performs the internal validation for this data element and reports the results back in the EventArgs
		/// </summary>
		/// <param name="eventArgs">The arguments containing the value being validated</param>
		protected virtual void ValidateInternal(ValidationNeededEventArgs<T> eventArgs)
		{
			// Length is checked on the formatted value, matching what SerializableValue would pad
			// or reject.
			if (eventArgs.FormattedValue.Length > FieldLength)
				eventArgs.SetError("The value exceeds the maximum field length.");
			// Handle "None" justification and length check
			else if (Justification == DataElementJustification.None && eventArgs.FormattedValue.Length != FieldLength)
				eventArgs.SetError("The value is not the correct length.");
		}
	}
}
