/*
 * Reads tour group student rows from an Excel file and exposes them as a list of items whose
 * properties cannot be changed from outside. The constructor reads the file at once through the
 * base ExcelDataExtractor. It then tries each worksheet in turn and keeps the first whose columns
 * match first name, last name, date of birth and gender; notes and ten custom fields are optional.
 * A failure to read the file or to find a usable sheet ends construction with an
 * ArgumentException. The item constructor turns free-form gender text into Male or Female.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SelnoVel.Stars
{
    /// <summary>
    /// One student row. Notes and custom values are null when the sheet has no such column or the
    /// cell is empty.
    /// </summary>
    public class TourGroupStudentExcelDataItem
    {
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public DateTime DOB { get; private set; }
        public string Gender { get; private set; }
        public string Notes { get; private set; }
        public string Custom1 { get; private set; }
        public string Custom2 { get; private set; }
        public string Custom3 { get; private set; }
        public string Custom4 { get; private set; }
        public string Custom5 { get; private set; }
        public string Custom6 { get; private set; }
        public string Custom7 { get; private set; }
        public string Custom8 { get; private set; }
        public string Custom9 { get; private set; }
        public string Custom10 { get; private set; }

        /// <summary>
        /// Stores the values as given, except Gender, which is normalized below. An unrecognized
        /// gender throws, and inside TryExtractData that rejects the whole sheet.
        /// </summary>
        public TourGroupStudentExcelDataItem(
            string FirstName, string LastName, DateTime DOB, string Gender, string Notes, 
            string Custom1 = null, string Custom2 = null, string Custom3 = null, string Custom4 = null, string Custom5 = null,
            string Custom6 = null, string Custom7 = null, string Custom8 = null, string Custom9 = null, string Custom10 = null
            )
        {
            this.FirstName = FirstName;
            this.LastName = LastName;
            this.DOB = DOB;
            this.Notes = Notes;

            this.Custom1 = Custom1;
            this.Custom2 = Custom2;
            this.Custom3 = Custom3;
            this.Custom4 = Custom4;
            this.Custom5 = Custom5;
            this.Custom6 = Custom6;
            this.Custom7 = Custom7;
            this.Custom8 = Custom8;
            this.Custom9 = Custom9;
            this.Custom10 = Custom10;
            
            // Gender must not be null. Exact matches are checked first, ignoring case, so "m" and
            // "Woman" map directly.
            switch (Gender.ToUpperInvariant())
            {
                case "MALE":
                case "M":
                case "MAN":
                    this.Gender = "Male";
                    break;

                case "FEMALE":
                case "F":
                case "WOMAN":
                    this.Gender = "Female";
                    break;

                // Any other text falls back to its first letter, so "Mr" gives Male and "Women"
                // gives Female. Only M and W are tried here, so text such as "Fem" throws.
                default:
                    if (Gender.StartsWith("M", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.Gender = "Male";
                    }
                    else if (Gender.StartsWith("W", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.Gender = "Female";
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Error parsing gender data");
                    }
                    break;
            }
        }
    }

    internal class TourGroupStudentExcelDataExtractor : ExcelDataExtractor, IList<TourGroupStudentExcelDataItem>
    {
        /// <summary>
        /// Only ExtractAndLoadDataToList assigns this. Every other path there throws, so it is set
        /// whenever construction succeeds.
        /// </summary>
        private List<TourGroupStudentExcelDataItem> _list;

        public TourGroupStudentExcelDataExtractor(string path)
            : base(path)
        {
            // Parsing happens in the constructor, so a bad file is reported when the object is
            // created rather than on first access.
            ExtractAndLoadDataToList();
        }

        private void ExtractAndLoadDataToList()
        {
            DataSet ds;
            try
            {
                ds = ExtractData();
            }
            catch (Exception ex)
            {
                string exMsg = "An error occurred reading data from the file.";
                // The driver hint is added only when the base reports Excel2007Ok as false and the
                // failure is an OleDbException. Any other failure gets the generic message alone.
                if (!Excel2007Ok && ex is System.Data.OleDb.OleDbException)
                    exMsg += " Additionally, your system does not have the proper drivers installed to read Excel 2007 files. " +
                             "Make sure the file you are trying to import is saved in 2000-2003 format.";
                throw new ArgumentException(exMsg);
            }

            // Sheets are tried in DataSet order and the first that parses fully wins. A sheet that
            // fails part way is discarded whole, and the next one is tried.
            foreach (DataTable dt in ds.Tables)
            {
                List<TourGroupStudentExcelDataItem> extracted;
                if (TryExtractData(dt, out extracted))
                {
                    _list = extracted;
                    return;
                }
            }
            // Reached when the file has no sheets or every sheet failed. The causes behind
            // individual sheets go to the error log, not into this message.
            throw new ArgumentException("Error parsing data or unable to find a worksheet with an appropriate data schema.");
        }

        private static bool TryExtractData(DataTable dt, out List<TourGroupStudentExcelDataItem> extractedData)
        {
            try
            {
                // Keys are the column names in upper case. If two headers differ only by case,
                // ToDictionary throws, and the catch below rejects the sheet.
                var colDictionary = dt.Columns.Cast<DataColumn>().Select(col => new KeyValuePair<String, DataColumn>(col.ColumnName.ToUpper(), col)).ToDictionary(x => x.Key, x => x.Value);
                // Each required column is looked up under several header spellings. A null result
                // rejects this sheet at once, before any rows are read.
                DataColumn firstNameColumn = GetColumnWithPossibleNames(colDictionary, "First Name", "FirstName", "FName", "First");
                if (firstNameColumn == null)
                {
                    extractedData = null;
                    return false;
                }

                DataColumn lastNameColumn = GetColumnWithPossibleNames(colDictionary, "Last Name", "LastName", "LName", "Last");
                if (lastNameColumn == null)
                {
                    extractedData = null;
                    return false;
                }

                DataColumn DOBColumn = GetColumnWithPossibleNames(colDictionary, "DOB", "Birthdate", "Birthday", "Birth", "Date Of Birth", "DateOfBirth");
                if (DOBColumn == null)
                {
                    extractedData = null;
                    return false;
                }

                DataColumn genderColumn = GetColumnWithPossibleNames(colDictionary, "Gender", "Sex", "M/F", "Male/Female");
                if (genderColumn == null)
                {
                    extractedData = null;
                    return false;
                }

                // Optional columns may be null, and the row projection below then passes null for
                // that value.
                DataColumn notesColumn = GetColumnWithPossibleNames(colDictionary, "Notes", "Comments", "Note", "Comment", "Details", "Detail", "Other Information", "Other Info", "Other");
                // Custom columns are also looked up by the label configured for each field and by
                // that label with its spaces removed. A configured "Shirt Size" is therefore also
                // tried as "ShirtSize".
                DataColumn custom1Column = GetColumnWithPossibleNames(colDictionary, "Custom 1", "Custom1",
                    Globals.Configuration.CustomFields.TourGroupStudent.Field1,
                    Globals.Configuration.CustomFields.TourGroupStudent.Field1.Replace(" ", ""));
                DataColumn custom2Column = GetColumnWithPossibleNames(colDictionary, "Custom 2", "Custom2",
                    Globals.Configuration.CustomFields.TourGroupStudent.Field2,
                    Globals.Configuration.CustomFields.TourGroupStudent.Field2.Replace(" ", ""));
                DataColumn custom3Column = GetColumnWithPossibleNames(colDictionary, "Custom 3", "Custom3",
                    Globals.Configuration.CustomFields.TourGroupStudent.Field3,
                    Globals.Configuration.CustomFields.TourGroupStudent.Field3.Replace(" ", ""));
                DataColumn custom4Column = GetColumnWithPossibleNames(colDictionary, "Custom 4", "Custom4",
                    Globals.Configuration.CustomFields.TourGroupStudent.Field4,
                    Globals.Configuration.CustomFields.TourGroupStudent.Field4.Replace(" ", ""));
                DataColumn custom5Column = GetColumnWithPossibleNames(colDictionary, "Custom 5", "Custom5",
                    Globals.Configuration.CustomFields.TourGroupStudent.Field5,
                    Globals.Configuration.CustomFields.TourGroupStudent.Field5.Replace(" ", ""));
                DataColumn custom6Column = GetColumnWithPossibleNames(colDictionary, "Custom 6", "Custom6",
                    Globals.Configuration.CustomFields.TourGroupStudent.Field6,
                    Globals.Configuration.CustomFields.TourGroupStudent.Field6.Replace(" ", ""));
                DataColumn custom7Column = GetColumnWithPossibleNames(colDictionary, "Custom 7", "Custom7",
                    Globals.Configuration.CustomFields.TourGroupStudent.Field7,
                    Globals.Configuration.CustomFields.TourGroupStudent.Field7.Replace(" ", ""));
                DataColumn custom8Column = GetColumnWithPossibleNames(colDictionary, "Custom 8", "Custom8",
                    Globals.Configuration.CustomFields.TourGroupStudent.Field8,
                    Globals.Configuration.CustomFields.TourGroupStudent.Field8.Replace(" ", ""));
                DataColumn custom9Column = GetColumnWithPossibleNames(colDictionary, "Custom 9", "Custom9",
                    Globals.Configuration.CustomFields.TourGroupStudent.Field9,
                    Globals.Configuration.CustomFields.TourGroupStudent.Field9.Replace(" ", ""));
                DataColumn custom10Column = GetColumnWithPossibleNames(colDictionary, "Custom 10", "Custom10",
                    Globals.Configuration.CustomFields.TourGroupStudent.Field10,
                    Globals.Configuration.CustomFields.TourGroupStudent.Field10.Replace(" ", ""));

                // Rows whose four required cells are all empty are dropped, even if the row has
                // notes. The (string) casts need text cells. A numeric, blank or date cell in a
                // name or gender column throws and rejects the whole sheet. Convert.ToDateTime
                // parses text dates using the current culture.
                extractedData = dt.Rows.Cast<DataRow>()
                    .Where(row => !(row[firstNameColumn] is DBNull && row[lastNameColumn] is DBNull && row[DOBColumn] is DBNull && row[genderColumn] is DBNull))
                    .Select(row => new TourGroupStudentExcelDataItem(
                        (string)row[firstNameColumn],
                        (string)row[lastNameColumn],
                        Convert.ToDateTime(row[DOBColumn]),
                        (string)row[genderColumn],
                        (notesColumn != null && !(row[notesColumn] is DBNull)) ? row[notesColumn].ToString() : null,
                        (custom1Column != null && !(row[custom1Column] is DBNull)) ? row[custom1Column].ToString() : null,
                        (custom2Column != null && !(row[custom2Column] is DBNull)) ? row[custom2Column].ToString() : null,
                        (custom3Column != null && !(row[custom3Column] is DBNull)) ? row[custom3Column].ToString() : null,
                        (custom4Column != null && !(row[custom4Column] is DBNull)) ? row[custom4Column].ToString() : null,
                        (custom5Column != null && !(row[custom5Column] is DBNull)) ? row[custom5Column].ToString() : null,
                        (custom6Column != null && !(row[custom6Column] is DBNull)) ? row[custom6Column].ToString() : null,
                        (custom7Column != null && !(row[custom7Column] is DBNull)) ? row[custom7Column].ToString() : null,
                        (custom8Column != null && !(row[custom8Column] is DBNull)) ? row[custom8Column].ToString() : null,
                        (custom9Column != null && !(row[custom9Column] is DBNull)) ? row[custom9Column].ToString() : null,
                        (custom10Column != null && !(row[custom10Column] is DBNull)) ? row[custom10Column].ToString() : null))
                    .ToList();
                // ToList runs the whole projection inside the try, so a bad cell in any row is
                // caught here rather than later during enumeration.
                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as false, so the caller can move on to the next
                // worksheet.
                ErrorLog.DumpException(ex, "Tour group student import extract data");
                extractedData = null;
                return false;
            }
        }

        #region IList and ICollection

        /// <summary>
        /// These list members delegate to _list. Insert, RemoveAt, Add, Clear and Remove throw
        /// InvalidOperationException instead.
        /// </summary>
        public int IndexOf(TourGroupStudentExcelDataItem item) { return _list.IndexOf(item); }
        public void Insert(int index, TourGroupStudentExcelDataItem item) { throw new InvalidOperationException("List is read-only."); }
        public void RemoveAt(int index) { throw new InvalidOperationException("List is read-only."); }
        public TourGroupStudentExcelDataItem this[int index] { get { return _list[index]; } set { _list[index] = value; } }
        public void Add(TourGroupStudentExcelDataItem item) { throw new InvalidOperationException("List is read-only."); }
        public void Clear() { throw new InvalidOperationException("List is read-only."); }
        public bool Contains(TourGroupStudentExcelDataItem item) { return _list.Contains(item); }
        public void CopyTo(TourGroupStudentExcelDataItem[] array, int arrayIndex) { _list.CopyTo(array, arrayIndex); }
        public int Count { get { return _list.Count; } }
        bool ICollection<TourGroupStudentExcelDataItem>.IsReadOnly { get { return true; } }
        public bool Remove(TourGroupStudentExcelDataItem item) { throw new InvalidOperationException("List is read-only."); }
        /// <summary>
        /// Enumeration follows the sheet's row order, without the rows dropped for having all four
        /// required cells empty.
        /// </summary>
        public IEnumerator<TourGroupStudentExcelDataItem> GetEnumerator() { return _list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
        #endregion // IList and ICollection
    }
}
