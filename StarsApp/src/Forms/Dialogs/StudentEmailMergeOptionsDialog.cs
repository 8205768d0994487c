/*
 * Shows the template choices for an email merge and exposes them as read-only properties that the
 * caller reads once the dialog closes with OK. The constructor fills the target combo for the tab,
 * binds the location combo, then loads the grid from TEMPLATES rows filtered by template type and
 * location. Each grid row carries its TEMPLATESRow in Tag, and BodyTemplate, AttachmentTemplates
 * and SelectedTemplates read the Tags back from the grid. The grid click handlers keep Body to at
 * most one row and refresh the enabled state of the buttons through HasAnySelection. Both closing
 * buttons run the same validation: it needs at least one Body or Attach tick and, when Azure is in
 * use, a blob id on every selected template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.DataSets.SystemConfiguration;
using SelnoVel.Stars.Email;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Options dialog for an email merge. After OK, the caller reads CustomizeEmail,
    /// SelectedTarget, SelectedAttachmentFormat, BodyTemplate and AttachmentTemplates. The designer
    /// sets AcceptButton to Customize, so Enter takes the review path rather than sending directly.
    /// </summary>
    public class StudentEmailMergeOptionsDialog : Form
    {
        /// <summary>
        /// The numbers are explicit so each target keeps its value if members are reordered.
        /// Provider and ProviderMember are offered only on the homestay tab.
        /// </summary>
        public enum StudentEmailMergeTarget
        {
            Student = 0,
            Agent = 1,
            Counselor = 2,
            Provider = 3,
            ProviderMember = 4
        }

        /// <summary>
        /// The combo shows ToString(), so Text is what the user sees while Value is what
        /// SelectedTarget returns.
        /// </summary>
        private class ComboBoxItem
        {
            public string Text { get; }
            public StudentEmailMergeTarget Value { get; }

            public ComboBoxItem(string text, StudentEmailMergeTarget value)
            {
                Text = text;
                Value = value;
            }

            public override string ToString() => Text;
        }

        /// <summary>
        /// Only TEMPLATES rows whose TEMPLATE_TYPE equals this value are loaded. It is fixed for
        /// the dialog's life, while the location filter can change.
        /// </summary>
        private readonly int _templateType;
        private readonly string _tabName;
        /// <summary>
        /// Kept in step with the grid: LoadTemplates clears both and appends each template to both
        /// in the same order.
        /// </summary>
        private List<TEMPLATESRow> _templateRows = new List<TEMPLATESRow>();

        /// <summary>
        /// tabName sets both the title suffix and whether provider targets are offered, and
        /// templateType fixes which templates can appear at all.
        /// </summary>
        public StudentEmailMergeOptionsDialog(int templateType, string tabName)
        {
            InitializeComponent();

            _templateType = templateType;
            _tabName = tabName;

            // A tab name that is not recognized, including null, gives the default suffix, for
            // example "Email Merge Options - Student".
            this.Text = "Email Merge Options - " + GetTabDisplayName(tabName);

            // Target options come before the templates, and the location filter is bound before
            // LoadTemplates so the filter can read a location. Binding may already raise
            // SelectedIndexChanged and load the grid once. LoadTemplates clears first, so running
            // it twice leaves no duplicate rows.
            SetupTargetOptions(tabName);
            SetupLocationFilter();
            LoadTemplates();
            // This must follow LoadTemplates, because the first loaded row is pre-ticked as Body
            // and that enables the buttons.
            UpdateButtonStates();
        }

        /// <summary>
        /// The match is exact and case-sensitive, so "homestaypage" falls through to the default
        /// "Student".
        /// </summary>
        private string GetTabDisplayName(string tabName)
        {
            switch (tabName)
            {
                case "HomestayPage":
                    return "Accommodation";
                case "AirportPage":
                    return "Airport Transfer";
                case "EnrolmentsPage":
                    return "Enrolment";
                case "OffersPage":
                    return "Offer";
                default:
                    return "Student";
            }
        }

        /// <summary>
        /// Only "HomestayPage" adds the provider targets. Any other tab name gets the three common
        /// targets.
        /// </summary>
        private void SetupTargetOptions(string tabName)
        {
            comboTarget.Items.Clear();
            comboTarget.Items.Add(new ComboBoxItem("Student", StudentEmailMergeTarget.Student));
            comboTarget.Items.Add(new ComboBoxItem("Agent", StudentEmailMergeTarget.Agent));
            comboTarget.Items.Add(new ComboBoxItem("Counselor", StudentEmailMergeTarget.Counselor));

            // The same exact name also maps to "Accommodation" in the title, so the title and the
            // provider targets always agree.
            if (tabName == "HomestayPage")
            {
                comboTarget.Items.Add(new ComboBoxItem("Provider (Family)", StudentEmailMergeTarget.Provider));
                comboTarget.Items.Add(new ComboBoxItem("Provider Member", StudentEmailMergeTarget.ProviderMember));
            }

            // Select the first item so SelectedTarget always has a real item to return, Student
            // here.
            comboTarget.SelectedIndex = 0;
        }

        private void SetupLocationFilter()
        {
            // In a single-location setup the combo is hidden but still bound, so its selected
            // value still feeds the filter in LoadTemplates.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            comboLocation.Visible = Globals.Configuration.MultiLocation;
            labelLocation.Visible = Globals.Configuration.MultiLocation;
        }

        /// <summary>
        /// Each location change rebuilds the grid, so any Body or Attach ticks the user made are
        /// dropped and the first row is ticked as Body again.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadTemplates();
        }

        private void LoadTemplates()
        {
            gridTemplates.Rows.Clear();
            _templateRows.Clear();

            int? selectedLocationNo = null;
            // A DBNull value is the "(All)" entry, and no selection means no location filter. Any
            // other value is cast straight to int.
            if (comboLocation.SelectedIndex != -1 && !(comboLocation.SelectedValue is DBNull))
            {
                selectedLocationNo = (int)comboLocation.SelectedValue;
            }

            // With a location chosen, templates that have no location still appear alongside that
            // location's own templates. For example, choosing location 2 shows rows with
            // LOCATION_NO 2 or null, but not 3.
            var relevantTemplates = Globals.Configuration.DataTables.TEMPLATES
                .Where(t => t.TEMPLATE_TYPE == _templateType)
                .Where(t => !selectedLocationNo.HasValue || t.IsLOCATION_NONull() || t.LOCATION_NO == selectedLocationNo.Value)
                .OrderBy(t => t.TEMPLATE_NAME)
                .ToList();

            // Only the first row in name order starts ticked as Body, so an empty list leaves
            // nothing selected and disables the buttons.
            bool firstTemplate = true;
            foreach (var template in relevantTemplates)
            {
                // Add fills the cells in column order: name, Body, then Attach. Attach always
                // starts unticked.
                int rowIndex = gridTemplates.Rows.Add(template.TEMPLATE_NAME, firstTemplate, false);
                // Tag holds the data row itself, so BodyTemplate and AttachmentTemplates hand the
                // caller the same TEMPLATESRow objects that are in the configuration table.
                gridTemplates.Rows[rowIndex].Tag = template;
                _templateRows.Add(template);

                firstTemplate = false;
            }
        }

        private void gridTemplates_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row, so clicks on the header are ignored.
            if (e.RowIndex < 0) return;

            // The checkbox value is not committed yet when CellContentClick fires, so isChecked is
            // the state before the click. A false value therefore means the user is ticking this
            // row.
            if (e.ColumnIndex == colBody.Index)
            {
                // When Body is checked, clear all other Body checkboxes
                bool isChecked = Convert.ToBoolean(gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value ?? false);
                if (!isChecked)
                {
                    // Keep at most one Body: clear every row, then tick the clicked one. A row
                    // that becomes Body loses its Attach tick.
                    foreach (DataGridViewRow row in gridTemplates.Rows)
                    {
                        row.Cells[colBody.Index].Value = false;
                    }
                    gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value = true;

                    // Also clear attachment for the selected body row
                    gridTemplates.Rows[e.RowIndex].Cells[colAttach.Index].Value = false;
                }
                else
                {
                    // Clicking a Body that is already ticked clears it and can leave no Body at
                    // all. The Attach tick on that row is left as it is.
                    gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value = false;
                }

                // RefreshEdit pushes the values set in code into the cell being edited, so the
                // pending click does not overwrite them.
                gridTemplates.RefreshEdit();
                UpdateButtonStates();
            }
            else if (e.ColumnIndex == colAttach.Index)
            {
                // The Attach value is not committed when this event fires, so it is committed
                // here and the buttons are updated after the grid has finished the click.
                gridTemplates.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // BeginInvoke queues the update on the UI thread, so it runs after this handler
                // returns and the grid has finished handling the click.
                this.BeginInvoke(new Action(() => UpdateButtonStates()));
            }
        }

        private void gridTemplates_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            // Double-clicking a name forces it to be the only Body and then runs the Customize
            // path. If validation fails there, the dialog stays open with the new Body already
            // ticked.
            if (e.ColumnIndex == colTemplateName.Index)
            {
                // Double-click on template name sets it as Body and opens customize directly
                foreach (DataGridViewRow row in gridTemplates.Rows)
                {
                    row.Cells[colBody.Index].Value = false;
                }
                gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value = true;
                gridTemplates.Rows[e.RowIndex].Cells[colAttach.Index].Value = false;

                // Open customize directly
                buttonCustomize_Click(sender, e);
            }
        }

        /// <summary>
        /// Customize and Send are switched on and off together by the same check. Cancel is not
        /// touched, so the user can always leave.
        /// </summary>
        private void UpdateButtonStates()
        {
            bool hasSelection = HasAnySelection;
            buttonCustomize.Enabled = hasSelection;
            buttonOK.Enabled = hasSelection;
        }

        /// <summary>
        /// The Azure check runs only when UsingAzure is set. It lists every selected template that
        /// has no blob id, rather than stopping at the first one.
        /// </summary>
        private bool ValidateAndCheckAzure()
        {
            // An Attach tick alone, with no Body, makes HasAnySelection true, so an
            // attachments-only merge passes this check.
            if (!HasAnySelection)
            {
                MessageBox.Show(this, "Please select at least one template as Body or Attach.", "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // The setting is read on each validation rather than once when the dialog opens.
            if (Properties.Settings.Default.UsingAzure)
            {
                var missingAzure = new List<string>();
                foreach (var template in SelectedTemplates)
                {
                    // A template counts as missing from Azure only when its AZURE_BLOB_ID column
                    // is null.
                    if (template.IsAZURE_BLOB_IDNull())
                    {
                        missingAzure.Add(template.TEMPLATE_NAME);
                    }
                }

                if (missingAzure.Count > 0)
                {
                    // SelectedTemplates puts the body first, so if the body template is missing,
                    // its name heads this list.
                    MessageBox.Show(this, "These templates aren't available in Azure yet:\n\n" + string.Join("\n", missingAzure) + "\n\nPlease upload them or choose different templates.", "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Customize and Send differ only in CustomizeEmail. Both validate first and leave the
        /// dialog open on failure.
        /// </summary>
        private void buttonCustomize_Click(object sender, EventArgs e)
        {
            if (!ValidateAndCheckAzure()) return;
            CustomizeEmail = true;
            // The OK result is what the caller sees from ShowDialog. Only after that does the
            // caller read the public properties.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!ValidateAndCheckAzure()) return;
            CustomizeEmail = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// components owns the ToolTip, which was created with this container, so disposing the
        /// container also releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// This is where the grid's CellContentClick and CellDoubleClick, the location combo's
        /// SelectedIndexChanged and both action buttons are wired up, so renaming a handler means
        /// changing its line here. PDF and Individual start checked, and Bulk starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelSelectedCount = new System.Windows.Forms.Label();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.radioIndividual = new System.Windows.Forms.RadioButton();
            this.radioBulk = new System.Windows.Forms.RadioButton();
            this.labelTarget = new System.Windows.Forms.Label();
            this.comboTarget = new System.Windows.Forms.ComboBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.labelTemplate = new System.Windows.Forms.Label();
            this.gridTemplates = new System.Windows.Forms.DataGridView();
            this.colTemplateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBody = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAttach = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxAttachment = new System.Windows.Forms.GroupBox();
            this.radioAttachBoth = new System.Windows.Forms.RadioButton();
            this.radioAttachWord = new System.Windows.Forms.RadioButton();
            this.radioAttachPdf = new System.Windows.Forms.RadioButton();
            this.radioAttachNone = new System.Windows.Forms.RadioButton();
            this.labelInfo = new System.Windows.Forms.Label();
            this.buttonCustomize = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).BeginInit();
            this.groupBoxAttachment.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSelectedCount
            // 
            this.labelSelectedCount.AutoSize = true;
            this.labelSelectedCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectedCount.Location = new System.Drawing.Point(16, 16);
            this.labelSelectedCount.Name = "labelSelectedCount";
            this.labelSelectedCount.Size = new System.Drawing.Size(140, 18);
            this.labelSelectedCount.TabIndex = 0;
            this.labelSelectedCount.Text = "Selected: 1 student";
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Controls.Add(this.radioIndividual);
            this.groupBoxMode.Controls.Add(this.radioBulk);
            this.groupBoxMode.Location = new System.Drawing.Point(16, 48);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(360, 80);
            this.groupBoxMode.TabIndex = 1;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "Send Mode";
            // 
            // radioIndividual
            // 
            this.radioIndividual.AutoSize = true;
            this.radioIndividual.Checked = true;
            this.radioIndividual.Location = new System.Drawing.Point(16, 48);
            this.radioIndividual.Name = "radioIndividual";
            this.radioIndividual.Size = new System.Drawing.Size(280, 21);
            this.radioIndividual.TabIndex = 1;
            this.radioIndividual.TabStop = true;
            this.radioIndividual.Text = "Individual (personalized email per student)";
            this.radioIndividual.UseVisualStyleBackColor = true;
            // 
            // radioBulk
            // 
            this.radioBulk.AutoSize = true;
            this.radioBulk.Enabled = false;
            this.radioBulk.Location = new System.Drawing.Point(16, 24);
            this.radioBulk.Name = "radioBulk";
            this.radioBulk.Size = new System.Drawing.Size(238, 21);
            this.radioBulk.TabIndex = 0;
            this.radioBulk.Text = "Bulk (all recipients in BCC, no template)";
            this.toolTip.SetToolTip(this.radioBulk, "Bulk mode is only available when multiple records are selected in search windows");
            this.radioBulk.UseVisualStyleBackColor = true;
            // 
            // labelTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Location = new System.Drawing.Point(16, 144);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Size = new System.Drawing.Size(60, 17);
            this.labelTarget.TabIndex = 2;
            this.labelTarget.Text = "Send To:";
            // 
            // comboTarget
            // 
            this.comboTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTarget.FormattingEnabled = true;
            this.comboTarget.Location = new System.Drawing.Point(88, 140);
            this.comboTarget.Name = "comboTarget";
            this.comboTarget.Size = new System.Drawing.Size(200, 24);
            this.comboTarget.TabIndex = 3;
            this.toolTip.SetToolTip(this.comboTarget, "Who should receive this email? Pick your target!");
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(16, 180);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(60, 17);
            this.labelLocation.TabIndex = 4;
            this.labelLocation.Text = "Location:";
            // 
            // comboLocation
            // 
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(88, 176);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(200, 24);
            this.comboLocation.TabIndex = 5;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // labelTemplate
            // 
            this.labelTemplate.AutoSize = true;
            this.labelTemplate.Location = new System.Drawing.Point(16, 216);
            this.labelTemplate.Name = "labelTemplate";
            this.labelTemplate.Size = new System.Drawing.Size(80, 17);
            this.labelTemplate.TabIndex = 6;
            this.labelTemplate.Text = "Templates:";
            // 
            // gridTemplates
            // 
            this.gridTemplates.AllowUserToAddRows = false;
            this.gridTemplates.AllowUserToDeleteRows = false;
            this.gridTemplates.AllowUserToResizeRows = false;
            this.gridTemplates.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridTemplates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTemplates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTemplateName,
            this.colBody,
            this.colAttach});
            this.gridTemplates.Location = new System.Drawing.Point(16, 236);
            this.gridTemplates.MultiSelect = false;
            this.gridTemplates.Name = "gridTemplates";
            this.gridTemplates.RowHeadersVisible = false;
            this.gridTemplates.RowHeadersWidth = 51;
            this.gridTemplates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTemplates.Size = new System.Drawing.Size(360, 130);
            this.gridTemplates.TabIndex = 7;
            this.gridTemplates.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTemplates_CellContentClick);
            this.gridTemplates.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTemplates_CellDoubleClick);
            // 
            // colTemplateName
            // 
            this.colTemplateName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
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
            this.groupBoxAttachment.Location = new System.Drawing.Point(16, 374);
            this.groupBoxAttachment.Name = "groupBoxAttachment";
            this.groupBoxAttachment.Size = new System.Drawing.Size(360, 50);
            this.groupBoxAttachment.TabIndex = 8;
            this.groupBoxAttachment.TabStop = false;
            this.groupBoxAttachment.Text = "Attachment Format";
            // 
            // radioAttachBoth
            // 
            this.radioAttachBoth.AutoSize = true;
            this.radioAttachBoth.Location = new System.Drawing.Point(158, 20);
            this.radioAttachBoth.Name = "radioAttachBoth";
            this.radioAttachBoth.Size = new System.Drawing.Size(110, 21);
            this.radioAttachBoth.TabIndex = 2;
            this.radioAttachBoth.Text = "PDF + Word";
            this.toolTip.SetToolTip(this.radioAttachBoth, "Why choose? Send both formats!");
            this.radioAttachBoth.UseVisualStyleBackColor = true;
            // 
            // radioAttachWord
            // 
            this.radioAttachWord.AutoSize = true;
            this.radioAttachWord.Location = new System.Drawing.Point(80, 20);
            this.radioAttachWord.Name = "radioAttachWord";
            this.radioAttachWord.Size = new System.Drawing.Size(63, 21);
            this.radioAttachWord.TabIndex = 1;
            this.radioAttachWord.Text = "Word";
            this.toolTip.SetToolTip(this.radioAttachWord, "Attach as Word doc (.docx) - handy if they need to fill in or edit!");
            this.radioAttachWord.UseVisualStyleBackColor = true;
            // 
            // radioAttachPdf
            // 
            this.radioAttachPdf.AutoSize = true;
            this.radioAttachPdf.Checked = true;
            this.radioAttachPdf.Location = new System.Drawing.Point(12, 20);
            this.radioAttachPdf.Name = "radioAttachPdf";
            this.radioAttachPdf.Size = new System.Drawing.Size(54, 21);
            this.radioAttachPdf.TabIndex = 0;
            this.radioAttachPdf.TabStop = true;
            this.radioAttachPdf.Text = "PDF";
            this.toolTip.SetToolTip(this.radioAttachPdf, "Attach merged documents as PDF - looks professional and can't be edited!");
            this.radioAttachPdf.UseVisualStyleBackColor = true;
            // 
            // radioAttachNone
            // 
            this.radioAttachNone.AutoSize = true;
            this.radioAttachNone.Location = new System.Drawing.Point(282, 20);
            this.radioAttachNone.Name = "radioAttachNone";
            this.radioAttachNone.Size = new System.Drawing.Size(60, 21);
            this.radioAttachNone.TabIndex = 3;
            this.radioAttachNone.Text = "None";
            this.toolTip.SetToolTip(this.radioAttachNone, "No attachments - useful if Body template is the only content needed");
            this.radioAttachNone.UseVisualStyleBackColor = true;
            // 
            // labelInfo
            // 
            this.labelInfo.ForeColor = System.Drawing.Color.Gray;
            this.labelInfo.Location = new System.Drawing.Point(16, 436);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(360, 36);
            this.labelInfo.TabIndex = 9;
            this.labelInfo.Text = "Body = email content (one only). Attach = include as attachment.";
            // 
            // buttonCustomize
            // 
            this.buttonCustomize.Location = new System.Drawing.Point(400, 236);
            this.buttonCustomize.Name = "buttonCustomize";
            this.buttonCustomize.Size = new System.Drawing.Size(120, 32);
            this.buttonCustomize.TabIndex = 10;
            this.buttonCustomize.Text = "Customize Email";
            this.toolTip.SetToolTip(this.buttonCustomize, "Opens the email in Outlook so you can tweak it before sending - add your personal touch!");
            this.buttonCustomize.UseVisualStyleBackColor = true;
            this.buttonCustomize.Click += new System.EventHandler(this.buttonCustomize_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(400, 276);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(120, 32);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "Send Email";
            this.toolTip.SetToolTip(this.buttonOK, "Sends the email straight away - no take-backs!");
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(400, 316);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 32);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // StudentEmailMergeOptionsDialog
            // 
            this.AcceptButton = this.buttonCustomize;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(540, 486);
            this.MinimumSize = new System.Drawing.Size(556, 525);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCustomize);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.groupBoxAttachment);
            this.Controls.Add(this.gridTemplates);
            this.Controls.Add(this.labelTemplate);
            this.Controls.Add(this.comboLocation);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.comboTarget);
            this.Controls.Add(this.labelTarget);
            this.Controls.Add(this.groupBoxMode);
            this.Controls.Add(this.labelSelectedCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StudentEmailMergeOptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email Merge Options";
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).EndInit();
            this.groupBoxAttachment.ResumeLayout(false);
            this.groupBoxAttachment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label labelSelectedCount;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.RadioButton radioIndividual;
        private System.Windows.Forms.RadioButton radioBulk;
        private System.Windows.Forms.Label labelTarget;
        private System.Windows.Forms.ComboBox comboTarget;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Label labelTemplate;
        private System.Windows.Forms.DataGridView gridTemplates;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTemplateName;
        /// <summary>
        /// Both checkbox columns are left editable, while colTemplateName is read-only, so a
        /// double-click on a name acts as a pick rather than starting an edit.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBody;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAttach;
        private System.Windows.Forms.GroupBox groupBoxAttachment;
        private System.Windows.Forms.RadioButton radioAttachNone;
        private System.Windows.Forms.RadioButton radioAttachPdf;
        private System.Windows.Forms.RadioButton radioAttachWord;
        private System.Windows.Forms.RadioButton radioAttachBoth;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Button buttonCustomize;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolTip toolTip;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This is true only after the Customize path, including a double-clicked name. It stays
        /// false after Send, and also after Cancel, since it starts false.
        /// </summary>
        public bool CustomizeEmail { get; private set; }
        /// <summary>
        /// The checks run in order, and if no radio button is checked the format falls back to
        /// None.
        /// </summary>
        public EmailAttachmentFormat SelectedAttachmentFormat
        {
            get
            {
                // The designer checks PDF, so the result is Pdf unless the user picks another
                // format.
                if (radioAttachPdf.Checked) return EmailAttachmentFormat.Pdf;
                if (radioAttachWord.Checked) return EmailAttachmentFormat.Word;
                if (radioAttachBoth.Checked) return EmailAttachmentFormat.Both;
                return EmailAttachmentFormat.None;
            }
        }
        public StudentEmailMergeTarget SelectedTarget
        {
            get
            {
                // If nothing is selected, the target falls back to Student.
                if (comboTarget.SelectedItem is ComboBoxItem item)
                    return item.Value;
                return StudentEmailMergeTarget.Student;
            }
        }

        /// <summary>
        /// This returns the first ticked Body row. The click handlers keep that to at most one row.
        /// </summary>
        public TEMPLATESRow BodyTemplate
        {
            get
            {
                foreach (DataGridViewRow row in gridTemplates.Rows)
                {
                    // An unset cell has a null value, and the ?? false makes it count as unticked
                    // instead of reaching Convert as null.
                    bool isBody = Convert.ToBoolean(row.Cells[colBody.Index].Value ?? false);
                    if (isBody)
                        return row.Tag as TEMPLATESRow;
                }
                return null;
            }
        }

        public List<TEMPLATESRow> AttachmentTemplates
        {
            get
            {
                // A new list is built on each read, so changes the caller makes to it do not
                // affect the grid.
                var result = new List<TEMPLATESRow>();
                foreach (DataGridViewRow row in gridTemplates.Rows)
                {
                    bool isAttach = Convert.ToBoolean(row.Cells[colAttach.Index].Value ?? false);
                    if (isAttach)
                    {
                        var template = row.Tag as TEMPLATESRow;
                        // A ticked row with no TEMPLATESRow in its Tag is skipped rather than
                        // added as null.
                        if (template != null) result.Add(template);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The body comes first. A row ticked as Body can later also be ticked as Attach, and
        /// Contains stops it being listed twice.
        /// </summary>
        public List<TEMPLATESRow> SelectedTemplates
        {
            get
            {
                var result = new List<TEMPLATESRow>();
                // BodyTemplate and AttachmentTemplates each walk the grid, so one read here scans
                // it twice. For example, Body on A plus Attach on A and B gives [A, B].
                var body = BodyTemplate;
                if (body != null) result.Add(body);
                foreach (var att in AttachmentTemplates)
                {
                    if (!result.Contains(att)) result.Add(att);
                }
                return result;
            }
        }

        /// <summary>
        /// This scans the grid rows each time it is read.
        /// </summary>
        public bool HasAnySelection => BodyTemplate != null || AttachmentTemplates.Count > 0;
    }
}
