/*
 * Handles the course details window's closing checks, per-field validation, the faculty-driven
 * billing and mode switch, fee code protection and the course-module and module-session lists.
 * Field handlers set or clear errorProvider messages and call CheckSaveButton, and OnClosing later
 * relies on HasErrors to find the fields they flagged. Choosing a faculty rebinds the billing
 * options, sets CourseMode and refreshes the faculty-based fee rule options. Module rows are added
 * to and deleted from courseDetail.COURSE_COURSE_MODULES in memory. Module session checkboxes are
 * built lazily from two filled tables and track their loaded state in _moduleSessionsLoaded, so
 * Load and Unload must be paired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.CometUI.FeeRules.ViewModels;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.CourseDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Forms.Popups;
using CRSETypeTableAdapter = SelnoVel.Stars.DataSets.CourseDetailTableAdapters.CRSE_TYPETableAdapter;
using TAXTYPETableAdapter = SelnoVel.Stars.DataSets.CourseDetailTableAdapters.TAXTYPETableAdapter;
#pragma warning disable 1591

namespace SelnoVel.Stars.Forms
{
    internal partial class CourseDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// Checks run only in edit mode. Validation and EndEdit on the current product and course
        /// rows come first, so pending text-box edits reach the data rows before HasErrors and
        /// HasChanges inspect them.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_editing)
            {
                ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                (pRODUCTBindingSource.CurrencyManager.CurrentOrDefault() as DataRowView)?.EndEdit();
                (cOURSEBindingSource.CurrencyManager.CurrentOrDefault() as DataRowView)?.EndEdit();
                // If errors remain, saving is not offered: the user either discards everything or
                // stays in the form to fix it.
                if (HasErrors())
                {
                    switch (MessageBox.Show(this, @"Some gremlins got into the form - there are errors that need fixing. Want to discard and bail out?",
                        @"Houston, We Have Problems! 🚀", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        case DialogResult.Yes: RollbackDataSet(); break;
                        // Cancelling the close and returning skips base.OnClosing, so the window
                        // stays open with the edits intact.
                        case DialogResult.No: e.Cancel = true; return;
                    }
                }
                else
                {
                    // A declined name-change warning keeps the window open. Tax code checkboxes
                    // are only written back for a course that already has a number.
                    if (!DoChangeNameWarning()) { e.Cancel = true; return; }
                    if (_courseNo != null) SaveTaxCodeCheckedValues();
                    // Changes in either the dataset or the fee rules editor count as unsaved. Yes
                    // saves through EndEdit(true), No rolls back, and Cancel keeps the window
                    // open.
                    if (courseDetail.HasChanges() || _feeRulesEditorViewModel.HasChanges)
                    {
                        switch (MessageBox.Show(this, @"Your changes are feeling a bit neglected - they haven't been saved yet. Keep them?",
                            @"Unsaved Goodies! 🎁", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                        {
                            case DialogResult.Yes: EndEdit(true); break;
                            case DialogResult.No: RollbackDataSet(); break;
                            case DialogResult.Cancel: e.Cancel = true; return;
                        }
                    }
                }
            }
            base.OnClosing(e);
        }

        #region Validation
        
        private void textName_Validating(object sender, CancelEventArgs e)
        {
            if (textName.Text == "")
                errorProvider.SetError(textName, "Please enter a name");
        }

        /// <summary>
        /// When the display name is empty, it defaults to the just-validated name. The value is
        /// written straight into the product row, so the display-name bindings are read back to
        /// show it.
        /// </summary>
        private void textName_Validated(object sender, EventArgs e)
        {
            if (textDisplayName.Text == "")
            {
                courseDetail.PRODUCT[0].DISPLAY_NAME = textName.Text;
                textDisplayName.DataBindings.ReadAllValues();
                CheckSaveButton();
            }
        }

        private void textName_TextChanged(object sender, EventArgs e)
        {
            if (textName.Text != "")
                errorProvider.SetError(textName, "");

            CheckSaveButton();
        }

        private void textDisplayName_Validating(object sender, CancelEventArgs e)
        {
            if (textDisplayName.Text == "")
                errorProvider.SetError(textDisplayName, "Please enter a name");
        }

        private void textDisplayName_TextChanged(object sender, EventArgs e)
        {
            if (textDisplayName.Text != "")
                errorProvider.SetError(textDisplayName, "");

            CheckSaveButton();
        }

        private void comboFaculty_Validating(object sender, CancelEventArgs e)
        {
            if (comboFaculty.SelectedIndex == -1)
                errorProvider.SetError(comboFaculty, "Please select a faculty");
        }

        /// <summary>
        /// The previous faculty id is captured first so that OnFacultyChanged runs only on a real
        /// change. Re-selecting the same faculty, or going from no selection to no selection,
        /// leaves the billing options alone.
        /// </summary>
        private void comboFaculty_SelectedIndexChanged(object sender, EventArgs e)
        {
            var oldId = selectedFacultyId;
            if (comboFaculty.SelectedIndex != -1)
            {
                errorProvider.SetError(comboFaculty, "");
                // The selected item is a DataRowView over a CRSE_TYPE row, and its CRT_NO is the
                // faculty id used for lookups in OnFacultyChanged.
                selectedFacultyId = ((CourseDetail.CRSE_TYPERow) ((DataRowView) comboFaculty.SelectedItem).Row).CRT_NO;
            }
            else
            {
                selectedFacultyId = null;
            }
            CheckSaveButton();
            if(oldId != selectedFacultyId)
               OnFacultyChanged();
        }

        /// <summary>
        /// The current billing option is read before rebinding, because BindKvpList replaces the
        /// list and would lose it. The fee rules options are refreshed even when the faculty is
        /// cleared, but nothing else changes in that case.
        /// </summary>
        private void OnFacultyChanged()
        {
            var oldValue = (short?) comboBillingOption.SelectedValue;
            SetFeeRulesEditorFacultyBasedOptions();
            if (!selectedFacultyId.HasValue)
                return;
            // The faculty row's CRT_TYPE picks the billing enum and course mode. Any type other
            // than Language, TourGroup or ModuleLessons throws.
            switch ((FacultyType) courseDetail.CRSE_TYPE.FindByCRT_NO(selectedFacultyId.Value).CRT_TYPE)
            {
                case FacultyType.Language:
                case FacultyType.TourGroup:
                    SessionsGroup.Enabled = true;
                    comboBillingOption.BindKvpList(Util.EnumToList<short>(typeof(LanguageCourseBillingOption), false, false));
                    // If the rebound combo has a selection and the old option is missing or not a
                    // LanguageCourseBillingOption, the selection is cleared so the user must
                    // choose again. Otherwise the old value is restored: with oldValue 2 and 2
                    // defined in the enum, 2 stays selected.
                    if (comboBillingOption.SelectedIndex != -1 && (oldValue == null || !Enum.IsDefined(typeof(LanguageCourseBillingOption), oldValue)))
                        comboBillingOption.SelectedIndex = -1;
                    else
                        comboBillingOption.SelectedValue = oldValue;
                    CourseMode = CourseModes.Default;
                    break;
                case FacultyType.ModuleLessons:
                    SessionsGroup.Enabled = true;
                    comboBillingOption.BindKvpList(Util.EnumToList<short>(typeof(ModuleCourseBillingOption), false, false));
                    // Same rule as the language branch, checked against ModuleCourseBillingOption,
                    // so an option valid only for language courses is dropped on switching to
                    // modules.
                    if (comboBillingOption.SelectedIndex != -1 && (oldValue == null || !Enum.IsDefined(typeof(ModuleCourseBillingOption), oldValue.Value)))
                        comboBillingOption.SelectedIndex = -1;
                    else
                        comboBillingOption.SelectedValue = oldValue;
                    CourseMode = CourseModes.Module;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            CheckSaveButton();
        }

        private void comboBillingOption_Validating(object sender, CancelEventArgs e)
        {
            if (comboBillingOption.SelectedIndex == -1)
                errorProvider.SetError(comboBillingOption, "Please select an option");
        }

        private void comboBillingOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBillingOption.SelectedIndex != -1)
                errorProvider.SetError(comboBillingOption, "");

            CheckSaveButton();
        }

        private void comboStudyOption_Validating(object sender, CancelEventArgs e)
        {
            if (comboStudyOption.SelectedIndex == -1)
                errorProvider.SetError(comboStudyOption, "Please select an option");
        }

        private void comboStudyOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboStudyOption.SelectedIndex != -1)
                errorProvider.SetError(comboStudyOption, "");

            CheckSaveButton();
        }
                
        private void numericWeeks_ValueChanged(object sender, EventArgs e)
        {
            // Singular label only at exactly 1; 0 and 2 read "weeks".
            labelWeeks.Text = (numericWeeks.Value == 1.0M) ? "week" : "weeks";
        }
        
        /// <summary>
        /// Hours are cut (not rounded) to two decimals. For 7.256, 725.6 differs from its
        /// truncation 725, so the value becomes 7.25.
        /// </summary>
        private void numericHours_ValueChanged(object sender, EventArgs e)
        {
            // Setting numericHours.Value below raises ValueChanged again; this flag makes that
            // nested call return at once.
            if (manuallyChangingValue)
                return;
            if (Math.Truncate(numericHours.Value*100) != numericHours.Value*100)
            {
                manuallyChangingValue = true;
                numericHours.Value = Math.Truncate(numericHours.Value*100)/100;
                manuallyChangingValue = false;
            }
            CheckSaveButton();
            // Zero hours is flagged here rather than in a Validating handler, so the error appears
            // as soon as the value changes.
            if (numericHours.Value == 0.0M)
                errorProvider.SetError(numericHours, "Please set hours per week");
            else
                errorProvider.SetError(numericHours, "");
        }

        /// <summary>
        /// Pushes the control's value into the bound data source once validation passes.
        /// </summary>
        private void numericHours_Validated(object sender, EventArgs e)
        {
            numericHours.DataBindings.WriteAllValues();
        }
        #endregion
        
        /// <summary>
        /// The prompt appears only while editing a course that is in use and already had a fee
        /// code, and only until the user has once agreed to the change.
        /// </summary>
        private void textCode_TextChanged(object sender, EventArgs e)
        {
            if (_editing && !_allowFeeCodeEdit && _inUse && !String.IsNullOrEmpty(_oldFeeCode))
            {
                if(MessageBox.Show(this,"Whoa there! Changing a fee code after it's been used is like rearranging deck chairs on the Titanic - your accountant might have a meltdown!\n\nAre you absolutely sure about this?",
                            "Danger Zone! ⚠️", MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
                    _allowFeeCodeEdit =true;
                else
                {
                    // On refusal the old code is written back to the product row. The flag is
                    // raised around that write so that any TextChanged raised by the restored
                    // binding value does not prompt again, then lowered so a later edit prompts
                    // once more.
                    _allowFeeCodeEdit = true;
                    courseDetail.PRODUCT[0].CODE = _oldFeeCode;
                    _allowFeeCodeEdit = false;
                }
            }
        }

        #region Module stuff

        private void numericModuleWeeks_ValueChanged(object sender, EventArgs e)
        {
            labelWeeksModule.Text = (numericModuleWeeks.Value == 1.0M) ? "week" : "weeks";
            CheckSaveButton();
        }

        private void numericModuleCount_ValueChanged(object sender, EventArgs e)
        {
            CheckSaveButton();
        }
        
        private void ModulesDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            SetRemoveModuleButtonEnabled();
            buttonRemoveModule.Text = (ModulesDataGridView.SelectedRows.Count == 1) ? "&Remove Module" : "&Remove Modules";
        }

        private void SetRemoveModuleButtonEnabled()
        {
            buttonRemoveModule.Enabled = _editing && ModulesDataGridView.SelectedRows.Count > 0;
        }

        private void buttonAddModule_Click(object sender, EventArgs e)
        {
            // The module picker pops out to the right of the Add button, anchored at its vertical
            // middle; focus moves to its content for keyboard use.
            _modulePopup.Show(buttonAddModule, new Point(buttonAddModule.Width, buttonAddModule.Height/2), ToolStripDropDownDirection.Right);
            _modulePopupContent.Focus();
        }

        private void modulePopupContent_OKClicked(object sender, EventArgs e)
        {
            // Deleted rows are skipped, so a module removed earlier in the session can be added
            // back. Any other row with the same COURSE_MODULE_ID blocks the add.
            if(courseDetail.COURSE_COURSE_MODULES.Any(x=>x.RowState != DataRowState.Deleted && x.COURSE_MODULE_ID == _modulePopupContent.SelectedCourseModule.COURSE_MODULE_ID))
            {
                MessageBox.Show(this, "Someone beat you to it - this module is already in the course!",
                    "Great Minds Think Alike! 🧠", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            var row = courseDetail.COURSE_COURSE_MODULES.NewCOURSE_COURSE_MODULESRow();
            // A new course has no number yet, so COURSE_NO is left unset here.
            if(_courseNo != null) row.COURSE_NO = _courseNo.Value;
            row.COURSE_MODULE_ID = _modulePopupContent.SelectedCourseModule.COURSE_MODULE_ID;
            // Code, name and hours are copied from the picked module onto the link row, which the
            // modules grid shows.
            row.CODE = _modulePopupContent.SelectedCourseModule.CODE;
            row.NAME = _modulePopupContent.SelectedCourseModule.NAME;
            row.HOURS = _modulePopupContent.SelectedCourseModule.HOURS;
            courseDetail.COURSE_COURSE_MODULES.AddCOURSE_COURSE_MODULESRow(row);
        }

        private void buttonRemoveModule_Click(object sender, EventArgs e)
        {
            // Each selected grid row maps back to its data row through the DataRowView. Delete
            // marks it for removal on save, or drops it at once if it was added since the last
            // AcceptChanges.
            foreach (DataGridViewRow row in ModulesDataGridView.SelectedRows)
            {
                var moduleRow = (CourseDetail.COURSE_COURSE_MODULESRow) ((DataRowView) row.DataBoundItem).Row;
                moduleRow.Delete();
            }
        }


        private void panel2_Resize(object sender, EventArgs e)
        {
            RepositionModuleAddRemoveButtons();
        }

        /// <summary>
        /// The pair is centred as one block whose width is both buttons, their inner margins and a
        /// gap of a twentieth of the panel width. For a 400-wide panel, 100-wide buttons and
        /// margins of 3, the width is 226, Add sits at 87 and Remove at 213 (integer division).
        /// </summary>
        private void RepositionModuleAddRemoveButtons()
        {
            buttonAddModule.CenterParentVertical();
            buttonRemoveModule.CenterParentVertical();
            var width = buttonRemoveModule.Width + buttonAddModule.Width + buttonAddModule.Margin.Right + buttonRemoveModule.Margin.Left + panel2.ClientSize.Width/20;
            var left = panel2.ClientSize.Width/2 - width/2;
            buttonAddModule.Left = left;
            buttonRemoveModule.Left = left + width - buttonRemoveModule.Width;
        }

        #endregion
        private void ModuleSessionEditButtonPanel_SizeChanged(object sender, EventArgs e)
        {
            EditModuleSessionButton.CenterParent();
        }

        /// <summary>
        /// Runs at most once until UnloadModuleSessions. All sessions are filled, but course links
        /// only for a saved course, so on a new course every box starts unchecked.
        /// </summary>
        private void LoadModuleSessions()
        {
            if (_moduleSessionsLoaded)
                return;
            using (var adapter = new ModuleSessionTableAdapter().NoTimeout())
                adapter.Fill(courseDetail.ModuleSession);
            if (_courseNo != null)
            using (var adapter = new ModuleCourse_ModuleSessionsTableAdapter().NoTimeout())
                adapter.Fill(courseDetail.ModuleCourse_ModuleSessions, _courseNo.Value);
            // One checkbox per session, checked when a ModuleCourse_ModuleSessions link exists for
            // this course. Tag keeps the session row so the checked state can be mapped back to a
            // session.
            _moduleSessionsCheckboxes = courseDetail.ModuleSession
                .Select(session => new {session, selected = _courseNo!=null && courseDetail.ModuleCourse_ModuleSessions.FindByModuleSessionIdCourseId(session.Id, _courseNo.Value) != null})
                .Select(a =>
                    new CheckBox
                    {
                        Anchor = AnchorStyles.Left,
                        AutoSize = true,
                        Margin = new Padding(12, 4, 12, 4),
                        Text = a.session.Name,
                        UseVisualStyleBackColor = true,
                        Tag = a.session,
                        Checked = a.selected
                    })
                .ToArray();
            ModuleSessionLayoutPanel.Controls.AddRange(_moduleSessionsCheckboxes);
            _moduleSessionsLoaded = true;
        }

        private void UnloadModuleSessions()
        {
            if (!_moduleSessionsLoaded)
                return;
            if (_moduleSessionsCheckboxes != null)
            {
                // Clearing the panel only detaches the checkboxes, so each one is disposed
                // explicitly. Both tables are then emptied so the next load refills them.
                ModuleSessionLayoutPanel.Controls.Clear();
                foreach (var checkBox in _moduleSessionsCheckboxes)
                    checkBox.Dispose();
                _moduleSessionsCheckboxes = null;
            }
            courseDetail.ModuleCourse_ModuleSessions.Clear();
            courseDetail.ModuleSession.Clear();
            _moduleSessionsLoaded = false;
        }

        /// <summary>
        /// Session editing is refused while the course itself is being edited. After an OK, an
        /// already-loaded list is rebuilt so the checkboxes match the edited sessions.
        /// </summary>
        private void EditModuleSessionButton_Click(object sender, EventArgs e)
        {
            if (_editing)
                return;
            using (var dialog = new ModuleCourseSessionEditor())
            {
                if(dialog.ShowDialog(this) == DialogResult.OK && _moduleSessionsLoaded)
                {
                    UnloadModuleSessions();
                    LoadModuleSessions();
                }
            }
        }

        private void numericMaxLength_ValueChanged(object sender, EventArgs e)
        {
            labelWeeksMaxLength.Text = numericMaxLength.Value == 1.0M ? "week" : "weeks";
        }

        private void EditModuleSessionButton_SizeChanged(object sender, EventArgs e)
        {
            EditModuleSessionButton.CenterParent();
        }
        
        private void AutoIncludeDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Modify and Delete need a selected auto-include row, so they are disabled whenever
            // the selection is empty.
            if (AutoIncludeDataGridView.SelectedRows.Count == 0)
            {
                _autoIncludeGroup.DisableItem("Modify");
                _autoIncludeGroup.DisableItem("Delete");
            }
            else
            {
                _autoIncludeGroup.EnableItem("Modify");
                _autoIncludeGroup.EnableItem("Delete");
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab's designer Name decides which toolbar group shows: auto-include actions on
            // its page, fee rule actions on theirs, neither elsewhere.
            switch (tabControl1.SelectedTab.Name)
            {
                case "AutoIncludePage":
                    _autoIncludeGroup.Visible = true;
                    _feeRulesGroup.Visible = false;
                    break;
                case "FeeRulesPage":
                    _autoIncludeGroup.Visible = false;
                    _feeRulesGroup.Visible = true;
                    break;
                default:
                    _autoIncludeGroup.Visible = false;
                    _feeRulesGroup.Visible = false;
                    break;
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
#pragma warning restore 1591
