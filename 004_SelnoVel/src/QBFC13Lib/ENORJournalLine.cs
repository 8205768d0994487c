using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENORJournalLine")]
	public enum ENORJournalLine
	{
		/// <summary>
		/// NA (-1) means the journal line is neither debit nor credit.
		/// </summary>
		orjlNA = -1,
		orjlJournalDebitLine,
		orjlJournalCreditLine
	}
}
