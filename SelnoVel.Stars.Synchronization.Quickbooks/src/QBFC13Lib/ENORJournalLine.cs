/*
 * Journal line side: debit 0, credit 1, NA -1.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENORJournalLine
	{
		orjlNA = -1,
		orjlJournalDebitLine,
		orjlJournalCreditLine
	}
}
