/*
 * Edits a tour group's accommodation item. The accommodation dates passed in are used only to
 * build the default description from the selected product.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using _item = SelnoVel.Stars.DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;

namespace SelnoVel.Stars.Forms
{
    /// <summary>A tour group's accommodation fee, for the group's accommodation dates.</summary>
    public class TourGroupOfferItemHomestay : TourGroupOfferItemEditor
    {
        private readonly DateTime accomStart, accomFinish;

        internal TourGroupOfferItemHomestay(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, DateTime accomStart, DateTime accomFinish)
            : base(itemRow, commissionInfo, taxRateInfo, (short)ProductType.Accommodation, "Offer Item - Accommodation")
        {
            this.accomStart = accomStart;
            this.accomFinish = accomFinish;
        }

        protected override string GetDefaultDescription(bool LoadFromDataRow)
        {
            // Whole days between the dates, split below into weeks and leftover days. For example,
            // 17 days gives 17 / 7 = 2 weeks and 17 % 7 = 3 days. If finish is before start, both
            // parts come out zero or negative.
            var days = (accomFinish - accomStart).Days;
            return ItemDescriptionFormatter.FormatAccommodationDescription(selectedItem.CODE, selectedItem.NAME, accomStart, accomFinish, days / 7, days % 7);
        }
    }
}
