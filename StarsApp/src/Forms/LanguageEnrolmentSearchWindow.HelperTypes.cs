/*
 * Nested helpers for the enrolment search window. They decide column visibility from saved column
 * settings, hold Moodle student, enrolment, leave, cohort and group records, and keep Moodle and
 * company values read from the configuration in static fields. A grid cell-formatting handler
 * turns stored status and lookup numbers into readable text.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Queue;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.CometUI;
using SelnoVel.Stars.Data;

namespace SelnoVel.Stars.Forms
{
    internal partial class LanguageEnrolmentSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Wraps the saved column list so it can be passed by reference to IsColumnVisible; a null
        /// list means no settings were saved.
        /// </summary>
        private struct ColumnSettingsState
        {
            public List<ColumnData> savedSettings;
        }

        private enum EmailTarget
        {
            Student,
            Agent,
            Counselor
        }
        private static bool IsColumnVisible(string columnName, ref ColumnSettingsState state)
        {
            // With no saved settings, every column is shown.
            if (state.savedSettings == null)
            {
                return true;
            }
            else
            {
                ColumnData columnData = state.savedSettings.FirstOrDefault((ColumnData c) => c.ColumnName == columnName);
                bool result;
                // The name is compared again so that only a matching entry's Visible flag is used;
                // any other result leaves the column visible.
                if (columnData.ColumnName == columnName)
                {
                    result = columnData.Visible;
                }
                else
                {
                    result = true;
                }
                return result;
            }
        }
        /// <summary>True when the saved column settings hide the column.</summary>
        private static bool IsColumnHiddenInSettings(List<ColumnData> savedSettings, string columnName)
        {
            // Inverts IsColumnVisible, so a null list or a column the list doesn't name counts as
            // not hidden.
            var state = new ColumnSettingsState { savedSettings = savedSettings };
            return !IsColumnVisible(columnName, ref state);
        }
        public partial class MoodleStudentSimple
        {
            public string Studno { get; set; }

            public MoodleStudentSimple(string studno)
            {
                this.Studno = studno;
            }
        }

        private class EnrolmentDataMoodle
        {
            public string EnrolNo { get; set; }

            public string CourseName { get; set; }

            /// <summary>
            /// The integer start and end dates are kept alongside their separate human-readable
            /// text forms; the constructor copies them unchanged.
            /// </summary>
            public int StartDate { get; set; }

            public int EndDate { get; set; }

            public string StartDateHuman { get; set; }

            public string EndDateHuman { get; set; }

            public EnrolmentDataMoodle(string enrolNo, string courseName, int startDate, int endDate, string startDateHuman, string endDateHuman)
            {
                this.EnrolNo = enrolNo;
                this.CourseName = courseName;
                this.StartDate = startDate;
                this.EndDate = endDate;
                this.EndDate = endDate;
                this.StartDateHuman = startDateHuman;
                this.EndDateHuman = endDateHuman;
            }
        }

        private class LeaveDataMoodle
        {
            public string EnrolNo { get; set; }

            public string LeaveID { get; set; }

            public string Name { get; set; }

            public string Option { get; set; }

            public string ST { get; set; }

            public string TO { get; set; }

            public LeaveDataMoodle(string enrolNo, string leaveId, string name, string option, string start, string to)
            {
                this.EnrolNo = enrolNo;
                this.LeaveID = leaveId;
                this.Name = name;
                this.Option = option;
                // Removing "00:00:00" drops a midnight time from the date text, so "2/3/2020
                // 00:00:00" becomes "2/3/2020 " with its trailing space kept.
                this.ST = start.Replace("00:00:00", "");
                this.TO = to.Replace("00:00:00", "");
            }
        }
        private class MoodleCohort
        {
            public string id { get; set; }

            public string name { get; set; }
        }

        private class MoodleGroup
        {
            public string id { get; set; }

            public string idnumber { get; set; }

            public string name { get; set; }

            public string description { get; set; }
        }
        private static Random rd = new Random();

        /// <summary>
        /// These static fields are read from Globals.Configuration once, when the type is
        /// initialised, so later configuration changes are not seen through them.
        /// </summary>
        private static string _token = Globals.Configuration.__MoodleAccessToken;

        private static string _apilink = Globals.Configuration.__MoodleAPILink;

        static string _CompanyName = Globals.Configuration.Company.Name;

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The bound property name, not the header text, decides which formatting rule applies.
            string column = dataGrid.Columns[e.ColumnIndex].DataPropertyName;
            if (column == "STATUS_NO")
            {
                // Status numbers are shown through ShowEnumDescription with the EnrolmentStatus
                // enum, so no table lookup follows.
                e.ShowEnumDescription(typeof(StarsDB.Enums.EnrolmentStatus));
                return;
            }
            // The numbers the configuration holds are shown by their names.
            if (!(e.Value is int))
                return;
            // Each lookup finds the row whose key equals the cell's number and shows its text, so
            // LOCATION_NO 3 becomes the LOCATION_NAME of location 3.
            var tables = Globals.Configuration.DataTables;
            switch (column)
            {
                case "CLASS_TYPE_NO":
                    e.Value = tables.CLASS_TYPE.FindByCLASS_TYPE_NO((int)e.Value).CLASS_TYPE_DESC;
                    break;
                case "LOCATION_NO":
                    e.Value = tables.LOCATION.FindByLOCATION_NO((int)e.Value).LOCATION_NAME;
                    break;
                case "COUNTRY_NO":
                    e.Value = tables.COUNTRY.FindByCOUNTRY_NO((int)e.Value).COUNTRY_NAME;
                    break;
                case "LANGUAGE_NO":
                    e.Value = tables.LANGUAGE.FindByLANGUAGE_NO((int)e.Value).LANGUAGE_DESC;
                    break;
                default:
                    // Columns not listed keep their value, and FormattingApplied stays unset.
                    return;
            }
            // Setting FormattingApplied tells the grid the replaced value needs no further
            // formatting.
            e.FormattingApplied = true;
        }
    }
}
