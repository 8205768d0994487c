namespace SelnoVel.Stars.Forms
{
    partial class ActionsWindow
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
            this.TopSplit = new System.Windows.Forms.SplitContainer();
            this.ActionItemsLayout = new VerticalFlowLayoutPanel();
            this.MainSplit = new System.Windows.Forms.SplitContainer();
            this.StatusBar = new ActionsWindowStatusBar();
            this.CloseButton = new System.Windows.Forms.Button();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.TopSplit.Location = new System.Drawing.Point(0, 0);
            this.TopSplit.Name = "TopSplit";
            // 
            // TopSplit.Panel1
            // 
            this.TopSplit.Panel1.AutoScroll = true;
            this.TopSplit.Panel1.Controls.Add(this.ActionItemsLayout);
            this.TopSplit.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.TopSplit_Panel1_Paint);
            this.TopSplit.Size = new System.Drawing.Size(736, 399);
            this.TopSplit.SplitterDistance = 120;
            this.TopSplit.TabIndex = 0;
            // 
            // ActionItemsLayout
            // 
            this.ActionItemsLayout.BackColor = System.Drawing.Color.Transparent;
            this.ActionItemsLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.ActionItemsLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ActionItemsLayout.Location = new System.Drawing.Point(0, 0);
            this.ActionItemsLayout.Name = "ActionItemsLayout";
            this.ActionItemsLayout.Size = new System.Drawing.Size(120, 3);
            this.ActionItemsLayout.TabIndex = 0;
            this.ActionItemsLayout.WrapContents = false;
            // 
            // MainSplit
            // 
            this.MainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.MainSplit.IsSplitterFixed = true;
            this.MainSplit.Location = new System.Drawing.Point(0, 0);
            this.MainSplit.Name = "MainSplit";
            this.MainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainSplit.Panel1
            // 
            this.MainSplit.Panel1.Controls.Add(this.TopSplit);
            // 
            // MainSplit.Panel2
            // 
            this.MainSplit.Panel2.Controls.Add(this.StatusBar);
            this.MainSplit.Panel2.Controls.Add(this.CloseButton);
            this.MainSplit.Panel2MinSize = 28;
            this.MainSplit.Size = new System.Drawing.Size(736, 428);
            this.MainSplit.SplitterDistance = 399;
            this.MainSplit.SplitterWidth = 1;
            this.MainSplit.TabIndex = 1;
            // 
            // StatusBar
            // 
            this.StatusBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatusBar.Location = new System.Drawing.Point(0, 0);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(661, 28);
            this.StatusBar.TabIndex = 1;
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.CloseButton.Location = new System.Drawing.Point(661, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(5);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 28);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ActionsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(736, 428);
            this.Controls.Add(this.MainSplit);
            this.Name = "ActionsWindow";
            this.Text = "ActionsWindow";
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.SplitContainer TopSplit;
        protected System.Windows.Forms.SplitContainer MainSplit;
        protected System.Windows.Forms.Button CloseButton;
        protected VerticalFlowLayoutPanel ActionItemsLayout;
        protected ActionsWindowStatusBar StatusBar;
    }
}
