/*
 * Lists standard classes for one date, one session or all, and one location or all, in a grid
 * bound to a typed table, and keeps that table in step with database edits instead of reloading
 * it. Lookup tables for rooms, teachers and class types load when the window is built. The first
 * search waits until the form is shown; after that any change to the date, session or location
 * runs DoSearch, which saves the searched session and date for later actions to read. The binding
 * source's ListChanged events keep the student totals on the status bar current. Toolbar actions
 * add, modify and delete classes, open the enrolment, absence and teacher hours windows, email the
 * students of the selected classes, print or export the grid, and create or remove cohorts and
 * groups on the learning platform through REST calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.OutlookIntegration;
using static SelnoVel.Stars.Utilities;
using Newtonsoft.Json;
using System.Text;
using SelnoVel.Stars.Services;
using P_LIST_LANG_CLASSES_NEWRow = SelnoVel.Stars.DataSets.LangClasses.P_LIST_LANG_CLASSES_NEWRow;

namespace SelnoVel.Stars.Forms
{
	/// <summary>
	/// Search window listing standard classes for one date, one session (or all) and one location
	/// (or all). The grid rows live in langClasses.P_LIST_LANG_CLASSES_NEW, and add, modify and
	/// delete keep that table in step with the database so the list does not need a reload.
	/// </summary>
	internal class LanguageClassesSearchWindow : ActionsWindow
	{
		/// <summary>
		/// Prints the grid it was built on in the constructor. The title is set there as well.
		/// </summary>
		private QuickPrinter _quickPrinter;
		/// <summary>
		/// The four groups are built in InitializeActionItems. Item names such as "Modify",
		/// "Enrolments" and "SendMail" are the keys used both to enable or disable items and to
		/// dispatch their clicks.
		/// </summary>
		private ActionItemsGroup ActionsGroup;
		private ActionItemsGroup ExportGroup;
		private ActionItemsGroup OperationsGroup;
		private ActionItemsGroup OutlookGroup;

		/// <summary>
		/// Receives every TryLoad call in LoadData, and ShowWarningIfNeeded is called once after
		/// all of them.
		/// </summary>
		private readonly DataLoadHelper _dataLoadHelper;

		private bool initializing = true;
		/// <summary>
		/// The queries adapter is wrapped so its commands run without a timeout.
		/// </summary>
		private SelnoVel.Stars.DataSets.LangClassesTableAdapters.QueriesTableAdapter queriesTableAdapter = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.LangClassesTableAdapters.QueriesTableAdapter>(new SelnoVel.Stars.DataSets.LangClassesTableAdapters.QueriesTableAdapter());
		/// <summary>
		/// Set by DoSearch and not set back to false anywhere in this class. NewClass adds a row to
		/// the list only once a search has filled it.
		/// </summary>
		private bool searched = false;
		/// <summary>
		/// Holds -1 after an "(All)" search. NewClass compares it with the dialog's session, and no
		/// real session equals -1, so in that case the new class is not added to the grid.
		/// </summary>
		private short searchedSessionNo;
		/// <summary>
		/// Date part only. Enrolment lookups, teacher hours, the apply date of modifications and
		/// the teacher filter in UpdateDataRowFromDialog all read this value rather than the
		/// picker.
		/// </summary>
		private DateTime searchedDateTime;

		/// <summary>
		/// These status bar controls are created on demand and set back to null when they are
		/// removed, so null means the label is not shown.
		/// </summary>
		private Label StatusStudentCount;
		private Label StatusClassAvg;
		private Label StatusUnallocatedCount;
		private ToolTip StatusUnallocatedCountToolTip;
		private TableLayoutPanel tableLayoutPanel4;
		private Label label1;
		private Label label2;
		private Button ClearButton;
		private SplitContainer DataGridSplitter;
		private StarsDataGridView dataGrid;
		private ComboBox comboSession;
		private AdvancedDateTimePicker dateAsOf;
		/// <summary>
		/// Bound to the P_LIST_LANG_CLASSES_NEW member of langClasses. The constructor subscribes
		/// its ListChanged event.
		/// </summary>
		private UIThreadSafeBindingSource pLISTLANGCLASSESNEWBindingSource;
		/// <summary>
		/// Holds the ROOM, TEACHER and CLASS_TYPE lookups as well as the class list. The designer
		/// sets EnforceConstraints to false on it.
		/// </summary>
		private DataSets.LangClasses langClasses;
		private DataSets.LangClassesTableAdapters.P_LIST_LANG_CLASSES_NEWTableAdapter p_LIST_LANG_CLASSES_NEWTableAdapter;
		private Label labelLocation;
		private ComboBox comboLocation;
		private DataGridViewTextBoxColumn cLASSCODEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn SESSION_NODataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn lEVELNAMEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn RoomColumn;
		private DataGridViewTextBoxColumn tEACHERCODEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tEACHERLEVELDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn sTUDCOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn rOOMCAPDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn hOLCOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn TEACHER_EMAILColumn;
		private DataGridViewTextBoxColumn ciStartDateColumn;
		private DataGridViewTextBoxColumn ciFinishDateColumn;
		private DataGridViewTextBoxColumn ciStartTimeColumn;
		private DataGridViewTextBoxColumn ciFinishTimeColumn;
		private DataGridViewTextBoxColumn ciCustom1Column;
		private DataGridViewTextBoxColumn ciCustom2Column;
		private DataGridViewTextBoxColumn ciCustom3Column;
		private DataGridViewTextBoxColumn ciCustom4Column;
		private DataGridViewTextBoxColumn ciCustom5Column;
		private DataGridViewTextBoxColumn ciCustom6Column;
		private DataGridViewTextBoxColumn ciCustom7Column;
		private DataGridViewTextBoxColumn ciCustom8Column;
		private DataGridViewTextBoxColumn ciCustom9Column;
		private DataGridViewTextBoxColumn ciCustom10Column;

		/// <summary>
		/// Read once per process, so configuration changes take effect only after a restart.
		/// </summary>
		private static string _token = Globals.Configuration.__MoodleAccessToken;
		/// <summary>
		/// Base address of the platform. RestCall and the cohort list page both append their paths
		/// to it.
		/// </summary>
		private static string _apilink = Globals.Configuration.__MoodleAPILink;

		/// <summary>
		/// Target type for the JSON cohort list. The id is kept as a string and parsed with
		/// int.Parse only when it seeds the cohort counter.
		/// </summary>
		private class MoodleCohort
		{
			public string id { get; set; }
			public string name { get; set; }
		}

		/// <summary>
		/// Maps the two choices of EmailTargetDialog. Only Students leads on to building a mail.
		/// </summary>
		private enum EmailTarget
		{
			Students = 0,
			Teacher = 1,
		}

		/// <summary>
		/// The order of steps matters here. The designer controls must exist before the timeouts
		/// are removed and the action items are added. The lookups must be loaded before any dialog
		/// or row patch reads them. The custom columns must be ensured before the headers are
		/// renamed.
		/// </summary>
		public LanguageClassesSearchWindow()
		{
			InitializeComponent();

			// Runs after InitializeComponent, so the adapters created by the designer already
			// exist when it runs.
			ExtendedTableAdapter.NoTimeoutAll(this);
			_dataLoadHelper = new DataLoadHelper(this);

			InitializeActionItems();
			// Filling the combos raises SelectedIndexChanged. While initializing is still true,
			// those events do not start a search.
			InitializeBindings();
			LoadData();

			// The custom info columns must exist on the table before the grid binds to them and
			// before DoSearch fills them.
			ClassInformationStore.EnsureColumns(langClasses.P_LIST_LANG_CLASSES_NEW);
			// For example, a column bound to "CI_CUSTOM_3" gets CustomHeader(3) as its header. The
			// text after the prefix must parse as an integer, and the designer columns use 1 to
			// 10.
			foreach (DataGridViewColumn col in dataGrid.Columns)
				if (col.DataPropertyName != null &&
				    col.DataPropertyName.StartsWith("CI_CUSTOM_"))
					col.HeaderText = ClassInformationStore.CustomHeader(int.Parse(col.DataPropertyName.Substring("CI_CUSTOM_".Length)));

			_quickPrinter = new QuickPrinter(dataGrid);
			_quickPrinter.Title = "Standard Classes";

			// The location label and combo are visible only when the configuration has multiple
			// locations.
			labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
			comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
			// Subscribed last, so the first totals come from the Reset that the fill in the first
			// DoSearch raises.
			pLISTLANGCLASSESNEWBindingSource.ListChanged += pLISTLANGCLASSESNEWBindingSource_ListChanged;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Picker and combo events fire while the form is being built. The flag suppresses
			// searches until the form is shown, and then a single search runs.
			initializing = false;
			DoSearch();
		}

		/// <summary>
		/// Each of the three lookups goes through TryLoad with a display label, and one call to
		/// ShowWarningIfNeeded follows. The details dialog and UpdateDataRowFromDialog read these
		/// tables.
		/// </summary>
		private void LoadData()
		{
			using (var adapter = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.LangClassesTableAdapters.ROOMTableAdapter>(new SelnoVel.Stars.DataSets.LangClassesTableAdapters.ROOMTableAdapter()))
			{
				_dataLoadHelper.TryLoad(() => adapter.Fill(langClasses.ROOM), 
					"Room List");
			}
			using (var adapter = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.LangClassesTableAdapters.TEACHERTableAdapter>(new SelnoVel.Stars.DataSets.LangClassesTableAdapters.TEACHERTableAdapter()))
			{
				_dataLoadHelper.TryLoad(() => adapter.Fill(langClasses.TEACHER), 
					"Teacher List");
			}
			using (var adapter = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.LangClassesTableAdapters.CLASS_TYPETableAdapter>(new SelnoVel.Stars.DataSets.LangClassesTableAdapters.CLASS_TYPETableAdapter()))
			{
				_dataLoadHelper.TryLoad(() => adapter.Fill(langClasses.CLASS_TYPE), 
					"Class Type List");
			}
			_dataLoadHelper.ShowWarningIfNeeded();
		}

		private void pLISTLANGCLASSESNEWBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded ||
			    e.ListChangedType == ListChangedType.ItemDeleted ||
			    e.ListChangedType == ListChangedType.Reset)
			{
				// Only added, deleted and reset events change the totals. Edits to a row in place
				// do not trigger a recount.
				UpdateTotalsInfo();
			}
		}

		/// <summary>
		/// The session list gets an extra key of -1 for "(All)". The location combo gets its own
		/// "(All)" entry, which other methods recognise by a DBNull SelectedValue.
		/// </summary>
		private void InitializeBindings()
		{
			// Session Drop Down
			comboSession.BindKvpList(Globals.Configuration.GetSessionKVPList().AddKvp(-1, "(All)"));
			// Location Drop Down.
			Globals.Configuration.BindLocationComboBox(comboLocation, true,"(All)",true);
			// Reload Protector
			var reloadProtector = new StarsConfiguration.ReloadProtector(this);
			reloadProtector.AddControl(comboLocation);
		}

		private void InitializeActionItems()
		{
			// Actions
			ActionsGroup = new ActionItemsGroup("Actions");
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
			// New, Modify and Delete are added only with the matching permission. Refresh and the
			// two platform buttons are always added.
			if (Globals.HasPermission(Permissions.LangClassNew)) ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
			if (Globals.HasPermission(Permissions.LangClassModify)) ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
			if (Globals.HasPermission(Permissions.LangClassDelete)) ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
			ActionsGroup.AddItem(new ActionButton("Add Class To Moodle"));
			ActionsGroup.AddItem(new ActionButton("Remove Class from Moodle"));
			ActionItemsLayout.Controls.Add(ActionsGroup);
			ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;

			// Cannot modify two at once
			ActionsGroup.DisableItem("Modify");

			// Operations
			OperationsGroup = new ActionItemsGroup("Operations");
			// Enrolments and Absences start disabled. dataGrid_SelectionChanged enables them when
			// exactly one row with a class number is selected.
			if (Globals.HasPermission(Permissions.LangEnrolment)) OperationsGroup.AddItem(new ActionButton("Enrolments") { Enabled = false });
			if (Globals.HasPermission(Permissions.LangEnrolmentAbsenceNew)) OperationsGroup.AddItem(new ActionButton("Absences") { Enabled = false });
			OperationsGroup.AddItem(new ActionButton("Teacher Hours"));
			ActionItemsLayout.Controls.Add(OperationsGroup);
			OperationsGroup.ActionItemClick += OperationsGroup_ActionItemClick;

			// Export
			ExportGroup = new ActionItemsGroup("Export");
			ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
			ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
			// The export buttons share the actions handler, which is why QuickPrint and Excel are
			// handled there.
			ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
			ActionItemsLayout.Controls.Add(ExportGroup);

			// Outlook
			OutlookGroup = new ActionItemsGroup("Outlook");
			OutlookGroup.AddItem(new ActionButton(ActionButtonStyle.SendMail));
			// Stays disabled until the grid has a selection.
			OutlookGroup.DisableItem("SendMail");
			OutlookGroup.ActionItemClick += OutlookGroup_ActionItemClick;
			ActionItemsLayout.Controls.Add(OutlookGroup);

			// Without an access token the online platform actions stay disabled.
			if(string.IsNullOrEmpty(_token))
			{
				ActionsGroup.DisableItem("Add Class To Moodle");
				ActionsGroup.DisableItem("Remove Class from Moodle");
			}
		}

		private void OutlookGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			switch(e.ItemName)
			{
				case "SendMail":
					NewEmail();
					break;
			}
		}

		/// <summary>
		/// Reads the selected rows and asks whether to mail students or the teacher. For students
		/// it queries each class's enrolments and collects one address per student. It then warns
		/// about students without a usable address and opens a new mail window with the rest.
		/// </summary>
		private void NewEmail()
		{
			// Each selected grid row is mapped back to its typed row through the DataRowView it is
			// bound to.
			List<P_LIST_LANG_CLASSES_NEWRow> rows = (from row in dataGrid.SelectedRows.Cast<DataGridViewRow>() select (P_LIST_LANG_CLASSES_NEWRow)((DataRowView)row.DataBoundItem).Row).ToList();

			// Ask who to email
			EmailTarget target = EmailTarget.Students;
			// Target1 is the default choice and maps to Students.
			switch(EmailTargetDialog.Show(this, "&Students", "&Teacher", EmailTargetResult.Target1))
			{
				case EmailTargetResult.Target1:
					target = EmailTarget.Students;
					break;

				case EmailTargetResult.Target2:
					target = EmailTarget.Teacher;
					break;

				case EmailTargetResult.Cancel:
					return;
			}

			// Get list of recipients with emails
			List<MailAddress> addresses = new List<MailAddress>(rows.Count());
			List<string> problemRecipients = new List<string>();
			switch(target)
			{
				// Choosing Teacher ends here and no mail window opens.
				case EmailTarget.Teacher:
					return;

				case EmailTarget.Students:
					{
						// If nobody is here...
						if(rows.Sum(x => x.STUD_COUNT) == 0)
						{
							MessageBox.Show(this, "These " + Util.SmartPlural(rows.Count, "class is a", "classes are") + " student-free zone right now - nobody to email!", "Ghost Town! 👻", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}

						// Get list of all students in these classes
						HashSet<int> handledStudentIDs = new HashSet<int>();
						// One adapter serves every class. Each class gets its own data table,
						// which is disposed after its students are processed.
						using (var adapter = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters.LANGUAGE_ENROL_SIMPLETableAdapter>(new SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters.LANGUAGE_ENROL_SIMPLETableAdapter()))
						{
							foreach (P_LIST_LANG_CLASSES_NEWRow row in rows)
							using (var dataTable = new SelnoVel.Stars.DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLEDataTable())
							{
								// Each class is queried separately, using the session and class
								// number of the row and the date of the last search.
								adapter.FillBySearchCriteria(
									dataTable,
									null, null, null, null,
									comboLocation.SelectedValue is DBNull ? GetLocationForLangClass(row.CLASS_NO) : (int)comboLocation.SelectedValue, 
									LanguageEnrolmentSearchDateOption.Current, searchedDateTime, searchedDateTime,
									null, row.SESSION_NO, row.CLASS_NO, null, null,"");
								// A student enrolled in several selected classes is handled once
								// across all of them. Grouping also folds several enrolment rows
								// for the same student in one class into one.
								foreach (var g in dataTable.Where(x => !handledStudentIDs.Contains(x.STUD_NO)).GroupBy(x => new { x.STUD_NO, x.FNAME, x.LNAME, x.EMAIL }))
								{
									// The filter runs before grouping, so if one class returns the
									// same STUD_NO with two different name or email values, both
									// groups are processed.
									handledStudentIDs.Add(g.Key.STUD_NO);

									string email = g.Key.EMAIL;
									// An empty or null email puts the student's formatted name on
									// the problem list instead of the address list.
									if(string.IsNullOrEmpty(email))
									{
										problemRecipients.Add(Util.FormatName(g.Key.FNAME, null, g.Key.LNAME));
									}
									else
									{
										try
										{
											// For example, "Ana" and "Lee" give "Ana Lee". If
											// either name is empty no space is added, so a missing
											// last name gives just "Ana".
											string name = g.Key.FNAME;
											if(!string.IsNullOrEmpty(g.Key.FNAME) && !string.IsNullOrEmpty(g.Key.LNAME))
												name += " ";
											name += g.Key.LNAME;
											// MailAddress throws FormatException for text it
											// cannot parse as an address. The catch below routes
											// such students to the problem list.
											addresses.Add(new MailAddress(email, name));
										}
										catch(FormatException)
										{
											problemRecipients.Add(Util.FormatName(g.Key.FNAME, null, g.Key.LNAME));
										}
									}
								}
							}
						}
					}
					break;
			}

			// Issue warnings about missing recipient emails
			if(problemRecipients.Any())
			{
				if(addresses.Any())
				{
					int numToEmail = addresses.Count();
					// Each name gets its own line with a tab and a bullet, so the message lists
					// one student per line.
					string inspect = string.Join("\n", problemRecipients.Select(x => "\t• " + x).ToArray());
					string warning = "The following recipients do not have a valid email address on file:\n" + inspect + "\n\nSend mail to the other " + numToEmail.ToString() + Util.SmartPlural(numToEmail, " recipient") + " anyway?";
					// The default button is No, so pressing Enter does not send to a partial list.
					if(MessageBox.Show(this, warning, "Missing Emails! 📧", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
						return;
				}
				else
				{
					// Nobody had emails. Abort.
					string nobodyHasEmails;
					// Skip(1).Any() is true when there is more than one problem recipient.
					// Single() is safe in the else branch because the list is known to be
					// non-empty.
					if(problemRecipients.Skip(1).Any())
						nobodyHasEmails = "None of the selected recipients have a valid email address on file.";
					else
						nobodyHasEmails = problemRecipients.Single() + " does not have a valid email address on file.";
					MessageBox.Show(this, nobodyHasEmails, "No Email Address! 📧", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}

			// Display New Email window
			try
			{
				// The second argument is true when there is more than one address.
				using (Mail mail = Mail.New(addresses, addresses.Skip(1).Any()))
					mail.ShowWindow();
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				// Failures of the mail client that surface as COMException are shown to the user
				// and logged, and no mail window opens.
				MessageBox.Show(this, "Stars and Outlook had a little miscommunication!\n\n" + ex.Message, "Outlook Hiccup! 📬", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ErrorLog.DumpException(ex, "Standard Class Search, Send Email");
			}
		}

		/// <summary>
		/// Enrolments and Absences act on the first selected row only.
		/// </summary>
		private void OperationsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			switch(e.ItemName)
			{
				case "Enrolments":
					if (dataGrid.SelectedRows.Count > 0) ShowEnrolments(dataGrid.SelectedRows[0].Index); 
					break;

				case "Absences":
					if (dataGrid.SelectedRows.Count > 0) DoBulkAbsence(dataGrid.SelectedRows[0].Index);
					break;

				case "Teacher Hours":
					ShowTeacherHoursDialog();
					break;
			}
		}

		/// <summary>
		/// Passes the date of the last search, not the picker's current value. The "(All)" location
		/// becomes a null location for the dialog.
		/// </summary>
		private void ShowTeacherHoursDialog()
		{
			DateTime lookDate = searchedDateTime;
			// DBNull is the "(All)" location and becomes null for the dialog.
			int? location = comboLocation.SelectedValue is DBNull ? null : (int?)comboLocation.SelectedValue;

			using(LanguageClassTeacherHours dlg = new LanguageClassTeacherHours(lookDate, location))
			{
				// The dialog raises this event for each edit. The handler reuses the ModifyClass
				// overload and updates the grid row only when the edit falls within the week on
				// display.
				dlg.LanguageClassEditRequested += (object o, EditLanguageClassEventArgs e) =>
				{
					P_LIST_LANG_CLASSES_NEWRow rowToUpdate = null;

					// For example, a search on a Wednesday gives that week's Monday. Edits dated
					// from that Monday through the following Sunday update the displayed row.
					DateTime searchedWeek = Util.GetMondayForWeek(searchedDateTime);
					// The grid shows a single week, Monday up to but not including the next
					// Monday. An edit dated outside that week still saves, but the displayed row
					// is left as it was.
					if(e.ApplyDate >= searchedWeek && e.ApplyDate < searchedWeek.AddDays(7))
					{
						// FindByCLASS_NO returns null when the class is not in the current list.
						// ModifyClass then saves the edit without touching the grid.
						rowToUpdate = langClasses.P_LIST_LANG_CLASSES_NEW.FindByCLASS_NO(e.LANG_CLASS_NO);
					}

					// The dialog reads EditsApplied to learn whether the user confirmed the edit.
					e.EditsApplied = ModifyClass(e.LANG_CLASS_NO, e.ClassName, e.LEVEL_NO, e.ROOM_NO, e.SessionNo, e.LocationNo, e.ApplyDate, rowToUpdate);
				};
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// Modify and Delete act on CurrentRow, the row with focus, rather than on the selection.
		/// </summary>
		private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			switch(e.ItemName)
			{
				case "Refresh":
					DoSearch();
					break;

				case "Modify":
					if(dataGrid.CurrentRow != null)
					{
						ModifyClass(dataGrid.CurrentRow.Index);
					}
					break;

				case "New":
					NewClass();
					break;

				case "Delete":
					if(dataGrid.CurrentRow != null)
					{
						DeleteClass(dataGrid.CurrentRow.Index);
					}
					break;

				case "QuickPrint":
					_quickPrinter.DoPrintPreview(this, true);
					break;

				case "Excel":
					using (ExcelDocument workbook = ExcelDocument.NewWorkbook(1))
					{
						workbook.ExportData(dataGrid);
						workbook.ShowDocument();
					}
					break;

				case "Add Class To Moodle":
					AddClassToMoodle();
					break;


				case "Remove Class from Moodle":
					RemoveClassFromMoodle();
					break;
			}
		}

		/// <summary>
		/// Fetches the platform's cohorts in one of two ways and matches each selected row to a
		/// cohort by name. Each match is then deleted with one core_cohort_delete_cohorts call. Any
		/// exception stops the remaining rows, and the outer handler logs it and reports it.
		/// </summary>
		private void RemoveClassFromMoodle()
		{
			try
			{
				List<P_LIST_LANG_CLASSES_NEWRow> rows = (from row in dataGrid.SelectedRows.Cast<DataGridViewRow>() select (P_LIST_LANG_CLASSES_NEWRow)((DataRowView)row.DataBoundItem).Row).ToList();

				HttpStatusCode status;

				var existingCohorts = new List<MoodleCohort>();

				// In standard mode the list comes from MoodleStandardApi. Otherwise the token is
				// posted as the form field "secret" to a page under _apilink, and the page returns
				// the cohorts as JSON.
				if(Globals.Configuration.IsStandardMoodleConnection)
				{
					try
					{
						var allCohorts = Services.MoodleStandardApi.GetAllCohorts(_apilink, _token);
						existingCohorts = new List<MoodleCohort>(allCohorts.Count);
						foreach(var c in allCohorts)
							existingCohorts.Add(new MoodleCohort { id = c.id, name = c.name });
					}
					catch {}
				}
				else
				{
					using (WebClient wc = new WebClient())
					{
						try
						{
							string url = _apilink + @"/devside/synchronizatoion_sapis/GetAllMoodleCohorts.php";
							var dict = new System.Collections.Specialized.NameValueCollection {
								{ "secret", _token }
							};
							var data = wc.UploadValues(url, dict);
							var res = Encoding.UTF8.GetString(data, 0, data.Length);
							existingCohorts = JsonConvert.DeserializeObject<List<MoodleCohort>>(res);
						}
						catch {}
					}
				}
				int cohorId = 0;
				// Cohorts are matched to classes by name. The counter starts from the id of the
				// last cohort returned.
				if (existingCohorts.Count > 0)
					cohorId = int.Parse(existingCohorts[existingCohorts.Count - 1].id);

				foreach (P_LIST_LANG_CLASSES_NEWRow row in rows)
				{
					bool check = false;
					string cohortIdToDelete = "";
					// The loop does not stop at the first match, so when several cohorts share a
					// name, the last one in the list is the one deleted.
					foreach (var mc in existingCohorts)
					{
						if (row[1].ToString() == mc.name)
						{
							check = true;
							cohortIdToDelete = mc.id;
						}
					}

					if (check)
					{
						cohorId++;
						// Each call deletes a single cohort, passed as element 0 of the cohortids
						// array.
						string postData = string.Format("cohortids[0]={0}", cohortIdToDelete);
						string response = RestCall("core_cohort_delete_cohorts", postData, out status);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLog.DumpException(ex, "Standard Class Search, Remove Class from Moodle");
				MessageBox.Show(this, "The classes could not all be removed from Moodle.\n\n" + ex.Message, "Moodle Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

			}
		}

		/// <summary>
		/// For each selected row, this creates a cohort unless one with a matching name already
		/// exists. It then reads the mapped course id from the database and creates a group named
		/// after the class code in that course. An exception on one row stops the rows after it.
		/// Rows already processed keep their changes, which is why the message says the classes
		/// could not all be added.
		/// </summary>
		private void AddClassToMoodle()
		{
			try
			{
				List<P_LIST_LANG_CLASSES_NEWRow> rows = (from row in dataGrid.SelectedRows.Cast<DataGridViewRow>() select (P_LIST_LANG_CLASSES_NEWRow)((DataRowView)row.DataBoundItem).Row).ToList();

				HttpStatusCode status;

				var existingCohorts = new List<MoodleCohort>();

				if(Globals.Configuration.IsStandardMoodleConnection)
				{
					try
					{
						var allCohorts = Services.MoodleStandardApi.GetAllCohorts(_apilink, _token);
						existingCohorts = new List<MoodleCohort>(allCohorts.Count);
						foreach(var c in allCohorts)
							existingCohorts.Add(new MoodleCohort { id = c.id, name = c.name });
					}
					catch {}
				}
				else
				{
					using (WebClient wc = new WebClient())
					{
						try
						{
							string url = _apilink + @"/devside/synchronizatoion_sapis/GetAllMoodleCohorts.php";
							var dict = new System.Collections.Specialized.NameValueCollection {
								{ "secret", _token }
							};
							var data = wc.UploadValues(url, dict);
							var res = Encoding.UTF8.GetString(data, 0, data.Length);
							existingCohorts = JsonConvert.DeserializeObject<List<MoodleCohort>>(res);
						}
						catch {}
					}
				}
				int cohorId = 0;
				// The seed is the id of the last cohort in the returned order, which need not be
				// the largest id. A non-numeric id makes int.Parse throw, and the outer handler
				// catches that.
				if (existingCohorts.Count > 0)
					cohorId = int.Parse(existingCohorts[existingCohorts.Count - 1].id);

				foreach (P_LIST_LANG_CLASSES_NEWRow row in rows)
				{
					bool check = false;
					// Compares the text of column index 1 of the row with each cohort name, using
					// an exact, case-sensitive match.
					foreach (var mc in existingCohorts)
					{
						if (row[1].ToString() == mc.name)
						{
							check = true;
						}
					}

					// A cohort is created only when no cohort with this name exists. The course
					// group below is requested in both cases.
					if (!check)
					{
						cohorId++;
						string name = row[1].ToString();
						// Each cohort created gets an idnumber one past the previous one. For
						// example, if the last cohort id is 41, the next new cohort gets idnumber
						// 42.
						string postData = string.Format("cohorts[0][categorytype][type]=system&cohorts[0][categorytype][value]=1&cohorts[0][name]={0}&cohorts[0][idnumber]={1}", Uri.EscapeDataString(name), cohorId);
						string response = RestCall("core_cohort_create_cohorts", postData, out status);
					}

					int courseId;
					using(StarsDB db = new StarsDB(true))
					{
						// The query is parameterised, so the class number is not concatenated into
						// the SQL text.
						using (SqlCommand GLcommand = db.NewCommand("SELECT MOODLE_CLASSES_MAPPING.MOODLE_COURSE_ID FROM dbo.MOODLE_CLASSES_MAPPING WHERE MOODLE_CLASSES_MAPPING.LANG_CLASS_ID = @LANG_CLASS_ID")) {
							GLcommand.Parameters.AddWithValue("@LANG_CLASS_ID", row.CLASS_NO.ToString());
							// The platform course for the class comes from MOODLE_CLASSES_MAPPING,
							// keyed by the class number.
							courseId = (int) GLcommand.ExecuteScalar();
						}
					}

					// The group name and description are both the class code, URL-escaped for the
					// form body.
					string postData1 = string.Format("groups[0][courseid]={0}&groups[0][name]={1}&groups[0][description]={2}&groups[0][descriptionformat]=1", courseId, Uri.EscapeDataString(row.CLASS_CODE), Uri.EscapeDataString(row.CLASS_CODE));
					string response1 = RestCall("core_group_create_groups", postData1, out status);
				}
			}
			catch (Exception ex)
			{
				ErrorLog.DumpException(ex, "Standard Class Search, Add Class To Moodle");
				MessageBox.Show(this, "The classes could not all be added to Moodle.\n\n" + ex.Message, "Moodle Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

			}
		}

		/// <summary>
		/// Sends a synchronous form POST to the platform's REST endpoint and returns the response
		/// body as text. The status code is returned through the out parameter.
		/// </summary>
		private static string RestCall(string serviceType, string postData, out HttpStatusCode statusCode)
		{
			// The token and function name go in the query string, and the arguments go in the
			// form-encoded body. Responses are requested as JSON.
			string requestUrl = string.Format(_apilink + @"/webservice/rest/server.php?wstoken={0}&wsfunction={1}&moodlewsrestformat=json", _token, serviceType);
			HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(requestUrl);
			req.Method = "POST";
			req.ContentType = "application/x-www-form-urlencoded";
			byte[] data = Encoding.UTF8.GetBytes(postData);

			// ContentLength is set to the UTF-8 byte count before the request stream is opened.
			req.ContentLength = data.Length;
			using(Stream stream = req.GetRequestStream())
			{
				stream.Write(data, 0, data.Length);
			}

			// GetResponse throws WebException for error statuses such as 4xx and 5xx. statusCode
			// is therefore assigned only when a response is read, and callers see the failure as
			// an exception.
			using(HttpWebResponse webResponse = (HttpWebResponse)req.GetResponse())
			{
				statusCode = webResponse.StatusCode;

				using(Stream stream = webResponse.GetResponseStream())
				using(StreamReader reader = new StreamReader(stream))
				{
					return reader.ReadToEnd();
				}
			}
		}

		/// <summary>
		/// Saves a new class in a fixed order. The class record is inserted first and returns its
		/// number. The custom information is saved next; a failure there is logged, not shown. The
		/// teacher rows are then stamped with the new number and written. Finally the row is
		/// appended to the grid when it belongs in the current list.
		/// </summary>
		private void NewClass()
		{
			// ds holds the teacher rows that the dialog edits. They stay in the Added state until
			// the class number exists to stamp into them.
			using (LanguageClassDetails ds = new LanguageClassDetails())
			using(LanguageClassDetailsDialog dlg = new LanguageClassDetailsDialog(langClasses, ds.LANG_CLASS_TEACHER))
			{
				// Session -1 is the "(All)" entry, and a new class needs a real session, so it
				// defaults to session 1. "(All)" (DBNull) is no location for a new class, so it takes
				// the user's own location, as new offer items do.
				int? locationNo = comboLocation.SelectedValue is DBNull ? Globals.CurrentUser.LocationNo : (int?)comboLocation.SelectedValue;
				dlg.SetDefaultValues((short)((int)comboSession.SelectedValue == -1 ? 1 : (int)comboSession.SelectedValue), locationNo);
				DialogResult result = dlg.ShowDialog(this);
				if(result == DialogResult.OK)
				{
					// Create the main class record
					int newClassNo = queriesTableAdapter.P_INSERT_LANG_CLASS(dlg.ClassName, dlg.SessionNo, dlg.LevelNo, locationNo, dlg.RoomNo);

					// Save the custom class information
					try
					{
						ClassInformationStore.Save(newClassNo, dlg.ClassInfo);
					}
					catch(Exception ex)
					{
						ErrorLog.DumpException(ex, "LanguageClassesSearchWindow.NewClass ClassInfo");
					}

					// Update all the new teacher records with this class number
					foreach (var row2 in ds.LANG_CLASS_TEACHER.Where(x => x.RowState == DataRowState.Added).ToList())
						row2.LANG_CLASS_NO = newClassNo;

					// Update Changes
					using (var adapter = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.LanguageClassDetailsTableAdapters.LANG_CLASS_TEACHERTableAdapter>(new SelnoVel.Stars.DataSets.LanguageClassDetailsTableAdapters.LANG_CLASS_TEACHERTableAdapter()))
					{
						adapter.Update(ds);
					}

					// Add new class to search list
					if(searched && searchedSessionNo == dlg.SessionNo)
					{
						P_LIST_LANG_CLASSES_NEWRow newRow = langClasses.P_LIST_LANG_CLASSES_NEW.NewP_LIST_LANG_CLASSES_NEWRow();
						newRow.CLASS_NO = newClassNo;
						// A newly created class has no enrolments yet.
						newRow.STUD_COUNT = 0;
						newRow.SESSION_NO = dlg.SessionNo;
						UpdateDataRowFromDialog(newRow, ds, dlg);
						langClasses.P_LIST_LANG_CLASSES_NEW.AddP_LIST_LANG_CLASSES_NEWRow(newRow);
						dataGrid.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Builds the confirmation text from STUD_COUNT, and after a Yes deletes the class in the
		/// database before removing it from the list.
		/// </summary>
		private void DeleteClass(int rowIndex)
		{
			if(rowIndex >= 0)
			{
				P_LIST_LANG_CLASSES_NEWRow listRow = (P_LIST_LANG_CLASSES_NEWRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
					string message = null;
					if (listRow.STUD_COUNT > 0)
						message = string.Format("The {0} {1} allocated to the class '{2}' will be unassigned and any teacher data will be lost.\n\nReally delete this class?", listRow.STUD_COUNT, Util.SmartPlural(listRow.STUD_COUNT, "student"), listRow.CLASS_CODE);
					else
						message = string.Format("Any teacher data for this class will be lost.\n\nReally delete the '{0}' class?", listRow.CLASS_CODE);

					if(MessageBox.Show(this, message, "Delete Class? 🗑️", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						queriesTableAdapter.P_DELETE_LANG_CLASS(listRow.CLASS_NO);
						// Delete() marks the row Deleted. The binding source then raises
						// ItemDeleted, which refreshes the totals.
						listRow.Delete();
					}
				}
		}

		/// <summary>
		/// Gathers the listed values of the row and passes them, together with the grid row itself,
		/// to the overload below. The row is then patched in place when the save succeeds.
		/// </summary>
		private void ModifyClass(int rowIndex)
		{
			if(rowIndex >= 0)
			{
				P_LIST_LANG_CLASSES_NEWRow listRow = (P_LIST_LANG_CLASSES_NEWRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
				int classNo = listRow.CLASS_NO;
				string className = listRow.CLASS_CODE;
				int? LEVEL_NO = listRow.IsLEVEL_NONull() ? (int?)null : listRow.LEVEL_NO;
				int? ROOM_NO = listRow.IsROOM_NONull() ? (int?)null : listRow.ROOM_NO;
				short sessionNo = (short)listRow.SESSION_NO;
				// With "(All)" selected, the class's own location is read from LANG_CLASS.
				int locationNo = comboLocation.SelectedValue is DBNull ? GetLocationForLangClass(classNo) : (int)comboLocation.SelectedValue;
				DateTime applyDate = searchedDateTime;

				ModifyClass(classNo, className, LEVEL_NO, ROOM_NO, sessionNo, locationNo, applyDate, listRow);
			}
		}

		/// <summary>
		/// Returns true only when the user confirms the dialog and the changes are saved, and false
		/// on cancel. The teacher rows loaded for the class and apply date are edited in the
		/// dialog. The date range is recalculated and the rows are written back before the optional
		/// grid row is patched.
		/// </summary>
		private bool ModifyClass(int classNo, string className, int? LEVEL_NO, int? ROOM_NO, short sessionNo, int locationNo, DateTime applyDate, P_LIST_LANG_CLASSES_NEWRow rowToUpdate = null)
		{
			using (LanguageClassDetails ds = new LanguageClassDetails())
			{
				// Get the relevant records
				using (var adapter = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.LanguageClassDetailsTableAdapters.LANG_CLASS_TEACHERTableAdapter>(new SelnoVel.Stars.DataSets.LanguageClassDetailsTableAdapters.LANG_CLASS_TEACHERTableAdapter()))
				{
					// The class number and the apply date are the fill parameters, so the dialog
					// edits the teacher rows as of the searched date.
					adapter.Fill(ds.LANG_CLASS_TEACHER, classNo, applyDate);
				}
				
				using (LanguageClassDetailsDialog dlg = new LanguageClassDetailsDialog(langClasses, ds.LANG_CLASS_TEACHER))
				{
					dlg.SetValues(className, LEVEL_NO, ROOM_NO, sessionNo, locationNo);
					dlg.LoadClassInfo(classNo);
					DialogResult result = dlg.ShowDialog(this);
					if(result == DialogResult.OK)
					{
						// Only the name, level and room go to P_UPDATE_LANG_CLASS.
						queriesTableAdapter.P_UPDATE_LANG_CLASS(classNo, dlg.ClassName, dlg.LevelNo, dlg.RoomNo);

						try
						{
							ClassInformationStore.Save(classNo, dlg.ClassInfo);
						}
						catch(Exception ex)
						{
							ErrorLog.DumpException(ex, "LanguageClassesSearchWindow.ModifyClass ClassInfo");
						}

						// Update all new teacher records with this class number
						foreach (var row2 in ds.LANG_CLASS_TEACHER.Where(x => x.RowState == DataRowState.Added).ToList())
							row2.LANG_CLASS_NO = classNo;

						// The FROM_DATE and TO_DATE values may have changed, due to an existing teacher
						// having their time/rooms, or a new teacher having been added. Make sure they
						// are updated (they should be there is new teachers or hourly changes, but not
						// for a simple teacher ID change, which could leave us stranded with FROM_DATE and
						// TO_DATE outside the range of their hourly records, which can cause problems
						// when updating in the future. Here we're just being safe, since the cost is very
						// low.)
						ds.LANG_CLASS_TEACHER.CalculateFromAndToDatesFromRowEdits(classNo, applyDate);

						// Update Changes
						using (var adapter = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.LanguageClassDetailsTableAdapters.LANG_CLASS_TEACHERTableAdapter>(new SelnoVel.Stars.DataSets.LanguageClassDetailsTableAdapters.LANG_CLASS_TEACHERTableAdapter()))
						{
							adapter.Update(ds);
						}

						// Modify displayed information
						if(rowToUpdate != null)
						{
							// The patch leaves STUD_COUNT and SESSION_NO as they were loaded.
							UpdateDataRowFromDialog(rowToUpdate, ds, dlg);
							dataGrid.Refresh();
						}

						return true;
					}
					else
					{
						return false;
					}
				}
			}
		}

		/// <summary>
		/// Copies the dialog's name, custom information, level and room onto a list row, reading
		/// the display names from the CLASS_TYPE and ROOM lookups. It then rebuilds the teacher
		/// code, email and level from the teacher rows in effect on the searched date. If a lookup
		/// lacks the key, the generated FindBy method returns null and the next member access
		/// throws.
		/// </summary>
		private void UpdateDataRowFromDialog(P_LIST_LANG_CLASSES_NEWRow row, LanguageClassDetails languageClassDetails, LanguageClassDetailsDialog dlg)
		{
			row.CLASS_CODE = dlg.ClassName;
			ClassInformationStore.Apply(row, dlg.ClassInfo);
			if (dlg.LevelNo.HasValue)
			{
				row.LEVEL_NO = dlg.LevelNo.Value;
				row.LEVEL_NAME = langClasses.CLASS_TYPE.FindByCLASS_TYPE_NO(dlg.LevelNo.Value).CLASS_TYPE_DESC;
			}
			else
			{
				row.SetLEVEL_NAMENull();
				row.SetLEVEL_NONull();
			}
			if (dlg.RoomNo.HasValue)
			{
				row.ROOM_NO = dlg.RoomNo.Value;
				var rm = langClasses.ROOM.FindByROOM_NO(dlg.RoomNo.Value);
				row.ROOM_CODE = rm.ROOM_CODE;
				row.ROOM_DESC = rm.ROOM_DESC;
				// A room with no capacity on file clears ROOM_CAP rather than leaving the old
				// value.
				if (rm.IsROOM_CAPACITYNull())
					row.SetROOM_CAPNull();
				else
					row.ROOM_CAP = rm.ROOM_CAPACITY;
			}
			else
			{
				row.SetROOM_NONull();
				row.SetROOM_CODENull();
				row.SetROOM_DESCNull();
				row.SetROOM_CAPNull();
			}

			// Recalculate teacher data based on the editted information
			var detailRecords = (from lct in languageClassDetails.LANG_CLASS_TEACHER join t in langClasses.TEACHER on lct.TEACHER_NO equals t.TEACHER_NO where (lct.IsFROM_DATENull() || lct.FROM_DATE <= this.searchedDateTime) && (lct.IsTO_DATENull() || lct.TO_DATE >= this.searchedDateTime) select new { t, lct }).Select(a => new { a.t.TEACHER_CODE, TEACHER_EMAIL = a.t.IsTEACHER_EMAILNull() ? null : a.t.TEACHER_EMAIL, TEACHER_LEVEL = a.t.IsTEACHER_LEVELNull() ? (short?)null : a.t.TEACHER_LEVEL, a.lct.SUN_HOURS, a.lct.MON_HOURS, a.lct.TUE_HOURS, a.lct.WED_HOURS, a.lct.THU_HOURS, a.lct.FRI_HOURS, a.lct.SAT_HOURS }).ToList();

			// The same teacher can have several hourly records, so codes are made distinct. Emails
			// are not, and empty ones are dropped.
			row.TEACHER_CODE = string.Join(", ", detailRecords.Select(x => x.TEACHER_CODE).Distinct().ToArray());
			row.TEACHER_EMAIL = string.Join("; ", detailRecords.Select(x => x.TEACHER_EMAIL).Where(x => !string.IsNullOrEmpty(x)).ToArray());
			// If any active teacher has no level, the average is left null rather than skipping
			// that teacher, so the figure never covers only part of the hours.
			if(!detailRecords.Any() || detailRecords.Any(x => x.TEACHER_LEVEL == null))
				row.SetTEACHER_LEVELNull();
			else
				row.TEACHER_LEVEL = detailRecords.Sum(x => (decimal)x.TEACHER_LEVEL.Value * (x.SUN_HOURS + x.MON_HOURS + x.TUE_HOURS + x.WED_HOURS + x.THU_HOURS + x.FRI_HOURS + x.SAT_HOURS)) / detailRecords.Sum(x => x.SUN_HOURS + x.MON_HOURS + x.TUE_HOURS + x.WED_HOURS + x.THU_HOURS + x.FRI_HOURS + x.SAT_HOURS);
		}

		/// <summary>
		/// The week passed to the absence window is the Monday of the picker's current date, not of
		/// the searched date.
		/// </summary>
		private void DoBulkAbsence(int rowIndex)
		{
			if(rowIndex >= 0)
			{ 
				P_LIST_LANG_CLASSES_NEWRow listRow = (P_LIST_LANG_CLASSES_NEWRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;

				// Load up the new window, and show it
				var dlg = new LanguageClassBulkAbsence(
					Util.GetMondayForWeek(dateAsOf.Value.Date),
					listRow.CLASS_NO,
					listRow.CLASS_CODE,
					listRow.LEVEL_NAME,
					listRow.ROOM_CODE,
					listRow.TEACHER_CODE);
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// Opens the enrolment window filtered to this class's location, session, level and number,
		/// as of the searched date.
		/// </summary>
		private void ShowEnrolments(int rowIndex)
		{
			if(rowIndex >= 0)
			{
				P_LIST_LANG_CLASSES_NEWRow listRow = (P_LIST_LANG_CLASSES_NEWRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
				// With "(All)" selected, the enrolment window needs a concrete location, so it is
				// read from the class record.
				int location = comboLocation.SelectedValue is DBNull
					? GetLocationForLangClass(listRow.CLASS_NO)
					: (int) comboLocation.SelectedValue;
				ShowEnrolWindow
					(location,
					 (short) listRow.SESSION_NO,
					 listRow.IsLEVEL_NONull() ? (int?) null : listRow.LEVEL_NO,
					 listRow.CLASS_NO,
					 searchedDateTime
					);
			}
		}

		/// <summary>
		/// Costs one database round trip per call. When no class row exists, ExecuteScalar returns
		/// null, and Convert.ToInt32 turns null into 0.
		/// </summary>
		private int GetLocationForLangClass(int langClassNo)
		{
			using(StarsDB db = new StarsDB(true))
			using(SqlCommand cmd = db.NewCommand("SELECT LOCATION_NO FROM LANG_CLASS WHERE LANG_CLASS_NO = @LANG_CLASS_NO"))
			{
				cmd.Parameters.AddWithValue("@LANG_CLASS_NO", langClassNo);
				// Convert.ToInt32 copes with the boxed database value that ExecuteScalar returns.
				return Convert.ToInt32(cmd.ExecuteScalar());
			}
		}

		/// <summary>
		/// After an "(All)" session search, the session passed is -1.
		/// </summary>
		private void ShowUnallocatedEnrollments()
		{
			// DBNull is the "(All)" location and becomes null, which opens the enrolments at "(All)".
			ShowEnrolWindow(comboLocation.SelectedValue is DBNull ? null : (int?)comboLocation.SelectedValue, this.searchedSessionNo, null, null, this.searchedDateTime);
		}

		/// <summary>
		/// The window opens without blocking, as a sibling in the same MDI parent as this window.
		/// </summary>
		private void ShowEnrolWindow(int? location, short session, int? level, int? classNo, DateTime date)
		{
			LanguageEnrolmentSearchWindow enrolWindow = new LanguageEnrolmentSearchWindow(location, session, level, classNo, date);
			enrolWindow.MdiParent = this.MdiParent;
			enrolWindow.Show();
		}

		/// <summary>
		/// Three cases decide what the toolbar allows. Several rows allow mail only. One row with a
		/// class number allows everything. Anything else disables the row actions and mail.
		/// </summary>
		private void dataGrid_SelectionChanged(object sender, EventArgs e)
		{
			if(dataGrid.SelectedRows.Count > 1)
			{
				// Multi-select - Disable all group modify functions.
				ActionsGroup.DisableItem("Modify");
				ActionsGroup.DisableItem("Delete");
				OperationsGroup.DisableItem("Enrolments");
				OperationsGroup.DisableItem("Absences");

				// Mail remains available for several selected rows, while single-class operations
				// do not.
				OutlookGroup.EnableItem("SendMail");
			}
			else if(dataGrid.SelectedRows.Count == 1 && !((P_LIST_LANG_CLASSES_NEWRow)((DataRowView)dataGrid.SelectedRows[0].DataBoundItem).Row).IsCLASS_NONull())
			{
				// Single, valid record selected - Enable all group modify functions.
				ActionsGroup.EnableItem("Modify");
				ActionsGroup.EnableItem("Delete");
				// EnableAll also enables Teacher Hours, which is never disabled anyway.
				OperationsGroup.EnableAll();

				OutlookGroup.EnableItem("SendMail");
			}
			else
			{
				// Nothing selected - Disable all group modify functions.
				ActionsGroup.DisableItem("Modify");
				ActionsGroup.DisableItem("Delete");
				OperationsGroup.DisableItem("Enrolments");
				OperationsGroup.DisableItem("Absences");

				OutlookGroup.DisableItem("SendMail");
			}
		}

		/// <summary>
		/// Records the search criteria and refills the list. ClearBeforeFill is true, so the old
		/// rows are replaced and the binding source raises Reset, which updates the totals. The
		/// custom columns and the unallocated count are updated afterwards.
		/// </summary>
		protected void DoSearch()
		{
			using(new WaitCursorWrapper())
			{
				Globals.SetStatus("Gathering Data...");
				this.searched = true;
				// SelectedValue holds a boxed int, so it is unboxed to int before narrowing. A
				// direct unbox to short would throw.
				searchedSessionNo = (short)(int)comboSession.SelectedValue;
				// The searched session and date are kept, so later actions use what the grid shows
				// even if the pickers are changed afterwards.
				searchedDateTime = this.dateAsOf.Value.Date;

				// The fill reads the controls again rather than the saved fields. Both hold the
				// same values at this point.
				this.p_LIST_LANG_CLASSES_NEWTableAdapter.Fill(
					this.langClasses.P_LIST_LANG_CLASSES_NEW, 
					this.dateAsOf.Value.Date, 
					(int?)(((int)comboSession.SelectedValue == -1) ? null : (short?)(short)(int)comboSession.SelectedValue),
					(int?)(comboLocation.SelectedValue == DBNull.Value ? null : comboLocation.SelectedValue));

				// The custom class information columns are filled after the fill, because the list
				// query does not return them.
				ClassInformationStore.FillClassListColumns(langClasses.P_LIST_LANG_CLASSES_NEW);

				// The unallocated count is requested for the date and session only; the location
				// filter is not passed.
				UpdateUnallocatedCount(this.dateAsOf.Value.Date, (int?)((int)comboSession.SelectedValue == -1 ? null : (int?)comboSession.SelectedValue));

				Globals.SetStatus("Ready");
			}
		}

		/// <summary>
		/// The session and location combos keep their values. If the picker held another date,
		/// assigning today raises ValueChanged, which runs DoSearch and refills the list for today
		/// before the unallocated link is removed below.
		/// </summary>
		private void ClearButton_Click(object sender, EventArgs e)
		{
			// Clearing the data resets the list, which fires Reset and removes the total labels.
			langClasses.Clear();
			dateAsOf.Value = DateTime.Today;
			ClearUnallocatedCount();
		}

		private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// The row is looked up for every cell painted, through the DataRowView the grid row is
			// bound to.
			P_LIST_LANG_CLASSES_NEWRow row = (P_LIST_LANG_CLASSES_NEWRow)((DataRowView)dataGrid.Rows[e.RowIndex].DataBoundItem).Row;
			
			// Columns are matched by their designer Name, so renaming a column in the designer
			// stops its formatting here.
			switch(dataGrid.Columns[e.ColumnIndex].Name)
			{
				case "RoomColumn":
					// The room is shown as code and description, for example "(R1) - Main Hall". A
					// missing code leaves just the description.
					e.Value = ((row.IsROOM_CODENull() ? "" : "(" + row.ROOM_CODE + ") - ") + (row.IsROOM_DESCNull() ? "" : row.ROOM_DESC));
					e.FormattingApplied = true;
					break;

				case "cLASSCODEDataGridViewTextBoxColumn":
					// A null CLASS_NO marks unassigned enrolments, which are shown as "(Not
					// Assigned)".
					if(row.IsCLASS_NONull())
					{
						e.Value = "(Not Assigned)";
						e.FormattingApplied = true;
					}
					break;

				case "SESSION_NODataGridViewTextBoxColumn":
					// Sessions 1 to 8 are shown by their configured names. Any other number is
					// shown as is.
					switch(row.SESSION_NO)
					{
						case 1:
							e.Value = Globals.Configuration.ClassSessions.Class1;
							e.FormattingApplied = true;
							break;

						case 2:
							e.Value = Globals.Configuration.ClassSessions.Class2;
							e.FormattingApplied = true;
							break;

						case 3:
							e.Value = Globals.Configuration.ClassSessions.Class3;
							e.FormattingApplied = true;
							break;

						case 4:
							e.Value = Globals.Configuration.ClassSessions.Class4;
							e.FormattingApplied = true;
							break;

						case 5:
							e.Value = Globals.Configuration.ClassSessions.Class5;
							e.FormattingApplied = true;
							break;

						case 6:
							e.Value = Globals.Configuration.ClassSessions.Class6;
							e.FormattingApplied = true;
							break;

						case 7:
							e.Value = Globals.Configuration.ClassSessions.Class7;
							e.FormattingApplied = true;
							break;

						case 8:
							e.Value = Globals.Configuration.ClassSessions.Class8;
							e.FormattingApplied = true;
							break;
					}
					break;
			}
		}

		/// <summary>
		/// e.RowIndex is -1 for the header row, so a double-click on a header does nothing. Users
		/// without the enrolment permission get no action either.
		/// </summary>
		private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if(e.RowIndex >= 0 && Globals.HasPermission(Permissions.LangEnrolment)) ShowEnrolments(e.RowIndex);
		}

		private void UpdateUnallocatedCount(DateTime weekOf, int? session)
		{
			// The scalar result is cast straight to int, so the query is expected to return a
			// number for every date and session.
			int unassignedCount = (int)queriesTableAdapter.P_GET_CLASS_UNASSIGNED_COUNT(weekOf, session);

			// For example, 3 gives "3 Unallocated Enrolments", with the plural chosen by
			// SmartPlural.
			string countText = unassignedCount.ToString() + Util.SmartPlural(unassignedCount, " Unallocated Enrolment");
			// The link is created on the first search and only its text is updated after that.
			if(StatusUnallocatedCount == null)
			{
				// AddLinkLabel returns the control typed as Label, so it is cast back to LinkLabel
				// to subscribe to LinkClicked.
				StatusUnallocatedCount = StatusBar.AddLinkLabel(countText);
				((LinkLabel)StatusUnallocatedCount).LinkClicked += StatusUnallocatedCount_LinkClicked;
				StatusUnallocatedCountToolTip = new ToolTip();
				StatusUnallocatedCountToolTip.SetToolTip(StatusUnallocatedCount, "Click to show unallocated enrolments.");
			}
			else
			{
				StatusUnallocatedCount.Text = countText;
			}
		}

		private void StatusUnallocatedCount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.ShowUnallocatedEnrollments();
		}

		/// <summary>
		/// Removes the link from the status bar and disposes it. The field is then nulled, so the
		/// next UpdateUnallocatedCount creates a fresh link.
		/// </summary>
		private void ClearUnallocatedCount()
		{
			if(this.StatusUnallocatedCount != null)
			{
				StatusBar.RemoveLabel(StatusUnallocatedCount);
				this.StatusUnallocatedCount.Dispose();
				this.StatusUnallocatedCount = null;
			}

			// The tooltip belongs to the link, so it is released along with it.
			this.StatusUnallocatedCountToolTip.DisposeIfNotNull();
			this.StatusUnallocatedCountToolTip = null;
		}

		/// <summary>
		/// Runs on every add, delete and reset of the list. It shows or hides the student count and
		/// the class average, and then moves the unallocated link back to the end.
		/// </summary>
		private void UpdateTotalsInfo()
		{
			// An empty list removes both total labels instead of showing zeros.
			if(!langClasses.P_LIST_LANG_CLASSES_NEW.Any())
			{
				if(StatusStudentCount != null)
				{
					StatusBar.RemoveLabel(StatusStudentCount);
					StatusStudentCount.Dispose();
					StatusStudentCount = null;
				}

				if(StatusClassAvg != null)
				{
					StatusBar.RemoveLabel(StatusClassAvg);
					StatusClassAvg.Dispose();
					StatusClassAvg = null;
				}
			}
			else
			{ 
				// Update the student count
				int studCount = langClasses.P_LIST_LANG_CLASSES_NEW.Where(x => x.RowState != DataRowState.Deleted).Sum(x => x.STUD_COUNT);
				string labelString = studCount.ToString() + Util.SmartPlural(studCount, " Student");
				if(StatusStudentCount == null)
				{
					StatusStudentCount = StatusBar.AddLabel(labelString);
				}
				else
				{
					StatusStudentCount.Text = labelString;
				}

				// Update the average
				if(studCount > 0)
				{
					// The average counts only classes that have students. For example, 30 students
					// across 3 occupied classes plus 1 empty class gives 10.0, not 7.5.
					int count = langClasses.P_LIST_LANG_CLASSES_NEW.Count(x => x.RowState != DataRowState.Deleted && x.STUD_COUNT > 0);
					double avg = (double)studCount / (double)count;
					// The format always shows one decimal place and at most two. For example, 10
					// gives "10.0" and 7.25 gives "7.25".
					labelString = "Class Average: " + avg.ToString("0.0#") + Util.SmartPlural(avg, " Student");
					if(StatusClassAvg == null)
					{
						StatusClassAvg = StatusBar.AddLabel(labelString);
					}
					else
					{
						StatusClassAvg.Text = labelString;
					}
				}
				else
				{
					if(this.StatusClassAvg != null)
					{
						StatusBar.RemoveLabel(StatusClassAvg);
						StatusClassAvg.Dispose();
						StatusClassAvg = null;
					}
				}
			}

			// Ensure the unallocated status is at the end of the list.
			MoveUnallocatedStatusToEnd();
		}

		private void MoveUnallocatedStatusToEnd()
		{
			// Ensure the unallocated status is at the end of the list.
			if(this.StatusUnallocatedCount != null)
			{
				// Labels added later would otherwise appear after the unallocated link. Moving the
				// link keeps it last.
				StatusBar.MoveControlToEnd(StatusUnallocatedCount);
			}
		}

		private void dateAsOf_ValueChanged(object sender, EventArgs e)
		{
			// Searches run here only after the form has been shown.
			if(!initializing) DoSearch();
		}

		private void comboSession_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same guard as dateAsOf_ValueChanged.
			if(!initializing) DoSearch();
		}

		private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same guard as dateAsOf_ValueChanged.
			if(!initializing) DoSearch();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The binding source is created with this container, so disposing the container in Dispose
		/// disposes the binding source too.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageClassesSearchWindow));
			this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.ClearButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.comboSession = new System.Windows.Forms.ComboBox();
			this.dateAsOf = new SelnoVel.Stars.AdvancedDateTimePicker();
			this.labelLocation = new System.Windows.Forms.Label();
			this.comboLocation = new System.Windows.Forms.ComboBox();
			this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
			this.cLASSCODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SESSION_NODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lEVELNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RoomColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tEACHERCODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tEACHERLEVELDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sTUDCOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rOOMCAPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.hOLCOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TEACHER_EMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciStartDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciFinishDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciStartTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciFinishTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciCustom1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciCustom2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciCustom3Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciCustom4Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciCustom5Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciCustom6Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciCustom7Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciCustom8Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciCustom9Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ciCustom10Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pLISTLANGCLASSESNEWBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
			this.langClasses = new SelnoVel.Stars.DataSets.LangClasses();
			this.p_LIST_LANG_CLASSES_NEWTableAdapter = new SelnoVel.Stars.DataSets.LangClassesTableAdapters.P_LIST_LANG_CLASSES_NEWTableAdapter();
			((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
			this.TopSplit.Panel2.SuspendLayout();
			this.TopSplit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
			this.MainSplit.Panel1.SuspendLayout();
			this.MainSplit.Panel2.SuspendLayout();
			this.MainSplit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).BeginInit();
			this.DataGridSplitter.Panel1.SuspendLayout();
			this.DataGridSplitter.Panel2.SuspendLayout();
			this.DataGridSplitter.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pLISTLANGCLASSESNEWBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.langClasses)).BeginInit();
			this.SuspendLayout();
			// 
			// TopSplit
			// 
			this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
			// 
			// TopSplit.Panel2
			// 
			this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
			this.TopSplit.Size = new System.Drawing.Size(1136, 424);
			this.TopSplit.SplitterDistance = 151;
			this.TopSplit.SplitterWidth = 7;
			// 
			// MainSplit
			// 
			this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
			this.MainSplit.Size = new System.Drawing.Size(1136, 457);
			this.MainSplit.SplitterDistance = 424;
			// 
			// CloseButton
			// 
			this.CloseButton.Location = new System.Drawing.Point(1036, 0);
			this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
			this.CloseButton.Size = new System.Drawing.Size(100, 32);
			// 
			// StatusBar
			// 
			this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.StatusBar.Size = new System.Drawing.Size(1036, 32);
			// 
			// DataGridSplitter
			// 
			this.DataGridSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.DataGridSplitter.Location = new System.Drawing.Point(0, 0);
			this.DataGridSplitter.Margin = new System.Windows.Forms.Padding(4);
			this.DataGridSplitter.Name = "DataGridSplitter";
			this.DataGridSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// DataGridSplitter.Panel1
			// 
			this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
			// 
			// DataGridSplitter.Panel2
			// 
			this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
			this.DataGridSplitter.Size = new System.Drawing.Size(978, 424);
			this.DataGridSplitter.SplitterDistance = 40;
			this.DataGridSplitter.SplitterWidth = 5;
			this.DataGridSplitter.TabIndex = 1;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 7;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
			this.tableLayoutPanel4.Controls.Add(this.label2, 2, 0);
			this.tableLayoutPanel4.Controls.Add(this.comboSession, 3, 0);
			this.tableLayoutPanel4.Controls.Add(this.dateAsOf, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.labelLocation, 4, 0);
			this.tableLayoutPanel4.Controls.Add(this.comboLocation, 5, 0);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(978, 40);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(62, 11);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.tableLayoutPanel4.SetRowSpan(this.label1, 2);
			this.label1.Size = new System.Drawing.Size(38, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Date";
			// 
			// ClearButton
			// 
			this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.ClearButton.Location = new System.Drawing.Point(886, 6);
			this.ClearButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.ClearButton.Name = "ClearButton";
			this.tableLayoutPanel4.SetRowSpan(this.ClearButton, 2);
			this.ClearButton.Size = new System.Drawing.Size(85, 28);
			this.ClearButton.TabIndex = 1;
			this.ClearButton.Text = "&Clear";
			this.ClearButton.UseVisualStyleBackColor = true;
			this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(333, 11);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.tableLayoutPanel4.SetRowSpan(this.label2, 2);
			this.label2.Size = new System.Drawing.Size(58, 17);
			this.label2.TabIndex = 0;
			this.label2.Text = "Session";
			// 
			// comboSession
			// 
			this.comboSession.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboSession.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboSession.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSession.FormattingEnabled = true;
			this.comboSession.Location = new System.Drawing.Point(399, 8);
			this.comboSession.Margin = new System.Windows.Forms.Padding(4);
			this.comboSession.Name = "comboSession";
			this.tableLayoutPanel4.SetRowSpan(this.comboSession, 2);
			this.comboSession.Size = new System.Drawing.Size(179, 24);
			this.comboSession.TabIndex = 4;
			this.comboSession.SelectedIndexChanged += new System.EventHandler(this.comboSession_SelectedIndexChanged);
			// 
			// dateAsOf
			// 
			this.dateAsOf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dateAsOf.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateAsOf.Location = new System.Drawing.Point(108, 9);
			this.dateAsOf.Margin = new System.Windows.Forms.Padding(4);
			this.dateAsOf.Name = "dateAsOf";
			this.tableLayoutPanel4.SetRowSpan(this.dateAsOf, 2);
			this.dateAsOf.Size = new System.Drawing.Size(179, 22);
			this.dateAsOf.TabIndex = 5;
			this.dateAsOf.ValueChanged += new System.EventHandler(this.dateAsOf_ValueChanged);
			// 
			// labelLocation
			// 
			this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelLocation.AutoSize = true;
			this.labelLocation.Location = new System.Drawing.Point(620, 11);
			this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelLocation.Name = "labelLocation";
			this.tableLayoutPanel4.SetRowSpan(this.labelLocation, 2);
			this.labelLocation.Size = new System.Drawing.Size(62, 17);
			this.labelLocation.TabIndex = 0;
			this.labelLocation.Text = "Location";
			// 
			// comboLocation
			// 
			this.comboLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLocation.FormattingEnabled = true;
			this.comboLocation.Location = new System.Drawing.Point(690, 8);
			this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
			this.comboLocation.Name = "comboLocation";
			this.tableLayoutPanel4.SetRowSpan(this.comboLocation, 2);
			this.comboLocation.Size = new System.Drawing.Size(179, 24);
			this.comboLocation.TabIndex = 4;
			this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
			// 
			// dataGrid
			// 
			this.dataGrid.AllowUserToAddRows = false;
			this.dataGrid.AllowUserToDeleteRows = false;
			this.dataGrid.AllowUserToOrderColumns = true;
			this.dataGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
			this.dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGrid.AutoGenerateColumns = false;
			this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cLASSCODEDataGridViewTextBoxColumn,
            this.SESSION_NODataGridViewTextBoxColumn,
            this.lEVELNAMEDataGridViewTextBoxColumn,
            this.RoomColumn,
            this.tEACHERCODEDataGridViewTextBoxColumn,
            this.tEACHERLEVELDataGridViewTextBoxColumn,
            this.sTUDCOUNTDataGridViewTextBoxColumn,
            this.rOOMCAPDataGridViewTextBoxColumn,
            this.hOLCOUNTDataGridViewTextBoxColumn,
            this.TEACHER_EMAILColumn,
            this.ciStartDateColumn,
            this.ciFinishDateColumn,
            this.ciStartTimeColumn,
            this.ciFinishTimeColumn,
            this.ciCustom1Column,
            this.ciCustom2Column,
            this.ciCustom3Column,
            this.ciCustom4Column,
            this.ciCustom5Column,
            this.ciCustom6Column,
            this.ciCustom7Column,
            this.ciCustom8Column,
            this.ciCustom9Column,
            this.ciCustom10Column});
			this.dataGrid.DataSource = this.pLISTLANGCLASSESNEWBindingSource;
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.LangClasses;
			this.dataGrid.Location = new System.Drawing.Point(0, 0);
			this.dataGrid.Margin = new System.Windows.Forms.Padding(4);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.RowTemplate.Height = 16;
			this.dataGrid.RowTemplate.ReadOnly = true;
			this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGrid.ShowCellToolTips = false;
			this.dataGrid.Size = new System.Drawing.Size(978, 379);
			this.dataGrid.TabIndex = 0;
			this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
			this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
			this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
			// 
			// cLASSCODEDataGridViewTextBoxColumn
			// 
			this.cLASSCODEDataGridViewTextBoxColumn.DataPropertyName = "CLASS_CODE";
			this.cLASSCODEDataGridViewTextBoxColumn.HeaderText = "Class";
			this.cLASSCODEDataGridViewTextBoxColumn.Name = "cLASSCODEDataGridViewTextBoxColumn";
			this.cLASSCODEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// SESSION_NODataGridViewTextBoxColumn
			// 
			this.SESSION_NODataGridViewTextBoxColumn.DataPropertyName = "SESSION_NO";
			this.SESSION_NODataGridViewTextBoxColumn.HeaderText = "Session";
			this.SESSION_NODataGridViewTextBoxColumn.Name = "SESSION_NODataGridViewTextBoxColumn";
			this.SESSION_NODataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// lEVELNAMEDataGridViewTextBoxColumn
			// 
			this.lEVELNAMEDataGridViewTextBoxColumn.DataPropertyName = "LEVEL_NAME";
			this.lEVELNAMEDataGridViewTextBoxColumn.HeaderText = "Level";
			this.lEVELNAMEDataGridViewTextBoxColumn.Name = "lEVELNAMEDataGridViewTextBoxColumn";
			this.lEVELNAMEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// RoomColumn
			// 
			this.RoomColumn.HeaderText = "Room";
			this.RoomColumn.Name = "RoomColumn";
			this.RoomColumn.ReadOnly = true;
			// 
			// tEACHERCODEDataGridViewTextBoxColumn
			// 
			this.tEACHERCODEDataGridViewTextBoxColumn.DataPropertyName = "TEACHER_CODE";
			this.tEACHERCODEDataGridViewTextBoxColumn.HeaderText = "Teacher";
			this.tEACHERCODEDataGridViewTextBoxColumn.Name = "tEACHERCODEDataGridViewTextBoxColumn";
			this.tEACHERCODEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// tEACHERLEVELDataGridViewTextBoxColumn
			// 
			this.tEACHERLEVELDataGridViewTextBoxColumn.DataPropertyName = "TEACHER_LEVEL";
			dataGridViewCellStyle2.Format = "#0.####";
			this.tEACHERLEVELDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
			this.tEACHERLEVELDataGridViewTextBoxColumn.HeaderText = "Avg Teacher Level";
			this.tEACHERLEVELDataGridViewTextBoxColumn.Name = "tEACHERLEVELDataGridViewTextBoxColumn";
			this.tEACHERLEVELDataGridViewTextBoxColumn.ReadOnly = true;
			this.tEACHERLEVELDataGridViewTextBoxColumn.Visible = false;
			// 
			// sTUDCOUNTDataGridViewTextBoxColumn
			// 
			this.sTUDCOUNTDataGridViewTextBoxColumn.DataPropertyName = "STUD_COUNT";
			this.sTUDCOUNTDataGridViewTextBoxColumn.HeaderText = "Students";
			this.sTUDCOUNTDataGridViewTextBoxColumn.Name = "sTUDCOUNTDataGridViewTextBoxColumn";
			this.sTUDCOUNTDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// rOOMCAPDataGridViewTextBoxColumn
			// 
			this.rOOMCAPDataGridViewTextBoxColumn.DataPropertyName = "ROOM_CAP";
			this.rOOMCAPDataGridViewTextBoxColumn.HeaderText = "Capacity";
			this.rOOMCAPDataGridViewTextBoxColumn.Name = "rOOMCAPDataGridViewTextBoxColumn";
			this.rOOMCAPDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// hOLCOUNTDataGridViewTextBoxColumn
			// 
			this.hOLCOUNTDataGridViewTextBoxColumn.DataPropertyName = "HOL_COUNT";
			this.hOLCOUNTDataGridViewTextBoxColumn.HeaderText = "On Holiday";
			this.hOLCOUNTDataGridViewTextBoxColumn.Name = "hOLCOUNTDataGridViewTextBoxColumn";
			this.hOLCOUNTDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// TEACHER_EMAILColumn
			// 
			this.TEACHER_EMAILColumn.DataPropertyName = "TEACHER_EMAIL";
			this.TEACHER_EMAILColumn.HeaderText = "Teacher Email";
			this.TEACHER_EMAILColumn.Name = "TEACHER_EMAILColumn";
			this.TEACHER_EMAILColumn.ReadOnly = true;
			this.TEACHER_EMAILColumn.Visible = false;
			// 
			// ciStartDateColumn
			// 
			this.ciStartDateColumn.DataPropertyName = "CI_START_DATE";
			this.ciStartDateColumn.HeaderText = "Class Start Date";
			this.ciStartDateColumn.Name = "ciStartDateColumn";
			this.ciStartDateColumn.ReadOnly = true;
			this.ciStartDateColumn.Visible = false;
			this.ciStartDateColumn.DefaultCellStyle.Format = "d";
			// 
			// ciFinishDateColumn
			// 
			this.ciFinishDateColumn.DataPropertyName = "CI_FINISH_DATE";
			this.ciFinishDateColumn.HeaderText = "Class Finish Date";
			this.ciFinishDateColumn.Name = "ciFinishDateColumn";
			this.ciFinishDateColumn.ReadOnly = true;
			this.ciFinishDateColumn.Visible = false;
			this.ciFinishDateColumn.DefaultCellStyle.Format = "d";
			// 
			// ciStartTimeColumn
			// 
			this.ciStartTimeColumn.DataPropertyName = "CI_START_TIME";
			this.ciStartTimeColumn.HeaderText = "Class Start Time";
			this.ciStartTimeColumn.Name = "ciStartTimeColumn";
			this.ciStartTimeColumn.ReadOnly = true;
			this.ciStartTimeColumn.Visible = false;
			// 
			// ciFinishTimeColumn
			// 
			this.ciFinishTimeColumn.DataPropertyName = "CI_FINISH_TIME";
			this.ciFinishTimeColumn.HeaderText = "Class Finish Time";
			this.ciFinishTimeColumn.Name = "ciFinishTimeColumn";
			this.ciFinishTimeColumn.ReadOnly = true;
			this.ciFinishTimeColumn.Visible = false;
			// 
			// ciCustom1Column
			// 
			this.ciCustom1Column.DataPropertyName = "CI_CUSTOM_1";
			this.ciCustom1Column.HeaderText = "Custom 1";
			this.ciCustom1Column.Name = "ciCustom1Column";
			this.ciCustom1Column.ReadOnly = true;
			this.ciCustom1Column.Visible = false;
			// 
			// ciCustom2Column
			// 
			this.ciCustom2Column.DataPropertyName = "CI_CUSTOM_2";
			this.ciCustom2Column.HeaderText = "Custom 2";
			this.ciCustom2Column.Name = "ciCustom2Column";
			this.ciCustom2Column.ReadOnly = true;
			this.ciCustom2Column.Visible = false;
			// 
			// ciCustom3Column
			// 
			this.ciCustom3Column.DataPropertyName = "CI_CUSTOM_3";
			this.ciCustom3Column.HeaderText = "Custom 3";
			this.ciCustom3Column.Name = "ciCustom3Column";
			this.ciCustom3Column.ReadOnly = true;
			this.ciCustom3Column.Visible = false;
			// 
			// ciCustom4Column
			// 
			this.ciCustom4Column.DataPropertyName = "CI_CUSTOM_4";
			this.ciCustom4Column.HeaderText = "Custom 4";
			this.ciCustom4Column.Name = "ciCustom4Column";
			this.ciCustom4Column.ReadOnly = true;
			this.ciCustom4Column.Visible = false;
			// 
			// ciCustom5Column
			// 
			this.ciCustom5Column.DataPropertyName = "CI_CUSTOM_5";
			this.ciCustom5Column.HeaderText = "Custom 5";
			this.ciCustom5Column.Name = "ciCustom5Column";
			this.ciCustom5Column.ReadOnly = true;
			this.ciCustom5Column.Visible = false;
			// 
			// ciCustom6Column
			// 
			this.ciCustom6Column.DataPropertyName = "CI_CUSTOM_6";
			this.ciCustom6Column.HeaderText = "Custom 6";
			this.ciCustom6Column.Name = "ciCustom6Column";
			this.ciCustom6Column.ReadOnly = true;
			this.ciCustom6Column.Visible = false;
			// 
			// ciCustom7Column
			// 
			this.ciCustom7Column.DataPropertyName = "CI_CUSTOM_7";
			this.ciCustom7Column.HeaderText = "Custom 7";
			this.ciCustom7Column.Name = "ciCustom7Column";
			this.ciCustom7Column.ReadOnly = true;
			this.ciCustom7Column.Visible = false;
			// 
			// ciCustom8Column
			// 
			this.ciCustom8Column.DataPropertyName = "CI_CUSTOM_8";
			this.ciCustom8Column.HeaderText = "Custom 8";
			this.ciCustom8Column.Name = "ciCustom8Column";
			this.ciCustom8Column.ReadOnly = true;
			this.ciCustom8Column.Visible = false;
			// 
			// ciCustom9Column
			// 
			this.ciCustom9Column.DataPropertyName = "CI_CUSTOM_9";
			this.ciCustom9Column.HeaderText = "Custom 9";
			this.ciCustom9Column.Name = "ciCustom9Column";
			this.ciCustom9Column.ReadOnly = true;
			this.ciCustom9Column.Visible = false;
			// 
			// ciCustom10Column
			// 
			this.ciCustom10Column.DataPropertyName = "CI_CUSTOM_10";
			this.ciCustom10Column.HeaderText = "Custom 10";
			this.ciCustom10Column.Name = "ciCustom10Column";
			this.ciCustom10Column.ReadOnly = true;
			this.ciCustom10Column.Visible = false;
			// 
			// pLISTLANGCLASSESNEWBindingSource
			// 
			this.pLISTLANGCLASSESNEWBindingSource.DataMember = "P_LIST_LANG_CLASSES_NEW";
			this.pLISTLANGCLASSESNEWBindingSource.DataSource = this.langClasses;
			// 
			// langClasses
			// 
			this.langClasses.DataSetName = "LangClasses";
			this.langClasses.EnforceConstraints = false;
			this.langClasses.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// p_LIST_LANG_CLASSES_NEWTableAdapter
			// 
			this.p_LIST_LANG_CLASSES_NEWTableAdapter.ClearBeforeFill = true;
			// 
			// LanguageClassesSearchWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.ClientSize = new System.Drawing.Size(1136, 457);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(5);
			this.MinimumSize = new System.Drawing.Size(1141, 285);
			this.Name = "LanguageClassesSearchWindow";
			this.Text = "Standard Classes";
			this.TopSplit.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
			this.TopSplit.ResumeLayout(false);
			this.MainSplit.Panel1.ResumeLayout(false);
			this.MainSplit.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
			this.MainSplit.ResumeLayout(false);
			this.DataGridSplitter.Panel1.ResumeLayout(false);
			this.DataGridSplitter.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).EndInit();
			this.DataGridSplitter.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pLISTLANGCLASSESNEWBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.langClasses)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
