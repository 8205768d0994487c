namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Represents a Company offering courses
	/// </summary>
	public class Company
	{
		/// <summary>
		/// Training organization identifier
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Legal name of organization or individual
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Identifies standardized category of organization type
		/// </summary>
		public TrainingOrganisationTypeIdentifier? TrainingOrganisationType { get; set; }

		/// <summary>
		/// The Address of the Company
		/// </summary>
		public CompanyAddress Address { get; set; }

		/// <summary>
		/// Whether the Company is a Registered Training Organisation (RTO) or not
		/// </summary>
		public bool IsRto { get; set; }
	}
}
