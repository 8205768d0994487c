/*
 * Shows a modal Windows Forms prompt with a message and two buttons, and returns a
 * GenericTwoOptionResult in place of the standard DialogResult. The public constructor fills in
 * the texts and colours, picks the default button, and then resizes the form to fit. Each button's
 * click handler records its choice and closes the form. The ShowDialog overloads hide the base
 * versions, run the base modal loop and then return the recorded choice, which stays Cancel if the
 * form is closed any other way. The static Show helpers create, show and dispose a dialog in one
 * call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    public class GenericTwoOptionDialog : Form
    {
        private GenericTwoOptionDialog()
        {
            InitializeComponent();
            // Starting at Cancel means closing through the title bar or Alt+F4 reports Cancel,
            // because no click handler ran.
            DialogResult = GenericTwoOptionResult.Cancel;
        }

        public GenericTwoOptionDialog(
            string caption,
            string message,
            string option1,
            string option2,
            GenericTwoOptionResult defaultAction = GenericTwoOptionResult.Option1,
            Color? option1Color = null,
            Color? option2Color = null)
            : this()
        {
            Text = caption;
            label1.Text = message;
            buttonOption1.Text = option1;
            buttonOption1.ForeColor = option1Color ?? Color.FromKnownColor(KnownColor.ControlText);
            buttonOption2.Text = option2;
            buttonOption2.ForeColor = option2Color ?? Color.FromKnownColor(KnownColor.ControlText);
            // Enter must trigger a real button, so Cancel is rejected; an undefined enum value
            // matches no case and leaves AcceptButton unset.
            switch (defaultAction)
            {
                case GenericTwoOptionResult.Option1:
                    AcceptButton = buttonOption1;
                    buttonOption1.Select();
                    break;
                case GenericTwoOptionResult.Option2:
                    AcceptButton = buttonOption2;
                    buttonOption2.Select();
                    break;
                case GenericTwoOptionResult.Cancel:
                    throw new ArgumentOutOfRangeException(
                        nameof(defaultAction),
                        @"Default action cannot be Cancel.");
            }
            // This must come after the texts are assigned because SetSize measures them.
            SetSize();
        }

        /// <summary>
        /// The form is widened to fit the longer button caption but is never narrowed. The height
        /// changes by the difference between the measured message height and the label's current
        /// height, so it can shrink or grow. For example, with the label at 131 and text measuring
        /// 80 plus its 28 vertical padding (4 + 24), the form loses 23 pixels.
        /// </summary>
        private void SetSize()
        {
            // get the width of the longest button
            var buttonWidth = TextRenderer.MeasureText(
                                  buttonOption1.Text,
                                  buttonOption1.Font,
                                  buttonOption1.Size,
                                  TextFormatFlags.SingleLine).Width + buttonOption1.Padding.Horizontal
                              + buttonOption1.Margin.Horizontal + Padding.Horizontal;

            var buttonWidth2 = TextRenderer.MeasureText(
                                   buttonOption2.Text,
                                   buttonOption2.Font,
                                   buttonOption2.Size,
                                   TextFormatFlags.SingleLine).Width + buttonOption2.Padding.Horizontal
                               + buttonOption2.Margin.Horizontal + Padding.Horizontal;

            // On a tie the second width is taken, which is the same value.
            var longestButton = buttonWidth > buttonWidth2 ? buttonWidth : buttonWidth2;

            if (longestButton > Width)
                Width = longestButton;

            var labelHeight = TextRenderer.MeasureText(
                                  label1.Text,
                                  label1.Font,
                                  label1.Size,
                                  TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter).Height
                              + label1.Padding.Vertical;
            // The label is docked Fill, so the height change goes to it while both buttons stay
            // docked at the bottom.
            Height += labelHeight - label1.Height;
        }

        [DefaultValue(GenericTwoOptionResult.Cancel)]
        [Browsable(false)]
        public new GenericTwoOptionResult DialogResult { get; private set; }

        private void buttonOption1_Click(object sender, EventArgs e)
        {
            DialogResult = GenericTwoOptionResult.Option1;
            // Closing ends the modal loop inside base.ShowDialog, which then returns to the
            // caller.
            Close();
        }

        private void buttonOption2_Click(object sender, EventArgs e)
        {
            DialogResult = GenericTwoOptionResult.Option2;
            Close();
        }

        public new GenericTwoOptionResult ShowDialog(IWin32Window owner)
        {
            // The base result is ignored; the answer comes from the property that the click
            // handlers set.
            base.ShowDialog(owner);
            return DialogResult;
        }

        public new GenericTwoOptionResult ShowDialog()
        {
            base.ShowDialog();
            return DialogResult;
        }

        public static GenericTwoOptionResult Show(
            IWin32Window owner,
            string Caption,
            string Message,
            string Option1,
            string Option2,
            GenericTwoOptionResult DefaultAction = GenericTwoOptionResult.Option1)
        {
            // The result is read inside the using block, before the form is disposed.
            using (var dialog = new GenericTwoOptionDialog(Caption, Message, Option1, Option2, DefaultAction))
            {
                return dialog.ShowDialog(owner);
            }
        }

        public static GenericTwoOptionResult Show(
            string Caption,
            string Message,
            string Option1,
            string Option2,
            GenericTwoOptionResult DefaultAction = GenericTwoOptionResult.Option1)
        {
            using (var dialog = new GenericTwoOptionDialog(Caption, Message, Option1, Option2, DefaultAction))
            {
                return dialog.ShowDialog();
            }
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOption1 = new System.Windows.Forms.Button();
            this.buttonOption2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 24);
            this.label1.Size = new System.Drawing.Size(389, 131);
            this.label1.TabIndex = 0;
            this.label1.Text = "Message";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonOption1
            // 
            this.buttonOption1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonOption1.Location = new System.Drawing.Point(0, 131);
            this.buttonOption1.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOption1.Name = "buttonOption1";
            this.buttonOption1.Size = new System.Drawing.Size(389, 31);
            this.buttonOption1.TabIndex = 0;
            this.buttonOption1.Text = "Option 1";
            this.buttonOption1.UseVisualStyleBackColor = true;
            this.buttonOption1.Click += new System.EventHandler(this.buttonOption1_Click);
            // 
            // buttonOption2
            // 
            this.buttonOption2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonOption2.Location = new System.Drawing.Point(0, 162);
            this.buttonOption2.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOption2.Name = "buttonOption2";
            this.buttonOption2.Size = new System.Drawing.Size(389, 31);
            this.buttonOption2.TabIndex = 1;
            this.buttonOption2.Text = "Option 2";
            this.buttonOption2.UseVisualStyleBackColor = true;
            this.buttonOption2.Click += new System.EventHandler(this.buttonOption2_Click);
            // 
            // GenericTwoOptionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 193);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOption1);
            this.Controls.Add(this.buttonOption2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenericTwoOptionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// These fields are created in InitializeComponent, so that call must come first in the
        /// private constructor before any member uses them.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOption1;
        private System.Windows.Forms.Button buttonOption2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
