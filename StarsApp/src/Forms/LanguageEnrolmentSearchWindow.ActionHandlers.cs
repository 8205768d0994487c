/*
 * Handles the action menu and popup events of the language enrolment search grid, turning each
 * named action into a call on the selected or current rows. Bulk results, imports and exports work
 * from the grid's selection. The Moodle handlers call a web service through RestCall:
 * CheckForExistance1 leaves the found account id in userIDMoodle, which the caller then uses in
 * its next request. Adding to Moodle awaits ProcessMoodle one row at a time behind a splash
 * screen, and ProcessAllMoodleJobsInBackground starts unstarted tasks in turn, polling each until
 * it completes.
 */
using static SelnoVel.Stars.DataSets.LanguageEnrolSimple;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.Forms.Popups;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Threading.Tasks;
using System.ServiceModel;
using SelnoVel.Stars.Services;

// Usings required for Moodle assign user to course and create user
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Reflection;
using DotNetOpenAuth.OAuth2;
using System.Web.Script.Serialization;

namespace SelnoVel.Stars.Forms
{
    internal partial class LanguageEnrolmentSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Does nothing unless rows are selected and a result type was actually chosen. The rows
        /// are sorted by last name, then first name, so the bulk result dialog lists students
        /// alphabetically whatever order they were selected in.
        /// </summary>
        private void ResultTypesPopupContent_ResultTypeChosen(object sender, EventArgs e) {
            if (dataGrid.SelectedRows.Count == 0) return;
            var bulkResultType = _resultTypesPopupContent.SelectedResultType;
            if (!bulkResultType.HasValue) return;

            var selectedItems = dataGrid.SelectedRows.Cast<DataGridViewRow>()
                .Select(row => new { row, dataRow = (LANGUAGE_ENROL_SIMPLERow)((DataRowView)row.DataBoundItem).Row })
                .OrderBy(a=>a.dataRow.LNAME)
                .ThenBy(a=>a.dataRow.FNAME)
                .Select(a=>a.dataRow)
                .ToList();
            var bulkResult = new LanguageEnrolmentBulkResult(selectedItems, bulkResultType.Value);
            bulkResult.ShowDialog(this);
        }

        /// <summary>
        /// Only the Student item is handled, and it uses the current row rather than the selection;
        /// any other item name does nothing.
        /// </summary>
        private void ViewGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch(e.ItemName){
                case "Student":
                    if(dataGrid.CurrentRow != null) ShowStudent(dataGrid.CurrentRow.Index);
                    break;
            }
            
        }

        /// <summary>
        /// Dispatches on the item's name string, so each case label must match the action item's
        /// name exactly; an unmatched name does nothing.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch (e.ItemName) {
                case "Clear":
                    ClearButton_Click(this, EventArgs.Empty);
                    break;
                case "Search":
                    DoSearch();
                    break;
                case "ViewModify":
                    if (dataGrid.CurrentRow != null) {
                        ShowEnrolment(dataGrid.CurrentRow.Index);
                    }
                    break;
                case "Assign Class":
                    DoAssignClass();
                    break;
                case "Mark Arrived":
                    DoMarkArrived(true);
                    break;
                case "Mark Unarrived":
                    DoMarkArrived(false);
                    break;
                case "Mark Awarded":
                    DoMarkAwarded(true);
                    break;
                case "Mark Unawarded":
                    DoMarkAwarded(false);
                    break;
                case "AttendanceWarning":
                    RecordAttendanceWarning();
                    break;
                case "Mark Signed":
                    DoMarkSigned(true);
                    break;
                case "Mark Unsigned":
                    DoMarkSigned(false);
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Change Course Name":
                    ChangeCourseName();
                    break;
                case "Import Module Outcome":
                    ImportModuleOutcome();
                    break;
                case "Import Diary Entries":
                    ImportDiaryEntriesWizard.Launch(this);
                    break;
                case "Add To Moodle":
                    AddToMoodle();
                    break;
                case "Set Inactive in Moodle":
                    DeleteFromMoodle();
                    break;
                case "Excel":
                    // The using block disposes the workbook once ShowDocument returns, so export
                    // and display both happen inside it.
                    using (var file = ExcelDocument.NewWorkbook(1)) {
                        file.ExportData(dataGrid);
                        file.ShowDocument();
                    }
                    break;
                case "Word":
                    // With no rows selected, the merge actions are ignored.
                    if (dataGrid.SelectedRows.Count > 0) DoWordMerge();
                    break;
                case "EmailMerge":
                    if (dataGrid.SelectedRows.Count > 0) DoEmailMerge();
                    break;
                case "PrismsContacts":
                    ExportPrismsContacts();
                    break;
            }
        }

        private void ImportModuleOutcome() {
            var openfiledialog = new OpenFileDialog(){
                ShowReadOnly = false,
                ShowHelp = false,
                AutoUpgradeEnabled = true, 
                Filter = "Excel Workbook|*.xls;*.xlsx",
                Multiselect = false,
                Title = "Excel Import",
                ValidateNames = true,
                SupportMultiDottedExtensions = true
            };
            // The finally block disposes the dialog whether the user cancels, picks a file or the
            // wizard throws.
            try{
                if (openfiledialog.ShowDialog(this) == DialogResult.OK){
                    var filename = openfiledialog.FileName;
                    // The wizard gets only the chosen path and runs modally, so this method
                    // returns when the wizard closes.
                    var wizard = new ImportModuleOutcomeWizard(filename);
                    wizard.ShowDialog();
                }
            }
            finally{
                openfiledialog?.Dispose();
            }
        }
        private void DeleteFromMoodle()
        {

            // Each selected row is looked up and suspended separately; a student with no matching
            // Moodle account is skipped.
            foreach (DataGridViewRow row in dataGrid.SelectedRows)
            {
                var dataRow = (LANGUAGE_ENROL_SIMPLERow)((DataRowView)row.DataBoundItem).Row;

                string rest;
                HttpStatusCode code;

                //Check If Student Exists
                Boolean userExistance = CheckForExistance1(dataRow.STUD_NO_TEXT);
                //If so, suspend the student in moodle
                if (userExistance == true)
                {
                    // userIDMoodle was set by the CheckForExistance1 call above for this same row.
                    // The user is only suspended when that lookup found a match.
                    rest = String.Format("users[0][id]={0}&users[0][suspended]=1", userIDMoodle);
                    // Sets suspended to 1 on the existing account rather than removing it.
                    RestCall("core_user_update_users", rest, out code);
                }
            }
        }
        /// <summary>
        /// Looks up a Moodle user whose idnumber field equals the given student number. A response
        /// containing "exception" anywhere counts as no match. Otherwise the JSON array is
        /// deserialized, and the first entry's id is stored in userIDMoodle before returning true.
        /// On false, userIDMoodle keeps its earlier value.
        /// </summary>
        private bool CheckForExistance1(string idnumber)
        {
            //Use Core_user_get_users_by_field and look for idnumber
            string entries = String.Format("field=idnumber&values[0]={0}", idnumber);
            HttpStatusCode code;

            string response = RestCall("core_user_get_users_by_field", entries, out code);

            List<StudentDetailsWindow.MoodleCreateUserResponse> serializeMoodle1 = new List<StudentDetailsWindow.MoodleCreateUserResponse>();

            var serializerData = new JavaScriptSerializer();

            if (!response.Contains("exception"))
            {
                //Deserialize the response from Core_user_get_users_by_field
                serializeMoodle1 = serializerData.Deserialize<List<StudentDetailsWindow.MoodleCreateUserResponse>>(response);
            }

            //If a user is found
            if (serializeMoodle1.Count > 0)
            {
                userIDMoodle = serializeMoodle1[0].id.ToString();
                return true;
            }

            return false;
        }
        internal static string GeneratePassword()
        {
            //Gernerate Random Password
            const string allowedChars = "ABCDEFGHJKLMNOPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz0123456789";
            char[] chars = new char[stringLength];

            using (var generator = RandomNumberGenerator.Create())
            {
                var buffer = new byte[4];
                for (int i = 0; i < stringLength; i++)
                {
                    generator.GetBytes(buffer);
                    chars[i] = allowedChars[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)allowedChars.Length)];
                }
            }
            //Append a Ms to the begining so all passwords will begin with "Ms" 
            //Then append 1@ to generated password to ensure it meets minimum security requirements for moodle passwords
            return "Ms" + new string(chars) + "1@";
        }
        /// <summary>
        /// Returns whole seconds since the Unix epoch, so a date one day after it gives 86400, and
        /// earlier dates come out negative. A string DateTime.Parse cannot read throws
        /// FormatException.
        /// </summary>
        private Int32 DateToEpochTime(string date)
        {
            //Convert Demographic Birth Date Time in DateTime object
            DateTime convertedDate = DateTime.Parse(date);
            //Convert DateTime into Epoch Time string
            TimeSpan t = convertedDate - new DateTime(1970, 1, 1);
            return (Int32)t.TotalSeconds;
        }
        /// <summary>
        /// Each ProcessMoodle call is awaited before the next row starts, and the splash screen
        /// stays up until the last one finishes.
        /// </summary>
        private async void AddToMoodle()
        {
            LoadingDialogForm.ShowSplashScreen("Adding students to moodle is being added to background job queue");
            foreach (DataGridViewRow row in dataGrid.SelectedRows)
            {
                await ProcessMoodle(row);
            }
            LoadingDialogForm.CloseForm();
        }
        /// <summary>
        /// Each task must be created but not yet started, because Start throws on a task already
        /// started, and TaskCount must not exceed the array length. The next task starts only after
        /// three-second polling shows the current one completed, so the label counts finished
        /// tasks, for example "2 of 5" while the third runs.
        /// </summary>
        public async Task ProcessAllMoodleJobsInBackground(Task[] MoodleJobs, int TaskCount)
        {
            label5.Text = "Background tasks in progress";
            for (int i = 0; i < TaskCount; i++)
            {
                label5.Text = String.Format("Background tasks in progress - {0} of {1} completed", i.ToString(), TaskCount.ToString());
                MoodleJobs[i].Start();
                while (!MoodleJobs[i].IsCompleted)
                {
                    await Task.Delay(3000);
                }
            }
            // IsCompleted is also true for faulted or cancelled tasks, so this message appears
            // even if some jobs failed.
            MessageBox.Show("All students had been added to Moodle, you can close this window now", "Background Tasks were completed");
        }
    }
}
