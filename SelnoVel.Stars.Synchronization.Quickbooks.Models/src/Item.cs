namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class Item
    {
        public const string AgentFeeCode = "Agent Fee";
        public const string AgentIncentiveCode = "Agent Incentive";

        private string _code;
        private string _discountDescription;

        /// <summary>
        /// QBD only.
        /// </summary>
        public string ExpenseAccountListId { get; set; }

        /// <summary>
        /// QBD only.
        /// </summary>
        public string IncomeAccountListId { get; set; }

        /// <summary>
        /// QBD only.
        /// </summary>
        public string CogsAccountListId { get; set; }

        public string Code
        {
            get { return _code; }
            // Spaces are trimmed before the 31-character cap is applied, so padding never uses up
            // the limit.
            set
            {
                var trimmedValue = value?.Trim();

                _code = trimmedValue != null && trimmedValue.Length > 31 ? trimmedValue.Substring(0, 31) : trimmedValue;
            }
        }

        public int? ProductNo { get; set; }
        public QbItemType ItemType { get; set; }
        public Stars.ItemType StarsItemType { get; set; }

        /// <summary>
        /// Seems to be used as a "detail" value by some Stars bill payments with a category of "5" (AgentPayOther) 
        /// </summary>
        public string DiscountDescription
        {
            get { return _discountDescription; }
            set { _discountDescription = value != null && value.Length > 4095 ? value.Substring(0, 4095) : value; }
        }

        public ExtendedItemInfo ExtendedInfo { get; set; }
    }
}
