/*
 * Returns the current item of a CurrencyManager, or null when its Position is -1.
 */
namespace System.Windows.Forms
{
	public static class CurrencyManagerExtensions
	{
		public static object CurrentOrDefault(this CurrencyManager currencyManager) =>
			currencyManager.Position == -1 ? null : currencyManager.Current;
	}
}
