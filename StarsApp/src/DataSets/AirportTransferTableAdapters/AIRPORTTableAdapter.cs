using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets.AirportTransferTableAdapters
{
    public partial class AIRPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_SEARCH_AIRPORT", P("@STATUS_NO", SqlDbType.SmallInt), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>The airport transfers of a status (all when null), between the dates when given, at a location.</summary>
        internal virtual int FillBySearch(AirportTransfer.AIRPORTDataTable dataTable, StarsDB.Enums.AirportStatus? status, DateTime? fromDate, DateTime? toDate, int locationNo) =>
            FillWith(0, dataTable, (short?)status, fromDate, toDate, locationNo);
    }
}
