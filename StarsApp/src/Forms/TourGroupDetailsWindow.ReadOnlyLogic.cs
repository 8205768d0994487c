using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    internal partial class TourGroupDetailsWindow
    {
        /// <summary>
        /// Configures the form in read-only mode for viewing completed tour groups.
        /// Disables all editing controls, buttons, and modification capabilities.
        /// Only allows sending mail and navigating the interface in read-only mode.
        /// </summary>
        /// <param name="readOnly">True to enable read-only mode; false to allow editing.</param>
        private void SetReadOnly(bool readOnly)
        {
            DetailsNotes.ReadOnly = readOnly;
            DetailsTourName.ReadOnly = readOnly;
            checkAccommodation.Enabled = !readOnly;
            dateAccomEnd.ReadOnly = readOnly;
            dateAccomStart.ReadOnly = readOnly;
            dateCourseFinish.ReadOnly = readOnly;
            dateCourseStart.ReadOnly = readOnly;
            dateFinish.ReadOnly = readOnly;
            dateStart.ReadOnly = readOnly;
            numericNumStudents.ReadOnly = readOnly;
            AccomDataGrid.MultiSelect = readOnly;
            StudentsDataGridView.MultiSelect = readOnly;
            StudentsDataGridView.ReadOnly = readOnly;
            StudentsDataGridView.AllowUserToDeleteRows = !readOnly;
            StudentsDataGridView.AllowUserToAddRows = !readOnly;
            AirportDataGridView.ReadOnly = readOnly;
            // Agent, country and location stay locked once an enrolment exists, whether or not the
            // form is read-only.
            comboAgent.ReadOnly = EnrolNo != null || readOnly;
            comboCountry.ReadOnly = EnrolNo != null || readOnly;
            comboLocation.ReadOnly = EnrolNo != null || readOnly;

            // In read-only mode every item button is disabled and only SendMail is re-enabled. In
            // editing mode the buttons follow their own rules and SendMail is turned off.
            if (readOnly)
            {
                ItemsGroup.DisableAll();
                OutlookGroup.EnableItem("SendMail");
                StudentsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                EnableOrDisableItemsGroupButtons();
                OutlookGroup.DisableItem("SendMail");
                StudentsDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }

            // Accommodation buttons are reassessed in both modes, after the grid settings above
            // have changed.
            EnableOrDisableAccomButtons();
            _documentInterface.Enabled = !readOnly;
        }
    }
}
