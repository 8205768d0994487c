/*
 * Collects which data categories to include in an export, sends them as one request through the
 * API client, and closes once the server accepts it. A static flag remembers an accepted request
 * for the rest of the process, so any later instance of the dialog makes the user confirm several
 * warnings before asking again. The Begin button is disabled while the request runs and enabled
 * again afterwards.
 */
using System;
using System.Windows.Forms;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DataGridViewColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode;
using DataGridViewColumnSortMode = System.Windows.Forms.DataGridViewColumnSortMode;
using DataGridViewHeaderCell = System.Windows.Forms.DataGridViewHeaderCell;
using DataGridViewTextBoxColumn = System.Windows.Forms.DataGridViewTextBoxColumn;
using SelnoVel.Stars.Services.Client;
using Control = System.Windows.Forms.Control;
using System.Data.SqlClient;

namespace SelnoVel.Stars.Forms.Dialogs
{
	public partial class DataExportDialog : Form
	{
		/// <summary>
		/// Static, so every instance shares it and it outlives the dialog; it is set only after the
		/// server accepts a request and is never cleared here.
		/// </summary>
		private static bool AlreadyRequested = false;

		public DataExportDialog()
		{
			InitializeComponent();
		}

		private async void buttonBegin_Click(object sender, EventArgs e)
		{
			// After an accepted request the user must answer Yes to all five prompts below; any
			// other answer returns before anything is sent and while the button is still enabled.
			if (AlreadyRequested)
			{
				if (MessageBox.Show(this, "Your data export is already in progress. Are you really sure you want to request an additional export?", "Request in progress", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					return;

				if (MessageBox.Show(this, "Requesting too many data exports will slow everything down. Are you really sure?", "Request in progress", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					return;

				if (MessageBox.Show(this, "Requesting too many data exports will slow everything down. Are you really sure?", "Request in progress", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					return;

				if (MessageBox.Show(this, "Requesting too many data exports will slow everything down. Are you really sure?", "Request in progress", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					return;

				if (MessageBox.Show(this, "Requesting too many data exports will slow everything down. Are you really sure?", "Request in progress", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					return;
			}

			// Disabled before the await so a second click cannot start a parallel request while
			// this one is pending.
			buttonBegin.Enabled = false;

			try
			{
				var settings = new ExportDataDto
				{
					AccommodationProviderDocuments = checkFamilyDocs.Checked,
					AccommodationProviderPhotos = checkFamilyPhotos.Checked,
					AgentDocuments = checkAgentDocs.Checked,
					BaseData = checkBase.Checked,
					StudentDocuments = checkStudentDocs.Checked,
					StudentPhotos = checkStudentPhotos.Checked,
					Templates = checkTemplates.Checked,
					TourGroupDocuments = checkTourDocs.Checked
				};

				var client = Globals.GetApiClient();

				// A false result and a thrown exception both leave the dialog open with an error
				// message, so the user can retry with the same choices.
				var result = await client.RequestDataExportAsync(settings);

				if (result)
				{
					MessageBox.Show(this, "Your data export request is being processed. You will receive an email once it is ready.\n\nThis process may take a number of hours so PLEASE BE PATIENT. If you do not see an email within 48 hours please contact your vendor for assistance.", "Request Accepted");

					AlreadyRequested = true;
					this.Close();
				}
				else
				{
					MessageBox.Show(this, "Something went wrong. Please try your request again.", "Error");
				}
			}
			catch (Exception exc)
			{
				ErrorLog.DumpException(exc, "Data export");
				MessageBox.Show(this, "Something went wrong. Please try your request again.", "Error");
			}
			finally
			{
				// Runs on success, failure and exception alike, so after a failed attempt the
				// button is usable again.
				buttonBegin.Enabled = true;
			}
		}
	}
}
