namespace SelnoVel.Stars
{
    partial class ActionItemsGroup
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
            this._header = new System.Windows.Forms.Panel();
            this._collapseButton = new System.Windows.Forms.PictureBox();
            this._headerLabel = new System.Windows.Forms.Label();
            this._itemLayoutPanel = new VerticalFlowLayoutPanel();
            this._header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._collapseButton)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.BackColor = System.Drawing.Color.Transparent;
            this._header.Controls.Add(this._collapseButton);
            this._header.Controls.Add(this._headerLabel);
            this._header.Cursor = System.Windows.Forms.Cursors.Hand;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(191, 22);
            this._header.TabIndex = 0;
            this._header.MouseLeave += new System.EventHandler(this._header_MouseLeave);
            this._header.Paint += new System.Windows.Forms.PaintEventHandler(this._header_Paint);
            this._header.Click += new System.EventHandler(this._header_Click);
            this._header.MouseEnter += new System.EventHandler(this._header_MouseEnter);
            // 
            // _collapseButton
            // 
            this._collapseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._collapseButton.BackColor = System.Drawing.Color.Transparent;
            this._collapseButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._collapseButton.Image = global::SelnoVel.Stars.Properties.Resources.collapse_button;
            this._collapseButton.Location = new System.Drawing.Point(167, 2);
            this._collapseButton.Name = "_collapseButton";
            this._collapseButton.Size = new System.Drawing.Size(18, 18);
            this._collapseButton.TabIndex = 1;
            this._collapseButton.TabStop = false;
            this._collapseButton.MouseLeave += new System.EventHandler(this._collapseButton_MouseLeave);
            this._collapseButton.Click += new System.EventHandler(this._collapseButton_Click);
            this._collapseButton.MouseEnter += new System.EventHandler(this._collapseButton_MouseEnter);
            // 
            // _headerLabel
            // 
            this._headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._headerLabel.BackColor = System.Drawing.Color.Transparent;
            this._headerLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._headerLabel.Location = new System.Drawing.Point(0, 0);
            this._headerLabel.Name = "_headerLabel";
            this._headerLabel.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this._headerLabel.Size = new System.Drawing.Size(161, 22);
            this._headerLabel.TabIndex = 0;
            this._headerLabel.Text = "Actions";
            this._headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._headerLabel.MouseLeave += new System.EventHandler(this._headerLabel_MouseLeave);
            this._headerLabel.Click += new System.EventHandler(this._headerLabel_Click);
            this._headerLabel.MouseEnter += new System.EventHandler(this._headerLabel_MouseEnter);
            // 
            // _itemLayoutPanel
            // 
            this._itemLayoutPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._itemLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._itemLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._itemLayoutPanel.Location = new System.Drawing.Point(0, 22);
            this._itemLayoutPanel.Name = "_itemLayoutPanel";
            this._itemLayoutPanel.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this._itemLayoutPanel.Size = new System.Drawing.Size(191, 3);
            this._itemLayoutPanel.TabIndex = 1;
            this._itemLayoutPanel.WrapContents = false;
            // 
            // ActionItemsGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._itemLayoutPanel);
            this.Controls.Add(this._header);
            this.Name = "ActionItemsGroup";
            this.Size = new System.Drawing.Size(191, 22);
            this._header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._collapseButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
