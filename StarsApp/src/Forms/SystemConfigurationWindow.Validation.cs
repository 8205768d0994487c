/*
 * Event handlers for the system configuration window that guard edits in its grids and text fields
 * and react to a few settings. Deleting a lookup code or marketing manager asks the database how
 * often it is used and asks for confirmation, while deleting a holiday only stamps the row and
 * keeps it. Holiday rows are checked when the user leaves them for reversed, long or
 * non-Monday-to-Friday ranges. The shared initializing flag stops the holiday check and the
 * operating week prompt while the form loads, and originalOperatingWeekType holds the last
 * accepted week type. Drawdown rule sets are copied with their rules into the in-memory dataset,
 * and the enrollment form tab loads its contents lazily.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.DrawdownsSetupTableAdapters;
using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
	internal partial class SystemConfigurationWindow : Form
	{
		private void HomestayProviderCategoriesData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// The grid is bound through DataRowView, so the typed lookup row is reached through
			// its Row property.
			var dataRow = (SystemConfiguration.LOOKUP_CODERow) ((DataRowView) e.Row.DataBoundItem).Row;
			int usageCount;
			using (var qta = ExtendedTableAdapter.NoTimeout(new DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter()))
			{
				// Number of providers that reference this lookup code; zero lets the grid delete
				// the row without asking.
				usageCount = qta.P_GET_CUSTOMER_CATEGORY_COUNT(dataRow.LOOKUP_CODE_NO);
			}
			if (usageCount > 0)
				if (MessageBox.Show(
					this,
					(usageCount == 1 ? "There is " : "There are ") + usageCount + usageCount.SmartPlural(" provider") + " with the category \"" + dataRow.NAME + "\" set.\nReally delete this category?",
					"Delete Provider Category", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					e.Cancel = true;
		}

		private void BedCategoriesData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			var dataRow = (SystemConfiguration.LOOKUP_CODERow) ((DataRowView) e.Row.DataBoundItem).Row;
			int usageCount;
			using (var qta = ExtendedTableAdapter.NoTimeout(new DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter()))
			{
				// Same pattern as the provider categories, but counts the beds using the code.
				usageCount = qta.P_GET_BED_CATEGORY_COUNT(dataRow.LOOKUP_CODE_NO);
			}
			if (usageCount > 0)
				if (MessageBox.Show(
					this,
					(usageCount == 1 ? "There is " : "There are ") + usageCount + usageCount.SmartPlural(" bed") + " with the category \"" + dataRow.NAME + "\" set.\nReally delete this category?",
					"Delete Bed Category", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					e.Cancel = true;
		}

		private void MarketingManagersData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			var dataRow = (SystemConfiguration.MARKETING_MANAGERRow) ((DataRowView) e.Row.DataBoundItem).Row;
			// A row without an id has not been saved yet, so nothing can reference it and it goes
			// without a prompt.
			if (dataRow.IsMARKETING_MANAGER_IDNull()) return;
			using (var qta = ExtendedTableAdapter.NoTimeout(new DataSets.SystemConfigurationTableAdapters.QueriesTableAdapter()))
			{
				// The procedure result is cast to short; zero means no agent uses this manager, so
				// no prompt is shown.
				if ((short) qta.P_IS_MARKETING_MANAGER_IN_USE(dataRow.MARKETING_MANAGER_ID) == 0) return;
			}
			if (MessageBox.Show(
				this,
				"Deleting the marketing manager of " + dataRow.NAME + " will permanently remove this information from the agents that use it.\n\nReally delete this marketing manager?",
				"Delete Marketing Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
				e.Cancel = true;
		}

		private void HolidaysData_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			// New holidays start as option 1 with a one-day range on today; since one day cannot
			// start on Monday and end on Friday, RowValidating shows the extend warning for such a
			// row unless the option or dates change.
			e.Row.Cells["oPTIONNoDataGridViewTextBoxColumn"].Value = 1;
			e.Row.Cells["fROMDATEDataGridViewTextBoxColumn"].Value = DateTime.Today;
			e.Row.Cells["tODATEDataGridViewTextBoxColumn"].Value = DateTime.Today;
			e.Row.Cells["cRTNODataGridViewTextBoxColumn"].Value = DBNull.Value;
		}

		private void HolidaysData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			var dataRow = (SystemConfiguration.HOLIDAYRow) ((DataRowView) e.Row.DataBoundItem).Row;
			// The row is not removed: it gets a delete date and the current user, and cancelling
			// stops the grid from deleting it.
			dataRow.DELETE_DATE = DateTime.Now;
			dataRow.USER_NO = Globals.CurrentUser.UserNo;
			e.Cancel = true;
		}

		private void HolidaysData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// The placeholder new row shows blank cells unless it is the current row, so the
			// default values appear only once the user enters it.
			if (HolidaysData.Rows[e.RowIndex].IsNewRow && (HolidaysData.CurrentRow == null || HolidaysData.CurrentRow.Index != e.RowIndex))
			{
				e.Value = "";
				e.FormattingApplied = true;
			}
			else if (!HolidaysData.Rows[e.RowIndex].IsNewRow)
			{
				var boundRow = (SystemConfiguration.HOLIDAYRow) ((DataRowView) HolidaysData.Rows[e.RowIndex].DataBoundItem).Row;
				// A holiday whose CRT_NO matches an entry in faculties with a nonzero STATUS is
				// drawn in gray; rows with a null CRT_NO keep their normal colour.
				if (!boundRow.IsCRT_NONull() && faculties.Any(f => !f.IsCRT_NONull() && f.CRT_NO == boundRow.CRT_NO && f.STATUS != 0))
				{
					e.CellStyle.ForeColor = System.Drawing.Color.Gray;
				}
			}
		}

		private void HolidaysData_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (initializing) return; // the initialization may modify rows, before the datagrid has initialized the row values

			DataRowView boundDataRow;
			try {
				boundDataRow = HolidaysData.Rows[e.RowIndex].DataBoundItem as DataRowView;
			} catch (IndexOutOfRangeException) { // ignore the error of the length of rows changing while we're validating
				return;
			}
			if (boundDataRow == null) return;
			var dataRow = (SystemConfiguration.HOLIDAYRow) boundDataRow.Row;
			// Only rows the user added or edited are checked.
			if (dataRow.RowState == DataRowState.Unchanged) return;

			// Yes swaps the dates, for example 10th to 3rd becomes 3rd to 10th, and the later
			// checks run on the swapped range; No cancels and keeps focus on the row.
			if (dataRow.FROM_DATE > dataRow.TO_DATE) {
				if (MessageBox.Show(this, 
					String.Format("The from-date is after the to-date. Did you mean to add a holiday from {0:d} to {1:d}?", dataRow.TO_DATE, dataRow.FROM_DATE),
					"Add holiday",
					MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes) {
					var temp = dataRow.FROM_DATE;
					dataRow.FROM_DATE = dataRow.TO_DATE;
					dataRow.TO_DATE = temp;
				} else {
					e.Cancel = true;
					return;
				}
			}

			// Dates 14 days apart pass without a prompt, and 15 days apart ask; No cancels leaving
			// the row.
			if ((dataRow.TO_DATE - dataRow.FROM_DATE).TotalDays > 14) {
				if (MessageBox.Show(this,
					String.Format("This holiday seems to be very long. Are you ABSOLUTELY SURE you want a holiday running from {0:d} to {1:d}?", dataRow.FROM_DATE, dataRow.TO_DATE),
					"Warning",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
					e.Cancel = true;
					return;
				}
			}
			
			// now the other stuff
			if (dataRow.OPTION_NO == 1 && (dataRow.FROM_DATE.DayOfWeek != DayOfWeek.Monday || dataRow.TO_DATE.DayOfWeek != DayOfWeek.Friday)) {
				if (MessageBox.Show(this,
					"This holiday is marked as extend, but does not run Monday to Friday.\nIs this what you intended?", 
					"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
					e.Cancel = true;
				}
			}
		}

		private void REGION_REGIONRowDeleted(object sender, SystemConfiguration.REGIONRowChangeEvent e)
		{
			// After deletion the current version of the row cannot be read, so the region number
			// comes from the Original version.
			var regionNo = e.Row.Field<int>("REGION_NO", DataRowVersion.Original);
			var countriesWithRegion = systemConfiguration.COUNTRY.Where(country => !country.IsREGION_NONull() && country.REGION_NO == regionNo);
			// Countries that pointed at the deleted region get a null region rather than keeping a
			// number that no longer exists.
			foreach (var country in countriesWithRegion) country.SetREGION_NONull();
		}

		private void ABAUserNo_Validating(object sender, CancelEventArgs e)
		{
			int validate;
			// Text that is not a number, or a number of zero or less, shows an error; e.Cancel is
			// not set, so focus can still leave the box.
			if (!int.TryParse(ABAUserNo.Text, out validate) || validate <= 0)
				errorProvider1.SetError(ABAUserNo, "The user number must be numeric and greater than zero.");
			else errorProvider1.SetError(ABAUserNo, null);
		}

		private void ABAUserNo_TextChanged(object sender, EventArgs e)
		{
			// Typing clears the error; the next Validating decides whether it comes back.
			errorProvider1.SetError(ABAUserNo, null);
		}

		private void ABAAccountNo_Validating(object sender, CancelEventArgs e)
		{
			// Hyphens are removed before checking, so "123-456-789" becomes nine digits and
			// passes, while ten digits fail.
			string check = ABAAccountNo.Text.Replace("-", "");
			int validate;
			if (!int.TryParse(check, out validate) || check.Length > 9)
				errorProvider1.SetError(ABAAccountNo, "The account number must contain only numbers and hyphens and cannot be greater than 9 digits.");
			else errorProvider1.SetError(ABAAccountNo, null);
		}

		private void ABAAccountNo_TextChanged(object sender, EventArgs e)
		{
			errorProvider1.SetError(ABAAccountNo, null);
		}

		private void comboOperatingWeek_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selecting the value that is already accepted asks nothing, so putting the combo back
			// after a refusal gives no second prompt.
			if (initializing || comboOperatingWeek.SelectedValue == null) return;
			var newValue = (OperatingWeekType) comboOperatingWeek.SelectedValue;
			if (newValue == originalOperatingWeekType) return;
			string dialogMessage = "You are about to change the days of operation in the school from ";
			// Enum values other than these two add no day names to the message.
			switch (originalOperatingWeekType)
			{
				case OperatingWeekType.MondayToFriday:
					dialogMessage += "Monday to Friday";
					break;
				case OperatingWeekType.MondayToSunday:
					dialogMessage += "Monday to Sunday";
					break;
			}
			dialogMessage += " to ";
			switch (newValue)
			{
				case OperatingWeekType.MondayToFriday:
					dialogMessage += "Monday to Friday";
					break;
				case OperatingWeekType.MondayToSunday:
					dialogMessage += "Monday to Sunday";
					break;
			}
			dialogMessage += ".\n\nThis is a big change which will affect course end dates, financial calculations, student attendance, and some reports. Because enrolments end dates are calculated and done on a full-week basis, end dates WILL CHANGE for any courses ending after today. Every effort will be made to preserve end dates for offers and enrolments in the past, however this is not guaranteed, particularly if you update absences or historical holidays.\n\nNote that accommodation, insurance, and airport transfer dates will NOT be automatically updated as arrangements may already have been made. As such, these dates may differ from course end dates after the change.\n\nIs this truly what you intend?";

			if (MessageBox.Show(
				this,
				dialogMessage,
				"Change Operating Week", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No) {
				// On No the previous value is written back to Globals.Configuration, and
				// originalOperatingWeekType keeps its value.
				Globals.Configuration.OperatingWeekType = originalOperatingWeekType;
			} else {
				// On Yes the dialog gets the new type, and originalOperatingWeekType is updated
				// after it closes, whatever result the dialog returns.
				using (var dialog = new ChangeOperatingWeekDialog(newValue))
					dialog.ShowDialog(this);
				originalOperatingWeekType = newValue;
			}
		}

		private void buttonDrawdownCustomize_Click(object sender, EventArgs e)
		{
			if (comboDrawdownRulesSet.SelectedItem == null) return;

			var rulesSet = (DrawdownsSetup.DRAWDOWN_RULE_SETRow) ((DataRowView) comboDrawdownRulesSet.SelectedItem).Row;
			// The suggested name is the source name with a prefix, for example "Copy of Standard";
			// Cancel stops before any row is created.
			var name = "Copy of " + rulesSet.NAME;
			using (var dialog = new CustomizeDrawdownRuleSetNameDialog(name)) {
				if (dialog.ShowDialog(this) == DialogResult.Cancel) return;
				name = dialog.NewRulesSetName;
			}

			var newRulesSet = CopyDrawdownRulesSet(rulesSet, name);
			// Selecting the copy by its id makes the combo show the new set.
			comboDrawdownRulesSet.SelectedValue = newRulesSet.DRAWDOWN_RULE_SET_ID;
		}

		private DrawdownsSetup.DRAWDOWN_RULE_SETRow CopyDrawdownRulesSet(DrawdownsSetup.DRAWDOWN_RULE_SETRow origRow, string newName)
		{
			// The copy exists only in the in-memory drawdownsSetup dataset until something else
			// saves it, and it is marked as customizable.
			var newRow = drawdownsSetup.DRAWDOWN_RULE_SET.NewDRAWDOWN_RULE_SETRow();
			newRow.NAME = newName;
			newRow.USER_CUSTOMIZABLE = true;
			drawdownsSetup.DRAWDOWN_RULE_SET.AddDRAWDOWN_RULE_SETRow(newRow);

			foreach (DrawdownsSetup.DRAWDOWN_RULERow origRuleRow in origRow.GetDRAWDOWN_RULERows()) {
				var newRuleRow = drawdownsSetup.DRAWDOWN_RULE.NewDRAWDOWN_RULERow();
				// ItemArray copies every column. The rule id is then cleared so the copy does not
				// carry the source id, and the parent is set to the new set, replacing the copied
				// link.
				newRuleRow.ItemArray = origRuleRow.ItemArray;
				newRuleRow.SetField(drawdownsSetup.DRAWDOWN_RULE.DRAWDOWN_RULE_IDColumn, (int?) null);
				newRuleRow.DRAWDOWN_RULE_SETRow = newRow;
				drawdownsSetup.DRAWDOWN_RULE.AddDRAWDOWN_RULERow(newRuleRow);
			}
			return newRow;
		}

		private void buttonCompanyAvetmissDetails_Click(object sender, EventArgs e)
		{
			// The company row under the binding source's current position is passed to the dialog.
			var boundRow = (SystemConfiguration.COMPANYRow) ((DataRowView) cOMPANYBindingSource.Current).Row;
			using (var dialog = new CompanyAvetmissDetailsDialog(boundRow))
				dialog.ShowDialog(this);
		}

		private void checkCompanyAvetmiss_CheckedChanged(object sender, EventArgs e)
		{
			// The details button can be used only while the checkbox is checked.
			buttonCompanyAvetmissDetails.Enabled = checkCompanyAvetmiss.Checked;
		}

		private void LocationsData_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// The header row (-1) and the new-row placeholder have no bound row, so clicks on them
			// are ignored.
			if (e.RowIndex == -1 || e.RowIndex == LocationsData.NewRowIndex) return;
			switch (LocationsData.Columns[e.ColumnIndex].Name)
			{
				case "LocationAvetmissButton":
					var boundRow = (SystemConfiguration.LOCATIONRow)((DataRowView)LocationsData.Rows[e.RowIndex].DataBoundItem).Row;
					using (var dialog = new LocationAvetmissDetailsDialog(boundRow))
						dialog.ShowDialog(this);
					break;
			}
		}

		private void EnrollmentFormTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			LazyLoadEnrollmentFormTabPageContents();
		}

		private void EnrollmentFormTabControl_VisibleChanged(object sender, EventArgs e)
		{
			// Loading also runs when the tab control becomes visible, not only on a tab switch;
			// becoming hidden loads nothing.
			if (EnrollmentFormTabControl.Visible) LazyLoadEnrollmentFormTabPageContents();
		}
	}
}
