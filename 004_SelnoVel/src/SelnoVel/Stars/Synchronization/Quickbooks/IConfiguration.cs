namespace SelnoVel.Stars.Synchronization.Quickbooks {
	/// <summary>
	/// Connection settings; changes persist only after Save is called.
	/// </summary>
	public interface IConfiguration {
		ConnectionType ConnectionType { get; set; }
		string CompanyFileName { get; set; }
		string DefaultCheckAccountName { get; set; }

		bool ConnectionConfigured { get; set; }

		string CompanyId { get; set; }

		void Save();
	}
}
