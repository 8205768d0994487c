/*
 * Backs a search window over language enrolments: it presets filters and runs a search when opened
 * from elsewhere, binds the filter combo boxes, and keeps grid columns and menu labels in step
 * with the configured class session names. A change to the session settings reaches
 * ClassSessions_PropertyChanged, which rebinds the session list, then calls SetColumnHeaders and
 * SetUnassignTexts. The "Unassign Class" drop-down is built in code, and each of its items carries
 * its session number 1 to 8 in Tag. Opening the drop-down leaves visible only the sessions that
 * every selected row holds. A click checks whether the rows share one class, then clears that
 * session on each row and calls the unassign query. The _eightSessionsColumnsAdded field records
 * whether the columns for sessions 5 to 8 are in the grid, so they are only added or removed when
 * the setting differs from it.
 */
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
	using LanguageEnrolSimple = SelnoVel.Stars.DataSets.LanguageEnrolSimple;

	internal partial class LanguageEnrolmentSearchWindow : ActionsWindow
	{
		/// <summary>
		/// Chains to the parameterless constructor, then defers the presets to the Shown handler,
		/// so they are applied once the form is displayed and the search runs with all of them in
		/// place.
		/// </summary>
		public LanguageEnrolmentSearchWindow(int? locationNo, short sessionNo, int? levelNo, int? classNo, DateTime dateAsOf) : this()
		{
			Shown += (o, e) =>
			{
				comboSession.SelectedValue = (int)sessionNo;
				// A null location selects the "(All)" entry, whose value is DBNull.
				comboLocation.SelectedValue = locationNo.HasValue ? (object)locationNo.Value : DBNull.Value;
				// With a class number the combo selects it by value; without one the combo is
				// moved to the catch-all row instead.
				if(classNo != null)
				{
					comboClass.SelectedValue = classNo;
				}
				else
				{
					var bindingSource = (BindingSource)comboClass.DataSource;
					// The catch-all row has a null LANG_CLASS_NO together with SESSION_NO -3; the
					// loop scans the binding source from the top until it meets that row and then
					// sets Position, which selects it in the combo.
					Func<DataSets.LanguageEnrolSimple.LANG_CLASSRow, bool> isAllClassesRow = r => r.IsNull(languageEnrolSimple.LANG_CLASS.LANG_CLASS_NOColumn) && (r.SESSION_NO == -3);
					int position = 0;
					while (!isAllClassesRow((DataSets.LanguageEnrolSimple.LANG_CLASSRow)((DataRowView)bindingSource.List[position]).Row))
						position++;
					bindingSource.Position = position;
				}
				// The date option is forced to Current and both pickers take the same date, so the
				// search covers that single date.
				comboDateOption.SelectedValue = (int)LanguageEnrolmentSearchDateOption.Current;
				FromDatePicker.Value = ToDatePicker.Value = dateAsOf;
				// Runs only after session, location, class, date option and both dates are set, so
				// the first result reflects every preset.
				DoSearch();
			};
		}

		#region Configuration
		/// <summary>
		/// Reacts only to MultiLocation; any other property name is ignored.
		/// </summary>
		private void Configuration_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(StarsConfiguration.MultiLocation))
			{
				if (Globals.Configuration.MultiLocation)
					RestoreLocationColumn();
				else
					RemoveLocationColumn();
			}
		}

		/// <summary>
		/// The column object is kept in its field while removed, so the same instance can be added
		/// back; Add appends it to the grid's column collection.
		/// </summary>
		private void RestoreLocationColumn()
		{
			dataGrid.Columns.Add(lOCATIONNODataGridViewTextBoxColumn);
		}

		private void RemoveLocationColumn()
		{
			dataGrid.Columns.Remove(lOCATIONNODataGridViewTextBoxColumn);
		}
		#endregion

		#region Popups
		private void InitializePopups()
		{
			// Wraps the existing _classPopupContent in a resizable popup.
			_classPopup = new Popup(_classPopupContent)
			{
				Resizable = true
			};
			_resultTypesPopupContent = new ResultTypeChooserPopup();
			_resultTypesPopup = new Popup(_resultTypesPopupContent);
			// Choices made in the result-type popup arrive at
			// ResultTypesPopupContent_ResultTypeChosen.
			_resultTypesPopupContent.ResultTypeChosen += ResultTypesPopupContent_ResultTypeChosen;
		}
		#endregion

		#region Bindings
		private void InitializeBindings()
		{
			// Both location and level get an extra "(All)" entry for the null value; only location
			// is also preset from the user.
			Globals.Configuration.BindLocationComboBox(comboLocation, addNull: true, nullString: "(All)", setBasedOnUser: true);
			Globals.Configuration.BindLevelComboBox(comboLevel, addNull: true, nullString: "(All)");
			// Inactive levels are drawn in grey text; returning null for the others keeps their
			// normal colour.
			comboLevel.SetConditionalFormatting(i => { var item = (LevelInfoIdAsObject)i; return item.STATUS != LevelStatus.Inactive ? null : (Color?)SystemColors.GrayText; });

			comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(LanguageEnrolmentSearchDateOption)));
			comboDateOption.SelectedValue = (int)LanguageEnrolmentSearchDateOption.Current;
			comboArrived.BindKvpList(Util.EnumToList<int>(typeof(EnrolArrivedFilter)));
			// The session list gains an "(All)" entry keyed by SESSION_ALL_VALUE, which is then
			// the default selection.
			comboSession.BindKvpList(Globals.Configuration.GetSessionKVPList().AddKvp(SESSION_ALL_VALUE, "(All)"));
			comboSession.SelectedValue = SESSION_ALL_VALUE;
			// Later edits to the session settings rebind this list and relabel the grid and the
			// unassign menu.
			Globals.Configuration.ClassSessions.PropertyChanged += ClassSessions_PropertyChanged;

			StarsConfiguration.BindingHelper helper = new StarsConfiguration.BindingHelper(this);
			helper.AddControlRange(comboLocation, comboLevel);
		}
		#endregion

		#region Datasets
		private void PopulateClasses()
		{
			// The class table fill goes through _dataLoadHelper under the label "Class List", and
			// any warning it gathered is shown straight after.
			_dataLoadHelper.TryLoad(() => lANG_CLASSTableAdapter.Fill(languageEnrolSimple.LANG_CLASS), "Class List");
			_dataLoadHelper.ShowWarningIfNeeded();
		}
		#endregion

		/// <summary>
		/// Headers come from the session names, and teacher columns add " Teacher"; for example, a
		/// Class1 of "Morning" gives "Morning" and "Morning Teacher".
		/// </summary>
		private void SetColumnHeaders()
		{
			dataGrid.Columns["cLASS1NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class1;
			dataGrid.Columns["cLASS2NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class2;
			dataGrid.Columns["cLASS3NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class3;
			dataGrid.Columns["cLASS4NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class4;
			dataGrid.Columns["TEACHER_1Column"].HeaderText = Globals.Configuration.ClassSessions.Class1 + " Teacher";
			dataGrid.Columns["TEACHER_2Column"].HeaderText = Globals.Configuration.ClassSessions.Class2 + " Teacher";
			dataGrid.Columns["TEACHER_3Column"].HeaderText = Globals.Configuration.ClassSessions.Class3 + " Teacher";
			dataGrid.Columns["TEACHER_4Column"].HeaderText = Globals.Configuration.ClassSessions.Class4 + " Teacher";
			// Columns 5 to 8 are changed only when the setting differs from what the grid holds,
			// so Remove never targets an absent column and AddRange never adds them twice.
			if(Globals.Configuration.ClassSessions.EightSessions != _eightSessionsColumnsAdded)
			{
				if (!Globals.Configuration.ClassSessions.EightSessions)
				{
					// Removal is by name, while the column objects stay in their fields; AddRange
					// later puts the same instances back.
					dataGrid.Columns.Remove("cLASS5NAMEDataGridViewTextBoxColumn");
					dataGrid.Columns.Remove("cLASS6NAMEDataGridViewTextBoxColumn");
					dataGrid.Columns.Remove("cLASS7NAMEDataGridViewTextBoxColumn");
					dataGrid.Columns.Remove("cLASS8NAMEDataGridViewTextBoxColumn");
					dataGrid.Columns.Remove("TEACHER_5Column");
					dataGrid.Columns.Remove("TEACHER_6Column");
					dataGrid.Columns.Remove("TEACHER_7Column");
					dataGrid.Columns.Remove("TEACHER_8Column");
				}
				else
				{
					dataGrid.Columns.AddRange(cLASS5NAMEDataGridViewTextBoxColumn, cLASS6NAMEDataGridViewTextBoxColumn, cLASS7NAMEDataGridViewTextBoxColumn, cLASS8NAMEDataGridViewTextBoxColumn,
						TEACHER_5Column, TEACHER_6Column, TEACHER_7Column, TEACHER_8Column);
				}
			}

			// Records the grid's current state for the next comparison.
			_eightSessionsColumnsAdded = Globals.Configuration.ClassSessions.EightSessions;

			// The headers for sessions 5 to 8 are set only when those columns are present, since
			// looking up a removed column by name finds nothing.
			if (_eightSessionsColumnsAdded)
			{
				dataGrid.Columns["cLASS5NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class5;
				dataGrid.Columns["cLASS6NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class6;
				dataGrid.Columns["cLASS7NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class7;
				dataGrid.Columns["cLASS8NAMEDataGridViewTextBoxColumn"].HeaderText = Globals.Configuration.ClassSessions.Class8;
				dataGrid.Columns["TEACHER_5Column"].HeaderText = Globals.Configuration.ClassSessions.Class5 + " Teacher";
				dataGrid.Columns["TEACHER_6Column"].HeaderText = Globals.Configuration.ClassSessions.Class6 + " Teacher";
				dataGrid.Columns["TEACHER_7Column"].HeaderText = Globals.Configuration.ClassSessions.Class7 + " Teacher";
				dataGrid.Columns["TEACHER_8Column"].HeaderText = Globals.Configuration.ClassSessions.Class8 + " Teacher";
			}
		}

		/// <summary>
		/// Every ClassSessions property change triggers all three refreshes, whichever property
		/// changed.
		/// </summary>
		private void ClassSessions_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			comboSession.BindKvpList(Globals.Configuration.GetSessionKVPList().AddKvp(SESSION_ALL_VALUE, "(All)"));
			SetColumnHeaders();
			SetUnassignTexts();
		}

		/// <summary>
		/// All eight items are labelled even when only four sessions are used; items 5 to 8 are
		/// hidden when the drop-down opens.
		/// </summary>
		private void SetUnassignTexts()
		{
			unassignSession1ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class1;
			unassignSession2ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class2;
			unassignSession3ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class3;
			unassignSession4ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class4;
			unassignSession5ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class5;
			unassignSession6ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class6;
			unassignSession7ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class7;
			unassignSession8ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class8;
		}

		#region Unassign button
		/// <summary>
		/// Builds the drop-down and its eight items in code rather than in the designer layout.
		/// </summary>
		private void InitializeUnassignClassButton()
		{
			unassignDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			unassignSession1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			unassignSession2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			unassignSession3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			unassignSession4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			unassignSession5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			unassignSession6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			unassignSession7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			unassignSession8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			// The button sits alone on toolStrip1, with the grip hidden.
			this.toolStrip1 = new System.Windows.Forms.ToolStrip(new ToolStripItem[] {
			this.unassignDropDownButton});
			this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			// 
			// unassignDropDownButton
			// 
			this.unassignDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
			this.unassignSession1ToolStripMenuItem,
			this.unassignSession2ToolStripMenuItem,
			this.unassignSession3ToolStripMenuItem,
			this.unassignSession4ToolStripMenuItem,
			this.unassignSession5ToolStripMenuItem,
			this.unassignSession6ToolStripMenuItem,
			this.unassignSession7ToolStripMenuItem,
			this.unassignSession8ToolStripMenuItem});
			this.unassignDropDownButton.Name = "unassignDropDownButton";
			this.unassignDropDownButton.Size = new System.Drawing.Size(57, 22);
			this.unassignDropDownButton.Text = "Unassign Class";
			// Item visibility and fonts are recomputed each time the menu opens, so they always
			// follow the current selection.
			this.unassignDropDownButton.DropDownOpening += new System.EventHandler(this.unassignDropDownButton_DropDownOpening);
			// 
			// unassignSession1ToolStripMenuItem
			// 
			this.unassignSession1ToolStripMenuItem.Name = "unassignSession1ToolStripMenuItem";
			this.unassignSession1ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.unassignSession1ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
			// Tag holds the session number as a boxed int, which
			// unassignSessionToolStripMenuItem_Click unboxes with an int cast and uses to pick the
			// session.
			this.unassignSession1ToolStripMenuItem.Tag = 1;
			// 
			// unassignSession2ToolStripMenuItem
			// 
			this.unassignSession2ToolStripMenuItem.Name = "unassignSession2ToolStripMenuItem";
			this.unassignSession2ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.unassignSession2ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
			this.unassignSession2ToolStripMenuItem.Tag = 2;
			// 
			// unassignSession3ToolStripMenuItem
			// 
			this.unassignSession3ToolStripMenuItem.Name = "unassignSession3ToolStripMenuItem";
			this.unassignSession3ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.unassignSession3ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
			this.unassignSession3ToolStripMenuItem.Tag = 3;
			// 
			// unassignSession4ToolStripMenuItem
			// 
			this.unassignSession4ToolStripMenuItem.Name = "unassignSession4ToolStripMenuItem";
			this.unassignSession4ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.unassignSession4ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
			this.unassignSession4ToolStripMenuItem.Tag = 4;
			// 
			// unassignSession5ToolStripMenuItem
			// 
			this.unassignSession5ToolStripMenuItem.Name = "unassignSession5ToolStripMenuItem";
			this.unassignSession5ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.unassignSession5ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
			this.unassignSession5ToolStripMenuItem.Tag = 5;
			// 
			// unassignSession6ToolStripMenuItem
			// 
			this.unassignSession6ToolStripMenuItem.Name = "unassignSession6ToolStripMenuItem";
			this.unassignSession6ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.unassignSession6ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
			this.unassignSession6ToolStripMenuItem.Tag = 6;
			// 
			// unassignSession7ToolStripMenuItem
			// 
			this.unassignSession7ToolStripMenuItem.Name = "unassignSession7ToolStripMenuItem";
			this.unassignSession7ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.unassignSession7ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
			this.unassignSession7ToolStripMenuItem.Tag = 7;
			// 
			// unassignSession8ToolStripMenuItem
			// 
			this.unassignSession8ToolStripMenuItem.Name = "unassignSession8ToolStripMenuItem";
			this.unassignSession8ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.unassignSession8ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
			this.unassignSession8ToolStripMenuItem.Tag = 8;
			// Labels are set once the items exist, and are refreshed later by
			// ClassSessions_PropertyChanged.
			SetUnassignTexts();
		}

		/// <summary>
		/// Every item starts visible, and any selected row without that session's class flag hides
		/// it, so an item stays only when all selected rows hold that session. For example, row A
		/// with CLASS_1_YN true and CLASS_2_YN false, and row B with both true, leaves item 1 but
		/// hides item 2.
		/// </summary>
		private void unassignDropDownButton_DropDownOpening(object sender, EventArgs e)
		{
			unassignSession1ToolStripMenuItem.Visible = true;
			unassignSession2ToolStripMenuItem.Visible = true;
			unassignSession3ToolStripMenuItem.Visible = true;
			unassignSession4ToolStripMenuItem.Visible = true;
			unassignSession5ToolStripMenuItem.Visible = true;
			unassignSession6ToolStripMenuItem.Visible = true;
			unassignSession7ToolStripMenuItem.Visible = true;
			unassignSession8ToolStripMenuItem.Visible = true;
			// With nothing selected, every item is hidden and the menu has nothing to act on.
			if (this.dataGrid.SelectedRows.Count == 0)
			{
				unassignSession1ToolStripMenuItem.Visible = false;
				unassignSession2ToolStripMenuItem.Visible = false;
				unassignSession3ToolStripMenuItem.Visible = false;
				unassignSession4ToolStripMenuItem.Visible = false;
				unassignSession5ToolStripMenuItem.Visible = false;
				unassignSession6ToolStripMenuItem.Visible = false;
				unassignSession7ToolStripMenuItem.Visible = false;
				unassignSession8ToolStripMenuItem.Visible = false;
			}
			else
			{
				foreach (DataGridViewRow row in dataGrid.SelectedRows)
				{
					var enrolRow = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)row.DataBoundItem).Row;
					if (!enrolRow.CLASS_1_YN)
						unassignSession1ToolStripMenuItem.Visible = false;
					if (!enrolRow.CLASS_2_YN)
						unassignSession2ToolStripMenuItem.Visible = false;
					if (!enrolRow.CLASS_3_YN)
						unassignSession3ToolStripMenuItem.Visible = false;
					if (!enrolRow.CLASS_4_YN)
						unassignSession4ToolStripMenuItem.Visible = false;
					if (!enrolRow.CLASS_5_YN)
						unassignSession5ToolStripMenuItem.Visible = false;
					if (!enrolRow.CLASS_6_YN)
						unassignSession6ToolStripMenuItem.Visible = false;
					if (!enrolRow.CLASS_7_YN)
						unassignSession7ToolStripMenuItem.Visible = false;
					if (!enrolRow.CLASS_8_YN)
						unassignSession8ToolStripMenuItem.Visible = false;
				}
				// Sessions 5 to 8 are hidden whenever the configuration uses four sessions,
				// whatever the row flags say.
				if (!Globals.Configuration.ClassSessions.EightSessions)
				{
					unassignSession5ToolStripMenuItem.Visible = false;
					unassignSession6ToolStripMenuItem.Visible = false;
					unassignSession7ToolStripMenuItem.Visible = false;
					unassignSession8ToolStripMenuItem.Visible = false;
				}
				// The item for the session last searched on is shown in bold; a null
				// _searchedSession leaves all eight regular. Each call builds a new Font from the
				// item's current one.
				unassignSession1ToolStripMenuItem.Font = new Font(unassignSession1ToolStripMenuItem.Font, _searchedSession != null && _searchedSession == 1 ? FontStyle.Bold : FontStyle.Regular);
				unassignSession2ToolStripMenuItem.Font = new Font(unassignSession2ToolStripMenuItem.Font, _searchedSession != null && _searchedSession == 2 ? FontStyle.Bold : FontStyle.Regular);
				unassignSession3ToolStripMenuItem.Font = new Font(unassignSession3ToolStripMenuItem.Font, _searchedSession != null && _searchedSession == 3 ? FontStyle.Bold : FontStyle.Regular);
				unassignSession4ToolStripMenuItem.Font = new Font(unassignSession4ToolStripMenuItem.Font, _searchedSession != null && _searchedSession == 4 ? FontStyle.Bold : FontStyle.Regular);
				unassignSession5ToolStripMenuItem.Font = new Font(unassignSession5ToolStripMenuItem.Font, _searchedSession != null && _searchedSession == 5 ? FontStyle.Bold : FontStyle.Regular);
				unassignSession6ToolStripMenuItem.Font = new Font(unassignSession6ToolStripMenuItem.Font, _searchedSession != null && _searchedSession == 6 ? FontStyle.Bold : FontStyle.Regular);
				unassignSession7ToolStripMenuItem.Font = new Font(unassignSession7ToolStripMenuItem.Font, _searchedSession != null && _searchedSession == 7 ? FontStyle.Bold : FontStyle.Regular);
				unassignSession8ToolStripMenuItem.Font = new Font(unassignSession8ToolStripMenuItem.Font, _searchedSession != null && _searchedSession == 8 ? FontStyle.Bold : FontStyle.Regular);
			}
		}

		private void unassignSessionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Session number 1 to 8 from the clicked item's Tag, which selects the columns used in
			// both passes.
			var i = (int)((ToolStripDropDownItem)sender).Tag;
			int? classNo = null;
			bool mixed = false;
			// First pass: compares the chosen session's class across the selected rows. Rows with
			// a null class are skipped, classNo takes the first non-null value, and mixed becomes
			// true at the first class that differs. For example, classes 10, null, 10, 12 give
			// classNo 10 and set mixed at 12.
			foreach (DataGridViewRow row in dataGrid.SelectedRows)
			{
				var enrolRow = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)row.DataBoundItem).Row;
				switch (i)
				{
					case 1:
						if (!enrolRow.IsSESSION_1_CLASSNull())
						{
							if (classNo != null)
								mixed = classNo != enrolRow.SESSION_1_CLASS;
							else
								classNo = enrolRow.SESSION_1_CLASS;
						}
						break;
					case 2:
						if (!enrolRow.IsSESSION_2_CLASSNull())
						{
							if (classNo != null)
								mixed = classNo != enrolRow.SESSION_2_CLASS;
							else
								classNo = enrolRow.SESSION_2_CLASS;
						}
						break;
					case 3:
						if (!enrolRow.IsSESSION_3_CLASSNull())
						{
							if (classNo != null)
								mixed = classNo != enrolRow.SESSION_3_CLASS;
							else
								classNo = enrolRow.SESSION_3_CLASS;
						}
						break;
					case 4:
						if (!enrolRow.IsSESSION_4_CLASSNull())
						{
							if (classNo != null)
								mixed = classNo != enrolRow.SESSION_4_CLASS;
							else
								classNo = enrolRow.SESSION_4_CLASS;
						}
						break;
					case 5:
						if (!enrolRow.IsSESSION_5_CLASSNull())
						{
							if (classNo != null)
								mixed = classNo != enrolRow.SESSION_5_CLASS;
							else
								classNo = enrolRow.SESSION_5_CLASS;
						}
						break;
					case 6:
						if (!enrolRow.IsSESSION_6_CLASSNull())
						{
							if (classNo != null)
								mixed = classNo != enrolRow.SESSION_6_CLASS;
							else
								classNo = enrolRow.SESSION_6_CLASS;
						}
						break;
					case 7:
						if (!enrolRow.IsSESSION_7_CLASSNull())
						{
							if (classNo != null)
								mixed = classNo != enrolRow.SESSION_7_CLASS;
							else
								classNo = enrolRow.SESSION_7_CLASS;
						}
						break;
					case 8:
						if (!enrolRow.IsSESSION_8_CLASSNull())
						{
							if (classNo != null)
								mixed = classNo != enrolRow.SESSION_8_CLASS;
							else
								classNo = enrolRow.SESSION_8_CLASS;
						}
						break;
				}
				// Stops scanning at the first difference, so mixed cannot be reset to false by a
				// later matching row.
				if (mixed)
				{
					break;
				}
			}
			// Mixed classes need confirmation, and the No button is the default; any answer other
			// than Yes returns before any row is changed.
			if (mixed)
			{
				var dr = MessageBox.Show(this, "You've got a mixed bag here - enrolments from different classes. " +
					"Unassign them all from " + Globals.Configuration.ClassSessions[i] + " anyway?", "Variety Pack! 📦",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if (dr != System.Windows.Forms.DialogResult.Yes)
					return;
			}
			// Second pass: clears the class name, teacher and class number for the session in the
			// local dataset row, so the grid shows the change, then runs the unassign query for
			// that enrolment.
			foreach (DataGridViewRow row in dataGrid.SelectedRows)
			{
				var enrolRow = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)row.DataBoundItem).Row;
				switch (i)
				{
					case 1:
						enrolRow.SetCLASS_1_NAMENull();
						enrolRow.SetTEACHER_1Null();
						enrolRow.SetSESSION_1_CLASSNull();
						break;
					case 2:
						enrolRow.SetCLASS_2_NAMENull();
						enrolRow.SetTEACHER_2Null();
						enrolRow.SetSESSION_2_CLASSNull();
						break;
					case 3:
						enrolRow.SetCLASS_3_NAMENull();
						enrolRow.SetTEACHER_3Null();
						enrolRow.SetSESSION_3_CLASSNull();
						break;
					case 4:
						enrolRow.SetCLASS_4_NAMENull();
						enrolRow.SetTEACHER_4Null();
						enrolRow.SetSESSION_4_CLASSNull();
						break;
					case 5:
						enrolRow.SetCLASS_5_NAMENull();
						enrolRow.SetTEACHER_5Null();
						enrolRow.SetSESSION_5_CLASSNull();
						break;
					case 6:
						enrolRow.SetCLASS_6_NAMENull();
						enrolRow.SetTEACHER_6Null();
						enrolRow.SetSESSION_6_CLASSNull();
						break;
					case 7:
						enrolRow.SetCLASS_7_NAMENull();
						enrolRow.SetTEACHER_7Null();
						enrolRow.SetSESSION_7_CLASSNull();
						break;
					case 8:
						enrolRow.SetCLASS_8_NAMENull();
						enrolRow.SetTEACHER_8Null();
						enrolRow.SetSESSION_8_CLASSNull();
						break;
				}
				// One database call per selected row, taking the session number and ENROL_NO. If a
				// call throws, rows processed before it have already been cleared and unassigned.
				_queriesTableAdapter.P_UNASSIGN_LANG_CLASS_ENROL(i, enrolRow.ENROL_NO);
			}
		}
		#endregion
	}
}
