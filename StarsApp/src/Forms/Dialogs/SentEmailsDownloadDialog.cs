/*
 * Reads a stored access token from the app configuration when the dialog is created, then on
 * request downloads a zip of sent-email logs with that token into a file the user picks.
 */
using System;
using System.Net;
using System.Web;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    public partial class SentEmailsDownloadDialog : Form
    {
        private string access_token = string.Empty;
        public SentEmailsDownloadDialog()
        {
            InitializeComponent();

            using (var db = new StarsDB(openConnection: true))
            {
                using (var cmd = db.NewCommand(@"SELECT CONFIG_VALUE FROM APP_CONFIG WHERE CONFIG_NAME = 'AutoEmailsAccessToken'"))
                {
                    var value = (string)cmd.ExecuteScalar();
                    this.access_token = value;
                }
            }

            // A missing or empty value throws from the constructor, so the dialog is never shown
            // without a token.
            if (string.IsNullOrEmpty(this.access_token))
            {
                throw new Exception("Missing Config");
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            string file = "emails_flush.zip";
            // The token is URL-encoded so characters such as & or + survive inside the query
            // string.
            string url = $"https://autoemails.example/getdatafromautoemail.php?file={file}&access_key=" + HttpUtility.UrlEncode(access_token);


            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "ZIP files (*.zip)|*.zip";
                saveFileDialog.FileName = file; // Set the default file name
                // Cancelling the save dialog downloads nothing and shows no message.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string destinationPath = saveFileDialog.FileName;
                    // DownloadFile is synchronous, so the form does not respond until the whole
                    // file has been written.
                    using (WebClient webClient = new WebClient())
                    {
                        // Download the file
                        webClient.DownloadFile(url, destinationPath);
                    }

                    MessageBox.Show($"Emails logs were downloaded to {destinationPath}");
                }
            }
        }
    }
}
