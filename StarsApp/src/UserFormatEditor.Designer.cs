namespace SelnoVel.Stars
{
    partial class UserFormatEditor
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
            this.buttonInsertCode = new System.Windows.Forms.Button();
            this.textFormatCode = new System.Windows.Forms.TextBox();
            this.labelExampleTitle = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.labelExample = new AutoFitLabel();
            this.SuspendLayout();
            // 
            // buttonInsertCode
            // 
            this.buttonInsertCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonInsertCode.Font = new System.Drawing.Font("Wingdings 3", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.buttonInsertCode.Location = new System.Drawing.Point(493, 3);
            this.buttonInsertCode.Margin = new System.Windows.Forms.Padding(4);
            this.buttonInsertCode.Name = "buttonInsertCode";
            this.buttonInsertCode.Size = new System.Drawing.Size(23, 26);
            this.buttonInsertCode.TabIndex = 7;
            this.buttonInsertCode.TabStop = false;
            this.buttonInsertCode.Text = "}";
            this.buttonInsertCode.UseVisualStyleBackColor = true;
            this.buttonInsertCode.Click += new System.EventHandler(this.buttonInsertCode_Click);
            // 
            // textFormatCode
            // 
            this.textFormatCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textFormatCode.Location = new System.Drawing.Point(54, 6);
            this.textFormatCode.Margin = new System.Windows.Forms.Padding(4);
            this.textFormatCode.Name = "textFormatCode";
            this.textFormatCode.Size = new System.Drawing.Size(431, 22);
            this.textFormatCode.TabIndex = 6;
            this.textFormatCode.TextChanged += new System.EventHandler(this.textFormatCode_TextChanged);
            // 
            // labelExampleTitle
            // 
            this.labelExampleTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelExampleTitle.AutoSize = true;
            this.labelExampleTitle.Location = new System.Drawing.Point(43, 33);
            this.labelExampleTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelExampleTitle.Name = "labelExampleTitle";
            this.labelExampleTitle.Size = new System.Drawing.Size(65, 17);
            this.labelExampleTitle.TabIndex = 4;
            this.labelExampleTitle.Text = "Example:";
            this.labelExampleTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelExampleTitle.Resize += new System.EventHandler(this.labelExampleTitle_Resize);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(4, 8);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(0, 17);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.SizeChanged += new System.EventHandler(this.labelTitle_SizeChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new System.Drawing.Size(36, 4);
            // 
            // labelExample
            // 
            this.labelExample.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelExample.Location = new System.Drawing.Point(114, 32);
            this.labelExample.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelExample.Name = "labelExample";
            this.labelExample.Size = new System.Drawing.Size(390, 21);
            this.labelExample.TabIndex = 5;
            this.labelExample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelExample.Resize += new System.EventHandler(this.labelExample_Resize);
            // 
            // UserFormatEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonInsertCode);
            this.Controls.Add(this.textFormatCode);
            this.Controls.Add(this.labelExample);
            this.Controls.Add(this.labelExampleTitle);
            this.Controls.Add(this.labelTitle);
            this.Name = "UserFormatEditor";
            this.Size = new System.Drawing.Size(522, 62);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonInsertCode;
        private System.Windows.Forms.TextBox textFormatCode;
        private AutoFitLabel labelExample;
        private System.Windows.Forms.Label labelExampleTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
    }
}
