/*
 * Shows a dialog for editing one result record and its scores for each field. The constructor
 * binds the fixed teacher, level and class lists. It then builds extra input controls from the
 * fields of the result's type, two fields per grid row, and keeps each control in a dictionary
 * keyed by field ID. LoadData runs when the form is shown and fills those controls from matching
 * score rows. On OK, SaveData walks the same field list, updates or inserts a score for each field
 * through stored procedures, then copies the date, teacher, level, class and comment onto the
 * result row.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.DataSets.LanguageEnrolDetail;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using static SelnoVel.Stars.DataSets.SystemConfiguration;
using static SelnoVel.Stars.DataSets.LangClasses;
using SelnoVel.Stars.DataSets.LangClassesTableAdapters;

#endregion

namespace SelnoVel.Stars.Forms
{
  public class ResultEditor : Form
  {
    /// <summary>
    /// Text boxes for fill-in fields, keyed by RESULT_TYPE_FIELDS_ID. LoadData and SaveData index
    /// this by the same ID, so each text field in _fields needs an entry added by
    /// BuildFromTemplate.
    /// </summary>
    readonly Dictionary<int, TextBox> _fillInFields = new Dictionary<int, TextBox>();
    readonly Dictionary<int, ComboBox> _groupFields = new Dictionary<int, ComboBox>();
    readonly Dictionary<int, ComboBox> _levelFields = new Dictionary<int, ComboBox>();
    /// <summary>
    /// Shared score table, which can hold rows for other results, so every use filters by
    /// ENG_RESULT_NO. SaveData appends newly inserted rows to it.
    /// </summary>
    readonly RESULT_SCORESDataTable _resultScoresTable;
    readonly ENGLISH_RESULTSRow _englishResultsRow;
    /// <summary>
    /// Private copy of the template fields, set in BuildFromTemplate. LoadData joins scores against
    /// it and SaveData iterates it, so it must be filled before either runs.
    /// </summary>
    RESULT_TYPE_FIELDSDataTable _fields;
    /// <summary>
    /// Count of dynamic field controls added so far, which sets each control's grid cell and tab
    /// index.
    /// </summary>
    int _addedFields;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    Container components = null;

    Label label3;

    TableLayoutPanel FieldsLayoutPanel;
    AdvancedDateTimePicker dateDate;

    Label label4;
    SplitContainer splitContainer1;
    GroupBox groupBox4;

    TextBox textComments;

    Button buttonOK;

    Button buttonCancel;

    TableLayoutPanel tableLayoutPanel2;

    Label label1;
    Label label2;
    Label label7;

    ComboBox comboLevel;
    ComboBox comboTeacher;
    ComboBox comboClass;
    Panel panel1;

    ResultEditor()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The row must be stored before BindComboBoxes, which reads its ENROL_NO. Loading values waits
    /// for Shown, after every list has its data source.
    /// </summary>
    public ResultEditor(RESULT_SCORESDataTable resultScoresTable, ENGLISH_RESULTSRow englishResultsRow,
      int? locationNo = null)
      : this()
    {
      _resultScoresTable = resultScoresTable;
      _englishResultsRow = englishResultsRow;

      BindComboBoxes(locationNo);

      BuildFromTemplate(englishResultsRow.RESULT_TYPE_ID);

      Shown += (o, e) => LoadData();
    }

    void BindComboBoxes(int? locationNo)
    {
      // Only levels with STATUS 0 are offered, as plain description strings, which is why LoadData
      // and SaveData use the combo's Text.
      comboLevel.DataSource = Globals.Configuration.DataTables.CLASS_TYPE
        .Where (level => level.STATUS == 0)
        .Select (level => level.CLASS_TYPE_DESC).ToList();

      // Only show teachers filtered by location.
      TEACHERDataTable teacherTable;
      using (var adapter = new TEACHERTableAdapter().NoTimeout())
      {
        // With no location, every teacher is fetched.
        teacherTable = locationNo == null
          ? adapter.GetData()
          : adapter.GetDataByLocation(locationNo.Value);
      }

      // Only teachers with STATUS_NO 1 are listed, sorted by code.
      comboTeacher.DataSource = teacherTable
        .Where(teacher => teacher.STATUS_NO == 1)
        .OrderBy(teacher => teacher.TEACHER_CODE)
        .Select(teacher => teacher.TEACHER_CODE).ToList();

      P_LIST_POSSIBLE_CLASSES_ENROLDataTable possibleClasses;
      using (var adapter = new P_LIST_POSSIBLE_CLASSES_ENROLTableAdapter().NoTimeout())
      {
        // The class list is limited to the classes returned for this result's enrolment number.
        possibleClasses = adapter.GetData(_englishResultsRow.ENROL_NO);
      }

      comboClass.DataSource = possibleClasses
        .Select(classInfo => classInfo.LANG_CLASS_CODE).ToList();
    }

    /// <summary>
    /// Places a label and editor side by side in FieldsLayoutPanel, two fields per row. Rows 0 and
    /// 1 hold the designer's date, level, teacher and class controls. For example, field 0 goes to
    /// row 2 in columns 0 and 1, field 1 to row 2 in columns 2 and 3, and field 2 to row 3 in
    /// columns 0 and 1.
    /// </summary>
    void AddFieldControls(string fieldName, Control editingControl)
    {
      var NameLabel = new Label
      {
        Anchor = AnchorStyles.Left,
        AutoSize = true,
        Location = new Point(3, 4),
        Padding = new Padding(3),
        Size = new Size(36, 19),
        Text = fieldName
      };

      editingControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      editingControl.Location = new Point(48, 30);
      editingControl.Size = new Size(207, 21);
      editingControl.TabIndex = _addedFields + 4;

      var row = (_addedFields / 2) + 2;
      var col = (_addedFields % 2) * 2;

      FieldsLayoutPanel.SuspendLayout();
      // A new row is added only when a pair starts in column 0.
      if (col == 0)
      {
        FieldsLayoutPanel.RowCount++;
        FieldsLayoutPanel.RowStyles.Add(new RowStyle());
      }
      FieldsLayoutPanel.Controls.Add(NameLabel, col, row);
      FieldsLayoutPanel.Controls.Add(editingControl, col + 1, row);
      FieldsLayoutPanel.ResumeLayout();

      _addedFields++;
    }

    void AddFillInField(string name, int fieldId)
    {
      // Input is capped at 100 characters.
      var e = new TextBox
      {
        MaxLength = 100,
        Text = ""
      };
      _fillInFields.Add(fieldId, e);
      AddFieldControls(name, e);
    }

    void AddGroupField(string name, int fieldId, int resultGroupId)
    {
      // DropDownList restricts the choice to the listed codes. DisplayMember and ValueMember must
      // match the anonymous type's Name and ID properties.
      var cmbO = new ComboBox {DropDownStyle = ComboBoxStyle.DropDownList};
      _groupFields.Add(fieldId, cmbO);

      cmbO.DisplayMember = "Name";
      cmbO.ValueMember = "ID";
      cmbO.DataSource = Globals.Configuration.DataTables.RESULT_GROUP.FindByRESULT_GROUP_NO(resultGroupId)
        .GetRESULT_GRP_CODESRows().Select(
          groupCode =>
            new {ID = groupCode.GRP_CODE_NO, Name = groupCode.RESULT_CODE + " (" + groupCode.RESULT_DESC + ")"})
        .ToList();
      // Starts with no code selected. If nothing is chosen, SaveData stores a null GRP_CODE_NO.
      cmbO.SelectedIndex = -1;

      AddFieldControls(name, cmbO);
    }

    void AddLevelField(string name, int fieldId)
    {
      var cmbO = new ComboBox {DropDownStyle = ComboBoxStyle.DropDownList};
      _levelFields.Add(fieldId, cmbO);

      cmbO.DisplayMember = "Name";
      cmbO.ValueMember = "ID";
      // Unlike comboLevel, this list is not filtered by STATUS. It is sorted by description and
      // its value is CLASS_TYPE_NO.
      cmbO.DataSource = Globals.Configuration.DataTables.CLASS_TYPE.OrderBy(classType => classType.CLASS_TYPE_DESC).Select(
          classType =>
            new {ID = classType.CLASS_TYPE_NO, Name = classType.CLASS_TYPE_DESC})
        .ToList();
      cmbO.SelectedIndex = -1;

      AddFieldControls(name, cmbO);
    }

    void BuildFromTemplate(int resultTypeId)
    {
      RESULT_TYPERow type = Globals.Configuration.DataTables.RESULT_TYPE.FindByRESULT_TYPE_ID(resultTypeId);
      // The template field rows are copied into a new table, which is assigned to _fields inside
      // the call.
      type.GetRESULT_TYPE_FIELDSRows().CopyToDataTable(_fields = new RESULT_TYPE_FIELDSDataTable(),
        LoadOption.OverwriteChanges);
      // Fields are taken in DISPLAY_POSITION order, so that order sets their grid placement.
      // ResultGroupID is read only for group fields.
      var results = _fields.OrderBy(field => field.DISPLAY_POSITION).Select(field => new {field, fieldType = (ResultsFieldType) field.FIELD_TYPE}).Select(a =>
          new
          {
            FieldID = a.field.RESULT_TYPE_FIELDS_ID,
            FieldType = a.fieldType,
            Name = a.field.NAME,
            ResultGroupID = a.fieldType == ResultsFieldType.ResultGroup ? (int?) a.field.RESULT_GROUP_NO : null
          });
      // The form title becomes the result type's description.
      Text = type.DESCRIPTION;

      foreach (var itemO in results)
      {
        // A field type outside these three cases gets no control.
        switch (itemO.FieldType)
        {
          case ResultsFieldType.ResultGroup:
            AddGroupField(itemO.Name, itemO.FieldID, itemO.ResultGroupID.Value);
            break;
          case ResultsFieldType.TextField:
            AddFillInField(itemO.Name, itemO.FieldID);
            break;
          case ResultsFieldType.Level:
            AddLevelField(itemO.Name, itemO.FieldID);
            break;
        }
      }
    }

    void LoadData()
    {
      // Pairs each score with its template field, keeps only this result's scores, and groups them
      // by the field's type.
      List<IGrouping<ResultsFieldType, RESULT_SCORESRow>> resultByType = _resultScoresTable.Join(_fields,
        score => score.RESULT_TYPE_FIELDS_ID, fieldInfo => fieldInfo.RESULT_TYPE_FIELDS_ID, (score, fieldInfo) => new {score, fieldInfo})
        .Where(a => a.score.ENG_RESULT_NO == _englishResultsRow.ENG_RESULT_NO)
        .GroupBy(a => (ResultsFieldType) a.fieldInfo.FIELD_TYPE, a => a.score)
        .ToList();
      var fillInFields = resultByType.Where(a => a.Key == ResultsFieldType.TextField).SelectMany(
          scoreGroup => scoreGroup, (scoreGroup, score) => new {scoreGroup, score})
        .Where(a => a.scoreGroup.Key == ResultsFieldType.TextField).Select(
          a => new {FieldID = a.score.RESULT_TYPE_FIELDS_ID, a.score.FILLIN_TEXT});
      var groupFields = resultByType.Where(a => a.Key == ResultsFieldType.ResultGroup).SelectMany(
          scoreGroup => scoreGroup, (scoreGroup, score) => new {scoreGroup, score})
        .Where(a => a.scoreGroup.Key == ResultsFieldType.ResultGroup).Select(
          a =>
            new {FieldID = a.score.RESULT_TYPE_FIELDS_ID, Value = a.score.IsGRP_CODE_NONull() ? (int?) null : a.score.GRP_CODE_NO});
      var levelFields = resultByType.Where(a => a.Key == ResultsFieldType.Level).SelectMany(
          scoreGroup => scoreGroup, (scoreGroup, score) => new {scoreGroup, score})
        .Where(a => a.scoreGroup.Key == ResultsFieldType.Level).Select(
          a =>
            new {FieldID = a.score.RESULT_TYPE_FIELDS_ID, Value = a.score.IsLEVEL_NONull() ? (int?) null : a.score.LEVEL_NO});

      foreach (var score in fillInFields)
      {
        _fillInFields[score.FieldID].Text = score.FILLIN_TEXT;
      }

      foreach (var score in groupFields)
      {
        // The int is boxed to object so both branches of the conditional share a type.
        _groupFields[score.FieldID].SelectedValue = score.Value != null ? score.Value.Value : (object) null;
      }

      foreach (var score in levelFields)
      {
        _levelFields[score.FieldID].SelectedValue = score.Value != null ? score.Value.Value : (object) null;
      }

      // The fixed combos are set through Text, because their data sources are string lists.
      dateDate.Value = _englishResultsRow.RESULT_DATE;
      comboTeacher.Text = _englishResultsRow.TEACHER;
      comboLevel.Text = _englishResultsRow.CLASS_LEVEL;
      comboClass.Text = _englishResultsRow.CLASS_NAME;
      textComments.Text = _englishResultsRow.COMMENT;
    }

    void SaveData()
    {
      using (var adapter = new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter().NoTimeout())
      {
        // This query is lazy and is re-run for each field. It still finds only rows already in the
        // table, since rows inserted in this loop use other field IDs.
        IEnumerable<RESULT_SCORESRow> scores =
          _resultScoresTable.Where(score => score.ENG_RESULT_NO == _englishResultsRow.ENG_RESULT_NO);

        foreach (RESULT_TYPE_FIELDSRow field in _fields)
        {
          bool updateExisting = false;
          // SingleOrDefault throws if this result has two score rows for the same field.
          RESULT_SCORESRow score =
            scores.SingleOrDefault(row => row.RESULT_TYPE_FIELDS_ID == field.RESULT_TYPE_FIELDS_ID);
          // When no score exists, a detached row is built. It is added to the table only after the
          // insert returns its ID.
          if (score == null)
          {
            score = _resultScoresTable.NewRESULT_SCORESRow();
            score.RESULT_TYPE_FIELDS_ID = field.RESULT_TYPE_FIELDS_ID;
            score.ENG_RESULT_NO = _englishResultsRow.ENG_RESULT_NO;
            updateExisting = false;
          }
          else
          {
            updateExisting = true;
          }

          switch ((ResultsFieldType) field.FIELD_TYPE)
          {
            case ResultsFieldType.ResultGroup:
              ComboBox comboBox = _groupFields[field.RESULT_TYPE_FIELDS_ID];
              // No selection is saved as a null code.
              if (comboBox.SelectedIndex == -1)
                score.SetGRP_CODE_NONull();
              else
                score.GRP_CODE_NO = (int) comboBox.SelectedValue;
              break;

            case ResultsFieldType.TextField:
              TextBox textBox = _fillInFields[field.RESULT_TYPE_FIELDS_ID];
              score.FILLIN_TEXT = textBox.Text;
              break;
            case ResultsFieldType.Level:
              ComboBox comboBox2 = _levelFields[field.RESULT_TYPE_FIELDS_ID];
              if (comboBox2.SelectedIndex == -1)
                score.SetLEVEL_NONull();
              else
                score.LEVEL_NO = (int)comboBox2.SelectedValue;
              break;
          }

          if (updateExisting)
          {
            // The update procedure takes only GRP_CODE_NO and FILLIN_TEXT, so LEVEL_NO is sent
            // after it, as the insert call below passes it.
            adapter.P_UPDATE_RESULT_SCORE(score.RESULT_SCORES_ID, score.Field<int?>("GRP_CODE_NO"),
              score.Field<string>("FILLIN_TEXT"));
            adapter.SetResultScoreLevel(score.RESULT_SCORES_ID, score.Field<int?>("LEVEL_NO"));
          }
          else
          {
            // The insert returns the new RESULT_SCORES_ID, which is stored on the row before it
            // joins the table.
            score.RESULT_SCORES_ID = adapter.P_INSERT_RESULT_SCORE(score.RESULT_TYPE_FIELDS_ID, score.ENG_RESULT_NO,
              score.Field<int?>("GRP_CODE_NO"), score.Field<string>("FILLIN_TEXT"), score.Field<int?>("LEVEL_NO"));
            _resultScoresTable.AddRESULT_SCORESRow(score);
          }
        }

        // The header values are written to the in-memory row only; this method makes no adapter
        // call for them.
        _englishResultsRow.COMMENT = textComments.Text;
        // .Date drops any time-of-day part from the picker value.
        _englishResultsRow.RESULT_DATE = dateDate.Value.Date;
        _englishResultsRow.TEACHER = comboTeacher.Text;
        _englishResultsRow.CLASS_LEVEL = comboLevel.Text;
        _englishResultsRow.CLASS_NAME = comboClass.Text;
      }
    }

    /// <summary>
    /// buttonOK has DialogResult.OK, so the dialog closes after this handler finishes saving.
    /// </summary>
    void buttonOK_Click(object sender, EventArgs e)
    {
      SaveData();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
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
    void InitializeComponent()
    {
      label3 = new Label();
      dateDate = new AdvancedDateTimePicker();
      splitContainer1 = new SplitContainer();
      panel1 = new Panel();
      FieldsLayoutPanel = new TableLayoutPanel();
      label4 = new Label();
      label2 = new Label();
      label7 = new Label();
      comboLevel = new ComboBox();
      comboTeacher = new ComboBox();
      comboClass = new ComboBox();
      groupBox4 = new GroupBox();
      textComments = new TextBox();
      buttonOK = new Button();
      buttonCancel = new Button();
      tableLayoutPanel2 = new TableLayoutPanel();
      label1 = new Label();
      splitContainer1.Panel1.SuspendLayout();
      splitContainer1.Panel2.SuspendLayout();
      splitContainer1.SuspendLayout();
      panel1.SuspendLayout();
      FieldsLayoutPanel.SuspendLayout();
      groupBox4.SuspendLayout();
      tableLayoutPanel2.SuspendLayout();
      SuspendLayout();
      // 
      // label3
      // 
      label3.Anchor = AnchorStyles.Left;
      label3.AutoSize = true;
      label3.Location = new Point(4, 3);
      label3.Margin = new Padding(4, 0, 4, 0);
      label3.Name = "label3";
      label3.Padding = new Padding(4);
      label3.Size = new Size(46, 25);
      label3.TabIndex = 3;
      label3.Text = "Date";
      // 
      // dateDate
      // 
      dateDate.Anchor = AnchorStyles.Left;
      dateDate.CustomFormat = "";
      dateDate.Format = DateTimePickerFormat.Short;
      dateDate.Location = new Point(62, 5);
      dateDate.Margin = new Padding(4);
      dateDate.Name = "dateDate";
      dateDate.Size = new Size(128, 22);
      dateDate.TabIndex = 1;
      // 
      // splitContainer1
      // 
      splitContainer1.Dock = DockStyle.Fill;
      splitContainer1.FixedPanel = FixedPanel.Panel2;
      splitContainer1.IsSplitterFixed = true;
      splitContainer1.Location = new Point(0, 0);
      splitContainer1.Margin = new Padding(4);
      splitContainer1.Name = "splitContainer1";
      splitContainer1.Orientation = Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      splitContainer1.Panel1.Controls.Add(panel1);
      splitContainer1.Panel1.Controls.Add(groupBox4);
      // 
      // splitContainer1.Panel2
      // 
      splitContainer1.Panel2.Controls.Add(buttonOK);
      splitContainer1.Panel2.Controls.Add(buttonCancel);
      splitContainer1.Panel2MinSize = 30;
      splitContainer1.Size = new Size(708, 421);
      splitContainer1.SplitterDistance = 390;
      splitContainer1.SplitterWidth = 1;
      splitContainer1.TabIndex = 2;
      // 
      // panel1
      // 
      panel1.AutoScroll = true;
      panel1.AutoSize = true;
      panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      panel1.Controls.Add(FieldsLayoutPanel);
      panel1.Dock = DockStyle.Fill;
      panel1.Location = new Point(0, 0);
      panel1.Margin = new Padding(4);
      panel1.Name = "panel1";
      panel1.Size = new Size(708, 236);
      panel1.TabIndex = 2;
      // 
      // FieldsLayoutPanel
      // 
      FieldsLayoutPanel.AutoSize = true;
      FieldsLayoutPanel.ColumnCount = 4;
      FieldsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
      FieldsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      FieldsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
      FieldsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      FieldsLayoutPanel.Controls.Add(label3, 0, 0);
      FieldsLayoutPanel.Controls.Add(dateDate, 1, 0);
      FieldsLayoutPanel.Controls.Add(label4, 0, 1);
      FieldsLayoutPanel.Controls.Add(label2, 2, 0);
      FieldsLayoutPanel.Controls.Add(label7, 2, 1);
      FieldsLayoutPanel.Controls.Add(comboLevel, 1, 1);
      FieldsLayoutPanel.Controls.Add(comboTeacher, 3, 0);
      FieldsLayoutPanel.Controls.Add(comboClass, 3, 1);
      FieldsLayoutPanel.Dock = DockStyle.Top;
      FieldsLayoutPanel.Location = new Point(0, 0);
      FieldsLayoutPanel.Margin = new Padding(4);
      FieldsLayoutPanel.Name = "FieldsLayoutPanel";
      FieldsLayoutPanel.RowCount = 2;
      FieldsLayoutPanel.RowStyles.Add(new RowStyle());
      FieldsLayoutPanel.RowStyles.Add(new RowStyle());
      FieldsLayoutPanel.Size = new Size(708, 64);
      FieldsLayoutPanel.TabIndex = 0;
      // 
      // label4
      // 
      label4.Anchor = AnchorStyles.Left;
      label4.AutoSize = true;
      label4.Location = new Point(4, 35);
      label4.Margin = new Padding(4, 0, 4, 0);
      label4.Name = "label4";
      label4.Padding = new Padding(4);
      label4.Size = new Size(50, 25);
      label4.TabIndex = 3;
      label4.Text = "Level";
      // 
      // label2
      // 
      label2.Anchor = AnchorStyles.Right;
      label2.AutoSize = true;
      label2.Location = new Point(348, 3);
      label2.Margin = new Padding(4, 0, 4, 0);
      label2.Name = "label2";
      label2.Padding = new Padding(4);
      label2.Size = new Size(69, 25);
      label2.TabIndex = 3;
      label2.Text = "Teacher";
      // 
      // label7
      // 
      label7.Anchor = AnchorStyles.Left;
      label7.AutoSize = true;
      label7.Location = new Point(348, 35);
      label7.Margin = new Padding(4, 0, 4, 0);
      label7.Name = "label7";
      label7.Padding = new Padding(4);
      label7.Size = new Size(50, 25);
      label7.TabIndex = 3;
      label7.Text = "Class";
      // 
      // comboLevel
      // 
      comboLevel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      comboLevel.FormattingEnabled = true;
      comboLevel.Location = new Point(62, 36);
      comboLevel.Margin = new Padding(4);
      comboLevel.Name = "comboLevel";
      comboLevel.Size = new Size(278, 24);
      comboLevel.TabIndex = 4;
      // 
      // comboTeacher
      // 
      comboTeacher.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      comboTeacher.FormattingEnabled = true;
      comboTeacher.Location = new Point(425, 4);
      comboTeacher.Margin = new Padding(4);
      comboTeacher.Name = "comboTeacher";
      comboTeacher.Size = new Size(279, 24);
      comboTeacher.TabIndex = 4;
      // 
      // comboClass
      // 
      comboClass.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      comboClass.FormattingEnabled = true;
      comboClass.Location = new Point(425, 36);
      comboClass.Margin = new Padding(4);
      comboClass.Name = "comboClass";
      comboClass.Size = new Size(279, 24);
      comboClass.TabIndex = 4;
      // 
      // groupBox4
      // 
      groupBox4.Controls.Add(textComments);
      groupBox4.Dock = DockStyle.Bottom;
      groupBox4.Location = new Point(0, 236);
      groupBox4.Margin = new Padding(4);
      groupBox4.Name = "groupBox4";
      groupBox4.Padding = new Padding(4);
      groupBox4.Size = new Size(708, 154);
      groupBox4.TabIndex = 1;
      groupBox4.TabStop = false;
      groupBox4.Text = "Comments";
      // 
      // textComments
      // 
      textComments.Dock = DockStyle.Fill;
      textComments.Location = new Point(4, 22);
      textComments.Margin = new Padding(4);
      textComments.Multiline = true;
      textComments.Name = "textComments";
      textComments.ScrollBars = ScrollBars.Vertical;
      textComments.Size = new Size(699, 127);
      textComments.TabIndex = 0;
      // 
      // buttonOK
      // 
      buttonOK.DialogResult = DialogResult.OK;
      buttonOK.Location = new Point(488, 5);
      buttonOK.Margin = new Padding(4);
      buttonOK.Name = "buttonOK";
      buttonOK.Size = new Size(100, 28);
      buttonOK.TabIndex = 0;
      buttonOK.Text = "&OK";
      buttonOK.UseVisualStyleBackColor = true;
      buttonOK.Click += buttonOK_Click;
      // 
      // buttonCancel
      // 
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.Location = new Point(596, 5);
      buttonCancel.Margin = new Padding(4);
      buttonCancel.Name = "buttonCancel";
      buttonCancel.Size = new Size(100, 28);
      buttonCancel.TabIndex = 1;
      buttonCancel.Text = "C&ancel";
      buttonCancel.UseVisualStyleBackColor = true;
      // 
      // tableLayoutPanel2
      // 
      tableLayoutPanel2.ColumnCount = 7;
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 71F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.77345F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.1968F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.77982F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40.13762F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 61F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
      tableLayoutPanel2.Controls.Add(label1, 0, 0);
      tableLayoutPanel2.Location = new Point(0, 0);
      tableLayoutPanel2.Margin = new Padding(4);
      tableLayoutPanel2.Name = "tableLayoutPanel2";
      tableLayoutPanel2.RowCount = 1;
      tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 123F));
      tableLayoutPanel2.Size = new Size(267, 123);
      tableLayoutPanel2.TabIndex = 1;
      // 
      // label1
      // 
      label1.Anchor = AnchorStyles.Right;
      label1.AutoSize = true;
      label1.Location = new Point(10, 53);
      label1.Margin = new Padding(4, 0, 4, 0);
      label1.Name = "label1";
      label1.Size = new Size(57, 17);
      label1.TabIndex = 3;
      label1.Text = "Student";
      // 
      // ResultEditor
      // 
      AutoScaleDimensions = new SizeF(8F, 16F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(708, 421);
      Controls.Add(splitContainer1);
      Controls.Add(tableLayoutPanel2);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Margin = new Padding(4);
      Name = "ResultEditor";
      Text = "Result";
      splitContainer1.Panel1.ResumeLayout(false);
      splitContainer1.Panel1.PerformLayout();
      splitContainer1.Panel2.ResumeLayout(false);
      splitContainer1.ResumeLayout(false);
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      FieldsLayoutPanel.ResumeLayout(false);
      FieldsLayoutPanel.PerformLayout();
      groupBox4.ResumeLayout(false);
      groupBox4.PerformLayout();
      tableLayoutPanel2.ResumeLayout(false);
      tableLayoutPanel2.PerformLayout();
      ResumeLayout(false);
    }

    #endregion
  }
}
