/*
 * Edits an offer's other fee. It passes the Other product type and its title to OfferItemEditor
 * and adds no fields or description of its own.
 */
using System;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using _item = SelnoVel.Stars.DataSets.OfferDetail.OFFER_ITEMRow;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;

namespace SelnoVel.Stars.Forms
{
    /// <summary>An offer's other fee.</summary>
    public class OfferItemOther : OfferItemEditor
    {
        /// <summary>
        /// An empty facultyTypes list becomes Language and ModuleLessons in OfferItemEditor.
        /// </summary>
        internal OfferItemOther(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, int? defaultLocationNo, int? defaultFacultyNo, params FacultyType[] facultyTypes)
            : base(itemRow, commissionInfo, taxRateInfo, (short)ProductType.Other, "Offer Item - Other", facultyTypes)
        {
        }
    }
}
