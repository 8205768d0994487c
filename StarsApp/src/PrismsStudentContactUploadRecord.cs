/*
 * Builds contact records from two kinds of enrolment data rows and turns a set of records into a
 * DataTable with display captions. Both FromDataRow overloads copy the same columns to the same
 * properties. Mobile and Phone keep only their digits as they are set, so the table holds the
 * cleaned numbers. The private constructor means records are created only inside the class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SelnoVel.Stars
{
    internal class PrismsStudentContactUploadRecord
    {
        private string _mobile;
        private string _phone;

        private PrismsStudentContactUploadRecord()
        {
        }

        public static PrismsStudentContactUploadRecord FromDataRow(DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow dataRow)
        {
            return new PrismsStudentContactUploadRecord
            {
                CoeCode = dataRow.COE_Code,
                EmailAddress = dataRow.EMAIL,
                Mobile = dataRow.MOBILE,
                Phone = dataRow.L_PH,
                AddressLine1 = dataRow.LADDR1,
                AddressLine2 = dataRow.LADDR2,
                AddressLine3 = dataRow.LADDR3,
                SuburbOrCity = dataRow.LSUB,
                PostCode = dataRow.LPCODE,
                State = dataRow.LSTATE
            };
        }

        public static PrismsStudentContactUploadRecord FromDataRow(DataSets.ModuleEnrolSimple.MODULE_ENROL_SIMPLERow dataRow)
        {
            return new PrismsStudentContactUploadRecord
            {
                CoeCode = dataRow.COE_Code,
                EmailAddress = dataRow.EMAIL,
                Mobile = dataRow.MOBILE,
                Phone = dataRow.L_PH,
                AddressLine1 = dataRow.LADDR1,
                AddressLine2 = dataRow.LADDR2,
                AddressLine3 = dataRow.LADDR3,
                SuburbOrCity = dataRow.LSUB,
                PostCode = dataRow.LPCODE,
                State = dataRow.LSTATE
            };
        }

        public string CoeCode { get; set; }

        public string EmailAddress { get; set; }

        public string Mobile
        {
            get { return _mobile; }
            // Everything but digits is stripped on assignment, so "+1 (23) 4-5" is stored as
            // "12345" and null stays null.
            set { _mobile = GetDigitsFromString(value); }
        }

        public string Phone
        {
            get { return _phone; }
            set { _phone = GetDigitsFromString(value); }
        }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string AddressLine3 { get; set; }

        public string AddressLine4 { get; set; }

        public string SuburbOrCity { get; set; }

        public string State { get; set; }

        public string PostCode { get; set; }

        private static string GetDigitsFromString(string value)
        {
            if (value == null)
                return null;

            // Only the characters '0' to '9' survive, so other Unicode digits are dropped as well,
            // and a value with no digits becomes an empty string.
            return new string(value.Where(x => x >= '0' && x <= '9').ToArray());
        }

        public static DataTable MakeDataTable(IEnumerable<PrismsStudentContactUploadRecord> records)
        {
            if (records == null)
                throw new ArgumentNullException("records");

            // The columns default to the string type, their names match the property names, and
            // the captions are for display.
            DataTable table = new DataTable
            {
                Columns =
                {
                    new DataColumn("CoeCode") { Caption = "CoE Code" },
                    new DataColumn("EmailAddress") { Caption = "Email Address" },
                    new DataColumn("Mobile") { Caption = "Mobile" },
                    new DataColumn("Phone") { Caption = "Phone" },
                    new DataColumn("AddressLine1") { Caption = "Address Line 1" },
                    new DataColumn("AddressLine2") { Caption = "Address Line 2" },
                    new DataColumn("AddressLine3") { Caption = "Address Line 3" },
                    new DataColumn("AddressLine4") { Caption = "Address Line 4" },
                    new DataColumn("SuburbOrCity") { Caption = "Suburb/City" },
                    new DataColumn("State") { Caption = "State" },
                    new DataColumn("PostCode") { Caption = "Post Code" }
                }
            };

            foreach (PrismsStudentContactUploadRecord record in records)
            {
                // The values are positional, so this argument order must match the column order
                // above; a null property leaves the cell as DBNull.
                table.Rows.Add(record.CoeCode, record.EmailAddress, record.Mobile, record.Phone,
                    record.AddressLine1, record.AddressLine2, record.AddressLine3, record.AddressLine4,
                    record.SuburbOrCity, record.State, record.PostCode);
            }

            // An empty sequence gives a table with all its columns and no rows.
            return table;
        }
    }
}
