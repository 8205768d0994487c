using System;

namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Represents a DataElement whose value format is DDMMYYYY
	/// </summary>
	internal class DateDataElement : DataElement<DateTime?>
	{
		/// <summary>
		/// Creates a new DateDataElement instance
		/// </summary>
		/// <param name="validityFunctions"></param>
		/// <param name="nullValue">The string value to use as the null value</param>
		public DateDataElement(ValidationFunction<DateTime?> validityFunctions = null, string nullValue = "00000000")
			: base(8, DataElementJustification.None, '0', null, validityFunctions == null ? null : new[] { validityFunctions })
		{
			// The null value is emitted as is, so it must be eight characters or serialization
			// throws for a None-justified field.
			_nullValue = nullValue;
		}

		private readonly string _nullValue;

		protected override string FormattedValue
		{
			// Dates format as day, month, four-digit year, e.g. 5 March 2014 gives "05032014",
			// always eight characters.
			get { return !Value.HasValue ? _nullValue : Value.Value.ToString("ddMMyyyy"); }
		}
	}
}
