namespace SelnoVel.Stars.Forms {
    internal partial class FacultyDetailsWindow {
        ///<summary>
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FacultyDetailsWindow));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label25 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.DetailsPage = new System.Windows.Forms.TabPage();
            this.checkAvetmissEnabled = new System.Windows.Forms.CheckBox();
            this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.facultyDetail = new SelnoVel.Stars.DataSets.FacultyDetail();
            this.buttonDownloadAgentTemplate = new System.Windows.Forms.Button();
            this.buttonDownloadTemplate = new System.Windows.Forms.Button();
            this.buttonWebOfferAgentBrowse = new System.Windows.Forms.Button();
            this.buttonWebOfferBrowse = new System.Windows.Forms.Button();
            this.numericHours = new FixedNumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.labelWebOffer = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textWebOfferAgent = new System.Windows.Forms.TextBox();
            this.textWebOffer = new System.Windows.Forms.TextBox();
            this.textProviderName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textProviderCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.checkActive = new ValuedCheckBox();
            this.comboType = new ReadOnlyComboBox();
            this.comboCompany = new ReadOnlyComboBox();
            this.comboLocation = new ReadOnlyComboBox();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.FacultyDetailTableAdapters.CRSE_TYPETableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.DetailsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.facultyDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHours)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(8);
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.tabControl1);
            this.TopSplit.Size = new System.Drawing.Size(1098, 624);
            this.TopSplit.SplitterWidth = 10;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(8);
            this.MainSplit.Size = new System.Drawing.Size(1098, 658);
            this.MainSplit.SplitterDistance = 624;
            this.MainSplit.SplitterWidth = 3;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(948, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(14, 11, 14, 11);
            this.CloseButton.Size = new System.Drawing.Size(150, 31);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.StatusBar.Size = new System.Drawing.Size(948, 31);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 23);
            this.label25.TabIndex = 0;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.DetailsPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HotTrack = true;
            this.tabControl1.ItemSize = new System.Drawing.Size(72, 18);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(968, 624);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // DetailsPage
            // 
            this.DetailsPage.Controls.Add(this.checkAvetmissEnabled);
            this.DetailsPage.Controls.Add(this.buttonDownloadAgentTemplate);
            this.DetailsPage.Controls.Add(this.buttonDownloadTemplate);
            this.DetailsPage.Controls.Add(this.buttonWebOfferAgentBrowse);
            this.DetailsPage.Controls.Add(this.buttonWebOfferBrowse);
            this.DetailsPage.Controls.Add(this.numericHours);
            this.DetailsPage.Controls.Add(this.label3);
            this.DetailsPage.Controls.Add(this.labelWebOffer);
            this.DetailsPage.Controls.Add(this.label7);
            this.DetailsPage.Controls.Add(this.textWebOfferAgent);
            this.DetailsPage.Controls.Add(this.textWebOffer);
            this.DetailsPage.Controls.Add(this.textProviderName);
            this.DetailsPage.Controls.Add(this.label2);
            this.DetailsPage.Controls.Add(this.textProviderCode);
            this.DetailsPage.Controls.Add(this.label1);
            this.DetailsPage.Controls.Add(this.textName);
            this.DetailsPage.Controls.Add(this.label6);
            this.DetailsPage.Controls.Add(this.label4);
            this.DetailsPage.Controls.Add(this.labelCompany);
            this.DetailsPage.Controls.Add(this.labelLocation);
            this.DetailsPage.Controls.Add(this.checkActive);
            this.DetailsPage.Controls.Add(this.comboType);
            this.DetailsPage.Controls.Add(this.comboCompany);
            this.DetailsPage.Controls.Add(this.comboLocation);
            this.DetailsPage.Location = new System.Drawing.Point(8, 26);
            this.DetailsPage.Margin = new System.Windows.Forms.Padding(6);
            this.DetailsPage.Name = "DetailsPage";
            this.DetailsPage.Padding = new System.Windows.Forms.Padding(6);
            this.DetailsPage.Size = new System.Drawing.Size(952, 590);
            this.DetailsPage.TabIndex = 0;
            this.DetailsPage.Text = "Details";
            this.DetailsPage.UseVisualStyleBackColor = true;
            // 
            // checkAvetmissEnabled
            // 
            this.checkAvetmissEnabled.AutoSize = true;
            this.checkAvetmissEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.cRSETYPEBindingSource, "AVETMISS_ENABLE", true));
            this.checkAvetmissEnabled.Location = new System.Drawing.Point(530, 358);
            this.checkAvetmissEnabled.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkAvetmissEnabled.Name = "checkAvetmissEnabled";
            this.checkAvetmissEnabled.Size = new System.Drawing.Size(223, 29);
            this.checkAvetmissEnabled.TabIndex = 10;
            this.checkAvetmissEnabled.Text = "Enable AVETMISS";
            this.checkAvetmissEnabled.UseVisualStyleBackColor = true;
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.facultyDetail;
            // 
            // facultyDetail
            // 
            this.facultyDetail.DataSetName = "FacultyDetail";
            this.facultyDetail.EnforceConstraints = false;
            this.facultyDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // buttonDownloadAgentTemplate
            // 
            this.buttonDownloadAgentTemplate.Enabled = false;
            this.buttonDownloadAgentTemplate.Location = new System.Drawing.Point(728, 506);
            this.buttonDownloadAgentTemplate.Margin = new System.Windows.Forms.Padding(6);
            this.buttonDownloadAgentTemplate.Name = "buttonDownloadAgentTemplate";
            this.buttonDownloadAgentTemplate.Size = new System.Drawing.Size(138, 44);
            this.buttonDownloadAgentTemplate.TabIndex = 9;
            this.buttonDownloadAgentTemplate.Text = "Download...";
            this.buttonDownloadAgentTemplate.UseVisualStyleBackColor = true;
            this.buttonDownloadAgentTemplate.Visible = false;
            this.buttonDownloadAgentTemplate.Click += new System.EventHandler(this.buttonDownloadAgentTemplate_Click);
            // 
            // buttonDownloadTemplate
            // 
            this.buttonDownloadTemplate.Enabled = false;
            this.buttonDownloadTemplate.Location = new System.Drawing.Point(728, 459);
            this.buttonDownloadTemplate.Margin = new System.Windows.Forms.Padding(6);
            this.buttonDownloadTemplate.Name = "buttonDownloadTemplate";
            this.buttonDownloadTemplate.Size = new System.Drawing.Size(138, 44);
            this.buttonDownloadTemplate.TabIndex = 9;
            this.buttonDownloadTemplate.Text = "Download...";
            this.buttonDownloadTemplate.UseVisualStyleBackColor = true;
            this.buttonDownloadTemplate.Visible = false;
            this.buttonDownloadTemplate.Click += new System.EventHandler(this.buttonDownloadTemplate_Click);
            // 
            // buttonWebOfferAgentBrowse
            // 
            this.buttonWebOfferAgentBrowse.Enabled = false;
            this.buttonWebOfferAgentBrowse.Location = new System.Drawing.Point(666, 506);
            this.buttonWebOfferAgentBrowse.Margin = new System.Windows.Forms.Padding(6);
            this.buttonWebOfferAgentBrowse.Name = "buttonWebOfferAgentBrowse";
            this.buttonWebOfferAgentBrowse.Size = new System.Drawing.Size(50, 44);
            this.buttonWebOfferAgentBrowse.TabIndex = 8;
            this.buttonWebOfferAgentBrowse.Text = "...";
            this.buttonWebOfferAgentBrowse.UseVisualStyleBackColor = true;
            this.buttonWebOfferAgentBrowse.Click += new System.EventHandler(this.buttonWebOfferAgentBrowse_Click);
            // 
            // buttonWebOfferBrowse
            // 
            this.buttonWebOfferBrowse.Enabled = false;
            this.buttonWebOfferBrowse.Location = new System.Drawing.Point(666, 459);
            this.buttonWebOfferBrowse.Margin = new System.Windows.Forms.Padding(6);
            this.buttonWebOfferBrowse.Name = "buttonWebOfferBrowse";
            this.buttonWebOfferBrowse.Size = new System.Drawing.Size(50, 44);
            this.buttonWebOfferBrowse.TabIndex = 8;
            this.buttonWebOfferBrowse.Text = "...";
            this.buttonWebOfferBrowse.UseVisualStyleBackColor = true;
            this.buttonWebOfferBrowse.Click += new System.EventHandler(this.buttonWebOfferBrowse_Click);
            // 
            // numericHours
            // 
            this.numericHours.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cRSETYPEBindingSource, "HRS_WEEK", true));
            this.numericHours.Location = new System.Drawing.Point(222, 302);
            this.numericHours.Margin = new System.Windows.Forms.Padding(6);
            this.numericHours.Name = "numericHours";
            this.numericHours.ReadOnly = true;
            this.numericHours.Size = new System.Drawing.Size(114, 31);
            this.numericHours.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 514);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(213, 25);
            this.label3.TabIndex = 5;
            this.label3.Text = "Web Agent Template";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelWebOffer
            // 
            this.labelWebOffer.AutoSize = true;
            this.labelWebOffer.Location = new System.Drawing.Point(9, 469);
            this.labelWebOffer.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelWebOffer.Name = "labelWebOffer";
            this.labelWebOffer.Size = new System.Drawing.Size(204, 25);
            this.labelWebOffer.TabIndex = 5;
            this.labelWebOffer.Text = "Web Offer Template";
            this.labelWebOffer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(57, 416);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(154, 25);
            this.label7.TabIndex = 5;
            this.label7.Text = "Provider Name";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textWebOfferAgent
            // 
            this.textWebOfferAgent.Location = new System.Drawing.Point(222, 509);
            this.textWebOfferAgent.Margin = new System.Windows.Forms.Padding(6);
            this.textWebOfferAgent.MaxLength = 100;
            this.textWebOfferAgent.Name = "textWebOfferAgent";
            this.textWebOfferAgent.ReadOnly = true;
            this.textWebOfferAgent.Size = new System.Drawing.Size(442, 31);
            this.textWebOfferAgent.TabIndex = 6;
            // 
            // textWebOffer
            // 
            this.textWebOffer.Location = new System.Drawing.Point(222, 462);
            this.textWebOffer.Margin = new System.Windows.Forms.Padding(6);
            this.textWebOffer.MaxLength = 100;
            this.textWebOffer.Name = "textWebOffer";
            this.textWebOffer.ReadOnly = true;
            this.textWebOffer.Size = new System.Drawing.Size(442, 31);
            this.textWebOffer.TabIndex = 6;
            // 
            // textProviderName
            // 
            this.textProviderName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cRSETYPEBindingSource, "PROVIDER_NAME", true));
            this.textProviderName.Location = new System.Drawing.Point(222, 411);
            this.textProviderName.Margin = new System.Windows.Forms.Padding(6);
            this.textProviderName.MaxLength = 100;
            this.textProviderName.Name = "textProviderName";
            this.textProviderName.ReadOnly = true;
            this.textProviderName.Size = new System.Drawing.Size(524, 31);
            this.textProviderName.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(63, 364);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 25);
            this.label2.TabIndex = 5;
            this.label2.Text = "Provider Code";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textProviderCode
            // 
            this.textProviderCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cRSETYPEBindingSource, "PROVIDER_CODE", true));
            this.textProviderCode.Location = new System.Drawing.Point(222, 358);
            this.textProviderCode.Margin = new System.Windows.Forms.Padding(6);
            this.textProviderCode.MaxLength = 6;
            this.textProviderCode.Name = "textProviderCode";
            this.textProviderCode.ReadOnly = true;
            this.textProviderCode.Size = new System.Drawing.Size(190, 31);
            this.textProviderCode.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(141, 191);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 25);
            this.label1.TabIndex = 5;
            this.label1.Text = "Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textName
            // 
            this.textName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cRSETYPEBindingSource, "CRT_NAME", true));
            this.textName.Location = new System.Drawing.Point(222, 184);
            this.textName.Margin = new System.Windows.Forms.Padding(6);
            this.textName.MaxLength = 50;
            this.textName.Name = "textName";
            this.textName.ReadOnly = true;
            this.textName.Size = new System.Drawing.Size(524, 31);
            this.textName.TabIndex = 2;
            this.textName.TextChanged += new System.EventHandler(this.textName_TextChanged);
            this.textName.Validating += new System.ComponentModel.CancelEventHandler(this.textName_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(40, 305);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(167, 25);
            this.label6.TabIndex = 6;
            this.label6.Text = "Hours per Week";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(148, 134);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 25);
            this.label4.TabIndex = 6;
            this.label4.Text = "Type";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.Location = new System.Drawing.Point(108, 19);
            this.labelCompany.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(103, 25);
            this.labelCompany.TabIndex = 0;
            this.labelCompany.Text = "Company";
            this.labelCompany.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(114, 77);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(94, 25);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location";
            this.labelLocation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // checkActive
            // 
            this.checkActive.AutoSize = true;
            this.checkActive.Checked = true;
            this.checkActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkActive.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cRSETYPEBindingSource, "STATUS", true));
            this.checkActive.Enabled = false;
            this.checkActive.FalseValue = "1";
            this.checkActive.Location = new System.Drawing.Point(678, 77);
            this.checkActive.Margin = new System.Windows.Forms.Padding(6);
            this.checkActive.Name = "checkActive";
            this.checkActive.Size = new System.Drawing.Size(103, 29);
            this.checkActive.TabIndex = 7;
            this.checkActive.Text = "Active";
            this.checkActive.TrueValue = "0";
            this.checkActive.UseVisualStyleBackColor = true;
            this.checkActive.Value = "0";
            // 
            // comboType
            // 
            this.comboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.cRSETYPEBindingSource, "CRT_TYPE", true));
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FormattingEnabled = true;
            this.comboType.Location = new System.Drawing.Point(222, 128);
            this.comboType.Margin = new System.Windows.Forms.Padding(6);
            this.comboType.Name = "comboType";
            this.comboType.ReadOnly = true;
            this.comboType.Size = new System.Drawing.Size(380, 33);
            this.comboType.TabIndex = 1;
            this.comboType.SelectedIndexChanged += new System.EventHandler(this.comboType_SelectedIndexChanged);
            this.comboType.Validating += new System.ComponentModel.CancelEventHandler(this.comboType_Validating);
            // 
            // comboCompany
            // 
            this.comboCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboCompany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboCompany.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.cRSETYPEBindingSource, "COMPANY_NO", true));
            this.comboCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCompany.FormattingEnabled = true;
            this.comboCompany.Location = new System.Drawing.Point(222, 12);
            this.comboCompany.Margin = new System.Windows.Forms.Padding(6);
            this.comboCompany.Name = "comboCompany";
            this.comboCompany.ReadOnly = true;
            this.comboCompany.Size = new System.Drawing.Size(380, 33);
            this.comboCompany.TabIndex = 0;
            this.comboCompany.SelectedIndexChanged += new System.EventHandler(this.comboCompany_SelectedIndexChanged);
            this.comboCompany.Validating += new System.ComponentModel.CancelEventHandler(this.comboCompany_Validating);
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.cRSETYPEBindingSource, "LOCATION_NO", true));
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(222, 72);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(6);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.ReadOnly = true;
            this.comboLocation.Size = new System.Drawing.Size(380, 33);
            this.comboLocation.TabIndex = 0;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            this.comboLocation.Validating += new System.ComponentModel.CancelEventHandler(this.comboLocation_Validating);
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // FacultyDetailsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.ClientSize = new System.Drawing.Size(1098, 658);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(8);
            this.MinimumSize = new System.Drawing.Size(1068, 137);
            this.Name = "FacultyDetailsWindow";
            this.Text = "Faculty Details";
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.DetailsPage.ResumeLayout(false);
            this.DetailsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.facultyDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHours)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage DetailsPage;
        private FixedNumericUpDown numericHours;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textProviderName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textProviderCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelLocation;
        private ValuedCheckBox checkActive;
        private ReadOnlyComboBox comboType;
        private ReadOnlyComboBox comboLocation;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private SelnoVel.Stars.DataSets.FacultyDetail facultyDetail;
        private SelnoVel.Stars.DataSets.FacultyDetailTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private System.Windows.Forms.Button buttonWebOfferBrowse;
        private System.Windows.Forms.Label labelWebOffer;
        private System.Windows.Forms.TextBox textWebOffer;
        private System.Windows.Forms.Label labelCompany;
        private ReadOnlyComboBox comboCompany;
        private System.Windows.Forms.Button buttonDownloadTemplate;
        private System.Windows.Forms.Button buttonDownloadAgentTemplate;
        private System.Windows.Forms.Button buttonWebOfferAgentBrowse;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textWebOfferAgent;
        private System.Windows.Forms.CheckBox checkAvetmissEnabled;
    }
}
