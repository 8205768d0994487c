using System.Data;
using System.Linq;
using System.Windows.Forms;
using TEMPLATESRow = SelnoVel.Stars.DataSets.SystemConfiguration.TEMPLATESRow;

namespace SelnoVel.Stars.Forms.Dialogs
{
    public class WordMergeOptionsDialog : Form
    {
        private readonly short _templateType;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Label labelTemplates;
        private System.Windows.Forms.CheckedListBox listTemplates;
        private System.Windows.Forms.GroupBox groupBoxOutput;
        private System.Windows.Forms.RadioButton radioOutputWord;
        private System.Windows.Forms.RadioButton radioOutputPdf;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Re-fetches the row from the cached Configuration dataset by TEMPLATE_NO.
        /// Falls back to the captured row unless it has been detached.
        /// </summary>
        private TEMPLATESRow LiveTemplate(int index)
        {
            var live = Globals.Configuration.DataTables.TEMPLATES.FindByTEMPLATE_NO(_templateNos[index]);
            if (live != null)
                return live;

            var captured = _templateRows[index];
            return captured.RowState == System.Data.DataRowState.Detached ? null : captured;
        }

        private System.Collections.Generic.List<TEMPLATESRow> _templateRows = new System.Collections.Generic.List<TEMPLATESRow>();
        private System.Collections.Generic.List<int> _templateNos = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public WordMergeOptionsDialog(short templateType)
        {
            InitializeComponent();
            _templateType = templateType;
            SetupLocationFilter();
            LoadTemplates();
            radioOutputWord.Checked = true;
        }

        private void SetupLocationFilter()
        {
            // Populate location dropdown
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            comboLocation.Visible = Globals.Configuration.MultiLocation;
            labelLocation.Visible = Globals.Configuration.MultiLocation;
        }

        private void comboLocation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LoadTemplates();
        }

        /// <summary>
        /// Loads templates into the list, filtered by location and template type.
        /// </summary>
        private void LoadTemplates()
        {
            listTemplates.Items.Clear();
            _templateRows.Clear();
            _templateNos.Clear();

            // Get selected location (null = All)
            int? selectedLocationNo = null;
            if (comboLocation.SelectedIndex != -1 && !(comboLocation.SelectedValue is System.DBNull))
            {
                selectedLocationNo = (int)comboLocation.SelectedValue;
            }

            // Filter templates by type and location
            var filteredTemplates = Globals.Configuration.DataTables.TEMPLATES
                .Where(t => t.TEMPLATE_TYPE == _templateType)
                .Where(t => !selectedLocationNo.HasValue || t.IsLOCATION_NONull() || t.LOCATION_NO == selectedLocationNo.Value)
                .OrderBy(t => t.TEMPLATE_NAME)
                .ToList();

            foreach (var template in filteredTemplates)
            {
                listTemplates.Items.Add(template.TEMPLATE_NAME);
                _templateRows.Add(template);
                _templateNos.Add(template.TEMPLATE_NO);
            }
        }
        public WordMergeOutputFormat SelectedOutputFormat =>
            radioOutputPdf.Checked ? WordMergeOutputFormat.Pdf : WordMergeOutputFormat.Word;

        /// <summary>
        /// The selected templates, in the order they appear in the list.
        /// </summary>
        public System.Collections.Generic.List<TEMPLATESRow> SelectedTemplates
        {
            get
            {
                var selected = new System.Collections.Generic.List<TEMPLATESRow>();
                for (int i = 0; i < listTemplates.Items.Count; i++)
                {
                    if (!listTemplates.GetItemChecked(i)) continue;

                    var row = LiveTemplate(i);
                    if (row != null)
                        selected.Add(row);
                }
                return selected;
            }
        }

        public TEMPLATESRow SelectedTemplate => SelectedTemplates.FirstOrDefault();

        private void UpdateOkButtonState()
        {
            buttonOK.Enabled = listTemplates.CheckedItems.Count > 0;
        }

        private void listTemplates_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // Defer evaluation until after the check state is applied.
            BeginInvoke(new System.Action(() => UpdateOkButtonState()));
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (SelectedTemplates.Count == 0)
            {
                MessageBox.Show(this,
                    "Tick at least one template to continue! 📋",
                    "Word Merge",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            var missing = new System.Collections.Generic.List<string>();
            var warnings = new System.Collections.Generic.List<string>();
            foreach (var template in SelectedTemplates)
            {
                if (Properties.Settings.Default.UsingAzure && template.IsAZURE_BLOB_IDNull())
                {
                    missing.Add(template.TEMPLATE_NAME);
                }
                else if (!string.IsNullOrEmpty(template.WARNING_MESSAGE))
                {
                    warnings.Add("• " + template.TEMPLATE_NAME + ": " + template.WARNING_MESSAGE);
                }
            }

            if (missing.Count > 0)
            {
                string message;
                if (Globals.CurrentUser.Permissions.HasPermission(Permissions.UtilitiesSystemConfig))
                    message = "Oops! These templates aren't uploaded to the cloud yet:\n\n• " + string.Join("\n• ", missing) + "\n\nHead over to System Configuration (under Utilities) to upload them! ☁\uFE0F";
                else
                    message = "Oops! These templates aren't available yet:\n\n• " + string.Join("\n• ", missing) + "\n\nPlease ask an administrator to upload them to the Stars Cloud. ☁\uFE0F";

                MessageBox.Show(this,
                    message,
                    "Word Merge",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return;
            }

            if (warnings.Count > 0)
            {
                var warningMessage =
                    "Heads up! Some templates have warnings:\n\n" + string.Join("\n\n", warnings) +
                    "\n\nDo you want to continue?";

                var result = MessageBox.Show(this, warningMessage, "Just To Let You Know 📝",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (result == DialogResult.Cancel)
                    return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void listTemplates_DoubleClick(object sender, System.EventArgs e)
        {
            if (listTemplates.CheckedItems.Count > 0)
            {
                buttonOK_Click(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.labelTemplates = new System.Windows.Forms.Label();
            this.listTemplates = new System.Windows.Forms.CheckedListBox();
            this.groupBoxOutput = new System.Windows.Forms.GroupBox();
            this.radioOutputWord = new System.Windows.Forms.RadioButton();
            this.radioOutputPdf = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(16, 16);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(60, 17);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location:";
            // 
            // comboLocation
            // 
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(88, 12);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(200, 24);
            this.comboLocation.TabIndex = 1;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // labelTemplates
            // 
            this.labelTemplates.AutoSize = true;
            this.labelTemplates.Location = new System.Drawing.Point(16, 46);
            this.labelTemplates.Name = "labelTemplates";
            this.labelTemplates.Size = new System.Drawing.Size(200, 17);
            this.labelTemplates.TabIndex = 2;
            this.labelTemplates.Text = "Templates (tick one or more):";
            // 
            // listTemplates
            // 
            this.listTemplates.CheckOnClick = true;
            this.listTemplates.FormattingEnabled = true;
            this.listTemplates.ItemHeight = 16;
            this.listTemplates.Location = new System.Drawing.Point(16, 68);
            this.listTemplates.Name = "listTemplates";
            this.listTemplates.Size = new System.Drawing.Size(360, 164);
            this.listTemplates.Sorted = false;
            this.listTemplates.TabIndex = 3;
            this.listTemplates.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listTemplates_ItemCheck);
            this.listTemplates.DoubleClick += new System.EventHandler(this.listTemplates_DoubleClick);
            // 
            // groupBoxOutput
            // 
            this.groupBoxOutput.Controls.Add(this.radioOutputPdf);
            this.groupBoxOutput.Controls.Add(this.radioOutputWord);
            this.groupBoxOutput.Location = new System.Drawing.Point(16, 240);
            this.groupBoxOutput.Name = "groupBoxOutput";
            this.groupBoxOutput.Size = new System.Drawing.Size(360, 60);
            this.groupBoxOutput.TabIndex = 4;
            this.groupBoxOutput.TabStop = false;
            this.groupBoxOutput.Text = "Output Format";
            // 
            // radioOutputWord
            // 
            this.radioOutputWord.AutoSize = true;
            this.radioOutputWord.Checked = true;
            this.radioOutputWord.Location = new System.Drawing.Point(16, 24);
            this.radioOutputWord.Name = "radioOutputWord";
            this.radioOutputWord.Size = new System.Drawing.Size(135, 21);
            this.radioOutputWord.TabIndex = 0;
            this.radioOutputWord.TabStop = true;
            this.radioOutputWord.Text = "Open in Word";
            this.toolTip.SetToolTip(this.radioOutputWord, "Opens the merged document in Microsoft Word for viewing or editing 📄");
            this.radioOutputWord.UseVisualStyleBackColor = true;
            // 
            // radioOutputPdf
            // 
            this.radioOutputPdf.AutoSize = true;
            this.radioOutputPdf.Location = new System.Drawing.Point(180, 24);
            this.radioOutputPdf.Name = "radioOutputPdf";
            this.radioOutputPdf.Size = new System.Drawing.Size(115, 21);
            this.radioOutputPdf.TabIndex = 1;
            this.radioOutputPdf.Text = "Save as PDF";
            this.toolTip.SetToolTip(this.radioOutputPdf, "Saves the merged document as a PDF file - pick where to save it! 📁");
            this.radioOutputPdf.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(168, 314);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 28);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "&OK";
            this.toolTip.SetToolTip(this.buttonOK, "Let\'s do this! 🚀");
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(276, 314);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "C&ancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // WordMergeOptionsDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(392, 390);
            this.MinimumSize = new System.Drawing.Size(408, 429);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxOutput);
            this.Controls.Add(this.listTemplates);
            this.Controls.Add(this.labelTemplates);
            this.Controls.Add(this.comboLocation);
            this.Controls.Add(this.labelLocation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WordMergeOptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Word Merge Options";
            this.ControlBox = false;
            this.groupBoxOutput.ResumeLayout(false);
            this.groupBoxOutput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
