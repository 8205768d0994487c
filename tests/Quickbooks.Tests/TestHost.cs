/*
 * Acts as the main application form for the QuickBooks sync tests. The constructor sets the
 * configuration and passes itself in several roles, together with a TestDataProvider, to
 * QuickbooksSynchronizationProvider, whose Bootstrap registers a menu through AddMenu. PerformSync
 * and TransactionSearch click items of that menu. Dialogs the provider opens come back through
 * ShowDialog, which answers each by its type name. Messages written through ISyncLog are kept in
 * Log so a test can read Errors. AddCheckingAccount creates the bank account either through the
 * gateway's HTTP API or through a QBFC desktop session, depending on ConnectionType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QBFC13Lib;
using Stars.Tests;
using Xunit;
using System.Threading;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.Synchronization;
using SelnoVel.Stars.Synchronization.Quickbooks;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace Quickbooks.Tests
{
    /// <summary>
    /// The main form's side of the QuickBooks menu: it bootstraps the provider, clicks Perform
    /// Sync, answers the setup dialog with Connect and waits for the finished messages window.
    /// </summary>
    internal sealed class TestHost : Form, IExtensibleUx, IMainMenu, IMainForm, IConfiguration, ISyncLog, IQuickbooksPermissionProvider, IUserSessionInfo
    {
        /// <summary>
        /// Set by ShowDialog when the messages window opens; PerformSync waits on it and then
        /// resets it, so the next sync waits again.
        /// </summary>
        private readonly ManualResetEventSlim _finished = new ManualResetEventSlim();
        /// <summary>
        /// This is set through AddMenu, and both menu clicks below need it.
        /// </summary>
        private ToolStripItem _menu;
        public readonly TestDataProvider Data = new TestDataProvider();
        public readonly List<string> Log = new List<string>();

        public TestHost(ConnectionType connectionType, string gatewayAddress = null, string companyFileName = null)
        {
            ConnectionType = connectionType;
            GatewayAddress = gatewayAddress;
            // Unless one is given, each host gets its own company file name.
            CompanyFileName = companyFileName ?? "company-" + Guid.NewGuid().ToString("N") + ".qbw";
            DefaultCheckAccountName = "Checking";
            // This object serves as the provider's UX, menu, configuration and log host, and Data
            // serves as its data provider.
            new QuickbooksSynchronizationProvider(this, Data, this, this).Bootstrap(this, this, () => true);
        }

        /// <summary>Runs Perform Sync to its end and returns the messages window's text.</summary>
        public void PerformSync()
        {
            // The text must match exactly, including the & accelerator marker.
            var sync = ((ToolStripMenuItem)_menu).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Perform &Sync");
            sync.PerformClick();
            var deadline = DateTime.Now.AddMinutes(2);
            // Waits in 20 ms slices and pumps Windows messages between them so that UI work can
            // proceed, giving up after two minutes.
            while (!_finished.Wait(20) && DateTime.Now < deadline)
                Application.DoEvents();
            if (!_finished.IsSet) throw new TimeoutException("The sync did not finish.");
            _finished.Reset();
        }

        /// <summary>Clicks Transaction Search; the search window, opened after Connect, is handed to the given action.</summary>
        public void TransactionSearch(Action<Form> search)
        {
            // The action is stored before the click because ShowDialog calls it when the query
            // dialog opens.
            _search = search;
            ((ToolStripMenuItem)_menu).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "&Transaction Search...").PerformClick();
        }

        private Action<Form> _search;

        /// <summary>The company's bank account, entered in QuickBooks as a user would before syncing.</summary>
        public void AddCheckingAccount()
        {
            if (ConnectionType == ConnectionType.Online)
            {
                // A relative URI resolves under the base only if the base ends in a slash, as
                // FreeGatewayAddress's addresses do.
                using (var client = new HttpClient { BaseAddress = new Uri(new Uri(GatewayAddress), "api/v1/Quickbooks/") })
                {
                    // Opens a gateway session with an empty JSON body, and its SessionToken is
                    // sent as a header on the later request.
                    var session = JObject.Parse(client.PostAsync("Session", new StringContent("{}")).Result.Content.ReadAsStringAsync().Result);
                    client.DefaultRequestHeaders.Add("SessionToken", (string)session["SessionToken"]);
                    client.PostAsync("Account", new StringContent(JsonConvert.SerializeObject(new QbAccount { Name = "Checking", AccountType = AccountType.Bank }))).Result.EnsureSuccessStatusCode();
                }
                return;
            }
            // On the desktop, a QBFC session on the company file adds a bank account named
            // Checking and requires status code 0 from the one response.
            var sessionManager = new QBSessionManager();
            sessionManager.OpenConnection2("", "Test", ENConnectionType.ctLocalQBD);
            sessionManager.BeginSession(CompanyFileName, ENOpenMode.omDontCare);
            // Builds the request as a US message set, version 13.0.
            var request = sessionManager.CreateMsgSetRequest("US", 13, 0);
            var account = request.AppendAccountAddRq();
            account.Name.SetValue("Checking");
            account.AccountType.SetValue(ENAccountType.atBank);
            Assert.Equal(0, sessionManager.DoRequests(request).ResponseList.GetAt(0).StatusCode);
            sessionManager.EndSession();
            sessionManager.CloseConnection();
        }

        /// <summary>
        /// Joins the log lines that start with ERROR, one per line; the result is empty when there
        /// are none.
        /// </summary>
        public string Errors => string.Join("\n", Log.Where(l => l.StartsWith("ERROR")));

        /// <summary>The answer given to the manual entry dialog.</summary>
        public DialogResult ManualEntryAnswer = DialogResult.Cancel;

        public static string FreeGatewayAddress()
        {
            // Points at loopback on a port that Ports.Free found unused; the trailing slash is
            // what the API paths are resolved against.
            return $"http://127.0.0.1:{Ports.Free()}/";
        }

        // IExtensibleUx: dialogs are answered as a user would.
        public DialogResult ShowDialog(Form dialog)
        {
            // Dialogs are recognised by type name only.
            if (dialog.GetType().Name == "QbSyncSetupDialog")
            {
                // The dialog is shown first so that its accept button can be clicked, and the
                // DialogResult that follows is returned as the user's answer.
                dialog.Show();
                ((Button)dialog.AcceptButton).PerformClick();
                dialog.Hide();
                return dialog.DialogResult;
            }
            // The messages window appearing marks the end of the sync that PerformSync is waiting
            // for.
            if (dialog.GetType().Name == "QbSyncMessagesWindow")
                _finished.Set();
            if (dialog.GetType().Name == "QbTransactionQueryDialog")
                _search(dialog);
            if (dialog.GetType().Name == "QbManualEntryNeededDialog")
                return ManualEntryAnswer;
            // Any other dialog, including the messages window, is answered OK.
            return DialogResult.OK;
        }

        public void Show(Form form) { }
        public void ShowMdiForm(Form form) { }
        public IMainMenu MainMenu => this;
        public IMainForm MainForm => this;
        /// <summary>
        /// Actions run directly on the calling thread.
        /// </summary>
        public TResult InvokeOnUiThread<TResult>(Func<TResult> action) => action();
        public void InvokeOnUiThread(Action action) => action();
        public DialogResult ShowReceiptDetailsDialog(IWin32Window owner, int receiptNo) => DialogResult.OK;
        /// <summary>
        /// The long-running work runs synchronously, with no dialog.
        /// </summary>
        public void ShowLongRunningOperationDialog(string message, Action longRunningOperation) => longRunningOperation();
        public void AddMenu(ToolStripItem menu) => _menu = menu;
        public void AddStatusStripItem(ToolStripItem item) { }

        // IConfiguration
        public ConnectionType ConnectionType { get; set; }
        public string CompanyFileName { get; set; }
        public string DefaultCheckAccountName { get; set; }
        public bool ConnectionConfigured { get; set; }
        public string CompanyId { get; set; }
        public string GatewayAddress { get; set; }
        public void Save() { }

        // ISyncLog
        public void WriteBeginSync() { }
        public void WriteEndSync() { }
        /// <summary>
        /// List&lt;T&gt; is not thread-safe, so additions lock on the list itself.
        /// </summary>
        public void WriteMessage(string message, MessageLevel messageLevel = MessageLevel.Normal) { lock (Log) Log.Add(message); }
        public MessageReportingLevel MessageReportingLevel => MessageReportingLevel.Debug;

        public bool SyncAllowed => true;
        public string DatabaseServer => "server";
        public string DatabaseName => "stars";
        public int UserNo => 1;
        public Guid SessionGuid { get; } = Guid.NewGuid();
    }
}
