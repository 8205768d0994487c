/*
 * Collects the options for an email merge in a modal WinForms dialog: send mode, recipient target,
 * location filter, which templates act as body or attachment, and the attachment format. The
 * constructor builds the controls, binds the location combo, fills the grid with templates of the
 * given type, and picks the default mode from the selection count. Grid click handlers keep the
 * Body column exclusive and re-evaluate the OK button. Public properties read the ticks back
 * through LiveTemplate. OK and Customize both check template upload state before closing with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.DataSets.SystemConfiguration;
using SelnoVel.Stars.Email;
using SelnoVel.Stars.Services.Client;

namespace SelnoVel.Stars.Forms.Dialogs
{
    public class EmailMergeOptionsDialog : Form
    {
        /// <summary>
        /// Number of records chosen by the caller. It sets the label wording, shows the spam
        /// warning above 50, and allows Customize only when it is exactly 1.
        /// </summary>
        private readonly int _selectedCount;
        /// <summary>
        /// TEMPLATE_TYPE value used to filter the grid. 17 words the label as "offer" and any other
        /// value as "enrolment".
        /// </summary>
        private readonly int _templateType;
        private Label labelSelectedCount;
        private GroupBox groupBoxMode;
        private RadioButton radioIndividual;
        private RadioButton radioBulk;
        private Label labelTarget;
        private ComboBox comboTarget;
        private Label labelLocation;
        private ComboBox comboLocation;
        private Label labelTemplate;
        private DataGridView gridTemplates;
        private DataGridViewTextBoxColumn colTemplateName;
        private DataGridViewCheckBoxColumn colBody;
        private DataGridViewCheckBoxColumn colAttach;
        private GroupBox groupBoxAttachment;
        private RadioButton radioAttachNone;
        private RadioButton radioAttachPdf;
        private RadioButton radioAttachWord;
        private RadioButton radioAttachBoth;
        private Label labelWarning;
        private Label labelInfo;
        private Button buttonCustomize;
        private Button buttonOK;
        private Button buttonCancel;
        private ToolTip toolTip;

        /// <summary>
        /// Resolves a grid row to its template. An int Tag, as written by LoadTemplates, is looked
        /// up fresh in the TEMPLATES table. If that finds nothing, a TEMPLATESRow Tag is returned
        /// unless detached. Returns null for no row, no Tag, no match, or a detached row, so ticked
        /// rows can still yield null.
        /// </summary>
        private static TEMPLATESRow LiveTemplate(DataGridViewRow gridRow)
        {
            if (gridRow == null || gridRow.Tag == null) return null;

            if (gridRow.Tag is int templateNo)
            {
                var t = Globals.Configuration.DataTables.TEMPLATES.FindByTEMPLATE_NO(templateNo);
                if (t != null) return t;
            }

            var row = gridRow.Tag as TEMPLATESRow;
            return (row != null && row.RowState != DataRowState.Detached) ? row : null;
        }

        /// <summary>
        /// Set only by the Customize button, just before it closes the dialog with OK.
        /// </summary>
        public bool CustomizeEmail { get; private set; }

        /// <summary>
        /// Falls through to None when None is checked or no radio is checked. The designer checks
        /// PDF initially.
        /// </summary>
        public EmailAttachmentFormat SelectedAttachmentFormat
        {
            get
            {
                if (radioAttachPdf.Checked) return EmailAttachmentFormat.Pdf;
                if (radioAttachWord.Checked) return EmailAttachmentFormat.Word;
                if (radioAttachBoth.Checked) return EmailAttachmentFormat.Both;
                return EmailAttachmentFormat.None;
            }
        }

        /// <summary>
        /// True for both Pdf and Both, so callers that only care about PDF output need not test the
        /// two values.
        /// </summary>
        public bool AttachPdf => SelectedAttachmentFormat == EmailAttachmentFormat.Pdf ||
                                 SelectedAttachmentFormat == EmailAttachmentFormat.Both;

        /// <summary>
        /// Defaults the template type to 2.
        /// </summary>
        public EmailMergeOptionsDialog(int selectedCount)
            : this(selectedCount, 2)
        {
        }

        private System.ComponentModel.IContainer components = null;

        public EmailMergeOptionsDialog(int selectedCount, int templateType)
        {
            InitializeComponent();

            _selectedCount = selectedCount;
            _templateType = templateType;
            // With 1 record the label reads "Selected: 1 enrolment"; with 30 it reads "Selected:
            // 30 enrolments"; type 17 swaps in "offer".
            var entityName = templateType == 17 ? "offer" : "enrolment";
            labelSelectedCount.Text = $"Selected: {selectedCount} {entityName}{(selectedCount == 1 ? "" : "s")}";

            labelWarning.Visible = selectedCount > 50;
            // UpdateTemplateEnabled later narrows this further by also requiring Individual mode.
            buttonCustomize.Visible = (selectedCount == 1);

            // Must run before LoadTemplates, which reads comboLocation.SelectedValue to filter the
            // list.
            SetupLocationFilter();
            LoadTemplates();

            comboTarget.Items.Add(new ComboBoxItem("Student", EmailMergeTarget.Student));
            comboTarget.Items.Add(new ComboBoxItem("Agent", EmailMergeTarget.Agent));
            comboTarget.Items.Add(new ComboBoxItem("Counselor", EmailMergeTarget.Counselor));
            comboTarget.SelectedIndex = 0;

            // The designer starts with Bulk checked, so keeping Bulk raises no CheckedChanged. The
            // explicit UpdateTemplateEnabled call below applies the enabled state in that case.
            if (selectedCount == 1)
                radioIndividual.Checked = true;
            else
                radioBulk.Checked = true;

            UpdateTemplateEnabled();
        }

        private void SetupLocationFilter()
        {
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            comboLocation.Visible = Globals.Configuration.MultiLocation;
            labelLocation.Visible = Globals.Configuration.MultiLocation;
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadTemplates();
        }

        /// <summary>
        /// Filled in grid order alongside the rows. The selection properties resolve templates
        /// through each row's Tag instead.
        /// </summary>
        private List<TEMPLATESRow> _templateRows = new List<TEMPLATESRow>();

        private void LoadTemplates()
        {
            // Clearing rows drops every Body/Attach tick, so changing location resets the template
            // selection.
            gridTemplates.Rows.Clear();
            _templateRows.Clear();

            int? selectedLocationNo = null;
            // No selection or a DBNull value leaves selectedLocationNo null, which means no
            // location filter.
            if (comboLocation.SelectedIndex != -1 && !(comboLocation.SelectedValue is DBNull))
            {
                selectedLocationNo = (int)comboLocation.SelectedValue;
            }

            // Keeps templates of this type that have no location or match the chosen one. For
            // example, with location 3 selected, rows with LOCATION_NO 3 or a null location
            // remain, sorted by name.
            var templates = Globals.Configuration.DataTables.TEMPLATES
                .Where(t => t.TEMPLATE_TYPE == _templateType &&
                           (!selectedLocationNo.HasValue || t.IsLOCATION_NONull() || t.LOCATION_NO == selectedLocationNo.Value))
                .OrderBy(t => t.TEMPLATE_NAME)
                .ToList();

            foreach (var template in templates)
            {
                var rowIndex = gridTemplates.Rows.Add(template.TEMPLATE_NAME, false, false);
                // The Tag stores the template number rather than the row, so LiveTemplate re-finds
                // the current row in the table.
                gridTemplates.Rows[rowIndex].Tag = template.TEMPLATE_NO;
                _templateRows.Add(template);
            }
        }

        public EmailMergeMode SelectedMode => radioIndividual.Checked ? EmailMergeMode.Individual : EmailMergeMode.Bulk;

        public EmailMergeTarget SelectedTarget
        {
            get
            {
                // Falls back to Student when no item is selected.
                if (comboTarget.SelectedItem is ComboBoxItem item)
                    return item.Value;
                return EmailMergeTarget.Student;
            }
        }

        /// <summary>
        /// Returns the first row with Body ticked; the grid handlers keep at most one ticked. The
        /// result may be null even when a tick exists, if LiveTemplate cannot resolve that row.
        /// </summary>
        public TEMPLATESRow BodyTemplate
        {
            get
            {
                foreach (DataGridViewRow row in gridTemplates.Rows)
                {
                    // An unset checkbox cell holds null, so ?? false treats it as unticked.
                    var isBody = Convert.ToBoolean(row.Cells[colBody.Index].Value ?? false);
                    if (isBody)
                        return LiveTemplate(row);
                }
                return null;
            }
        }

        /// <summary>
        /// Ticked rows in grid order; rows LiveTemplate cannot resolve are skipped.
        /// </summary>
        public List<TEMPLATESRow> AttachmentTemplates
        {
            get
            {
                var templates = new List<TEMPLATESRow>();
                foreach (DataGridViewRow row in gridTemplates.Rows)
                {
                    var isAttach = Convert.ToBoolean(row.Cells[colAttach.Index].Value ?? false);
                    if (isAttach)
                    {
                        var template = LiveTemplate(row);
                        if (template != null)
                            templates.Add(template);
                    }
                }
                return templates;
            }
        }

        /// <summary>
        /// The body comes first, then attachments not already listed. A row ticked in both columns
        /// (Attach ticked after Body) therefore appears once.
        /// </summary>
        public List<TEMPLATESRow> SelectedTemplates
        {
            get
            {
                var templates = new List<TEMPLATESRow>();
                var body = BodyTemplate;
                if (body != null)
                    templates.Add(body);

                foreach (var t in AttachmentTemplates)
                {
                    if (!templates.Contains(t))
                        templates.Add(t);
                }
                return templates;
            }
        }

        public TEMPLATESRow SelectedTemplate => BodyTemplate ?? AttachmentTemplates.FirstOrDefault();

        /// <summary>
        /// Each call walks the grid twice, through BodyTemplate and AttachmentTemplates.
        /// </summary>
        public bool HasAnySelection => BodyTemplate != null || AttachmentTemplates.Count > 0;

        /// <summary>
        /// If no item carries the given target, the current selection stays.
        /// </summary>
        public void SetDefaultTarget(EmailMergeTarget target)
        {
            for (int i = 0; i < comboTarget.Items.Count; i++)
            {
                if (comboTarget.Items[i] is ComboBoxItem item && item.Value == target)
                {
                    comboTarget.SelectedIndex = i;
                    break;
                }
            }
        }

        private void radioBulk_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTemplateEnabled();
        }

        private void radioIndividual_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTemplateEnabled();
        }

        /// <summary>
        /// Bulk mode disables the grid and the attachment format, but existing ticks are kept and
        /// reappear on switching back to Individual.
        /// </summary>
        private void UpdateTemplateEnabled()
        {
            bool enabled = radioIndividual.Checked;
            gridTemplates.Enabled = enabled;
            labelTemplate.Enabled = enabled;
            groupBoxAttachment.Enabled = enabled;
            buttonCustomize.Visible = (_selectedCount == 1) && enabled;
            UpdateOkButtonState();
        }

        private void UpdateOkButtonState()
        {
            // Bulk sends use no template, so OK is always allowed; Individual needs at least one
            // resolvable Body or Attach row.
            if (radioBulk.Checked)
            {
                buttonOK.Enabled = true;
            }
            else
            {
                buttonOK.Enabled = HasAnySelection;
            }
        }

        private void gridTemplates_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (e.ColumnIndex == colBody.Index)
            {
                // Exclusive selection for Body column
                var isChecked = Convert.ToBoolean(gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value ?? false);

                // On CellContentClick the stored value still holds the state from before this
                // click. False therefore means the user is ticking this Body cell: all Body cells
                // are cleared first, then this one is set, and its Attach cell is cleared.
                if (!isChecked)
                {
                    // Uncheck all other Body cells
                    foreach (DataGridViewRow row in gridTemplates.Rows)
                    {
                        row.Cells[colBody.Index].Value = false;
                    }
                    // Check this one and uncheck same row's Attach
                    gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value = true;
                    gridTemplates.Rows[e.RowIndex].Cells[colAttach.Index].Value = false;
                }
                else
                {
                    // Toggle off
                    gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value = false;
                }

                // Reloads the edited cell from the stored values, so the pending checkbox edit
                // does not overwrite the values set above.
                gridTemplates.RefreshEdit();
                UpdateOkButtonState();
            }
            else if (e.ColumnIndex == colAttach.Index)
            {
                // Deferred update for Attach column
                gridTemplates.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // CommitEdit pushes the tick into the cell value. BeginInvoke runs the OK-state
                // check after the click finishes, when AttachmentTemplates sees the new value.
                BeginInvoke(new Action(() => UpdateOkButtonState()));
            }
        }

        /// <summary>
        /// In Individual mode, double-clicking a name makes that row the only Body and then runs
        /// the OK path. If validation fails, the dialog stays open with that Body ticked.
        /// </summary>
        private void gridTemplates_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (e.ColumnIndex == colTemplateName.Index && radioIndividual.Checked)
            {
                // Double-click on name = select as Body and dismiss
                foreach (DataGridViewRow row in gridTemplates.Rows)
                {
                    row.Cells[colBody.Index].Value = false;
                }
                gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value = true;
                gridTemplates.Rows[e.RowIndex].Cells[colAttach.Index].Value = false;
                buttonOK_Click(sender, e);
            }
        }

        /// <summary>
        /// Also reached from a double-click on a template name, and through AcceptButton when Enter
        /// is pressed.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (radioIndividual.Checked && !HasAnySelection)
            {
                MessageBox.Show(this, "Please select at least one template as Body or Attach.", "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only Individual mode validates templates; Bulk closes straight away with OK.
            if (radioIndividual.Checked && HasAnySelection)
            {
                var missingTemplates = new List<string>();
                var warningTemplates = new List<string>();

                foreach (var template in SelectedTemplates)
                {
                    // When the Azure setting is on, a template with no blob id is missing and
                    // blocks closing. Because of the else-if, a missing template's warning message
                    // is not listed.
                    if (Properties.Settings.Default.UsingAzure && template.IsAZURE_BLOB_IDNull())
                    {
                        missingTemplates.Add(template.TEMPLATE_NAME);
                    }
                    else if (!string.IsNullOrEmpty(template.WARNING_MESSAGE))
                    {
                        warningTemplates.Add($"* {template.TEMPLATE_NAME}: {template.WARNING_MESSAGE}");
                    }
                }

                if (missingTemplates.Count > 0)
                {
                    string errorMessage;
                    // Users with the system-configuration permission are told where to upload;
                    // others are told to ask an administrator.
                    if (Globals.CurrentUser.Permissions.HasPermission(Permissions.UtilitiesSystemConfig))
                        errorMessage = $"These templates aren't uploaded to the cloud yet:\n\n* {string.Join("\n* ", missingTemplates)}\n\nHead over to System Configuration (under Utilities) to upload them!";
                    else
                        errorMessage = $"These templates aren't available yet:\n\n* {string.Join("\n* ", missingTemplates)}\n\nPlease ask an administrator to upload them to the Stars Cloud.";
                    MessageBox.Show(this, errorMessage, "Email Merge", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }

                if (warningTemplates.Count > 0)
                {
                    var warningMessage = "Heads up! Some templates have warnings:\n\n" +
                                         string.Join("\n\n", warningTemplates) + "\n\nDo you want to continue?";
                    // Cancel returns and leaves the dialog open so the selection can be changed.
                    if (MessageBox.Show(this, warningMessage, "Warning", MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Warning) == DialogResult.Cancel)
                        return;
                }
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Applies the same missing-upload check as OK but shows no warning prompt. On success it
        /// closes with OK and CustomizeEmail set.
        /// </summary>
        private void buttonCustomize_Click(object sender, EventArgs e)
        {
            if (!HasAnySelection)
            {
                MessageBox.Show(this, "Please select at least one template as Body or Attach.", "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var missingTemplates = new List<string>();
            foreach (var template in SelectedTemplates)
            {
                if (Properties.Settings.Default.UsingAzure && template.IsAZURE_BLOB_IDNull())
                {
                    missingTemplates.Add(template.TEMPLATE_NAME);
                }
            }

            if (missingTemplates.Count > 0)
            {
                string errorMessage;
                if (Globals.CurrentUser.Permissions.HasPermission(Permissions.UtilitiesSystemConfig))
                    errorMessage = $"These templates aren't uploaded to the cloud yet:\n\n* {string.Join("\n* ", missingTemplates)}\n\nHead over to System Configuration (under Utilities) to upload them!";
                else
                    errorMessage = $"These templates aren't available yet:\n\n* {string.Join("\n* ", missingTemplates)}\n\nPlease ask an administrator to upload them to the Stars Cloud.";
                MessageBox.Show(this, errorMessage, "Email Merge", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            CustomizeEmail = true;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Disposes the designer container, which owns the ToolTip, then the form's controls
        /// through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the initial state the constructor then adjusts: Bulk checked, PDF checked, grid
        /// and attachment group disabled, Customize and the warning hidden. Cancel is wired both as
        /// CancelButton and through its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelSelectedCount = new Label();
            this.groupBoxMode = new GroupBox();
            this.radioIndividual = new RadioButton();
            this.radioBulk = new RadioButton();
            this.labelTarget = new Label();
            this.comboTarget = new ComboBox();
            this.labelLocation = new Label();
            this.comboLocation = new ComboBox();
            this.labelTemplate = new Label();
            this.gridTemplates = new DataGridView();
            this.colTemplateName = new DataGridViewTextBoxColumn();
            this.colBody = new DataGridViewCheckBoxColumn();
            this.colAttach = new DataGridViewCheckBoxColumn();
            this.groupBoxAttachment = new GroupBox();
            this.radioAttachNone = new RadioButton();
            this.radioAttachPdf = new RadioButton();
            this.radioAttachWord = new RadioButton();
            this.radioAttachBoth = new RadioButton();
            this.labelWarning = new Label();
            this.labelInfo = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.buttonCustomize = new Button();
            this.toolTip = new ToolTip(this.components);

            this.groupBoxMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridTemplates).BeginInit();
            this.groupBoxAttachment.SuspendLayout();
            this.SuspendLayout();

            // 
            // labelSelectedCount
            // 
            this.labelSelectedCount.AutoSize = true;
            this.labelSelectedCount.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.labelSelectedCount.Location = new Point(16, 16);
            this.labelSelectedCount.Name = "labelSelectedCount";
            this.labelSelectedCount.Size = new Size(180, 18);
            this.labelSelectedCount.TabIndex = 0;
            this.labelSelectedCount.Text = "Selected: 30 enrolments";
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Controls.Add(this.radioIndividual);
            this.groupBoxMode.Controls.Add(this.radioBulk);
            this.groupBoxMode.Location = new Point(16, 48);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new Size(360, 80);
            this.groupBoxMode.TabIndex = 1;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "Send Mode";
            // 
            // radioIndividual
            // 
            this.radioIndividual.AutoSize = true;
            this.radioIndividual.Location = new Point(16, 48);
            this.radioIndividual.Name = "radioIndividual";
            this.radioIndividual.Size = new Size(280, 21);
            this.radioIndividual.TabIndex = 1;
            this.radioIndividual.Text = "Individual (personalized email per student)";
            this.radioIndividual.UseVisualStyleBackColor = true;
            this.radioIndividual.CheckedChanged += new EventHandler(this.radioIndividual_CheckedChanged);
            // 
            // radioBulk
            // 
            this.radioBulk.AutoSize = true;
            this.radioBulk.Checked = true;
            this.radioBulk.Location = new Point(16, 24);
            this.radioBulk.Name = "radioBulk";
            this.radioBulk.Size = new Size(238, 21);
            this.radioBulk.TabIndex = 0;
            this.radioBulk.TabStop = true;
            this.radioBulk.Text = "Bulk (all recipients in BCC, no template)";
            this.radioBulk.UseVisualStyleBackColor = true;
            this.radioBulk.CheckedChanged += new EventHandler(this.radioBulk_CheckedChanged);
            // 
            // labelTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Location = new Point(16, 144);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Size = new Size(60, 17);
            this.labelTarget.TabIndex = 2;
            this.labelTarget.Text = "Send To:";
            // 
            // comboTarget
            // 
            this.comboTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboTarget.FormattingEnabled = true;
            this.comboTarget.Location = new Point(88, 140);
            this.comboTarget.Name = "comboTarget";
            this.comboTarget.Size = new Size(160, 24);
            this.comboTarget.TabIndex = 3;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new Point(260, 144);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new Size(60, 17);
            this.labelLocation.TabIndex = 4;
            this.labelLocation.Text = "Location:";
            // 
            // comboLocation
            // 
            this.comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new Point(330, 140);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new Size(150, 24);
            this.comboLocation.TabIndex = 5;
            this.comboLocation.SelectedIndexChanged += new EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // labelTemplate
            // 
            this.labelTemplate.AutoSize = true;
            this.labelTemplate.Location = new Point(16, 180);
            this.labelTemplate.Name = "labelTemplate";
            this.labelTemplate.Size = new Size(80, 17);
            this.labelTemplate.TabIndex = 6;
            this.labelTemplate.Text = "Templates:";
            // 
            // gridTemplates
            // 
            this.gridTemplates.AllowUserToAddRows = false;
            this.gridTemplates.AllowUserToDeleteRows = false;
            this.gridTemplates.AllowUserToResizeRows = false;
            this.gridTemplates.BackgroundColor = SystemColors.Window;
            this.gridTemplates.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTemplates.Columns.AddRange(new DataGridViewColumn[] {
            this.colTemplateName,
            this.colBody,
            this.colAttach});
            this.gridTemplates.Enabled = false;
            this.gridTemplates.Location = new Point(16, 200);
            this.gridTemplates.MultiSelect = false;
            this.gridTemplates.Name = "gridTemplates";
            this.gridTemplates.RowHeadersVisible = false;
            this.gridTemplates.RowHeadersWidth = 51;
            this.gridTemplates.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridTemplates.Size = new Size(360, 130);
            this.gridTemplates.TabIndex = 7;
            this.gridTemplates.CellContentClick += new DataGridViewCellEventHandler(this.gridTemplates_CellContentClick);
            this.gridTemplates.CellDoubleClick += new DataGridViewCellEventHandler(this.gridTemplates_CellDoubleClick);
            // 
            // colTemplateName
            // 
            this.colTemplateName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colTemplateName.HeaderText = "Template Name";
            this.colTemplateName.MinimumWidth = 6;
            this.colTemplateName.Name = "colTemplateName";
            this.colTemplateName.ReadOnly = true;
            // 
            // colBody
            // 
            this.colBody.HeaderText = "Body";
            this.colBody.MinimumWidth = 6;
            this.colBody.Name = "colBody";
            this.colBody.Width = 50;
            // 
            // colAttach
            // 
            this.colAttach.HeaderText = "Attach";
            this.colAttach.MinimumWidth = 6;
            this.colAttach.Name = "colAttach";
            this.colAttach.Width = 55;
            // 
            // groupBoxAttachment
            // 
            this.groupBoxAttachment.Controls.Add(this.radioAttachBoth);
            this.groupBoxAttachment.Controls.Add(this.radioAttachWord);
            this.groupBoxAttachment.Controls.Add(this.radioAttachPdf);
            this.groupBoxAttachment.Controls.Add(this.radioAttachNone);
            this.groupBoxAttachment.Enabled = false;
            this.groupBoxAttachment.Location = new Point(16, 338);
            this.groupBoxAttachment.Name = "groupBoxAttachment";
            this.groupBoxAttachment.Size = new Size(360, 50);
            this.groupBoxAttachment.TabIndex = 8;
            this.groupBoxAttachment.TabStop = false;
            this.groupBoxAttachment.Text = "Attachment Format";
            // 
            // radioAttachPdf
            // 
            this.radioAttachPdf.AutoSize = true;
            this.radioAttachPdf.Checked = true;
            this.radioAttachPdf.Location = new Point(12, 20);
            this.radioAttachPdf.Name = "radioAttachPdf";
            this.radioAttachPdf.Size = new Size(54, 21);
            this.radioAttachPdf.TabIndex = 0;
            this.radioAttachPdf.TabStop = true;
            this.radioAttachPdf.Text = "PDF";
            this.toolTip.SetToolTip(this.radioAttachPdf, "Attach merged documents as PDF - looks professional and can't be edited!");
            this.radioAttachPdf.UseVisualStyleBackColor = true;
            // 
            // radioAttachWord
            // 
            this.radioAttachWord.AutoSize = true;
            this.radioAttachWord.Location = new Point(80, 20);
            this.radioAttachWord.Name = "radioAttachWord";
            this.radioAttachWord.Size = new Size(63, 21);
            this.radioAttachWord.TabIndex = 1;
            this.radioAttachWord.Text = "Word";
            this.toolTip.SetToolTip(this.radioAttachWord, "Attach as Word doc (.docx) - handy if they need to fill in or edit!");
            this.radioAttachWord.UseVisualStyleBackColor = true;
            // 
            // radioAttachBoth
            // 
            this.radioAttachBoth.AutoSize = true;
            this.radioAttachBoth.Location = new Point(158, 20);
            this.radioAttachBoth.Name = "radioAttachBoth";
            this.radioAttachBoth.Size = new Size(110, 21);
            this.radioAttachBoth.TabIndex = 2;
            this.radioAttachBoth.Text = "PDF + Word";
            this.toolTip.SetToolTip(this.radioAttachBoth, "Why choose? Send both formats!");
            this.radioAttachBoth.UseVisualStyleBackColor = true;
            // 
            // radioAttachNone
            // 
            this.radioAttachNone.AutoSize = true;
            this.radioAttachNone.Location = new Point(282, 20);
            this.radioAttachNone.Name = "radioAttachNone";
            this.radioAttachNone.Size = new Size(60, 21);
            this.radioAttachNone.TabIndex = 3;
            this.radioAttachNone.Text = "None";
            this.toolTip.SetToolTip(this.radioAttachNone, "No attachments - useful if Body template is the only content needed");
            this.radioAttachNone.UseVisualStyleBackColor = true;
            // 
            // labelWarning
            // 
            this.labelWarning.ForeColor = Color.DarkOrange;
            this.labelWarning.Location = new Point(16, 400);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new Size(360, 20);
            this.labelWarning.TabIndex = 7;
            this.labelWarning.Text = "Warning: Sending to more than 50 recipients may trigger spam filters.";
            this.labelWarning.Visible = false;
            // 
            // labelInfo
            // 
            this.labelInfo.ForeColor = Color.Gray;
            this.labelInfo.Location = new Point(16, 424);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(360, 36);
            this.labelInfo.TabIndex = 10;
            this.labelInfo.Text = "Body = email content (one only). Attach = include as attachment.";
            // 
            // buttonCustomize
            // 
            this.buttonCustomize.Location = new Point(400, 200);
            this.buttonCustomize.Name = "buttonCustomize";
            this.buttonCustomize.Size = new Size(120, 32);
            this.buttonCustomize.TabIndex = 11;
            this.buttonCustomize.Text = "Customize Email";
            this.toolTip.SetToolTip(this.buttonCustomize, "Opens the email in Outlook so you can tweak it before sending - add your personal touch!");
            this.buttonCustomize.UseVisualStyleBackColor = true;
            this.buttonCustomize.Visible = false;
            this.buttonCustomize.Click += new EventHandler(this.buttonCustomize_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(400, 240);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(120, 32);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "Send Emails";
            this.toolTip.SetToolTip(this.buttonOK, "Sends emails straight away - no take-backs!");
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(400, 280);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(120, 32);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // EmailMergeOptionsDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(540, 470);
            this.MinimumSize = new Size(556, 509);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCustomize);
            this.Controls.Add(this.groupBoxAttachment);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.gridTemplates);
            this.Controls.Add(this.labelTemplate);
            this.Controls.Add(this.comboLocation);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.comboTarget);
            this.Controls.Add(this.labelTarget);
            this.Controls.Add(this.groupBoxMode);
            this.Controls.Add(this.labelSelectedCount);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailMergeOptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Email Merge Options";
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridTemplates).EndInit();
            this.groupBoxAttachment.ResumeLayout(false);
            this.groupBoxAttachment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Pairs display text with a target. ToString supplies the text the combo shows, and
        /// SelectedTarget and SetDefaultTarget match on Value.
        /// </summary>
        private class ComboBoxItem
        {
            public string Display { get; }
            public EmailMergeTarget Value { get; }

            public ComboBoxItem(string display, EmailMergeTarget value)
            {
                Display = display;
                Value = value;
            }

            public override string ToString() => Display;
        }
    }
}
