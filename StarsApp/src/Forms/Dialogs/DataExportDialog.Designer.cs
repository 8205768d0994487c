namespace SelnoVel.Stars.Forms.Dialogs
{
	partial class DataExportDialog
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

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.checkBase = new System.Windows.Forms.CheckBox();
			this.buttonBegin = new System.Windows.Forms.Button();
			this.checkStudentPhotos = new System.Windows.Forms.CheckBox();
			this.checkFamilyPhotos = new System.Windows.Forms.CheckBox();
			this.checkStudentDocs = new System.Windows.Forms.CheckBox();
			this.checkAgentDocs = new System.Windows.Forms.CheckBox();
			this.checkFamilyDocs = new System.Windows.Forms.CheckBox();
			this.checkTourDocs = new System.Windows.Forms.CheckBox();
			this.checkTemplates = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(218, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Which types of data do you want to include?";
			// 
			// checkBase
			// 
			this.checkBase.AutoSize = true;
			this.checkBase.Checked = true;
			this.checkBase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBase.Location = new System.Drawing.Point(61, 59);
			this.checkBase.Name = "checkBase";
			this.checkBase.Size = new System.Drawing.Size(209, 17);
			this.checkBase.TabIndex = 1;
			this.checkBase.Text = "Base Data (Students, Enrolments, etc.)";
			this.checkBase.UseVisualStyleBackColor = true;
			// 
			// buttonBegin
			// 
			this.buttonBegin.Location = new System.Drawing.Point(224, 263);
			this.buttonBegin.Name = "buttonBegin";
			this.buttonBegin.Size = new System.Drawing.Size(162, 52);
			this.buttonBegin.TabIndex = 2;
			this.buttonBegin.Text = "Begin Export";
			this.buttonBegin.UseVisualStyleBackColor = true;
			this.buttonBegin.Click += new System.EventHandler(this.buttonBegin_Click);
			// 
			// checkStudentPhotos
			// 
			this.checkStudentPhotos.AutoSize = true;
			this.checkStudentPhotos.Checked = true;
			this.checkStudentPhotos.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkStudentPhotos.Location = new System.Drawing.Point(61, 82);
			this.checkStudentPhotos.Name = "checkStudentPhotos";
			this.checkStudentPhotos.Size = new System.Drawing.Size(99, 17);
			this.checkStudentPhotos.TabIndex = 1;
			this.checkStudentPhotos.Text = "Student Photos";
			this.checkStudentPhotos.UseVisualStyleBackColor = true;
			// 
			// checkFamilyPhotos
			// 
			this.checkFamilyPhotos.AutoSize = true;
			this.checkFamilyPhotos.Checked = true;
			this.checkFamilyPhotos.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkFamilyPhotos.Location = new System.Drawing.Point(61, 105);
			this.checkFamilyPhotos.Name = "checkFamilyPhotos";
			this.checkFamilyPhotos.Size = new System.Drawing.Size(180, 17);
			this.checkFamilyPhotos.TabIndex = 1;
			this.checkFamilyPhotos.Text = "Accommodation Provider Photos";
			this.checkFamilyPhotos.UseVisualStyleBackColor = true;
			// 
			// checkStudentDocs
			// 
			this.checkStudentDocs.AutoSize = true;
			this.checkStudentDocs.Checked = true;
			this.checkStudentDocs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkStudentDocs.Location = new System.Drawing.Point(61, 128);
			this.checkStudentDocs.Name = "checkStudentDocs";
			this.checkStudentDocs.Size = new System.Drawing.Size(120, 17);
			this.checkStudentDocs.TabIndex = 1;
			this.checkStudentDocs.Text = "Student Documents";
			this.checkStudentDocs.UseVisualStyleBackColor = true;
			// 
			// checkAgentDocs
			// 
			this.checkAgentDocs.AutoSize = true;
			this.checkAgentDocs.Checked = true;
			this.checkAgentDocs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkAgentDocs.Location = new System.Drawing.Point(61, 151);
			this.checkAgentDocs.Name = "checkAgentDocs";
			this.checkAgentDocs.Size = new System.Drawing.Size(111, 17);
			this.checkAgentDocs.TabIndex = 1;
			this.checkAgentDocs.Text = "Agent Documents";
			this.checkAgentDocs.UseVisualStyleBackColor = true;
			// 
			// checkFamilyDocs
			// 
			this.checkFamilyDocs.AutoSize = true;
			this.checkFamilyDocs.Checked = true;
			this.checkFamilyDocs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkFamilyDocs.Location = new System.Drawing.Point(61, 174);
			this.checkFamilyDocs.Name = "checkFamilyDocs";
			this.checkFamilyDocs.Size = new System.Drawing.Size(201, 17);
			this.checkFamilyDocs.TabIndex = 1;
			this.checkFamilyDocs.Text = "Accommodation Provider Documents";
			this.checkFamilyDocs.UseVisualStyleBackColor = true;
			// 
			// checkTourDocs
			// 
			this.checkTourDocs.AutoSize = true;
			this.checkTourDocs.Checked = true;
			this.checkTourDocs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkTourDocs.Location = new System.Drawing.Point(61, 197);
			this.checkTourDocs.Name = "checkTourDocs";
			this.checkTourDocs.Size = new System.Drawing.Size(137, 17);
			this.checkTourDocs.TabIndex = 1;
			this.checkTourDocs.Text = "Tour Group Documents";
			this.checkTourDocs.UseVisualStyleBackColor = true;
			// 
			// checkTemplates
			// 
			this.checkTemplates.AutoSize = true;
			this.checkTemplates.Checked = true;
			this.checkTemplates.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkTemplates.Location = new System.Drawing.Point(61, 220);
			this.checkTemplates.Name = "checkTemplates";
			this.checkTemplates.Size = new System.Drawing.Size(75, 17);
			this.checkTemplates.TabIndex = 1;
			this.checkTemplates.Text = "Templates";
			this.checkTemplates.UseVisualStyleBackColor = true;
			// 
			// DataExportDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 415);
			this.Controls.Add(this.buttonBegin);
			this.Controls.Add(this.checkTemplates);
			this.Controls.Add(this.checkTourDocs);
			this.Controls.Add(this.checkFamilyDocs);
			this.Controls.Add(this.checkAgentDocs);
			this.Controls.Add(this.checkStudentDocs);
			this.Controls.Add(this.checkFamilyPhotos);
			this.Controls.Add(this.checkStudentPhotos);
			this.Controls.Add(this.checkBase);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataExportDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export Data";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBase;
		private System.Windows.Forms.Button buttonBegin;
		private System.Windows.Forms.CheckBox checkStudentPhotos;
		private System.Windows.Forms.CheckBox checkFamilyPhotos;
		private System.Windows.Forms.CheckBox checkStudentDocs;
		private System.Windows.Forms.CheckBox checkAgentDocs;
		private System.Windows.Forms.CheckBox checkFamilyDocs;
		private System.Windows.Forms.CheckBox checkTourDocs;
		private System.Windows.Forms.CheckBox checkTemplates;
	}
}
