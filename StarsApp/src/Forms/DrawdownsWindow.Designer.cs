using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    partial class DrawdownsWindow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.StartPagePanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataPreviousDrawdowns = new StarsDataGridView();
            this.dRAWDOWNDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lOCATIONNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRTNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uSERINITDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wHODATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pLISTPREVIOUSDRAWDOWNSBindingSource = new UIThreadSafeBindingSource(this.components);
            this.drawdowns = new SelnoVel.Stars.DataSets.Drawdowns();
            this.labelLocation = new System.Windows.Forms.Label();
            this.labelFaculty = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.buttonBegin = new System.Windows.Forms.Button();
            this.labelBeginTitle = new System.Windows.Forms.Label();
            this.ConfirmFeesLayoutPanelL = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.CalculatedDetailPagePanel = new System.Windows.Forms.Panel();
            this.splitContainerCalculated = new System.Windows.Forms.SplitContainer();
            this.ConfirmFeesLayoutPanelR = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.CalculatedDetailDataGrid = new StarsDataGridView();
            this.pLISTNEWDRAWDOWNABLESBindingSource = new UIThreadSafeBindingSource(this.components);
            this.panel8 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.SavingPagePanel = new System.Windows.Forms.Panel();
            this.progressSaving = new System.Windows.Forms.ProgressBar();
            this.labelSavingBePatient = new System.Windows.Forms.Label();
            this.labelSavingPleaseWait = new System.Windows.Forms.Label();
            this.CalculatingPagePanel = new System.Windows.Forms.Panel();
            this.progressCalculating = new System.Windows.Forms.ProgressBar();
            this.labelCalculatingBePatient = new System.Windows.Forms.Label();
            this.labelCalculatingPleaseWait = new System.Windows.Forms.Label();
            this.p_LIST_NEW_DRAWDOWNABLESTableAdapter = new SelnoVel.Stars.DataSets.DrawdownsTableAdapters.P_LIST_NEW_DRAWDOWNABLESTableAdapter();
            this.p_LIST_PREVIOUS_DRAWDOWNSTableAdapter = new SelnoVel.Stars.DataSets.DrawdownsTableAdapters.P_LIST_PREVIOUS_DRAWDOWNSTableAdapter();
            this.sTUDNOTEXTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOUNTRYNAMEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.eNROLNODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eNDDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOURSENAMEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.iNVOICENODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fEENAMEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.fEEDEFNODataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.iNVAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cXLAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aDJINVAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOMMCREDITEDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cREDAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dEBAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aDJCREDAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRAWEDAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRAWABLEAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tOTALDRAWABLEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dRAWAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartPagePanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataPreviousDrawdowns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTPREVIOUSDRAWDOWNSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawdowns)).BeginInit();
            this.ConfirmFeesLayoutPanelL.SuspendLayout();
            this.CalculatedDetailPagePanel.SuspendLayout();
            this.splitContainerCalculated.Panel1.SuspendLayout();
            this.splitContainerCalculated.Panel2.SuspendLayout();
            this.splitContainerCalculated.SuspendLayout();
            this.ConfirmFeesLayoutPanelR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalculatedDetailDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTNEWDRAWDOWNABLESBindingSource)).BeginInit();
            this.panel8.SuspendLayout();
            this.SavingPagePanel.SuspendLayout();
            this.CalculatingPagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartPagePanel
            // 
            this.StartPagePanel.Controls.Add(this.groupBox1);
            this.StartPagePanel.Controls.Add(this.labelLocation);
            this.StartPagePanel.Controls.Add(this.labelFaculty);
            this.StartPagePanel.Controls.Add(this.comboLocation);
            this.StartPagePanel.Controls.Add(this.comboFaculty);
            this.StartPagePanel.Controls.Add(this.buttonBegin);
            this.StartPagePanel.Controls.Add(this.labelBeginTitle);
            this.StartPagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StartPagePanel.Location = new System.Drawing.Point(0, 0);
            this.StartPagePanel.Margin = new System.Windows.Forms.Padding(4);
            this.StartPagePanel.Name = "StartPagePanel";
            this.StartPagePanel.Size = new System.Drawing.Size(933, 603);
            this.StartPagePanel.TabIndex = 2;
            this.StartPagePanel.Resize += new System.EventHandler(this.StartPagePanel_Resize);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dataPreviousDrawdowns);
            this.groupBox1.Location = new System.Drawing.Point(18, 231);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(902, 360);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Previously Made Drawdowns";
            // 
            // dataPreviousDrawdowns
            // 
            this.dataPreviousDrawdowns.AllowUserToAddRows = false;
            this.dataPreviousDrawdowns.AllowUserToDeleteRows = false;
            this.dataPreviousDrawdowns.AllowUserToOrderColumns = true;
            this.dataPreviousDrawdowns.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.dataPreviousDrawdowns.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataPreviousDrawdowns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataPreviousDrawdowns.AutoGenerateColumns = false;
            this.dataPreviousDrawdowns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataPreviousDrawdowns.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataPreviousDrawdowns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataPreviousDrawdowns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dRAWDOWNDATEDataGridViewTextBoxColumn,
            this.lOCATIONNAMEDataGridViewTextBoxColumn,
            this.cRTNAMEDataGridViewTextBoxColumn,
            this.aMOUNTDataGridViewTextBoxColumn,
            this.uSERINITDataGridViewTextBoxColumn,
            this.wHODATEDataGridViewTextBoxColumn});
            this.dataPreviousDrawdowns.DataSource = this.pLISTPREVIOUSDRAWDOWNSBindingSource;
            this.dataPreviousDrawdowns.Identifier = StarsDataGridViewIdentifiers.DrawdownsPrevious;
            this.dataPreviousDrawdowns.Location = new System.Drawing.Point(8, 22);
            this.dataPreviousDrawdowns.Margin = new System.Windows.Forms.Padding(4);
            this.dataPreviousDrawdowns.MultiSelect = false;
            this.dataPreviousDrawdowns.Name = "dataPreviousDrawdowns";
            this.dataPreviousDrawdowns.ReadOnly = true;
            this.dataPreviousDrawdowns.RowHeadersVisible = false;
            this.dataPreviousDrawdowns.RowTemplate.Height = 18;
            this.dataPreviousDrawdowns.RowTemplate.ReadOnly = true;
            this.dataPreviousDrawdowns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataPreviousDrawdowns.ShowCellToolTips = false;
            this.dataPreviousDrawdowns.Size = new System.Drawing.Size(887, 331);
            this.dataPreviousDrawdowns.TabIndex = 9;
            this.dataPreviousDrawdowns.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataPreviousDrawdowns_CellDoubleClick);
            // 
            // dRAWDOWNDATEDataGridViewTextBoxColumn
            // 
            this.dRAWDOWNDATEDataGridViewTextBoxColumn.DataPropertyName = "DRAWDOWN_DATE";
            dataGridViewCellStyle2.Format = "d";
            this.dRAWDOWNDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.dRAWDOWNDATEDataGridViewTextBoxColumn.FillWeight = 75F;
            this.dRAWDOWNDATEDataGridViewTextBoxColumn.HeaderText = "Drawdown Date";
            this.dRAWDOWNDATEDataGridViewTextBoxColumn.Name = "dRAWDOWNDATEDataGridViewTextBoxColumn";
            this.dRAWDOWNDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lOCATIONNAMEDataGridViewTextBoxColumn
            // 
            this.lOCATIONNAMEDataGridViewTextBoxColumn.DataPropertyName = "LOCATION_NAME";
            this.lOCATIONNAMEDataGridViewTextBoxColumn.HeaderText = "Location";
            this.lOCATIONNAMEDataGridViewTextBoxColumn.Name = "lOCATIONNAMEDataGridViewTextBoxColumn";
            this.lOCATIONNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cRTNAMEDataGridViewTextBoxColumn
            // 
            this.cRTNAMEDataGridViewTextBoxColumn.DataPropertyName = "CRT_NAME";
            this.cRTNAMEDataGridViewTextBoxColumn.HeaderText = "Faculty";
            this.cRTNAMEDataGridViewTextBoxColumn.Name = "cRTNAMEDataGridViewTextBoxColumn";
            this.cRTNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aMOUNTDataGridViewTextBoxColumn
            // 
            this.aMOUNTDataGridViewTextBoxColumn.DataPropertyName = "AMOUNT";
            dataGridViewCellStyle3.Format = "c";
            this.aMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.aMOUNTDataGridViewTextBoxColumn.HeaderText = "Amount";
            this.aMOUNTDataGridViewTextBoxColumn.Name = "aMOUNTDataGridViewTextBoxColumn";
            this.aMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // uSERINITDataGridViewTextBoxColumn
            // 
            this.uSERINITDataGridViewTextBoxColumn.DataPropertyName = "USER_INIT";
            this.uSERINITDataGridViewTextBoxColumn.FillWeight = 50F;
            this.uSERINITDataGridViewTextBoxColumn.HeaderText = "User";
            this.uSERINITDataGridViewTextBoxColumn.Name = "uSERINITDataGridViewTextBoxColumn";
            this.uSERINITDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // wHODATEDataGridViewTextBoxColumn
            // 
            this.wHODATEDataGridViewTextBoxColumn.DataPropertyName = "WHO_DATE";
            dataGridViewCellStyle4.Format = "g";
            dataGridViewCellStyle4.NullValue = null;
            this.wHODATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.wHODATEDataGridViewTextBoxColumn.FillWeight = 75F;
            this.wHODATEDataGridViewTextBoxColumn.HeaderText = "When";
            this.wHODATEDataGridViewTextBoxColumn.Name = "wHODATEDataGridViewTextBoxColumn";
            this.wHODATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pLISTPREVIOUSDRAWDOWNSBindingSource
            // 
            this.pLISTPREVIOUSDRAWDOWNSBindingSource.DataMember = "P_LIST_PREVIOUS_DRAWDOWNS";
            this.pLISTPREVIOUSDRAWDOWNSBindingSource.DataSource = this.drawdowns;
            // 
            // drawdowns
            // 
            this.drawdowns.DataSetName = "Drawdowns";
            this.drawdowns.EnforceConstraints = false;
            this.drawdowns.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(232, 96);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(62, 17);
            this.labelLocation.TabIndex = 7;
            this.labelLocation.Text = "Location";
            // 
            // labelFaculty
            // 
            this.labelFaculty.AutoSize = true;
            this.labelFaculty.Location = new System.Drawing.Point(241, 129);
            this.labelFaculty.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFaculty.Name = "labelFaculty";
            this.labelFaculty.Size = new System.Drawing.Size(53, 17);
            this.labelFaculty.TabIndex = 8;
            this.labelFaculty.Text = "Faculty";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(300, 92);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(400, 24);
            this.comboLocation.TabIndex = 5;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // comboFaculty
            // 
            this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(300, 125);
            this.comboFaculty.Margin = new System.Windows.Forms.Padding(4);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(400, 24);
            this.comboFaculty.TabIndex = 6;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // buttonBegin
            // 
            this.buttonBegin.Location = new System.Drawing.Point(409, 173);
            this.buttonBegin.Margin = new System.Windows.Forms.Padding(4);
            this.buttonBegin.Name = "buttonBegin";
            this.buttonBegin.Size = new System.Drawing.Size(115, 38);
            this.buttonBegin.TabIndex = 3;
            this.buttonBegin.Text = "Begin";
            this.buttonBegin.UseVisualStyleBackColor = true;
            this.buttonBegin.Click += new System.EventHandler(this.buttonBegin_Click);
            // 
            // labelBeginTitle
            // 
            this.labelBeginTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBeginTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBeginTitle.Location = new System.Drawing.Point(13, 19);
            this.labelBeginTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBeginTitle.Name = "labelBeginTitle";
            this.labelBeginTitle.Size = new System.Drawing.Size(907, 29);
            this.labelBeginTitle.TabIndex = 0;
            this.labelBeginTitle.Text = "Please select the faculty and location to draw down from.";
            this.labelBeginTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ConfirmFeesLayoutPanelL
            // 
            this.ConfirmFeesLayoutPanelL.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ConfirmFeesLayoutPanelL.AutoSize = true;
            this.ConfirmFeesLayoutPanelL.ColumnCount = 2;
            this.ConfirmFeesLayoutPanelL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ConfirmFeesLayoutPanelL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ConfirmFeesLayoutPanelL.Controls.Add(this.label10, 0, 0);
            this.ConfirmFeesLayoutPanelL.Controls.Add(this.label11, 1, 0);
            this.ConfirmFeesLayoutPanelL.Location = new System.Drawing.Point(158, 51);
            this.ConfirmFeesLayoutPanelL.Margin = new System.Windows.Forms.Padding(4);
            this.ConfirmFeesLayoutPanelL.Name = "ConfirmFeesLayoutPanelL";
            this.ConfirmFeesLayoutPanelL.RowCount = 1;
            this.ConfirmFeesLayoutPanelL.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ConfirmFeesLayoutPanelL.Size = new System.Drawing.Size(229, 43);
            this.ConfirmFeesLayoutPanelL.TabIndex = 3;
            this.ConfirmFeesLayoutPanelL.Resize += new System.EventHandler(this.ConfirmFeesLayoutPanelL_Resize);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(4, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.label10.Size = new System.Drawing.Size(74, 37);
            this.label10.TabIndex = 0;
            this.label10.Text = "Tuition";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(86, 0);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.label11.Size = new System.Drawing.Size(90, 37);
            this.label11.TabIndex = 0;
            this.label11.Text = "$100.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(4, 10);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(389, 23);
            this.label8.TabIndex = 0;
            this.label8.Text = "The following amounts can be drawn down:";
            // 
            // CalculatedDetailPagePanel
            // 
            this.CalculatedDetailPagePanel.Controls.Add(this.splitContainerCalculated);
            this.CalculatedDetailPagePanel.Controls.Add(this.panel8);
            this.CalculatedDetailPagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CalculatedDetailPagePanel.Location = new System.Drawing.Point(0, 0);
            this.CalculatedDetailPagePanel.Margin = new System.Windows.Forms.Padding(4);
            this.CalculatedDetailPagePanel.Name = "CalculatedDetailPagePanel";
            this.CalculatedDetailPagePanel.Size = new System.Drawing.Size(933, 603);
            this.CalculatedDetailPagePanel.TabIndex = 9;
            this.CalculatedDetailPagePanel.Visible = false;
            this.CalculatedDetailPagePanel.Resize += new System.EventHandler(this.CalculatedDetailPagePanel_Resize);
            // 
            // splitContainerCalculated
            // 
            this.splitContainerCalculated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCalculated.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerCalculated.IsSplitterFixed = true;
            this.splitContainerCalculated.Location = new System.Drawing.Point(0, 0);
            this.splitContainerCalculated.Name = "splitContainerCalculated";
            this.splitContainerCalculated.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerCalculated.Panel1
            // 
            this.splitContainerCalculated.Panel1.Controls.Add(this.label8);
            this.splitContainerCalculated.Panel1.Controls.Add(this.ConfirmFeesLayoutPanelR);
            this.splitContainerCalculated.Panel1.Controls.Add(this.ConfirmFeesLayoutPanelL);
            // 
            // splitContainerCalculated.Panel2
            // 
            this.splitContainerCalculated.Panel2.Controls.Add(this.CalculatedDetailDataGrid);
            this.splitContainerCalculated.Size = new System.Drawing.Size(933, 555);
            this.splitContainerCalculated.SplitterDistance = 100;
            this.splitContainerCalculated.TabIndex = 4;
            // 
            // ConfirmFeesLayoutPanelR
            // 
            this.ConfirmFeesLayoutPanelR.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ConfirmFeesLayoutPanelR.AutoSize = true;
            this.ConfirmFeesLayoutPanelR.ColumnCount = 2;
            this.ConfirmFeesLayoutPanelR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ConfirmFeesLayoutPanelR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ConfirmFeesLayoutPanelR.Controls.Add(this.label4, 0, 0);
            this.ConfirmFeesLayoutPanelR.Controls.Add(this.label9, 1, 0);
            this.ConfirmFeesLayoutPanelR.Location = new System.Drawing.Point(545, 51);
            this.ConfirmFeesLayoutPanelR.Margin = new System.Windows.Forms.Padding(4);
            this.ConfirmFeesLayoutPanelR.Name = "ConfirmFeesLayoutPanelR";
            this.ConfirmFeesLayoutPanelR.RowCount = 1;
            this.ConfirmFeesLayoutPanelR.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ConfirmFeesLayoutPanelR.Size = new System.Drawing.Size(229, 43);
            this.ConfirmFeesLayoutPanelR.TabIndex = 3;
            this.ConfirmFeesLayoutPanelR.Resize += new System.EventHandler(this.ConfirmFeesLayoutPanelR_Resize);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.label4.Size = new System.Drawing.Size(74, 37);
            this.label4.TabIndex = 0;
            this.label4.Text = "Tuition";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(86, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.label9.Size = new System.Drawing.Size(90, 37);
            this.label9.TabIndex = 0;
            this.label9.Text = "$100.00";
            // 
            // CalculatedDetailDataGrid
            // 
            this.CalculatedDetailDataGrid.AllowUserToAddRows = false;
            this.CalculatedDetailDataGrid.AllowUserToDeleteRows = false;
            this.CalculatedDetailDataGrid.AllowUserToOrderColumns = true;
            this.CalculatedDetailDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
            this.CalculatedDetailDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.CalculatedDetailDataGrid.AutoGenerateColumns = false;
            this.CalculatedDetailDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CalculatedDetailDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.CalculatedDetailDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CalculatedDetailDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sTUDNOTEXTDataGridViewTextBoxColumn,
            this.lNAMEDataGridViewTextBoxColumn,
            this.fNAMEDataGridViewTextBoxColumn,
            this.mNAMEDataGridViewTextBoxColumn,
            this.cOUNTRYNAMEDataGridViewTextBoxColumn,
            this.eNROLNODataGridViewTextBoxColumn,
            this.sTDATEDataGridViewTextBoxColumn,
            this.eNDDATEDataGridViewTextBoxColumn,
            this.cOURSENAMEDataGridViewTextBoxColumn,
            this.iNVOICENODataGridViewTextBoxColumn,
            this.fEENAMEDataGridViewTextBoxColumn,
            this.fEEDEFNODataGridViewTextBoxColumn,
            this.iNVAMOUNTDataGridViewTextBoxColumn,
            this.cXLAMOUNTDataGridViewTextBoxColumn,
            this.aDJINVAMOUNTDataGridViewTextBoxColumn,
            this.cOMMCREDITEDDataGridViewTextBoxColumn,
            this.cREDAMOUNTDataGridViewTextBoxColumn,
            this.dEBAMOUNTDataGridViewTextBoxColumn,
            this.aDJCREDAMOUNTDataGridViewTextBoxColumn,
            this.dRAWEDAMOUNTDataGridViewTextBoxColumn,
            this.dRAWABLEAMOUNTDataGridViewTextBoxColumn,
            this.tOTALDRAWABLEDataGridViewTextBoxColumn,
            this.dRAWAMOUNTDataGridViewTextBoxColumn});
            this.CalculatedDetailDataGrid.DataSource = this.pLISTNEWDRAWDOWNABLESBindingSource;
            this.CalculatedDetailDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CalculatedDetailDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.CalculatedDetailDataGrid.Identifier = StarsDataGridViewIdentifiers.DrawdownsCalculatedDetail;
            this.CalculatedDetailDataGrid.Location = new System.Drawing.Point(0, 0);
            this.CalculatedDetailDataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.CalculatedDetailDataGrid.Name = "CalculatedDetailDataGrid";
            this.CalculatedDetailDataGrid.ReadOnly = true;
            this.CalculatedDetailDataGrid.RowHeadersVisible = false;
            this.CalculatedDetailDataGrid.RowTemplate.Height = 20;
            this.CalculatedDetailDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CalculatedDetailDataGrid.Size = new System.Drawing.Size(933, 451);
            this.CalculatedDetailDataGrid.TabIndex = 0;
            this.CalculatedDetailDataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CalculatedDetailDataGrid_CellFormatting);
            // 
            // pLISTNEWDRAWDOWNABLESBindingSource
            // 
            this.pLISTNEWDRAWDOWNABLESBindingSource.DataMember = "P_LIST_NEW_DRAWDOWNABLES";
            this.pLISTNEWDRAWDOWNABLESBindingSource.DataSource = this.drawdowns;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.buttonCancel);
            this.panel8.Controls.Add(this.buttonSave);
            this.panel8.Controls.Add(this.buttonPrint);
            this.panel8.Controls.Add(this.buttonExport);
            this.panel8.Controls.Add(this.buttonBack);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 555);
            this.panel8.Margin = new System.Windows.Forms.Padding(4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(933, 48);
            this.panel8.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(820, 8);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(712, 8);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 28);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrint.Image = global::SelnoVel.Stars.Properties.Resources.QUICKPRINT_16;
            this.buttonPrint.Location = new System.Drawing.Point(121, 8);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(100, 28);
            this.buttonPrint.TabIndex = 1;
            this.buttonPrint.Text = "Print";
            this.buttonPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonExport.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.buttonExport.Location = new System.Drawing.Point(13, 8);
            this.buttonExport.Margin = new System.Windows.Forms.Padding(4);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(100, 28);
            this.buttonExport.TabIndex = 1;
            this.buttonExport.Text = "Export";
            this.buttonExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBack.Location = new System.Drawing.Point(604, 8);
            this.buttonBack.Margin = new System.Windows.Forms.Padding(4);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(100, 28);
            this.buttonBack.TabIndex = 1;
            this.buttonBack.Text = "Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // SavingPagePanel
            // 
            this.SavingPagePanel.Controls.Add(this.progressSaving);
            this.SavingPagePanel.Controls.Add(this.labelSavingBePatient);
            this.SavingPagePanel.Controls.Add(this.labelSavingPleaseWait);
            this.SavingPagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SavingPagePanel.Location = new System.Drawing.Point(0, 0);
            this.SavingPagePanel.Margin = new System.Windows.Forms.Padding(4);
            this.SavingPagePanel.Name = "SavingPagePanel";
            this.SavingPagePanel.Size = new System.Drawing.Size(933, 603);
            this.SavingPagePanel.TabIndex = 4;
            this.SavingPagePanel.Visible = false;
            this.SavingPagePanel.Resize += new System.EventHandler(this.SavingPagePanel_Resize);
            // 
            // progressSaving
            // 
            this.progressSaving.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressSaving.Location = new System.Drawing.Point(165, 263);
            this.progressSaving.Margin = new System.Windows.Forms.Padding(4);
            this.progressSaving.Name = "progressSaving";
            this.progressSaving.Size = new System.Drawing.Size(604, 21);
            this.progressSaving.TabIndex = 1;
            this.progressSaving.Resize += new System.EventHandler(this.progressSaving_Resize);
            // 
            // labelSavingBePatient
            // 
            this.labelSavingBePatient.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSavingBePatient.AutoSize = true;
            this.labelSavingBePatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSavingBePatient.Location = new System.Drawing.Point(317, 330);
            this.labelSavingBePatient.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSavingBePatient.Name = "labelSavingBePatient";
            this.labelSavingBePatient.Size = new System.Drawing.Size(280, 50);
            this.labelSavingBePatient.TabIndex = 0;
            this.labelSavingBePatient.Text = "This may take several minutes.\r\nPlease be patient.";
            this.labelSavingBePatient.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelSavingBePatient.Resize += new System.EventHandler(this.labelSavingBePatient_Resize);
            // 
            // labelSavingPleaseWait
            // 
            this.labelSavingPleaseWait.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSavingPleaseWait.AutoSize = true;
            this.labelSavingPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSavingPleaseWait.Location = new System.Drawing.Point(388, 199);
            this.labelSavingPleaseWait.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSavingPleaseWait.Name = "labelSavingPleaseWait";
            this.labelSavingPleaseWait.Size = new System.Drawing.Size(155, 29);
            this.labelSavingPleaseWait.TabIndex = 0;
            this.labelSavingPleaseWait.Text = "Please wait...";
            this.labelSavingPleaseWait.Resize += new System.EventHandler(this.labelSavingPleaseWait_Resize);
            // 
            // CalculatingPagePanel
            // 
            this.CalculatingPagePanel.Controls.Add(this.progressCalculating);
            this.CalculatingPagePanel.Controls.Add(this.labelCalculatingBePatient);
            this.CalculatingPagePanel.Controls.Add(this.labelCalculatingPleaseWait);
            this.CalculatingPagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CalculatingPagePanel.Location = new System.Drawing.Point(0, 0);
            this.CalculatingPagePanel.Margin = new System.Windows.Forms.Padding(4);
            this.CalculatingPagePanel.Name = "CalculatingPagePanel";
            this.CalculatingPagePanel.Size = new System.Drawing.Size(933, 603);
            this.CalculatingPagePanel.TabIndex = 3;
            this.CalculatingPagePanel.Visible = false;
            this.CalculatingPagePanel.Resize += new System.EventHandler(this.CalculatingPagePanel_Resize);
            // 
            // progressCalculating
            // 
            this.progressCalculating.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressCalculating.Location = new System.Drawing.Point(165, 263);
            this.progressCalculating.Margin = new System.Windows.Forms.Padding(4);
            this.progressCalculating.MarqueeAnimationSpeed = 10;
            this.progressCalculating.Name = "progressCalculating";
            this.progressCalculating.Size = new System.Drawing.Size(604, 21);
            this.progressCalculating.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressCalculating.TabIndex = 1;
            this.progressCalculating.Resize += new System.EventHandler(this.progressCalculating_Resize);
            // 
            // labelCalculatingBePatient
            // 
            this.labelCalculatingBePatient.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCalculatingBePatient.AutoSize = true;
            this.labelCalculatingBePatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCalculatingBePatient.Location = new System.Drawing.Point(317, 330);
            this.labelCalculatingBePatient.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCalculatingBePatient.Name = "labelCalculatingBePatient";
            this.labelCalculatingBePatient.Size = new System.Drawing.Size(280, 50);
            this.labelCalculatingBePatient.TabIndex = 0;
            this.labelCalculatingBePatient.Text = "This may take several minutes.\r\nPlease be patient.";
            this.labelCalculatingBePatient.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCalculatingBePatient.Resize += new System.EventHandler(this.labelCalculatingBePatient_Resize);
            // 
            // labelCalculatingPleaseWait
            // 
            this.labelCalculatingPleaseWait.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCalculatingPleaseWait.AutoSize = true;
            this.labelCalculatingPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCalculatingPleaseWait.Location = new System.Drawing.Point(113, 199);
            this.labelCalculatingPleaseWait.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCalculatingPleaseWait.Name = "labelCalculatingPleaseWait";
            this.labelCalculatingPleaseWait.Size = new System.Drawing.Size(707, 29);
            this.labelCalculatingPleaseWait.TabIndex = 0;
            this.labelCalculatingPleaseWait.Text = "Please wait while we determine the amount you can draw down...";
            this.labelCalculatingPleaseWait.Resize += new System.EventHandler(this.labelCalculatingPleaseWait_Resize);
            // 
            // p_LIST_NEW_DRAWDOWNABLESTableAdapter
            // 
            this.p_LIST_NEW_DRAWDOWNABLESTableAdapter.ClearBeforeFill = true;
            // 
            // p_LIST_PREVIOUS_DRAWDOWNSTableAdapter
            // 
            this.p_LIST_PREVIOUS_DRAWDOWNSTableAdapter.ClearBeforeFill = true;
            // 
            // sTUDNOTEXTDataGridViewTextBoxColumn
            // 
            this.sTUDNOTEXTDataGridViewTextBoxColumn.DataPropertyName = "STUD_NO_TEXT";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.HeaderText = "Student No";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.Name = "sTUDNOTEXTDataGridViewTextBoxColumn";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lNAMEDataGridViewTextBoxColumn
            // 
            this.lNAMEDataGridViewTextBoxColumn.DataPropertyName = "LNAME";
            this.lNAMEDataGridViewTextBoxColumn.HeaderText = "Last Name";
            this.lNAMEDataGridViewTextBoxColumn.Name = "lNAMEDataGridViewTextBoxColumn";
            this.lNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fNAMEDataGridViewTextBoxColumn
            // 
            this.fNAMEDataGridViewTextBoxColumn.DataPropertyName = "FNAME";
            this.fNAMEDataGridViewTextBoxColumn.HeaderText = "First Name";
            this.fNAMEDataGridViewTextBoxColumn.Name = "fNAMEDataGridViewTextBoxColumn";
            this.fNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mNAMEDataGridViewTextBoxColumn
            // 
            this.mNAMEDataGridViewTextBoxColumn.DataPropertyName = "MNAME";
            this.mNAMEDataGridViewTextBoxColumn.HeaderText = "Middle Name";
            this.mNAMEDataGridViewTextBoxColumn.Name = "mNAMEDataGridViewTextBoxColumn";
            this.mNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.mNAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // cOUNTRYNAMEDataGridViewTextBoxColumn
            // 
            this.cOUNTRYNAMEDataGridViewTextBoxColumn.DataPropertyName = "COUNTRY_NAME";
            this.cOUNTRYNAMEDataGridViewTextBoxColumn.HeaderText = "Country";
            this.cOUNTRYNAMEDataGridViewTextBoxColumn.Name = "cOUNTRYNAMEDataGridViewTextBoxColumn";
            this.cOUNTRYNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cOUNTRYNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cOUNTRYNAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // eNROLNODataGridViewTextBoxColumn
            // 
            this.eNROLNODataGridViewTextBoxColumn.DataPropertyName = "ENROL_NO";
            this.eNROLNODataGridViewTextBoxColumn.HeaderText = "Enrol No";
            this.eNROLNODataGridViewTextBoxColumn.Name = "eNROLNODataGridViewTextBoxColumn";
            this.eNROLNODataGridViewTextBoxColumn.ReadOnly = true;
            this.eNROLNODataGridViewTextBoxColumn.Visible = false;
            // 
            // sTDATEDataGridViewTextBoxColumn
            // 
            this.sTDATEDataGridViewTextBoxColumn.DataPropertyName = "ST_DATE";
            dataGridViewCellStyle6.Format = "d";
            this.sTDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.sTDATEDataGridViewTextBoxColumn.HeaderText = "Start";
            this.sTDATEDataGridViewTextBoxColumn.Name = "sTDATEDataGridViewTextBoxColumn";
            this.sTDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // eNDDATEDataGridViewTextBoxColumn
            // 
            this.eNDDATEDataGridViewTextBoxColumn.DataPropertyName = "END_DATE";
            dataGridViewCellStyle7.Format = "d";
            this.eNDDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.eNDDATEDataGridViewTextBoxColumn.HeaderText = "End";
            this.eNDDATEDataGridViewTextBoxColumn.Name = "eNDDATEDataGridViewTextBoxColumn";
            this.eNDDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cOURSENAMEDataGridViewTextBoxColumn
            // 
            this.cOURSENAMEDataGridViewTextBoxColumn.DataPropertyName = "COURSE_NAME";
            this.cOURSENAMEDataGridViewTextBoxColumn.HeaderText = "Course";
            this.cOURSENAMEDataGridViewTextBoxColumn.Name = "cOURSENAMEDataGridViewTextBoxColumn";
            this.cOURSENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.cOURSENAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cOURSENAMEDataGridViewTextBoxColumn.Visible = false;
            // 
            // iNVOICENODataGridViewTextBoxColumn
            // 
            this.iNVOICENODataGridViewTextBoxColumn.DataPropertyName = "INVOICE_NO";
            this.iNVOICENODataGridViewTextBoxColumn.HeaderText = "Invoice No";
            this.iNVOICENODataGridViewTextBoxColumn.Name = "iNVOICENODataGridViewTextBoxColumn";
            this.iNVOICENODataGridViewTextBoxColumn.ReadOnly = true;
            this.iNVOICENODataGridViewTextBoxColumn.Visible = false;
            // 
            // fEENAMEDataGridViewTextBoxColumn
            // 
            this.fEENAMEDataGridViewTextBoxColumn.DataPropertyName = "FEE_NAME";
            this.fEENAMEDataGridViewTextBoxColumn.HeaderText = "Fee";
            this.fEENAMEDataGridViewTextBoxColumn.Name = "fEENAMEDataGridViewTextBoxColumn";
            this.fEENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.fEENAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // fEEDEFNODataGridViewTextBoxColumn
            // 
            this.fEEDEFNODataGridViewTextBoxColumn.DataPropertyName = "FEE_DEF_NO";
            this.fEEDEFNODataGridViewTextBoxColumn.HeaderText = "Fee Type";
            this.fEEDEFNODataGridViewTextBoxColumn.Name = "fEEDEFNODataGridViewTextBoxColumn";
            this.fEEDEFNODataGridViewTextBoxColumn.ReadOnly = true;
            this.fEEDEFNODataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // iNVAMOUNTDataGridViewTextBoxColumn
            // 
            this.iNVAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "INV_AMOUNT";
            dataGridViewCellStyle8.Format = "c";
            this.iNVAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.iNVAMOUNTDataGridViewTextBoxColumn.HeaderText = "Invoice";
            this.iNVAMOUNTDataGridViewTextBoxColumn.Name = "iNVAMOUNTDataGridViewTextBoxColumn";
            this.iNVAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            this.iNVAMOUNTDataGridViewTextBoxColumn.Visible = false;
            // 
            // cXLAMOUNTDataGridViewTextBoxColumn
            // 
            this.cXLAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "CXL_AMOUNT";
            dataGridViewCellStyle9.Format = "c";
            this.cXLAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.cXLAMOUNTDataGridViewTextBoxColumn.HeaderText = "Adjustments";
            this.cXLAMOUNTDataGridViewTextBoxColumn.Name = "cXLAMOUNTDataGridViewTextBoxColumn";
            this.cXLAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            this.cXLAMOUNTDataGridViewTextBoxColumn.Visible = false;
            // 
            // aDJINVAMOUNTDataGridViewTextBoxColumn
            // 
            this.aDJINVAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "ADJ_INV_AMOUNT";
            dataGridViewCellStyle10.Format = "c";
            this.aDJINVAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.aDJINVAMOUNTDataGridViewTextBoxColumn.HeaderText = "Adjusted Invoice";
            this.aDJINVAMOUNTDataGridViewTextBoxColumn.Name = "aDJINVAMOUNTDataGridViewTextBoxColumn";
            this.aDJINVAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cOMMCREDITEDDataGridViewTextBoxColumn
            // 
            this.cOMMCREDITEDDataGridViewTextBoxColumn.DataPropertyName = "COMM_CREDITED";
            dataGridViewCellStyle11.Format = "c";
            this.cOMMCREDITEDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.cOMMCREDITEDDataGridViewTextBoxColumn.HeaderText = "Comm. Credited";
            this.cOMMCREDITEDDataGridViewTextBoxColumn.Name = "cOMMCREDITEDDataGridViewTextBoxColumn";
            this.cOMMCREDITEDDataGridViewTextBoxColumn.ReadOnly = true;
            this.cOMMCREDITEDDataGridViewTextBoxColumn.Visible = false;
            // 
            // cREDAMOUNTDataGridViewTextBoxColumn
            // 
            this.cREDAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "CRED_AMOUNT";
            dataGridViewCellStyle12.Format = "c";
            this.cREDAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.cREDAMOUNTDataGridViewTextBoxColumn.HeaderText = "Credits";
            this.cREDAMOUNTDataGridViewTextBoxColumn.Name = "cREDAMOUNTDataGridViewTextBoxColumn";
            this.cREDAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            this.cREDAMOUNTDataGridViewTextBoxColumn.Visible = false;
            // 
            // dEBAMOUNTDataGridViewTextBoxColumn
            // 
            this.dEBAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "DEB_AMOUNT";
            dataGridViewCellStyle13.Format = "c";
            this.dEBAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.dEBAMOUNTDataGridViewTextBoxColumn.HeaderText = "Debits";
            this.dEBAMOUNTDataGridViewTextBoxColumn.Name = "dEBAMOUNTDataGridViewTextBoxColumn";
            this.dEBAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            this.dEBAMOUNTDataGridViewTextBoxColumn.Visible = false;
            // 
            // aDJCREDAMOUNTDataGridViewTextBoxColumn
            // 
            this.aDJCREDAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "ADJ_CRED_AMOUNT";
            dataGridViewCellStyle14.Format = "c";
            this.aDJCREDAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.aDJCREDAMOUNTDataGridViewTextBoxColumn.HeaderText = "Adjusted Credits";
            this.aDJCREDAMOUNTDataGridViewTextBoxColumn.Name = "aDJCREDAMOUNTDataGridViewTextBoxColumn";
            this.aDJCREDAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dRAWEDAMOUNTDataGridViewTextBoxColumn
            // 
            this.dRAWEDAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "DRAWED_AMOUNT";
            dataGridViewCellStyle15.Format = "c";
            this.dRAWEDAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.dRAWEDAMOUNTDataGridViewTextBoxColumn.HeaderText = "Previously Drawn";
            this.dRAWEDAMOUNTDataGridViewTextBoxColumn.Name = "dRAWEDAMOUNTDataGridViewTextBoxColumn";
            this.dRAWEDAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dRAWABLEAMOUNTDataGridViewTextBoxColumn
            // 
            this.dRAWABLEAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "DRAWABLE_AMOUNT";
            dataGridViewCellStyle16.Format = "c";
            this.dRAWABLEAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.dRAWABLEAMOUNTDataGridViewTextBoxColumn.HeaderText = "Remaining";
            this.dRAWABLEAMOUNTDataGridViewTextBoxColumn.Name = "dRAWABLEAMOUNTDataGridViewTextBoxColumn";
            this.dRAWABLEAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            this.dRAWABLEAMOUNTDataGridViewTextBoxColumn.Visible = false;
            // 
            // tOTALDRAWABLEDataGridViewTextBoxColumn
            // 
            this.tOTALDRAWABLEDataGridViewTextBoxColumn.DataPropertyName = "TOTAL_DRAWABLE";
            dataGridViewCellStyle17.Format = "c";
            this.tOTALDRAWABLEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.tOTALDRAWABLEDataGridViewTextBoxColumn.HeaderText = "Drawable";
            this.tOTALDRAWABLEDataGridViewTextBoxColumn.Name = "tOTALDRAWABLEDataGridViewTextBoxColumn";
            this.tOTALDRAWABLEDataGridViewTextBoxColumn.ReadOnly = true;
            this.tOTALDRAWABLEDataGridViewTextBoxColumn.Visible = false;
            // 
            // dRAWAMOUNTDataGridViewTextBoxColumn
            // 
            this.dRAWAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "DRAW_AMOUNT";
            dataGridViewCellStyle18.Format = "c";
            this.dRAWAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.dRAWAMOUNTDataGridViewTextBoxColumn.HeaderText = "To Draw Down";
            this.dRAWAMOUNTDataGridViewTextBoxColumn.Name = "dRAWAMOUNTDataGridViewTextBoxColumn";
            this.dRAWAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // DrawdownsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 603);
            this.Controls.Add(this.CalculatedDetailPagePanel);
            this.Controls.Add(this.StartPagePanel);
            this.Controls.Add(this.SavingPagePanel);
            this.Controls.Add(this.CalculatingPagePanel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(676, 437);
            this.Name = "DrawdownsWindow";
            this.Text = "Drawdowns";
            this.StartPagePanel.ResumeLayout(false);
            this.StartPagePanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataPreviousDrawdowns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTPREVIOUSDRAWDOWNSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawdowns)).EndInit();
            this.ConfirmFeesLayoutPanelL.ResumeLayout(false);
            this.ConfirmFeesLayoutPanelL.PerformLayout();
            this.CalculatedDetailPagePanel.ResumeLayout(false);
            this.splitContainerCalculated.Panel1.ResumeLayout(false);
            this.splitContainerCalculated.Panel1.PerformLayout();
            this.splitContainerCalculated.Panel2.ResumeLayout(false);
            this.splitContainerCalculated.ResumeLayout(false);
            this.ConfirmFeesLayoutPanelR.ResumeLayout(false);
            this.ConfirmFeesLayoutPanelR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalculatedDetailDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLISTNEWDRAWDOWNABLESBindingSource)).EndInit();
            this.panel8.ResumeLayout(false);
            this.SavingPagePanel.ResumeLayout(false);
            this.SavingPagePanel.PerformLayout();
            this.CalculatingPagePanel.ResumeLayout(false);
            this.CalculatingPagePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel StartPagePanel;
        private System.Windows.Forms.Panel CalculatingPagePanel;
        private System.Windows.Forms.Label labelCalculatingPleaseWait;
        private System.Windows.Forms.ProgressBar progressCalculating;
        private System.Windows.Forms.Button buttonBegin;
        private System.Windows.Forms.Label labelBeginTitle;
        private System.Windows.Forms.Label labelCalculatingBePatient;
        private System.Windows.Forms.Panel SavingPagePanel;
        private System.Windows.Forms.ProgressBar progressSaving;
        private System.Windows.Forms.Label labelSavingBePatient;
        private System.Windows.Forms.Label labelSavingPleaseWait;
        private System.Windows.Forms.Panel CalculatedDetailPagePanel;
        private StarsDataGridView CalculatedDetailDataGrid;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.TableLayoutPanel ConfirmFeesLayoutPanelL;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.Label labelFaculty;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.ComboBox comboFaculty;
        private UIThreadSafeBindingSource pLISTNEWDRAWDOWNABLESBindingSource;
        private SelnoVel.Stars.DataSets.Drawdowns drawdowns;
        private SelnoVel.Stars.DataSets.DrawdownsTableAdapters.P_LIST_NEW_DRAWDOWNABLESTableAdapter p_LIST_NEW_DRAWDOWNABLESTableAdapter;
        private System.Windows.Forms.TableLayoutPanel ConfirmFeesLayoutPanelR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.GroupBox groupBox1;
        private StarsDataGridView dataPreviousDrawdowns;
        private UIThreadSafeBindingSource pLISTPREVIOUSDRAWDOWNSBindingSource;
        private SelnoVel.Stars.DataSets.DrawdownsTableAdapters.P_LIST_PREVIOUS_DRAWDOWNSTableAdapter p_LIST_PREVIOUS_DRAWDOWNSTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dRAWDOWNDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lOCATIONNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRTNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uSERINITDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wHODATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.SplitContainer splitContainerCalculated;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTUDNOTEXTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mNAMEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn cOUNTRYNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eNROLNODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eNDDATEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn cOURSENAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iNVOICENODataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn fEENAMEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn fEEDEFNODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iNVAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cXLAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aDJINVAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOMMCREDITEDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cREDAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dEBAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aDJCREDAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dRAWEDAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dRAWABLEAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tOTALDRAWABLEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dRAWAMOUNTDataGridViewTextBoxColumn;
    }
}
