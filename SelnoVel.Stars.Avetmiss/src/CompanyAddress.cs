namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Represents an address for a company
	/// </summary>
	public class CompanyAddress
	{
		/// <summary>
		/// The name of the primary contact person
		/// </summary>
		public string ContactName { get; set; }

		/// <summary>
		/// The first line of the address
		/// </summary>
		public string Line1 { get; set; }

		/// <summary>
		/// The second line of the address
		/// </summary>
		public string Line2 { get; set; }

		/// <summary>
		/// The suburb in which the address resides
		/// </summary>
		public string Suburb { get; set; }

		/// <summary>
		/// The postcode in which the address resides
		/// </summary>
		public string Postcode { get; set; }

		/// <summary>
		/// The state identifier for the address
		/// </summary>
		public StateIdentifier State { get; set; }

		/// <summary>
		/// The telephone number associated with the address
		/// </summary>
		public string Tel { get; set; }

		/// <summary>
		/// The facsimile number associated with the address
		/// </summary>
		public string Fax { get; set; }

		/// <summary>
		/// The email address for the contact person
		/// </summary>
		public string Email { get; set; }
	}
}
