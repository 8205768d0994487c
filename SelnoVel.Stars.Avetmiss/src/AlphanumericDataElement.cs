namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Text fields are left-justified and space-padded to the field length, and have no formatting
	/// function, so null serializes as all spaces.
	/// </summary>
	internal class AlphanumericDataElement : DataElement<string>
	{
		/// <summary>
		/// Creates a new Alphanumeric Data Element instance
		/// </summary>
		/// <param name="fieldLength">The field length</param>
		/// <param name="validationFunctions"></param>
		public AlphanumericDataElement(int fieldLength, params ValidationFunction<string>[] validationFunctions)
			: base(fieldLength, DataElementJustification.Left, ' ', null, validationFunctions)
		{
		}
	}
}
