using System.Drawing;
using System.Windows.Forms;
namespace SelnoVel.Stars.Forms
{
    partial class StartupScreen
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
            if (disposing && components != null)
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.userName = new System.Windows.Forms.TextBox();
            this.password = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.cxlButton = new System.Windows.Forms.Button();
            this.LoginPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.ForgotPasswordLink = new System.Windows.Forms.LinkLabel();
            this.ConnectingPanel = new System.Windows.Forms.Panel();
            this.LoadingAnimation = new System.Windows.Forms.PictureBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.StartupImage = new System.Windows.Forms.PictureBox();
            this.CalculatingPanel = new System.Windows.Forms.Panel();
            this.CalculatingAnimation = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CalculatingLabel = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.LoginPanel.SuspendLayout();
            this.ConnectingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadingAnimation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartupImage)).BeginInit();
            this.CalculatingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalculatingAnimation)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(223, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Email:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(177, 46);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 29);
            this.label2.TabIndex = 1;
            this.label2.Text = "Password:";
            // 
            // userName
            // 
            this.userName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userName.Location = new System.Drawing.Point(323, 4);
            this.userName.Margin = new System.Windows.Forms.Padding(4);
            this.userName.Name = "userName";
            this.userName.Size = new System.Drawing.Size(279, 26);
            this.userName.TabIndex = 0;
            // 
            // password
            // 
            this.password.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.password.Location = new System.Drawing.Point(323, 46);
            this.password.Margin = new System.Windows.Forms.Padding(4);
            this.password.Name = "password";
            this.password.PasswordChar = 'l';
            this.password.Size = new System.Drawing.Size(279, 26);
            this.password.TabIndex = 1;
            this.password.UseSystemPasswordChar = true;
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(539, 87);
            this.OKButton.Margin = new System.Windows.Forms.Padding(4);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(100, 28);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cxlButton
            // 
            this.cxlButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cxlButton.Location = new System.Drawing.Point(647, 282);
            this.cxlButton.Margin = new System.Windows.Forms.Padding(4);
            this.cxlButton.Name = "cxlButton";
            this.cxlButton.Size = new System.Drawing.Size(100, 28);
            this.cxlButton.TabIndex = 3;
            this.cxlButton.Text = "Cancel";
            this.cxlButton.UseVisualStyleBackColor = true;
            // 
            // LoginPanel
            // 
            this.LoginPanel.BackColor = System.Drawing.Color.Transparent;
            this.LoginPanel.Controls.Add(this.label5);
            this.LoginPanel.Controls.Add(this.button1);
            this.LoginPanel.Controls.Add(this.label4);
            this.LoginPanel.Controls.Add(this.ForgotPasswordLink);
            this.LoginPanel.Controls.Add(this.password);
            this.LoginPanel.Controls.Add(this.label1);
            this.LoginPanel.Controls.Add(this.label2);
            this.LoginPanel.Controls.Add(this.OKButton);
            this.LoginPanel.Controls.Add(this.userName);
            this.LoginPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LoginPanel.Location = new System.Drawing.Point(0, 194);
            this.LoginPanel.Margin = new System.Windows.Forms.Padding(4);
            this.LoginPanel.Name = "LoginPanel";
            this.LoginPanel.Size = new System.Drawing.Size(763, 126);
            this.LoginPanel.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(21, 104);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 16);
            this.label5.TabIndex = 6;
            this.label5.Text = "Verifying Integrity";
            this.label5.Visible = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button1.Location = new System.Drawing.Point(21, 56);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.TabIndex = 5;
            this.button1.Text = "Fix";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(21, 88);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(282, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Checking Stars Auto-Update Manager Status...";
            // 
            // ForgotPasswordLink
            // 
            this.ForgotPasswordLink.AutoSize = true;
            this.ForgotPasswordLink.Location = new System.Drawing.Point(320, 76);
            this.ForgotPasswordLink.Name = "ForgotPasswordLink";
            this.ForgotPasswordLink.Size = new System.Drawing.Size(144, 16);
            this.ForgotPasswordLink.TabIndex = 3;
            this.ForgotPasswordLink.TabStop = true;
            this.ForgotPasswordLink.Text = "Forgot your password?";
            this.ForgotPasswordLink.Visible = false;
            this.ForgotPasswordLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ForgotPasswordLink_LinkClicked);
            // 
            // ConnectingPanel
            // 
            this.ConnectingPanel.BackColor = System.Drawing.Color.Transparent;
            this.ConnectingPanel.Controls.Add(this.LoadingAnimation);
            this.ConnectingPanel.Controls.Add(this.StatusLabel);
            this.ConnectingPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConnectingPanel.Location = new System.Drawing.Point(0, 71);
            this.ConnectingPanel.Margin = new System.Windows.Forms.Padding(4);
            this.ConnectingPanel.Name = "ConnectingPanel";
            this.ConnectingPanel.Size = new System.Drawing.Size(763, 123);
            this.ConnectingPanel.TabIndex = 6;
            this.ConnectingPanel.Visible = false;
            // 
            // LoadingAnimation
            // 
            this.LoadingAnimation.Image = global::SelnoVel.Stars.Properties.Resources.loading_animation;
            this.LoadingAnimation.Location = new System.Drawing.Point(496, 22);
            this.LoadingAnimation.Margin = new System.Windows.Forms.Padding(4);
            this.LoadingAnimation.Name = "LoadingAnimation";
            this.LoadingAnimation.Size = new System.Drawing.Size(85, 79);
            this.LoadingAnimation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LoadingAnimation.TabIndex = 1;
            this.LoadingAnimation.TabStop = false;
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(61)))), ((int)(((byte)(232)))));
            this.StatusLabel.Location = new System.Drawing.Point(135, 47);
            this.StatusLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(287, 29);
            this.StatusLabel.TabIndex = 0;
            this.StatusLabel.Text = "Connecting to Database...";
            // 
            // StartupImage
            // 
            this.StartupImage.BackColor = System.Drawing.Color.Transparent;
            this.StartupImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.StartupImage.Image = global::SelnoVel.Stars.Properties.Resources.Stars_splash;
            this.StartupImage.Location = new System.Drawing.Point(0, 0);
            this.StartupImage.Margin = new System.Windows.Forms.Padding(4);
            this.StartupImage.Name = "StartupImage";
            this.StartupImage.Size = new System.Drawing.Size(763, 172);
            this.StartupImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.StartupImage.TabIndex = 4;
            this.StartupImage.TabStop = false;
            // 
            // CalculatingPanel
            // 
            this.CalculatingPanel.BackColor = System.Drawing.Color.Transparent;
            this.CalculatingPanel.Controls.Add(this.CalculatingAnimation);
            this.CalculatingPanel.Controls.Add(this.label3);
            this.CalculatingPanel.Controls.Add(this.CalculatingLabel);
            this.CalculatingPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CalculatingPanel.Location = new System.Drawing.Point(0, -52);
            this.CalculatingPanel.Margin = new System.Windows.Forms.Padding(4);
            this.CalculatingPanel.Name = "CalculatingPanel";
            this.CalculatingPanel.Size = new System.Drawing.Size(763, 123);
            this.CalculatingPanel.TabIndex = 7;
            this.CalculatingPanel.Visible = false;
            // 
            // CalculatingAnimation
            // 
            this.CalculatingAnimation.Image = global::SelnoVel.Stars.Properties.Resources.loading_animation;
            this.CalculatingAnimation.Location = new System.Drawing.Point(673, 22);
            this.CalculatingAnimation.Margin = new System.Windows.Forms.Padding(4);
            this.CalculatingAnimation.Name = "CalculatingAnimation";
            this.CalculatingAnimation.Size = new System.Drawing.Size(85, 79);
            this.CalculatingAnimation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CalculatingAnimation.TabIndex = 1;
            this.CalculatingAnimation.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(61)))), ((int)(((byte)(232)))));
            this.label3.Location = new System.Drawing.Point(28, 79);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(593, 25);
            this.label3.TabIndex = 0;
            this.label3.Text = "(This only occurs once per day and may take a few minutes.)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CalculatingLabel
            // 
            this.CalculatingLabel.AutoSize = true;
            this.CalculatingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalculatingLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(61)))), ((int)(((byte)(232)))));
            this.CalculatingLabel.Location = new System.Drawing.Point(28, 20);
            this.CalculatingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CalculatingLabel.Name = "CalculatingLabel";
            this.CalculatingLabel.Size = new System.Drawing.Size(623, 58);
            this.CalculatingLabel.TabIndex = 0;
            this.CalculatingLabel.Text = "Login Successful. Welcome to Stars!\r\nPlease wait a moment while we get you ready f" +
    "or the day.";
            this.CalculatingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(572, 11);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(134, 16);
            this.linkLabel1.TabIndex = 99;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Click here for Support";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // StartupScreen
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cxlButton;
            this.ClientSize = new System.Drawing.Size(763, 320);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.CalculatingPanel);
            this.Controls.Add(this.ConnectingPanel);
            this.Controls.Add(this.StartupImage);
            this.Controls.Add(this.cxlButton);
            this.Controls.Add(this.LoginPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartupScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stars - Login";
            this.Load += new System.EventHandler(this.StartupScreen_Load);
            this.LoginPanel.ResumeLayout(false);
            this.LoginPanel.PerformLayout();
            this.ConnectingPanel.ResumeLayout(false);
            this.ConnectingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadingAnimation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartupImage)).EndInit();
            this.CalculatingPanel.ResumeLayout(false);
            this.CalculatingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalculatingAnimation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox userName;
        private System.Windows.Forms.TextBox password;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button cxlButton;
        private System.Windows.Forms.PictureBox StartupImage;
        private System.Windows.Forms.Panel LoginPanel;
        private System.Windows.Forms.Panel ConnectingPanel;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.PictureBox LoadingAnimation;
        private System.Windows.Forms.Panel CalculatingPanel;
        private System.Windows.Forms.PictureBox CalculatingAnimation;
        private System.Windows.Forms.Label CalculatingLabel;
        private Label label3;
        private LinkLabel ForgotPasswordLink;
        private Label label4;
        private Button button1;
        private LinkLabel linkLabel1;
        private Label label5;      
    }
}
