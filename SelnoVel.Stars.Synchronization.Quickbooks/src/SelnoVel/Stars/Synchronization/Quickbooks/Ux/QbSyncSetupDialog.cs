/*
 * Shows a form for the connection type, the Desktop company file and the unearned-fee start date,
 * and opens a QuickBooks connection when Connect is clicked. Connect writes the type and file name
 * to the configuration, then builds either an Online session or a Desktop connection. On success
 * it marks the connection configured, saves, and closes with OK, exposing the connection in
 * QbConnection and the date in SelectedSyncDate. Failures and an Online company not yet authorised
 * keep the form open, so the user can try again.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization.Quickbooks.Desktop;
using SelnoVel.Stars.Synchronization.Quickbooks.Online;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    /// <summary>
    /// Asks where to sync to (QuickBooks Desktop, through the remote connector, or Online) and from
    /// which date unearned fees start, then opens the connection. OK only once it is open.
    /// </summary>
    internal class QbSyncSetupDialog : Form
    {
        /// <summary>
        /// Held for Connect, which runs after the constructor has returned.
        /// </summary>
        private readonly IConfiguration _configuration;
        private readonly IQbDataProvider _qbDataProvider;
        private readonly IUserSessionInfo _userSessionInfo;
        private readonly ISyncLog _syncLog;
        private readonly ComboBox _connectionType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly TextBox _companyFile = new TextBox { Width = 250 };
        private readonly DateTimePicker _syncDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 250 };

        public QbSyncSetupDialog(IConfiguration configuration, IQbDataProvider qbDataProvider, IUserSessionInfo userSessionInfo, ISyncLog syncLog)
        {
            _configuration = configuration;
            _qbDataProvider = qbDataProvider;
            _userSessionInfo = userSessionInfo;
            _syncLog = syncLog;
            Text = "QuickBooks Sync";
            Width = 300;
            Height = 300;
            // The saved connection type is preselected; the list holds the enum values themselves,
            // so SelectedItem casts straight back in Connect.
            _connectionType.Items.AddRange(new object[] { ConnectionType.Desktop, ConnectionType.DesktopRemote, ConnectionType.Online });
            _connectionType.SelectedItem = configuration.ConnectionType;
            _companyFile.Text = configuration.CompanyFileName;
            _syncDate.Value = DateTime.Today;
            // Connect has no DialogResult, so clicking it never closes the form by itself; only a
            // successful Connect sets OK.
            var connect = new Button { Text = "Connect", Width = 120 };
            var cancel = new Button { Text = "Cancel", Width = 120, DialogResult = DialogResult.Cancel };
            connect.Click += (s, e) => Connect();
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            layout.Controls.AddRange(new Control[]
            {
                new Label { Text = "Connect to:", AutoSize = true }, _connectionType,
                new Label { Text = "Company file (QuickBooks Desktop):", AutoSize = true }, _companyFile,
                new Label { Text = "Sync unearned fees from:", AutoSize = true }, _syncDate,
                connect, cancel
            });
            Controls.Add(layout);
            AcceptButton = connect;
            CancelButton = cancel;
        }

        /// <summary>
        /// Null until Connect succeeds; it is set only to an Online session that reported itself
        /// connected, or to a Desktop connection.
        /// </summary>
        public QuickbooksConnection QbConnection { get; private set; }

        /// <summary>
        /// The time of day is dropped, so the picker's value is returned at midnight.
        /// </summary>
        public DateTime SelectedSyncDate
        {
            get { return _syncDate.Value.Date; }
        }

        /// <summary>
        /// Saves the choice and opens the connection. Online, a company not yet authorised opens
        /// the gateway's connect page, and the user connects again once done.
        /// </summary>
        private void Connect()
        {
            // Set before the connection is built, since both connections are given the
            // configuration; Save runs only after a successful connect, though these values stay
            // changed in memory after a failure.
            _configuration.ConnectionType = (ConnectionType)_connectionType.SelectedItem;
            _configuration.CompanyFileName = _companyFile.Text;
            try
            {
                if (_configuration.ConnectionType == ConnectionType.Online)
                {
                    bool connected;
                    var online = QuickbooksOnlineConnection.CreateSession(_configuration, _userSessionInfo, _qbDataProvider, out connected);
                    if (!connected)
                    {
                        // The connect page's address is read before the unconnected session is
                        // disconnected, then opened through the shell, and the method returns
                        // without setting OK.
                        var uri = online.GetUserConnectionUri();
                        online.Disconnect();
                        Process.Start(uri);
                        MessageBox.Show(this, "Please authorise Stars in QuickBooks Online in the page opened, then connect again.", Text);
                        return;
                    }
                    QbConnection = online;
                }
                else
                {
                    QbConnection = new QuickbooksDesktopConnection(_configuration, _qbDataProvider);
                }
            }
            catch (Exception ex)
            {
                // An exception from either connection is logged and shown, and the form stays open
                // for another try.
                _syncLog.WriteMessage("Connecting to QuickBooks failed: " + ex.Message, MessageLevel.Error);
                MessageBox.Show(this, "Could not connect to QuickBooks: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _configuration.ConnectionConfigured = true;
            _configuration.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
