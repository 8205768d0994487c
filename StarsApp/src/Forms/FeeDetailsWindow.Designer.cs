namespace SelnoVel.Stars.Forms {
    partial class FeeDetailsWindow {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            CheckBoxProperties checkBoxProperties1 = new CheckBoxProperties();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeeDetailsWindow));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.DetailsPage = new System.Windows.Forms.TabPage();
            this.DetailsMainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.DetailBillingGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.labelSalesAmount1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textSalesDesc = new System.Windows.Forms.TextBox();
            this.pRODUCTBindingSource = new UIThreadSafeBindingSource(this.components);
            this.feeDetail = new SelnoVel.Stars.DataSets.FeeDetail();
            this.textSalesAmount1 = new System.Windows.Forms.TextBox();
            this.comboTaxOption = new ReadOnlyComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelSalesAmount2 = new System.Windows.Forms.Label();
            this.textSalesAmount2 = new System.Windows.Forms.TextBox();
            this.comboTaxCode = new CheckedComboBox();
            this.DetailsTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textCode = new System.Windows.Forms.TextBox();
            this.textName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkPublishToWeb = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboStatus = new ReadOnlyComboBox();
            this.comboCategory = new ReadOnlyComboBox();
            this.comboFaculty = new ReadOnlyComboBox();
            this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.labelLocation = new System.Windows.Forms.Label();
            this.textLocation = new System.Windows.Forms.TextBox();
            this.comboType = new ReadOnlyComboBox();
            this.labelInsuranceKind = new System.Windows.Forms.Label();
            this.comboInsuranceType = new ReadOnlyComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.textPurchaseAmount1 = new System.Windows.Forms.TextBox();
            this.labelPurchaseAmount1 = new System.Windows.Forms.Label();
            this.labelPurchaseAmount2 = new System.Windows.Forms.Label();
            this.textPurchaseAmount2 = new System.Windows.Forms.TextBox();
            this.labelPurchaseDesc = new System.Windows.Forms.Label();
            this.textPurchaseDesc = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkPurchase = new ValuedCheckBox();
            this.AutoIncludePage = new System.Windows.Forms.TabPage();
            this.AutoIncludeDataGridView = new StarsDataGridView();
            this.nAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtyMultiplierDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtyCalculationTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DuplicateResolution = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productAutoIncludeBindingSource = new UIThreadSafeBindingSource(this.components);
            this.FeeRulesPage = new System.Windows.Forms.TabPage();
            this.manageFeeRulesElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pRODUCTTableAdapter = new SelnoVel.Stars.DataSets.FeeDetailTableAdapters.PRODUCTTableAdapter();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.FeeDetailTableAdapters.CRSE_TYPETableAdapter();
            this.pRODUCT_TAX_RATETableAdapter = new SelnoVel.Stars.DataSets.FeeDetailTableAdapters.PRODUCT_TAX_RATETableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.DetailsPage.SuspendLayout();
            this.DetailsMainTableLayout.SuspendLayout();
            this.DetailBillingGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pRODUCTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.feeDetail)).BeginInit();
            this.DetailsTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.AutoIncludePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoIncludeDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productAutoIncludeBindingSource)).BeginInit();
            this.FeeRulesPage.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.tabControl1);
            this.TopSplit.Size = new System.Drawing.Size(832, 453);
            this.TopSplit.SplitterWidth = 5;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MainSplit.Size = new System.Drawing.Size(832, 486);
            this.MainSplit.SplitterDistance = 453;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(757, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.StatusBar.Size = new System.Drawing.Size(757, 32);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.DetailsPage);
            this.tabControl1.Controls.Add(this.AutoIncludePage);
            this.tabControl1.Controls.Add(this.FeeRulesPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HotTrack = true;
            this.tabControl1.ItemSize = new System.Drawing.Size(72, 18);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(707, 453);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // DetailsPage
            // 
            this.DetailsPage.Controls.Add(this.DetailsMainTableLayout);
            this.DetailsPage.Location = new System.Drawing.Point(4, 22);
            this.DetailsPage.Name = "DetailsPage";
            this.DetailsPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.DetailsPage.Size = new System.Drawing.Size(699, 427);
            this.DetailsPage.TabIndex = 0;
            this.DetailsPage.Text = "Details";
            this.DetailsPage.UseVisualStyleBackColor = true;
            // 
            // DetailsMainTableLayout
            // 
            this.DetailsMainTableLayout.ColumnCount = 1;
            this.DetailsMainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DetailsMainTableLayout.Controls.Add(this.DetailBillingGroup, 0, 1);
            this.DetailsMainTableLayout.Controls.Add(this.DetailsTableLayout, 0, 0);
            this.DetailsMainTableLayout.Controls.Add(this.groupBox3, 0, 2);
            this.DetailsMainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsMainTableLayout.Location = new System.Drawing.Point(3, 3);
            this.DetailsMainTableLayout.Name = "DetailsMainTableLayout";
            this.DetailsMainTableLayout.RowCount = 4;
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.07838F));
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.3658F));
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.12827F));
            this.DetailsMainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.90261F));
            this.DetailsMainTableLayout.Size = new System.Drawing.Size(693, 421);
            this.DetailsMainTableLayout.TabIndex = 0;
            // 
            // DetailBillingGroup
            // 
            this.DetailBillingGroup.Controls.Add(this.tableLayoutPanel1);
            this.DetailBillingGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailBillingGroup.Location = new System.Drawing.Point(3, 116);
            this.DetailBillingGroup.Name = "DetailBillingGroup";
            this.DetailBillingGroup.Size = new System.Drawing.Size(687, 104);
            this.DetailBillingGroup.TabIndex = 1;
            this.DetailBillingGroup.TabStop = false;
            this.DetailBillingGroup.Text = "Sales Information";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.27518F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.27518F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.44964F));
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSalesAmount1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textSalesDesc, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textSalesAmount1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboTaxOption, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label9, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelSalesAmount2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textSalesAmount2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboTaxCode, 3, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(681, 85);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Description";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSalesAmount1
            // 
            this.labelSalesAmount1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSalesAmount1.AutoSize = true;
            this.labelSalesAmount1.Location = new System.Drawing.Point(4, 35);
            this.labelSalesAmount1.Name = "labelSalesAmount1";
            this.labelSalesAmount1.Size = new System.Drawing.Size(82, 13);
            this.labelSalesAmount1.TabIndex = 0;
            this.labelSalesAmount1.Text = "Weekly Amount";
            this.labelSalesAmount1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Tax Option";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textSalesDesc
            // 
            this.textSalesDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.textSalesDesc, 3);
            this.textSalesDesc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pRODUCTBindingSource, "NAME", true));
            this.textSalesDesc.Location = new System.Drawing.Point(92, 4);
            this.textSalesDesc.MaxLength = 100;
            this.textSalesDesc.Name = "textSalesDesc";
            this.textSalesDesc.ReadOnly = true;
            this.textSalesDesc.Size = new System.Drawing.Size(528, 20);
            this.textSalesDesc.TabIndex = 0;
            this.textSalesDesc.TextChanged += new System.EventHandler(this.textSalesDesc_TextChanged);
            this.textSalesDesc.Validating += new System.ComponentModel.CancelEventHandler(this.textSalesDesc_Validating);
            // 
            // pRODUCTBindingSource
            // 
            this.pRODUCTBindingSource.DataMember = "PRODUCT";
            this.pRODUCTBindingSource.DataSource = this.feeDetail;
            // 
            // feeDetail
            // 
            this.feeDetail.DataSetName = "FeeDetail";
            this.feeDetail.EnforceConstraints = false;
            this.feeDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // textSalesAmount1
            // 
            this.textSalesAmount1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textSalesAmount1.Location = new System.Drawing.Point(92, 32);
            this.textSalesAmount1.MaxLength = 20;
            this.textSalesAmount1.Name = "textSalesAmount1";
            this.textSalesAmount1.ReadOnly = true;
            this.textSalesAmount1.Size = new System.Drawing.Size(218, 20);
            this.textSalesAmount1.TabIndex = 1;
            // 
            // comboTaxOption
            // 
            this.comboTaxOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboTaxOption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboTaxOption.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboTaxOption.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pRODUCTBindingSource, "TAX_OPTION_NO", true));
            this.comboTaxOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTaxOption.FormattingEnabled = true;
            this.comboTaxOption.Location = new System.Drawing.Point(92, 60);
            this.comboTaxOption.Name = "comboTaxOption";
            this.comboTaxOption.ReadOnly = true;
            this.comboTaxOption.Size = new System.Drawing.Size(218, 21);
            this.comboTaxOption.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(332, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Tax Code(s)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSalesAmount2
            // 
            this.labelSalesAmount2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSalesAmount2.AutoSize = true;
            this.labelSalesAmount2.Location = new System.Drawing.Point(327, 35);
            this.labelSalesAmount2.Name = "labelSalesAmount2";
            this.labelSalesAmount2.Size = new System.Drawing.Size(69, 13);
            this.labelSalesAmount2.TabIndex = 0;
            this.labelSalesAmount2.Text = "Daily Amount";
            this.labelSalesAmount2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textSalesAmount2
            // 
            this.textSalesAmount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textSalesAmount2.Location = new System.Drawing.Point(402, 32);
            this.textSalesAmount2.MaxLength = 20;
            this.textSalesAmount2.Name = "textSalesAmount2";
            this.textSalesAmount2.ReadOnly = true;
            this.textSalesAmount2.Size = new System.Drawing.Size(218, 20);
            this.textSalesAmount2.TabIndex = 2;
            // 
            // comboTaxCode
            // 
            this.comboTaxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboTaxCode.CheckBoxProperties = checkBoxProperties1;
            this.comboTaxCode.DisplayMemberSingleItem = "";
            this.comboTaxCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTaxCode.Enabled = true;
            this.comboTaxCode.FormattingEnabled = true;
            this.comboTaxCode.Location = new System.Drawing.Point(402, 60);
            this.comboTaxCode.Name = "comboTaxCode";
            this.comboTaxCode.ReadOnly = true;
            this.comboTaxCode.Size = new System.Drawing.Size(218, 21);
            this.comboTaxCode.TabIndex = 4;
            // 
            // DetailsTableLayout
            // 
            this.DetailsTableLayout.ColumnCount = 8;
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.94012F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.1497F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.94012F));
            this.DetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.97006F));
            this.DetailsTableLayout.Controls.Add(this.label1, 0, 0);
            this.DetailsTableLayout.Controls.Add(this.label2, 0, 1);
            this.DetailsTableLayout.Controls.Add(this.textCode, 1, 0);
            this.DetailsTableLayout.Controls.Add(this.textName, 1, 1);
            this.DetailsTableLayout.Controls.Add(this.label3, 0, 2);
            this.DetailsTableLayout.Controls.Add(this.label4, 0, 3);
            this.DetailsTableLayout.Controls.Add(this.label5, 2, 0);
            this.DetailsTableLayout.Controls.Add(this.checkPublishToWeb, 6, 2);
            this.DetailsTableLayout.Controls.Add(this.label11, 5, 0);
            this.DetailsTableLayout.Controls.Add(this.comboStatus, 6, 0);
            this.DetailsTableLayout.Controls.Add(this.comboCategory, 1, 2);
            this.DetailsTableLayout.Controls.Add(this.comboFaculty, 1, 3);
            this.DetailsTableLayout.Controls.Add(this.labelLocation, 3, 3);
            this.DetailsTableLayout.Controls.Add(this.textLocation, 4, 3);
            this.DetailsTableLayout.Controls.Add(this.comboType, 3, 0);
            this.DetailsTableLayout.Controls.Add(this.labelInsuranceKind, 3, 2);
            this.DetailsTableLayout.Controls.Add(this.comboInsuranceType, 4, 2);
            this.DetailsTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsTableLayout.Location = new System.Drawing.Point(3, 3);
            this.DetailsTableLayout.Name = "DetailsTableLayout";
            this.DetailsTableLayout.RowCount = 4;
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DetailsTableLayout.Size = new System.Drawing.Size(687, 107);
            this.DetailsTableLayout.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(51, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textCode
            // 
            this.textCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pRODUCTBindingSource, "CODE", true));
            this.textCode.Location = new System.Drawing.Point(92, 3);
            this.textCode.MaxLength = 20;
            this.textCode.Name = "textCode";
            this.textCode.ReadOnly = true;
            this.textCode.Size = new System.Drawing.Size(115, 20);
            this.textCode.TabIndex = 0;
            this.textCode.TextChanged += new System.EventHandler(this.textCode_TextChanged);
            // 
            // textName
            // 
            this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsTableLayout.SetColumnSpan(this.textName, 6);
            this.textName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pRODUCTBindingSource, "DISPLAY_NAME", true));
            this.textName.Location = new System.Drawing.Point(92, 29);
            this.textName.MaxLength = 100;
            this.textName.Name = "textName";
            this.textName.ReadOnly = true;
            this.textName.Size = new System.Drawing.Size(530, 20);
            this.textName.TabIndex = 3;
            this.textName.TextChanged += new System.EventHandler(this.textName_TextChanged);
            this.textName.Validating += new System.ComponentModel.CancelEventHandler(this.textName_Validating);
            this.textName.Validated += new System.EventHandler(this.textName_Validated);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Category";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(45, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Faculty";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(245, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Type";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // checkPublishToWeb
            // 
            this.checkPublishToWeb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkPublishToWeb.AutoSize = true;
            this.checkPublishToWeb.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.pRODUCTBindingSource, "WEB_PUBLISH", true));
            this.checkPublishToWeb.Enabled = false;
            this.checkPublishToWeb.Location = new System.Drawing.Point(507, 56);
            this.checkPublishToWeb.Name = "checkPublishToWeb";
            this.checkPublishToWeb.Size = new System.Drawing.Size(98, 17);
            this.checkPublishToWeb.TabIndex = 0;
            this.checkPublishToWeb.Text = "Publish to Web";
            this.checkPublishToWeb.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(464, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Status";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboStatus
            // 
            this.comboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pRODUCTBindingSource, "STATUS_NO", true));
            this.comboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStatus.FormattingEnabled = true;
            this.comboStatus.Location = new System.Drawing.Point(507, 3);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.ReadOnly = true;
            this.comboStatus.Size = new System.Drawing.Size(115, 21);
            this.comboStatus.TabIndex = 2;
            // 
            // comboCategory
            // 
            this.comboCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DetailsTableLayout.SetColumnSpan(this.comboCategory, 2);
            this.comboCategory.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pRODUCTBindingSource, "CATEGORY_NO", true));
            this.comboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCategory.FormattingEnabled = true;
            this.comboCategory.Location = new System.Drawing.Point(92, 55);
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.ReadOnly = true;
            this.comboCategory.Size = new System.Drawing.Size(184, 21);
            this.comboCategory.TabIndex = 4;
            // 
            // comboFaculty
            // 
            this.comboFaculty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DetailsTableLayout.SetColumnSpan(this.comboFaculty, 2);
            this.comboFaculty.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pRODUCTBindingSource, "CRT_NO", true));
            this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(92, 82);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.ReadOnly = true;
            this.comboFaculty.Size = new System.Drawing.Size(184, 21);
            this.comboFaculty.TabIndex = 5;
            this.comboFaculty.ValueMember = "CRT_NO";
            this.comboFaculty.SelectedIndexChanged += new System.EventHandler(this.comboFaculty_SelectedIndexChanged);
            this.comboFaculty.Validating += new System.ComponentModel.CancelEventHandler(this.comboFaculty_Validating);
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.feeDetail;
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(297, 86);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location";
            this.labelLocation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textLocation
            // 
            this.textLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsTableLayout.SetColumnSpan(this.textLocation, 2);
            this.textLocation.Location = new System.Drawing.Point(351, 82);
            this.textLocation.MaxLength = 100;
            this.textLocation.Name = "textLocation";
            this.textLocation.ReadOnly = true;
            this.textLocation.Size = new System.Drawing.Size(150, 20);
            this.textLocation.TabIndex = 6;
            this.textLocation.TextChanged += new System.EventHandler(this.textName_TextChanged);
            // 
            // comboType
            // 
            this.comboType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DetailsTableLayout.SetColumnSpan(this.comboType, 2);
            this.comboType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pRODUCTBindingSource, "TYPE_NO", true));
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FormattingEnabled = true;
            this.comboType.Location = new System.Drawing.Point(282, 3);
            this.comboType.Name = "comboType";
            this.comboType.ReadOnly = true;
            this.comboType.Size = new System.Drawing.Size(164, 21);
            this.comboType.TabIndex = 1;
            this.comboType.SelectedIndexChanged += new System.EventHandler(this.comboType_SelectedIndexChanged);
            // 
            // labelInsuranceKind
            // 
            this.labelInsuranceKind.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelInsuranceKind.AutoSize = true;
            this.labelInsuranceKind.Location = new System.Drawing.Point(317, 58);
            this.labelInsuranceKind.Name = "labelInsuranceKind";
            this.labelInsuranceKind.Size = new System.Drawing.Size(28, 13);
            this.labelInsuranceKind.TabIndex = 0;
            this.labelInsuranceKind.Text = "Kind";
            this.labelInsuranceKind.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelInsuranceKind.Visible = false;
            // 
            // comboInsuranceType
            // 
            this.comboInsuranceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboInsuranceType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboInsuranceType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboInsuranceType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pRODUCTBindingSource, "INSURANCE_TYPE", true));
            this.comboInsuranceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInsuranceType.FormattingEnabled = true;
            this.comboInsuranceType.Location = new System.Drawing.Point(351, 55);
            this.comboInsuranceType.Name = "comboInsuranceType";
            this.comboInsuranceType.ReadOnly = true;
            this.comboInsuranceType.Size = new System.Drawing.Size(95, 21);
            this.comboInsuranceType.TabIndex = 1;
            this.comboInsuranceType.Visible = false;
            this.comboInsuranceType.SelectedIndexChanged += new System.EventHandler(this.comboType_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel3);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 226);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(687, 103);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Purchase Information";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.24503F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.24503F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.50995F));
            this.tableLayoutPanel3.Controls.Add(this.textPurchaseAmount1, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelPurchaseAmount1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelPurchaseAmount2, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.textPurchaseAmount2, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelPurchaseDesc, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.textPurchaseDesc, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label7, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.checkPurchase, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(681, 84);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // textPurchaseAmount1
            // 
            this.textPurchaseAmount1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textPurchaseAmount1.Location = new System.Drawing.Point(92, 60);
            this.textPurchaseAmount1.MaxLength = 20;
            this.textPurchaseAmount1.Name = "textPurchaseAmount1";
            this.textPurchaseAmount1.ReadOnly = true;
            this.textPurchaseAmount1.Size = new System.Drawing.Size(216, 20);
            this.textPurchaseAmount1.TabIndex = 2;
            // 
            // labelPurchaseAmount1
            // 
            this.labelPurchaseAmount1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPurchaseAmount1.AutoSize = true;
            this.labelPurchaseAmount1.Location = new System.Drawing.Point(4, 63);
            this.labelPurchaseAmount1.Name = "labelPurchaseAmount1";
            this.labelPurchaseAmount1.Size = new System.Drawing.Size(82, 13);
            this.labelPurchaseAmount1.TabIndex = 0;
            this.labelPurchaseAmount1.Text = "Weekly Amount";
            this.labelPurchaseAmount1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelPurchaseAmount2
            // 
            this.labelPurchaseAmount2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPurchaseAmount2.AutoSize = true;
            this.labelPurchaseAmount2.Location = new System.Drawing.Point(328, 63);
            this.labelPurchaseAmount2.Name = "labelPurchaseAmount2";
            this.labelPurchaseAmount2.Size = new System.Drawing.Size(69, 13);
            this.labelPurchaseAmount2.TabIndex = 0;
            this.labelPurchaseAmount2.Text = "Daily Amount";
            this.labelPurchaseAmount2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textPurchaseAmount2
            // 
            this.textPurchaseAmount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textPurchaseAmount2.Location = new System.Drawing.Point(403, 60);
            this.textPurchaseAmount2.MaxLength = 20;
            this.textPurchaseAmount2.Name = "textPurchaseAmount2";
            this.textPurchaseAmount2.ReadOnly = true;
            this.textPurchaseAmount2.Size = new System.Drawing.Size(216, 20);
            this.textPurchaseAmount2.TabIndex = 3;
            // 
            // labelPurchaseDesc
            // 
            this.labelPurchaseDesc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPurchaseDesc.AutoSize = true;
            this.labelPurchaseDesc.Location = new System.Drawing.Point(26, 35);
            this.labelPurchaseDesc.Name = "labelPurchaseDesc";
            this.labelPurchaseDesc.Size = new System.Drawing.Size(60, 13);
            this.labelPurchaseDesc.TabIndex = 0;
            this.labelPurchaseDesc.Text = "Description";
            this.labelPurchaseDesc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textPurchaseDesc
            // 
            this.textPurchaseDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.textPurchaseDesc, 3);
            this.textPurchaseDesc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pRODUCTBindingSource, "ITEM_NAME", true));
            this.textPurchaseDesc.Location = new System.Drawing.Point(92, 32);
            this.textPurchaseDesc.MaxLength = 100;
            this.textPurchaseDesc.Name = "textPurchaseDesc";
            this.textPurchaseDesc.ReadOnly = true;
            this.textPurchaseDesc.Size = new System.Drawing.Size(527, 20);
            this.textPurchaseDesc.TabIndex = 1;
            this.textPurchaseDesc.TextChanged += new System.EventHandler(this.textPurchaseDesc_TextChanged);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.label7, 3);
            this.label7.Location = new System.Drawing.Point(314, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(348, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "*Note: The tax options set above will also apply to the purchase amount.";
            // 
            // checkPurchase
            // 
            this.checkPurchase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkPurchase.AutoSize = true;
            this.checkPurchase.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.pRODUCTBindingSource, "PURCHASE_ITEM_NO", true));
            this.checkPurchase.Enabled = false;
            this.checkPurchase.FalseValue = "0";
            this.checkPurchase.Location = new System.Drawing.Point(92, 5);
            this.checkPurchase.Name = "checkPurchase";
            this.checkPurchase.Size = new System.Drawing.Size(117, 17);
            this.checkPurchase.TabIndex = 0;
            this.checkPurchase.Text = "I purchase this item";
            this.checkPurchase.TrueValue = "1";
            this.checkPurchase.UseVisualStyleBackColor = true;
            this.checkPurchase.Value = "0";
            // 
            // AutoIncludePage
            // 
            this.AutoIncludePage.Controls.Add(this.AutoIncludeDataGridView);
            this.AutoIncludePage.Location = new System.Drawing.Point(4, 22);
            this.AutoIncludePage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AutoIncludePage.Name = "AutoIncludePage";
            this.AutoIncludePage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AutoIncludePage.Size = new System.Drawing.Size(449, 295);
            this.AutoIncludePage.TabIndex = 1;
            this.AutoIncludePage.Text = "Auto Include Fees";
            this.AutoIncludePage.UseVisualStyleBackColor = true;
            // 
            // AutoIncludeDataGridView
            // 
            this.AutoIncludeDataGridView.AllowUserToAddRows = false;
            this.AutoIncludeDataGridView.AllowUserToDeleteRows = false;
            this.AutoIncludeDataGridView.AllowUserToOrderColumns = true;
            this.AutoIncludeDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.AutoIncludeDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.AutoIncludeDataGridView.AutoGenerateColumns = false;
            this.AutoIncludeDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.AutoIncludeDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.AutoIncludeDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AutoIncludeDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nAMEDataGridViewTextBoxColumn,
            this.qtyMultiplierDataGridViewTextBoxColumn,
            this.qtyCalculationTypeDataGridViewTextBoxColumn,
            this.DuplicateResolution});
            this.AutoIncludeDataGridView.DataSource = this.productAutoIncludeBindingSource;
            this.AutoIncludeDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AutoIncludeDataGridView.Identifier = StarsDataGridViewIdentifiers.FeeProductAutoInclude;
            this.AutoIncludeDataGridView.Location = new System.Drawing.Point(2, 2);
            this.AutoIncludeDataGridView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AutoIncludeDataGridView.Name = "AutoIncludeDataGridView";
            this.AutoIncludeDataGridView.ReadOnly = true;
            this.AutoIncludeDataGridView.RowHeadersVisible = false;
            this.AutoIncludeDataGridView.RowTemplate.Height = 24;
            this.AutoIncludeDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AutoIncludeDataGridView.Size = new System.Drawing.Size(445, 291);
            this.AutoIncludeDataGridView.TabIndex = 2;
            this.AutoIncludeDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.AutoIncludeDataGridView_CellFormatting);
            this.AutoIncludeDataGridView.SelectionChanged += new System.EventHandler(this.AutoIncludeDataGridView_SelectionChanged);
            // 
            // nAMEDataGridViewTextBoxColumn
            // 
            this.nAMEDataGridViewTextBoxColumn.DataPropertyName = "NAME";
            this.nAMEDataGridViewTextBoxColumn.HeaderText = "Fee";
            this.nAMEDataGridViewTextBoxColumn.Name = "nAMEDataGridViewTextBoxColumn";
            this.nAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // qtyMultiplierDataGridViewTextBoxColumn
            // 
            this.qtyMultiplierDataGridViewTextBoxColumn.DataPropertyName = "QtyMultiplier";
            this.qtyMultiplierDataGridViewTextBoxColumn.FillWeight = 50F;
            this.qtyMultiplierDataGridViewTextBoxColumn.HeaderText = "Qty";
            this.qtyMultiplierDataGridViewTextBoxColumn.Name = "qtyMultiplierDataGridViewTextBoxColumn";
            this.qtyMultiplierDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // qtyCalculationTypeDataGridViewTextBoxColumn
            // 
            this.qtyCalculationTypeDataGridViewTextBoxColumn.DataPropertyName = "QtyCalculationType";
            this.qtyCalculationTypeDataGridViewTextBoxColumn.FillWeight = 50F;
            this.qtyCalculationTypeDataGridViewTextBoxColumn.HeaderText = "Calculation";
            this.qtyCalculationTypeDataGridViewTextBoxColumn.Name = "qtyCalculationTypeDataGridViewTextBoxColumn";
            this.qtyCalculationTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // DuplicateResolution
            // 
            this.DuplicateResolution.DataPropertyName = "DuplicateResolution";
            this.DuplicateResolution.HeaderText = "On Duplicate";
            this.DuplicateResolution.Name = "DuplicateResolution";
            this.DuplicateResolution.ReadOnly = true;
            // 
            // productAutoIncludeBindingSource
            // 
            this.productAutoIncludeBindingSource.DataMember = "ProductAutoInclude";
            this.productAutoIncludeBindingSource.DataSource = this.feeDetail;
            // 
            // FeeRulesPage
            // 
            this.FeeRulesPage.Controls.Add(this.manageFeeRulesElementHost);
            this.FeeRulesPage.Location = new System.Drawing.Point(4, 22);
            this.FeeRulesPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.FeeRulesPage.Name = "FeeRulesPage";
            this.FeeRulesPage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.FeeRulesPage.Size = new System.Drawing.Size(449, 295);
            this.FeeRulesPage.TabIndex = 2;
            this.FeeRulesPage.Text = "Fee Rules";
            this.FeeRulesPage.UseVisualStyleBackColor = true;
            // 
            // manageFeeRulesElementHost
            // 
            this.manageFeeRulesElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manageFeeRulesElementHost.Location = new System.Drawing.Point(2, 2);
            this.manageFeeRulesElementHost.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.manageFeeRulesElementHost.Name = "manageFeeRulesElementHost";
            this.manageFeeRulesElementHost.Size = new System.Drawing.Size(445, 291);
            this.manageFeeRulesElementHost.TabIndex = 1;
            this.manageFeeRulesElementHost.Text = "elementHost1";
            this.manageFeeRulesElementHost.Child = null;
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
            this.tableLayoutPanel6.ColumnCount = 7;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.41085F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.8876F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.8876F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.18605F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.62791F));
            this.tableLayoutPanel6.Controls.Add(this.textBox18, 1, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // textBox18
            // 
            this.textBox18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel6.SetColumnSpan(this.textBox18, 3);
            this.textBox18.Location = new System.Drawing.Point(65, 40);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(15, 20);
            this.textBox18.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(311, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(38, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "Phone";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // pRODUCTTableAdapter
            // 
            this.pRODUCTTableAdapter.ClearBeforeFill = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.33029F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.16286F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.34399F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.16286F));
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(54, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Code";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(51, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 1);
            this.label13.TabIndex = 0;
            this.label13.Text = "Name";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // pRODUCT_TAX_RATETableAdapter
            // 
            this.pRODUCT_TAX_RATETableAdapter.ClearBeforeFill = true;
            // 
            // FeeDetailsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(832, 486);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(644, 99);
            this.Name = "FeeDetailsWindow";
            this.Text = "Fee Details";
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.DetailsPage.ResumeLayout(false);
            this.DetailsMainTableLayout.ResumeLayout(false);
            this.DetailBillingGroup.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pRODUCTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.feeDetail)).EndInit();
            this.DetailsTableLayout.ResumeLayout(false);
            this.DetailsTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.AutoIncludePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AutoIncludeDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productAutoIncludeBindingSource)).EndInit();
            this.FeeRulesPage.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage DetailsPage;
        private System.Windows.Forms.TableLayoutPanel DetailsMainTableLayout;
        private System.Windows.Forms.TableLayoutPanel DetailsTableLayout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox DetailBillingGroup;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textCode;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private SelnoVel.Stars.DataSets.FeeDetail feeDetail;
        private UIThreadSafeBindingSource pRODUCTBindingSource;
        private SelnoVel.Stars.DataSets.FeeDetailTableAdapters.PRODUCTTableAdapter pRODUCTTableAdapter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelSalesAmount1;
        private System.Windows.Forms.TextBox textSalesAmount1;
        private System.Windows.Forms.TextBox textSalesDesc;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private ReadOnlyComboBox comboType;
        private System.Windows.Forms.Label label11;
        private ReadOnlyComboBox comboStatus;
        private ReadOnlyComboBox comboCategory;
        private ReadOnlyComboBox comboFaculty;
        private System.Windows.Forms.Label labelLocation;
        private ReadOnlyComboBox comboTaxOption;
        private System.Windows.Forms.TextBox textLocation;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelPurchaseDesc;
        private System.Windows.Forms.Label labelPurchaseAmount1;
        private System.Windows.Forms.TextBox textPurchaseDesc;
        private System.Windows.Forms.TextBox textPurchaseAmount1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labelSalesAmount2;
        private System.Windows.Forms.TextBox textSalesAmount2;
        private System.Windows.Forms.Label labelPurchaseAmount2;
        private System.Windows.Forms.TextBox textPurchaseAmount2;
        private ValuedCheckBox checkPurchase;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private SelnoVel.Stars.DataSets.FeeDetailTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private CheckedComboBox comboTaxCode;
        private SelnoVel.Stars.DataSets.FeeDetailTableAdapters.PRODUCT_TAX_RATETableAdapter pRODUCT_TAX_RATETableAdapter;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkPublishToWeb;
        private System.Windows.Forms.Label labelInsuranceKind;
        private ReadOnlyComboBox comboInsuranceType;
        private System.Windows.Forms.TabPage AutoIncludePage;
        private StarsDataGridView AutoIncludeDataGridView;
        private UIThreadSafeBindingSource productAutoIncludeBindingSource;
        private System.Windows.Forms.TabPage FeeRulesPage;
        private System.Windows.Forms.Integration.ElementHost manageFeeRulesElementHost;
        private System.Windows.Forms.DataGridViewTextBoxColumn nAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtyMultiplierDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtyCalculationTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DuplicateResolution;
    }
}
