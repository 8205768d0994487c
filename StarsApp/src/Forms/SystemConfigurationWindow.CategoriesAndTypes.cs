/*
 * Holds the configuration window's handlers for tax rates, item description formats, fee
 * categories, result and survey types, and the lookup-category grids. Most handlers read the
 * selected grid row back to its typed DataRow through DataRowView, then edit, delete or pass that
 * row to a popup or dialog, so the changes stay in the shared in-memory dataset. Fee categories
 * have their own event subscription, which must be paired through HandleFeeCategoryEvents and
 * UnhandleFeeCategoryEvents. Through it, each row added, changed or deleted in FEE_CATEGORY adds,
 * refreshes or removes a row of generated controls in EarnedFeesLayout. Delete handlers first ask
 * the database how many records use the item, and only ask the user to confirm when that count is
 * above zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.CometUI;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;

namespace SelnoVel.Stars.Forms
{
    partial class SystemConfigurationWindow : System.Windows.Forms.Form
    {
        #region Taxes

        /// <summary>
        /// Called when the tax rate selection is changed.
        /// </summary>
        private void TaxRatesData_SelectionChanged(object sender, EventArgs e)
        {
            // Modify and delete act on exactly one row, so both buttons are enabled only when
            // exactly one row is selected; zero rows or a multi-row selection disables them.
            if (TaxRatesData.SelectedRows.Count == 1)
            {
                buttonTaxDelete.Enabled = buttonTaxModify.Enabled = true;
            }
            else
            {
                buttonTaxDelete.Enabled = buttonTaxModify.Enabled = false;
            }
        }

        /// <summary>
        /// Called when the tax rate delete button is clicked.
        /// </summary>
        private void buttonTaxDelete_Click(object sender, EventArgs e)
        {
            // A tax rate is not removed with DataRow.Delete; stamping DELETE_DATE with the current
            // time leaves the row in the table with a deletion date set.
            if (TaxRatesData.SelectedRows.Count == 1)
            {
                (((DataRowView)TaxRatesData.SelectedRows[0].DataBoundItem).Row
                    as SystemConfiguration.TAX_RATERow).DELETE_DATE = DateTime.Now;
            }
        }

        /// <summary>
        /// Called when the tax rate add button is clicked.
        /// </summary>
        private void buttonTaxAdd_Click(object sender, EventArgs e)
        {
            // selectedTaxRateRow is state shared with buttonTaxModify_Click: null when the popup
            // is opened for adding, the chosen row when opened for modifying. Defaults are loaded
            // into the popup content before it is shown.
            selectedTaxRateRow = null;
            TaxRatePopupContent.SetDefaultValues();
            TaxRatePopup.Show(buttonTaxAdd, new Point(buttonTaxAdd.Top, buttonTaxAdd.Right), ToolStripDropDownDirection.Right);
        }

        /// <summary>
        /// Called when the tax rate modify button is clicked.
        /// </summary>
        private void buttonTaxModify_Click(object sender, EventArgs e)
        {
            if (TaxRatesData.SelectedRows.Count == 1)
            {
                // The grid is bound to a DataView, so DataBoundItem is a DataRowView whose Row is
                // the typed TAX_RATERow being edited.
                selectedTaxRateRow = (((DataRowView)TaxRatesData.SelectedRows[0].DataBoundItem).Row
                    as SystemConfiguration.TAX_RATERow);
                // The popup content is filled from the selected row before showing, so it opens
                // with that rate's current values.
                TaxRatePopupContent.SetValues(selectedTaxRateRow);
                
                TaxRatePopup.Show(buttonTaxModify, new Point(0, buttonTaxModify.Width), ToolStripDropDownDirection.Right);
            }
        }

        #endregion Taxes


        #region Course/Accom/Insurance Options
        /// <summary>
        /// Sets up a list of available tokens and example generators for the item description format editors.
        /// </summary>
        private void InitializeItemFormatters()
        {
            // Each editor gets a generator that turns the format f being edited into a sample
            // description built from fixed values. It also gets the tokens the user can insert.
            // For the course sample, the dates run from today to 14 days later, with a period of 2
            // "Weeks".
            userFormatEditorCourse.SetExampleGenerator(f =>
                ItemDescriptionFormatter.FormatCourseDescription("GE", "General English",
                    DateTime.Today, DateTime.Today.AddDays(14), 2, "Weeks", "012345E", f));
            // The tokens offered here are the placeholders the course example generator is given
            // values for; the display name is what the user picks, and the angle-bracket text is
            // what goes into the format.
            userFormatEditorCourse.AddFormatTokenRange(
                new UserFormatEditorToken("Code", "<%CODE%>"),
                new UserFormatEditorToken("Name", "<%NAME%>"),
                new UserFormatEditorToken("From Date", "<%FROM_DATE%>"),
                new UserFormatEditorToken("To Date", "<%TO_DATE%>"),
                new UserFormatEditorToken("Period Length", "<%PERIOD_LENGTH%>"),
                new UserFormatEditorToken("Period Description", "<%PERIOD_LENGTH_DESC%>"),
                new UserFormatEditorToken("CRICOS Code", "<%CRICOS_CODE_VALUE%>"));

            // The accommodation sample spans 15 days, passed as 2 and 1. Its Weeks and Days tokens
            // are separate values, unlike the course's single period length.
            userFormatEditorAccom.SetExampleGenerator(f =>
                ItemDescriptionFormatter.FormatAccommodationDescription("HS", "Homestay",
                    DateTime.Today, DateTime.Today.AddDays(15), 2, 1, f));
            userFormatEditorAccom.AddFormatTokenRange(
                new UserFormatEditorToken("Code", "<%CODE%>"),
                new UserFormatEditorToken("Name", "<%NAME%>"),
                new UserFormatEditorToken("From Date", "<%FROM_DATE%>"),
                new UserFormatEditorToken("To Date", "<%TO_DATE%>"),
                new UserFormatEditorToken("Weeks", "<%PERIOD_WEEKS%>"),
                new UserFormatEditorToken("Days", "<%PERIOD_DAYS%>"),
                new UserFormatEditorToken("CRICOS Code", "<%CRICOS_CODE_VALUE%>"));

            // The insurance sample runs six months from today with a quantity of 6, which the
            // Quantity token shows.
            userFormatEditorInsurance.SetExampleGenerator(f =>
                ItemDescriptionFormatter.FormatInsuranceDescription("OSHC", "Overseas Health Cover",
                    DateTime.Today, DateTime.Today.AddMonths(6), 6, f));
            userFormatEditorInsurance.AddFormatTokenRange(
                new UserFormatEditorToken("Code", "<%CODE%>"),
                new UserFormatEditorToken("Name", "<%NAME%>"),
                new UserFormatEditorToken("From Date", "<%FROM_DATE%>"),
                new UserFormatEditorToken("To Date", "<%TO_DATE%>"),
                new UserFormatEditorToken("Quantity", "<%QTY%>"));

            // Accommodation arrangement, airport and other fees carry no dates, so their samples
            // and token lists stop at code and name (plus quantity for other fees).
            userFormatEditorAccomArr.SetExampleGenerator(f =>
                ItemDescriptionFormatter.FormatAccomArrDescription("HS-PLACE", "Homestay Placement Fee", f));
            userFormatEditorAccomArr.AddFormatTokenRange(
                new UserFormatEditorToken("Code", "<%CODE%>"),
                new UserFormatEditorToken("Name", "<%NAME%>"));

            userFormatEditorOther.SetExampleGenerator(f =>
                ItemDescriptionFormatter.FormatOtherDescription("ACT", "Activities Fee", 3, f));
            userFormatEditorOther.AddFormatTokenRange(
                new UserFormatEditorToken("Code", "<%CODE%>"),
                new UserFormatEditorToken("Name", "<%NAME%>"),
                new UserFormatEditorToken("Quantity", "<%QTY%>"));

            userFormatEditorAirport.SetExampleGenerator(f =>
                ItemDescriptionFormatter.FormatAirportDescription("AIR", "Airport Transfer", f));
            userFormatEditorAirport.AddFormatTokenRange(
                new UserFormatEditorToken("Code", "<%CODE%>"),
                new UserFormatEditorToken("Name", "<%NAME%>"));

            // The module course sample spans 28 days with the values 3 and 4; the token list
            // offers both bare and "w/ Description" forms of the lesson count and weeks.
            userFormatEditorModule.SetExampleGenerator(f =>
                ItemDescriptionFormatter.FormatModuleCourseDescription("PL", "Private Lessons",
                    DateTime.Today, DateTime.Today.AddDays(28), 3, 4, "012345E", f));
            userFormatEditorModule.AddFormatTokenRange(
                new UserFormatEditorToken("Code", "<%CODE%>"),
                new UserFormatEditorToken("Name", "<%NAME%>"),
                new UserFormatEditorToken("From Date", "<%FROM_DATE%>"),
                new UserFormatEditorToken("To Date", "<%TO_DATE%>"),
                new UserFormatEditorToken("Lesson Count", "<%MODULES%>"),
                new UserFormatEditorToken("Lesson Count w/ Description", "<%MODULES_DESC%>"),
                new UserFormatEditorToken("Weeks", "<%LENGTH_WEEKS%>"),
                new UserFormatEditorToken("Weeks w/ Description", "<%LENGTH_WEEKS_DESC%>"),
                new UserFormatEditorToken("CRICOS Code", "<%CRICOS_CODE_VALUE%>"));
        }

        #endregion


        #region Fee Categories


        /// <summary>
        /// Subscribes to row changes on the global FEE_CATEGORY table. Calls must be paired with
        /// UnhandleFeeCategoryEvents; each extra subscription would run the handler again for every
        /// row event.
        /// </summary>
        private void HandleFeeCategoryEvents()
        {
            Globals.Configuration.DataTables.FEE_CATEGORY.FEE_CATEGORYRowChanged += new SystemConfiguration.FEE_CATEGORYRowChangeEventHandler(FEE_CATEGORY_FEE_CATEGORYRowChanged);
        }
        private void UnhandleFeeCategoryEvents()
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method, so this detaches the one added in HandleFeeCategoryEvents.
            Globals.Configuration.DataTables.FEE_CATEGORY.FEE_CATEGORYRowChanged -= new SystemConfiguration.FEE_CATEGORYRowChangeEventHandler(FEE_CATEGORY_FEE_CATEGORYRowChanged);
        }
        /// <summary>
        /// Keeps EarnedFeesLayout in step with the FEE_CATEGORY table: each DataRowAction maps to
        /// adding, refreshing or removing that category's row of controls. Other actions, such as
        /// Commit or Rollback, are ignored.
        /// </summary>
        void FEE_CATEGORY_FEE_CATEGORYRowChanged(object sender, SystemConfiguration.FEE_CATEGORYRowChangeEvent e)
        {
            switch (e.Action)
            {
                case DataRowAction.Add:
                    // Rows that arrive with an ID already set are not given controls here; only
                    // rows without one are.
                    if (e.Row.IsFEE_CATEGORY_IDNull())
                    {
                        // If there's no ID, it's a new row and the user has just started editing it.
                        // Add the visual fee category to the layout.
                        // (The database INSERT statement will not be executed until the user saves, either.)
                        
                        // Set some useful defaults - Other should always be there.
                        e.Row.EARN_OPTION = (short)StarsDB.Enums.EarnedFees.FeeCategory.Default;
                        // EARN_PAID takes the global Other setting, so a new category starts with
                        // the same paid-earning choice as Other.
                        e.Row.EARN_PAID = Globals.Configuration.EarnedFees.EarnPaidOther;

                        // The controls are added after the defaults are set, so their bindings
                        // pick up the default values rather than empty ones.
                        AddEarnOption(e.Row);
                    }
                    break;
                case DataRowAction.Change:
                    // Only the label is refreshed; the combo and checkbox are bound to EARN_OPTION
                    // and EARN_PAID directly.
                    UpdateEarnOption(e.Row);
                    break;
                case DataRowAction.Delete:
                    // By the time Delete is reported the row's current values cannot be read,
                    // which is why RemoveEarnOption reads the ID from the Original version.
                    RemoveEarnOption(e.Row);
                    break;
            }
        }

        /// <summary>
        /// Builds one layout row of a label, a combo and a checkbox for a fee category, each bound
        /// to the DataRow. The control names end in the category ID; UpdateEarnOption and
        /// RemoveEarnOption use those names to find the controls again.
        /// </summary>
        private void AddEarnOption(SystemConfiguration.FEE_CATEGORYRow dataRow)
        {
            int id = dataRow.FEE_CATEGORY_ID;
            Label labelCategory = new Label();
            labelCategory.Anchor = AnchorStyles.Left;
            labelCategory.AutoSize = true;
            labelCategory.Name = "labelEarnedCategory" + id.ToString();
            labelCategory.TabIndex = 0;
            // The label text is bound to NAME, so renaming the category in the grid changes the
            // label here.
            labelCategory.DataBindings.Add("Text", dataRow, "NAME");

            ComboBox comboCategory = new ComboBox();
            comboCategory.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            comboCategory.FormattingEnabled = true;
            comboCategory.Name = "comboEarnedCategory" + id.ToString();
            comboCategory.Size = new System.Drawing.Size(206, 21);
            comboCategory.TabIndex = 1;
            comboCategory.DropDownStyle = ComboBoxStyle.DropDownList;

            // The checkbox is built with the values 1 and 0 (as short) and binds its Value to the
            // numeric EARN_PAID column rather than binding Checked to a bool.
            ValuedCheckBox earnedThisCategoryCheck = new ValuedCheckBox((short)1, (short)0);
            earnedThisCategoryCheck.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            earnedThisCategoryCheck.CheckAlign = ContentAlignment.MiddleCenter;
            earnedThisCategoryCheck.Name = "checkEarnedCategory" + id.ToString();
            earnedThisCategoryCheck.Size = new System.Drawing.Size(62, 17);
            earnedThisCategoryCheck.TabIndex = 2;
            earnedThisCategoryCheck.UseVisualStyleBackColor = true;

            // Bind the combo to the fee category list values, and bind the combo to the datarow
            comboCategory.BindKvpList(Util.EnumToList<short>(typeof(StarsDB.Enums.EarnedFees.FeeCategory), false, false));
            // The combo is filled from the FeeCategory enum's key/value list first, so binding
            // SelectedValue to EARN_OPTION can select a matching entry.
            comboCategory.DataBindings.Add("SelectedValue", dataRow, "EARN_OPTION");
            earnedThisCategoryCheck.DataBindings.Add("Value", dataRow, "EARN_PAID");

            EarnedFeesLayout.SuspendLayout();
            // The post-increment returns the old count as the new row's index: with RowCount 3,
            // the controls go in row 3 and RowCount becomes 4.
            int row = EarnedFeesLayout.RowCount++;
            EarnedFeesLayout.Controls.Add(labelCategory, 0, row);
            EarnedFeesLayout.Controls.Add(comboCategory, 1, row);
            EarnedFeesLayout.Controls.Add(earnedThisCategoryCheck, 2, row);

            // SuspendLayout and ResumeLayout(true) wrap the three additions so the table is laid
            // out once instead of after each control.
            EarnedFeesLayout.ResumeLayout(true);
        }

        /// <summary>
        /// Refreshes the label of a changed category so it shows the row's current NAME.
        /// </summary>
        private void UpdateEarnOption(SystemConfiguration.FEE_CATEGORYRow dataRow)
        {
            int id = dataRow.FEE_CATEGORY_ID;
            // This should make the bindingsource update, pushing changes through the DataSet Adapter
            // and back to the main entity list...
            Label labelCategory = (Label)EarnedFeesLayout.Controls[
                "labelEarnedCategory" + id.ToString()];
            // Controls[key] gives null when no control has that name, as for a category whose
            // controls were never added, so the method ends without doing anything.
            if (labelCategory == null) return;
            labelCategory.DataBindings.ReadAllValues();
        }

        private void RemoveEarnOption(SystemConfiguration.FEE_CATEGORYRow dataRow)
        {
            // The Original version is used because reading the current ID from a deleted row
            // throws; the ID is needed to rebuild the control names given in AddEarnOption.
            int id = dataRow.Field<int>(Globals.Configuration.DataTables.FEE_CATEGORY.FEE_CATEGORY_IDColumn, DataRowVersion.Original);
            Label labelCategory = (Label)EarnedFeesLayout.Controls[
                "labelEarnedCategory" + id.ToString()];
            ComboBox comboCategory = (ComboBox)EarnedFeesLayout.Controls[
                "comboEarnedCategory" + id.ToString()];
            ValuedCheckBox earnedThisCategoryCheck = (ValuedCheckBox)EarnedFeesLayout.Controls[
                "checkEarnedCategory" + id.ToString()];

            // The label's row index is read before removal, since GetRow needs the control to
            // still be in the layout.
            int oldRow = EarnedFeesLayout.GetRow(labelCategory);

            // Bindings are cleared so the detached controls no longer hold references to the
            // deleted row or react to its changes.
            labelCategory.DataBindings.Clear();
            comboCategory.DataBindings.Clear();
            earnedThisCategoryCheck.DataBindings.Clear();

            EarnedFeesLayout.SuspendLayout();
            
            EarnedFeesLayout.Controls.Remove(labelCategory);
            EarnedFeesLayout.Controls.Remove(comboCategory);
            EarnedFeesLayout.Controls.Remove(earnedThisCategoryCheck);

            //  Shuffle all the following rows up by one, into the emptied space
            for (int r = oldRow; r < EarnedFeesLayout.RowCount; r++)
            {
                for (int c = 0; c < EarnedFeesLayout.ColumnCount; c++)
                {
                    Control control = EarnedFeesLayout.GetControlFromPosition(c, r);
                    // Empty cells give null and are skipped, so gaps in a row do not stop the
                    // shift.
                    if (control != null) EarnedFeesLayout.SetRow(control, r - 1);
                }
            }

            EarnedFeesLayout.RowCount--;
            EarnedFeesLayout.ResumeLayout(true);
        }

        // An 'init' method that sets up the layout for all known fee categories
        private void AddEarnOptions()
        {
            // Creates one control row per fee category currently in the table, in table order;
            // categories added later come through the row-changed handler instead.
            foreach (SystemConfiguration.FEE_CATEGORYRow category in Globals.Configuration.DataTables.FEE_CATEGORY)
                AddEarnOption(category);
        }
        #endregion

        #region Earned Checkbox changed events
        private void checkEarnedOther_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion


        #region Result Types

        private void ResultTypeFieldsDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the field-type column is reformatted; for every other column the grid's default
            // formatting applies.
            switch (ResultTypeFieldsDataGridView.Columns[e.ColumnIndex].Name)
            {
                case "fIELDTYPEDataGridViewTextBoxColumn":  // Field type
                    SystemConfiguration.RESULT_TYPE_FIELDSRow row = (SystemConfiguration.RESULT_TYPE_FIELDSRow)
                        ((DataRowView)ResultTypeFieldsDataGridView.Rows[e.RowIndex].DataBoundItem).Row;

                    // The stored FIELD_TYPE number is shown as readable text. For a result group
                    // it shows the group's description; values not listed keep their raw form
                    // because FormattingApplied stays false.
                    switch ((ResultsFieldType)row.FIELD_TYPE)
                    {
                        case ResultsFieldType.TextField:
                            e.Value = "Fill-in";
                            // FormattingApplied tells the grid the assigned Value is final and
                            // needs no further conversion.
                            e.FormattingApplied = true;
                            break;
                        case ResultsFieldType.ResultGroup:
                            e.Value = systemConfiguration.RESULT_GROUP.FindByRESULT_GROUP_NO(row.RESULT_GROUP_NO).RESULT_GROUP_DESC;
                            e.FormattingApplied = true;
                            break;
                        case ResultsFieldType.Level:
                            e.Value = "Level";
                            e.FormattingApplied = true;
                            break;
                    }
                    break;
            }
        }

        private void buttonNewResultType_Click(object sender, EventArgs e)
        {
            // The new result type is added to the table before the editor opens, so the editor
            // works on a row that is already in RESULT_TYPE.
            SystemConfiguration.RESULT_TYPERow result_type = systemConfiguration.RESULT_TYPE.NewRESULT_TYPERow();
            result_type.DESCRIPTION = "";
            systemConfiguration.RESULT_TYPE.AddRESULT_TYPERow(result_type);

            SelnoVel.Stars.Forms.Dialogs.ResultTypeEditor editor = new SelnoVel.Stars.Forms.Dialogs.ResultTypeEditor(result_type,
                systemConfiguration.RESULT_TYPE_FIELDS, systemConfiguration.RESULT_GROUP);
            if (editor.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
            {
                // Cancelling deletes the row again; since it was only added and never saved,
                // Delete removes it from the table outright.
                result_type.Delete();
            }
        }

        private void buttonEditResultType_Click(object sender, EventArgs e)
        {
            // With nothing selected the button does nothing.
            if (LanguageResultTypesData.SelectedRows.Count == 0) return;

            SystemConfiguration.RESULT_TYPERow result_type = (SystemConfiguration.RESULT_TYPERow)
                ((DataRowView)LanguageResultTypesData.SelectedRows[0].DataBoundItem).Row;
            SelnoVel.Stars.Forms.Dialogs.ResultTypeEditor editor = new SelnoVel.Stars.Forms.Dialogs.ResultTypeEditor(result_type,
                systemConfiguration.RESULT_TYPE_FIELDS, systemConfiguration.RESULT_GROUP);

            // The editor works directly on the bound row and its field and group tables; the
            // dialog's result is not checked here.
            editor.ShowDialog(this);
        }

        private void buttonDeleteResultType_Click(object sender, EventArgs e)
        {
            if (LanguageResultTypesData.SelectedRows.Count == 0) return;

            SystemConfiguration.RESULT_TYPERow result_type = (SystemConfiguration.RESULT_TYPERow)
                ((DataRowView)LanguageResultTypesData.SelectedRows[0].DataBoundItem).Row;

            bool isActuallyInUse;
            // The in-use check runs as a database query, with NoTimeout applied to the adapter.
            // The adapter is disposed as soon as the answer has been read.
            using (SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter qa = new SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                isActuallyInUse = ((int)qa.P_IS_RESULT_TYPE_IN_USE(result_type.RESULT_TYPE_ID) == 1);
            }
            // The warning is shown only for a type that is in use, with No as the default button;
            // a type not in use is deleted without any prompt.
            if (isActuallyInUse &&
                MessageBox.Show(this, "All results entered for this result type will be permanently deleted. Are you sure you want to delete the " + result_type.DESCRIPTION + " result?",
                    "Delete Result Type", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                return;

            // The type's field rows are marked deleted first, then the type itself, so the whole
            // set of deletions is pending together in the dataset.
            foreach (SystemConfiguration.RESULT_TYPE_FIELDSRow field in
                result_type.GetRESULT_TYPE_FIELDSRows())
                field.Delete();

            result_type.Delete();
        }

        private void ResultGroupDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The grid's new row, used for adding, has no data of its own, so gray "(New Group)"
            // text is drawn across its bounds as a hint.
            if (ResultGroupDataGridView.Rows[e.RowIndex].IsNewRow)
            {
                e.Graphics.DrawString("(New Group)", e.InheritedRowStyle.Font,
                    Brushes.Gray, e.RowBounds);
            }
        }

        private void ResultCodesDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (ResultCodesDataGridView.Rows[e.RowIndex].IsNewRow)
            {
                // Here the hint is drawn only inside the description column's cell rectangle, not
                // across the whole row.
                e.Graphics.DrawString("(New Value)", e.InheritedRowStyle.Font,
                    Brushes.Gray, ResultCodesDataGridView.GetCellDisplayRectangle(ResultCodesDataGridView.Columns["rESULTDESCDataGridViewTextBoxColumn"].Index, e.RowIndex, false));
            }
        }

        private void RESULT_GROUPRowAdded(object sender, SystemConfiguration.RESULT_GROUPRowChangeEvent e)
        {
            if (e.Action == DataRowAction.Add)
            {
            }
        }

        #endregion

        #region Survey Types

        private void SurveyFieldsDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Works like the result field formatting: the stored field type number becomes
            // "Fill-in" or the survey group's description, and other types are left unformatted.
            switch (SurveyFieldsDataGridView.Columns[e.ColumnIndex].Name)
            {
                case "fIELDTYPEDataGridViewTextBoxColumn2":  // Field type
                    SystemConfiguration.SURVEY_TYPE_FIELDSRow row = (SystemConfiguration.SURVEY_TYPE_FIELDSRow)
                        ((DataRowView)SurveyFieldsDataGridView.Rows[e.RowIndex].DataBoundItem).Row;

                    switch ((SurveyFieldType)row.FIELD_TYPE)
                    {
                        case SurveyFieldType.TextField:
                            e.Value = "Fill-in";
                            e.FormattingApplied = true;
                            break;
                        case SurveyFieldType.SurveyGroup:
                            e.Value = systemConfiguration.SURVEY_GROUP.FindBySURVEY_GROUP_ID(row.SURVEY_GROUP_ID).DESCRIPTION;
                            e.FormattingApplied = true;
                            break;
                    }
                    break;
            }
        }

        private void buttonNewSurveyType_Click(object sender, EventArgs e)
        {
            // Unlike a new result type, the new survey type row is created detached and goes into
            // SURVEY_TYPE only when the editor returns OK, so a cancelled one is simply never
            // added.
            SystemConfiguration.SURVEY_TYPERow survey_type = systemConfiguration.SURVEY_TYPE.NewSURVEY_TYPERow();
            survey_type.DESCRIPTION = "";

            SelnoVel.Stars.Forms.Dialogs.SurveyTypeEditor editor = new SelnoVel.Stars.Forms.Dialogs.SurveyTypeEditor(survey_type,
                systemConfiguration.SURVEY_TYPE_FIELDS, systemConfiguration.SURVEY_GROUP);

            if (editor.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                systemConfiguration.SURVEY_TYPE.AddSURVEY_TYPERow(survey_type);
            }
        }

        private void buttonEditSurveyType_Click(object sender, EventArgs e)
        {
            if (SurveyTypesDataGridView.SelectedRows.Count == 0) return;

            SystemConfiguration.SURVEY_TYPERow survey_type = (SystemConfiguration.SURVEY_TYPERow)
                ((DataRowView)SurveyTypesDataGridView.SelectedRows[0].DataBoundItem).Row;

            SelnoVel.Stars.Forms.Dialogs.SurveyTypeEditor editor = new SelnoVel.Stars.Forms.Dialogs.SurveyTypeEditor(survey_type,
                systemConfiguration.SURVEY_TYPE_FIELDS, systemConfiguration.SURVEY_GROUP);

            // As with result types, the editor changes the selected row in place and the dialog
            // result is not checked.
            editor.ShowDialog(this);
        }

        private void buttonDeleteSurveyType_Click(object sender, EventArgs e)
        {
            if (SurveyTypesDataGridView.SelectedRows.Count == 0) return;

            SystemConfiguration.SURVEY_TYPERow survey_type = (SystemConfiguration.SURVEY_TYPERow)
                ((DataRowView)SurveyTypesDataGridView.SelectedRows[0].DataBoundItem).Row;

            bool isActuallyInUse;
            using (SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter qa = new SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                // This procedure's result is cast to short before being compared with 1, where the
                // result-type check casts to int.
                isActuallyInUse = ((short)qa.P_IS_SURVEY_TYPE_IN_USE(survey_type.SURVEY_TYPE_ID) == 1);
            }
            // The prompt appears only when the survey type is in use, and choosing No leaves the
            // survey type and its fields untouched.
            if (isActuallyInUse &&
                MessageBox.Show(this, "All additional info entered for this additional info type will be permanently deleted. Are you sure you want to delete the " + survey_type.DESCRIPTION + " survey?",
                    "Delete Survey Type", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                return;

            // Field rows go first, then the survey type row, following the same order as result
            // type deletion.
            foreach (SystemConfiguration.SURVEY_TYPE_FIELDSRow field in
                survey_type.GetSURVEY_TYPE_FIELDSRows())
                field.Delete();

            survey_type.Delete();
        }

        private void SurveyGroupDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (SurveyGroupDataGridView.Rows[e.RowIndex].IsNewRow)
            {
                // Same placeholder as the result group grid, drawn in gray across the whole new
                // row.
                e.Graphics.DrawString("(New Group)", e.InheritedRowStyle.Font,
                    Brushes.Gray, e.RowBounds);
            }
        }

        private void SurveyCodesDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (SurveyCodesDataGridView.Rows[e.RowIndex].IsNewRow)
            {
                // The "(New Value)" hint is confined to the description column's cell on the new
                // row.
                e.Graphics.DrawString("(New Value)", e.InheritedRowStyle.Font,
                    Brushes.Gray, SurveyCodesDataGridView.GetCellDisplayRectangle(SurveyCodesDataGridView.Columns["dESCRIPTIONDataGridViewTextBoxColumn2"].Index, e.RowIndex, false));
            }
        }

        private void SURVEY_GROUPRowAdded(object sender, SystemConfiguration.SURVEY_GROUPRowChangeEvent e)
        {
            if (e.Action == DataRowAction.Add)
            {
            }
        }

        #endregion

        #region Contact Diary Categories

        /// <summary>
        /// Raised before the grid deletes a row. Setting e.Cancel keeps the category; leaving it
        /// unset lets the grid delete the row.
        /// </summary>
        private void FeeCategoriesData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            SystemConfiguration.FEE_CATEGORYRow row = (SystemConfiguration.FEE_CATEGORYRow)((DataRowView)e.Row.DataBoundItem).Row;
            // A row with no ID has not been saved, so no fee can refer to it and the database is
            // not asked.
            if (row.IsFEE_CATEGORY_IDNull()) return;  // This is a new row, deletion is harmless
            int fees_using_category;
            using (SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter qa = new SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                fees_using_category = (int)qa.P_GET_FEE_CATEGORY_COUNT(row.FEE_CATEGORY_ID);
            }
            // The text starts with "The " for exactly one fee and "All " for any other count: with
            // 3 fees using "Books", it begins "All 3" and goes on to say they will be set to no
            // category.
            if (fees_using_category > 0 &&
                MessageBox.Show(this, (fees_using_category == 1 ? "The " : "All ") + fees_using_category + Util.SmartPlural(fees_using_category, " fee") + " with the category \"" + row.NAME + "\" will be set to no category." +
                    "\nReally delete this category?",
                    "Delete Fee Category", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                e.Cancel = true;
        }

        private void DiaryData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            SystemConfiguration.LOOKUP_CODERow row = (SystemConfiguration.LOOKUP_CODERow)((DataRowView)e.Row.DataBoundItem).Row;
            int diary_entries_using_category;
            using (SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter qa = new SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                // Lookup code rows are counted by LOOKUP_CODE_NO; unlike fee categories, the
                // database is asked even for rows added in this session.
                diary_entries_using_category = (int)qa.P_GET_DIARY_CATEGORY_COUNT(row.LOOKUP_CODE_NO);
            }
            // No is the answer that cancels; Yes or a count of zero lets the grid go on deleting
            // the row. The warning says the matching diary entries will be deleted.
            if (diary_entries_using_category > 0 &&
                MessageBox.Show(this, (diary_entries_using_category == 1 ? "The " : "All ") + diary_entries_using_category + Util.SmartPlural(diary_entries_using_category, " diary entry", " diary entries") + " with the category \"" + row.NAME + "\" will be deleted." +
                    "\nReally delete this category?",
                    "Delete Diary Category", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                e.Cancel = true;
        }

        private void StudentVisaTypesData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            SystemConfiguration.LOOKUP_CODERow row = (SystemConfiguration.LOOKUP_CODERow)((DataRowView)e.Row.DataBoundItem).Row;
            int visas_using_category;
            using (SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter qa = new SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                visas_using_category = (int)qa.P_GET_VISA_CATEGORY_COUNT(row.LOOKUP_CODE_NO);
            }
            // The warning says visas of this type will be deleted, and a No answer keeps the visa
            // type row.
            if (visas_using_category > 0 &&
                MessageBox.Show(this, (visas_using_category == 1 ? "The " : "All ") + visas_using_category + Util.SmartPlural(visas_using_category, " visa") + " of type \"" + row.NAME + "\" will be deleted." +
                    "\nReally delete this visa type?",
                    "Delete Visa Type", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                e.Cancel = true;
        }

        private void AgentCategoriesData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            SystemConfiguration.LOOKUP_CODERow row = (SystemConfiguration.LOOKUP_CODERow)((DataRowView)e.Row.DataBoundItem).Row;
            int agents_using_category;
            using (SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter qa = new SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                agents_using_category = (int)qa.P_GET_CUSTOMER_CATEGORY_COUNT(row.LOOKUP_CODE_NO);
            }
            // The wording changes with the count, "There is" for one agent and "There are"
            // otherwise, and only states how many agents have the category set before asking to
            // confirm.
            if (agents_using_category > 0 &&
                MessageBox.Show(this, (agents_using_category == 1 ? "There is " : "There are ") + agents_using_category + Util.SmartPlural(agents_using_category, " agent") + " with the category \"" + row.NAME + "\" set." +
                    "\nReally delete this category?",
                    "Delete Agent Category", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                e.Cancel = true;
        }
        #endregion
    }
}
