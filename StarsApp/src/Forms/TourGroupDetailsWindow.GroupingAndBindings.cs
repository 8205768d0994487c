/*
 * Covers a tour group window's offer-item menus, grid grouping, agent popup and control bindings.
 * The menu handlers build a detached offer-item row, show it in a dialog and, on OK, add it to the
 * shared tourGroupDetail dataset. The grouping methods set up DataGridViewGrouper instances for
 * the offer items, invoices and transactions, and format their group rows. Picking an agent in the
 * popup updates the TOUR_GROUPS row, the incentive label and the cached commissionInfo and taxInfo
 * that the item dialogs receive. Repopulate removes item grouping before Populate and re-creates
 * it afterward.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using static SelnoVel.Stars.StarsDB;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.StarsDB.Enums.Financial;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;

using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using static SelnoVel.Stars.DataSets.SystemConfiguration;
using SelnoVel.Stars.DataSets.AgentDetailTableAdapters;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.Business;

namespace SelnoVel.Stars.Forms
{
	internal partial class TourGroupDetailsWindow : ActionsWindow, IEntityDetailsWindow
	{
		private void insuranceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The new row is not in the table yet; AddNewOfferItem adds it only when the dialog
			// returns OK, so cancelling leaves the table unchanged.
			TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow newOfferItem = tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
			newOfferItem.TYPE_NO = (int)ProductType.Insurance;
			// All amounts start at zero so the dialog begins with a blank item.
			newOfferItem.AMOUNT = newOfferItem.COMMISSION_AMOUNT = newOfferItem.DISC_AMOUNT = 0;
			newOfferItem.TAX_AMOUNT = newOfferItem.DISC_TAX_AMOUNT = 0;
			newOfferItem.DESCRIPTION = "";
			// Quantity defaults to the student count with a floor of 1: 0 students gives QTY 1, 12
			// gives 12, and the decimal-to-int cast truncates any fraction.
			newOfferItem.QTY = numericNumStudents.Value >= 1 ? (int)numericNumStudents.Value : 1;

			try
			{
				// commissionInfo and taxInfo are null when no agent is set; a NoFeesException
				// raised inside this block is shown as a message instead of propagating.
				TourGroupOfferItemInsurance addInsurance = new TourGroupOfferItemInsurance(newOfferItem, commissionInfo, taxInfo);
				if (addInsurance.ShowDialog(this) == DialogResult.OK)
				{
					AddNewOfferItem(newOfferItem);
					// The item set has changed, so whether the offer can be accepted is checked
					// again.
					CheckAcceptOfferEnabled();
				}
			}
			catch (NoFeesException)
			{
				MessageBox.Show(this, "Uh oh. It looks like there aren't any tour group fees set up or someone has made them all inactive! Try setting some up first.", "New Insurance", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void courseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow newOfferItem = tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
			newOfferItem.TYPE_NO = (int)ProductType.Course;

			newOfferItem.QTY = numericNumStudents.Value >= 1 ? (int)numericNumStudents.Value : 1;
			newOfferItem.AMOUNT = newOfferItem.COMMISSION_AMOUNT = newOfferItem.DISC_AMOUNT = 0;
			newOfferItem.TAX_AMOUNT = newOfferItem.DISC_TAX_AMOUNT = 0;
			newOfferItem.DESCRIPTION = "";

			try
			{
				// The course dialog also gets the window's course start and finish dates, with the
				// time part removed by .Date.
				TourGroupOfferItemCourse addCourse = new TourGroupOfferItemCourse(newOfferItem, commissionInfo, taxInfo, dateCourseStart.Value.Date, dateCourseFinish.Value.Date);
				// Commission is applied only when commission info was loaded for an agent.
				if (commissionInfo != null)
					addCourse.SetApplyCommission();
				if (addCourse.ShowDialog(this) == DialogResult.OK)
				{
					AddNewOfferItem(newOfferItem);
					CheckAcceptOfferEnabled();
					// The chosen course's name, number and location are passed back to the window
					// only after the dialog is accepted.
					SetCourseInfo(addCourse.SelectedCourseName, addCourse.SelectedCourseNo, addCourse.SelectedCourseLocationNo);
				}
			}
			catch (NoFeesException)
			{
				MessageBox.Show(this, "Uh oh. It looks like there aren't any tour group courses set up or someone has made them all inactive! Try setting some up first.", "New Course", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void AddNewOfferItem(TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow newOfferItem)
		{
			// DisplayOrder is one past the highest among rows that are not deleted, or 0 for an
			// empty table; existing orders 0, 1 and 4 give 5. Deleted rows are skipped because
			// reading their current values throws.
			newOfferItem.DisplayOrder = tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.Where(x => x.RowState != DataRowState.Deleted).Select(x => x.DisplayOrder + 1).DefaultIfEmpty(0).Max();
			// Ties the item to the first TOUR_GROUPS row, the tour group this window edits.
			newOfferItem.TOUR_GROUPSRow = tourGroupDetail.TOUR_GROUPS[0];
			tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.AddTOUR_GROUP_OFFER_ITEMSRow(newOfferItem); //end table manip
			newOfferItem.EndEdit();
			// Passing false refreshes the bound items grid without signalling a schema change.
			tOURGROUPOFFERITEMSBindingSource.ResetBindings(false);
		}

		private void InitializeItemsGrouping()
		{
			// Rows are grouped on TYPE_NO with the count and name hidden, so the header text comes
			// only from the DisplayGroup handler.
			ItemsGrouper = new DataGridViewGrouper(ItemDataGrid);
			ItemsGrouper.SetGroupOn("TYPE_NO");
			ItemsGrouper.ShowCount = false;
			ItemsGrouper.ShowGroupName = false;
			ItemsGrouper.DisplayGroup += ItemsGrouper_DisplayGroup;
		}

		private void ItemsGrouper_DisplayGroup(object sender, GroupDisplayEventArgs e)
		{
			// The items are grouped on their product type, which names the group.
			e.DisplayValue = e.Value == null ? "" : ((Enum)Enum.ToObject(typeof(StarsDB.Enums.ProductType), e.Value)).GetDescription();
		}

		private void RemoveGrouping()
		{
			ItemsGrouper.RemoveGrouping();
		}

		private void Repopulate()
		{
			// ItemsGrouper is removed before the tables are refilled and then replaced by a new
			// instance.
			RemoveGrouping();
			Populate();
			SetStatusText();
			SetCaption();
			InitializeItemsGrouping();
		}

		private void RepopulateStudents()
		{
			// With no tour group ID there is nothing to load, so the students table is left as it
			// is.
			if (!_tourGroupID.HasValue)
				return;

			tOUR_GROUP_AIRPORT_STUDENTSTableAdapter.Fill(tourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTS, _tourGroupID.Value);
		}

		private int? AgentNo
		{
			get
			{
				// Field<int?> returns null for a DBNull column rather than throwing, as the typed
				// property would.
				return tourGroupDetail.TOUR_GROUPS[0].Field<int?>(tourGroupDetail.TOUR_GROUPS.AGENT_NOColumn);
			}
		}

		private int? EnrolNo
		{
			get
			{
				return tourGroupDetail.TOUR_GROUPS[0].Field<int?>(tourGroupDetail.TOUR_GROUPS.ENROL_NOColumn);
			}
		}

		private void SetAgentIncentiveDueText()
		{
			// The label is hidden when there is no agent or the agent number is 1.
			if (AgentNo == null || AgentNo == 1)
			{
				IncentiveDueLabel.Visible = false;
				return;
			}

			decimal credit;
			using (DataSets.AgentDetailTableAdapters.QueriesTableAdapter q = new DataSets.AgentDetailTableAdapters.QueriesTableAdapter().NoTimeout())
				credit = (decimal)q.P_GET_AGENT_INCENTIVE_DUE(AgentNo.Value);

			// The {0:c} format uses the current culture's currency format.
			IncentiveDueLabel.Text = string.Format("Agent Credit Due: {0:c}", credit);

			IncentiveDueLabel.Visible = true;
		}

		private void SetPermissions()
		{
			// The fees tab is hidden from users without the TourGroupEnrolmentFees permission.
			if (!Globals.HasPermission(Permissions.TourGroupEnrolmentFees))
				tabControl1.HideTabPage(FeesPage);
		}

		private void SetGrouping()
		{
			InvoiceGrouper = new DataGridViewGrouper(FeesInvoiceData);
			// Each invoice detail row is keyed by its invoice number together with its due date.
			InvoiceGrouper.SetGroupOn((o) =>
			{
				LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow invoiceDetail = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)o).Row;
				return new InvoiceInstallmentInfo(invoiceDetail.INVOICE_NO, invoiceDetail.DUE_DATE);
			});
			InvoiceGrouper.ShowCount = false;
			InvoiceGrouper.DisplayGroupCell += InvoiceGrouper_DisplayGroupCell;

			TransactionGrouper = new DataGridViewGrouper(FeesTransactionsData);
			// The key carries the date and type plus only the reference field that matches the
			// type. A receipt row gets ReceiptInfo with its number, reference date and ID, while
			// CreditType, DebitType and InvoiceNo stay null.
			TransactionGrouper.SetGroupOn((o) =>
			{
				LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow transDetail = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((DataRowView)o).Row;
				EnrolFeeTransactionType transType = (EnrolFeeTransactionType)transDetail.TRANSACTION_TYPE;
				return new TransactionDetails
				{
					Date = transDetail.TRANSACTION_DATE,
					TransactionType = transType,
					CreditType = transType == EnrolFeeTransactionType.Credit ? (CreditRefNo?)transDetail.CREDIT_TYPE_NO : null,
					DebitType = transType == EnrolFeeTransactionType.Debit ? (DebitRefNo?)transDetail.DEBIT_TYPE_NO : null,
					InvoiceNo = transType == EnrolFeeTransactionType.Invoice ? (int?)transDetail.INVOICE_NO : null,
					ReceiptInfo = transType == EnrolFeeTransactionType.Receipt ? (ReceiptInfo?)new ReceiptInfo
					{
						ReceiptNo = transDetail.RECEIPT_NO,
						Date = transDetail.RECEIPT_REF_DATE,
						ID = transDetail.RECEIPT_REF_ID
					} : null
				};
			});

			TransactionGrouper.ShowCount = false;
			TransactionGrouper.ShowGroupName = false;
			TransactionGrouper.DisplayGroupCell += TransactionGrouper_DisplayGroupCell;
			TransactionGrouper.DisplayGroup += TransactionGrouper_DisplayGroup;
		}

		private void TransactionGrouper_DisplayGroup(object sender, GroupDisplayEventArgs e)
		{
			// The header is blank, and the group row's content comes from the per-column values
			// set in DisplayGroupCell.
			e.DisplayValue = "";
		}

		private void TransactionGrouper_DisplayGroupCell(object sender, GroupCellDisplayEventArgs e)
		{
			// The key is the TransactionDetails object built in SetGrouping.
			TransactionDetails key = (TransactionDetails)e.Key;

			switch (FeesTransactionsData.Columns[e.colIndex].Name)
			{
				case "tRANSACTIONDATEDataGridViewTextBoxColumn":
					e.DisplayValue = key.Date.ToShortDateString();
					break;
				case "activityColumn":
					e.DisplayValue = key.ToString();
					break;
				case "iNITDataGridViewTextBoxColumn2":
					// The initials shown are taken from the group's first row.
					e.DisplayValue = (string)e.groupedRows.First().Cells["iNITDataGridViewTextBoxColumn2"].Value;
					break;
				case "referenceColumn":
					e.DisplayValue = key.ReferenceString();
					break;
				case "aMOUNTDataGridViewTextBoxColumn":
				case "rECEIVEDDataGridViewTextBoxColumn":
				case "cREDITDataGridViewTextBoxColumn":
					// Values that are not decimals become null through as and are ignored by Sum.
					decimal? amount = e.groupedRows.Sum(row => row.Cells[e.colIndex].Value as decimal?);
					if (amount.HasValue)
						e.DisplayValue = amount.Value.ToString("c");
					else
						e.DisplayValue = "";
					break;
				case "TransactionTaxAmountColumn":
					decimal? taxAmount = e.groupedRows.Sum(row => row.Cells[e.colIndex].Value as decimal?);
					if (taxAmount.HasValue)
					{
						e.DisplayValue = taxAmount.Value.ToString("c");
					}
					else
					{
						e.DisplayValue = "";
					}
					break;
			}
		}

		private void InvoiceGrouper_DisplayGroupCell(object sender, GroupCellDisplayEventArgs e)
		{
			// For amount columns the group row shows the sum of its rows, parsed from their text
			// with currency style, so "$10.00" and "$5.50" give $15.50. Other columns keep their
			// default display.
			switch (FeesInvoiceData.Columns[e.colIndex].Name)
			{
				case "iNVOICEAMOUNTDataGridViewTextBoxColumn":
				case "rECEIVEDAMOUNTDataGridViewTextBoxColumn":
				case "cREDITAMOUNTDataGridViewTextBoxColumn":
				case "bALANCEDataGridViewTextBoxColumn":
				case "InvoiceTAX_AMOUNTColumn":
				case "DEBIT_AMOUNTColumn":
					e.DisplayValue = string.Format("{0:c}", e.groupedRows.Sum(row => decimal.Parse(row.Cells[e.colIndex].Value.ToString(), System.Globalization.NumberStyles.Currency)));
					break;
			}
		}

		private void InitializePopups()
		{
			using (DataSets.TourGroupSimpleTableAdapters.AGENTTableAdapter taAgent = new DataSets.TourGroupSimpleTableAdapters.AGENTTableAdapter().NoTimeout())
				taAgent.FillWithoutAll(tourGroupSimple.AGENT);

			// The same AGENT table also feeds comboAgent in InitializeBindings.
			AgentPopupContent = new AgentSearchPopup(tourGroupSimple.AGENT);
			AgentPopupContent.OKClicked += AgentPopupContent_OKClicked;
			comboAgent.DropDownControl = AgentPopupContent;
			comboAgent.DropDownPopup.Resizable = true;

			classPopupContent = new LangClassSearchPopup();
			classPopup = new Popup(classPopupContent){Resizable = true};
		}

		private void AgentPopupContent_OKClicked(object sender, EventArgs e)
		{
			if (AgentPopupContent.SelectedAgent != null)
			{
				// The agent goes into both the row and the combo box. The agent's country is
				// copied in only when no country is chosen yet and the agent is not DirectAgentNo.
				tourGroupDetail.TOUR_GROUPS[0].AGENT_NO = AgentPopupContent.SelectedAgent.Value;
				comboAgent.SelectedValue = AgentPopupContent.SelectedAgent.Value;
				if (comboCountry.SelectedIndex == -1 && AgentPopupContent.SelectedAgent.Value != StarsDB.Codes.DirectAgentNo)
					comboCountry.SelectedValue = tourGroupSimple.AGENT.FindByAGENT_NO(AgentPopupContent.SelectedAgent.Value).COUNTRY_NO;
			}
			else
			{
				// Clearing the selection sets AGENT_NO to null in the row.
				tourGroupDetail.TOUR_GROUPS[0].SetAGENT_NONull();
				comboAgent.SelectedIndex = -1;
			}

			// Both follow-up steps read AgentNo from the row just updated, so they must run after
			// it.
			SetAgentIncentiveDueText();
			
			PopulateAgentCommissionAndTaxInfo();
		}

		private void PopulateAgentCommissionAndTaxInfo()
		{
			if (AgentNo != null)
			{
				using (DataSets.OfferDetailTableAdapters.P_GET_OFFER_AGENT_INFOTableAdapter agentInfo = new P_GET_OFFER_AGENT_INFOTableAdapter().NoTimeout())
				{
					OfferDetail.P_GET_OFFER_AGENT_INFORow rowInfo = agentInfo.GetDataByAgentNo(AgentNo.Value)[0];

					// Commission info is loaded for every agent, but tax rates only for agents
					// flagged G_LOCAL.
					commissionInfo = commissionInfoTableAdapter.GetData(rowInfo.AGENT_NO);

					if (rowInfo.G_LOCAL)
					{
						// Tax rate numbers are looked up in the configured TAX_RATE table. A rate
						// is kept only if it is not deleted, VALID_FROM is on or before today, and
						// VALID_TO is null or on or after today. A rate whose VALID_TO was
						// yesterday is dropped.
						taxInfo = taxInfoTableAdapter.GetData(rowInfo.AGENT_NO).Select(taxRate => Globals.Configuration.DataTables.TAX_RATE.FindByTAX_RATE_NO(taxRate.TAX_RATE_NO)).Where(rate => rate.IsDELETE_DATENull() && rate.VALID_FROM <= DateTime.Today && (rate.IsVALID_TONull() || rate.VALID_TO >= DateTime.Today)).Select(rate => new TaxRateInfo(rate)).ToList();
					}
					else
					{
						taxInfo = null;
					}
				}
			}
			else
			{
				// With no agent both caches are cleared, so the item dialogs get null for each.
				commissionInfo = null;
				taxInfo = null;
			}
		}

		private void InitializeBindings()
		{
			Globals.Configuration.BindLocationComboBox(comboLocation, false, null, true);
			Globals.Configuration.BindCountryComboBox(comboCountry);

			// The accommodation panel is enabled exactly while the checkbox is checked.
			panelAccommodation.DataBindings.Add("Enabled", checkAccommodation, "Checked");

			// SelectedValue is bound to AGENT_NO, so a choice in the combo box is written back to
			// the tour group row.
			comboAgent.DataBindings.Add("SelectedValue", tOURGROUPSBindingSource, "AGENT_NO");
			comboAgent.DisplayMember = "AGENT_NAME";
			comboAgent.ValueMember = "AGENT_NO";
			comboAgent.DataSource = new UIThreadSafeBindingSource(tourGroupSimple.AGENT);

			StarsConfiguration.BindingHelper bindingHelper = new StarsConfiguration.BindingHelper(this);
			bindingHelper.AddControlRange(comboLocation, comboCountry);
		}
	}
}
