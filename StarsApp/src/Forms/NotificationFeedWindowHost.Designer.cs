namespace SelnoVel.Stars.Forms
{
	partial class NotificationFeedWindowHost
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Integration.ElementHost elementHost;
		private System.Windows.Forms.Panel pnlUpdateCheck;
		private System.Windows.Forms.Button btnCheckForUpdates;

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
			this.elementHost = new System.Windows.Forms.Integration.ElementHost();
			this.pnlUpdateCheck = new System.Windows.Forms.Panel();
			this.btnCheckForUpdates = new System.Windows.Forms.Button();
			this.pnlUpdateCheck.SuspendLayout();
			this.SuspendLayout();
			//
			// pnlUpdateCheck
			//
			this.pnlUpdateCheck.Controls.Add(this.btnCheckForUpdates);
			this.pnlUpdateCheck.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlUpdateCheck.Location = new System.Drawing.Point(0, 689);
			this.pnlUpdateCheck.Name = "pnlUpdateCheck";
			this.pnlUpdateCheck.Padding = new System.Windows.Forms.Padding(8);
			this.pnlUpdateCheck.Size = new System.Drawing.Size(574, 80);
			this.pnlUpdateCheck.TabIndex = 1;
			//
			// btnCheckForUpdates
			//
			this.btnCheckForUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnCheckForUpdates.Location = new System.Drawing.Point(8, 8);
			this.btnCheckForUpdates.Name = "btnCheckForUpdates";
			this.btnCheckForUpdates.Size = new System.Drawing.Size(558, 34);
			this.btnCheckForUpdates.TabIndex = 0;
			this.btnCheckForUpdates.Text = "Check for Updates";
			this.btnCheckForUpdates.UseVisualStyleBackColor = true;
			this.btnCheckForUpdates.Click += new System.EventHandler(this.btnCheckForUpdates_Click);
			//
			// elementHost
			//
			this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.elementHost.Location = new System.Drawing.Point(0, 0);
			this.elementHost.Name = "elementHost";
			this.elementHost.Size = new System.Drawing.Size(574, 689);
			this.elementHost.TabIndex = 0;
			this.elementHost.Child = null;
			//
			// NotificationFeedWindowHost
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(574, 729);
			this.Controls.Add(this.elementHost);
			this.Controls.Add(this.pnlUpdateCheck);
			this.Name = "NotificationFeedWindowHost";
			this.Text = "Notifications";
			this.pnlUpdateCheck.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
