/*
 * Plain settable address and contact fields for a student. Nat00080Line fills the client record's
 * postcode, suburb, state and street parts from the first address only.
 */
namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Represents an address and the contact details of a student
	/// </summary>
	public class StudentAddress
	{
		public string BuildingPropertyName { get; set; }

		public string FlatUnitDetails { get; set; }

		/// <summary>
		/// A null or empty street number or name is written as "not specified" in the client
		/// record.
		/// </summary>
		public string StreetNumber { get; set; }

		public string StreetName { get; set; }

		public string PostalDeliveryBox { get; set; }

		public string Suburb { get; set; }

		public string Postcode { get; set; }

		/// <summary>
		/// Cast to short to fill the two-character numeric state field.
		/// </summary>
		public StateIdentifier State { get; set; }

		public string TelHome { get; set; }

		public string TelWork { get; set; }

		public string TelMobile { get; set; }

		public string Email { get; set; }
	}
}
