namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// A generated NAT file and whether any of its lines failed validation.
	/// </summary>
	public class NatFileFactoryResult
	{
		public NatFileFactoryResult(INatFile natFile, bool errorsEncountered)
		{
			NatFile = natFile;
			ErrorsEncountered = errorsEncountered;
		}

		public INatFile NatFile { get; }

		/// <summary>
		/// True when an error was reported for this file; it should not be submitted then.
		/// </summary>
		public bool ErrorsEncountered { get; }
	}
}
