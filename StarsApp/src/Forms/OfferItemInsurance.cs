/*
 * Edits an offer's insurance with From and To date pickers for the dates it covers. The
 * description takes the code, name, dates and a period from the saved row's PERIOD_LENGTH, or,
 * while editing, from the pickers and the current Quantity. SaveExtraFields stores only the date
 * parts.
 */
using System;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using _item = SelnoVel.Stars.DataSets.OfferDetail.OFFER_ITEMRow;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;

namespace SelnoVel.Stars.Forms
{
    /// <summary>An offer's insurance, with the dates it covers.</summary>
    public class OfferItemInsurance : OfferItemEditor
    {
        private readonly DateTimePicker dateFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Name = "dateFrom" };
        private readonly DateTimePicker dateTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Name = "dateTo" };

        internal OfferItemInsurance(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, int? defaultLocationNo, int? defaultFacultyNo, params FacultyType[] facultyTypes)
            : base(itemRow, commissionInfo, taxRateInfo, (short)ProductType.Insurance, "Offer Item - Insurance", facultyTypes)
        {
            AddExtraField("From", dateFrom);
            AddExtraField("To", dateTo);
            dateFrom.Value = itemRow.FROM_DATE;
            // With no TO_DATE saved, the To picker starts on FROM_DATE, since a picker cannot hold
            // null.
            dateTo.Value = itemRow.IsTO_DATENull() ? itemRow.FROM_DATE : itemRow.TO_DATE;
        }

        /// <summary>
        /// The saved row gives PERIOD_LENGTH and the editor gives the current Quantity, so a
        /// changed quantity appears in the description before it is saved.
        /// </summary>
        protected override string GetDefaultDescription(bool LoadFromDataRow) =>
            LoadFromDataRow
                ? ItemDescriptionFormatter.FormatInsuranceDescription(selectedItem.CODE, selectedItem.NAME, offerItemData.FROM_DATE, offerItemData.TO_DATE, offerItemData.PERIOD_LENGTH)
                : ItemDescriptionFormatter.FormatInsuranceDescription(selectedItem.CODE, selectedItem.NAME, dateFrom.Value.Date, dateTo.Value.Date, Quantity);

        /// <summary>
        /// Only the dates are written here; the base saves the quantity and amounts.
        /// </summary>
        protected override void SaveExtraFields()
        {
            offerItemData.FROM_DATE = dateFrom.Value.Date;
            offerItemData.TO_DATE = dateTo.Value.Date;
        }
    }
}
