using System;
using System.Diagnostics;
using System.Threading.Tasks;
using SelnoVel.Stars.CometUI;
using SelnoVel.Stars.CometUI.NotificationFeed.ViewModels;
using SelnoVel.Stars.CometUI.NotificationFeed.Views;
using SelnoVel.Stars.Services;
using SelnoVel.Stars.Services.Client;
using SelnoVel.Stars.Properties;
using System.Windows.Forms;
using SelnoVel.Stars;

namespace SelnoVel.Stars.Forms
{
	public partial class NotificationFeedWindowHost : Form
	{
		private readonly LoginManager _loginManager = null;
		private readonly NotificationFeedWindowViewModel _viewModel = null;


		internal NotificationFeedWindowHost (LoginManager loginManager)
		{
			_loginManager = loginManager;

			InitializeComponent();

			// Explicitly set the same icon as the application.
			//
			Icon = Properties.Resources.mainicon;

			// The _viewModel isn't loaded yet. The user might need to login an app account for
			// the feed to be accessed.
			//
			_viewModel = new NotificationFeedWindowViewModel(notificationFeedItems:null);

			var windowsFormsInteropController = new WindowsFormsInteropNotificationFeedWindowController(this);


			_viewModel.ViewNotificationCommand = new RelayCommand(
				execute: (object o) =>
				{
					// Only a NotificationFeedItem can be opened; any other parameter, null
					// included, throws instead of showing an empty dialog.
					if (!(o is NotificationFeedItem nfi)) throw new InvalidOperationException();

					var viewModel = new NotificationFeedItemDialogViewModel(nfi);

					// Define a browser action
					if (!String.IsNullOrEmpty(nfi.ActionUrl))
					{
						if (Uri.TryCreate(nfi.ActionUrl, UriKind.Absolute, out Uri actionUri))
						{
							// The Notification ActionUrl is absolute. We allow only https or http URLs and not file:///
							// or loopback URLs
							if (actionUri.IsAbsoluteUri && !actionUri.IsLoopback && !actionUri.IsFile
								&& (actionUri.Scheme == Uri.UriSchemeHttp || actionUri.Scheme == Uri.UriSchemeHttps))
							{
								// The command is set only for an absolute http or https URL that
								// isn't loopback; otherwise ActionButtonCommand is never assigned,
								// so an empty, relative or other-scheme URL gets no browser
								// action.
								viewModel.ActionButtonCommand = new RelayCommand((_) =>
								{
									// The notifications Action URL is an external website. Launch the default
									// browser.
									//
									Process.Start(actionUri.ToString());
								});
							}
						}
					}

					windowsFormsInteropController.ShowNotificationFeedItemDialog(viewModel);
				});

			var ctrl = new NotificationFeedWindow(_viewModel);
			elementHost.Child = ctrl;

			// Fetch the list of notifications from the Stars Services.
			//
			this.Shown += async (o,e) => await LoadNotificationFeedAsync();

		}

		private async void btnCheckForUpdates_Click(object sender, EventArgs e)
		{
			// Disabled for the whole check so a second click can't start another update dialog
			// while one is running.
			btnCheckForUpdates.Enabled = false;
			try
			{
				// Integrate the manual "Check for Updates" flow into the same code path as the automatic checks
				// run on startup. That way we don't duplicate the effort of locating and invoking the setup application.
				await SelnoVel.Stars.Services.UpdateCheckService.ShowUpdateCheckDialogAsync(this);
			}
			finally
			{
				// The form may be closed and disposed while the update dialog is awaited, so the
				// button is touched only if it still exists.
				if (!IsDisposed)
					btnCheckForUpdates.Enabled = true;
			}
		}

		private async Task LoadNotificationFeedAsync()
		{
			try
			{
				_viewModel.IsLoading = true;

				var client = _loginManager.GetApiClient();
				var returnedItems = await client.GetNotificationsAsync();

				// A null result shows a message and returns, keeping any items already listed; the
				// finally block still clears IsLoading.
				if (returnedItems == null)
				{
					ErrorLog.WriteError("GetNotifications returned null", "Load notification feed");

					System.Windows.Forms.MessageBox.Show(this, "Sorry, we were unable to load the notifications feed at this time.");
					return;
				}


				// Cleared before adding so a repeated load replaces the list instead of appending
				// duplicates.
				_viewModel.NotificationFeedItems.Clear();
				foreach (var item in returnedItems)
					_viewModel.NotificationFeedItems.Add(item);
			}
			catch (Exception ex)
			{
				// Exceptions are logged only, with no message box, and the list stays as it was.
				ErrorLog.DumpException(ex, "Load notification feed");
			}
			finally
			{
				_viewModel.IsLoading = false;
			}
		}
	}
}
