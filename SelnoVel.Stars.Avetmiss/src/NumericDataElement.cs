namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Numeric fields are right-justified and zero-filled to the field length, e.g. 8 in a 3-wide
	/// field gives "008". A null value fills the field with the ifEmpty character ("@@"), or with the
	/// fill character when no ifEmpty character is given.
	/// </summary>
	internal class NumericDataElement : DataElement<int?>
	{
		/// <summary>
		/// Creates a new Numeric Data Element instance
		/// </summary>
		/// <param name="fieldLength">The field length</param>
		/// <param name="validationFunctions"></param>
		/// <param name="ifEmpty">The character filling the whole field when the value is null</param>
		/// <param name="fillCharacter">The padding character</param>
		public NumericDataElement(int fieldLength, ValidationFunction<int?>[] validationFunctions = null, char? ifEmpty = null, char fillCharacter = '0')
			: base(fieldLength, DataElementJustification.Right, fillCharacter,
				value => value == null ? (ifEmpty == null ? "" : new string(ifEmpty.Value, fieldLength)) : value.Value.ToString(),
				validationFunctions)
		{
		}

		/// <summary>
		/// Creates a new Numeric Data Element instance with one validation function (or none)
		/// </summary>
		public NumericDataElement(int fieldLength, ValidationFunction<int?> validationFunction, char? ifEmpty = null)
			: this(fieldLength, validationFunction == null ? null : new[] { validationFunction }, ifEmpty)
		{
		}
	}
}
