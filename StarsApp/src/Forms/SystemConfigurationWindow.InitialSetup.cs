/*
 * Prepares the system configuration window. It attaches DataSet row event handlers and can detach
 * them again. It removes tree nodes whose string tag names a feature switched off in
 * Globals.Configuration, and it loads initial control values from that configuration. It also
 * connects a tax rate popup whose OK button writes into the TAX_RATE table, sends every grid's
 * data errors to one handler, and filters the lookup binding sources. The handler delegates are
 * kept in fields so that UnhandleSystemConfigurationEvents can detach the same instances that
 * HandleSystemConfigurationEvents attached.
 */
using System;
using System.Windows.Forms;

using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;


using SelnoVel.Stars.Forms.Popups;

namespace SelnoVel.Stars.Forms
{

    internal partial class SystemConfigurationWindow : Form
    {
        /// <summary>
        /// Each delegate is stored in a field before it is attached, so the unhandle method can
        /// remove that exact instance. Calling this twice without unhandling in between attaches
        /// every handler twice. The result group and survey group handlers are hooked to
        /// RowChanged, which a DataTable raises for every kind of row change, so they receive edits
        /// as well as additions.
        /// </summary>
        private void HandleSystemConfigurationEvents()
        {
            RegionDeletedHandler = (SelnoVel.Stars.DataSets.SystemConfiguration.REGIONRowChangeEventHandler)REGION_REGIONRowDeleted;
            systemConfiguration.REGION.REGIONRowDeleted += RegionDeletedHandler;

            ResultGroupAddedHandler = (SelnoVel.Stars.DataSets.SystemConfiguration.RESULT_GROUPRowChangeEventHandler)RESULT_GROUPRowAdded;
            systemConfiguration.RESULT_GROUP.RESULT_GROUPRowChanged += ResultGroupAddedHandler;

            SurveyGroupAddedHandler = (SelnoVel.Stars.DataSets.SystemConfiguration.SURVEY_GROUPRowChangeEventHandler)SURVEY_GROUPRowAdded;
            systemConfiguration.SURVEY_GROUP.SURVEY_GROUPRowChanged += SurveyGroupAddedHandler;
        }

        /// <summary>
        /// Works only after HandleSystemConfigurationEvents has filled the three delegate fields.
        /// Removal matches on the stored instances.
        /// </summary>
        private void UnhandleSystemConfigurationEvents()
        {
            systemConfiguration.REGION.REGIONRowDeleted -= RegionDeletedHandler;
            systemConfiguration.RESULT_GROUP.RESULT_GROUPRowChanged -= ResultGroupAddedHandler;
            systemConfiguration.SURVEY_GROUP.SURVEY_GROUPRowChanged -= SurveyGroupAddedHandler;
        }

        private void HideUnwantedNodes()
        {
            if (treeView1.Nodes.Count == 0)
                return;

            // The next sibling is read before the current node is processed because the call may
            // remove the current node. This keeps the walk going along the original sibling chain.
            TreeNode nd1 = treeView1.Nodes[0];
            TreeNode nd2 = nd1.NextNode;
            HideUnwantedNodes(nd1);

            while (nd2 != null)
            {
                nd1 = nd2;
                nd2 = nd1.NextNode;
                HideUnwantedNodes(nd1);
            }
        }

        /// <summary>
        /// This is recursive. A node whose string tag matches a feature that is turned off is
        /// removed together with its whole subtree, so its children are never visited. For example,
        /// a node tagged "Language" is removed when Globals.Configuration.Language is false. When
        /// that setting is true, the node is kept and its children are checked. Nodes with other
        /// tags or non-string tags are always kept.
        /// </summary>
        private void HideUnwantedNodes(TreeNode node)
        {
            if (node.Tag is string && (string)node.Tag == "Academic" && !Globals.Configuration.Academic)
            {
                node.Remove();
                return;
            }

            if (node.Tag is string && (string)node.Tag == "Language" && !Globals.Configuration.Language)
            {
                node.Remove();
                return;
            }

            if (node.Tag is string && (string)node.Tag == "MultiLocation" && !Globals.Configuration.MultiLocation)
            {
                node.Remove();
                return;
            }

            if (node.Tag is string && (string)node.Tag == "MultiCompany" && !Globals.Configuration.MultiCompany)
            {
                node.Remove();
                return;
            }

            if (node.Nodes.Count == 0)
                return;

            // The same read-ahead of NextNode as at the top level lets removed children be skipped
            // safely.
            TreeNode nd1 = node.Nodes[0];
            TreeNode nd2 = nd1.NextNode;
            HideUnwantedNodes(nd1);

            while (nd2 != null)
            {
                nd1 = nd2;
                nd2 = nd1.NextNode;
                HideUnwantedNodes(nd1);
            }
        }

        private void EightSessions_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change, including when the box becomes unchecked, so the global value
            // follows the control state.
            Globals.Configuration.ClassSessions.EightSessions = EightSessions.Checked;
        }

        private void DoInitialDisplay()
        {
            // template folder setting
            if (Globals.Configuration.TemplateDir == "")
                TemplateAppDir.Checked = true;
            else
                TemplateMappedDir.Checked = true;

            // Refreshes the path box from its data bindings.
            TemplatesPath.DataBindings.ReadAllValues();

            // Each format editor is loaded with the stored format text for one kind of offer item.
            userFormatEditorCourse.Text = Globals.Configuration.OfferItemFormats.Course;
            userFormatEditorAccom.Text = Globals.Configuration.OfferItemFormats.Accommodation;
            userFormatEditorAccomArr.Text = Globals.Configuration.OfferItemFormats.AccommodationArrangement;
            userFormatEditorInsurance.Text = Globals.Configuration.OfferItemFormats.Insurance;
            userFormatEditorOther.Text = Globals.Configuration.OfferItemFormats.Other;
            userFormatEditorAirport.Text = Globals.Configuration.OfferItemFormats.AirportTransfer;
            userFormatEditorModule.Text = Globals.Configuration.OfferItemFormats.ModuleCourse;
        }

        private void InitializePopups()
        {
            TaxRatePopup = new Popup(TaxRatePopupContent);
            // The OK handler is subscribed once here. Calling this method again would add a second
            // subscription.
            TaxRatePopupContent.OKClicked += TaxRatePopupContent_OKClicked;
        }

        private void TaxRatePopupContent_OKClicked(object sender, EventArgs e)
        {
            bool isNewRow = false;

            // A null selected row means the popup is creating a tax rate. The new row is assigned
            // to the field, so it stays selected after the handler returns.
            if (selectedTaxRateRow == null)
            {
                selectedTaxRateRow = systemConfiguration.TAX_RATE.NewTAX_RATERow();
                isNewRow = true;
            }

            selectedTaxRateRow.CODE = TaxRatePopupContent.TaxCode;

            // A missing location is stored as a database null rather than as a number.
            if (TaxRatePopupContent.LocationNo != null)
                selectedTaxRateRow.LOCATION_NO = (int)TaxRatePopupContent.LocationNo;
            else
                selectedTaxRateRow.SetLOCATION_NONull();

            selectedTaxRateRow.VALID_FROM = TaxRatePopupContent.FromDate;

            // A missing end date is stored as null, which leaves the rate open-ended.
            if (TaxRatePopupContent.ToDate != null)
                selectedTaxRateRow.VALID_TO = (DateTime)TaxRatePopupContent.ToDate;
            else
                selectedTaxRateRow.SetVALID_TONull();


            // One rate column is filled and the other is nulled, so a row never holds both. If the
            // type is neither Percent nor Amount, both columns keep their previous values.
            if (TaxRatePopupContent.TaxRateType == SelnoVel.Stars.Forms.Popups.RateType.Percent)
            {
                selectedTaxRateRow.RATE_PERCENT = TaxRatePopupContent.TaxRate;
                selectedTaxRateRow.SetRATE_AMOUNTNull();
            }
            else if (TaxRatePopupContent.TaxRateType == SelnoVel.Stars.Forms.Popups.RateType.Amount)
            {
                selectedTaxRateRow.RATE_AMOUNT = TaxRatePopupContent.TaxRate;
                selectedTaxRateRow.SetRATE_PERCENTNull();
            }

            // The new row is added only after all its fields are set, so it enters the table
            // complete. Existing rows were edited in place and need no add.
            if (isNewRow)
                systemConfiguration.TAX_RATE.AddTAX_RATERow(selectedTaxRateRow);
        }

        private void SetEightSessionsState()
        {
            // Exactly one of the two radio buttons ends up checked.
            if (Globals.Configuration.ClassSessions.EightSessions == true)
                EightSessions.Checked = true;
            else
                FourSessions.Checked = true;
        }

        private void DisableConfigAutoUpdate()
        {
            Globals.Configuration.DisableAutoUpdate = true;
        }

        private void HandleDataErrors()
        {
            // Every listed grid shares one handler, so each data error follows the same
            // warning-and-log path.
            LanguageResultTypesData.DataError += DataGrid_DataError;
            AgentCategoriesData.DataError += DataGrid_DataError;
            BankAccountsData.DataError += DataGrid_DataError;
            FeeCategoriesData.DataError += DataGrid_DataError;
            RegionsData.DataError += DataGrid_DataError;
            AttendanceWarningLevelsData.DataError += DataGrid_DataError;
            CountriesData.DataError += DataGrid_DataError;
            LanguagesData.DataError += DataGrid_DataError;
            HomestayProviderCategoriesData.DataError += DataGrid_DataError;
            BedCategoriesData.DataError += DataGrid_DataError;
            StudentVisaTypesData.DataError += DataGrid_DataError;
            DiaryAgentData.DataError += DataGrid_DataError;
            DiaryProviderData.DataError += DataGrid_DataError;
            DiaryStudentData.DataError += DataGrid_DataError;
            LocationsData.DataError += DataGrid_DataError;
            TaxRatesData.DataError += DataGrid_DataError;
            ResultTypeFieldsDataGridView.DataError += DataGrid_DataError;
            ResultGroupDataGridView.DataError += DataGrid_DataError;
            ResultCodesDataGridView.DataError += DataGrid_DataError;
            HolidaysData.DataError += DataGrid_DataError;
            SurveyCodesDataGridView.DataError += DataGrid_DataError;
            SurveyFieldsDataGridView.DataError += DataGrid_DataError;
            SurveyGroupDataGridView.DataError += DataGrid_DataError;
            SurveyTypesDataGridView.DataError += DataGrid_DataError;
            MarketingManagersData.DataError += DataGrid_DataError;
        }

        private void DataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The message box is modal, so the log entry is written only after the user dismisses
            // it.
            MessageBox.Show(this,
                "The settings grid got a bit confused displaying that data! 📊\n\n" +
                "Try closing and reopening this window. If it keeps happening, " +
                "some data might need cleaning up.",
                "Grid Got Tangled!",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            // The cast holds because this handler is attached only to DataGridView controls.
            ErrorLog.DumpDataError(e, (DataGridView)sender, "System Configuration Window");
        }

        private void SetFilters()
        {
            // Several binding sources read one shared lookup table, and each filter narrows it to
            // a single lookup type. For example, the agent category grid gets the expression
            // "LOOKUP_TYPE_NO = 10".
            AgentCategoryBindingSource.Filter = "LOOKUP_TYPE_NO = " + 10.ToString();
            ProviderCategoryBindingSource.Filter = "LOOKUP_TYPE_NO = " + 12.ToString();
            BedCategoryBindingSource.Filter = "LOOKUP_TYPE_NO = " + 13.ToString();
            StudentVisaTypeBindingSource.Filter = "LOOKUP_TYPE_NO = " + 30.ToString();
            DiaryAgentBindingSource.Filter = "LOOKUP_TYPE_NO = " + 1.ToString();
            DiaryProviderBindingSource.Filter = "LOOKUP_TYPE_NO = " + 2.ToString();
            DiaryStudentBindingSource.Filter = "LOOKUP_TYPE_NO = " + 3.ToString();
            // Tax rates and holidays that carry a DELETE_DATE are hidden from their grids but
            // remain in the table.
            tAXRATEBindingSource.Filter = "DELETE_DATE IS NULL";
            hOLIDAYBindingSource.Filter = "DELETE_DATE IS NULL";
        }
    }
}
