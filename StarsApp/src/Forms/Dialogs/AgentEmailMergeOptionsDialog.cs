/*
 * Collects the options for an agent email merge and exposes them as properties for the caller:
 * send mode, recipient target, Body and Attach templates, and attachment format. The constructor
 * fills the labels, binds the location filter, loads the template grid and applies the Bulk and
 * Agent defaults, which disable the template controls. The grid's check boxes are the only record
 * of which templates are chosen. BodyTemplate, AttachmentTemplates, SelectedTemplates and
 * HasAnySelection rescan the grid rows on every read. buttonOK_Click checks the chosen templates
 * and may open a counselor picker, and only after that does it set DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Email;
using SelnoVel.Stars.Properties;
using TEMPLATESRow = SelnoVel.Stars.DataSets.SystemConfiguration.TEMPLATESRow;

namespace SelnoVel.Stars.Forms.Dialogs
{
    public partial class AgentEmailMergeOptionsDialog : Form
    {
        private readonly int _selectedCount;
        /// <summary>
        /// Passed on to CounselorSelectionDialog when the Counselor target is chosen.
        /// </summary>
        private readonly IEnumerable<int> _agentNos;
        private readonly List<TEMPLATESRow> _templateRows = new List<TEMPLATESRow>();

        /// <summary>
        /// Empty unless OK succeeds with the Counselor target, so it stays empty for the Agent
        /// target.
        /// </summary>
        public List<MailAddress> SelectedCounselors { get; private set; } = new List<MailAddress>();

        public AgentEmailMergeOptionsDialog(int selectedCount, IEnumerable<int> agentNos)
        {
            InitializeComponent();
            _selectedCount = selectedCount;
            _agentNos = agentNos;

            // Pluralises the count: 1 gives "Selected: 1 agent" and 5 gives "Selected: 5 agents".
            labelSelectedCount.Text = $"Selected: {selectedCount} agent{(selectedCount == 1 ? "" : "s")}";
            // The warning shows from 51 recipients upward, matching the label's "more than 50".
            labelWarning.Visible = selectedCount > 50;

            // The location combo must be bound before LoadTemplates runs, because LoadTemplates
            // filters on the combo's current selection.
            SetupLocationFilter();
            LoadTemplates();

            // radioBulk is already checked by the designer, so setting Checked to the same value
            // raises no CheckedChanged. UpdateTemplateEnabled is therefore called explicitly to
            // set the grid, the attachment box and the OK button.
            radioBulk.Checked = true;
            radioAgent.Checked = true;
            UpdateTemplateEnabled();
        }

        private void SetupLocationFilter()
        {
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // The combo is bound even when hidden, so its selection still feeds the filter in
            // LoadTemplates.
            comboLocation.Visible = Globals.Configuration.MultiLocation;
            labelLocation.Visible = Globals.Configuration.MultiLocation;
        }

        /// <summary>
        /// Reloading rebuilds the grid, so any Body or Attach ticks made before the change are
        /// lost.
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
            // No selection, or a DBNull value, means no location filter. Any other value is cast
            // to int.
            if (comboLocation.SelectedIndex != -1 && !(comboLocation.SelectedValue is DBNull))
            {
                selectedLocationNo = (int)comboLocation.SelectedValue;
            }

            // Keeps type 14 templates. When a location is chosen, it keeps only templates for that
            // location or for no location; with location 3, rows with LOCATION_NO 3 or null stay
            // and LOCATION_NO 5 is dropped. The result is sorted by name.
            var templates = Globals.Configuration.DataTables.TEMPLATES
                .Where(t => t.TEMPLATE_TYPE == 14)
                .Where(t => !selectedLocationNo.HasValue || t.IsLOCATION_NONull() || t.LOCATION_NO == selectedLocationNo.Value)
                .OrderBy(t => t.TEMPLATE_NAME)
                .ToList();

            foreach (var template in templates)
            {
                // Each row starts with Body and Attach unticked. The row's Tag keeps the data row,
                // so the selection properties can return it without a lookup.
                int rowIndex = gridTemplates.Rows.Add(template.TEMPLATE_NAME, false, false);
                gridTemplates.Rows[rowIndex].Tag = template;
                _templateRows.Add(template);
            }
        }

        /// <summary>
        /// Any state other than Individual counts as Bulk.
        /// </summary>
        public EmailMergeMode SelectedMode =>
            radioIndividual.Checked ? EmailMergeMode.Individual : EmailMergeMode.Bulk;

        public AgentEmailMergeTarget SelectedTarget =>
            radioCounselor.Checked ? AgentEmailMergeTarget.Counselor : AgentEmailMergeTarget.Agent;

        public EmailAttachmentFormat SelectedAttachmentFormat
        {
            get
            {
                // Checked in the order PDF, Word, Both, and falls back to None. None is also what
                // UpdateTemplateEnabled forces in Bulk mode.
                if (radioAttachPdf.Checked) return EmailAttachmentFormat.Pdf;
                if (radioAttachWord.Checked) return EmailAttachmentFormat.Word;
                if (radioAttachBoth.Checked) return EmailAttachmentFormat.Both;
                return EmailAttachmentFormat.None;
            }
        }

        public TEMPLATESRow BodyTemplate
        {
            get
            {
                foreach (DataGridViewRow row in gridTemplates.Rows)
                {
                    // Unset cell values count as false. The click handlers keep at most one Body
                    // tick, so the first match is the only one; the result is null when nothing is
                    // ticked.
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
                var result = new List<TEMPLATESRow>();
                // Results follow grid row order, which is template name order.
                foreach (DataGridViewRow row in gridTemplates.Rows)
                {
                    bool isAttach = Convert.ToBoolean(row.Cells[colAttach.Index].Value ?? false);
                    if (isAttach)
                    {
                        var template = row.Tag as TEMPLATESRow;
                        if (template != null)
                            result.Add(template);
                    }
                }
                return result;
            }
        }

        public List<TEMPLATESRow> SelectedTemplates
        {
            get
            {
                // Body comes first, then attachments. A row can be both Body and Attach if Attach
                // is ticked after Body, so Contains stops the same template appearing twice.
                var result = new List<TEMPLATESRow>();
                var body = BodyTemplate;
                if (body != null)
                    result.Add(body);
                foreach (var t in AttachmentTemplates)
                {
                    if (!result.Contains(t))
                        result.Add(t);
                }
                return result;
            }
        }

        /// <summary>
        /// Prefers the Body template, then the first attachment, and is null when nothing is
        /// ticked.
        /// </summary>
        public TEMPLATESRow SelectedTemplate => BodyTemplate ?? AttachmentTemplates.FirstOrDefault();

        public bool HasAnySelection => BodyTemplate != null || AttachmentTemplates.Count > 0;

        private void radioBulk_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTemplateEnabled();
        }

        private void radioIndividual_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTemplateEnabled();
        }

        private void UpdateTemplateEnabled()
        {
            // Templates and attachment format apply only to Individual mode. Leaving that mode
            // resets the format to None, but grid ticks are kept.
            bool enabled = radioIndividual.Checked;
            gridTemplates.Enabled = enabled;
            labelTemplate.Enabled = enabled;
            groupBoxAttachment.Enabled = enabled;

            if (!enabled)
            {
                radioAttachNone.Checked = true;
            }

            UpdateOkButtonState();
        }

        private void UpdateOkButtonState()
        {
            // Bulk needs no template; Individual needs at least one Body or Attach tick.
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

            // The Body column acts like a radio group. Ticking a row clears every other Body tick
            // and that row's Attach tick, and clicking a ticked Body unticks it.
            if (e.ColumnIndex == colBody.Index)
            {
                bool currentValue = Convert.ToBoolean(gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value ?? false);
                if (!currentValue)
                {
                    foreach (DataGridViewRow row in gridTemplates.Rows)
                    {
                        row.Cells[colBody.Index].Value = false;
                    }
                    gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value = true;
                    gridTemplates.Rows[e.RowIndex].Cells[colAttach.Index].Value = false;
                }
                else
                {
                    gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value = false;
                }
                // Reloads the cell being edited from the values set above, so the checkbox under
                // the pointer shows them instead of its own pending toggle.
                gridTemplates.RefreshEdit();
                UpdateOkButtonState();
            }
            else if (e.ColumnIndex == colAttach.Index)
            {
                // The checkbox cell's value is not committed yet when CellContentClick fires, so
                // it is committed here and the OK state is recomputed after the grid has finished
                // processing the click.
                gridTemplates.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.BeginInvoke(new Action(() => UpdateOkButtonState()));
            }
        }

        private void gridTemplates_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            // In Individual mode, double-clicking a name makes that template the only Body and
            // clears its Attach tick. It then runs the full OK path, including its checks and the
            // counselor prompt. Attach ticks on other rows are kept.
            if (e.ColumnIndex == colTemplateName.Index && radioIndividual.Checked)
            {
                foreach (DataGridViewRow row in gridTemplates.Rows)
                {
                    row.Cells[colBody.Index].Value = false;
                }
                gridTemplates.Rows[e.RowIndex].Cells[colBody.Index].Value = true;
                gridTemplates.Rows[e.RowIndex].Cells[colAttach.Index].Value = false;
                buttonOK_Click(sender, e);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (radioIndividual.Checked && !HasAnySelection)
            {
                MessageBox.Show(this, "Please select at least one template as Body or Attach.",
                    "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (radioIndividual.Checked && HasAnySelection)
            {
                var missingTemplates = new List<string>();
                var warningTemplates = new List<string>();
                foreach (var t in SelectedTemplates)
                {
                    // When Azure storage is in use, a template with no blob id blocks sending.
                    // Warnings are gathered only for templates that pass this check, and missing
                    // ones are reported first, so the user never confirms warnings for a send that
                    // would be blocked anyway.
                    if (Settings.Default.UsingAzure && t.IsAZURE_BLOB_IDNull())
                    {
                        missingTemplates.Add(t.TEMPLATE_NAME);
                    }
                    else if (!string.IsNullOrEmpty(t.WARNING_MESSAGE))
                    {
                        warningTemplates.Add($"* {t.TEMPLATE_NAME}: {t.WARNING_MESSAGE}");
                    }
                }

                if (missingTemplates.Count > 0)
                {
                    // The message wording depends on whether the user holds the system
                    // configuration permission.
                    var hasAdminPermissions = Globals.CurrentUser.Permissions.HasPermission(Permissions.UtilitiesSystemConfig);
                    var error = hasAdminPermissions
                        ? $"These templates aren't uploaded to the cloud yet:\n\n* {string.Join("\n* ", missingTemplates)}\n\nHead over to System Configuration (under Utilities) to upload them!"
                        : $"These templates aren't available yet:\n\n* {string.Join("\n* ", missingTemplates)}\n\nPlease ask an administrator to upload them to the Stars Cloud.";

                    MessageBox.Show(this, error, "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (warningTemplates.Count > 0)
                {
                    var warningResult = MessageBox.Show(this,
                        $"Heads up! Some templates have warnings:\n\n{string.Join("\n\n", warningTemplates)}\n\nDo you want to continue?",
                        "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                    // Cancel keeps this dialog open; OK goes on to the target step.
                    if (warningResult == DialogResult.Cancel) return;
                }
            }

            if (radioCounselor.Checked)
            {
                using (var counselorSelect = new CounselorSelectionDialog(_agentNos))
                {
                    // Cancelling the picker, or getting no addresses back, returns with
                    // DialogResult unset, so this dialog stays open.
                    if (counselorSelect.ShowDialog(this) != DialogResult.OK) return;
                    SelectedCounselors = counselorSelect.SelectedCounselors;
                    if (SelectedCounselors.Count == 0)
                    {
                        MessageBox.Show(this, "No valid counselor emails were selected.", "Email Merge",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            // Reached only after every check passes. Callers should read the properties only when
            // ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Escape also reaches this handler, because buttonCancel is the form's CancelButton
            // and the form has no control box.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
