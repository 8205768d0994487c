using static SelnoVel.Stars.StarsDB.Enums;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;
using _item = SelnoVel.Stars.DataSets.OfferDetail.OFFER_ITEMRow;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Edits one item of an offer, the same job as TourGroupOfferItemOther on an offer item: the
    /// fee (of the item's product type and the given faculty types), quantity (PERIOD_LENGTH),
    /// billing rate, discount, tax and agent commission. OfferItemOther, OfferItemAccomArr,
    /// OfferItemAirport, OfferItemHomestay, OfferItemInsurance and OfferItemCourse add their
    /// item type's description and fields.
    /// </summary>
    public class OfferItemEditor : TourGroupOfferItemOther
    {
        /// <summary>
        /// Set by the caller; cleared when the billing rate is typed over, so the fee rules do not
        /// replace the amounts entered here.
        /// </summary>
        public bool RunFeeRulesAfterClosing { get; set; }

        // With no faculty type given, the fees of the two offer faculty types are listed.
        internal OfferItemEditor(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, short productType, string title, FacultyType[] facultyTypes)
            : base(itemRow, commissionInfo, taxRateInfo, productType, title, facultyTypes.Length > 0 ? facultyTypes : new[] { FacultyType.Language, FacultyType.ModuleLessons })
        {
        }

        /// <summary>The offer item edited.</summary>
        protected new _item offerItemData => (_item)base.offerItemData;

        protected override int InitialQuantity(DataSets.IOfferItemRow itemRow)
        {
            var row = (_item)itemRow;
            return row.IsPERIOD_LENGTHNull() || row.PERIOD_LENGTH < 1 ? 1 : row.PERIOD_LENGTH;
        }

        protected override void BillingRateTyped(decimal rate)
        {
            if (selectedItem == null || rate != selectedItem.RATE_1) RunFeeRulesAfterClosing = false;
        }
    }
}
