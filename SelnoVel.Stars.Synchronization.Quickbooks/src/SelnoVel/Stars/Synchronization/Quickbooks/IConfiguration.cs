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

		/// <summary>
		/// Base address of the QuickBooks Online accounting gateway; when empty, the gateway's
		/// public address (QuickbooksOnlineConnection.DEFAULT_GATEWAY_ADDRESS) is used.
		/// </summary>
		string GatewayAddress { get; set; }

		void Save();
	}
}
