/*
 * Validates and saves the system configuration window when it closes, and also holds its
 * navigation, grid-default, template-folder and tax-rate formatting handlers. On OK, the closing
 * handler checks the marketing manager rows and the drawdown settings, then decides whether the
 * active drawdown rule set has changed. If it has, it asks for an effective date, copies editor
 * values into Globals.Configuration and writes the configuration and drawdown tables to the
 * database. On Cancel it rolls back pending changes. The window-level visibleGroup field tracks
 * the one panel on display, and every place that switches panels shows the new one and hides the
 * old one.
 */
#region Using Directives

using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;
using SelnoVel.Stars.Azure;
using SelnoVel.Stars.Azure.Storage;
using SelnoVel.Stars.Forms.Dialogs;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.StarsDB;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using DateTimePicker = System.Windows.Forms.DateTimePicker;
using DrawdownEnum = SelnoVel.Stars.StarsDB.Enums.DrawdownEnableFor;
using Label = System.Windows.Forms.Label;
using System.Data.SqlTypes;
using System.Windows.Controls;
using System.Windows.Documents;
using static System.Xml.XmlNodeType;
using SelnoVel.Stars.Synchronization.Quickbooks;
using DataTable = System.Data.DataTable;

#endregion

namespace SelnoVel.Stars.Forms

{
	internal partial class SystemConfigurationWindow : Form
	{
		/// <summary>
		/// Any validation failure or database error sets e.Cancel and returns early, so
		/// EnableConfigAutoUpdate is reached only when the close goes ahead or no save was
		/// attempted.
		/// </summary>
		private void SystemConfiguration_FormClosing(object sender, FormClosingEventArgs e)
		{
			switch (DialogResult)
			{
				case DialogResult.OK:
					// Any row error on the marketing manager table blocks the save, and the
					// message treats it as a duplicate name.
					if (systemConfiguration.MARKETING_MANAGER.HasErrors)
					{
						MessageBox.Show(this, "Marketing manager names must be unique.", "System Configuration",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						if (visibleGroup != MarketingManagersGroup)
						{
							visibleGroup.Visible = false;
							MarketingManagersGroup.Visible = true;
							visibleGroup = MarketingManagersGroup;
						}

						// Walks the grid rows until it finds the first one whose bound data row
						// has errors, then scrolls to it and selects only that row.
						var i = 0;
						while (i < MarketingManagersData.Rows.Count && !((SystemConfiguration.MARKETING_MANAGERRow)((DataRowView)MarketingManagersData.Rows[i].DataBoundItem).Row).HasErrors)
						{
							i++;
						}
						MarketingManagersData.CenterRow(i);
						MarketingManagersData.ClearSelection();
						MarketingManagersData.Rows[i].Selected = true;
						// Cancelling the close keeps the window open with the faulty row in view
						// so the user can correct it.
						e.Cancel = true;
						return;
					}

					var drawdownsMethod = (DrawdownEnum)comboDrawdownsUseFor.SelectedValue;
					// Takes the first row of the active rule set result only when that row exists
					// and its DRAWDOWN_RULE_SET column is not null; otherwise it treats the system
					// as having no active set.
					var oldRuleSet = drawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SET.Any() && !drawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SET[0].IsDRAWDOWN_RULE_SETNull() ? drawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SET[0] : null;
					// Decides whether a new effective-dated drawdown entry is needed. For example,
					// with no method and no stored set the result is false. If stored set 5 is
					// still selected with the same enrol type, only visa or rule edits count as a
					// change. Selecting set 7 instead gives true.
					bool changedRuleSet;
					if (drawdownsMethod == DrawdownEnableFor.None && oldRuleSet == null)
					{
						changedRuleSet = false;
					}
					else if (oldRuleSet != null && SelectedDrawdownRulesSet != null && SelectedDrawdownRulesSet.DRAWDOWN_RULE_SET_ID == drawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SET[0].DRAWDOWN_RULE_SET ||
							(oldRuleSet == null && SelectedDrawdownRulesSet == null))
					{
						// Could still have changed while not applying since last save
						if (oldRuleSet != null && (int)drawdownsMethod == oldRuleSet.EFFECTIVE_ENROL_TYPE || oldRuleSet == null && drawdownsMethod == DrawdownEnableFor.None)
						{
							// Under the same set and enrol type, a difference between the ticked
							// visa types and the stored visa rows still counts as a change.
							if (drawdownsMethod == DrawdownEnableFor.ByVisa && IsDrawdownVisaChanged())
							{
								changedRuleSet = true;
							}
							else
							{
								// Rule edits count only for a user-customizable set. A rule row
								// counts if it is Added, Modified or Deleted and belongs to the
								// selected set. A deleted row has no current parent, so its set is
								// looked up through the Original version of its relation to
								// DRAWDOWN_RULE_SET.
								changedRuleSet = drawdownsMethod != DrawdownEnableFor.None && SelectedDrawdownRulesSet != null && SelectedDrawdownRulesSet.USER_CUSTOMIZABLE &&
												 drawdownsSetup.DRAWDOWN_RULE
													.Where(x => (x.RowState == DataRowState.Deleted
														? x.GetParentRow(drawdownsSetup.DRAWDOWN_RULE.ParentRelations.Cast<DataRelation>().First(rel => rel.ParentTable == drawdownsSetup.DRAWDOWN_RULE_SET), DataRowVersion.Original)
														: x.DRAWDOWN_RULE_SETRow) == SelectedDrawdownRulesSet)
													.Any(r => r.RowState != DataRowState.Unchanged);
							}
						}
						else
						{
							// The same set is selected, but the drawdown method no longer matches
							// the stored EFFECTIVE_ENROL_TYPE.
							changedRuleSet = true;
						}
					}
					else
					{
						// Either a different set is selected, or only one of the stored set and
						// the selected set exists.
						changedRuleSet = true;
					}

					// These defaults are read only when changedRuleSet is true, and in that case
					// the dialog below replaces them.
					var effectiveType = DrawdownEffectiveDateType.Accepted;
					var effectiveDate = DateTime.Today;
					// Enabling drawdowns for any method requires a chosen rule set. The check
					// reopens the drawdowns panel and keeps the window open.
					if (drawdownsMethod != DrawdownEnableFor.None && SelectedDrawdownRulesSet == null)
					{
						MessageBox.Show(this, "You have enabled drawdowns but no rules set is selected.", "System Configuration",
											MessageBoxButtons.OK, MessageBoxIcon.Error);
						if (visibleGroup != DrawdownsGroup)
						{
							visibleGroup.Visible = false;
							DrawdownsGroup.Visible = true;
							visibleGroup = DrawdownsGroup;
						}

						e.Cancel = true;
						return;
					}
					// The visa method needs at least one ticked visa type, because those ticks
					// become the visa rows linked to the new entry.
					if (drawdownsMethod == DrawdownEnableFor.ByVisa &&
						!drawdownsVisaComboBoxList.Any(x => x.Selected))
					{
						MessageBox.Show(this, "You have enabled drawdowns by visa type but no visa types are selected.", "System Configuration",
											MessageBoxButtons.OK, MessageBoxIcon.Error);
						if (visibleGroup != DrawdownsGroup)
						{
							visibleGroup.Visible = false;
							DrawdownsGroup.Visible = true;
							visibleGroup = DrawdownsGroup;
						}

						e.Cancel = true;
						return;
					}

					if (changedRuleSet)
					{
						// Cancelling the effective-date dialog cancels the whole close, so nothing
						// has been saved at that point.
						using (var d = new DrawdownRuleEffectiveDateDialog())
						{
							if (d.ShowDialog(this) == DialogResult.Cancel)
							{
								e.Cancel = true;
								return;
							}

							effectiveType = d.DrawdownEffectiveDateType;
							effectiveDate = d.DrawdownEffectiveDate;
						}
					}

					// Ends any edit still pending on the company binding so that the edit is
					// included in the save.
					cOMPANYBindingSource.EndEdit();
					SaveDrawdownsRules();
					SaveExtraData();

					// The offer item format texts are copied into the configuration before
					// AcceptChanges below, so they are saved with it.
					Globals.Configuration.OfferItemFormats.Course = userFormatEditorCourse.Text;
					Globals.Configuration.OfferItemFormats.Accommodation = userFormatEditorAccom.Text;
					Globals.Configuration.OfferItemFormats.AccommodationArrangement = userFormatEditorAccomArr.Text;
                    Globals.Configuration.OfferItemFormats.Insurance = userFormatEditorInsurance.Text;
					Globals.Configuration.OfferItemFormats.Other = userFormatEditorOther.Text;
                    Globals.Configuration.OfferItemFormats.AirportTransfer = userFormatEditorAirport.Text;
                    Globals.Configuration.OfferItemFormats.ModuleCourse = userFormatEditorModule.Text;
					
					SaveRequiredFieldsValues();

					// Only newly added holiday rows are stamped with the current user and a UTC
					// creation time. Existing rows keep their values.
					foreach (var h in Globals.Configuration.DataTables.HOLIDAY.Where(h => h.RowState == DataRowState.Added))
					{
						h.USER_NO = Globals.CurrentUser.UserNo;
						h.CREATE_DATE = DateTime.UtcNow;
					}

					// The template folder is stored only when Azure is not used. The
					// application-folder option stores an empty string, and the mapped option
					// stores the typed path only while its binding is active.
					if (!Properties.Settings.Default.UsingAzure)
					{
						if (TemplateAppDir.Checked)	Globals.Configuration.TemplateDir = "";
						else if (TemplateMappedDir.Checked && templatesPathBinding.IsBinding) Globals.Configuration.TemplateDir = TemplatesPath.Text;
					}

					using (new WaitCursorWrapper())
					{
						try
						{
							// Any exception from this point on is handled by the catch blocks
							// below, which reload the configuration from scratch.
							Globals.Configuration.AcceptChanges();

							// Rule sets are updated before rules so that new rules can refer to
							// their parent sets. Added rules that still have no parent set are
							// deleted first. Deleting an Added row removes it from the table, so
							// ToList takes a copy before the loop changes the table.
							using (var ta = ExtendedTableAdapter.NoTimeout(new DataSets.DrawdownsSetupTableAdapters.DRAWDOWN_RULE_SETTableAdapter()))
								ta.Update(drawdownsSetup);
							foreach (var rule in drawdownsSetup.DRAWDOWN_RULE.Where(x => x.RowState == DataRowState.Added && x.DRAWDOWN_RULE_SETRow == null).ToList())
								rule.Delete();
							using (var ta = ExtendedTableAdapter.NoTimeout(new DataSets.DrawdownsSetupTableAdapters.DRAWDOWN_RULETableAdapter()))
								ta.Update(drawdownsSetup);

							if (changedRuleSet)
							{
								// No set number is stored when drawdowns are off or no set is
								// chosen.
								int? dSetNo = SelectedDrawdownRulesSet == null || drawdownsMethod == DrawdownEnableFor.None ? (int?)null : SelectedDrawdownRulesSet.DRAWDOWN_RULE_SET_ID;
								using (var ta = ExtendedTableAdapter.NoTimeout(new DataSets.DrawdownsSetupTableAdapters.QueriesTableAdapter()))
								{
									// The insert returns the new entry's id, and each ticked visa
									// type is then linked to that id.
									var newEntryId = (int)ta.P_INSERT_DRAWDOWN_EFFECTIVE(dSetNo, (int)effectiveType, effectiveDate, (int)drawdownsMethod);
									if (drawdownsMethod == DrawdownEnableFor.ByVisa)
									{
										foreach (var v in drawdownsVisaComboBoxList.Where(x => x.Selected))
											ta.P_INSERT_DRAWDOWN_EFF_RS_VISA(newEntryId, v.Item.LOOKUP_CODE_NO);
									}
								}
							}
						}
						catch (DBConcurrencyException)
						{
							// Reloads the configuration and keeps the window open so the user can
							// check the changes and save again.
							MessageBox.Show(this,
								"A concurrency error has occurred. This usually happens when more than one user simultaneously attempts to affect the same data.\nPlease verify your changes, then click Save and Close again.",
								"Database Error",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
							Globals.Configuration.LoadConfig(true);
							e.Cancel = true;
							return;
						}
						catch (SqlException ex)
						{
							// For this error code, the message text chooses the dialog. A
							// reference-constraint delete mentioning SURVEY gets the history
							// message. A reference-constraint delete without SURVEY shows nothing.
							// Any other error gets the general validation message. In every case
							// the error is logged, the configuration is reloaded and the close is
							// cancelled.
							if (ex.ErrorCode == -2146232060)
							{
								if (!ex.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
									MessageBox.Show(this, "Something doesn't seem quite right. Please double-check what you were doing. For example, a date range may have been entered backwards or you tried to delete something assigned to a student or agent.\n\nIf you still can't find the problem, please contact Stars Support.",
								"Validation Error",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
								else if (ex.Message.Contains("SURVEY"))
									MessageBox.Show(this, "Ohhhhh sorry it looks like you are trying to delete something that has records saved in other areas of Stars. \nInstead of deleting you will need to create a new one so you can keep the history of the old one used",
						   "Additional Info Validation Error",
						   MessageBoxButtons.OK, MessageBoxIcon.Error);
								ErrorLog.DumpException(ex, "System Configuration Window, Accept Changes, Validation error");
								Globals.Configuration.LoadConfig(true);
								e.Cancel = true;
								return;
							}
							// Other SQL errors are logged, the configuration is reloaded and the
							// close is cancelled.
							MessageBox.Show(this, @"Something doesn't seem quite right. Please try again. If this message persists, please contact Stars Support.",
								"Error",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							ErrorLog.DumpException(ex, "System Configuration Window, Accept Changes, Database error");
							Globals.Configuration.LoadConfig(true);
							e.Cancel = true;
							return;
						}
						catch (Exception ex)
						{
							// Unlike the handlers above, this one does not set e.Cancel, so the
							// window still closes after the configuration is reloaded.
							MessageBox.Show(this, "Oops! Couldn't save those settings - something got in the way! 🚧\n\nWe've rolled back to the previous settings. Try making your changes again.",
								"Save Didn't Stick!",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
							ErrorLog.DumpException(ex, "System Configuration Window, Accept Changes");
							Globals.Configuration.LoadConfig(true);
						}
					}
					break;
				case DialogResult.Cancel:
					using (new WaitCursorWrapper())
					{
						// On Cancel, every pending configuration edit is rolled back before the
						// window closes.
						Globals.Configuration.RejectChanges();
					}
					break;
			}
			EnableConfigAutoUpdate();
		}

		/// <summary>
		/// Uploaded blobs that no template row references are deleted from storage behind a
		/// progress dialog. Template rows that point at removed blob ids have those ids cleared,
		/// and the change is then accepted.
		/// </summary>
		private void RemoveOrphanedTemplates(List<Guid> uploadedTemplates, List<Guid> removedTemplates)
		{
			var orphanedTemplates = uploadedTemplates.Where(tId => !Globals.Configuration.DataTables.TEMPLATES.Any(t => !t.IsAZURE_BLOB_IDNull() && t.AZURE_BLOB_ID == tId)).ToList();
			if (orphanedTemplates.Any())
			{
				using (var d = new LongRunningOperationDialog("Uploading templates...", () =>
				{
					foreach (var id in orphanedTemplates)
					{
						Templates.Instance.Delete(id);
					}
				}))
					d.ShowDialog(this);
			}

			var updatedTemplates = Globals.Configuration.DataTables.TEMPLATES
				.Where(t => !t.IsAZURE_BLOB_IDNull() && removedTemplates.Contains(t.AZURE_BLOB_ID)).ToList();

			if (updatedTemplates.Any())
			{
				foreach (var ut in updatedTemplates)
					ut.SetAZURE_BLOB_IDNull();
				Globals.Configuration.AcceptChanges();
			}
		}

		/// <summary>
		/// Deletes each removed template blob from storage behind a progress dialog, and does
		/// nothing for an empty list.
		/// </summary>
		private void RemoveOldTemplates(List<Guid> removedTemplates)
		{
			if (removedTemplates.Any())
			{
				using (var d = new LongRunningOperationDialog("Uploading templates...", () =>
				{
					foreach (var id in removedTemplates)
					{
						Templates.Instance.Delete(id);
					}
				}))
					d.ShowDialog(this);
			}
		}

		/// <summary>
		/// XOR flags a visa type whose ticked state differs from whether a stored effective visa
		/// row exists for it. For example, ticked but not stored counts as a change, and stored but
		/// unticked also counts.
		/// </summary>
		private bool IsDrawdownVisaChanged()
		{
			return drawdownsVisaComboBoxList.Any(x => x.Selected ^ drawdownsSetup.DRAWDOWN_EFFECTIVE_RS_VISA.Any(r => x.Item.LOOKUP_CODE_NO == r.TYPE_NO));
		}

		/// <summary>
		/// Restores configuration auto-update after the window has finished closing.
		/// </summary>
		private void EnableConfigAutoUpdate()
		{
			Globals.Configuration.DisableAutoUpdate = false;
		}

		/// <summary>
		/// Maps the tree node name to its panel. Unknown names return before any visibility
		/// changes, and reselecting the current panel changes nothing.
		/// </summary>
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			var oldGroup = visibleGroup;
			switch (e.Node.Name)
			{
				case "LanguageLevels":
					visibleGroup = LevelsGroup;
					break;
				case "LanguageClassSessions":
					visibleGroup = ClassSessionsGroup;
					break;
				case "LanguageResultTypes":
					visibleGroup = LanguageResultTypesGroup;
					break;
				case "LanguageResultGroups":
					visibleGroup = LanguageResultGroupsGroup;
					break;
				case "SurveyTypes":
					visibleGroup = SurveyTypesGroup;
					break;
				case "SurveyGroups":
					visibleGroup = SurveyGroupsGroup;
					break;
				case "AgentCategories":
					visibleGroup = AgentCategoriesGroup;
					break;
				case "BankAccounts":
					visibleGroup = BankAccountsGroup;
					break;
				case "FeeCategories":
					visibleGroup = FeeCategoriesGroup;
					break;
				case "TaxRates":
					visibleGroup = TaxRatesGroup;
					break;
				case "Countries":
					visibleGroup = CountriesGroup;
					break;
				case "Languages":
					visibleGroup = LanguagesGroup;
					break;
				case "Regions":
					visibleGroup = RegionsGroup;
					break;
				case "AttendanceWarningLevels":
					visibleGroup = AttendanceWarningLevelsGroup;
					break;
				case "HomestayProviderCategories":
					visibleGroup = HomestayProviderCategoriesGroup;
					break;
				case "HomestayBedCategories":
					visibleGroup = BedCategoriesGroup;
					break;
				case "StudentVisaTypes":
					visibleGroup = StudentVisaTypesGroup;
					break;
				case "DiaryAgent":
					visibleGroup = DiaryAgentGroup;
					break;
				case "DiaryProvider":
					visibleGroup = DiaryProviderGroup;
					break;
				case "DiaryStudent":
					visibleGroup = DiaryStudentGroup;
					break;
				case "CustomAgent":
					visibleGroup = CustomAgentGroup;
					break;
				case "CustomProvider":
					visibleGroup = CustomProviderGroup;
					break;
				case "CustomEnrol":
					visibleGroup = CustomEnrolGroup;
					break;
				case "CustomStudent":
					visibleGroup = CustomStudentGroup;
					break;
				case "CustomTourGroupStudent":
					visibleGroup = CustomTourGroupStudentGroup;
					break;
				case "CustomClass":
					visibleGroup = CustomClassGroup;
					break;
				case "General":
					visibleGroup = GeneralGroup;
					break;
				case "WordGeneral":
					visibleGroup = WordGeneralGroup;
					break;
				case "Company":
					visibleGroup = CompanyDetailsGroup;
					break;
				case "Locations":
					visibleGroup = LocationsGroup;
					break;
				case "EarnedFees":
					visibleGroup = EarnedFeesGroup;
					break;
				case "ItemNames":
					visibleGroup = ItemNamesGroup;
					break;
				case "Holidays":
					visibleGroup = HolidaysGroup;
					break;
				case "ABAFileInfo":
					visibleGroup = ABAFileGroup;
					break;
				case "FinancialPayments":
					visibleGroup = FinancialPaymentsGroup;
					break;
				case "AgentMarketingManagers":
					visibleGroup = MarketingManagersGroup;
					break;
				case "StudentRequiredFields":
					visibleGroup = StudentRequiredFieldsGroup;
					break;
				case "FinancialDrawdowns":
					visibleGroup = DrawdownsGroup;
					break;
				case "InsuranceAllianz":
					visibleGroup = AllianzGroup;
					break;
				case "WebGeneral":
					visibleGroup = WebGeneralGroup;
					break;
				case "WebBookingSystem":
					visibleGroup = WebBookingSystemGroup;
					break;
				case "FinancialInstallments":
					visibleGroup = FinancialInstallmentsGroup;
					break;
				case "WebEnrollmentForm":
					visibleGroup = WebEnrollmentFormGroup;
					break;
				case "Lanvavia":
					visibleGroup = LanvaviaGroup;
					break;
				default:
					return;
			}
			if (visibleGroup == oldGroup) return;
			// The new panel is shown before the old one is hidden.
			visibleGroup.Visible = true;
			oldGroup.Visible = false;
		}

		/// <summary>
		/// Fills grid-specific defaults into a new row: a fixed lookup type number and a creation
		/// time, a zero status, or a trust flag with the company number. A row index of -1 is
		/// ignored. Grids not listed here get no defaults.
		/// </summary>
		private void DataGrid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			if (e.Row.Index == -1) return;
			var dg = ((DataGridView)sender);
			switch (dg.Name)
			{
				case "LevelsData":
					e.Row.Cells["sTATUSDataGridViewTextBoxColumn"].Value = 0;
					break;
				case "AgentCategoriesData":
					e.Row.Cells["lOOKUPTYPENODataGridViewTextBoxColumn2"].Value = 10;
					e.Row.Cells["cREATEDATEDataGridViewTextBoxColumn2"].Value = DateTime.Now;
					break;
				case "BankAccountsData":
					e.Row.Cells["tRUSTDataGridViewTextBoxColumn"].Value = 0;
					e.Row.Cells["cOMPANYNODataGridViewTextBoxColumn"].Value = Globals.Configuration.GetCompanyNo();
					break;
				case "HomestayProviderCategoriesData":
					e.Row.Cells["lOOKUPTYPENODataGridViewTextBoxColumn4"].Value = 12;
					e.Row.Cells["cREATEDATEDataGridViewTextBoxColumn4"].Value = DateTime.Now;
					break;
				case "BedCategoriesData":
					e.Row.Cells["lOOKUPTYPENODataGridViewTextBoxColumn5"].Value = 13;
					e.Row.Cells["cREATEDATEDataGridViewTextBoxColumn5"].Value = DateTime.Now;
					break;
				case "StudentVisaTypesData":
					e.Row.Cells["lOOKUPTYPENODataGridViewTextBoxColumn6"].Value = 30;
					e.Row.Cells["cREATEDATEDataGridViewTextBoxColumn6"].Value = DateTime.Now;
					break;
				case "DiaryAgentData":
					e.Row.Cells["lOOKUPTYPENODataGridViewTextBoxColumn7"].Value = 1;
					e.Row.Cells["cREATEDATEDataGridViewTextBoxColumn7"].Value = DateTime.Now;
					break;
				case "DiaryProviderData":
					e.Row.Cells["lOOKUPTYPENODataGridViewTextBoxColumn8"].Value = 2;
					e.Row.Cells["cREATEDATEDataGridViewTextBoxColumn8"].Value = DateTime.Now;
					break;
				case "DiaryStudentData":
					e.Row.Cells["lOOKUPTYPENODataGridViewTextBoxColumn9"].Value = 3;
					e.Row.Cells["cREATEDATEDataGridViewTextBoxColumn9"].Value = DateTime.Now;
					break;
			}
		}

		/// <summary>
		/// The chosen folder goes straight into the configuration, but it is still only saved or
		/// discarded when the window closes.
		/// </summary>
		private void TemplateBrowse_Click(object sender, EventArgs e)
		{
			var fbd = new FolderBrowserDialog();
			fbd.ShowNewFolderButton = false;
			fbd.SelectedPath = TemplatesPath.Text;
			if (fbd.ShowDialog(this) == DialogResult.OK)
			{
				TemplatesPath.Text = fbd.SelectedPath;
				Globals.Configuration.TemplateDir = fbd.SelectedPath;
			}
		}

		/// <summary>
		/// Choosing the application folder clears both the displayed path and the stored path.
		/// </summary>
		private void TemplateAppDir_CheckedChanged(object sender, EventArgs e)
		{
			if (TemplateAppDir.Checked)
			{
				TemplatesPath.Text = "";
				Globals.Configuration.TemplateDir = "";
			}
		}

		/// <summary>
		/// Ignored while the form is initializing. When the mapped option is chosen with an empty
		/// path, the application startup folder becomes the default.
		/// </summary>
		private void TemplateMappedDir_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing) return;
			if (TemplateMappedDir.Checked)
			{
				if (TemplatesPath.Text == "")
				{
					TemplatesPath.Text = Application.StartupPath;
					Globals.Configuration.TemplateDir = Application.StartupPath;
				}
			}
		}


		/// <summary>
		/// Replaces raw cell values with display text. An empty location shows "(All)". A rate of
		/// 10 shows "10%", and when there is no percentage the amount shows as currency. The date
		/// range shows "Present" when there is no end date.
		/// </summary>
		private void TaxRatesData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var row = (SystemConfiguration.TAX_RATERow)((DataRowView)TaxRatesData.Rows[e.RowIndex].DataBoundItem).Row;
			switch (TaxRatesData.Columns[e.ColumnIndex].Name)
			{
				case "lOCATIONNODataGridViewTextBoxColumn2":
					if (row.IsLOCATION_NONull())
						e.Value = "(All)";
					else
						e.Value = row.LOCATIONRow.LOCATION_NAME;
					e.FormattingApplied = true;
					break;
				case "TaxRateAmountColumn":
					if (!row.IsRATE_PERCENTNull())
						e.Value = row.RATE_PERCENT + "%";
					else
						e.Value = $"{row.RATE_AMOUNT:c}";
					e.FormattingApplied = true;
					break;
				case "ValidDatesColumn":
					e.Value = row.VALID_FROM.ToShortDateString() + " - " + (row.IsVALID_TONull() ? "Present" : row.VALID_TO.ToShortDateString());
					e.FormattingApplied = true;
					break;
			}
		}
	}
}
