namespace SelnoVel.Stars.Forms.Dialogs
{
    partial class AgentEmailMergeOptionsDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labelSelectedCount = new System.Windows.Forms.Label();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.radioIndividual = new System.Windows.Forms.RadioButton();
            this.radioBulk = new System.Windows.Forms.RadioButton();
            this.groupBoxTarget = new System.Windows.Forms.GroupBox();
            this.radioCounselor = new System.Windows.Forms.RadioButton();
            this.radioAgent = new System.Windows.Forms.RadioButton();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.labelTemplate = new System.Windows.Forms.Label();
            this.gridTemplates = new System.Windows.Forms.DataGridView();
            this.colTemplateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBody = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAttach = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxAttachment = new System.Windows.Forms.GroupBox();
            this.radioAttachNone = new System.Windows.Forms.RadioButton();
            this.radioAttachPdf = new System.Windows.Forms.RadioButton();
            this.radioAttachWord = new System.Windows.Forms.RadioButton();
            this.radioAttachBoth = new System.Windows.Forms.RadioButton();
            this.labelWarning = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tEMPLATESBindingSource = new UIThreadSafeBindingSource(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxMode.SuspendLayout();
            this.groupBoxTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).BeginInit();
            this.groupBoxAttachment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tEMPLATESBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSelectedCount
            // 
            this.labelSelectedCount.AutoSize = true;
            this.labelSelectedCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectedCount.Location = new System.Drawing.Point(16, 16);
            this.labelSelectedCount.Name = "labelSelectedCount";
            this.labelSelectedCount.Size = new System.Drawing.Size(150, 18);
            this.labelSelectedCount.TabIndex = 0;
            this.labelSelectedCount.Text = "Selected: 5 agents";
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
            this.radioIndividual.Location = new System.Drawing.Point(16, 48);
            this.radioIndividual.Name = "radioIndividual";
            this.radioIndividual.Size = new System.Drawing.Size(270, 21);
            this.radioIndividual.TabIndex = 1;
            this.radioIndividual.Text = "Individual (personalized email per agent)";
            this.radioIndividual.UseVisualStyleBackColor = true;
            this.radioIndividual.CheckedChanged += new System.EventHandler(this.radioIndividual_CheckedChanged);
            // 
            // radioBulk
            // 
            this.radioBulk.AutoSize = true;
            this.radioBulk.Checked = true;
            this.radioBulk.Location = new System.Drawing.Point(16, 24);
            this.radioBulk.Name = "radioBulk";
            this.radioBulk.Size = new System.Drawing.Size(238, 21);
            this.radioBulk.TabIndex = 0;
            this.radioBulk.TabStop = true;
            this.radioBulk.Text = "Bulk (all recipients in BCC, no template)";
            this.radioBulk.UseVisualStyleBackColor = true;
            this.radioBulk.CheckedChanged += new System.EventHandler(this.radioBulk_CheckedChanged);
            // 
            // groupBoxTarget
            // 
            this.groupBoxTarget.Controls.Add(this.radioCounselor);
            this.groupBoxTarget.Controls.Add(this.radioAgent);
            this.groupBoxTarget.Location = new System.Drawing.Point(16, 140);
            this.groupBoxTarget.Name = "groupBoxTarget";
            this.groupBoxTarget.Size = new System.Drawing.Size(360, 80);
            this.groupBoxTarget.TabIndex = 2;
            this.groupBoxTarget.TabStop = false;
            this.groupBoxTarget.Text = "Send To";
            // 
            // radioCounselor
            // 
            this.radioCounselor.AutoSize = true;
            this.radioCounselor.Location = new System.Drawing.Point(16, 48);
            this.radioCounselor.Name = "radioCounselor";
            this.radioCounselor.Size = new System.Drawing.Size(260, 21);
            this.radioCounselor.TabIndex = 1;
            this.radioCounselor.Text = "Counselor (select from employee list)";
            this.radioCounselor.UseVisualStyleBackColor = true;
            // 
            // radioAgent
            // 
            this.radioAgent.AutoSize = true;
            this.radioAgent.Checked = true;
            this.radioAgent.Location = new System.Drawing.Point(16, 24);
            this.radioAgent.Name = "radioAgent";
            this.radioAgent.Size = new System.Drawing.Size(173, 21);
            this.radioAgent.TabIndex = 0;
            this.radioAgent.TabStop = true;
            this.radioAgent.Text = "Agent (default email)";
            this.radioAgent.UseVisualStyleBackColor = true;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(16, 236);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(60, 17);
            this.labelLocation.TabIndex = 3;
            this.labelLocation.Text = "Location:";
            // 
            // comboLocation
            // 
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(88, 232);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(200, 24);
            this.comboLocation.TabIndex = 4;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // labelTemplate
            // 
            this.labelTemplate.AutoSize = true;
            this.labelTemplate.Location = new System.Drawing.Point(16, 272);
            this.labelTemplate.Name = "labelTemplate";
            this.labelTemplate.Size = new System.Drawing.Size(80, 17);
            this.labelTemplate.TabIndex = 5;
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
            this.gridTemplates.Enabled = false;
            this.gridTemplates.Location = new System.Drawing.Point(16, 292);
            this.gridTemplates.MultiSelect = false;
            this.gridTemplates.Name = "gridTemplates";
            this.gridTemplates.RowHeadersVisible = false;
            this.gridTemplates.RowHeadersWidth = 51;
            this.gridTemplates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTemplates.Size = new System.Drawing.Size(360, 84);
            this.gridTemplates.TabIndex = 6;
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
            this.groupBoxAttachment.Enabled = false;
            this.groupBoxAttachment.Location = new System.Drawing.Point(16, 384);
            this.groupBoxAttachment.Name = "groupBoxAttachment";
            this.groupBoxAttachment.Size = new System.Drawing.Size(360, 50);
            this.groupBoxAttachment.TabIndex = 7;
            this.groupBoxAttachment.TabStop = false;
            this.groupBoxAttachment.Text = "Attach Documents As";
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
            this.toolTip.SetToolTip(this.radioAttachPdf, "Attach merged documents as PDF - looks professional! \U0001F4C4");
            this.radioAttachPdf.UseVisualStyleBackColor = true;
            // 
            // radioAttachWord
            // 
            this.radioAttachWord.AutoSize = true;
            this.radioAttachWord.Location = new System.Drawing.Point(80, 20);
            this.radioAttachWord.Name = "radioAttachWord";
            this.radioAttachWord.Size = new System.Drawing.Size(63, 21);
            this.radioAttachWord.TabIndex = 1;
            this.radioAttachWord.Text = "Word";
            this.toolTip.SetToolTip(this.radioAttachWord, "Attach as Word doc (.docx) - handy if they need to edit! \u270F\uFE0F");
            this.radioAttachWord.UseVisualStyleBackColor = true;
            // 
            // radioAttachBoth
            // 
            this.radioAttachBoth.AutoSize = true;
            this.radioAttachBoth.Location = new System.Drawing.Point(158, 20);
            this.radioAttachBoth.Name = "radioAttachBoth";
            this.radioAttachBoth.Size = new System.Drawing.Size(110, 21);
            this.radioAttachBoth.TabIndex = 2;
            this.radioAttachBoth.Text = "PDF + Word";
            this.toolTip.SetToolTip(this.radioAttachBoth, "Why choose? Send both formats! \U0001F4C4\u270F\uFE0F");
            this.radioAttachBoth.UseVisualStyleBackColor = true;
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
            // labelWarning
            // 
            this.labelWarning.ForeColor = System.Drawing.Color.DarkOrange;
            this.labelWarning.Location = new System.Drawing.Point(16, 442);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(360, 20);
            this.labelWarning.TabIndex = 8;
            this.labelWarning.Text = "Warning: Sending to more than 50 recipients may trigger spam filters.";
            this.labelWarning.Visible = false;
            // 
            // labelInfo
            // 
            this.labelInfo.ForeColor = System.Drawing.Color.Gray;
            this.labelInfo.Location = new System.Drawing.Point(16, 466);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(360, 36);
            this.labelInfo.TabIndex = 9;
            this.labelInfo.Text = "Press ESC or click Stop at any time to halt sending. A report will show which emails were sent before stopping.";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(168, 512);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 28);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "Send Emails";
            this.toolTip.SetToolTip(this.buttonOK, "Sends emails straight away - no take-backs! \U0001F680");
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(276, 512);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tEMPLATESBindingSource
            // 
            this.tEMPLATESBindingSource.DataSource = typeof(SelnoVel.Stars.DataSets.SystemConfiguration.TEMPLATESDataTable);
            // 
            // AgentEmailMergeOptionsDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(392, 586);
            this.MinimumSize = new System.Drawing.Size(408, 625);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.groupBoxAttachment);
            this.Controls.Add(this.gridTemplates);
            this.Controls.Add(this.labelTemplate);
            this.Controls.Add(this.comboLocation);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.groupBoxTarget);
            this.Controls.Add(this.groupBoxMode);
            this.Controls.Add(this.labelSelectedCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgentEmailMergeOptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email Merge Options";
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            this.groupBoxTarget.ResumeLayout(false);
            this.groupBoxTarget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).EndInit();
            this.groupBoxAttachment.ResumeLayout(false);
            this.groupBoxAttachment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tEMPLATESBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelSelectedCount;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.RadioButton radioIndividual;
        private System.Windows.Forms.RadioButton radioBulk;
        private System.Windows.Forms.GroupBox groupBoxTarget;
        private System.Windows.Forms.RadioButton radioCounselor;
        private System.Windows.Forms.RadioButton radioAgent;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Label labelTemplate;
        private System.Windows.Forms.DataGridView gridTemplates;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTemplateName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBody;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAttach;
        private System.Windows.Forms.GroupBox groupBoxAttachment;
        private System.Windows.Forms.RadioButton radioAttachNone;
        private System.Windows.Forms.RadioButton radioAttachPdf;
        private System.Windows.Forms.RadioButton radioAttachWord;
        private System.Windows.Forms.RadioButton radioAttachBoth;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private UIThreadSafeBindingSource tEMPLATESBindingSource;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
