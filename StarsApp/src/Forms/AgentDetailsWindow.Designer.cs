namespace SelnoVel.Stars.Forms
{
    partial class AgentDetailsWindow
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
            this.labelTextCode = new System.Windows.Forms.Label();
            this.textCode = new System.Windows.Forms.TextBox();
            this.labelTextABN = new System.Windows.Forms.Label();
            this.textABN = new System.Windows.Forms.TextBox();
            this.labelComboCountry = new System.Windows.Forms.Label();
            this.comboCountry = new SelnoVel.Stars.ReadOnlyComboBox();
            this.labelTextPhone = new System.Windows.Forms.Label();
            this.textPhone = new System.Windows.Forms.TextBox();
            this.labelTextFax = new System.Windows.Forms.Label();
            this.textFax = new System.Windows.Forms.TextBox();
            this.labelTextMobile = new System.Windows.Forms.Label();
            this.textMobile = new System.Windows.Forms.TextBox();
            this.labelTextEmail = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.labelTextWeb = new System.Windows.Forms.Label();
            this.textWeb = new System.Windows.Forms.TextBox();
            this.labelTextAddress1 = new System.Windows.Forms.Label();
            this.textAddress1 = new System.Windows.Forms.TextBox();
            this.labelTextAddress2 = new System.Windows.Forms.Label();
            this.textAddress2 = new System.Windows.Forms.TextBox();
            this.labelTextAddress3 = new System.Windows.Forms.Label();
            this.textAddress3 = new System.Windows.Forms.TextBox();
            this.labelTextAddress4 = new System.Windows.Forms.Label();
            this.textAddress4 = new System.Windows.Forms.TextBox();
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
            this.EmployeesPage = new System.Windows.Forms.TabPage();
            this.gridEmployees = new SelnoVel.Stars.StarsDataGridView();
            this.aGENTEMPSBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.gridEmployeesFIRSTNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridEmployeesLASTNAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridEmployeesPOSITIONColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridEmployeesEMAILColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridEmployeesPHONEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridEmployeesMOBILEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aGENTBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.agentDetail = new SelnoVel.Stars.DataSets.AgentDetail();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.aGENTTableAdapter = new SelnoVel.Stars.DataSets.AgentDetailTableAdapters.AGENTTableAdapter();
            this.aGENT_EMPSTableAdapter = new SelnoVel.Stars.DataSets.AgentDetailTableAdapters.AGENT_EMPSTableAdapter();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.DetailsPage.SuspendLayout();
            this.detailsLayout.SuspendLayout();
            this.EmployeesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aGENTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aGENTEMPSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.tabControl1);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.DetailsPage, this.EmployeesPage });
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
            this.detailsLayout.Controls.Add(this.labelTextCode, 2, 0);
            this.detailsLayout.Controls.Add(this.textCode, 3, 0);
            this.detailsLayout.Controls.Add(this.labelTextABN, 0, 1);
            this.detailsLayout.Controls.Add(this.textABN, 1, 1);
            this.detailsLayout.Controls.Add(this.labelComboCountry, 2, 1);
            this.detailsLayout.Controls.Add(this.comboCountry, 3, 1);
            this.detailsLayout.Controls.Add(this.labelTextPhone, 0, 2);
            this.detailsLayout.Controls.Add(this.textPhone, 1, 2);
            this.detailsLayout.Controls.Add(this.labelTextFax, 2, 2);
            this.detailsLayout.Controls.Add(this.textFax, 3, 2);
            this.detailsLayout.Controls.Add(this.labelTextMobile, 0, 3);
            this.detailsLayout.Controls.Add(this.textMobile, 1, 3);
            this.detailsLayout.Controls.Add(this.labelTextEmail, 2, 3);
            this.detailsLayout.Controls.Add(this.textEmail, 3, 3);
            this.detailsLayout.Controls.Add(this.labelTextWeb, 0, 4);
            this.detailsLayout.Controls.Add(this.textWeb, 1, 4);
            this.detailsLayout.Controls.Add(this.labelTextAddress1, 2, 4);
            this.detailsLayout.Controls.Add(this.textAddress1, 3, 4);
            this.detailsLayout.Controls.Add(this.labelTextAddress2, 0, 5);
            this.detailsLayout.Controls.Add(this.textAddress2, 1, 5);
            this.detailsLayout.Controls.Add(this.labelTextAddress3, 2, 5);
            this.detailsLayout.Controls.Add(this.textAddress3, 3, 5);
            this.detailsLayout.Controls.Add(this.labelTextAddress4, 0, 6);
            this.detailsLayout.Controls.Add(this.textAddress4, 1, 6);
            this.detailsLayout.Controls.Add(this.labelComboPaymentType, 2, 6);
            this.detailsLayout.Controls.Add(this.comboPaymentType, 3, 6);
            this.detailsLayout.Controls.Add(this.labelTextPayee, 0, 7);
            this.detailsLayout.Controls.Add(this.textPayee, 1, 7);
            this.detailsLayout.Controls.Add(this.labelTextBsb, 2, 7);
            this.detailsLayout.Controls.Add(this.textBsb, 3, 7);
            this.detailsLayout.Controls.Add(this.labelTextAccountNo, 0, 8);
            this.detailsLayout.Controls.Add(this.textAccountNo, 1, 8);
            this.detailsLayout.Controls.Add(this.labelTextNotes, 2, 8);
            this.detailsLayout.Controls.Add(this.textNotes, 3, 8);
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
            this.labelTextName.Text = "Name";
            // 
            // textName
            // 
            this.textName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textName.Name = "textName";
            this.textName.TextChanged += new System.EventHandler(this.textName_TextChanged);
            this.textName.TabIndex = 0;
            this.textName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "AGENT_NAME", true));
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
            this.textCode.TabIndex = 1;
            this.textCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "CODE", true));
            // 
            // labelTextABN
            // 
            this.labelTextABN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextABN.AutoSize = true;
            this.labelTextABN.Name = "labelTextABN";
            this.labelTextABN.Text = "ABN";
            // 
            // textABN
            // 
            this.textABN.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textABN.Name = "textABN";
            this.textABN.TabIndex = 2;
            this.textABN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "ABN", true));
            // 
            // labelComboCountry
            // 
            this.labelComboCountry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboCountry.AutoSize = true;
            this.labelComboCountry.Name = "labelComboCountry";
            this.labelComboCountry.Text = "Country";
            // 
            // comboCountry
            // 
            this.comboCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboCountry.Name = "comboCountry";
            this.comboCountry.TabIndex = 3;
            this.comboCountry.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aGENTBindingSource, "COUNTRY_NO", true));
            this.comboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCountry.FormattingEnabled = true;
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
            this.textPhone.TabIndex = 4;
            this.textPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "PHONE", true));
            // 
            // labelTextFax
            // 
            this.labelTextFax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextFax.AutoSize = true;
            this.labelTextFax.Name = "labelTextFax";
            this.labelTextFax.Text = "Fax";
            // 
            // textFax
            // 
            this.textFax.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textFax.Name = "textFax";
            this.textFax.TabIndex = 5;
            this.textFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "FAX", true));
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
            this.textMobile.TabIndex = 6;
            this.textMobile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "MOBILE", true));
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
            this.textEmail.TabIndex = 7;
            this.textEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "EMAIL", true));
            // 
            // labelTextWeb
            // 
            this.labelTextWeb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextWeb.AutoSize = true;
            this.labelTextWeb.Name = "labelTextWeb";
            this.labelTextWeb.Text = "Web";
            // 
            // textWeb
            // 
            this.textWeb.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textWeb.Name = "textWeb";
            this.textWeb.TabIndex = 8;
            this.textWeb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "WWW", true));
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
            this.textAddress1.TabIndex = 9;
            this.textAddress1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "ADDRESS1", true));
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
            this.textAddress2.TabIndex = 10;
            this.textAddress2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "ADDRESS2", true));
            // 
            // labelTextAddress3
            // 
            this.labelTextAddress3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAddress3.AutoSize = true;
            this.labelTextAddress3.Name = "labelTextAddress3";
            this.labelTextAddress3.Text = "";
            // 
            // textAddress3
            // 
            this.textAddress3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textAddress3.Name = "textAddress3";
            this.textAddress3.TabIndex = 11;
            this.textAddress3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "ADDRESS3", true));
            // 
            // labelTextAddress4
            // 
            this.labelTextAddress4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextAddress4.AutoSize = true;
            this.labelTextAddress4.Name = "labelTextAddress4";
            this.labelTextAddress4.Text = "";
            // 
            // textAddress4
            // 
            this.textAddress4.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textAddress4.Name = "textAddress4";
            this.textAddress4.TabIndex = 12;
            this.textAddress4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "ADDRESS4", true));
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
            this.comboPaymentType.TabIndex = 13;
            this.comboPaymentType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aGENTBindingSource, "PAYMENT_TYPE", true));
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
            this.textPayee.TabIndex = 14;
            this.textPayee.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "PAYEE", true));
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
            this.textBsb.TabIndex = 15;
            this.textBsb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "BSB_NO", true));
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
            this.textAccountNo.TabIndex = 16;
            this.textAccountNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "ACCOUNT_NO", true));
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
            this.textNotes.TabIndex = 17;
            this.textNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aGENTBindingSource, "NOTES", true));
            this.textNotes.Multiline = true;
            this.textNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textNotes.Size = new System.Drawing.Size(200, 60);
            // 
            // EmployeesPage
            // 
            this.EmployeesPage.Controls.Add(this.gridEmployees);
            this.EmployeesPage.Name = "EmployeesPage";
            this.EmployeesPage.Padding = new System.Windows.Forms.Padding(3);
            this.EmployeesPage.Text = "Employees";
            this.EmployeesPage.UseVisualStyleBackColor = true;
            // 
            // gridEmployeesFIRSTNAMEColumn
            // 
            this.gridEmployeesFIRSTNAMEColumn.DataPropertyName = "FIRST_NAME";
            this.gridEmployeesFIRSTNAMEColumn.HeaderText = "First Name";
            this.gridEmployeesFIRSTNAMEColumn.Name = "gridEmployeesFIRSTNAMEColumn";
            // 
            // gridEmployeesLASTNAMEColumn
            // 
            this.gridEmployeesLASTNAMEColumn.DataPropertyName = "LAST_NAME";
            this.gridEmployeesLASTNAMEColumn.HeaderText = "Last Name";
            this.gridEmployeesLASTNAMEColumn.Name = "gridEmployeesLASTNAMEColumn";
            // 
            // gridEmployeesPOSITIONColumn
            // 
            this.gridEmployeesPOSITIONColumn.DataPropertyName = "POSITION";
            this.gridEmployeesPOSITIONColumn.HeaderText = "Position";
            this.gridEmployeesPOSITIONColumn.Name = "gridEmployeesPOSITIONColumn";
            // 
            // gridEmployeesEMAILColumn
            // 
            this.gridEmployeesEMAILColumn.DataPropertyName = "EMAIL";
            this.gridEmployeesEMAILColumn.HeaderText = "Email";
            this.gridEmployeesEMAILColumn.Name = "gridEmployeesEMAILColumn";
            // 
            // gridEmployeesPHONEColumn
            // 
            this.gridEmployeesPHONEColumn.DataPropertyName = "PHONE";
            this.gridEmployeesPHONEColumn.HeaderText = "Phone";
            this.gridEmployeesPHONEColumn.Name = "gridEmployeesPHONEColumn";
            // 
            // gridEmployeesMOBILEColumn
            // 
            this.gridEmployeesMOBILEColumn.DataPropertyName = "MOBILE";
            this.gridEmployeesMOBILEColumn.HeaderText = "Mobile";
            this.gridEmployeesMOBILEColumn.Name = "gridEmployeesMOBILEColumn";
            // 
            // gridEmployees
            // 
            this.gridEmployees.AllowUserToAddRows = false;
            this.gridEmployees.AllowUserToDeleteRows = false;
            this.gridEmployees.AutoGenerateColumns = false;
            this.gridEmployees.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridEmployees.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridEmployees.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridEmployeesFIRSTNAMEColumn,
            this.gridEmployeesLASTNAMEColumn,
            this.gridEmployeesPOSITIONColumn,
            this.gridEmployeesEMAILColumn,
            this.gridEmployeesPHONEColumn,
            this.gridEmployeesMOBILEColumn});
            this.gridEmployees.DataSource = this.aGENTEMPSBindingSource;
            this.gridEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEmployees.Identifier = SelnoVel.Stars.StarsDataGridViewIdentifiers.AgentDetailsEmployee;
            this.gridEmployees.Name = "gridEmployees";
            this.gridEmployees.ReadOnly = true;
            this.gridEmployees.RowHeadersVisible = false;
            this.gridEmployees.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // aGENTEMPSBindingSource
            // 
            this.aGENTEMPSBindingSource.DataMember = "AGENT_EMPS";
            this.aGENTEMPSBindingSource.DataSource = this.agentDetail;
            // 
            // aGENTBindingSource
            // 
            this.aGENTBindingSource.DataMember = "AGENT";
            this.aGENTBindingSource.DataSource = this.agentDetail;
            // 
            // agentDetail
            // 
            this.agentDetail.DataSetName = "AgentDetail";
            this.agentDetail.EnforceConstraints = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // AgentDetailsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "AgentDetailsWindow";
            this.Text = "Agent Details";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.DetailsPage.ResumeLayout(false);
            this.detailsLayout.ResumeLayout(false);
            this.EmployeesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aGENTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aGENTEMPSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage DetailsPage;
        private System.Windows.Forms.Label labelTextName;
        private System.Windows.Forms.Label labelTextCode;
        private System.Windows.Forms.Label labelTextABN;
        private System.Windows.Forms.TextBox textABN;
        private System.Windows.Forms.Label labelComboCountry;
        private SelnoVel.Stars.ReadOnlyComboBox comboCountry;
        private System.Windows.Forms.Label labelTextPhone;
        private System.Windows.Forms.TextBox textPhone;
        private System.Windows.Forms.Label labelTextFax;
        private System.Windows.Forms.TextBox textFax;
        private System.Windows.Forms.Label labelTextMobile;
        private System.Windows.Forms.TextBox textMobile;
        private System.Windows.Forms.Label labelTextEmail;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.Label labelTextWeb;
        private System.Windows.Forms.TextBox textWeb;
        private System.Windows.Forms.Label labelTextAddress1;
        private System.Windows.Forms.TextBox textAddress1;
        private System.Windows.Forms.Label labelTextAddress2;
        private System.Windows.Forms.TextBox textAddress2;
        private System.Windows.Forms.Label labelTextAddress3;
        private System.Windows.Forms.TextBox textAddress3;
        private System.Windows.Forms.Label labelTextAddress4;
        private System.Windows.Forms.TextBox textAddress4;
        private System.Windows.Forms.Label labelComboPaymentType;
        private System.Windows.Forms.Label labelTextPayee;
        private System.Windows.Forms.TextBox textPayee;
        private System.Windows.Forms.Label labelTextBsb;
        private System.Windows.Forms.TextBox textBsb;
        private System.Windows.Forms.Label labelTextAccountNo;
        private System.Windows.Forms.TextBox textAccountNo;
        private System.Windows.Forms.Label labelTextNotes;
        private System.Windows.Forms.TextBox textNotes;
        private System.Windows.Forms.TabPage EmployeesPage;
        private SelnoVel.Stars.StarsDataGridView gridEmployees;
        private SelnoVel.Stars.UIThreadSafeBindingSource aGENTEMPSBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridEmployeesFIRSTNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridEmployeesLASTNAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridEmployeesPOSITIONColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridEmployeesEMAILColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridEmployeesPHONEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridEmployeesMOBILEColumn;
        private SelnoVel.Stars.UIThreadSafeBindingSource aGENTBindingSource;
        private SelnoVel.Stars.DataSets.AgentDetail agentDetail;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private SelnoVel.Stars.DataSets.AgentDetailTableAdapters.AGENTTableAdapter aGENTTableAdapter;
        private SelnoVel.Stars.DataSets.AgentDetailTableAdapters.AGENT_EMPSTableAdapter aGENT_EMPSTableAdapter;
    }
}
