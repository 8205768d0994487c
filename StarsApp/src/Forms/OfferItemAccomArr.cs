/*
 * Edits an offer's accommodation arrangement fee. It gives OfferItemEditor the AccomArrangement
 * product type and its title, and builds the default description from the chosen fee's code and
 * name alone.
 */
using System;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using _item = SelnoVel.Stars.DataSets.OfferDetail.OFFER_ITEMRow;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;

namespace SelnoVel.Stars.Forms
{
    /// <summary>An offer's accommodation arrangement fee.</summary>
    public class OfferItemAccomArr : OfferItemEditor
    {
        /// <summary>
        /// An empty facultyTypes list becomes Language and ModuleLessons in OfferItemEditor.
        /// </summary>
        internal OfferItemAccomArr(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, int? defaultLocationNo, int? defaultFacultyNo, params FacultyType[] facultyTypes)
            : base(itemRow, commissionInfo, taxRateInfo, (short)ProductType.AccomArrangement, "Offer Item - Accommodation Arrangement", facultyTypes)
        {
        }

        /// <summary>
        /// Gives the same text whether or not it loads from the row, since it uses only the
        /// selected fee's CODE and NAME.
        /// </summary>
        protected override string GetDefaultDescription(bool LoadFromDataRow) =>
            ItemDescriptionFormatter.FormatAccomArrDescription(selectedItem.CODE, selectedItem.NAME);
    }
}
