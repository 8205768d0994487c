/*
 * Edits one result type: its description and the ordered list of its field rows. The constructor
 * copies this type's non-deleted rows from the shared fields table into a local sortable list,
 * binds the fields grid to it, and starts an edit on the result type row. The add, remove and move
 * handlers change only that list and the rows' DISPLAY_POSITION values, keeping positions in
 * unbroken sequence. OK ends the edit and reconciles the shared table with the list, deleting rows
 * that were dropped and adding new ones. Cancel only cancels the edit on the result type row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.DataSets.SystemConfiguration;

namespace SelnoVel.Stars.Forms.Dialogs
{
	public class ResultTypeEditor : Form
	{
		/// <summary>
		/// Shared fields table. AddField creates new rows from it without adding them, and
		/// buttonOK_Click brings it in line with the local list.
		/// </summary>
		private readonly RESULT_TYPE_FIELDSDataTable _masterResultTypeFieldsDataTable;
		/// <summary>
		/// Working list of this result type's fields. The fields grid is bound to it, and every
		/// add, remove and move acts on it.
		/// </summary>
		private readonly SortableBindingList<RESULT_TYPE_FIELDSRow> _resultTypeFieldsRows;
		private readonly RESULT_TYPERow _resultTypeRow;
		protected Label label1;
		protected TextBox textName;
		private Button buttonOK;
		private Button buttonCancel;
		private GroupBox PreviewGroup;
		protected TextBox textFieldName;
		protected RadioButton radioFillIn;
		protected RadioButton radioResultGroup;
		private Button buttonAddField;
		private Button buttonRemoveField;
		private Button buttonMoveDown;
		private Button buttonMoveUp;
		private Label label2;
		private EtchedLine etchedLine1;
		private EtchedLine etchedLine2;
		private Label label3;
		protected DataGridView ResultGroupsGrid;
		protected DataGridView FieldsGrid;
		protected DataGridViewTextBoxColumn GroupNameColumn;
		private DataGridViewTextBoxColumn FieldNameColumn;
		private DataGridViewTextBoxColumn FieldTypeColumn;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected RadioButton radioLevel;

		/// <summary>
		/// Automatic column generation is turned off so the grids show only the designer columns,
		/// which pick their values by DataPropertyName.
		/// </summary>
		protected ResultTypeEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		    FieldsGrid.AutoGenerateColumns = false;
		    ResultGroupsGrid.AutoGenerateColumns = false;
		}

		public ResultTypeEditor(RESULT_TYPERow resultTypeRow
		                        , RESULT_TYPE_FIELDSDataTable resultTypeFieldsDataTable
		                        , RESULT_GROUPDataTable resultGroupDataTable)
			: this()
		{

			// Rows in the Deleted state are filtered out because reading their columns throws.
			// ToList takes a snapshot, so later changes to the table do not change the list.
			_masterResultTypeFieldsDataTable = resultTypeFieldsDataTable;
			
			//Get a list of the fields for this Result Type
			var resultTypeFieldsRows = from field in resultTypeFieldsDataTable
			                           where field.RowState != DataRowState.Deleted
			                                 && field.RESULT_TYPE_ID == resultTypeRow.RESULT_TYPE_ID
			                           select field;
			_resultTypeFieldsRows = new SortableBindingList<RESULT_TYPE_FIELDSRow>(resultTypeFieldsRows.ToList());
			
			_resultTypeRow = resultTypeRow;
			
			//Wrap the two lists in BindingSources for binding to controls
			var fieldsBindingSource = new UIThreadSafeBindingSource(_resultTypeFieldsRows, "");
			var resultGroupBindingSource = new UIThreadSafeBindingSource(resultGroupDataTable, "");
			
			//Set the initial sort order of the Result Type fields to display position order
			fieldsBindingSource.Sort = "DISPLAY_POSITION";
			
			//Point the DataGridViews at the BindingSources
			FieldsGrid.DataSource = fieldsBindingSource;
			// The group grid is bound straight to a DataTable, so each row's DataBoundItem is a
			// DataRowView, and buttonAddField_Click casts it that way.
			ResultGroupsGrid.DataSource = resultGroupBindingSource;

			//Two-way bind the name of the result type
			textName.DataBindings.Add("Text", _resultTypeRow, "DESCRIPTION");

			//Allow the Result Type row to track edits
			resultTypeRow.BeginEdit();
		}

		/// <summary>
		/// Creates a detached row that joins the shared table only on OK. The position is one past
		/// the current maximum, or 0 when the list is empty; with positions 0, 1 and 2, the new
		/// field gets 3.
		/// </summary>
		private void AddField(ResultsFieldType fieldType, string fieldName, RESULT_GROUPRow resultGroup)
		{
			var newField = _masterResultTypeFieldsDataTable.NewRESULT_TYPE_FIELDSRow();
			newField.RESULT_TYPERow = _resultTypeRow;
			newField.DISPLAY_POSITION = (short)(_resultTypeFieldsRows.Any()
			                                    	? _resultTypeFieldsRows.Max(r => r.DISPLAY_POSITION) + 1
			                                    	: 0);
			newField.FIELD_TYPE = (short) fieldType;
			newField.NAME = fieldName;
			// Only a result group field keeps a group link. Text and level fields clear it, and
			// any other type value leaves it unset.
			switch (fieldType)
			{
				case ResultsFieldType.TextField:
				case ResultsFieldType.Level:
					newField.RESULT_GROUPRow = null;
					break;
				case ResultsFieldType.ResultGroup:
					newField.RESULT_GROUPRow = resultGroup;
					break;
			}
			_resultTypeFieldsRows.Add(newField);
		}

		/// <summary>
		/// Closes the gap left by the removed row. Removing position 1 from 0, 1, 2, 3 moves the
		/// rows at 2 and 3 to 1 and 2. The row leaves only the local list here, and OK deletes it
		/// from the table.
		/// </summary>
		private void RemoveField(RESULT_TYPE_FIELDSRow row)
		{
			var removedPosition = row.DISPLAY_POSITION;
			var itemsToMove = from field in _resultTypeFieldsRows where field.DISPLAY_POSITION > removedPosition select field;
			foreach (var fieldToMove in itemsToMove)
			{
				fieldToMove.DISPLAY_POSITION--;
			}
			_resultTypeFieldsRows.Remove(row);
		}

		/// <summary>
		/// Swaps the row with its neighbour one position above. If positions are 0 to 3 and the row
		/// is at 2, the row at 1 goes to 2 and this row goes to 1. Nothing happens if the row
		/// already holds the smallest position.
		/// </summary>
		private void MoveUp(RESULT_TYPE_FIELDSRow row)
		{
			var currentPosition = row.DISPLAY_POSITION;
			if (currentPosition == _resultTypeFieldsRows.Min(r => r.DISPLAY_POSITION)) return;
			currentPosition--;
			var itemsToShift = from field in _resultTypeFieldsRows
			                   where field.DISPLAY_POSITION == currentPosition
			                   select field;
			// The matching rows are materialized before their positions change, so the filter is
			// not re-run against shifted values.
			foreach (var fieldToShift in itemsToShift.ToList())
				fieldToShift.DISPLAY_POSITION++;
			row.DISPLAY_POSITION--;
			_resultTypeFieldsRows.ResetBindings();
		}

		/// <summary>
		/// Mirror of MoveUp: swaps with the neighbour one position below, and returns when the row
		/// already holds the largest position.
		/// </summary>
		private void MoveDown(RESULT_TYPE_FIELDSRow row)
		{
			var currentPosition = row.DISPLAY_POSITION;
			if (currentPosition == _resultTypeFieldsRows.Max(r => r.DISPLAY_POSITION)) return;
			currentPosition++;
			var itemsToShift = from field in _resultTypeFieldsRows
							   where field.DISPLAY_POSITION == currentPosition
							   select field;
			foreach (var fieldToShift in itemsToShift.ToList())
				fieldToShift.DISPLAY_POSITION--;
			row.DISPLAY_POSITION++;
			_resultTypeFieldsRows.ResetBindings();
		}

		/// <summary>
		/// Choosing a group also checks the Result Group option, so the next Add creates a group
		/// field.
		/// </summary>
		private void ResultGroupsGrid_SelectionChanged(object sender, EventArgs e)
		{
			radioResultGroup.Checked = true;
		}

		/// <summary>
		/// The checked option decides the field type. If no option is checked, no field is added,
		/// but the name box is still cleared.
		/// </summary>
		protected virtual void buttonAddField_Click(object sender, EventArgs e)
		{
			if (radioFillIn.Checked)
			{
				AddField(ResultsFieldType.TextField, textFieldName.Text, null);
			}
			else if (radioResultGroup.Checked)
			{
				//Verify that a row is selected
				if (ResultGroupsGrid.SelectedRows.Count == 0) return;
				var resultGroupRow = (RESULT_GROUPRow)((DataRowView)ResultGroupsGrid.SelectedRows[0].DataBoundItem).Row;
				//Use the user's input box value for the field name; if it's empty, use the result group's description instead.
				var fieldName = textFieldName.Text.IsNullOrEmpty() ? resultGroupRow.RESULT_GROUP_DESC : textFieldName.Text;

				AddField(ResultsFieldType.ResultGroup, fieldName, resultGroupRow);
			}
			else if (radioLevel.Checked)
			{
				// A blank name falls back to "Level".
				var levelName = string.IsNullOrEmpty(textFieldName.Text) ? "Level" : textFieldName.Text;
				AddField(ResultsFieldType.Level, levelName, null);
			}
			textFieldName.Text = "";
			textFieldName.Focus();
		}

		/// <summary>
		/// Confirmation is asked only for rows that already exist in the table. Rows from AddField
		/// are still Detached and carry no saved data.
		/// </summary>
		protected virtual void buttonRemoveField_Click(object sender, EventArgs e)
		{
			if (FieldsGrid.SelectedRows.Count == 0) return;
			var field = (RESULT_TYPE_FIELDSRow)FieldsGrid.SelectedRows[0].DataBoundItem;
			if (field.RowState == DataRowState.Added 
					|| field.RowState == DataRowState.Detached
					|| MessageBox.Show(this,
					               	"About to zap this result field into oblivion! Just so you know, any data already saved here goes with it.\n\nReady to pull the trigger?",
					               	"Point of No Return! 💥",
					               	MessageBoxButtons.YesNo,
					               	MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				RemoveField(field);
			}
		}

		protected virtual void buttonMoveUp_Click(object sender, EventArgs e)
		{
			if (FieldsGrid.SelectedRows.Count == 0) return;
			var field = (RESULT_TYPE_FIELDSRow)FieldsGrid.SelectedRows[0].DataBoundItem;
			MoveUp(field);
			//ReSharper disable once LoopCanBeConvertedToQuery
			foreach (DataGridViewRow row in FieldsGrid.Rows)
				if (row.DataBoundItem == field)
				{
					row.Selected = true;
					break;
				}
		}

		protected virtual void buttonMoveDown_Click(object sender, EventArgs e)
		{
			if (FieldsGrid.SelectedRows.Count == 0) return;
			var field = (RESULT_TYPE_FIELDSRow)FieldsGrid.SelectedRows[0].DataBoundItem;
			MoveDown(field);
			//ReSharper disable once LoopCanBeConvertedToQuery
			foreach (DataGridViewRow row in FieldsGrid.Rows)
				if (row.DataBoundItem == field)
				{
					row.Selected = true;
					break;
				}
		}

		/// <summary>
		/// CancelEdit reverts the description that the text binding wrote to the row since the
		/// constructor's BeginEdit.
		/// </summary>
		protected virtual void buttonCancel_Click(object sender, EventArgs e)
		{
			_resultTypeRow.CancelEdit();
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Commits the description edit and then reconciles the shared table with the local list.
		/// </summary>
		protected virtual void buttonOK_Click(object sender, EventArgs e)
		{
			_resultTypeRow.EndEdit();
			var itemsToRemove = from field in _masterResultTypeFieldsDataTable
			                    where field.RowState != DataRowState.Deleted
								&& field.RESULT_TYPE_ID == _resultTypeRow.RESULT_TYPE_ID
								&& _resultTypeFieldsRows.Contains(field) == false
			                    select field;

			// ToList is needed because Delete changes each row's state while the query is being
			// enumerated.
			foreach (var field in itemsToRemove.ToList())
			{
				field.Delete();
			}

			// Rows that AddField created are not yet in the table; these are the ones added here.
			var itemsToAdd = from field in _resultTypeFieldsRows
			                 where _masterResultTypeFieldsDataTable.Contains(field) == false
			                 select field;
			foreach (var field in itemsToAdd.ToList())
			{
				_masterResultTypeFieldsDataTable.AddRESULT_TYPE_FIELDSRow(field);
			}

			// Pushes the text box's current value into DESCRIPTION.
			textName.DataBindings.WriteAllValues();

			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// The type column is bound to the numeric FIELD_TYPE, so it is replaced here with a label.
		/// A result group field shows its group's description, looked up by RESULT_GROUP_NO in the
		/// global configuration table. Any other type value keeps the raw number.
		/// </summary>
		protected virtual void FieldsGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			switch (FieldsGrid.Columns[e.ColumnIndex].Name)
			{
				case "FieldTypeColumn":
					var row = (RESULT_TYPE_FIELDSRow) FieldsGrid.Rows[e.RowIndex].DataBoundItem;
					switch ((ResultsFieldType) row.FIELD_TYPE)
					{
						case ResultsFieldType.TextField:
							e.Value = "Fill-in";
							e.FormattingApplied = true;
							break;
						case ResultsFieldType.ResultGroup:
							e.Value = Globals.Configuration.DataTables.RESULT_GROUP.FindByRESULT_GROUP_NO(row.RESULT_GROUP_NO).RESULT_GROUP_DESC;
							e.FormattingApplied = true;
							break;
						case ResultsFieldType.Level:
							e.Value = "Level";
							e.FormattingApplied = true;
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.PreviewGroup = new System.Windows.Forms.GroupBox();
            this.textFieldName = new System.Windows.Forms.TextBox();
            this.radioFillIn = new System.Windows.Forms.RadioButton();
            this.radioResultGroup = new System.Windows.Forms.RadioButton();
            this.buttonAddField = new System.Windows.Forms.Button();
            this.buttonRemoveField = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.etchedLine1 = new SelnoVel.Stars.EtchedLine();
            this.etchedLine2 = new SelnoVel.Stars.EtchedLine();
            this.label3 = new System.Windows.Forms.Label();
            this.ResultGroupsGrid = new System.Windows.Forms.DataGridView();
            this.GroupNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldsGrid = new System.Windows.Forms.DataGridView();
            this.FieldNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radioLevel = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.ResultGroupsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Result Type:";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(113, 7);
            this.textName.Margin = new System.Windows.Forms.Padding(4);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(367, 22);
            this.textName.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(565, 327);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 28);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(673, 327);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "C&ancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PreviewGroup
            // 
            this.PreviewGroup.Location = new System.Drawing.Point(507, 7);
            this.PreviewGroup.Margin = new System.Windows.Forms.Padding(4);
            this.PreviewGroup.Name = "PreviewGroup";
            this.PreviewGroup.Padding = new System.Windows.Forms.Padding(4);
            this.PreviewGroup.Size = new System.Drawing.Size(267, 313);
            this.PreviewGroup.TabIndex = 4;
            this.PreviewGroup.TabStop = false;
            this.PreviewGroup.Text = "Preview";
            // 
            // textFieldName
            // 
            this.textFieldName.Location = new System.Drawing.Point(253, 68);
            this.textFieldName.Margin = new System.Windows.Forms.Padding(4);
            this.textFieldName.Name = "textFieldName";
            this.textFieldName.Size = new System.Drawing.Size(227, 22);
            this.textFieldName.TabIndex = 2;
            // 
            // radioFillIn
            // 
            this.radioFillIn.AutoSize = true;
            this.radioFillIn.Location = new System.Drawing.Point(264, 100);
            this.radioFillIn.Margin = new System.Windows.Forms.Padding(4);
            this.radioFillIn.Name = "radioFillIn";
            this.radioFillIn.Size = new System.Drawing.Size(96, 21);
            this.radioFillIn.TabIndex = 3;
            this.radioFillIn.TabStop = true;
            this.radioFillIn.Text = "Fill-In Field";
            this.radioFillIn.UseVisualStyleBackColor = true;
            // 
            // radioResultGroup
            // 
            this.radioResultGroup.AutoSize = true;
            this.radioResultGroup.Location = new System.Drawing.Point(264, 129);
            this.radioResultGroup.Margin = new System.Windows.Forms.Padding(4);
            this.radioResultGroup.Name = "radioResultGroup";
            this.radioResultGroup.Size = new System.Drawing.Size(113, 21);
            this.radioResultGroup.TabIndex = 4;
            this.radioResultGroup.TabStop = true;
            this.radioResultGroup.Text = "Result Group";
            this.radioResultGroup.UseVisualStyleBackColor = true;
            // 
            // buttonAddField
            // 
            this.buttonAddField.Font = new System.Drawing.Font("Wingdings 3", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.buttonAddField.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(221)))));
            this.buttonAddField.Location = new System.Drawing.Point(220, 106);
            this.buttonAddField.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAddField.Name = "buttonAddField";
            this.buttonAddField.Size = new System.Drawing.Size(25, 28);
            this.buttonAddField.TabIndex = 6;
            this.buttonAddField.Text = "b";
            this.buttonAddField.UseVisualStyleBackColor = true;
            this.buttonAddField.Click += new System.EventHandler(this.buttonAddField_Click);
            // 
            // buttonRemoveField
            // 
            this.buttonRemoveField.Font = new System.Drawing.Font("Wingdings 2", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.buttonRemoveField.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.buttonRemoveField.Location = new System.Drawing.Point(220, 142);
            this.buttonRemoveField.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoveField.Name = "buttonRemoveField";
            this.buttonRemoveField.Size = new System.Drawing.Size(25, 28);
            this.buttonRemoveField.TabIndex = 7;
            this.buttonRemoveField.Text = "Ó";
            this.buttonRemoveField.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonRemoveField.UseVisualStyleBackColor = true;
            this.buttonRemoveField.Click += new System.EventHandler(this.buttonRemoveField_Click);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Font = new System.Drawing.Font("Wingdings 3", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.buttonMoveDown.Location = new System.Drawing.Point(220, 249);
            this.buttonMoveDown.Margin = new System.Windows.Forms.Padding(4);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(25, 28);
            this.buttonMoveDown.TabIndex = 9;
            this.buttonMoveDown.Text = "È";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Font = new System.Drawing.Font("Wingdings 3", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.buttonMoveUp.Location = new System.Drawing.Point(220, 213);
            this.buttonMoveUp.Margin = new System.Windows.Forms.Padding(4);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(25, 28);
            this.buttonMoveUp.TabIndex = 8;
            this.buttonMoveUp.Text = "Ç";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(328, 48);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Add Field:";
            // 
            // etchedLine1
            // 
            this.etchedLine1.DarkColor = System.Drawing.SystemColors.ControlDark;
            this.etchedLine1.LightColor = System.Drawing.SystemColors.ControlLightLight;
            this.etchedLine1.Location = new System.Drawing.Point(253, 55);
            this.etchedLine1.Margin = new System.Windows.Forms.Padding(4);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(228, 12);
            this.etchedLine1.TabIndex = 8;
            this.etchedLine1.Text = "etchedLine1";
            // 
            // etchedLine2
            // 
            this.etchedLine2.DarkColor = System.Drawing.SystemColors.ControlDark;
            this.etchedLine2.LightColor = System.Drawing.SystemColors.ControlLightLight;
            this.etchedLine2.Location = new System.Drawing.Point(16, 55);
            this.etchedLine2.Margin = new System.Windows.Forms.Padding(4);
            this.etchedLine2.Name = "etchedLine2";
            this.etchedLine2.Size = new System.Drawing.Size(196, 12);
            this.etchedLine2.TabIndex = 8;
            this.etchedLine2.Text = "etchedLine1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(88, 48);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Fields";
            // 
            // ResultGroupsGrid
            // 
            this.ResultGroupsGrid.AllowUserToAddRows = false;
            this.ResultGroupsGrid.AllowUserToDeleteRows = false;
            this.ResultGroupsGrid.AllowUserToResizeColumns = false;
            this.ResultGroupsGrid.AllowUserToResizeRows = false;
            this.ResultGroupsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ResultGroupsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ResultGroupsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ResultGroupsGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ResultGroupsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ResultGroupsGrid.ColumnHeadersVisible = false;
            this.ResultGroupsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GroupNameColumn});
            this.ResultGroupsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ResultGroupsGrid.Location = new System.Drawing.Point(253, 158);
            this.ResultGroupsGrid.Margin = new System.Windows.Forms.Padding(4);
            this.ResultGroupsGrid.MultiSelect = false;
            this.ResultGroupsGrid.Name = "ResultGroupsGrid";
            this.ResultGroupsGrid.ReadOnly = true;
            this.ResultGroupsGrid.RowHeadersVisible = false;
            this.ResultGroupsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ResultGroupsGrid.Size = new System.Drawing.Size(228, 162);
            this.ResultGroupsGrid.TabIndex = 5;
            this.ResultGroupsGrid.SelectionChanged += new System.EventHandler(this.ResultGroupsGrid_SelectionChanged);
            // 
            // GroupNameColumn
            // 
            this.GroupNameColumn.DataPropertyName = "RESULT_GROUP_DESC";
            this.GroupNameColumn.HeaderText = "Group Name";
            this.GroupNameColumn.MaxInputLength = 20;
            this.GroupNameColumn.Name = "GroupNameColumn";
            this.GroupNameColumn.ReadOnly = true;
            this.GroupNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // FieldsGrid
            // 
            this.FieldsGrid.AllowUserToAddRows = false;
            this.FieldsGrid.AllowUserToDeleteRows = false;
            this.FieldsGrid.AllowUserToResizeColumns = false;
            this.FieldsGrid.AllowUserToResizeRows = false;
            this.FieldsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FieldsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.FieldsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FieldsGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.FieldsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FieldsGrid.ColumnHeadersVisible = false;
            this.FieldsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldNameColumn,
            this.FieldTypeColumn});
            this.FieldsGrid.Location = new System.Drawing.Point(16, 68);
            this.FieldsGrid.Margin = new System.Windows.Forms.Padding(4);
            this.FieldsGrid.MultiSelect = false;
            this.FieldsGrid.Name = "FieldsGrid";
            this.FieldsGrid.RowHeadersVisible = false;
            this.FieldsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FieldsGrid.Size = new System.Drawing.Size(196, 252);
            this.FieldsGrid.TabIndex = 1;
            this.FieldsGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FieldsGrid_CellFormatting);
            // 
            // FieldNameColumn
            // 
            this.FieldNameColumn.DataPropertyName = "NAME";
            dataGridViewCellStyle1.NullValue = null;
            this.FieldNameColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.FieldNameColumn.HeaderText = "Name";
            this.FieldNameColumn.MaxInputLength = 50;
            this.FieldNameColumn.Name = "FieldNameColumn";
            this.FieldNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FieldNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FieldTypeColumn
            // 
            this.FieldTypeColumn.DataPropertyName = "FIELD_TYPE";
            this.FieldTypeColumn.HeaderText = "Type";
            this.FieldTypeColumn.Name = "FieldTypeColumn";
            this.FieldTypeColumn.ReadOnly = true;
            this.FieldTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // radioLevel
            // 
            this.radioLevel.AutoSize = true;
            this.radioLevel.Location = new System.Drawing.Point(400, 100);
            this.radioLevel.Margin = new System.Windows.Forms.Padding(4);
            this.radioLevel.Name = "radioLevel";
            this.radioLevel.Size = new System.Drawing.Size(63, 21);
            this.radioLevel.TabIndex = 3;
            this.radioLevel.TabStop = true;
            this.radioLevel.Text = "Level";
            this.radioLevel.UseVisualStyleBackColor = true;
            // 
            // ResultTypeEditor
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(789, 370);
            this.Controls.Add(this.FieldsGrid);
            this.Controls.Add(this.ResultGroupsGrid);
            this.Controls.Add(this.radioResultGroup);
            this.Controls.Add(this.radioLevel);
            this.Controls.Add(this.radioFillIn);
            this.Controls.Add(this.textFieldName);
            this.Controls.Add(this.PreviewGroup);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonRemoveField);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.buttonAddField);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.etchedLine2);
            this.Controls.Add(this.etchedLine1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResultTypeEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Result Type Editor";
            ((System.ComponentModel.ISupportInitialize)(this.ResultGroupsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
	}
}
