using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets.DiaryTableAdapters
{
    public partial class DIARYTableAdapter
    {
        /// <summary>
        /// The diary entries of one kind (agent or accommodation provider notes), within the dates
        /// when given, of the chosen categories (any category when none is chosen; the procedure
        /// takes them as a comma-separated list).
        /// </summary>
        internal virtual int FillBySearch(Diary.DIARYDataTable dataTable, StarsDB.Enums.DiaryType diaryType, DateTime? fromDate, DateTime? toDate, List<int> categories)
        {
            SqlCommand command = new SqlCommand("dbo.P_SEARCH_DIARY", Connection) { CommandType = CommandType.StoredProcedure };
            command.Parameters.AddWithValue("@DIARY_TYPE", (int)diaryType);
            command.Parameters.AddWithValue("@FROM_DATE", (object)fromDate?.Date ?? DBNull.Value);
            command.Parameters.AddWithValue("@TO_DATE", (object)toDate?.Date ?? DBNull.Value);
            command.Parameters.AddWithValue("@CATEGORIES", categories == null || categories.Count == 0 ? (object)DBNull.Value : string.Join(",", categories));
            Adapter.SelectCommand = command;
            if (ClearBeforeFill)
                dataTable.Clear();
            return Adapter.Fill(dataTable);
        }
    }
}
