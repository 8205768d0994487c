namespace SelnoVel.Stars.Forms
{
    partial class FamilyDetailsWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.DetailsPage = new System.Windows.Forms.TabPage();
            this.detailsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.labelTextName = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.labelTextFirstNames = new System.Windows.Forms.Label();
            this.textFirstNames = new System.Windows.Forms.TextBox();
            this.labelTextCode = new System.Windows.Forms.Label();
            this.textCode = new System.Windows.Forms.TextBox();
            this.labelComboLocation = new System.Windows.Forms.Label();
            this.comboLocation = new SelnoVel.Stars.ReadOnlyComboBox();
            this.labelTextAddress1 = new System.Windows.Forms.Label();
            this.textAddress1 = new System.Windows.Forms.TextBox();
            this.labelTextAddress2 = new System.Windows.Forms.Label();
            this.textAddress2 = new System.Windows.Forms.TextBox();
            this.labelTextSuburb = new System.Windows.Forms.Label();
            this.textSuburb = new System.Windows.Forms.TextBox();
            this.labelTextState = new System.Windows.Forms.Label();
            this.textState = new System.Windows.Forms.TextBox();
            this.labelTextPostcode = new System.Windows.Forms.Label();
            this.textPostcode = new System.Windows.Forms.TextBox();
            this.labelTextPhone = new System.Windows.Forms.Label();
            this.textPhone = new System.Windows.Forms.TextBox();
            this.labelTextMobile = new System.Windows.Forms.Label();
            this.textMobile = new System.Windows.Forms.TextBox();
            this.labelTextEmail = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.labelComboPaymentType = new System.Windows.Forms.Label();
            this.comboPaymentType = new SelnoVel.Stars.ReadOnlyComboBox();
            this.labelTextPayee = new System.Windows.Forms.Label();
            this.textPayee = new System.Windows.Forms.TextBox();
            this.labelTextBsb = new System.Windows.Forms.Label();
            this.textBsb = new System.Windows.Forms.TextBox();
            this.labelTextAccountNo = new System.Windows.Forms.Label();
            this.textAccountNo = new System.Windows.Forms.TextBox();
            this.labelTextNotes = new System.Windows.Forms.Label();
            this.textNotes = new System.Windows.Forms.TextBox();
            this.MembersPage = new System.Windows.Forms.TabPage();
            this.gridMembers = new SelnoVel.Stars.StarsDataGridView();
            this.fAMILYMEMBERSBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.gridMembersNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridMembersFAMPOSITIONColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridMembersEMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridMembersCOMMENTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fAMILYBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.familyDetail = new SelnoVel.Stars.DataSets.FamilyDetail();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.fAMILYTableAdapter = new SelnoVel.Stars.DataSets.FamilyDetailTableAdapters.FAMILYTableAdapter();
            this.fAMILY_MEMBERSTableAdapter = new SelnoVel.Stars.DataSets.FamilyDetailTableAdapters.FAMILY_MEMBERSTableAdapter();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.DetailsPage.SuspendLayout();
            this.detailsLayout.SuspendLayout();
            this.MembersPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fAMILYBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fAMILYMEMBERSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.familyDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.tabControl1);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.DetailsPage, this.MembersPage });
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // DetailsPage
            // 
            this.DetailsPage.AutoScroll = true;
            this.DetailsPage.Controls.Add(this.detailsLayout);
            this.DetailsPage.Name = "DetailsPage";
            this.DetailsPage.Padding = new System.Windows.Forms.Padding(3);
            this.DetailsPage.Text = "Details";
            this.DetailsPage.UseVisualStyleBackColor = true;
            // 
            // detailsLayout
            // 
            this.detailsLayout.ColumnCount = 4;
            this.detailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.detailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.detailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.detailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.detailsLayout.Controls.Add(this.labelTextName, 0, 0);
            this.detailsLayout.Controls.Add(this.textName, 1, 0);
            this.detailsLayout.Controls.Add(this.labelTextFirstNames, 2, 0);
            this.detailsLayout.Controls.Add(this.textFirstNames, 3, 0);
            this.detailsLayout.Controls.Add(this.labelTextCode, 0, 1);
            this.detailsLayout.Controls.Add(this.textCode, 1, 1);
            this.detailsLayout.Controls.Add(this.labelComboLocation, 2, 1);
            this.detailsLayout.Controls.Add(this.comboLocation, 3, 1);
            this.detailsLayout.Controls.Add(this.labelTextAddress1, 0, 2);
            this.detailsLayout.Controls.Add(this.textAddress1, 1, 2);
            this.detailsLayout.Controls.Add(this.labelTextAddress2, 2, 2);
            this.detailsLayout.Controls.Add(this.textAddress2, 3, 2);
            this.detailsLayout.Controls.Add(this.labelTextSuburb, 0, 3);
            this.detailsLayout.Controls.Add(this.textSuburb, 1, 3);
            this.detailsLayout.Controls.Add(this.labelTextState, 2, 3);
            this.detailsLayout.Controls.Add(this.textState, 3, 3);
            this.detailsLayout.Controls.Add(this.labelTextPostcode, 0, 4);
            this.detailsLayout.Controls.Add(this.textPostcode, 1, 4);
            this.detailsLayout.Controls.Add(this.labelTextPhone, 2, 4);
            this.detailsLayout.Controls.Add(this.textPhone, 3, 4);
            this.detailsLayout.Controls.Add(this.labelTextMobile, 0, 5);
            this.detailsLayout.Controls.Add(this.textMobile, 1, 5);
            this.detailsLayout.Controls.Add(this.labelTextEmail, 2, 5);
            this.detailsLayout.Controls.Add(this.textEmail, 3, 5);
            this.detailsLayout.Controls.Add(this.labelComboPaymentType, 0, 6);
            this.detailsLayout.Controls.Add(this.comboPaymentType, 1, 6);
            this.detailsLayout.Controls.Add(this.labelTextPayee, 2, 6);
            this.detailsLayout.Controls.Add(this.textPayee, 3, 6);
            this.detailsLayout.Controls.Add(this.labelTextBsb, 0, 7);
            this.detailsLayout.Controls.Add(this.textBsb, 1, 7);
            this.detailsLayout.Controls.Add(this.labelTextAccountNo, 2, 7);
            this.detailsLayout.Controls.Add(this.textAccountNo, 3, 7);
            this.detailsLayout.Controls.Add(this.labelTextNotes, 0, 8);
            this.detailsLayout.Controls.Add(this.textNotes, 1, 8);
            this.detailsLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.detailsLayout.AutoSize = true;
            this.detailsLayout.Name = "detailsLayout";
            this.detailsLayout.RowCount = 9;
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.TabIndex = 0;
            // 
            // labelTextName
            // 
            this.labelTextName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextName.AutoSize = true;
            this.labelTextName.Name = "labelTextName";
            this.labelTextName.Text = "Family Name";
            // 
            // textName
            // 
            this.textName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textName.Name = "textName";
            this.textName.TextChanged += new System.EventHandler(this.textName_TextChanged);
            this.textName.TabIndex = 0;
            this.textName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "FAMILY_NAME", true));
            // 
            // labelTextFirstNames
            // 
            this.labelTextFirstNames.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextFirstNames.AutoSize = true;
            this.labelTextFirstNames.Name = "labelTextFirstNames";
            this.labelTextFirstNames.Text = "First Names";
            // 
            // textFirstNames
            // 
            this.textFirstNames.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textFirstNames.Name = "textFirstNames";
            this.textFirstNames.TabIndex = 1;
            this.textFirstNames.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "FIRST_NAMES", true));
            // 
            // labelTextCode
            // 
            this.labelTextCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextCode.AutoSize = true;
            this.labelTextCode.Name = "labelTextCode";
            this.labelTextCode.Text = "Code";
            // 
            // textCode
            // 
            this.textCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textCode.Name = "textCode";
            this.textCode.TextChanged += new System.EventHandler(this.textCode_TextChanged);
            this.textCode.TabIndex = 2;
            this.textCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "PROVIDER_CODE", true));
            // 
            // labelComboLocation
            // 
            this.labelComboLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboLocation.AutoSize = true;
            this.labelComboLocation.Name = "labelComboLocation";
            this.labelComboLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.TabIndex = 3;
            this.comboLocation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.fAMILYBindingSource, "LOCATION_NO", true));
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            // 
            // labelTextAddress1
            // 
            this.labelTextAddress1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAddress1.AutoSize = true;
            this.labelTextAddress1.Name = "labelTextAddress1";
            this.labelTextAddress1.Text = "Address";
            // 
            // textAddress1
            // 
            this.textAddress1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textAddress1.Name = "textAddress1";
            this.textAddress1.TabIndex = 4;
            this.textAddress1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "ADDRESS1", true));
            // 
            // labelTextAddress2
            // 
            this.labelTextAddress2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAddress2.AutoSize = true;
            this.labelTextAddress2.Name = "labelTextAddress2";
            this.labelTextAddress2.Text = "";
            // 
            // textAddress2
            // 
            this.textAddress2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textAddress2.Name = "textAddress2";
            this.textAddress2.TabIndex = 5;
            this.textAddress2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "ADDRESS2", true));
            // 
            // labelTextSuburb
            // 
            this.labelTextSuburb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextSuburb.AutoSize = true;
            this.labelTextSuburb.Name = "labelTextSuburb";
            this.labelTextSuburb.Text = "Suburb";
            // 
            // textSuburb
            // 
            this.textSuburb.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textSuburb.Name = "textSuburb";
            this.textSuburb.TabIndex = 6;
            this.textSuburb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "SUBURB", true));
            // 
            // labelTextState
            // 
            this.labelTextState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextState.AutoSize = true;
            this.labelTextState.Name = "labelTextState";
            this.labelTextState.Text = "State";
            // 
            // textState
            // 
            this.textState.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textState.Name = "textState";
            this.textState.TabIndex = 7;
            this.textState.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "STATE", true));
            // 
            // labelTextPostcode
            // 
            this.labelTextPostcode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextPostcode.AutoSize = true;
            this.labelTextPostcode.Name = "labelTextPostcode";
            this.labelTextPostcode.Text = "Postcode";
            // 
            // textPostcode
            // 
            this.textPostcode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textPostcode.Name = "textPostcode";
            this.textPostcode.TabIndex = 8;
            this.textPostcode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "POSTCODE", true));
            // 
            // labelTextPhone
            // 
            this.labelTextPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextPhone.AutoSize = true;
            this.labelTextPhone.Name = "labelTextPhone";
            this.labelTextPhone.Text = "Phone";
            // 
            // textPhone
            // 
            this.textPhone.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textPhone.Name = "textPhone";
            this.textPhone.TabIndex = 9;
            this.textPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "PHONE", true));
            // 
            // labelTextMobile
            // 
            this.labelTextMobile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextMobile.AutoSize = true;
            this.labelTextMobile.Name = "labelTextMobile";
            this.labelTextMobile.Text = "Mobile";
            // 
            // textMobile
            // 
            this.textMobile.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textMobile.Name = "textMobile";
            this.textMobile.TabIndex = 10;
            this.textMobile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "MOBILE", true));
            // 
            // labelTextEmail
            // 
            this.labelTextEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextEmail.AutoSize = true;
            this.labelTextEmail.Name = "labelTextEmail";
            this.labelTextEmail.Text = "Email";
            // 
            // textEmail
            // 
            this.textEmail.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEmail.Name = "textEmail";
            this.textEmail.TabIndex = 11;
            this.textEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "EMAIL", true));
            // 
            // labelComboPaymentType
            // 
            this.labelComboPaymentType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboPaymentType.AutoSize = true;
            this.labelComboPaymentType.Name = "labelComboPaymentType";
            this.labelComboPaymentType.Text = "Payment Type";
            // 
            // comboPaymentType
            // 
            this.comboPaymentType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboPaymentType.Name = "comboPaymentType";
            this.comboPaymentType.TabIndex = 12;
            this.comboPaymentType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.fAMILYBindingSource, "PAYMENT_TYPE", true));
            this.comboPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPaymentType.FormattingEnabled = true;
            // 
            // labelTextPayee
            // 
            this.labelTextPayee.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextPayee.AutoSize = true;
            this.labelTextPayee.Name = "labelTextPayee";
            this.labelTextPayee.Text = "Payee";
            // 
            // textPayee
            // 
            this.textPayee.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textPayee.Name = "textPayee";
            this.textPayee.TabIndex = 13;
            this.textPayee.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "PAYEE", true));
            // 
            // labelTextBsb
            // 
            this.labelTextBsb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextBsb.AutoSize = true;
            this.labelTextBsb.Name = "labelTextBsb";
            this.labelTextBsb.Text = "BSB";
            // 
            // textBsb
            // 
            this.textBsb.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBsb.Name = "textBsb";
            this.textBsb.TabIndex = 14;
            this.textBsb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "BSB_NO", true));
            // 
            // labelTextAccountNo
            // 
            this.labelTextAccountNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAccountNo.AutoSize = true;
            this.labelTextAccountNo.Name = "labelTextAccountNo";
            this.labelTextAccountNo.Text = "Account No";
            // 
            // textAccountNo
            // 
            this.textAccountNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textAccountNo.Name = "textAccountNo";
            this.textAccountNo.TabIndex = 15;
            this.textAccountNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "ACCOUNT_NO", true));
            // 
            // labelTextNotes
            // 
            this.labelTextNotes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextNotes.AutoSize = true;
            this.labelTextNotes.Name = "labelTextNotes";
            this.labelTextNotes.Text = "Notes";
            // 
            // textNotes
            // 
            this.textNotes.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textNotes.Name = "textNotes";
            this.textNotes.TabIndex = 16;
            this.textNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fAMILYBindingSource, "NOTES", true));
            this.textNotes.Multiline = true;
            this.textNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textNotes.Size = new System.Drawing.Size(200, 60);
            // 
            // MembersPage
            // 
            this.MembersPage.Controls.Add(this.gridMembers);
            this.MembersPage.Name = "MembersPage";
            this.MembersPage.Padding = new System.Windows.Forms.Padding(3);
            this.MembersPage.Text = "Members";
            this.MembersPage.UseVisualStyleBackColor = true;
            // 
            // gridMembersNAMEColumn
            // 
            this.gridMembersNAMEColumn.DataPropertyName = "NAME";
            this.gridMembersNAMEColumn.HeaderText = "Name";
            this.gridMembersNAMEColumn.Name = "gridMembersNAMEColumn";
            // 
            // gridMembersFAMPOSITIONColumn
            // 
            this.gridMembersFAMPOSITIONColumn.DataPropertyName = "FAM_POSITION";
            this.gridMembersFAMPOSITIONColumn.HeaderText = "Position";
            this.gridMembersFAMPOSITIONColumn.Name = "gridMembersFAMPOSITIONColumn";
            // 
            // gridMembersEMAILColumn
            // 
            this.gridMembersEMAILColumn.DataPropertyName = "EMAIL";
            this.gridMembersEMAILColumn.HeaderText = "Email";
            this.gridMembersEMAILColumn.Name = "gridMembersEMAILColumn";
            // 
            // gridMembersCOMMENTColumn
            // 
            this.gridMembersCOMMENTColumn.DataPropertyName = "COMMENT";
            this.gridMembersCOMMENTColumn.HeaderText = "Comment";
            this.gridMembersCOMMENTColumn.Name = "gridMembersCOMMENTColumn";
            // 
            // gridMembers
            // 
            this.gridMembers.AllowUserToAddRows = false;
            this.gridMembers.AllowUserToDeleteRows = false;
            this.gridMembers.AutoGenerateColumns = false;
            this.gridMembers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridMembers.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridMembers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridMembersNAMEColumn,
            this.gridMembersFAMPOSITIONColumn,
            this.gridMembersEMAILColumn,
            this.gridMembersCOMMENTColumn});
            this.gridMembers.DataSource = this.fAMILYMEMBERSBindingSource;
            this.gridMembers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMembers.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.FamilyMembers;
            this.gridMembers.Name = "gridMembers";
            this.gridMembers.ReadOnly = true;
            this.gridMembers.RowHeadersVisible = false;
            this.gridMembers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // fAMILYMEMBERSBindingSource
            // 
            this.fAMILYMEMBERSBindingSource.DataMember = "FAMILY_MEMBERS";
            this.fAMILYMEMBERSBindingSource.DataSource = this.familyDetail;
            // 
            // fAMILYBindingSource
            // 
            this.fAMILYBindingSource.DataMember = "FAMILY";
            this.fAMILYBindingSource.DataSource = this.familyDetail;
            // 
            // familyDetail
            // 
            this.familyDetail.DataSetName = "FamilyDetail";
            this.familyDetail.EnforceConstraints = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FamilyDetailsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FamilyDetailsWindow";
            this.Text = "Accommodation Provider Details";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.DetailsPage.ResumeLayout(false);
            this.detailsLayout.ResumeLayout(false);
            this.MembersPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fAMILYBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fAMILYMEMBERSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.familyDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage DetailsPage;
        private System.Windows.Forms.Label labelTextName;
        private System.Windows.Forms.Label labelTextFirstNames;
        private System.Windows.Forms.TextBox textFirstNames;
        private System.Windows.Forms.Label labelTextCode;
        private System.Windows.Forms.Label labelComboLocation;
        private SelnoVel.Stars.ReadOnlyComboBox comboLocation;
        private System.Windows.Forms.Label labelTextAddress1;
        private System.Windows.Forms.TextBox textAddress1;
        private System.Windows.Forms.Label labelTextAddress2;
        private System.Windows.Forms.TextBox textAddress2;
        private System.Windows.Forms.Label labelTextSuburb;
        private System.Windows.Forms.TextBox textSuburb;
        private System.Windows.Forms.Label labelTextState;
        private System.Windows.Forms.TextBox textState;
        private System.Windows.Forms.Label labelTextPostcode;
        private System.Windows.Forms.TextBox textPostcode;
        private System.Windows.Forms.Label labelTextPhone;
        private System.Windows.Forms.TextBox textPhone;
        private System.Windows.Forms.Label labelTextMobile;
        private System.Windows.Forms.TextBox textMobile;
        private System.Windows.Forms.Label labelTextEmail;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.Label labelComboPaymentType;
        private System.Windows.Forms.Label labelTextPayee;
        private System.Windows.Forms.TextBox textPayee;
        private System.Windows.Forms.Label labelTextBsb;
        private System.Windows.Forms.TextBox textBsb;
        private System.Windows.Forms.Label labelTextAccountNo;
        private System.Windows.Forms.TextBox textAccountNo;
        private System.Windows.Forms.Label labelTextNotes;
        private System.Windows.Forms.TextBox textNotes;
        private System.Windows.Forms.TabPage MembersPage;
        private SelnoVel.Stars.StarsDataGridView gridMembers;
        private SelnoVel.Stars.UIThreadSafeBindingSource fAMILYMEMBERSBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridMembersNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridMembersFAMPOSITIONColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridMembersEMAILColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridMembersCOMMENTColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource fAMILYBindingSource;
        private SelnoVel.Stars.DataSets.FamilyDetail familyDetail;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private SelnoVel.Stars.DataSets.FamilyDetailTableAdapters.FAMILYTableAdapter fAMILYTableAdapter;
        private SelnoVel.Stars.DataSets.FamilyDetailTableAdapters.FAMILY_MEMBERSTableAdapter fAMILY_MEMBERSTableAdapter;
    }
}
