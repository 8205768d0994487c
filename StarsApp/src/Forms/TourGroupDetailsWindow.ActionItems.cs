/*
 * Builds and handles the action pane of the tour group details window. InitializeActionItems
 * creates permission-gated button groups and wires each group's click event to a handler that
 * switches on the item name. The email handlers choose between the placed students' families and
 * the group's agent, collect valid addresses, and ask the user what to do about students or
 * recipients that cannot be mailed. They then open an Outlook compose window, showing and logging
 * any COM error. The airport handlers edit TOUR_GROUP_AIRPORT rows of the shared tourGroupDetail
 * dataset in place through TourGroupAirportDialog, and can copy changed airport fields into a
 * linked offer item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.OutlookIntegration;
using Mail = SelnoVel.Stars.OutlookIntegration.Mail;

namespace SelnoVel.Stars.Forms
{
	internal partial class TourGroupDetailsWindow : ActionsWindow, IEntityDetailsWindow
	{

		/// <summary>
		/// Groups get their items only when the user holds the matching permission. Many groups,
		/// and some items, start hidden or disabled here, so this method alone never makes them
		/// usable.
		/// </summary>
		private void InitializeActionItems()
		{
			toolStripDropDownButton1 = new ToolStripDropDownButton();
			courseToolStripMenuItem = new ToolStripMenuItem();
			insuranceToolStripMenuItem = new ToolStripMenuItem();
			accommodationToolStripMenuItem = new ToolStripMenuItem();
			accommodationArrangementToolStripMenuItem = new ToolStripMenuItem();
			airportTransferToolStripMenuItem = new ToolStripMenuItem();
			otherToolStripMenuItem = new ToolStripMenuItem();
			// Wrapping the drop-down in its own ToolStrip lets the whole "New" menu be added to
			// ItemsGroup as a single item.
			toolStrip2 = new ToolStrip(toolStripDropDownButton1) { Name = "New", GripStyle = ToolStripGripStyle.Hidden };
			toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[]
			{
				courseToolStripMenuItem,
				insuranceToolStripMenuItem,
				accommodationToolStripMenuItem,
				accommodationArrangementToolStripMenuItem,
				airportTransferToolStripMenuItem,
				otherToolStripMenuItem
			});
			toolStripDropDownButton1.Image = global::SelnoVel.Stars.Properties.Resources.NEW_16;
			toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			toolStripDropDownButton1.Size = new System.Drawing.Size(57, 22);
			toolStripDropDownButton1.Text = "New";
			// The drop-down button has its own Click handler as well as one for each of its six
			// menu items.
			toolStripDropDownButton1.Click += toolStripDropDownButton1_Click;
			courseToolStripMenuItem.Name = "courseToolStripMenuItem";
			courseToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			courseToolStripMenuItem.Text = "Course";
			courseToolStripMenuItem.Click += courseToolStripMenuItem_Click;
			insuranceToolStripMenuItem.Name = "insuranceToolStripMenuItem";
			insuranceToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			insuranceToolStripMenuItem.Text = "Insurance";
			insuranceToolStripMenuItem.Click += insuranceToolStripMenuItem_Click;
			accommodationToolStripMenuItem.Name = "accommodationToolStripMenuItem";
			accommodationToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			accommodationToolStripMenuItem.Text = "Accommodation";
			accommodationToolStripMenuItem.Click += accommodationToolStripMenuItem_Click;
			accommodationArrangementToolStripMenuItem.Name = "accommodationArrangementToolStripMenuItem";
			accommodationArrangementToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			accommodationArrangementToolStripMenuItem.Text = "Accommodation Placement";
			accommodationArrangementToolStripMenuItem.Click += accommodationArrangementToolStripMenuItem_Click;
			airportTransferToolStripMenuItem.Name = "airportTransferToolStripMenuItem";
			airportTransferToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			airportTransferToolStripMenuItem.Text = "Airport Transfer";
			airportTransferToolStripMenuItem.Click += airportTransferToolStripMenuItem_Click;
			otherToolStripMenuItem.Name = "otherToolStripMenuItem";
			otherToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			otherToolStripMenuItem.Text = "Other";
			otherToolStripMenuItem.Click += otherToolStripMenuItem_Click;

			// Refresh is always present. The other four buttons share the TourGroupEnrolmentModify
			// permission, and the withdraw and reinstate buttons are existing fields rather than
			// new instances.
			ActionsGroup = new ActionItemsGroup("Actions");
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentModify)) ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentModify)) ActionsGroup.AddItem(new ActionButton("Accept Offer"));
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentModify)) ActionsGroup.AddItem(withdrawOfferButton);
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentModify)) ActionsGroup.AddItem(reinstateOfferButton);

			ViewGroup = new ActionItemsGroup("View");
			if (Globals.HasPermission(Permissions.Agent)) ViewGroup.AddItem(new ActionButton("Agent"));
			// Agent starts disabled whether or not the permission check above added it.
			ViewGroup.DisableItem("Agent");

			FeesGroup = new ActionItemsGroup("Fees");
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentFeesReceipt)) FeesGroup.AddItem(new ActionButton("Receipt"));
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentFeesDebit)) FeesGroup.AddItem(new ActionButton("Debit"));
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentFeesCredit)) FeesGroup.AddItem(new ActionButton("Credit"));
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentFeesNewInvoice)) FeesGroup.AddItem(new ActionButton("New Invoice"));
			FeesGroup.Visible = false;

			StudentsGroup = new ActionItemsGroup("Students");
			StudentsGroup.AddItem(new ActionButton("Import", global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16));
			StudentsGroup.AddItem(new ActionButton("Blank Excel", global::SelnoVel.Stars.Properties.Resources.SAVE_16));
			StudentsGroup.ActionItemClick += StudentsGroup_ActionItemClick;
			StudentsGroup.Visible = false;

			ItemsGroup = new ActionItemsGroup("Items");
			if (Globals.HasPermission(Permissions.OfferItemAddModify)) ItemsGroup.AddItem(toolStrip2);
			if (Globals.HasPermission(Permissions.OfferItemAddModify)) ItemsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
			if (Globals.HasPermission(Permissions.OfferItemDelete)) ItemsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
			// Every item in this group starts disabled, including the "New" drop-down strip.
			ItemsGroup.DisableAll();
			ItemsGroup.ActionItemClick += ItemsGroup_ActionItemClick;
			ItemsGroup.Visible = false;

			ExportGroup = new ActionItemsGroup("Export");
			if (Globals.HasPermission(Permissions.WordMerge)) ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Word));
			// The Excel button is added but hidden, so the group shows only Word when the
			// WordMerge permission is held.
			ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel) { Visible = false });

			HomestayGroup = new ActionItemsGroup("Accom.");
			if (Globals.HasPermission(Permissions.AccomProviderPlacement))
			{
				HomestayGroup.AddItem(new ActionButton("Place"));
				HomestayGroup.AddItem(new ActionButton("Unplace"));
			}
			if (Globals.HasPermission(Permissions.AccomProvider)) HomestayGroup.AddItem(new ActionButton("View Provider"));
			HomestayGroup.DisableItem("Place");
			HomestayGroup.DisableItem("View Provider");
			HomestayGroup.DisableItem("Unplace");
			HomestayGroup.Visible = false;
			if (Globals.HasPermission(Permissions.Accom)) ActionItemsLayout.Controls.Add(HomestayGroup);
			HomestayGroup.ActionItemClick += HomestayGroup_ActionItemClick;

			AirportGroup = new ActionItemsGroup("Airport");
			AirportGroup.AddItem(new ActionButton(ActionButtonStyle.New));
			AirportGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
			AirportGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
			AirportGroup.DisableItem("ViewModify");
			AirportGroup.DisableItem("Delete");
			AirportGroup.ActionItemClick += AirportGroup_ActionItemClick;
			AirportGroup.Visible = false;

			ClassesGroup = new ActionItemsGroup("Classes");
			// The assign and unassign setup calls run before toolStrip4, toolStrip3 and the two
			// drop-down buttons are used in the lines that follow.
			InitializeAssignClassButton();
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentAssignClass)) ClassesGroup.AddItem(toolStrip4);
			InitializeUnassignClassButton();
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentAssignClass)) ClassesGroup.AddItem(toolStrip3);
			assignDropDownButton.Enabled = false;
			unassignDropDownButton.Enabled = false;
			ClassesGroup.Visible = false;

			// Groups are added to the layout in this order. Fees and Items are added only with
			// their permissions; the rest are added unconditionally.
			ActionItemsLayout.Controls.Add(ActionsGroup); // Actions.
			if (Globals.HasPermission(Permissions.TourGroupEnrolmentFees)) ActionItemsLayout.Controls.Add(FeesGroup);
			if (Globals.HasPermission(Permissions.OfferModify)) ActionItemsLayout.Controls.Add(ItemsGroup); // Offer Items.
			ActionItemsLayout.Controls.Add(HomestayGroup);
			ActionItemsLayout.Controls.Add(AirportGroup);
			ActionItemsLayout.Controls.Add(StudentsGroup);
			ActionItemsLayout.Controls.Add(ClassesGroup);
			ActionItemsLayout.Controls.Add(ViewGroup); // View.
			ActionItemsLayout.Controls.Add(ExportGroup);
			// Click handlers are attached after the groups are in the layout. Items in a group
			// without a handler here, such as Airport, were wired earlier.
			ExportGroup.ActionItemClick += ExportGroup_ActionItemClick;
			ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
			ViewGroup.ActionItemClick += ViewGroup_ActionItemClick;
			FeesGroup.ActionItemClick += FeesGroup_ActionItemClick;
			ClassesGroup.ActionItemClick += ClassesGroup_ActionItemClick;

			// The Outlook group holds one SendMail button and needs no permission.
			OutlookGroup = new ActionItemsGroup("Outlook");
			OutlookGroup.AddItem(new ActionButton(ActionButtonStyle.SendMail));
			OutlookGroup.ActionItemClick += OutlookGroup_ActionItemClick;
			ActionItemsLayout.Controls.Add(OutlookGroup); // Outlook.
		}

		private void OutlookGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			switch (e.ItemName)
			{
				case "SendMail":
					NewEmail();
					break;
			}
		}
		/// <summary>
		/// True when at least one selected accommodation row has a FAMILY_NO, for example two
		/// selected students of whom one is placed. Each selected row must be bound to a
		/// TOUR_GROUP_STUDENTSRow, or the casts throw.
		/// </summary>
		private bool AreAnySelectedTourGroupStudentsPlaced() => AccomDataGrid.SelectedRows.Cast<DataGridViewRow>()
			.Select(x => ((DataRowView)x.DataBoundItem).Row)
			.Cast<DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow>().Any(x => !x.IsFAMILY_NONull());

		/// <summary>
		/// The user chooses between accommodation and agent only on the accommodation tab when some
		/// selected student is placed; in every other case the agent is mailed directly. Cancel
		/// does nothing.
		/// </summary>
		private void NewEmail()
		{
			if (tabControl1.SelectedTab == AccommodationPage && AreAnySelectedTourGroupStudentsPlaced())
			{
				switch (EmailTargetDialog.Show(this, "&Accommodation", "A&gent", EmailTargetResult.Target1))
				{
					case EmailTargetResult.Target1:
						NewEmailToAccommodation();
						break;
					case EmailTargetResult.Target2:
						NewEmailToAgent();
						break;
					case EmailTargetResult.Cancel:
						break;
				}
			} else
			{
				NewEmailToAgent();
			}
		}

		/// <summary>
		/// Builds one recipient per placed family from the selected accommodation rows. Unplaced
		/// students are either skipped or cause a switch to the agent email, depending on the
		/// user's choice.
		/// </summary>
		private void NewEmailToAccommodation()
		{
			var selectedStudents = AccomDataGrid.SelectedRows.Cast<DataGridViewRow>()
				.Select(x => ((DataRowView)x.DataBoundItem).Row)
				.Cast<DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow>()
				.ToList();

			// Students without a FAMILY_NO cannot receive a family email, so the user is warned
			// before anything is sent.
			var unplacedStudents = selectedStudents.Where(x => x.IsFAMILY_NONull()).ToList();
			if (unplacedStudents.Any())
			{
				string msg;
				// Skip(1).Any() means more than one unplaced student, which gets a list and a
				// two-option dialog; exactly one gets a Yes/No/Cancel message box instead.
				if (unplacedStudents.Skip(1).Any())
				{
					msg = "The following students are not placed: \n";
					msg += string.Join("\n", unplacedStudents.Select(x => "\t• " + Util.FormatName(x.FNAME, null, x.LNAME)).ToArray());
					msg += "\n\nWhat would you like to do?";
					switch (GenericTwoOptionDialog.Show(this, "Send Email", msg, "Ignore These Students", "Send Email to Agent Instead", GenericTwoOptionResult.Option1))
					{
						case GenericTwoOptionResult.Option1:
							break;
						case GenericTwoOptionResult.Option2:
							NewEmailToAgent();
							return;
						case GenericTwoOptionResult.Cancel:
							return;
						default: throw new ArgumentOutOfRangeException();
					}
				}
				else
				{
					// Single() is safe here because the branch above handled every count above
					// one.
					msg = unplacedStudents.Select(x => Util.FormatName(x.FNAME, null, x.LNAME)).Single() + " is not placed.";
					msg += "\n\nAddress the email to the agent instead?";
					// Yes means mail the agent instead, No means carry on without this student,
					// and the default button is No.
					switch (MessageBox.Show(this, msg, "Send Email", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
					{
						case DialogResult.Cancel:
							return;
						case DialogResult.Yes:
							NewEmailToAgent();
							return;
						case DialogResult.No:
							break;
						default: throw new ArgumentOutOfRangeException();
					}
				}
			}


			// Groups the students by their family ID so we only create one email per family.
			var placedStudents = selectedStudents
				.Where(x => !x.IsFAMILY_NONull())
				.GroupBy(x => new { x.FAMILY_NO, x.FAMILY_NAME, x.FIRST_NAMES, x.FAMILY_EMAIL }).ToList();
			// selectedStudents.Count is an upper bound on capacity, because each family group
			// yields at most one address. For example, three students in two families give two
			// groups.
			var parsedAddresses = new List<MailAddress>(selectedStudents.Count);
			var unparsedNames = new List<string>();
			foreach (var grouping in placedStudents)
			{
				var name = Util.FormatName(grouping.Key.FIRST_NAMES, null, grouping.Key.FAMILY_NAME);
				// A missing or empty email and one that MailAddress rejects with FormatException
				// are treated the same way: the family's name goes to unparsedNames.
				if (StringExtensionMethods.IsNullOrEmpty(grouping.Key.FAMILY_EMAIL))
				{
					unparsedNames.Add(name);
				} else
				{
					try
					{
						parsedAddresses.Add(new MailAddress(grouping.Key.FAMILY_EMAIL, name));
					} catch (FormatException)
					{
						unparsedNames.Add(name);
					}
				}
			}
			// If some addresses are valid, the user may send to those alone, with No as the
			// default. If none are, an error is shown and nothing is sent. When both lists are
			// empty, for instance when every selected student was unplaced and the user chose to
			// ignore them, neither prompt runs.
			if (unparsedNames.Any())
			{
				if (parsedAddresses.Any())
				{
					var numRecipients = parsedAddresses.Count;
					var unparsedNamesString = string.Join("\n", unparsedNames.Select(x => "\t• " + x).ToArray());
					// numRecipients counts only the parsed addresses, the mail that would actually
					// go out.
					var msg = $"The following recipients do not have a valid email address on file:\n{unparsedNamesString}\n\nSend mail to the other {numRecipients}{Util.SmartPlural(numRecipients, " recipient")} anyway?";
					if (MessageBox.Show(this, msg, "Send Mail", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
				}
				else
				{
					string msg;
					if (unparsedNames.Skip(1).Any()) msg = "None of the selected recipients have a valid email address on file.";
					else msg = unparsedNames.Single() + " does not have a valid email address on file.";
					MessageBox.Show(this, msg, "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			try
			{
				// Passes the address list and whether it holds more than one address. The using
				// block disposes the Mail object once ShowWindow returns.
				using (var mail = Mail.New(parsedAddresses, parsedAddresses.Skip(1).Any())) mail.ShowWindow();
			} catch (COMException ex)
			{
				MessageBox.Show(this, "Stars encountered an error when communicating with Outlook.\n\n" + ex.Message, "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ErrorLog.DumpException(ex, "Tour Group Details, Send Email");
			}
		}

		/// <summary>
		/// Reads the agent from the first TOUR_GROUPS row, so that table must hold a row. Each
		/// failure point shows its own error and returns without opening Outlook.
		/// </summary>
		private void NewEmailToAgent()
		{
			var dataRow = tourGroupDetail.TOUR_GROUPS[0];
			if (dataRow.IsAGENT_NONull())
			{
				MessageBox.Show(this, "There is no agent selected.", "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string emailAddress, name;
			using (var ta = new QueriesTableAdapter().NoTimeout())
			{
				object result;
				result = ta.P_GET_AGENT_EMAIL(dataRow.AGENT_NO);
				// DBNull becomes null, so the IsNullOrEmpty check below covers both a missing and
				// an empty address. The name result is cast directly, without a DBNull check.
				emailAddress = result is DBNull ? null : (string)result;

				result = ta.P_GET_AGENT_NAME(dataRow.AGENT_NO);
				name = (string)result;
			}
			if (StringExtensionMethods.IsNullOrEmpty(emailAddress))
			{
				MessageBox.Show(this, "There is no email address on file for " + name + ".", "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			MailAddress address;
			try
			{
				// MailAddress throws FormatException for a malformed address, which is turned into
				// an error message instead of a crash.
				address = new MailAddress(emailAddress, name);
			} catch (FormatException)
			{
				MessageBox.Show(this, "The email address for " + name + " is not valid.", "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			try
			{
				// Opens a single-recipient compose window with the same COM error handling as the
				// accommodation email.
				using (var mail = Mail.New(address)) mail.ShowWindow();
			} catch (COMException ex)
			{
				MessageBox.Show(this, "Stars encountered an error when communicating with Outlook.\n\n" + ex.Message, "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ErrorLog.DumpException(ex, "Tour Group Detals, Send Email");
			}
		}

		/// <summary>
		/// Dispatches the Students group buttons by item name. Names not listed are ignored.
		/// </summary>
		private void StudentsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			switch (e.ItemName)
			{
				case "Import":
					DoImportStudents();
					break;
				case "Blank Excel":
					SaveBlankImportSheet();
					break;
			}
		}

		/// <summary>
		/// Item names come from the button styles added in InitializeActionItems.
		/// </summary>
		private void AirportGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			switch (e.ItemName)
			{
				case "New":
					NewAirport();
					break;
				case "ViewModify":
					ModifySelectedAirport();
					break;
				case "Delete":
					DeleteSelectedAirport();
					break;
			}
		}

		/// <summary>
		/// The new row is added to the table before the dialog opens, so the dialog edits a live
		/// row, and Cancel removes it again. The pickup date defaults to the accommodation start
		/// date when accommodation is checked, otherwise to the tour start date.
		/// </summary>
		private void NewAirport()
		{
			var newRow = tourGroupDetail.TOUR_GROUP_AIRPORT.NewTOUR_GROUP_AIRPORTRow();
			newRow.APU_DATE = checkAccommodation.Checked ? dateAccomStart.Value.Date : dateStart.Value.Date;
			newRow.TOUR_GROUPSRow = tourGroupDetail.TOUR_GROUPS[0];
			// These string columns are set to empty strings so they never hold DBNull, which the
			// typed row properties cannot return.
			newRow.FLIGHT = newRow.NOTES = newRow.PU_BY = newRow.PU_FROM = newRow.PU_TO = "";
			tourGroupDetail.TOUR_GROUP_AIRPORT.AddTOUR_GROUP_AIRPORTRow(newRow);
			var dlg = new TourGroupAirportDialog(tourGroupDetail, newRow);
			if (dlg.ShowDialog(this) == DialogResult.Cancel)
			{
				tourGroupDetail.TOUR_GROUP_AIRPORT.RemoveTOUR_GROUP_AIRPORTRow(newRow);
			} else
			{
				// Any result other than Cancel keeps the row and puts the window into edit mode if
				// it is not already there.
				if (!editing) BeginEdit();
			}
		}

		/// <summary>
		/// Assumes at least one selected airport row, since SelectedRows[0] throws otherwise. The
		/// old values are saved first because the dialog changes the row in place.
		/// </summary>
		private void ModifySelectedAirport()
		{
			var row = (DataSets.TourGroupDetail.TOUR_GROUP_AIRPORTRow)((DataRowView)AirportDataGridView.SelectedRows[0].DataBoundItem).Row;
			var oldApuDate = row.APU_DATE;
			var oldFlight = row.FLIGHT;
			var oldPuBy = row.PU_BY;
			var oldPuFrom = row.PU_FROM;
			var oldPuTo = row.PU_TO;
			var dlg = new TourGroupAirportDialog(tourGroupDetail, row);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// Edit mode starts only if the dialog actually left changes in the dataset.
				if (tourGroupDetail.HasChanges() && !editing) BeginEdit();
				// If there's no enrolment, and the TGA is attached to an offer, update the offer item?
				if (!EnrolNo.HasValue && !row.IsTOUR_GROUP_OFFER_ITEM_IDNull())
				{
					// The lookup returns null when the linked offer item is not in this dataset,
					// and then nothing is copied.
					var offerItemRow = tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.FindByTOUR_GROUP_OFFER_ITEM_ID(row.TOUR_GROUP_OFFER_ITEM_ID);
					if (offerItemRow != null)
					{
						var newApuDate = row.APU_DATE;
						var newFlight = row.FLIGHT;
						var newPuBy = row.PU_BY;
						var newPuFrom = row.PU_FROM;
						var newPuTo = row.PU_TO;
						// Because of short-circuiting, the question is asked only when at least
						// one of the five fields changed.
						if ((oldApuDate != newApuDate || oldFlight != newFlight || oldPuBy != newPuBy || oldPuFrom != newPuFrom || oldPuTo != newPuTo) &&
							MessageBox.Show(this, "Do you wish to update the offer invoice item with your changes?", "Update Airport Details", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							// Only changed fields are copied: the date in round-trip "o" format to
							// DATA_5, flight to DATA_1, PU_BY to DATA_2, PU_FROM to DATA_3 and
							// PU_TO to DATA_4.
							if (oldApuDate != newApuDate) offerItemRow.DATA_5 = newApuDate.ToString("o");
							if (oldFlight != newFlight) offerItemRow.DATA_1 = newFlight;
							if (oldPuBy != newPuBy) offerItemRow.DATA_2 = newPuBy;
							if (oldPuFrom != newPuFrom) offerItemRow.DATA_3 = newPuFrom;
							if (oldPuTo != newPuTo) offerItemRow.DATA_4 = newPuTo;
						}
					}
				}
			}
		}
	}
}
