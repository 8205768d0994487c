/*
 * Connects the system configuration form to its data and gives its grids a right-click delete
 * menu. BindDataSources points the form's binding sources at the shared configuration tables,
 * fills a column of the levels grid from a direct database query, and binds text boxes, check
 * boxes and combo boxes to properties of Globals.Configuration and its nested objects. It also
 * binds some controls' Enabled property to the Checked state of other check boxes.
 * DataGrid_CellContextMenuStripNeeded chooses a single-row or multiple-row menu and stores its
 * target in a menu item's Tag. The two click handlers read that Tag back, so they act on whatever
 * the most recent menu request stored there.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.AgentDetailTableAdapters;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.Properties;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using Newtonsoft.Json;
using RestSharp;
using static SelnoVel.Stars.StarsDB;
using SelnoVel.Stars.Business;
namespace SelnoVel.Stars.Forms
{
    internal partial class SystemConfigurationWindow : Form
    {
        /// <summary>
        /// Each DataBindings.Add call throws ArgumentException if the control already has a binding
        /// for that property, so this method can run only once for a given form instance. Some
        /// controls get two bindings here, such as Text and Enabled, which is allowed because the
        /// property names differ.
        /// </summary>
        private void BindDataSources()
        {

            // The field and each binding source below share one object, so edits made through the
            // grids go to the global configuration tables themselves.
            systemConfiguration = Globals.Configuration.DataTables;
            rESULTGROUPBindingSource.DataSource = systemConfiguration;
            cLASSTYPEBindingSource.DataSource = systemConfiguration;
            rESULTTYPEBindingSource1.DataSource = systemConfiguration;
            AgentCategoryBindingSource.DataSource = systemConfiguration;
            bANKACCOUNTBindingSource.DataSource = systemConfiguration;
            FeeCategoryBindingSource.DataSource = systemConfiguration;
            rEGIONBindingSource.DataSource = systemConfiguration;
            aTTENDANCEWARNINGLEVELBindingSource.DataSource = systemConfiguration;
            cOUNTRYBindingSource.DataSource = systemConfiguration;
            lANGUAGEBindingSource.DataSource = systemConfiguration;
            ProviderCategoryBindingSource.DataSource = systemConfiguration;
            BedCategoryBindingSource.DataSource = systemConfiguration;
            StudentVisaTypeBindingSource.DataSource = systemConfiguration;
            DiaryAgentBindingSource.DataSource = systemConfiguration;
            DiaryProviderBindingSource.DataSource = systemConfiguration;
            DiaryStudentBindingSource.DataSource = systemConfiguration;
            tAXRATEBindingSource.DataSource = systemConfiguration;
            hOLIDAYBindingSource.DataSource = systemConfiguration;
    		cOMPANYBindingSource.DataSource = systemConfiguration;
            cOMPANYBindingSource1.DataSource = systemConfiguration;
            sURVEYGROUPBindingSource.DataSource = systemConfiguration;
            sURVEYTYPEBindingSource.DataSource = systemConfiguration;
            mARKETINGMANAGERBindingSource.DataSource = systemConfiguration;
            lOCATIONBindingSource.DataSource = systemConfiguration;
            // CLASS_TYPE_MATERIAL is read straight from the database instead of through the
            // configuration tables. The loop below uses its first column as the key and its second
            // column as the value.
            var MaterialDt = new DataTable();
            using (var db = new StarsDB(true))
            {
                // If the query fails, the exception is swallowed and MaterialDt stays empty, so
                // the loop below changes nothing and the form still opens.
                try
                {
                    using (var cmd = db.NewCommand("SELECT * FROM CLASS_TYPE_MATERIAL"))
                    {
                        var rdr = new SqlDataAdapter(cmd);
                        rdr.Fill(MaterialDt);
                    }
                }
                catch
                {
                }
            }
            // This reads LevelsData.Rows as they are at this moment, so only rows already in the
            // grid get a value in column 3. Each grid row is compared with every material row, and
            // a later match overwrites an earlier one. For example, if grid cell 1 holds 12 and
            // the query returns (12, "A") then (12, "B"), cell 3 ends as "B".
            foreach (DataGridViewRow r in LevelsData.Rows)
            {
                foreach (DataRow rQ in MaterialDt.Rows)
                {
                    // A cell whose Value is null, such as one in the grid's new row, makes
                    // ToString throw. The exception is swallowed, so that row is skipped and the
                    // remaining pairs are still tried.
                    try
                    {
                        // The comparison is done on strings, so a numeric cell value 5 matches a
                        // material key stored as "5".
                        if (r.Cells[1].Value.ToString() == rQ[0].ToString())
                        {
                            r.Cells[3].Value = rQ[1].ToString();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // The eight session text boxes bind to the properties Class1 to Class8 of the
            // ClassSessions object, so typing in a box writes that session's text back to the
            // configuration.
            Session1.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class1");
            Session2.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class2");
            Session3.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class3");
            Session4.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class4");
            Session5.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class5");
            Session6.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class6");
            Session7.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class7");
            Session8.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class8");
            // Each entity gets ten custom field boxes that map in order to Field1 to Field10 of
            // its own object under CustomFields.
            CustomAgent1.DataBindings.Add("Text", Globals.Configuration.CustomFields.Agent, "Field1");
            CustomAgent2.DataBindings.Add("Text", Globals.Configuration.CustomFields.Agent, "Field2");
            CustomAgent3.DataBindings.Add("Text", Globals.Configuration.CustomFields.Agent, "Field3");
            CustomAgent4.DataBindings.Add("Text", Globals.Configuration.CustomFields.Agent, "Field4");
            CustomAgent5.DataBindings.Add("Text", Globals.Configuration.CustomFields.Agent, "Field5");
            CustomAgent6.DataBindings.Add("Text", Globals.Configuration.CustomFields.Agent, "Field6");
            CustomAgent7.DataBindings.Add("Text", Globals.Configuration.CustomFields.Agent, "Field7");
            CustomAgent8.DataBindings.Add("Text", Globals.Configuration.CustomFields.Agent, "Field8");
            CustomAgent9.DataBindings.Add("Text", Globals.Configuration.CustomFields.Agent, "Field9");
            CustomAgent10.DataBindings.Add("Text", Globals.Configuration.CustomFields.Agent, "Field10");
            CustomProvider1.DataBindings.Add("Text", Globals.Configuration.CustomFields.Provider, "Field1");
            CustomProvider2.DataBindings.Add("Text", Globals.Configuration.CustomFields.Provider, "Field2");
            CustomProvider3.DataBindings.Add("Text", Globals.Configuration.CustomFields.Provider, "Field3");
            CustomProvider4.DataBindings.Add("Text", Globals.Configuration.CustomFields.Provider, "Field4");
            CustomProvider5.DataBindings.Add("Text", Globals.Configuration.CustomFields.Provider, "Field5");
            CustomProvider6.DataBindings.Add("Text", Globals.Configuration.CustomFields.Provider, "Field6");
            CustomProvider7.DataBindings.Add("Text", Globals.Configuration.CustomFields.Provider, "Field7");
            CustomProvider8.DataBindings.Add("Text", Globals.Configuration.CustomFields.Provider, "Field8");
            CustomProvider9.DataBindings.Add("Text", Globals.Configuration.CustomFields.Provider, "Field9");
            CustomProvider10.DataBindings.Add("Text", Globals.Configuration.CustomFields.Provider, "Field10");
            CustomEnrol1.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field1");
            CustomEnrol2.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field2");
            CustomEnrol3.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field3");
            CustomEnrol4.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field4");
            CustomEnrol5.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field5");
            CustomEnrol6.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field6");
            CustomEnrol7.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field7");
            CustomEnrol8.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field8");
            CustomEnrol9.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field9");
            CustomEnrol10.DataBindings.Add("Text", Globals.Configuration.CustomFields.Enrol, "Field10");
            CustomStudent1.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field1");
            CustomStudent2.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field2");
            CustomStudent3.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field3");
            CustomStudent4.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field4");
            CustomStudent5.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field5");
            CustomStudent6.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field6");
            CustomStudent7.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field7");
            CustomStudent8.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field8");
            CustomStudent9.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field9");
            CustomStudent10.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field10");
            CustomTourGroupStudent1.DataBindings.Add("Text", Globals.Configuration.CustomFields.TourGroupStudent, "Field1");
            CustomTourGroupStudent2.DataBindings.Add("Text", Globals.Configuration.CustomFields.TourGroupStudent, "Field2");
            CustomTourGroupStudent3.DataBindings.Add("Text", Globals.Configuration.CustomFields.TourGroupStudent, "Field3");
            CustomTourGroupStudent4.DataBindings.Add("Text", Globals.Configuration.CustomFields.TourGroupStudent, "Field4");
            CustomTourGroupStudent5.DataBindings.Add("Text", Globals.Configuration.CustomFields.TourGroupStudent, "Field5");
            CustomTourGroupStudent6.DataBindings.Add("Text", Globals.Configuration.CustomFields.TourGroupStudent, "Field6");
            CustomTourGroupStudent7.DataBindings.Add("Text", Globals.Configuration.CustomFields.TourGroupStudent, "Field7");
            CustomTourGroupStudent8.DataBindings.Add("Text", Globals.Configuration.CustomFields.TourGroupStudent, "Field8");
            CustomTourGroupStudent9.DataBindings.Add("Text", Globals.Configuration.CustomFields.TourGroupStudent, "Field9");
            CustomTourGroupStudent10.DataBindings.Add("Text", Globals.Configuration.CustomFields.TourGroupStudent, "Field10");
            CustomClass1.DataBindings.Add("Text", Globals.Configuration.CustomFields.Class, "Field1");
            CustomClass2.DataBindings.Add("Text", Globals.Configuration.CustomFields.Class, "Field2");
            CustomClass3.DataBindings.Add("Text", Globals.Configuration.CustomFields.Class, "Field3");
            CustomClass4.DataBindings.Add("Text", Globals.Configuration.CustomFields.Class, "Field4");
            CustomClass5.DataBindings.Add("Text", Globals.Configuration.CustomFields.Class, "Field5");
            CustomClass6.DataBindings.Add("Text", Globals.Configuration.CustomFields.Class, "Field6");
            CustomClass7.DataBindings.Add("Text", Globals.Configuration.CustomFields.Class, "Field7");
            CustomClass8.DataBindings.Add("Text", Globals.Configuration.CustomFields.Class, "Field8");
            CustomClass9.DataBindings.Add("Text", Globals.Configuration.CustomFields.Class, "Field9");
            CustomClass10.DataBindings.Add("Text", Globals.Configuration.CustomFields.Class, "Field10");
            // These bind to the same Student object and the same property names as CustomStudent1
            // to CustomStudent10, so two controls on the form read and write each of those ten
            // values.
            StudentRequiredCustom1.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field1");
            StudentRequiredCustom2.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field2");
            StudentRequiredCustom3.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field3");
            StudentRequiredCustom4.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field4");
            StudentRequiredCustom5.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field5");
            StudentRequiredCustom6.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field6");
            StudentRequiredCustom7.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field7");
            StudentRequiredCustom8.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field8");
            StudentRequiredCustom9.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field9");
            StudentRequiredCustom10.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field10");
            ABAAccountBSBNo.DataBindings.Add("Text", Globals.Configuration.ABAFileInfo, "AccountBSBNo");
            ABAAccountNo.DataBindings.Add("Text", Globals.Configuration.ABAFileInfo, "AccountNo");
            ABABankCode.DataBindings.Add("Text", Globals.Configuration.ABAFileInfo, "BankCode");
            ABAEntryDescription.DataBindings.Add("Text", Globals.Configuration.ABAFileInfo, "EntryDesc");
            ABAEntryDescriptionCommission.DataBindings.Add("Text", Globals.Configuration.ABAFileInfo, "EntryDescCommission");
            ABARemitterName.DataBindings.Add("Text", Globals.Configuration.ABAFileInfo, "RemitterName");
            ABAUserName.DataBindings.Add("Text", Globals.Configuration.ABAFileInfo, "UserName");
            ABAUserNo.DataBindings.Add("Text", Globals.Configuration.ABAFileInfo, "UserNo");
            // Sessions 5 to 8 and their labels are enabled only while EightSessions is checked.
            // Sessions 1 to 4 get no such binding and keep the state set for them elsewhere.
            Session5.DataBindings.Add("Enabled", EightSessions, "Checked");
            SessionLabel5.DataBindings.Add("Enabled", EightSessions, "Checked");
            Session6.DataBindings.Add("Enabled", EightSessions, "Checked");
            SessionLabel6.DataBindings.Add("Enabled", EightSessions, "Checked");
            Session7.DataBindings.Add("Enabled", EightSessions, "Checked");
            SessionLabel7.DataBindings.Add("Enabled", EightSessions, "Checked");
            Session8.DataBindings.Add("Enabled", EightSessions, "Checked");
            SessionLabel8.DataBindings.Add("Enabled", EightSessions, "Checked");
            // These check boxes write straight to boolean properties on Globals.Configuration
            // itself, not to a nested object.
            DisplayDeprecated.DataBindings.Add("Checked", Globals.Configuration, "EnableDeprecated");
            RoundAttendance.DataBindings.Add("Checked", Globals.Configuration, "AttendanceRoundDown");
            FeeManualOverride.DataBindings.Add("Checked", Globals.Configuration, "FeeOverride");
            AllowInsuranceAgentRefund.DataBindings.Add("Checked", Globals.Configuration, "AllowInsuranceAgentRefund");
            checkAllowEditFeesInUse.DataBindings.Add("Checked", Globals.Configuration, "AllowEditFeeInUse");
            checkAutoDiary.DataBindings.Add("Checked", Globals.Configuration, "AutoDiaryEnabled");
            checkStudentLocationFilter.DataBindings.Add("Checked", Globals.Configuration, "UseStudentLocationFilter");
            checkUseProviderAddress.DataBindings.Add("Checked", Globals.Configuration, "UseProviderLocalAddress");
            // The template path box and its browse button are enabled only while TemplateMappedDir
            // is checked.
            TemplatesPath.DataBindings.Add("Enabled", TemplateMappedDir, "Checked");
            TemplatesBrowse.DataBindings.Add("Enabled", TemplateMappedDir, "Checked");
            // This Binding is kept in the templatesPathBinding field so other members of the class
            // can refer to it later.
            TemplatesPath.DataBindings.Add(templatesPathBinding = new Binding("Text", Globals.Configuration, "TemplateDir"));
            // The company selector is enabled or disabled by the MultiCompany property, not by a
            // check box.
            comboCompanySelector.DataBindings.Add("Enabled", Globals.Configuration, "MultiCompany");
            // These fields bind to cOMPANYBindingSource, so they show and edit whichever company
            // row is current in it. The country combo below binds to Globals.Configuration.Company
            // instead.
            CompanyCode.DataBindings.Add("Text", cOMPANYBindingSource, "COMPANY_CODE");
            ProviderCode.DataBindings.Add("Text", cOMPANYBindingSource, "PROVIDER_CODE");
            ProviderName.DataBindings.Add("Text", cOMPANYBindingSource, "PROVIDER_NAME");
            comboCompanyCountry.DataBindings.Add("SelectedValue", Globals.Configuration.Company, "CountryNo");
            checkCompanyAvetmiss.DataBindings.Add("Checked", cOMPANYBindingSource, "AVETMISS_ENABLE");
            // Each earned-fee combo receives its key/value list from an enum before its
            // SelectedValue binding is added. This way the value pushed by the binding has an item
            // to match when it first arrives.
            comboEarnedHomestay.BindKvpList(Util.EnumToList<Enums.EarnedFees.Homestay>(false));
            comboEarnedHomestay.DataBindings.Add(new Binding("SelectedValue", Globals.Configuration.EarnedFees, "Homestay"));
            comboEarnedTuition.BindKvpList(Util.EnumToList<Enums.EarnedFees.Tuition>(false));
            comboEarnedTuition.DataBindings.Add(new Binding("SelectedValue", Globals.Configuration.EarnedFees, "Tuition"));
            comboEarnedInsurance.BindKvpList(Util.EnumToList<Enums.EarnedFees.Insurance>(false));
            comboEarnedInsurance.DataBindings.Add(new Binding("SelectedValue", Globals.Configuration.EarnedFees, "Insurance"));
            comboEarnedAirport.BindKvpList(Util.EnumToList<Enums.EarnedFees.Airport>(false));
            comboEarnedAirport.DataBindings.Add(new Binding("SelectedValue", Globals.Configuration.EarnedFees, "Airport"));
            comboEarnedAgent.BindKvpList(Util.EnumToList<Enums.EarnedFees.AgentFee>(false));
            comboEarnedAgent.DataBindings.Add(new Binding("SelectedValue", Globals.Configuration.EarnedFees, "AgentFee"));
            comboEarnedPlacement.BindKvpList(Util.EnumToList<Enums.EarnedFees.HomestayPlacement>(false));
            comboEarnedPlacement.DataBindings.Add(new Binding("SelectedValue", Globals.Configuration.EarnedFees, "HomestayPlacement"));
            comboEarnedOther.BindKvpList(Util.EnumToList<Enums.EarnedFees.Other>(false));
            comboEarnedOther.DataBindings.Add(new Binding("SelectedValue", Globals.Configuration.EarnedFees, "Other"));
            // These six controls bind a property named Value, while the three after them bind
            // Checked.
            checkEarnedAccom.DataBindings.Add("Value", Globals.Configuration.EarnedFees, "EarnPaidHomestay");
            checkEarnedAgent.DataBindings.Add("Value", Globals.Configuration.EarnedFees, "EarnPaidAgent");
            checkEarnedAccomPlacement.DataBindings.Add("Value", Globals.Configuration.EarnedFees, "EarnPaidPlacement");
            checkEarnedOther.DataBindings.Add("Value", Globals.Configuration.EarnedFees, "EarnPaidOther");
            checkEarnedInsurance.DataBindings.Add("Value", Globals.Configuration.EarnedFees, "EarnPaidInsurance");
            checkEarnedAirport.DataBindings.Add("Value", Globals.Configuration.EarnedFees, "EarnPaidAirport");
            checkEarnedWaitToEarn.DataBindings.Add("Checked", Globals.Configuration.EarnedFees, "WaitForStart");
            checkEarnedSeparateExcess.DataBindings.Add("Checked", Globals.Configuration.EarnedFees, "SeparateExcess");
            checkEarnedEarnRemaining.DataBindings.Add("Checked", Globals.Configuration.EarnedFees, "EarnRemainingOnFinish");
            // DisplayMember and ValueMember are set before DataSource, so the holiday option
            // column reads the enum list's keys as cell values and shows its values as text.
            oPTIONNODataGridViewTextBoxColumn.DisplayMember = "Value";
            oPTIONNODataGridViewTextBoxColumn.ValueMember = "Key";
            oPTIONNODataGridViewTextBoxColumn.DataSource = Util.EnumToList<int>(typeof(HolidayOption), false, false);
            // The adapter is disposed once the fill finishes. The filled faculties table stays in
            // the field, where the projection below reads it.
            using (var adapter = new CRSE_TYPETableAdapter().NoTimeout())
            {
                faculties = adapter.GetDataAllWithNull();
            }
            // A faculty whose STATUS is not 0 gets "* " in front of its name. For example,
            // "Business" with STATUS 1 is shown as "* Business". A null CRT_NO becomes
            // DBNull.Value so that grid cells holding DBNull have an item to match. The cast to
            // object gives both branches of the conditional the same type.
            var cbFaculties = faculties.Select((AgentDetail.CRSE_TYPERow faculty) => new {
                CRT_NAME = (faculty.STATUS == 0 ? faculty.CRT_NAME : "* " + faculty.CRT_NAME),
                CRT_NO = (faculty.IsCRT_NONull() ? (object)DBNull.Value : faculty.CRT_NO)
            });
            cRTNODataGridViewTextBoxColumn.DisplayMember = "CRT_NAME";
            cRTNODataGridViewTextBoxColumn.ValueMember = "CRT_NO";
            // ToList is needed because a combo box column's DataSource must be an IList or
            // IListSource, and the lazy Select result is neither. It also runs the projection only
            // once.
            cRTNODataGridViewTextBoxColumn.DataSource = cbFaculties.ToList();
            comboOperatingWeek.BindKvpList(Util.EnumToList<OperatingWeekType>(false));
            comboOperatingWeek.DataBindings.Add(new Binding("SelectedValue", Globals.Configuration, "OperatingWeekType"));
            checkAllowChangesToCanceledEnrol.DataBindings.Add("Checked", Globals.Configuration, "AllowChangesToCanceledEnrollments");
            checkPromptOnNonTuitionCommission.DataBindings.Add("Checked", Globals.Configuration, "PromptOnNonTuitionCommission");
            checkPaymentsInsuranceArrived.DataBindings.Add("Checked", Globals.Configuration, "PaymentsInsuranceArrived");
            checkPaymentsCommissionArrived.DataBindings.Add("Checked", Globals.Configuration, "PaymentsCommissionArrived");
            checkPaymentsCommissionCanceled.DataBindings.Add("Checked", Globals.Configuration, "PaymentsCommissionCanceled");
            checkAutoSplitTuitionOfferInstallments.DataBindings.Add("Checked", Globals.Configuration, "OfferAutoSplitTuitionInstallments");
            // The weeks box edits a configuration property through its Text, and it is enabled
            // only while the auto-split box is checked.
            textAutoSplitOfferTuitionWeeks.DataBindings.Add("Text", Globals.Configuration, "OfferAutoSplitTuitionInstallmentsWeeks");
            textAutoSplitOfferTuitionWeeks.DataBindings.Add("Enabled", checkAutoSplitTuitionOfferInstallments, "Checked");
            // The Allianz settings bind to the Insurance object under Globals.Configuration rather
            // than to the configuration itself.
            AllianzPolicySuffix.DataBindings.Add("Text", Globals.Configuration.Insurance, "AllianzPolicySuffix");
            AllianzShowOption.DataBindings.Add("Checked", Globals.Configuration.Insurance, "ShowAllianz");
            checkLanvaviaProrateTuition.DataBindings.Add("Checked", Globals.Configuration, "LanvaviaProrateTuition");
        }
        /// <summary>
        /// Deletes the single row that DataGrid_CellContextMenuStripNeeded stored in this menu
        /// item's Tag. The handler does nothing when the Tag is null.
        /// </summary>
        private void DataGridDeleteMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow selectedRow = (DataGridViewRow) ((ToolStripMenuItem) sender).Tag;
            if (selectedRow != null)
            {
                DataGridView dataGridView = selectedRow.DataGridView;
                // The grid's uncommitted new row cannot be removed; DataGridView throws
                // InvalidOperationException if you try. Such a row can reach the Tag through the
                // no-selection branch of the menu handler, which is why it is skipped here.
                if (selectedRow.IsNewRow == false) dataGridView.Rows.Remove(selectedRow);
            }
        }
        /// <summary>
        /// Uses the grid stored in the Tag by the menu handler and passes the delete on to its
        /// RemoveSelectedRows method.
        /// </summary>
        private void DataGridDeleteMultipleMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView) ((ToolStripMenuItem) sender).Tag;
            if (dgv != null) dgv.RemoveSelectedRows();
        }
        /// <summary>
        /// Chooses which context menu a right-click on a grid cell or row header shows, and records
        /// the menu's target in the matching item's Tag for the click handlers. With no cells
        /// selected, or exactly one selected cell that is not in the new row, the single-row menu
        /// targets the clicked row. With several cells selected, the multiple-row menu appears only
        /// if the clicked cell or row header is itself selected.
        /// </summary>
        private void DataGrid_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // A negative row index means the click was on a column header, so no menu is chosen
            // and the event keeps the menu it came with.
            if (e.RowIndex < 0) return;
            // No menu is chosen while a cell is being edited, so a right-click inside an editor is
            // left to that editor.
            if (((DataGridView)sender).EditingControl == null)
            {
                if (((DataGridView)sender).SelectedCells.Count == 0)
                {
                    DataGridDeleteMenuItem.Tag = ((DataGridView)sender).Rows[e.RowIndex];
                    e.ContextMenuStrip = dataGridSingleSelectionContextMenu;
                }
                else if (((DataGridView)sender).SelectedCells.Count > 1 && !((DataGridView)sender).SelectedCells[0].OwningRow.IsNewRow)
                {
                    // A column index of -1 means the click landed on the row header, so the row's
                    // Selected state decides. For example, with rows 2 and 3 selected, a
                    // right-click on row header 3 gives the multiple menu, while one on row header
                    // 5 gives the single menu for row 5.
                    if (e.ColumnIndex == -1)
                    {
                        if (((DataGridView)sender).Rows[e.RowIndex].Selected)
                        {
                            DataGridDeleteMultipleMenuItem.Tag = sender;
                            e.ContextMenuStrip = dataGridMultipleSelectionContextMenu;
                        }
                        else
                        {
                            DataGridDeleteMenuItem.Tag = ((DataGridView)sender).Rows[e.RowIndex];
                            e.ContextMenuStrip = dataGridSingleSelectionContextMenu;
                        }
                    }
                    else
                    {
                        // When the click is on a cell, that cell's own Selected state decides, so
                        // right-clicking outside the current selection targets only the clicked
                        // row.
                        if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                        {
                            DataGridDeleteMultipleMenuItem.Tag = sender;
                            e.ContextMenuStrip = dataGridMultipleSelectionContextMenu;
                        }
                        else
                        {
                            DataGridDeleteMenuItem.Tag = ((DataGridView)sender).Rows[e.RowIndex];
                            e.ContextMenuStrip = dataGridSingleSelectionContextMenu;
                        }
                    }
                }
                else if (((DataGridView)sender).SelectedCells.Count == 1
                         && !((DataGridView)sender).SelectedCells[0].OwningRow.IsNewRow)
                {
                    // The Tag gets the clicked row, not the row of the one selected cell, so the
                    // row deleted is the one under the pointer.
                    DataGridDeleteMenuItem.Tag = ((DataGridView)sender).Rows[e.RowIndex];
                    e.ContextMenuStrip = dataGridSingleSelectionContextMenu;
                }
            }
        }
    }
}
