/*
 * Writes a SystemConfiguration DataSet back through one table adapter per lookup table. Callers
 * assign the adapters through the properties. UpdateAll pairs each adapter with its table through
 * Managed and hands the resulting list to the base UpdateAll in the order listed, with
 * RESULT_GROUP first.
 */
using System.Data;

namespace SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters
{
    public partial class TableAdapterManager : TypedTableAdapterManager
    {
        public ATTENDANCE_WARNING_LEVELTableAdapter ATTENDANCE_WARNING_LEVELTableAdapter { get; set; }
        public BANK_ACCOUNTTableAdapter BANK_ACCOUNTTableAdapter { get; set; }
        public CLASS_TYPETableAdapter CLASS_TYPETableAdapter { get; set; }
        public COMPANYTableAdapter COMPANYTableAdapter { get; set; }
        public COUNTRYTableAdapter COUNTRYTableAdapter { get; set; }
        public FEE_CATEGORYTableAdapter FEE_CATEGORYTableAdapter { get; set; }
        public HOLIDAYTableAdapter HOLIDAYTableAdapter { get; set; }
        public LANGUAGETableAdapter LANGUAGETableAdapter { get; set; }
        public LOCATIONTableAdapter LOCATIONTableAdapter { get; set; }
        public LOOKUP_CODETableAdapter LOOKUP_CODETableAdapter { get; set; }
        public MARKETING_MANAGERTableAdapter MARKETING_MANAGERTableAdapter { get; set; }
        public REGIONTableAdapter REGIONTableAdapter { get; set; }
        public RESULT_GRP_CODESTableAdapter RESULT_GRP_CODESTableAdapter { get; set; }
        public RESULT_TYPETableAdapter RESULT_TYPETableAdapter { get; set; }
        public RESULT_TYPE_FIELDSTableAdapter RESULT_TYPE_FIELDSTableAdapter { get; set; }
        public SURVEY_GROUPTableAdapter SURVEY_GROUPTableAdapter { get; set; }
        public SURVEY_GROUP_VALUESTableAdapter SURVEY_GROUP_VALUESTableAdapter { get; set; }
        public SURVEY_TYPETableAdapter SURVEY_TYPETableAdapter { get; set; }
        public SURVEY_TYPE_FIELDSTableAdapter SURVEY_TYPE_FIELDSTableAdapter { get; set; }
        public TAX_RATETableAdapter TAX_RATETableAdapter { get; set; }
        public TEMPLATESTableAdapter TEMPLATESTableAdapter { get; set; }
        /// <summary>
        /// RESULT_GROUPTableAdapter is the last property declared, but its table is the first one
        /// UpdateAll passes.
        /// </summary>
        public RESULT_GROUPTableAdapter RESULT_GROUPTableAdapter { get; set; }

        /// <summary>
        /// RESULT_GROUP is wrapped by hand. When its adapter is null, a null entry goes in its
        /// place. Otherwise Managed receives a getter and setter for the adapter's Connection, a
        /// setter for its Transaction, the adapter's Update method and the RESULT_GROUP table,
        /// which lets the base work with that adapter's connection and transaction. Every other
        /// table goes through the two-argument Managed overload.
        /// </summary>
        public int UpdateAll(SystemConfiguration dataSet) => UpdateAll(
            RESULT_GROUPTableAdapter == null ? null : Managed(() => RESULT_GROUPTableAdapter.Connection, c => RESULT_GROUPTableAdapter.Connection = c, t => RESULT_GROUPTableAdapter.Transaction = t, RESULT_GROUPTableAdapter.Update, dataSet.RESULT_GROUP),
            Managed(BANK_ACCOUNTTableAdapter, dataSet.BANK_ACCOUNT),
            Managed(CLASS_TYPETableAdapter, dataSet.CLASS_TYPE),
            Managed(COMPANYTableAdapter, dataSet.COMPANY),
            Managed(COUNTRYTableAdapter, dataSet.COUNTRY),
            Managed(FEE_CATEGORYTableAdapter, dataSet.FEE_CATEGORY),
            Managed(HOLIDAYTableAdapter, dataSet.HOLIDAY),
            Managed(LANGUAGETableAdapter, dataSet.LANGUAGE),
            Managed(LOCATIONTableAdapter, dataSet.LOCATION),
            Managed(LOOKUP_CODETableAdapter, dataSet.LOOKUP_CODE),
            Managed(MARKETING_MANAGERTableAdapter, dataSet.MARKETING_MANAGER),
            Managed(REGIONTableAdapter, dataSet.REGION),
            Managed(RESULT_GRP_CODESTableAdapter, dataSet.RESULT_GRP_CODES),
            Managed(RESULT_TYPETableAdapter, dataSet.RESULT_TYPE),
            Managed(RESULT_TYPE_FIELDSTableAdapter, dataSet.RESULT_TYPE_FIELDS),
            Managed(SURVEY_GROUPTableAdapter, dataSet.SURVEY_GROUP),
            Managed(SURVEY_GROUP_VALUESTableAdapter, dataSet.SURVEY_GROUP_VALUES),
            Managed(SURVEY_TYPETableAdapter, dataSet.SURVEY_TYPE),
            Managed(SURVEY_TYPE_FIELDSTableAdapter, dataSet.SURVEY_TYPE_FIELDS),
            Managed(TAX_RATETableAdapter, dataSet.TAX_RATE),
            Managed(TEMPLATESTableAdapter, dataSet.TEMPLATES));
    }
}
