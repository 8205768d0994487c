using static SelnoVel.Stars.StarsDB.Enums;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;
using _item = SelnoVel.Stars.DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Edits one item of a tour group's offer, as TourGroupOfferItemOther does for other fees, for
    /// the tour group fees of any product type. TourGroupOfferItemAccomArr, TourGroupOfferItemAirport,
    /// TourGroupOfferItemHomestay, TourGroupOfferItemInsurance and TourGroupOfferItemCourse add
    /// their item type's description and fields.
    /// </summary>
    public class TourGroupOfferItemEditor : TourGroupOfferItemOther
    {
        internal TourGroupOfferItemEditor(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, short productType, string title)
            : base(itemRow, commissionInfo, taxRateInfo, productType, title, FacultyType.TourGroup)
        {
        }

        /// <summary>The tour group's offer item edited.</summary>
        protected new _item offerItemData => (_item)base.offerItemData;
    }
}
