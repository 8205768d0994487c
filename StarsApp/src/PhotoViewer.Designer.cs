namespace SelnoVel.Stars
{
    partial class PhotoViewer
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

        private void InitializeComponent()
        {
            this.PhotoLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // PhotoLayoutPanel
            // 
            this.PhotoLayoutPanel.AutoScroll = true;
            this.PhotoLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhotoLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.PhotoLayoutPanel.Name = "PhotoLayoutPanel";
            this.PhotoLayoutPanel.Size = new System.Drawing.Size(150, 150);
            this.PhotoLayoutPanel.TabIndex = 0;
            // 
            // PhotoViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PhotoLayoutPanel);
            this.Name = "PhotoViewer";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel PhotoLayoutPanel;
    }
}
