/*
 * Collects a registered name and license key and checks them through the supplied login manager
 * when OK is clicked, closing with DialogResult.OK only when validation returns true. A false
 * result or an exception shows an error box and leaves the dialog open for another try; the third
 * failure rethrows out of the click handler.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    internal partial class LicenseKeyInput : Form
    {
        private readonly LoginManager _login;
        /// <summary>
        /// Pre-decremented in the catch, so failures one and two allow a retry and the third
        /// reaches zero and rethrows.
        /// </summary>
        private int TriesLeft = 3;

        public LicenseKeyInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the text boxes exist before they are filled.
        /// </summary>
        public LicenseKeyInput(LoginManager login, string currentCompany, string currentKey) : this()
        {
            _login = login;

            textCompanyName.Text = currentCompany;
            textKey.Text = currentKey;
        }

        /// <summary>
        /// Null hides the expiry label; a date shows it in the current culture's short date format.
        /// </summary>
        public DateTime? CurrentExpiry
        {
            set
            {
                if (value != null)
                {
                    labelCurrentExpiry.Text = String.Format("Your current license expires {0:d}.", value.Value);
                    labelCurrentExpiry.Visible = true;
                }
                else
                {
                    labelCurrentExpiry.Visible = false;
                }
            }
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                var valid = _login.ValidateLicense(new LicenseKey(textKey.Text), textCompanyName.Text);

                if (valid != true)
                    throw new InvalidOperationException("Bad key or cannot validate");

                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                MessageBox.Show(this,
                                "That registration key doesn't seem to be valid or may have expired. Double-check it and try again!",
                                "Hmm, That Didn't Work 🔐",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                if ( --TriesLeft <= 0)
                    throw;
            }
        }
    }
}
