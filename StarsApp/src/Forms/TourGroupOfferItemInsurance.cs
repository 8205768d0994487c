/*
 * Edits a tour group's insurance item through the shared editor. It supplies only the default
 * description: no dates, but the item's quantity.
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
    /// <summary>A tour group's insurance fee.</summary>
    public class TourGroupOfferItemInsurance : TourGroupOfferItemEditor
    {
        internal TourGroupOfferItemInsurance(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo)
            : base(itemRow, commissionInfo, taxRateInfo, (short)ProductType.Insurance, "Offer Item - Insurance")
        {
        }

        /// <summary>
        /// When loading from the row, the stored QTY is used; otherwise the form's current Quantity
        /// is used, so the description follows quantity edits.
        /// </summary>
        protected override string GetDefaultDescription(bool LoadFromDataRow) =>
            ItemDescriptionFormatter.FormatInsuranceDescription(selectedItem.CODE, selectedItem.NAME, null, null, LoadFromDataRow ? offerItemData.QTY : Quantity);
    }
}
