namespace SelnoVel.Stars
{
    partial class SurveyViewItem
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelType = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SurveyTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.SurveyTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelType
            // 
            this.labelType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelType.Location = new System.Drawing.Point(7, 4);
            this.labelType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(223, 21);
            this.labelType.TabIndex = 1;
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelType.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // labelDate
            // 
            this.labelDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(81, 2);
            this.labelDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDate.Name = "labelDate";
            this.labelDate.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelDate.Size = new System.Drawing.Size(6, 21);
            this.labelDate.TabIndex = 0;
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDate.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(4);
            this.label1.Size = new System.Drawing.Size(46, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Click += new System.EventHandler(this.ChildControl_Click);
            // 
            // SurveyTableLayout
            // 
            this.SurveyTableLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SurveyTableLayout.AutoSize = true;
            this.SurveyTableLayout.ColumnCount = 2;
            this.SurveyTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.SurveyTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.SurveyTableLayout.Controls.Add(this.label1, 0, 0);
            this.SurveyTableLayout.Controls.Add(this.labelDate, 1, 0);
            this.SurveyTableLayout.Location = new System.Drawing.Point(4, 28);
            this.SurveyTableLayout.Margin = new System.Windows.Forms.Padding(4);
            this.SurveyTableLayout.Name = "SurveyTableLayout";
            this.SurveyTableLayout.RowCount = 1;
            this.SurveyTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SurveyTableLayout.Size = new System.Drawing.Size(223, 29);
            this.SurveyTableLayout.TabIndex = 0;
            this.SurveyTableLayout.Click += new System.EventHandler(this.ChildControl_Click);
            this.SurveyTableLayout.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.SurveyTableLayout_ControlAdded);
            this.SurveyTableLayout.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.SurveyTableLayout_ControlRemoved);
            // 
            // SurveyViewItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.SurveyTableLayout);
            this.Controls.Add(this.labelType);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SurveyViewItem";
            this.Size = new System.Drawing.Size(233, 145);
            this.SurveyTableLayout.ResumeLayout(false);
            this.SurveyTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel SurveyTableLayout;

    }
}
