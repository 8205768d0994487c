/*
 * Edits a tour group's course fee item. It keeps the course dates the caller passes in and uses
 * them only for the default description. Three read-only properties expose the chosen product's
 * name, number and location, so the caller can apply that course to the group.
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
    /// <summary>
    /// A tour group's course fee, for the group's course dates; the course chosen also becomes
    /// the group's course.
    /// </summary>
    public class TourGroupOfferItemCourse : TourGroupOfferItemEditor
    {
        private readonly DateTime courseStart, courseFinish;

        internal TourGroupOfferItemCourse(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, DateTime courseStart, DateTime courseFinish)
            : base(itemRow, commissionInfo, taxRateInfo, (short)ProductType.Course, "Offer Item - Course")
        {
            this.courseStart = courseStart;
            this.courseFinish = courseFinish;
        }

        /// <summary>
        /// These properties are null until a product is selected.
        /// </summary>
        public string SelectedCourseName => selectedItem?.NAME;
        public int? SelectedCourseNo => selectedItem?.PRODUCT_NO;
        public int? SelectedCourseLocationNo => selectedItem?.LOCATION_NO;

        /// <summary>
        /// Weeks are (days + 7) / 7 with integer division, so the start day counts toward a week.
        /// For example, 25 days gives 32 / 7 = 4 weeks, and 0 days gives 1 week.
        /// </summary>
        protected override string GetDefaultDescription(bool LoadFromDataRow) =>
            ItemDescriptionFormatter.FormatCourseDescription(selectedItem.CODE, selectedItem.NAME, courseStart, courseFinish, ((courseFinish - courseStart).Days + 7) / 7, "weeks", "");
    }
}
