using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.DataSets.SystemConfiguration;

namespace SelnoVel.Stars.Forms.Dialogs
{
	/// <summary>
	/// Edits a survey type: its name and its ordered fields (fill-in, checkbox, or a lookup on a
	/// survey group); ResultTypeEditor does the same for result types.
	/// </summary>
	/// <remarks>
	/// The layout is ResultTypeEditor's (its group grid and radio buttons get the survey names and
	/// captions here); the handlers are overridden because they work on the survey tables' rows.
	/// </remarks>
	public class SurveyTypeEditor : ResultTypeEditor
	{
		private readonly SURVEY_TYPE_FIELDSDataTable _masterSurveyTypeFieldsDataTable;
		private readonly SortableBindingList<SURVEY_TYPE_FIELDSRow> _surveyTypeFieldsRows;
		private readonly SURVEY_TYPERow _surveyTypeRow;

		// The base layout's controls under the names this editor's code uses.
		private RadioButton radioSurveyGroup => radioResultGroup;
		private DataGridView SurveyGroupsGrid => ResultGroupsGrid;
		private RadioButton radioCheckBox => radioLevel;

		private SurveyTypeEditor()
		{
			radioSurveyGroup.Name = "radioSurveyGroup";
			radioSurveyGroup.Text = "Survey Group";
			SurveyGroupsGrid.Name = "SurveyGroupsGrid";
			GroupNameColumn.DataPropertyName = "DESCRIPTION";
			radioCheckBox.Name = "radioCheckBox";
			radioCheckBox.Text = "Checkbox";
			label1.Text = "Survey Type:";
			Name = "SurveyTypeEditor";
			Text = "Survey Type Editor";
		}

		public SurveyTypeEditor(SURVEY_TYPERow surveyTypeRow
		                        , SURVEY_TYPE_FIELDSDataTable surveyTypeFieldsDataTable
		                        , SURVEY_GROUPDataTable surveyGroupDataTable)
			: this()
		{

			// The working list is a filtered copy of this type's live field rows, so adds and
			// removes here leave the table alone until OK.
			_masterSurveyTypeFieldsDataTable = surveyTypeFieldsDataTable;
			
			//Get a list of the fields for this Survey Type
			var surveyTypeFieldsRows = from field in surveyTypeFieldsDataTable
			                           where field.RowState != DataRowState.Deleted
			                                 && field.SURVEY_TYPE_ID == surveyTypeRow.SURVEY_TYPE_ID
			                           select field;
			_surveyTypeFieldsRows = new SortableBindingList<SURVEY_TYPE_FIELDSRow>(surveyTypeFieldsRows.ToList());
			
			_surveyTypeRow = surveyTypeRow;
			
			//Wrap the two lists in BindingSources for binding to controls
			var fieldsBindingSource = new UIThreadSafeBindingSource(_surveyTypeFieldsRows, "");
			var surveyGroupBindingSource = new UIThreadSafeBindingSource(surveyGroupDataTable, "");
			
			//Set the initial sort order of the Survey Type fields to display position order
			fieldsBindingSource.Sort = "DISPLAY_POSITION";
			
			//Point the DataGridViews at the BindingSources
			FieldsGrid.DataSource = fieldsBindingSource;
			SurveyGroupsGrid.DataSource = surveyGroupBindingSource;

			//Two-way bind the name of the survey type
			textName.DataBindings.Add("Text", _surveyTypeRow, "DESCRIPTION");

			//Allow the Survey Type row to track edits
			surveyTypeRow.BeginEdit();
		}

		private void AddField(SurveyFieldType fieldType, string fieldName, SURVEY_GROUPRow surveyGroup)
		{
			// The row is created from the shared table but not added to it, so it stays detached
			// until OK. Cancel simply drops it, and the remove button skips the confirmation for
			// it.
			var newField = (SURVEY_TYPE_FIELDSRow)_masterSurveyTypeFieldsDataTable.NewRow();
			newField.SURVEY_TYPERow = _surveyTypeRow;
			// The new field goes after the current highest position, or takes 0 when the list is
			// empty. For example, positions 0,1,2 give 3.
			newField.DISPLAY_POSITION = (short)(_surveyTypeFieldsRows.Any()
			                                    	? _surveyTypeFieldsRows.Max(r => r.DISPLAY_POSITION) + 1
			                                    	: 0);
			newField.FIELD_TYPE = (short) fieldType;
			newField.NAME = fieldName;
			switch (fieldType)
			{
				case SurveyFieldType.TextField:
				case SurveyFieldType.CheckBox:
					newField["SURVEY_GROUP_ID"] = DBNull.Value;
					break;
				case SurveyFieldType.SurveyGroup:
					newField.SURVEY_GROUP_ID = surveyGroup.SURVEY_GROUP_ID;
					break;
			}
			_surveyTypeFieldsRows.Add(newField);
		}

		/// <summary>
		/// Fields after the removed one close the gap so positions stay contiguous. For example,
		/// removing 1 from 0,1,2,3 leaves 0,1,2. The row itself is only dropped from the working
		/// list here. Deleting it from the table waits for OK.
		/// </summary>
		private void RemoveField(SURVEY_TYPE_FIELDSRow row)
		{
			var removedPosition = row.DISPLAY_POSITION;
			var itemsToMove = from field in _surveyTypeFieldsRows where field.DISPLAY_POSITION > removedPosition select field;
			foreach (var fieldToMove in itemsToMove)
			{
				fieldToMove.DISPLAY_POSITION--;
			}
			_surveyTypeFieldsRows.Remove(row);
		}

		/// <summary>
		/// Swaps the row with the neighbour whose position is one lower. At the top, determined by
		/// the minimum position, nothing changes.
		/// </summary>
		private void MoveUp(SURVEY_TYPE_FIELDSRow row)
		{
			var currentPosition = row.DISPLAY_POSITION;
			if (currentPosition == _surveyTypeFieldsRows.Min(r => r.DISPLAY_POSITION)) return;
			currentPosition--;
			var itemsToShift = from field in _surveyTypeFieldsRows
			                   where field.DISPLAY_POSITION == currentPosition
			                   select field;
			// ToList materialises the query before positions change, so incrementing does not
			// alter what the lazy query yields while it is being enumerated.
			foreach (var fieldToShift in itemsToShift.ToList())
				fieldToShift.DISPLAY_POSITION++;
			row.DISPLAY_POSITION--;
			// Editing DISPLAY_POSITION on the rows does not refresh the grid's sort by itself.
			// ResetBindings forces the grid to re-read and re-sort.
			_surveyTypeFieldsRows.ResetBindings();
		}

		/// <summary>
		/// Mirror of MoveUp. At the bottom, determined by the maximum position, nothing changes.
		/// </summary>
		private void MoveDown(SURVEY_TYPE_FIELDSRow row)
		{
			var currentPosition = row.DISPLAY_POSITION;
			if (currentPosition == _surveyTypeFieldsRows.Max(r => r.DISPLAY_POSITION)) return;
			currentPosition++;
			var itemsToShift = from field in _surveyTypeFieldsRows
							   where field.DISPLAY_POSITION == currentPosition
							   select field;
			foreach (var fieldToShift in itemsToShift.ToList())
				fieldToShift.DISPLAY_POSITION--;
			row.DISPLAY_POSITION++;
			_surveyTypeFieldsRows.ResetBindings();
		}

		protected override void buttonAddField_Click(object sender, EventArgs e)
		{
			if (radioFillIn.Checked)
			{
				AddField(SurveyFieldType.TextField, textFieldName.Text, null);
			}
			else if (radioSurveyGroup.Checked)
			{
				//Verify that a row is selected
				if (SurveyGroupsGrid.SelectedRows.Count == 0) return;
				var surveyGroupRow = (SURVEY_GROUPRow)((DataRowView)SurveyGroupsGrid.SelectedRows[0].DataBoundItem).Row;
				//Use the user's input box value for the field name; if it's empty, use the survey group's description instead.
				var fieldName = textFieldName.Text.IsNullOrEmpty() ? surveyGroupRow.DESCRIPTION : textFieldName.Text;

				AddField(SurveyFieldType.SurveyGroup, fieldName, surveyGroupRow);
			}
			else if (radioCheckBox.Checked)
			{
				// A checkbox field with no typed name defaults to "Checkbox".
				var checkBoxName = string.IsNullOrEmpty(textFieldName.Text) ? "Checkbox" : textFieldName.Text;
				AddField(SurveyFieldType.CheckBox, checkBoxName, null);
			}
			textFieldName.Text = "";
			textFieldName.Focus();
		}

		protected override void buttonRemoveField_Click(object sender, EventArgs e)
		{
			if (FieldsGrid.SelectedRows.Count == 0) return;
			var field = (SURVEY_TYPE_FIELDSRow)FieldsGrid.SelectedRows[0].DataBoundItem;
			// New or detached rows have no saved data, so they are removed without asking. Only
			// rows already in the table need confirmation.
			if (field.RowState == DataRowState.Added 
					|| field.RowState == DataRowState.Detached
					|| MessageBox.Show(this,
					               	"About to zap this survey field into oblivion! Just so you know, any data already saved here goes with it.\n\nReady to pull the trigger?",
					               	"Point of No Return! 💥",
					               	MessageBoxButtons.YesNo,
					               	MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				RemoveField(field);
			}
		}

		protected override void buttonMoveUp_Click(object sender, EventArgs e)
		{
			if (FieldsGrid.SelectedRows.Count == 0) return;
			var field = (SURVEY_TYPE_FIELDSRow)FieldsGrid.SelectedRows[0].DataBoundItem;
			MoveUp(field);
			//ReSharper disable once LoopCanBeConvertedToQuery
			foreach (DataGridViewRow row in FieldsGrid.Rows)
				if (row.DataBoundItem == field)
				{
					row.Selected = true;
					break;
				}
		}

		protected override void buttonMoveDown_Click(object sender, EventArgs e)
		{
			if (FieldsGrid.SelectedRows.Count == 0) return;
			var field = (SURVEY_TYPE_FIELDSRow)FieldsGrid.SelectedRows[0].DataBoundItem;
			MoveDown(field);
			//ReSharper disable once LoopCanBeConvertedToQuery
			foreach (DataGridViewRow row in FieldsGrid.Rows)
				if (row.DataBoundItem == field)
				{
					row.Selected = true;
					break;
				}
		}

		protected override void buttonCancel_Click(object sender, EventArgs e)
		{
			// Rolls back the name edit begun in the constructor. Field changes were only made to
			// the working list and the detached rows, so dropping them needs no further step.
			_surveyTypeRow.CancelEdit();
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Commits the dialog's working list back into the shared table. Field rows of this survey
		/// type that are no longer in the working list are deleted first, then working-list rows
		/// the table does not yet hold are added. A removed row that was only ever in the working
		/// list never reaches the table.
		/// </summary>
		protected override void buttonOK_Click(object sender, EventArgs e)
		{
			// Ends the edit begun in the constructor so the new name is kept.
			_surveyTypeRow.EndEdit();
			var itemsToRemove = from field in _masterSurveyTypeFieldsDataTable
			                    where field.RowState != DataRowState.Deleted
								&& field.SURVEY_TYPE_ID == _surveyTypeRow.SURVEY_TYPE_ID
								&& _surveyTypeFieldsRows.Contains(field) == false
			                    select field;

			foreach (var field in itemsToRemove.ToList())
			{
				field.Delete();
			}

			var itemsToAdd = from field in _surveyTypeFieldsRows
			                 where _masterSurveyTypeFieldsDataTable.Contains(field) == false
			                 select field;
			foreach (var field in itemsToAdd.ToList())
			{
				_masterSurveyTypeFieldsDataTable.Rows.Add(field);
			}

			textName.DataBindings.WriteAllValues();

			DialogResult = DialogResult.OK;
			Close();
		}

		protected override void FieldsGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			switch (FieldsGrid.Columns[e.ColumnIndex].Name)
			{
				case "FieldTypeColumn":
					var row = (SURVEY_TYPE_FIELDSRow) FieldsGrid.Rows[e.RowIndex].DataBoundItem;
					switch ((SurveyFieldType) row.FIELD_TYPE)
					{
						case SurveyFieldType.TextField:
							e.Value = "Fill-in";
							e.FormattingApplied = true;
							break;
						case SurveyFieldType.SurveyGroup:
							// A survey-group field shows its group's description instead of the
							// raw type number. This lookup goes through the global configuration
							// table, not the table passed to the constructor.
							e.Value = Globals.Configuration.DataTables.SURVEY_GROUP.FindBySURVEY_GROUP_ID(row.SURVEY_GROUP_ID).DESCRIPTION;
							e.FormattingApplied = true;
							break;
						case SurveyFieldType.CheckBox:
							e.Value = "Checkbox";
							e.FormattingApplied = true;
							break;
					}
					break;
			}
		}
	}
}
