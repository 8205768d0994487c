using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Email;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Runs an individual email merge (one email per enrolment or per offer) once shown, with a
    /// progress bar and a Cancel button. It closes with OK when the run ends, cancelled or not;
    /// Result then holds the counts and failures. An error closes it with Cancel and no Result.
    /// </summary>
    public partial class EmailMergeProgressDialog : Form
    {
        private Func<CancellationToken, Task<EmailMergeResult>> _merge;
        private readonly CancellationTokenSource _cancellation = new CancellationTokenSource();

        public EmailMergeProgressDialog()
        {
            InitializeComponent();
        }

        public EmailMergeProgressDialog(EmailMergeService service, IList<LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow> rows, EmailMergeOptions options) : this()
        {
            service.ProgressChanged += service_ProgressChanged;
            _merge = token => service.ExecuteIndividualMergeAsync(rows, options, token);
        }

        /// <summary>Merges one email per offer through Outlook.</summary>
        public void SetOfferMergeData(IList<OfferSimple.OFFER_SIMPLERow> rows, EmailMergeOptions options)
        {
            var service = new OfferEmailMergeService(new OutlookEmailProvider());
            service.ProgressChanged += service_ProgressChanged;
            _merge = token => service.ExecuteIndividualMergeAsync(rows, options, token);
        }

        public EmailMergeResult Result { get; private set; }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Result = await _merge(_cancellation.Token);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "The email merge stopped: " + ex.Message, "Email Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
            }
        }

        private void service_ProgressChanged(object sender, EmailMergeProgressEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => service_ProgressChanged(sender, e)));
                return;
            }
            progressBar.Maximum = Math.Max(e.Total, 1);
            progressBar.Value = Math.Min(e.Current, progressBar.Maximum);
            labelStatus.Text = $"{e.Current} of {e.Total}: {e.CurrentStudentName}";
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The merge stops before its next email and reports the rest as not sent.
            _cancellation.Cancel();
            buttonCancel.Enabled = false;
        }
    }
}
