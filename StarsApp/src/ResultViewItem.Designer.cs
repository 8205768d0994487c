namespace SelnoVel.Stars
{
    partial class ResultViewItem
    {
        private System.Windows.Forms.TableLayoutPanel ResultsTableLayout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelTeacher;
        private System.Windows.Forms.Label labelLevel;
        private System.Windows.Forms.Label labelClass;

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
            this.ResultsTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelTeacher = new System.Windows.Forms.Label();
            this.labelLevel = new System.Windows.Forms.Label();
            this.labelClass = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.ResultsTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResultsTableLayout
            // 
            this.ResultsTableLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultsTableLayout.AutoSize = true;
            this.ResultsTableLayout.ColumnCount = 2;
            this.ResultsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ResultsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ResultsTableLayout.Controls.Add(this.label1, 0, 0);
            this.ResultsTableLayout.Controls.Add(this.labelDate, 1, 0);
            this.ResultsTableLayout.Controls.Add(this.label3, 0, 1);
            this.ResultsTableLayout.Controls.Add(this.label4, 0, 2);
            this.ResultsTableLayout.Controls.Add(this.label5, 0, 3);
            this.ResultsTableLayout.Controls.Add(this.labelTeacher, 1, 1);
            this.ResultsTableLayout.Controls.Add(this.labelLevel, 1, 2);
            this.ResultsTableLayout.Controls.Add(this.labelClass, 1, 3);
            this.ResultsTableLayout.Location = new System.Drawing.Point(3, 23);
            this.ResultsTableLayout.Name = "ResultsTableLayout";
            this.ResultsTableLayout.RowCount = 4;
            this.ResultsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ResultsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ResultsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ResultsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ResultsTableLayout.Size = new System.Drawing.Size(167, 76);
            this.ResultsTableLayout.TabIndex = 0;
            this.ResultsTableLayout.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.ResultsTableLayout_ControlAdded);
            this.ResultsTableLayout.Click += new System.EventHandler(this.ChildControl_Click);
            this.ResultsTableLayout.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.ResultsTableLayout_ControlRemoved);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(36, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // labelDate
            // 
            this.labelDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(62, 1);
            this.labelDate.Name = "labelDate";
            this.labelDate.Padding = new System.Windows.Forms.Padding(2);
            this.labelDate.Size = new System.Drawing.Size(4, 17);
            this.labelDate.TabIndex = 0;
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDate.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 19);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(3);
            this.label3.Size = new System.Drawing.Size(53, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "Teacher";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 38);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(3);
            this.label4.Size = new System.Drawing.Size(39, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "Level";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 57);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(3);
            this.label5.Size = new System.Drawing.Size(38, 19);
            this.label5.TabIndex = 0;
            this.label5.Text = "Class";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // labelTeacher
            // 
            this.labelTeacher.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTeacher.AutoSize = true;
            this.labelTeacher.Location = new System.Drawing.Point(62, 20);
            this.labelTeacher.Name = "labelTeacher";
            this.labelTeacher.Padding = new System.Windows.Forms.Padding(2);
            this.labelTeacher.Size = new System.Drawing.Size(4, 17);
            this.labelTeacher.TabIndex = 0;
            this.labelTeacher.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTeacher.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // labelLevel
            // 
            this.labelLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLevel.AutoSize = true;
            this.labelLevel.Location = new System.Drawing.Point(62, 39);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Padding = new System.Windows.Forms.Padding(2);
            this.labelLevel.Size = new System.Drawing.Size(4, 17);
            this.labelLevel.TabIndex = 0;
            this.labelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelLevel.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // labelClass
            // 
            this.labelClass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelClass.AutoSize = true;
            this.labelClass.Location = new System.Drawing.Point(62, 58);
            this.labelClass.Name = "labelClass";
            this.labelClass.Padding = new System.Windows.Forms.Padding(2);
            this.labelClass.Size = new System.Drawing.Size(4, 17);
            this.labelClass.TabIndex = 0;
            this.labelClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelClass.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // labelType
            // 
            this.labelType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelType.Location = new System.Drawing.Point(5, 3);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(167, 17);
            this.labelType.TabIndex = 1;
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelType.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // ResultViewItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.ResultsTableLayout);
            this.Controls.Add(this.labelType);
            this.Name = "ResultViewItem";
            this.Size = new System.Drawing.Size(175, 102);
            this.ResultsTableLayout.ResumeLayout(false);
            this.ResultsTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
