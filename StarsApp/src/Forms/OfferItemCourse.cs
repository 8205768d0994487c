/*
 * Edits an offer's course with From and To date pickers. The quantity, which the base loads from
 * PERIOD_LENGTH, counts weeks. When the description is built from the saved row, it uses the row's
 * dates and PERIOD_LENGTH. While editing, it uses the pickers and the current Quantity, so it
 * follows unsaved changes.
 */
using System;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using _item = SelnoVel.Stars.DataSets.OfferDetail.OFFER_ITEMRow;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;

namespace SelnoVel.Stars.Forms
{
    /// <summary>An offer's course, with its start and finish; the quantity is its weeks.</summary>
    public class OfferItemCourse : OfferItemEditor
    {
        /// <summary>
        /// Holds the course's start; its date part is saved to FROM_DATE.
        /// </summary>
        private readonly DateTimePicker dateFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Name = "dateFrom" };
        private readonly DateTimePicker dateTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Name = "dateTo" };

        internal OfferItemCourse(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, int? defaultLocationNo, int? defaultFacultyNo, params FacultyType[] facultyTypes)
            : base(itemRow, commissionInfo, taxRateInfo, (short)ProductType.Course, "Offer Item - Course", facultyTypes)
        {
            AddExtraField("From", dateFrom);
            AddExtraField("To", dateTo);
            dateFrom.Value = itemRow.FROM_DATE;
            // With no TO_DATE saved, the To picker starts on FROM_DATE, since a picker cannot hold
            // null.
            dateTo.Value = itemRow.IsTO_DATENull() ? itemRow.FROM_DATE : itemRow.TO_DATE;
        }

        /// <summary>The course chosen (its fee row, with its location and faculty).</summary>
        public DataSets.FeeSimple.PRODUCTRow SelectedCourse => selectedItem;

        /// <summary>
        /// With LoadFromDataRow false and a Quantity of 4, the formatter gets the picker dates, 4
        /// and "weeks", so a typed quantity shows in the description before saving.
        /// </summary>
        protected override string GetDefaultDescription(bool LoadFromDataRow) =>
            LoadFromDataRow
                ? ItemDescriptionFormatter.FormatCourseDescription(selectedItem.CODE, selectedItem.NAME, offerItemData.FROM_DATE, offerItemData.TO_DATE, offerItemData.PERIOD_LENGTH, "weeks", "")
                : ItemDescriptionFormatter.FormatCourseDescription(selectedItem.CODE, selectedItem.NAME, dateFrom.Value.Date, dateTo.Value.Date, Quantity, "weeks", "");

        /// <summary>
        /// Only the dates are written here; the base handles the quantity and amounts.
        /// </summary>
        protected override void SaveExtraFields()
        {
            offerItemData.FROM_DATE = dateFrom.Value.Date;
            offerItemData.TO_DATE = dateTo.Value.Date;
        }
    }
}
