/*
 * Handles the records on the student details window. Grid selections are turned into key lists.
 * Popup editors open for new or existing eCOE, visa, airport, insurance and contact records, and
 * records are deleted either through stored-procedure queries or through the typed StudentDetail
 * DataSet and its table adapters. Ribbon items are enabled or disabled to match each grid's
 * selection. The Modify methods stash the row or its key in a form field before showing a popup,
 * and the matching OKClicked handler reads that field back, so each popup has to be opened through
 * those methods first. Populate either fills the DataSet for a saved student or seeds a new
 * STUDENT row, then starts background loads and a background status-bar query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.DataSets.StudentDetail;
using SelnoVel.Stars.DataSets.StudentDetailTableAdapters;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
	partial class StudentDetailsWindow
	{
		/// <summary>
		/// Collects ENROL_NO from each selected enrolment row by unwrapping the bound DataRowView
		/// to its typed row. The list follows SelectedRows order and is empty when nothing is
		/// selected. The grid must be bound to ENROL_SIMPLE rows or the casts throw.
		/// </summary>
		List<int> GetSelectedEnrolmentNos()
		{
			List<int> list = new List<int>();

			foreach (DataGridViewRow row in EnrolmentsData.SelectedRows)
			{
				ENROL_SIMPLERow detailRow = (ENROL_SIMPLERow)((DataRowView)row.DataBoundItem).Row;

				list.Add(detailRow.ENROL_NO);
			}

			return list;
		}

		/// <summary>
		/// Same unwrapping as GetSelectedEnrolmentNos, collecting HOMESTAY_NO from each selected
		/// placement row, or an empty list when none is selected.
		/// </summary>
		List<int> GetSelectedHomestayNos()
		{
			List<int> list = new List<int>();

			foreach (DataGridViewRow row in HomestayPlacementsData.SelectedRows)
			{
				HOMESTAYRow detailRow = (HOMESTAYRow)((DataRowView)row.DataBoundItem).Row;

				list.Add(detailRow.HOMESTAY_NO);
			}

			return list;
		}

		/// <summary>
		/// Same unwrapping again, collecting APU_NO from each selected airport row.
		/// </summary>
		List<int> GetSelectedAirportNos()
		{
			List<int> list = new List<int>();

			foreach (DataGridViewRow row in AirportData.SelectedRows)
			{
				AIRPORTRow detailRow = (AIRPORTRow)((DataRowView)row.DataBoundItem).Row;

				list.Add(detailRow.APU_NO);
			}

			return list;
		}

		// !! Action Handlers !!

		// COE Methods

		void NewCoe()
		{
			// eCOE items need a saved student number, so an unsaved student gets an information
			// message and no popup opens.
			if (_studentNo.HasValue == false)
			{
				MessageBox.Show(this, "You must save the student first before adding eCOE items.", "New eCOE", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			_coePopupContent.SetDefaultValues();
			// _coeid is cleared here and set to the row key in ModifyCoe, so it tells which
			// existing record, if any, the open popup is editing.
			_coeid = null;

			// The popup is anchored at the top-right corner of the ribbon's New item and drops
			// down to the right; the other popups in this file are placed the same way.
			_coePopup.Show(COEGroup.GetItem("New"), COEGroup.GetItemTopRight("New"), ToolStripDropDownDirection.Right);
		}

		void ModifyCoe(int rowIndex)
		{
			// A negative index means no row, so nothing opens and _coeid keeps its previous value.
			if (rowIndex < 0)
				return;

			ATTEND_TRACKINGRow r = (ATTEND_TRACKINGRow)((DataRowView)COEData.Rows[rowIndex].DataBoundItem).Row;

			_coeid = r.ATTEND_TRACKING_NO;

			_coePopupContent.SetValues(r);

			_coePopup.Show(COEGroup.GetItem("Modify"), COEGroup.GetItemTopRight("Modify"), ToolStripDropDownDirection.Right);
		}

		void DeleteCoe(int rowIndex)
		{
			if (rowIndex >= 0)
			{
				ATTEND_TRACKINGRow r = (ATTEND_TRACKINGRow)((DataRowView)COEData.Rows[rowIndex].DataBoundItem).Row;
				// Delete only marks the DataSet row as deleted; nothing reaches the database until
				// the adapter's Update below.
				r.Delete();
			}
			// Update is given the whole DataSet, so it sends every pending change in the adapter's
			// table. It runs whether or not a row was marked above.
			aTTEND_TRACKINGTableAdapter.Update(studentDetail);
		}

		// Visa Methods
		void NewVisa()
		{
			if (_studentNo.HasValue == false)
			{
				MessageBox.Show(this, "You must save the student first before adding visa items.", "New Visa", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			_visaPopupContent.SetDefaultValues();
			_visaId = null;

			_visaPopup.Show(VisaGroup.GetItem("New"), VisaGroup.GetItemTopRight("New"), ToolStripDropDownDirection.Right);
		}

		void ModifyVisa(int rowIndex)
		{
			if (rowIndex < 0)
				return;

			VISARow r = (VISARow)((DataRowView)VisaData.Rows[rowIndex].DataBoundItem).Row;

			_visaId = r.CUSTOMER_VISA_NO;

			_visaPopupContent.SetValues(r);

			_visaPopup.Show(VisaGroup.GetItem("Modify"), VisaGroup.GetItemTopRight("Modify"), ToolStripDropDownDirection.Right);
		}

		void DeleteVisa(int rowIndex)
		{
			if (rowIndex >= 0)
			{
				VISARow r = (VISARow)((DataRowView)VisaData.Rows[rowIndex].DataBoundItem).Row;

				// The visa is removed in the database by stored procedure, stamped with the
				// current user's number; the local row is left alone.
				_queriesTableAdapter.P_DELETE_STUDENT_VISA(r.CUSTOMER_VISA_NO, Globals.CurrentUser.UserNo);
			}

			// Reloading the visa data is what drops the deleted record from the grid, and it also
			// runs when the index was negative.
			RepopulateVisa();
		}

		// Airport Methods
		void ModifyAirport(int rowIndex)
		{
			if (rowIndex < 0)
				return;

			AIRPORTRow r = (AIRPORTRow)((DataRowView)AirportData.Rows[rowIndex].DataBoundItem).Row;
			// BeginEdit opens an edit on the row, which is kept in _modifyingApuRow so
			// airportPopupContent_OKClicked can write the popup's values back to it.
			r.BeginEdit();

			// The popup is also given the first STUDENT row, so a student must already be loaded.
			_airportPopupContent.SetValues(r, studentDetail.STUDENT[0]);
			_modifyingApuRow = r;

			_airportPopup.Show(AirportGroup.GetItem("Modify"), AirportGroup.GetItemTopRight("Modify"), ToolStripDropDownDirection.Right);
		}

		/// <summary>
		/// Copies the popup's fields onto the row stored by ModifyAirport, sends the same values to
		/// P_UPDATE_AIRPORT with the current user's number, then reloads the airport data.
		/// _modifyingApuRow must have been set by ModifyAirport beforehand.
		/// </summary>
		void airportPopupContent_OKClicked(object sender, EventArgs e)
		{
			_modifyingApuRow.APU_DATE = _airportPopupContent.AirportTime;
			_modifyingApuRow.FLIGHT = _airportPopupContent.Flight;
			_modifyingApuRow.LOCATION_NO = _airportPopupContent.LocationNo;
			_modifyingApuRow.NOTES = _airportPopupContent.Notes;
			_modifyingApuRow.PU_BY = _airportPopupContent.PickUpBy;
			_modifyingApuRow.PU_FROM = _airportPopupContent.From;
			_modifyingApuRow.PU_TO = _airportPopupContent.To;
			// The popup's Status is narrowed to short to fit the STATUS_NO column.
			_modifyingApuRow.STATUS_NO = (short)_airportPopupContent.Status;

			_airportQueriesAdapter.P_UPDATE_AIRPORT(_modifyingApuRow.APU_NO, _modifyingApuRow.PU_FROM, _modifyingApuRow.PU_TO, _modifyingApuRow.APU_DATE, _modifyingApuRow.PU_BY, _modifyingApuRow.FLIGHT, _modifyingApuRow.STATUS_NO, _modifyingApuRow.NOTES, _modifyingApuRow.LOCATION_NO, Globals.CurrentUser.UserNo);

			RepopulateAirport();
		}

		void DeleteAirport(int rowIndex)
		{
			if (rowIndex < 0)
				return;

			AIRPORTRow r = (AIRPORTRow)((DataRowView)AirportData.Rows[rowIndex].DataBoundItem).Row;

			// The record is deleted in the database first by stored procedure. The following
			// r.Delete() only removes it from the local table so the grid drops it; no adapter
			// Update follows.
			_queriesTableAdapter.P_DELETE_AIRPORT(r.APU_NO);

			r.Delete();
		}

		// Insurance Methods
		void ModifyInsurance(int rowIndex)
		{
			if (rowIndex < 0)
				return;

			INSURANCERow r = (INSURANCERow)((DataRowView)InsuranceData.Rows[rowIndex].DataBoundItem).Row;
			// As with airports, the edited row is held in _modifyingInsuranceRow for
			// insurancePopupContent_OKClicked to read back.
			r.BeginEdit();

			_insurancePopupContent.SetValues(r);
			_modifyingInsuranceRow = r;

			_insurancePopup.Show(InsuranceGroup.GetItem("Modify"), InsuranceGroup.GetItemTopRight("Modify"), ToolStripDropDownDirection.Right);
		}

		/// <summary>
		/// Writes the popup's dates and notes onto the held row, updates the database through
		/// P_UPDATE_INSURANCE, which takes no user number, then reloads the insurance data.
		/// </summary>
		void insurancePopupContent_OKClicked(object sender, EventArgs e)
		{
			_modifyingInsuranceRow.FROM_DATE = _insurancePopupContent.FromDate;
			_modifyingInsuranceRow.TO_DATE = _insurancePopupContent.ToDate;
			_modifyingInsuranceRow.NOTES = _insurancePopupContent.Notes;

			_queriesTableAdapter.P_UPDATE_INSURANCE(_modifyingInsuranceRow.CUSTOMER_INSURANCE_NO, _modifyingInsuranceRow.FROM_DATE, _modifyingInsuranceRow.TO_DATE, _modifyingInsuranceRow.NOTES);

			RepopulateInsurance();
		}

		void DeleteInsurance(int rowIndex)
		{
			if (rowIndex < 0)
				return;

			INSURANCERow r = (INSURANCERow)((DataRowView)InsuranceData.Rows[rowIndex].DataBoundItem).Row;

			// The database row is deleted by procedure with the current user's number, then the
			// local row is marked deleted so it leaves the grid.
			_queriesTableAdapter.P_DELETE_INSURANCE(r.CUSTOMER_INSURANCE_NO, Globals.CurrentUser.UserNo);
			r.Delete();
		}

		// Contact Methods
		void contactPopupContent_OKClicked(object sender, EventArgs e)
		{
			// If it's null then we're creating a new contact.
			if (_modifyingContactRow == null)
			{
				// A new contact row is linked to the first STUDENT row and added to the CONTACTS
				// table before its fields are filled, so it is in the Added state when Update
				// runs.
				_modifyingContactRow = studentDetail.CONTACTS.NewCONTACTSRow();
				_modifyingContactRow.STUDENTRow = studentDetail.STUDENT[0];
				studentDetail.CONTACTS.AddCONTACTSRow(_modifyingContactRow);
			}

			_modifyingContactRow.NAME = _contactPopupContent.ContactName;
			_modifyingContactRow.CONTACT_INFO = _contactPopupContent.ContactInfo;
			_modifyingContactRow.ADDRESS1 = _contactPopupContent.ContactAddress1;
			_modifyingContactRow.ADDRESS2 = _contactPopupContent.ContactAddress2;
			_modifyingContactRow.SUBURB = _contactPopupContent.ContactCity;
			_modifyingContactRow.STATE = _contactPopupContent.ContactState;
			_modifyingContactRow.POSTCODE = _contactPopupContent.ContactZip;
			_modifyingContactRow.PHONE1 = _contactPopupContent.ContactPhone1;
			_modifyingContactRow.PHONE2 = _contactPopupContent.ContactPhone2;
			_modifyingContactRow.EMAIL = _contactPopupContent.ContactEmail;

			// Update is passed just this row, so the adapter sends an INSERT or UPDATE for it
			// depending on its row state and leaves other pending contact changes alone.
			cONTACTSTableAdapter.Update(_modifyingContactRow);
		}

		void NewContact()
		{
			_contactPopupContent.SetDefaultValues();

			// Null marks that a new contact is being created
			_modifyingContactRow = null;

			// The popup shows default values, and the null _modifyingContactRow makes
			// contactPopupContent_OKClicked create a new row when OK is pressed.
			_contactPopup.Show(AddressGroup.GetItem("New"), AddressGroup.GetItemTopRight("New"), ToolStripDropDownDirection.Right);
		}

		void ModifyContact(int rowIndex)
		{
			if (rowIndex < 0)
				return;

			CONTACTSRow r = (CONTACTSRow)((DataRowView)AddressContactsData.Rows[rowIndex].DataBoundItem).Row;

			// I set this so I know I am modifying an existing. If I am adding new, I'll set it to null.
			_modifyingContactRow = r;


			_contactPopupContent.SetValues(r);

			_contactPopup.Show(AddressGroup.GetItem("Modify"), AddressGroup.GetItemTopRight("Modify"), ToolStripDropDownDirection.Right);
		}

		void DeleteContact(int rowIndex)
		{
			if (rowIndex < 0)
				return;

			CONTACTSRow r = (CONTACTSRow)((DataRowView)AddressContactsData.Rows[rowIndex].DataBoundItem).Row;

			r.Delete();

			// Updating the row after Delete sends its DELETE to the database.
			cONTACTSTableAdapter.Update(r);
		}

		void NewHomestayPayment()
		{
			// Unlike the other New methods, an unsaved student here raises an exception rather
			// than showing a message.
			if (!_studentNo.HasValue) throw new InvalidOperationException("Student must be saved first");

			var wizard = new Wizards.HomestayPaymentsWizard(_studentNo.Value);
			// The payments grid is reloaded only when the wizard closes with OK.
			if (wizard.ShowDialog() == DialogResult.OK)
				RepopulateHomestayPayments();
		}

		void DeleteHomestayPayment(int rowIndex)
		{
			if (rowIndex < 0)
				return;

			// The row is taken from the first selected row of the grid; rowIndex only guards
			// against a negative value.
			HOMESTAY_PAYMENTSRow r = (HOMESTAY_PAYMENTSRow)((DataRowView)HomestayPaymentsGrid.SelectedRows[0].DataBoundItem).Row;

			// Payments already paid out are refused with a message and are never sent to the
			// delete procedure.
			if (r.PAID)
			{
				MessageBox.Show(this, "This payment has already been paid out and cannot be deleted.", "Delete Scheduled Payment", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			// The database delete runs first; the local row is then removed with the grid's
			// grouping switched off around it.
			_queriesTableAdapter.P_DELETE_HOMESTAY_PAYMENT(r.HOMESTAY_PAY_NO);

			// Removing the Grouping before doing anything else prevents an unhandled exception from being thrown.
			_homestayPaymentsGrouper.RemoveGrouping();
			r.Delete();
			// Grouping is restored on FAMILY_NO once the row has been marked deleted.
			_homestayPaymentsGrouper.SetGroupOn("FAMILY_NO");
		}


		/// <summary>
		/// ViewModify needs exactly one selected diary entry. Delete also needs that entry's
		/// USER_NO to match the current user, or the DiaryStudentOtherDelete permission. Any other
		/// selection count disables both.
		/// </summary>
		private void DiaryData_SelectionChanged(object sender, EventArgs e)
		{
			if (DiaryData.SelectedRows.Count == 1)
			{
				DiaryGroup.EnableItem("ViewModify");
				if (((DIARYRow)((DataRowView)DiaryData.SelectedRows[0].DataBoundItem).Row).USER_NO == Globals.CurrentUser.UserNo || Globals.HasPermission(Permissions.DiaryStudentOtherDelete))
					DiaryGroup.EnableItem("Delete");
				else
					DiaryGroup.DisableItem("Delete");
			}
			else
			{
				DiaryGroup.DisableItem("ViewModify");
				DiaryGroup.DisableItem("Delete");
			}
		}

		/// <summary>
		/// Modify and Delete need exactly one selected row, while the Word export only needs at
		/// least one. The export item is touched only while the airport tab is the selected one, so
		/// selection changes on a hidden tab leave it alone.
		/// </summary>
		private void AirportData_SelectionChanged(object sender, EventArgs e)
		{
			if (AirportData.SelectedRows.Count >= 1)
			{
				if (AirportData.SelectedRows.Count == 1)
				{
					AirportGroup.EnableItem("Modify");
					AirportGroup.EnableItem("Delete");
				}
				else
				{
					AirportGroup.DisableItem("Modify");
					AirportGroup.DisableItem("Delete");
				}

				if (_selectedTab == "AirportPage")
					ExportGroup.EnableItem("Word");
			}
			else
			{
				AirportGroup.DisableItem("Modify");
				AirportGroup.DisableItem("Delete");

				if (_selectedTab == "AirportPage")
					ExportGroup.DisableItem("Word");
			}
		}

		/// <summary>
		/// Follows the airport rules: every placement action needs exactly one selected row, and
		/// Word export needs at least one and is only changed while the homestay tab is current.
		/// </summary>
		private void HomestayPlacementsData_SelectionChanged(object sender, EventArgs e)
		{
			if (HomestayPlacementsData.SelectedRows.Count >= 1)
			{
				if (HomestayPlacementsData.SelectedRows.Count == 1)
				{
					HomestayGroup.EnableItem("Modify");
					HomestayGroup.EnableItem("Delete");
					HomestayGroup.EnableItem("Place");
					HomestayGroup.EnableItem("Unplace");
					HomestayGroup.EnableItem("Edit Notes");
					HomestayGroup.EnableItem("Extend/Change");
					HomestayGroup.EnableItem("View Provider");
				}
				else
				{
					HomestayGroup.DisableItem("Modify");
					HomestayGroup.DisableItem("Delete");
					HomestayGroup.DisableItem("Place");
					HomestayGroup.DisableItem("Unplace");
					HomestayGroup.DisableItem("Edit Notes");
					HomestayGroup.DisableItem("Extend/Change");
					HomestayGroup.DisableItem("View Provider");
				}

				if (_selectedTab == "HomestayPage")
					ExportGroup.EnableItem("Word");
			}
			else
			{
				HomestayGroup.DisableItem("Modify");
				HomestayGroup.DisableItem("Delete");
				HomestayGroup.DisableItem("Place");
				HomestayGroup.DisableItem("Unplace");
				HomestayGroup.DisableItem("Edit Notes");
				HomestayGroup.DisableItem("Extend/Change");
				HomestayGroup.DisableItem("View Provider");

				if (_selectedTab == "HomestayPage")
					ExportGroup.DisableItem("Word");
			}
		}

		private void AddressContactsData_SelectionChanged(object sender, EventArgs e)
		{
			if (AddressContactsData.SelectedRows.Count == 1)
			{
				AddressGroup.EnableItem("Modify");
				AddressGroup.EnableItem("Delete");
			}
			else
			{
				AddressGroup.DisableItem("Modify");
				AddressGroup.DisableItem("Delete");
			}
		}

		private void COEData_SelectionChanged(object sender, EventArgs e)
		{
			if (COEData.SelectedRows.Count == 1)
			{
				COEGroup.EnableItem("Modify");
				COEGroup.EnableItem("Delete");
			}
			else
			{
				COEGroup.DisableItem("Modify");
				COEGroup.DisableItem("Delete");
			}
		}

		private void VisaData_SelectionChanged(object sender, EventArgs e)
		{
			if (VisaData.SelectedRows.Count == 1)
			{
				VisaGroup.EnableItem("Modify");
				VisaGroup.EnableItem("Delete");
			}
			else
			{
				VisaGroup.DisableItem("Modify");
				VisaGroup.DisableItem("Delete");
			}
		}

		private void InsuranceData_SelectionChanged(object sender, EventArgs e)
		{
			// Unlike the airport and homestay grids, insurance Word export here needs exactly one
			// selected row.
			if (InsuranceData.SelectedRows.Count == 1)
			{
				InsuranceGroup.EnableItem("Modify");

				if (_selectedTab == "InsurancePage")
					ExportGroup.EnableItem("Word");

				InsuranceGroup.EnableItem("Delete");
			}
			else
			{
				InsuranceGroup.DisableItem("Modify");
				InsuranceGroup.DisableItem("Delete");

				if (_selectedTab == "InsurancePage")
					ExportGroup.DisableItem("Word");
			}
		}

		/// <summary>
		/// Delete is enabled only for one selected payment that is not PAID. The as-cast leaves row
		/// null for a non-DataRowView item, which disables Delete.
		/// </summary>
		private void HomestayPaymentsGrid_SelectionChanged(object sender, EventArgs e)
		{
			if (HomestayPaymentsGrid.SelectedRows.Count == 1)
			{
				if (_selectedTab == "HomestayPage")
					ExportGroup.EnableItem("Word");

				var row = HomestayPaymentsGrid.SelectedRows[0].DataBoundItem as DataRowView;

				if (row != null && !((HOMESTAY_PAYMENTSRow)row.Row).PAID)
					HomestayPaymentsGroup.EnableItem("Delete");
				else
					HomestayPaymentsGroup.DisableItem("Delete");
			}
			else
			{
				HomestayPaymentsGroup.DisableItem("Delete");

				if (_selectedTab == "HomestayPage")
					ExportGroup.DisableItem("Word");
			}
		}

		/// <summary>
		/// Each single selection fetches that offer's notes from the database on the UI thread,
		/// under a wait cursor, using a fresh no-timeout query adapter that is disposed afterwards.
		/// A DBNull result or any other selection count empties the notes box.
		/// </summary>
		private void OffersData_SelectionChanged(object sender, EventArgs e)
		{
			if (OffersData.SelectedRows.Count == 1)
			{
				if (_selectedTab == "OffersPage")
					ExportGroup.EnableItem("Word");

				var row = (OFFERRow)((DataRowView)OffersData.SelectedRows[0].DataBoundItem).Row;
				var offerNo = row.OFFER_NO;
				using (new WaitCursorWrapper())
				{
					using (var qta = new DataSets.StudentDetailTableAdapters.QueriesTableAdapter().NoTimeout())
					{
						var notes = qta.GetOfferNotes(offerNo);
						if (notes is System.DBNull) textOfferNotes.Text = null;
						else textOfferNotes.Text = (string)notes;
					}
				}
			}
			else
			{
				if (_selectedTab == "OffersPage")
					ExportGroup.DisableItem("Word");
				textOfferNotes.Text = null;
			}
		}

		private void EnrolmentsData_SelectionChanged(object sender, EventArgs e)
		{
			if (EnrolmentsData.SelectedRows.Count >= 1)
			{
				if (_selectedTab == "EnrolmentsPage")
					ExportGroup.EnableItem("Word");
			}
			else
			{
				if (_selectedTab == "EnrolmentsPage")
					ExportGroup.DisableItem("Word");
			}
		}

		#region Bindings

		/// <summary>
		/// Fills the lookup combos from enum lists and from the country identifier list. The
		/// student type and post-to combos have SelectedValue bound to the OS and POST_TO columns
		/// of the student binding source.
		/// </summary>
		private void InitializeOtherBindings()
		{
			// Simple query against non-DataTable lists, so do not want to use the async loading code path. Just run directly.
			DetailsSType.BindKvpList(Util.EnumToList<short>(typeof(StudentType), false, false));
			DetailsSType.DataBindings.Add("SelectedValue", sTUDENTBindingSource, "OS");

			AddressPostTo.BindKvpList(Util.EnumToList<short>(typeof(PostTo), false, false));
			AddressPostTo.DataBindings.Add("SelectedValue", sTUDENTBindingSource, "POST_TO");

			_nameEditor.Bind(sTUDENTBindingSource);

			// AV-016: Country of Birth
			comboAvetmissCountryOfBirth.DisplayMember = "FullName";
			comboAvetmissCountryOfBirth.ValueMember = "Identifier";
			comboAvetmissCountryOfBirth.DataSource = Avetmiss.CountryIdentifierList.Instance.Values.ToList();

			comboAvetmissHighestSchool.BindKvpList(Util.EnumToList<short>(typeof(Avetmiss.HighestSchoolLevelCompleted), false, false));
			comboAvetmissIndigenousStatus.BindKvpList(Util.EnumToList<short>(typeof(Avetmiss.IndigenousStatus), false, false));
			comboAvetmissLabourForceStatus.BindKvpList(Util.EnumToList<short>(typeof(Avetmiss.LabourForceStatus), false, false));
			var surveyContactList = Util.EnumToList<short>(typeof(Avetmiss.SurveyContactStatus), true, false);
			var spokenEnglishList = Util.EnumToList<short>(typeof(Avetmiss.ProficiencyInSpokenEnglish), true, false);
			// Add an empty entry at the top of the optional lists
			spokenEnglishList.Insert(0, new KeyValuePair<object, string>(DBNull.Value, null));
			// The blank entries use DBNull.Value as their key, so choosing them gives a database
			// null rather than an enum value.
			surveyContactList.Insert(0, new KeyValuePair<object, string>(DBNull.Value, null));
			comboAvetmissSurveyContactStatus.BindKvpList(surveyContactList);
			comboAvetmissProficiency.BindKvpList(spokenEnglishList);
			comboAvetmissState.BindKvpList(Util.EnumToList<short>(typeof(Avetmiss.StateIdentifier), false, false));

			// The selection wrappers returned for the two flag combos are kept in form fields
			// rather than discarded.
			_avetmissPriorEducationSelectionWrapper = comboAvetmissPriorEducation.BindFlagsEnum<short>(typeof(Avetmiss.PriorEducationalAchievement), "(None)");
			_avetmissDisabilitiesSelectionWrapper = comboAvetmissDisabilities.BindFlagsEnum<short>(typeof(Avetmiss.DisabilityType), "(None)");
		}

		/// <summary>
		/// Runs the current-enrolment-group query on a BackgroundWorker. It stores the group's
		/// start and end dates in form fields and builds the status text in a captured local. The
		/// completion handler creates the status-bar label the first time and only updates its text
		/// afterwards.
		/// </summary>
		private void RefreshStatusItemsAsync()
		{
			string statusString = null;

			var statusThread = new BackgroundWorker();
			statusThread.DoWork += (o, e) =>
			{
				if (_studentNo.HasValue)
				{
					using (var tbl = new P_GET_STUD_CUR_ENROL_GROUP_INFOTableAdapter().NoTimeout())
					{
						// Only the first returned row is read, so the query must return at least
						// one row for the dates and text to be set.
						var data = tbl.GetData(_studentNo.Value)[0];
						_enrolGroupStart = (data.IsFROM_DATENull() ? (DateTime?)null : data.FROM_DATE);
						_enrolGroupEnd = (data.IsTO_DATENull() ? (DateTime?)null : data.TO_DATE);
						// Text is built only when both dates are present; otherwise statusString
						// stays null and the label gets null text.
						if (!data.IsFROM_DATENull() && !data.IsTO_DATENull())
						{
							// When today falls between FROM_DATE and TO_DATE inclusive, the text
							// shows the current period with both current and overall attendance.
							// Otherwise it shows the last period with overall attendance only.
							if (DateTime.Today >= data.FROM_DATE && DateTime.Today <= data.TO_DATE)
								statusString = string.Format("Current Enrolment Period: {0:d} - {1:d} (Attendance: Cur {2}%, Ovr {3}%)", data.FROM_DATE, data.TO_DATE, data.CUR_ATT, data.OVR_ATT);
							else
								statusString = $"Last Enrolment Period: {data.FROM_DATE:d} - {data.TO_DATE:d} (Attendance: {data.OVR_ATT}%)";
						}
					}
				}
				else
				{
					// An unsaved student clears both enrolment-group dates.
					_enrolGroupEnd = _enrolGroupStart = null;
				}
			};
			statusThread.RunWorkerCompleted += (o, e) =>
			{
				if (_statusEnrolGroup == null)
					_statusEnrolGroup = StatusBar.AddLabel(statusString);
				else
					_statusEnrolGroup.Text = statusString;
			};
			statusThread.RunWorkerAsync();
		}

		#endregion

		#region Load Data

		void Populate()
		{
			// A fresh DataLoadHelper is created per Populate. Each synchronous load goes through
			// its TryLoad with a label, and ShowWarningIfNeeded is the last step.
			_dataLoadHelper = new DataLoadHelper(this);
			
			// Note: this order matters, because of the way timezone conversion works, so we need all the data we might need for conversion already loaded before we do the rest
			if (_studentNo.HasValue)
			{
				// STUDENT is filled first because later steps read STUDENT[0], such as EXT_STN,
				// WHO_DATELocal and the airport popup values.
				_dataLoadHelper.TryLoad(() => sTUDENTTableAdapter.Fill(studentDetail.STUDENT, _studentNo.Value), "Student Details");
				_dataLoadHelper.TryLoad(() => aTTEND_TRACKINGTableAdapter.Fill(studentDetail.ATTEND_TRACKING, _studentNo.Value), "Attendance Tracking");
				_dataLoadHelper.TryLoad(() => cONTACTSTableAdapter.Fill(studentDetail.CONTACTS, _studentNo.Value), "Contacts");

				_dataLoadHelper.TryLoad(() => listStudentSentAttendanceLettersTableAdapter.Fill(studentDetail.ListStudentSentAttendanceLetters, _studentNo.Value), "Attendance Letters");

				// These are backgrounded so they don't have to block delay the window showing up
				LoadInsuranceAsync();
				LoadAiportAsync();
				LoadDiaryAsync();
				LoadOffersAsync();
				LoadVisasAsync();
				LoadHomestayAsync();
				LoadEnrollmentsAsync();
				LoadSurveysAsync();
				_dataLoadHelper.TryLoad(() =>
				{
					// The documents step is skipped when _documentInterface is null.
					_documentInterface?.PopulateDocuments();
				}, "Documents");

				_studentNoOk = true;

				if (studentDetail.STUDENT.Count > 0)
				{
					// EXT_STN as loaded is kept in _oldStudentNo, but only when the student row
					// exists.
					_oldStudentNo = studentDetail.STUDENT[0].EXT_STN;
				}
				// An empty string clears any error shown against the student number box.
				errorProvider1.SetError(DetailsSNo, "");
				resyncThisStudentToolStripMenuItem.Visible = true;
			}
			else
			{
				// If it's new, set the defaults.
				_addressCountryChosen = false;

				// A defaulted STUDENT row is added so the bound controls have a current row to
				// edit. Save stays disabled until the form enables it.
				STUDENTRow r = studentDetail.STUDENT.NewSTUDENTRow();
				SetDefaultValues(r);
				studentDetail.STUDENT.AddSTUDENTRow(r);

				BeginEdit();

				ActionsGroup.DisableItem("Save");

				resyncThisStudentToolStripMenuItem.Visible = false;
			}

			// Must do this before anything else. The bit flag combo boxes reset this.
			LoadBitFlagComboBoxes();

			// This must be done manually because it is a bound control. Not doing so will cause an exception.
			// Make it '(New)' if it's a new record.
			SetSNameText();

			SetCaption();

			// Delaying this fixes an error when Timezone format is used
			PopulateDetailsPageUnboundControls();

			// See if we need to show the visa expiry warning
			CheckVisaWarning();

			RefreshStatusItemsAsync();

			_dataLoadHelper.ShowWarningIfNeeded();
		}

		private void PopulateDetailsPageUnboundControls()
		{
			// Show the created at date in the details page
			if (_studentNo.HasValue)
			{
				// Shown only for saved students, since STUDENT[0] comes from the database; "g" is
				// the general short date and time format.
				DetailsWhen.Text = studentDetail.STUDENT[0].WHO_DATELocal.ToString("g");
			}
		}

		/// <summary>
		/// Retries an SQL query 5 times before giving up. Used to bandaid problems with SQL connection timeouts <i>that can't otherwise be identified</i>.
		/// </summary>
		/// <param name="action"></param>
		static void RudimentrySqlRetry(Action action)
		{
			// With retries at 5 the action runs at most six times. Failures one to five decrement
			// the counter to 0, and the sixth failure sees 0 and rethrows.
			int retries = 5;

			while (true)
			{
				try
				{
					action();
					return;
				}
				catch (System.Data.SqlClient.SqlException) // Don't catch other types of exceptions. The basic retry logic is that this usually just indicates SQL connection issues (Always?) where a few retries should fix it.
				{
					// The post-decrement compares the old value, so the check against 0 happens
					// before the counter drops.
					if (retries-- == 0) throw;
				}
			}
		}

		/// <summary>
		/// Fills INSURANCE on a BackgroundWorker with the SQL retry. The panel's shroud is shown
		/// before the worker starts and hidden in RunWorkerCompleted, which also runs when the fill
		/// throws.
		/// </summary>
		void LoadInsuranceAsync()
		{
			if (!_studentNo.HasValue) return;

			var thread = new BackgroundWorker();
			thread.DoWork += (o, e) => RudimentrySqlRetry(() => iNSURANCETableAdapter.Fill(studentDetail.INSURANCE, _studentNo.Value));
			thread.RunWorkerCompleted += (o, e) =>
			{
				InsuranceShroudablePanel.ShroudVisible = false;
			};
			InsuranceShroudablePanel.ShroudVisible = true;
			thread.RunWorkerAsync();
		}
		void LoadAiportAsync()
		{
			if (!_studentNo.HasValue) return;

			var thread = new BackgroundWorker();
			// Same pattern as LoadInsuranceAsync, filling AIRPORT and covering the airport panel
			// while it loads.
			thread.DoWork += (o, e) => RudimentrySqlRetry(() => aIRPORTTableAdapter.Fill(studentDetail.AIRPORT, _studentNo.Value));
			thread.RunWorkerCompleted += (o, e) =>
			{
				AirportShroudablePanel.ShroudVisible = false;
			};
			AirportShroudablePanel.ShroudVisible = true;
			thread.RunWorkerAsync();
		}
		#endregion
	}
}
