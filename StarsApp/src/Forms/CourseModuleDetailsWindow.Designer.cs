namespace SelnoVel.Stars.Forms
{
    partial class CourseModuleDetailsWindow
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
            this.labelTextCode = new System.Windows.Forms.Label();
            this.textCode = new System.Windows.Forms.TextBox();
            this.labelTextName = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.labelNumericHours = new System.Windows.Forms.Label();
            this.numericHours = new System.Windows.Forms.NumericUpDown();
            this.labelTextUnitId = new System.Windows.Forms.Label();
            this.textUnitId = new System.Windows.Forms.TextBox();
            this.labelComboFieldOfEducation = new System.Windows.Forms.Label();
            this.comboFieldOfEducation = new SelnoVel.Stars.ReadOnlyComboBox();
            this.labelComboDeliveryMode = new System.Windows.Forms.Label();
            this.comboDeliveryMode = new SelnoVel.Stars.ReadOnlyComboBox();
            this.labelCheckVetFlag = new System.Windows.Forms.Label();
            this.checkVetFlag = new System.Windows.Forms.CheckBox();
            this.cOURSEMODULESBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.courseModuleSimple = new SelnoVel.Stars.DataSets.CourseModuleSimple();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.cOURSE_MODULESTableAdapter = new SelnoVel.Stars.DataSets.CourseModuleSimpleTableAdapters.COURSE_MODULESTableAdapter();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.DetailsPage.SuspendLayout();
            this.detailsLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOURSEMODULESBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.courseModuleSimple)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.tabControl1);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.DetailsPage });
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
            this.detailsLayout.Controls.Add(this.labelTextCode, 0, 0);
            this.detailsLayout.Controls.Add(this.textCode, 1, 0);
            this.detailsLayout.Controls.Add(this.labelTextName, 2, 0);
            this.detailsLayout.Controls.Add(this.textName, 3, 0);
            this.detailsLayout.Controls.Add(this.labelNumericHours, 0, 1);
            this.detailsLayout.Controls.Add(this.numericHours, 1, 1);
            this.detailsLayout.Controls.Add(this.labelTextUnitId, 2, 1);
            this.detailsLayout.Controls.Add(this.textUnitId, 3, 1);
            this.detailsLayout.Controls.Add(this.labelComboFieldOfEducation, 0, 2);
            this.detailsLayout.Controls.Add(this.comboFieldOfEducation, 1, 2);
            this.detailsLayout.Controls.Add(this.labelComboDeliveryMode, 2, 2);
            this.detailsLayout.Controls.Add(this.comboDeliveryMode, 3, 2);
            this.detailsLayout.Controls.Add(this.labelCheckVetFlag, 0, 3);
            this.detailsLayout.Controls.Add(this.checkVetFlag, 1, 3);
            this.detailsLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.detailsLayout.AutoSize = true;
            this.detailsLayout.Name = "detailsLayout";
            this.detailsLayout.RowCount = 4;
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.detailsLayout.TabIndex = 0;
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
            this.textCode.TabIndex = 0;
            this.textCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cOURSEMODULESBindingSource, "CODE", true));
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
            this.textName.TabIndex = 1;
            this.textName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cOURSEMODULESBindingSource, "NAME", true));
            // 
            // labelNumericHours
            // 
            this.labelNumericHours.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNumericHours.AutoSize = true;
            this.labelNumericHours.Name = "labelNumericHours";
            this.labelNumericHours.Text = "Nominal Hours";
            // 
            // numericHours
            // 
            this.numericHours.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.numericHours.Name = "numericHours";
            this.numericHours.TabIndex = 2;
            this.numericHours.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cOURSEMODULESBindingSource, "HOURS", true));
            this.numericHours.DecimalPlaces = 0;
            this.numericHours.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // labelTextUnitId
            // 
            this.labelTextUnitId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTextUnitId.AutoSize = true;
            this.labelTextUnitId.Name = "labelTextUnitId";
            this.labelTextUnitId.Text = "Unit Identifier";
            // 
            // textUnitId
            // 
            this.textUnitId.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textUnitId.Name = "textUnitId";
            this.textUnitId.TabIndex = 3;
            this.textUnitId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cOURSEMODULESBindingSource, "AVETMISS_MODULE_UOC_ID", true));
            // 
            // labelComboFieldOfEducation
            // 
            this.labelComboFieldOfEducation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboFieldOfEducation.AutoSize = true;
            this.labelComboFieldOfEducation.Name = "labelComboFieldOfEducation";
            this.labelComboFieldOfEducation.Text = "Field of Education";
            // 
            // comboFieldOfEducation
            // 
            this.comboFieldOfEducation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboFieldOfEducation.Name = "comboFieldOfEducation";
            this.comboFieldOfEducation.TabIndex = 4;
            this.comboFieldOfEducation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.cOURSEMODULESBindingSource, "AVETMISS_FIELD_OF_ED", true));
            this.comboFieldOfEducation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFieldOfEducation.FormattingEnabled = true;
            // 
            // labelComboDeliveryMode
            // 
            this.labelComboDeliveryMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComboDeliveryMode.AutoSize = true;
            this.labelComboDeliveryMode.Name = "labelComboDeliveryMode";
            this.labelComboDeliveryMode.Text = "Delivery Mode";
            // 
            // comboDeliveryMode
            // 
            this.comboDeliveryMode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboDeliveryMode.Name = "comboDeliveryMode";
            this.comboDeliveryMode.TabIndex = 5;
            this.comboDeliveryMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.cOURSEMODULESBindingSource, "AVETMISS_DELIVERY_MODE", true));
            this.comboDeliveryMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDeliveryMode.FormattingEnabled = true;
            // 
            // labelCheckVetFlag
            // 
            this.labelCheckVetFlag.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCheckVetFlag.AutoSize = true;
            this.labelCheckVetFlag.Name = "labelCheckVetFlag";
            this.labelCheckVetFlag.Text = "VET";
            // 
            // checkVetFlag
            // 
            this.checkVetFlag.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.checkVetFlag.Name = "checkVetFlag";
            this.checkVetFlag.TabIndex = 6;
            this.checkVetFlag.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.cOURSEMODULESBindingSource, "AVETMISS_VET_FLAG", true));
            this.checkVetFlag.AutoSize = true;
            // 
            // cOURSEMODULESBindingSource
            // 
            this.cOURSEMODULESBindingSource.DataMember = "COURSE_MODULES";
            this.cOURSEMODULESBindingSource.DataSource = this.courseModuleSimple;
            // 
            // courseModuleSimple
            // 
            this.courseModuleSimple.DataSetName = "CourseModuleSimple";
            this.courseModuleSimple.EnforceConstraints = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // CourseModuleDetailsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "CourseModuleDetailsWindow";
            this.Text = "Module Details";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.DetailsPage.ResumeLayout(false);
            this.detailsLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cOURSEMODULESBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.courseModuleSimple)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage DetailsPage;
        private System.Windows.Forms.TableLayoutPanel detailsLayout;
        private System.Windows.Forms.Label labelTextCode;
        private System.Windows.Forms.TextBox textCode;
        private System.Windows.Forms.Label labelTextName;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label labelNumericHours;
        private System.Windows.Forms.NumericUpDown numericHours;
        private System.Windows.Forms.Label labelTextUnitId;
        private System.Windows.Forms.TextBox textUnitId;
        private System.Windows.Forms.Label labelComboFieldOfEducation;
        private SelnoVel.Stars.ReadOnlyComboBox comboFieldOfEducation;
        private System.Windows.Forms.Label labelComboDeliveryMode;
        private SelnoVel.Stars.ReadOnlyComboBox comboDeliveryMode;
        private System.Windows.Forms.Label labelCheckVetFlag;
        private System.Windows.Forms.CheckBox checkVetFlag;
        private SelnoVel.Stars.UIThreadSafeBindingSource cOURSEMODULESBindingSource;
        private SelnoVel.Stars.DataSets.CourseModuleSimple courseModuleSimple;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private SelnoVel.Stars.DataSets.CourseModuleSimpleTableAdapters.COURSE_MODULESTableAdapter cOURSE_MODULESTableAdapter;
    }
}
