/*
 * Edits an offer's airport transfer fee with the date of the transfer. One date picker is added
 * through AddExtraField and filled from FROM_DATE. SaveExtraFields writes back the date part only,
 * and the description uses the fee's code and name.
 */
using System;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using _item = SelnoVel.Stars.DataSets.OfferDetail.OFFER_ITEMRow;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;

namespace SelnoVel.Stars.Forms
{
    /// <summary>An offer's airport transfer fee, with the date of the transfer.</summary>
    public class OfferItemAirport : OfferItemEditor
    {
        /// <summary>
        /// Short format shows the date only, but the value can still carry a time of day, which
        /// SaveExtraFields removes.
        /// </summary>
        private readonly DateTimePicker dateFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Name = "dateFrom" };

        internal OfferItemAirport(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, int? defaultLocationNo, int? defaultFacultyNo, params FacultyType[] facultyTypes)
            : base(itemRow, commissionInfo, taxRateInfo, (short)ProductType.AirportTransfer, "Offer Item - Airport Transfer", facultyTypes)
        {
            // The picker is added as an extra field before its value is set from the item row.
            AddExtraField("Date", dateFrom);
            dateFrom.Value = itemRow.FROM_DATE;
        }

        protected override string GetDefaultDescription(bool LoadFromDataRow) =>
            ItemDescriptionFormatter.FormatAirportDescription(selectedItem.CODE, selectedItem.NAME);

        /// <summary>
        /// Stores the date part only, so FROM_DATE holds midnight of the chosen day.
        /// </summary>
        protected override void SaveExtraFields() => offerItemData.FROM_DATE = dateFrom.Value.Date;
    }
}
