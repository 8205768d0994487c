/*
 * Edits an offer's accommodation fee with From and To date pickers. The default description states
 * the stay as whole weeks plus the days left over, counted between the two dates. The dates come
 * from the saved row or from the pickers, and the pickers' date parts are saved back to FROM_DATE
 * and TO_DATE.
 */
using System;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using _item = SelnoVel.Stars.DataSets.OfferDetail.OFFER_ITEMRow;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;

namespace SelnoVel.Stars.Forms
{
    /// <summary>An offer's accommodation fee, with its dates.</summary>
    public class OfferItemHomestay : OfferItemEditor
    {
        private readonly DateTimePicker dateFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Name = "dateFrom" };
        private readonly DateTimePicker dateTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Name = "dateTo" };

        internal OfferItemHomestay(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, int? defaultLocationNo, int? defaultFacultyNo, params FacultyType[] facultyTypes)
            : base(itemRow, commissionInfo, taxRateInfo, (short)ProductType.Accommodation, "Offer Item - Accommodation", facultyTypes)
        {
            AddExtraField("From", dateFrom);
            AddExtraField("To", dateTo);
            dateFrom.Value = itemRow.FROM_DATE;
            // With no TO_DATE saved, the To picker starts on FROM_DATE, which makes the stay zero
            // days.
            dateTo.Value = itemRow.IsTO_DATENull() ? itemRow.FROM_DATE : itemRow.TO_DATE;
        }

        /// <summary>
        /// Chooses the saved row's dates or the pickers' dates and passes them to Accommodation.
        /// </summary>
        protected override string GetDefaultDescription(bool LoadFromDataRow) =>
            Accommodation(LoadFromDataRow ? offerItemData.FROM_DATE : dateFrom.Value.Date, LoadFromDataRow ? offerItemData.TO_DATE : dateTo.Value.Date);

        private string Accommodation(DateTime from, DateTime to)
        {
            // Counts whole days between the two dates. For a 17-day stay, days / 7 is 2 weeks and
            // days % 7 is 3 days. With To before From both values come out negative, as -10 gives
            // -1 and -3.
            var days = (to - from).Days;
            return ItemDescriptionFormatter.FormatAccommodationDescription(selectedItem.CODE, selectedItem.NAME, from, to, days / 7, days % 7);
        }

        /// <summary>
        /// Only the date parts are stored, so the day count stays whole.
        /// </summary>
        protected override void SaveExtraFields()
        {
            offerItemData.FROM_DATE = dateFrom.Value.Date;
            offerItemData.TO_DATE = dateTo.Value.Date;
        }
    }
}
