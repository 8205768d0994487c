/*
 * Priced line item with quantity, agent and country ids, notes and a list of discounts.
 * CalculateDiscount applies the discounts in stages by their Order. Each stage sees the total from
 * earlier stages, and the result is capped at the unit price.
 */
namespace SelnoVel.Stars.Business.FeeRules
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;

    public class LineItem
    {
        private decimal _unitPrice;
        /// <summary>
        /// Quantity starts at 1, and the setter keeps it positive.
        /// </summary>
        private int _qty = 1;
        private readonly List<Discount> _discounts = new List<Discount>();

        public LineItem()
        {
            // The creation time is taken in UTC when the item is built.
            CreateDate = DateTime.UtcNow;
        }
        
        public int? AgentId { get; set; }
        public int? CountryId { get; set; }
        
        public DateTime CreateDate { get; set; }

        [DefaultValue(1)]
        public int Qty
        {
            get
            {
                return _qty;
            }
            set
            {
                if (value <= 0) throw new ArgumentOutOfRangeException();
                _qty = value;
            }
        }

        public virtual decimal UnitPrice
        {
            get
            {
                return _unitPrice;
            }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException();
                _unitPrice = value;
            }
        }

        public IList<Discount> Discounts { get { return _discounts; } }

        public string Notes { get; set; }

        public decimal CalculateDiscount()
        {
            var totalDiscount = 0m;
            // Discounts that share an Order are all computed against the same prior total, and
            // lower Order groups run first. Example: with UnitPrice 100, an Order 1 discount of 30
            // leaves 70, and a later group that takes half of that adds 35, for a total of 65.
            foreach (var d in Discounts.GroupBy(d => d.Order).OrderBy(g => g.Key))
            {
                var currentWeekDiscount = d.Sum(c => c.CalculateDiscount(this, totalDiscount));
                totalDiscount += currentWeekDiscount;

                // Part of price check - don't allow going negative 
                if (totalDiscount > UnitPrice)
                {
                    // Once the running total passes UnitPrice, later groups are skipped and the
                    // unit price itself is returned as the discount.
                    return UnitPrice.CurrencyRound();
                }
            }
            
            return totalDiscount.CurrencyRound();
        }
    }
}
