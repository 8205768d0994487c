/*
 * Splits offer item rows into groups by group number, skipping deleted rows, and pairs each
 * group's filtered items with that group's single course row, if it has one; groups where no item
 * passes the filter are dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static SelnoVel.Stars.DataSets.OfferDetail;

namespace SelnoVel.Stars.Installments
{
    internal class OfferItemGrouping
    {
        public IEnumerable<OFFER_ITEMRow> OfferItems { get; set; }
        public OFFER_ITEMRow Course { get; set; }

        public static List<OfferItemGrouping> GroupOfferItems(IEnumerable<OFFER_ITEMRow> offerItems, Func<OFFER_ITEMRow, bool> predicate)
        {
            if (predicate == null) throw new ArgumentNullException("predicate");
            if (offerItems == null) throw new ArgumentNullException("offerItems");

            return offerItems
                .Where(item => item.RowState != DataRowState.Deleted)
                .GroupBy(item => item.GROUP_NO)
                .Select(g => new { g, courseItem = g.SingleOrDefault(x => x.PRODUCT_TYPE_NO == (int)StarsDB.Enums.ProductType.Course) })
                .Select(a => new { all = a, filteredOfferItems = a.g.Where(predicate).ToList() })
                .Where(a => a.filteredOfferItems.Any())
                .Select(a => new OfferItemGrouping {Course = a.all.courseItem, OfferItems = a.filteredOfferItems}).ToList();
        }

        public static List<OfferItemGrouping> GroupOfferItems(IEnumerable<OFFER_ITEMRow> offerItems)
        {
            return GroupOfferItems(offerItems, x => true);
        }
    }
}
