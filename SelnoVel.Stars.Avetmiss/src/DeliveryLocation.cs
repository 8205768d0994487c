namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// A designated location for a <see cref="Course"/> offering
	/// </summary>
	public class DeliveryLocation
	{
		/// <summary>
		/// The identifier for the <see cref="DeliveryLocation"/>
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The name for the <see cref="DeliveryLocation"/>
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The postcode of the delivery location
		/// </summary>
		public string Postcode { get; set; }

		/// <summary>
		/// The suburb for the <see cref="DeliveryLocation"/>
		/// </summary>
		public string Suburb { get; set; }

		/// <summary>
		/// The country of the <see cref="DeliveryLocation"/>
		/// </summary>
		public string Country { get; set; }

		/// <summary>
		/// The state of the <see cref="DeliveryLocation"/>
		/// </summary>
		public StateIdentifier State { get; set; }

		/// <summary>
		/// The company which the <see cref="DeliveryLocation"/> is for.
		/// </summary>
		public Company Company { get; set; }
	}


}
