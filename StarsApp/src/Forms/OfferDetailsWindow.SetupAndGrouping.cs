using static SelnoVel.Stars.StarsDB;
using static SelnoVel.Stars.StarsDB.Enums;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.Synchronization;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using SelnoVel.Stars.Forms.Popups;

namespace SelnoVel.Stars.Forms
{
	internal partial class OfferDetailsWindow : ActionsWindow
	{
		// A helper class for tracking the course and due date of a group of installment data rows, so
		//  that we can display sum data grouped by name.
		private partial class InstallmentsGroupData : IEquatable<InstallmentsGroupData>
		{
			#region IEquatable<InstallmentsGroupData>
			public bool Equals(InstallmentsGroupData other)
			{
				// Groups compare equal only when both the course group and the due date match.
				// Installments of one course due on different dates therefore show as separate
				// rows.
				return GroupNo == other.GroupNo && DueDate == other.DueDate;
			}
			#endregion
		}

		// Determine the offer installment editor type based on the existing installments data.
		private InstallmentEditorTypes DetermineInstallmentsPageEditorTypeFromExistingData()
		{
			// With no installments stored, nothing constrains the editor, so the simple editor is
			// used. When either schedule type is null the stored rows cannot be mapped to a simple
			// pattern, so the advanced editor is used.
			if(!offerDetail.OFFER_INSTALMENT.Any())
				return InstallmentEditorTypes.Simple;
			if(offerDetail.OFFER[0].IsTUITION_INSTALLMENTS_TYPENull() || offerDetail.OFFER[0].IsOTHER_INSTALLMENTS_TYPENull())
				return InstallmentEditorTypes.Advanced;

			// Get groups of after-commencement tuition installments.
			var tuitionAfterCommencementInstallments =
				offerDetail.OFFER_INSTALMENT.Select(installment => new {installment, item = installment.OFFER_ITEMRow})
					.Where(a => a.item.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course).Select(a => new { Installment = a.installment, GroupNo = a.item.GROUP_NO });
			// Groups are keyed by the item's GROUP_NO, so First() below is the first course in row
			// order, not the earliest by date.
			var tuitionAfterCommencementInstallmentGroupsValues =
				tuitionAfterCommencementInstallments.GroupBy(i => i.GroupNo, i => i.Installment).ToList();
			
			// Get groups of other non-commencement installments.
			var otherAfterCommencementInstallments =
				offerDetail.OFFER_INSTALMENT.Select(installment => new { installment, item = installment.OFFER_ITEMRow })
					.Where(a => a.item.PRODUCT_TYPE_NO != (short)StarsDB.Enums.ProductType.Course).Select(a => new { Installment = a.installment, GroupNo = a.item.GROUP_NO });
			var otherAfterCommencementInstallmentGroupsValues =
				otherAfterCommencementInstallments.GroupBy(i => i.GroupNo, i => i.Installment).ToList();
			
			// See if the groups follow a pattern that's specified by the "simple" version of the editor.
			switch((InstallmentsType)offerDetail.OFFER[0].TUITION_INSTALLMENTS_TYPE)
			{
				case InstallmentsType.EachCourseStartDate:
					radioInstallmentTuitionSingleEach.Checked = true;
					break;
				case InstallmentsType.EarliestCourseStartDate:
					radioInstallmentTuitionSingleEarliest.Checked = true;
					break;
				case InstallmentsType.SpecificDate:
					var specificDate =
						offerDetail.OFFER[0].IsTUITION_INSTALLMENTS_DATANull()
							// If null, assume that match support is being turned on, select the first installment and try to work off that.
							? (tuitionAfterCommencementInstallments.Any()
								? tuitionAfterCommencementInstallments.First().Installment.DUE_DATE
								: DateTime.Today)
							// If not null, parse date as standard format.
							: DateTime.ParseExact(offerDetail.OFFER[0].TUITION_INSTALLMENTS_DATA, "d", CultureInfo.InvariantCulture);
					dateInstallmentTuitionSingleDate.Value = specificDate;
					radioInstallmentTuitionSingleSpecific.Checked = true;
					break;
				case InstallmentsType.NumPayments:
					var numPayments =
						offerDetail.OFFER[0].IsTUITION_INSTALLMENTS_DATANull()
							// If null, assume that match support is being turned on, select the total count of items in the first installment group and try to work off that.
							? (tuitionAfterCommencementInstallmentGroupsValues.Any()
								? tuitionAfterCommencementInstallmentGroupsValues.First().Count()
								: 1)
							// If not null, parse number as number.
							: int.Parse(offerDetail.OFFER[0].TUITION_INSTALLMENTS_DATA);
					textInstallmentTuitionMultiplePayments.Text = numPayments.ToString(CultureInfo.CurrentCulture);
					radioInstallmentTuitionMultiplePayments.Checked = true;
					break;
				case InstallmentsType.NumWeeks:
					// If null, assume that match support is being turned on, select the first installments weekly and try to work off that.
					if(offerDetail.OFFER[0].IsTUITION_INSTALLMENTS_DATANull())
					{
						var weeklyTuitionInstallmentSequences =
							tuitionAfterCommencementInstallmentGroupsValues.SkipWhile(g => !g.Skip(1).Any()).ToList();
						if(!weeklyTuitionInstallmentSequences.Any())
						{
							// When no group has two installments there is no gap to infer, so the
							// editor falls back to one payment on each course start date.
							radioInstallmentTuitionSingleEach.Checked = true;
						}
						else
						{
							var installmentSequence = weeklyTuitionInstallmentSequences.First();
							// Only the first two installments of the first multi-payment group are
							// compared, and the whole-day gap is divided by 7 with integer
							// division, so 10 days apart gives 1 week. Math.Abs makes the order of
							// the two rows irrelevant.
							var numWeeksBetweenPayments = Math.Abs((installmentSequence.First().DUE_DATE - installmentSequence.Skip(1).First().DUE_DATE).Days/7);
							textInstallmentTuitionMultipleWeeks.Text = numWeeksBetweenPayments.ToString(CultureInfo.CurrentCulture);
							radioInstallmentTuitionMultipleWeeks.Checked = true;
						}
					}
					else
					{
						var numWeeksBetweenPayments = int.Parse(offerDetail.OFFER[0].TUITION_INSTALLMENTS_DATA);
						textInstallmentTuitionMultipleWeeks.Text = numWeeksBetweenPayments.ToString(CultureInfo.CurrentCulture);
						radioInstallmentTuitionMultipleWeeks.Checked = true;
					}
					break;
			}

			// See if the groups follow a pattern that's specified by the "simple" version of the editor.
			switch((InstallmentsType)offerDetail.OFFER[0].OTHER_INSTALLMENTS_TYPE)
			{
				case InstallmentsType.EachCourseStartDate:
					radioInstallmentOtherSingleEach.Checked = true;
					break;
				case InstallmentsType.EarliestCourseStartDate:
					radioInstallmentOtherSingleEarliest.Checked = true;
					break;
				case InstallmentsType.SpecificDate:
					var specificDate =
						offerDetail.OFFER[0].IsOTHER_INSTALLMENTS_DATANull()
							// If null, assume that match support is being turned on, select the first installment and try to work off that.
							? (otherAfterCommencementInstallments.Any()
								? otherAfterCommencementInstallments.First().Installment.DUE_DATE
								: DateTime.Today)
							// If not null, parse date as standard format.
							: DateTime.ParseExact(offerDetail.OFFER[0].OTHER_INSTALLMENTS_DATA, "d", CultureInfo.InvariantCulture);
					dateInstallmentOtherSingleDate.Value = specificDate;
					radioInstallmentOtherSingleSpecific.Checked = true;
					break;
				case InstallmentsType.NumPayments:
					var numPayments =
						offerDetail.OFFER[0].IsOTHER_INSTALLMENTS_DATANull()
							// If null, assume that match support is being turned on, select the total count of items in the first installment group and try to work off that.
							? (otherAfterCommencementInstallmentGroupsValues.Any()
								? otherAfterCommencementInstallmentGroupsValues.First().Count()
								: 1)
							// If not null, parse number as number.
							: int.Parse(offerDetail.OFFER[0].OTHER_INSTALLMENTS_DATA);
					textInstallmentOtherMultiplePayments.Text = numPayments.ToString(CultureInfo.CurrentCulture);
					radioInstallmentOtherMultiplePayments.Checked = true;
					break;
				case InstallmentsType.NumWeeks:
					// If null, assume that match support is being turned on, select the first installments weekly and try to work off that.
					if(offerDetail.OFFER[0].IsOTHER_INSTALLMENTS_DATANull())
					{
						var weeklyTuitionInstallmentSequences =
							otherAfterCommencementInstallmentGroupsValues.SkipWhile(g => !g.Skip(1).Any()).ToList();
						if(!weeklyTuitionInstallmentSequences.Any())
						{
							// When there is no group with at least two installments, the editor
							// falls back to one payment per course start.
							radioInstallmentOtherSingleEach.Checked = true;
						}
						else
						{
							var installmentSequence = weeklyTuitionInstallmentSequences.First();
							// Same rule as for tuition: the first two installments of the first
							// multi-payment group decide the gap, and integer division drops
							// leftover days, so 20 days gives 2 weeks.
							var numWeeksBetweenPayments = Math.Abs((installmentSequence.First().DUE_DATE - installmentSequence.Skip(1).First().DUE_DATE).Days / 7);
							textInstallmentOtherMultipleWeeks.Text = numWeeksBetweenPayments.ToString(CultureInfo.CurrentCulture);
							radioInstallmentOtherMultipleWeeks.Checked = true;
						}
					}
					else
					{
						var numWeeksBetweenPayments = int.Parse(offerDetail.OFFER[0].OTHER_INSTALLMENTS_DATA);
						textInstallmentOtherMultipleWeeks.Text = numWeeksBetweenPayments.ToString(CultureInfo.CurrentCulture);
						radioInstallmentOtherMultipleWeeks.Checked = true;
					}
					break;
			}

			// Simple is returned even when a switch matched no case, in which case no radio button
			// is changed.
			return InstallmentEditorTypes.Simple;
		}

		private void comboAgent_DropDown(object sender, EventArgs e)
		{
			// The popup's search starts from the code already typed in the code box.
			_agentPopup.SearchCode = textAgentCode.Text;
		}
		private void InitializePopups()
		{
			// Load the agent datatable fresh.
			using(var ta = new DataSets.OfferSimpleTableAdapters.AGENTTableAdapter().NoTimeout())
				ta.Fill(_offerSimple.AGENT);
			_agentPopup = new AgentSearchPopup(_offerSimple.AGENT);
			comboAgent.DropDownControl = _agentPopup;
			comboAgent.DropDownPopup.Resizable = true;
			_agentPopup.OKClicked += agentPopup_OKClicked;
		}

		private void agentPopup_OKClicked(object sender, EventArgs e)
		{
			// Agent number 1 is handled the same as no selection, which clears the agent and the
			// referring customer.
			var agent = _agentPopup.SelectedAgent == null || _agentPopup.SelectedAgent.Value == 1
				? null
				: _offerSimple.AGENT.FindByAGENT_NO(_agentPopup.SelectedAgent.Value);
			// Set the display.
			comboAgent.SetDropDownListText(agent==null ? "" : agent.AGENT_NAME);
			// Set the code textbox but want to make sure unchanged event doesn't fire.
			_agentInstantSearcher.AutoSearchEnabled = false;
			textAgentCode.Text = agent == null ? "" : agent.CODE;
			_agentInstantSearcher.AutoSearchEnabled = true;
			// Set the main data.
			if(agent != null)
				offerDetail.OFFER[0].REF_CUSTOMER_NO = agent.CUSTOMER_NO;
			else
				offerDetail.OFFER[0].SetREF_CUSTOMER_NONull();
			// The agent's employees are reloaded before the commission lookup runs, which keeps
			// them in step with the agent just chosen.
			PopulateAndSelectAgentEmps();
			textAgentNotes.Text = agent==null ? "" : agent.NOTES;
			mmNameTextBox.Text = agent == null ? null : agent.MM_NAME;
			// Based on the agent, look up who the agent's mananger is to figure out what the agent commission % is, then set it on our loaded data.
			PopulateAgentCommissionAndTaxInfo();
			EnableOrDisableActionItems();
		}
		public OfferDetailsWindow(StudentDetail.STUDENTRow row)
			: this((int?)null)
		{
			// The initializing flag stays set while the student fields are filled, which lets
			// handlers that check it skip work during setup.
			initializing = true;
			offerDetail.OFFER[0].CUSTOMER_NO = row.CUSTOMER_NO;
			this.textSName.Text = Util.FormatName(row.FNAME, row.MNAME, row.LNAME);
			this.textSNo.Text = row.EXT_STN;
			initializing = false;
		}
		private void SetInstallmentsGroupOn()
		{
			_installmentsGrouper.SetGroupOn(o =>
			                                {
			                                	// Rows that are not installment rows go into a null
			                                	// group, and the display handler shows that group as
			                                	// "(No Course)".
			                                	var dataRow = ((DataRowView) o).Row as OfferDetail.OFFER_INSTALMENTRow;
			                                	return dataRow == null 
													? null
													: new InstallmentsGroupData(offerDetail.OFFER_ITEM.FindByOFFER_ITEM_NO(dataRow.OFFER_ITEM_NO).GROUP_NO, dataRow.DUE_DATE);
			                                });
		}
		private void InitializeInstallmentsGrouping()
		{
			_installmentsGrouper = new DataGridViewGrouper(InstalmentsDataGrid);
			SetInstallmentsGroupOn();
			_installmentsGrouper.ShowCount = false;
			_installmentsGrouper.ShowGroupName = false;

			_installmentsGrouper.DisplayGroup += InstallmentsCourseGrouper_DisplayGroup;
			_installmentsGrouper.DisplayGroupCell += InstallmentsGrouper_DisplayGroupCell;
		}

		private void InstallmentsGrouper_DisplayGroupCell(object sender, GroupCellDisplayEventArgs e)
		{
			switch(this.InstalmentsDataGrid.Columns[e.colIndex].Name)
			{
				case "tAXAMOUNTDataGridViewTextBoxColumn1":
					// Each group's total is the sum of AMOUNT over its rows, formatted as currency
					// in the current culture, even though the column shown is the tax amount
					// column.
					e.DisplayValue = e.groupedRows.Sum(r => ((OfferDetail.OFFER_INSTALMENTRow)((DataRowView)r.DataBoundItem).Row).AMOUNT).ToString("c");
					break;
			}
		}

		private void InstallmentsCourseGrouper_DisplayGroup(object sender, GroupDisplayEventArgs e)
		{
			if(e.Value == null)
			{
				e.DisplayValue = "(No Course)";
			}
			else
			{
				var installmentsGroupData = (InstallmentsGroupData)e.Value;
				var groupCourse = GetGroupCourse(installmentsGroupData.GroupNo);
				// The group label joins the course description and the short due date, for example
				// "English - Due 3/1/2024".
				e.DisplayValue = (groupCourse == null ? "(No Course)" : groupCourse.DESCRIPTION) + " - Due " +
				                 installmentsGroupData.DueDate.ToShortDateString();
			}
		}

		private void InitializeBindings()
		{
			comboStatus.BindKvpList(Util.EnumToList<int>(typeof(OfferStatus), false, false));
		}

		private void InitializeItemsGrouping()
		{
			// Item grouping
			_itemsGrouper = new DataGridViewGrouper(this.ItemDataGrid);
			_itemsGrouper.SetGroupOn("GROUP_NO");
			_itemsGrouper.ShowCount = false;
			_itemsGrouper.ShowGroupName = false;
			_itemsGrouper.DisplayGroup += ItemsGrouper_DisplayGroup;
		}

		private void ItemsGrouper_DisplayGroup(object sender, GroupDisplayEventArgs e)
		{
			// Tuition items (product type 1) name the group. The first one found gives the label,
			// and a group with none is shown as "(No Course)".
			var groupDescriptions =
				e
					.Row
					.Rows
					.Cast<DataRowView>()
					.Select(row => new {row, offerItemRow = (OfferDetail.OFFER_ITEMRow) row.Row})
					.Where(a => a.offerItemRow.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course)
					.Select(a => a.offerItemRow.DESCRIPTION);
			e.DisplayValue = groupDescriptions.FirstOrDefault() ?? "(No Course)";
		}
	}
}
