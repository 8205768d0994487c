/*
 * Optional sale and purchase details for an item: amounts, tax code and option, a purchased flag,
 * and sale and purchase descriptions each cut on assignment to their first 4095 characters, with
 * null stored as is.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
	public class ExtendedItemInfo
	{
		/// <summary>
		/// Nullable, unlike PurchaseAmount, so a missing sale amount can be told apart from zero.
		/// </summary>
		public decimal? Amount { get; set; }
		public decimal PurchaseAmount { get; set; }

		private string _desc;
		public string Desc
		{
			get { return _desc; }
			set
			{
				if (value != null && value.Length > 4095)
					_desc = value.Substring(0, 4095);
				else
					_desc = value;
			}
		}

		private string _purchaseDesc;
		public string PurchaseDesc
		{
			get { return _purchaseDesc; }
			set
			{
				if (value != null && value.Length > 4095)
					_purchaseDesc = value.Substring(0, 4095);
				else
					_purchaseDesc = value;
			}
		}

		public string TaxCode { get; set; }
		public TaxOption TaxOption { get; set; }
		public bool IsPurchased { get; set; }
	}
}
