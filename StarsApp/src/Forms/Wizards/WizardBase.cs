using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Wizards
{
    /// <summary>
    /// Frame of the step-by-step dialogs: a header with the step's title, text and image, the
    /// PagePanel that holds the pages, and Back, Next, Finish and Cancel buttons. The buttons call
    /// OnPrevPage, OnNextPage and OnFinished; a wizard switches its pages there and says which
    /// buttons are live through EnabledButtons. Finish closes the dialog with OK, Cancel with Cancel.
    /// </summary>
    public class WizardBase : Form
    {
        private readonly Label _stepTitle;
        private readonly Label _stepText;
        private readonly PictureBox _wizardImage;
        private readonly Button _backButton, _nextButton, _finishButton, _cancelButton;
        private WizardButtons _enabledButtons;
        protected Panel PagePanel;

        public WizardBase()
        {
            var header = new Panel { Dock = DockStyle.Top, Height = 72, BackColor = SystemColors.Window };
            _wizardImage = new PictureBox { Dock = DockStyle.Right, Width = 72, SizeMode = PictureBoxSizeMode.CenterImage };
            _stepTitle = new Label { Location = new Point(12, 8), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            _stepText = new Label { Location = new Point(24, 28), Size = new Size(400, 40), Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
            header.Controls.AddRange(new Control[] { _stepTitle, _stepText, _wizardImage });

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            _cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            _finishButton = new Button { Text = "Finish" };
            _nextButton = new Button { Text = "Next >" };
            _backButton = new Button { Text = "< Back" };
            buttons.Controls.AddRange(new Control[] { _cancelButton, _finishButton, _nextButton, _backButton });
            _backButton.Click += (s, e) => OnPrevPage();
            _nextButton.Click += (s, e) => OnNextPage();
            _finishButton.Click += (s, e) => OnFinished();

            PagePanel = new Panel { Dock = DockStyle.Fill };
            Controls.Add(PagePanel);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 2, BorderStyle = BorderStyle.Fixed3D });
            Controls.Add(header);
            Controls.Add(buttons);

            CancelButton = _cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            EnabledButtons = WizardButtons.None;
        }

        [DefaultValue(WizardButtons.None)]
        public WizardButtons EnabledButtons
        {
            get { return _enabledButtons; }
            set
            {
                _enabledButtons = value;
                _backButton.Enabled = (value & WizardButtons.Back) != 0;
                _nextButton.Enabled = (value & WizardButtons.Next) != 0;
                _finishButton.Enabled = (value & WizardButtons.Finish) != 0;
                // Enter presses the button that moves the wizard on.
                AcceptButton = _nextButton.Enabled ? _nextButton : _finishButton.Enabled ? _finishButton : null;
            }
        }

        public string StepTitle
        {
            get { return _stepTitle.Text; }
            set { _stepTitle.Text = value; }
        }

        public string StepText
        {
            get { return _stepText.Text; }
            set { _stepText.Text = value; }
        }

        public Image WizardImage
        {
            get { return _wizardImage.Image; }
            set { _wizardImage.Image = value; }
        }

        protected virtual void OnNextPage()
        {
        }

        protected virtual void OnPrevPage()
        {
        }

        /// <summary>
        /// The dialog ends with OK once the wizard's own finish work has run.
        /// </summary>
        protected virtual void OnFinished()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
