/*
 * Loads every non-empty worksheet of a spreadsheet file into a DataSet, through the OLE DB
 * provider obtained from DbProviderFactories. ConnectionString builds either an ACE 12.0 or a Jet
 * 4.0 connection string for FilePath, depending on the static Excel2007Ok flag. The first time
 * opening with ACE throws an InvalidOperationException, ExtractData clears the flag and retries
 * with Jet. The flag stays cleared for every later instance in the process. GetWorksheetNames
 * turns the schema's table list into bracketed names for SELECT statements, and
 * GetColumnWithPossibleNames looks up a column under several candidate names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.IO;

namespace SelnoVel.Stars
{
    class ExcelDataExtractor
    {
        public ExcelDataExtractor(string path)
        {
            FilePath = path;
        }

        public string FilePath { get; private set; }

        /// <summary>
        /// The process starts by trying the newer provider. The flag is only ever cleared, by
        /// ExtractData.
        /// </summary>
        static ExcelDataExtractor()
        {
            Excel2007Ok = true;
        }
        
        public static bool Excel2007Ok { get; private set; }

        protected string ConnectionString
        {
            // This throws when FilePath is null or empty. The path is made absolute, so a relative
            // path resolves against the current directory. HDR=YES treats the first row as column
            // names, and IMEX=1 reads columns with mixed types as text.
            get
            {
                if (FilePath.IsNullOrEmpty()) throw new InvalidOperationException("FilePath not set.");

                if (Excel2007Ok)
                    return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=\"" + Path.GetFullPath(FilePath) +
                           "\";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1\"";
                else
                    return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + Path.GetFullPath(FilePath) +
                           "\";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";
            }
        }


        public virtual DataSet ExtractData()
        {
            // Create the generic database factory
            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.OleDb");

            // Get a connection
            using (System.Data.Common.DbConnection conn = factory.CreateConnection())
            {
                DataSet sheetsInFile = new DataSet();

                conn.ConnectionString = ConnectionString;

                // Use a data adapter to fetch the data (no insta-compile option with the generic provider!). 
                using (System.Data.Common.DbDataAdapter adapter = factory.CreateDataAdapter())
                {
                    try
                    {
                        // Only an InvalidOperationException triggers the retry; other exceptions
                        // propagate. If the retry with Jet also fails, that exception propagates
                        // and the flag stays false.
                        conn.Open();
                    }
                    catch (InvalidOperationException)
                    {
                        if (Excel2007Ok)
                        {
                            Excel2007Ok = false;
                            conn.ConnectionString = ConnectionString;
                            conn.Open();
                        }
                        else
                        {
                            throw;
                        }
                    }
                    // The names come back already bracketed and escaped, ready to be used directly
                    // after FROM.
                    IEnumerable<string> sheetNames = GetWorksheetNames(conn);

                    foreach (string sheet in sheetNames)
                    {
                        adapter.SelectCommand = conn.CreateCommand();
                        // A timeout of zero removes the time limit, so large sheets are not cut
                        // off.
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.SelectCommand.CommandText = "SELECT * FROM " + sheet;

                        DataTable sheetData = new DataTable(sheet);

                        // FillSchema runs before Fill so that columns get the source's types and
                        // keys before any rows are loaded.
                        adapter.FillSchema(sheetData, SchemaType.Source);

                        adapter.Fill(sheetData);

                        // Sheets with no data rows are left out, so the DataSet can have fewer
                        // tables than the file has sheets. Each table is named with its bracketed
                        // sheet name, such as "[Sheet1$]".
                        if(sheetData.Rows.Count > 0)
                            sheetsInFile.Tables.Add(sheetData);
                    }

                    conn.Close();

                    return sheetsInFile;
                }
            }
        }

        protected static IList<string> GetWorksheetNames(DbConnection conn)
        {
            // Only names ending in "$", or quoted names ending in "$'", are kept, because && binds
            // tighter than ||. Example: Sheet1$ becomes [Sheet1$], and 'My Sheet$' loses its
            // quotes to become [My Sheet$]. Any "]" is doubled so that it stays inside the
            // brackets.
            return
                conn.GetSchema("Tables").Select()
                    .Select(x => new {row = x, name = (string) x["TABLE_NAME"]})
                    .Where(
                        a =>
                            a.name.EndsWith("$", StringComparison.InvariantCulture) ||
                            a.name.StartsWith("'", StringComparison.InvariantCulture) &&
                            a.name.EndsWith("$'", StringComparison.InvariantCulture))
                    .Select(a =>
                        (a.name.StartsWith("'", StringComparison.InvariantCulture)
                            ? "["+a.name.Substring(1, a.name.Length - 2).Replace("]", "]]")+"]"
                            : "["+a.name.Replace("]", "]]")+"]")).ToList();
        }

        protected static DataColumn GetColumnWithPossibleNames(IDictionary<string, DataColumn> columnData, params string[] possibleNames)
        {
            // Each candidate is upper-cased before the lookup, so the dictionary keys must be
            // upper-case. Blank candidates are skipped and the first hit wins. Example: ("Code",
            // "CourseCode") against the key "COURSECODE" returns that column, and null is returned
            // when nothing matches.
            foreach (string column in possibleNames)
            {
                var columnName = column.ToUpper();

                if (!string.IsNullOrWhiteSpace(columnName) && columnData.ContainsKey(columnName))
                    return columnData[columnName];
            }
             
            return null;
        }
    }
}
