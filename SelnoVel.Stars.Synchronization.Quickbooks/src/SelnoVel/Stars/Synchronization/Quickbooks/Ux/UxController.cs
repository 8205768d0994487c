/*
 * Adds a QuickBooks menu and a status-bar icon to the host application, and drives the sync and
 * the transaction search from them. A sync first runs a setup dialog that yields a connection and
 * a date, then checks a tax preference. It then builds a fixed sequence of sync steps and runs
 * them one after another on a BackgroundWorker, retrying a step on timeouts and some connection
 * errors. Steps that need user input raise events whose handlers show dialogs on the UI thread and
 * write the answers back into the event arguments. The _syncInProgress flag, the messages window
 * and the menu item states are shared between the sync starter, the worker callbacks and the
 * form-closing check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Timers;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization.Quickbooks.Ux;
using SelnoVel.Stars.Win32API;
using Timer = System.Timers.Timer;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using SelnoVel.Stars.Synchronization.Quickbooks.SyncPipeline;
using System.Net.Sockets;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    class UxController
    {
        private readonly IExtensibleUx _extensibleUx;
        private readonly IConfiguration _configuration;
        private readonly IQbDataProvider _qbDataProvider;
        private readonly ISyncLog _syncLog;
        private readonly IQuickbooksPermissionProvider _quickbooksPermissionProvider;
        private readonly IUserSessionInfo _userSessionInfo;

        private ToolStripMenuItem _menu;
        private ToolStripMenuItem _performSyncToolStripMenuItem;
        private ToolStripMenuItem _refreshQb;
        private ToolStripMenuItem _quickbooksOptionsMenuItem;
        private ToolStripMenuItem _transactionSearchToolStripMenuItem;
        private ToolStripSeparator _separator;
        private ToolStripStatusLabel _trayIcon;

        /// <summary>
        /// Set true just before the worker starts and cleared in the completion handler's finally
        /// block. While it is true, closing the main form is refused.
        /// </summary>
        private bool _syncInProgress;
        /// <summary>
        /// Called by the Refresh menu item, and its return value is ignored.
        /// </summary>
        public Func<bool> _func;

        /// <summary>
        /// Set only while a sync runs or its results are shown, and null at other times, which
        /// ShowMessagesWindow checks before use.
        /// </summary>
        private QbSyncMessagesWindow _qbMessagesWindow;

        /// <summary>
        /// Retry budget for each sync step. The check below tests the counter before decrementing
        /// it, so a step can be retried five times, running six times in all, before the sync is
        /// aborted.
        /// </summary>
        private const int MAX_RETRIES = 5;

        public UxController(IExtensibleUx extensibleUx, IConfiguration configuration, IQbDataProvider qbDataProvider, ISyncLog syncLog, IQuickbooksPermissionProvider quickbooksPermissionProvider, IUserSessionInfo userSessionInfo, Func<bool> func)
        {
            _extensibleUx = extensibleUx;
            _configuration = configuration;
            _qbDataProvider = qbDataProvider;
            _syncLog = syncLog;
            _quickbooksPermissionProvider = quickbooksPermissionProvider;
            _userSessionInfo = userSessionInfo;
            _func = func;
        }

        public void InitializeUx()
        {
            _menu = new ToolStripMenuItem("&Quickbooks");
            _refreshQb = new ToolStripMenuItem("Refresh &Quickbooks", null, (sender, args) => QuickBooksRefresh());
            _menu.DropDownItems.Add(_refreshQb);
            // The Perform Sync item is created only when sync is permitted at this point, so
            // _performSyncToolStripMenuItem stays null otherwise.
            if (_quickbooksPermissionProvider.SyncAllowed)
            {
                _performSyncToolStripMenuItem = new ToolStripMenuItem("Perform &Sync", null, (sender, args) => BeginSync());
                _menu.DropDownItems.Add(_performSyncToolStripMenuItem);
            }
            _transactionSearchToolStripMenuItem = new ToolStripMenuItem(
                "&Transaction Search...", 
                null,
                (sender, args) => ShowTransactionSearchDialog()
                );
            _separator = new ToolStripSeparator();
            _quickbooksOptionsMenuItem = new ToolStripMenuItem("Options...", null,
                (sender, args) => ShowOptionsDialog());
            
            _menu.DropDownItems.AddRange(new ToolStripItem[] {_transactionSearchToolStripMenuItem, _separator, _quickbooksOptionsMenuItem});

            _extensibleUx.MainMenu.AddMenu(_menu);
            // Hooked so that exiting the application can be blocked while a sync is running.
            _extensibleUx.MainForm.FormClosing += MainForm_FormClosing;

            // Starts hidden and is shown only while a sync runs. Clicking it reopens the messages
            // window.
            _trayIcon = new ToolStripStatusLabel
            {
                AutoToolTip = true,
                AutoSize = false,
                DisplayStyle = ToolStripItemDisplayStyle.Image,
                Image = Properties.Resources.quickbooks_tray,
                Name = "trayQBIcon",
                Visible = false,
                ToolTipText = "A QuickBooks operation is in progress",
                Size = new Size(19,24)
            };
            _trayIcon.Click +=  (s,e) => ShowMessagesWindow();

            _extensibleUx.MainForm.AddStatusStripItem(_trayIcon);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting Cancel keeps the main form open until the completion handler clears the
            // flag.
            if (_syncInProgress)
            {
                MessageBox.Show(_extensibleUx.MainForm,
                    "A QuickBooks sync operation is in progress. Please wait for this to finish before exiting.",
                    "Operation In Progress");
                e.Cancel = true;
            }
        }

        private void QuickBooksRefresh()
        {
            _func.Invoke();
        }

        private void BeginSync()
        {
            // Permission is checked again at sync time, not only when the menu was built.
            if (!_quickbooksPermissionProvider.SyncAllowed)
            {
                MessageBox.Show(_extensibleUx.MainForm, "Permission denied.", "QuickBooks Sync", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            if (_userSessionInfo == null)
            {
                MessageBox.Show(_extensibleUx.MainForm,
                    "The current user does not have valid session information and cannot perform a sync.",
                    "Unsupported user login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            QuickbooksConnection connection;
            DateTime unearnedFeesDate;
            // The setup dialog is created on the UI thread and disposed right after the connection
            // and chosen date are read from it. Cancelling it ends the sync before anything else
            // happens.
            using (
                var qbSetup =
                    _extensibleUx.InvokeOnUiThread(() => new QbSyncSetupDialog(_configuration, _qbDataProvider, _userSessionInfo, _syncLog))
                )
            {
                if (_extensibleUx.ShowDialog(qbSetup) != DialogResult.OK)
                {
                    return;
                }
                connection = qbSetup.QbConnection;
                unearnedFeesDate = qbSetup.SelectedSyncDate;
            }

            // Read inside a long-running-operation dialog because it queries QuickBooks. The local
            // stays false unless the lambda sets it, and false is treated as the preference being
            // off.
            bool isIsUsingAmountsIncludeTaxSet = false;
            _extensibleUx.ShowLongRunningOperationDialog("Verifying QuickBooks Preferences", () => {
                isIsUsingAmountsIncludeTaxSet = connection.IsIsUsingAmountsIncludeTaxSet;
            });

            // Without this preference the sync stops, and the connection opened by the setup
            // dialog is closed before returning.
            if (!isIsUsingAmountsIncludeTaxSet)
            {
                MessageBox.Show(_extensibleUx.MainForm,
                    @"The QuickBooks company preference ""Allow tax inclusive (gross) prices and costs to be entered."" must be enabled in order to properly sync tax-inclusive amounts. Please enable this option under Sales Tax preferences in QuickBooks and try again.",
                    "QuickBooks Preferences", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                connection.Disconnect();
                return;
            }

            // The steps are built before the flag is set, so an exception while building them
            // leaves the form closable.
            var pipeline = InitializePipeline(connection, unearnedFeesDate);
            _syncInProgress = true;
            // Created on the UI thread even though the worker later assigns its SyncSession for
            // each step.
            _qbMessagesWindow = _extensibleUx.InvokeOnUiThread(() => new QbSyncMessagesWindow());
            
            var worker = new BackgroundWorker();
            worker.DoWork += (o, s) =>
            {
                // Steps run strictly in pipeline order. An exception escaping one step skips every
                // later step and becomes the worker's error.
                foreach (var syncPipe in pipeline)
                {
                    _qbMessagesWindow.SyncSession = syncPipe;
                    bool retry;
                    // The counter is reset for each step and shared by both catch blocks, so
                    // timeouts and connection errors draw on the same budget. Example: five
                    // timeouts in a row log five warnings and retry; a sixth, with the counter at
                    // 0, logs the error and throws SyncException.
                    int retryCount = MAX_RETRIES;
                    do
                    {
                        retry = false;
                        try
                        {
                            // A retry calls DoSync on the same step object again.
                            syncPipe.DoSync();
                        }
                        catch (TimeoutException ex)
                        {
                            if (retryCount-- <= 0)
                            {
                                _syncLog.WriteMessage("Operation timed out. Maximum number of retries exceeded. Check your network connection and try again.", MessageLevel.Error);
                                throw new SyncException("Maximum number of retries exceeded.", ex);
                            }
                            else
                            {
                                _syncLog.WriteMessage("Operation timed out, retrying.", MessageLevel.Warning);
                                retry = true;
                            }
                        }
                        catch (AggregateException ex)
                        {
                            // Flattened so nested AggregateExceptions are examined as one list. If
                            // any inner exception is marked for rethrow below, the original
                            // exception is rethrown unchanged; otherwise the retry budget is
                            // checked.
                            var flattened = ex.Flatten();
                            bool rethrow = false;
                            foreach (var inner in flattened.InnerExceptions)
                            {
                                // An HTTP failure whose cause is an IOException, or a WebException
                                // wrapping an IOException, is logged and retried. With no cause,
                                // or a WebException with no cause or another cause, it is
                                // rethrown.
                                if (inner is System.Net.Http.HttpRequestException)
                                {
                                    if (inner.InnerException == null)
                                    {
                                        rethrow = true;
                                    }
                                    else if (inner.InnerException is IOException)
                                    {
                                        _syncLog.WriteMessage(String.Format("Connection error (will retry): {0}", inner.InnerException.Message), MessageLevel.Normal);
                                    }
                                    else if (inner.InnerException is WebException)
                                    {
                                        if (inner.InnerException.InnerException == null)
                                        {
                                            rethrow = true;
                                        }
                                        else if (inner.InnerException.InnerException is IOException)
                                        {
                                            _syncLog.WriteMessage(String.Format("Connection error (will retry): {0}", inner.InnerException.Message), MessageLevel.Normal);
                                        }
                                        else
                                        {
                                            rethrow = true;
                                        }
                                    }
                                }
                                else if (inner is SqlException)
                                {
                                    if (inner.InnerException == null)
                                    {
                                        rethrow = true;
                                    }
                                    else if (inner.InnerException is Win32Exception)
                                    {
                                        if (((Win32Exception)inner.InnerException).ErrorCode == -2147467259)
                                        {
                                            _syncLog.WriteMessage(String.Format("Connection timeout (will retry): {0}", inner.Message), MessageLevel.Normal);
                                        }
                                        else
                                        {
                                            rethrow = true;
                                        }
                                    }
                                    else
                                    {
                                        rethrow = true;
                                    }
                                }
                                else
                                {
                                    rethrow = true;
                                }
                            }

                            // throw; keeps the original AggregateException and its stack trace for
                            // the completion handler.
                            if (rethrow)
                                throw;

                            // Same budget check as for timeouts, with the counter tested before it
                            // is decremented.
                            if (retryCount-- <= 0)
                            {
                                _syncLog.WriteMessage("Connection to server lost or timed out. Maximum number of retries exceeded. Check your network connection and try again.", MessageLevel.Error);
                                throw new SyncException("Maximum number of retries exceeded.", ex);
                            }
                            else
                            {
                                _syncLog.WriteMessage("Connection to server lost or timed out, retrying.", MessageLevel.Warning);
                                retry = true;
                            }
                        }
                    } while (retry);
                }
            };
            // s.Error holds any exception that left DoWork, including the SyncException from an
            // exhausted retry budget.
            worker.RunWorkerCompleted += (o, s) =>
            {
                try
                {
                    QbSyncResult result;
                    // The branch order matters. A worker error reports CriticalFailure even if
                    // steps also recorded errors. Otherwise the result is Errors when any step's
                    // HasErrors is true, and Ok when none is.
                    if (s.Error != null)
                    {
                        result = QbSyncResult.CriticalFailure;
                        _syncLog.WriteMessage(String.Format("Exception encountered: {0}", s.Error), MessageLevel.Error);
                    }
                    else if (
                        pipeline.Any(
                            session =>
                                session.HasErrors))
                    {
                        result = QbSyncResult.Errors;
                    }
                    else
                    {
                        result = QbSyncResult.Ok;
                    }

                    _syncLog.WriteEndSync();

                    // The window is hidden before it is reopened modally, because WinForms will
                    // not show an already visible form with ShowDialog.
                    _extensibleUx.InvokeOnUiThread(() =>
                    {
                        _trayIcon.Visible = false;
                        _qbMessagesWindow.SyncSession = null;
                        _qbMessagesWindow.ShowFinishedMessage(result);
                        _qbMessagesWindow.Visible = false;
                    });

                    // Blocks until the user closes the results. The window is then disposed and
                    // the field cleared, so the tray icon and balloon stop opening it.
                    _extensibleUx.ShowDialog(_qbMessagesWindow);
                    _qbMessagesWindow.Dispose();
                    _qbMessagesWindow = null;

                    // The sync date is stamped and the configuration saved whatever the result,
                    // CriticalFailure included.
                    _qbDataProvider.QbTransSyncDate = DateTime.Now;
                    _configuration.Save();
                    connection.Disconnect();
                }
                finally
                {
                    // Kept in finally so the flag and menu items are restored even if showing
                    // results, saving or disconnecting throws. Without this the flag would stay
                    // true and the main form could not be closed.
                    _syncInProgress = false;
                    _performSyncToolStripMenuItem.Enabled = true;
                    _performSyncToolStripMenuItem.Text = "Perform &Sync";
                    _quickbooksOptionsMenuItem.Enabled = true;
                }
            };

            // Disabling Perform Sync and Options stops a second sync, or an options change, from
            // starting while this one runs.
            _extensibleUx.InvokeOnUiThread(() =>
            {
                _performSyncToolStripMenuItem.Enabled = false;
                _performSyncToolStripMenuItem.Text = "Sync In Progress...";
                _quickbooksOptionsMenuItem.Enabled = false;
                _trayIcon.Visible = true;

                var balloon = new BalloonToolTip
                {
                    ToolTipIcon = ToolTipIcon.Info,
                    Alignment = BalloonAlignment.TopMiddle,
                };
                // Like the tray icon, the balloon opens the messages window when clicked.
                balloon.Click += (s, e) => ShowMessagesWindow();
                balloon.ShowBalloon(_trayIcon, "QuickBooks Sync", "The QuickBooks sync operation will continue to run in the background. Click on the icon to display messages.");
            });

            // The begin marker is written just before the worker starts and the end marker in the
            // completion handler, so together they bracket the whole run.
            _syncLog.WriteBeginSync();
            worker.RunWorkerAsync();
        }

        private void ShowMessagesWindow()
        {
            // Does nothing outside a sync, when the window is null.
            if (_qbMessagesWindow == null)
                return;

            _extensibleUx.InvokeOnUiThread(() =>
            {
                // An open window is brought forward rather than shown a second time.
                if (_qbMessagesWindow.Visible)
                    _qbMessagesWindow.BringToFront();
                else
                    _extensibleUx.Show(_qbMessagesWindow);
            });
        }

        /// <summary>
        /// Builds each sync step over the same connection and wires its prompts to dialogs. The
        /// handlers run their dialogs through InvokeOnUiThread because DoSync runs on the worker
        /// thread, and they pass answers back by setting properties on the event arguments. The
        /// returned array fixes the run order: invoices, receipts, credits, homestay bills, debits,
        /// deleted homestay bills, then unearned fees.
        /// </summary>
        private IEnumerable<SyncProcessBase> InitializePipeline(QuickbooksConnection connection, DateTime defaultUnearnedFeesSyncDate)
        {
            var invoiceSync = new InvoiceSync(connection, _qbDataProvider, _syncLog);
            invoiceSync.NewOtherItemTypeNeeded += (o, i) => _extensibleUx.InvokeOnUiThread(() =>
            {
                using (
                    var dialog = new GetQbItemTypeDialog(i.Item, _qbDataProvider.GetExtendedInfo(i.Item), i.PossibleItemTypes))
                {
                    // The request is cancelled both when the dialog is not confirmed and when it
                    // is confirmed with no type selected. Only a confirmed selection sets
                    // ItemType.
                    if (_extensibleUx.ShowDialog(dialog) == DialogResult.OK)
                    {
                        if (dialog.SelectedType == null)
                        {
                            i.Cancel = true;
                        }
                        else
                        {
                            i.ItemType = dialog.SelectedType.Value;
                        }
                    }
                    else
                    {
                        i.Cancel = true;
                    }
                }
            });
            invoiceSync.ManualEntryNeeded += (o, args) => _extensibleUx.InvokeOnUiThread(() =>
            {
                using (var dialog = new QbManualEntryNeededDialog(args))
                {
                    // The dialog result itself is the answer handed back to the sync.
                    args.DialogResult = _extensibleUx.ShowDialog(dialog);
                }
            });
            invoiceSync.InvoiceSelectionNeeded += (o, args) => _extensibleUx.InvokeOnUiThread(() =>
            {
                string instructions;
                // Only the instruction text depends on the reason, and any reason without its own
                // case gets the generic text.
                switch (args.Reason)
                {
                    case SelectionNeededReason.MultipleMatches:
                        instructions = "This invoice has multiple possible matches.\nPlease choose the matching item from QuickBooks.";
                        break;
                    case SelectionNeededReason.TransactionNumberMismatch:
                        instructions = "A possible match was found but the invoice number QuickBooks is different.\nPlease choose the matching item from QuickBooks.";
                        break;
                    default:
                        instructions = "Please choose the matching invoice from QuickBooks.";
                        break;
                }
                using (var dialog = new QbInvoiceMatchDialog(args.MatchCandidates, args.Invoice) { Instructions = instructions})
                {
                    // The dialog result is ignored here, and the chosen candidate and UserResult
                    // are copied back however the dialog closed.
                    _extensibleUx.ShowDialog(dialog);
                    args.SelectedMatch = dialog.ChosenCandidate;
                    args.UserResult = dialog.UserResult;
                }
            });

            var receiptSync = new ReceiptSync(connection, _qbDataProvider, _syncLog);
            receiptSync.ReceiptSelectionNeeded += (o, args) => _extensibleUx.InvokeOnUiThread(() =>
            {
                string instructions;
                switch (args.Reason)
                {
                    case SelectionNeededReason.MultipleMatches:
                        instructions = "This receipt has multiple possible matches.\nPlease choose the matching item from QuickBooks.";
                        break;
                    // Receipts have an extra case, for a receipt credited against an invoice that
                    // was ignored.
                    case SelectionNeededReason.RelatedTransactionIgnored:
                        instructions = "This receipt is credited against an invoice which has been ignored.\nPlease choose the matching item from QuickBooks.";
                        break;
                    case SelectionNeededReason.TransactionNumberMismatch:
                        instructions = "A possible match was found but the receipt number QuickBooks is different.\nPlease choose the matching item from QuickBooks.";
                        break;
                    default:
                        instructions = "Please choose the matching receipt from QuickBooks.";
                        break;
                }
                // Same pattern as for invoices: the chosen allocation and UserResult are copied
                // back however the dialog closed.
                using (var dialog = new QbReceiptMatchDialog(args.Allocations, args.ReceiptDate, args.ReceiptNo, _extensibleUx) { Instructions = instructions })
                {
                    _extensibleUx.ShowDialog(dialog);
                    args.SelectedAllocation = dialog.ChosenAllocation;
                    args.UserResult = dialog.UserResult;
                }
            });

            var creditSync = new CreditSync(connection, _qbDataProvider, _syncLog, _configuration);
            // Same item-type handling as for invoices, including cancelling when no type is
            // confirmed.
            creditSync.NewOtherItemTypeNeeded += (o, i) => _extensibleUx.InvokeOnUiThread(() =>
            {
                using (
                    var dialog = new GetQbItemTypeDialog(i.Item, _qbDataProvider.GetExtendedInfo(i.Item), i.PossibleItemTypes))
                {
                    if (_extensibleUx.ShowDialog(dialog) == DialogResult.OK)
                    {
                        if (dialog.SelectedType == null)
                        {
                            i.Cancel = true;
                        }
                        else
                        {
                            i.ItemType = dialog.SelectedType.Value;
                        }
                    }
                    else
                    {
                        i.Cancel = true;
                    }
                }
            });
            creditSync.AccountSelectionNeeded += (o, args) => _extensibleUx.InvokeOnUiThread(() =>
            {
                // The dialog receives the args object itself, and nothing is copied back from it
                // here.
                using (var dialog = new QbAccountDialog(args))
                {
                    _extensibleUx.ShowDialog(dialog);
                }
            });
            creditSync.ManualEntryNeeded += (o, args) => _extensibleUx.InvokeOnUiThread(() =>
            {
                using (var dialog = new QbManualEntryNeededDialog(args))
                {
                    args.DialogResult = _extensibleUx.ShowDialog(dialog);
                }
            });

            var debitSync = new DebitSync(connection, _qbDataProvider, _syncLog, _configuration);
            debitSync.AccountSelectionNeeded += (o, args) => _extensibleUx.InvokeOnUiThread(() =>
            {
                using (var dialog = new QbAccountDialog(args))
                {
                    _extensibleUx.ShowDialog(dialog);
                }
            });

            // The only step that uses the date picked in the setup dialog.
            var unearnedFeesSync = new UnearnedFeesSync(connection, _qbDataProvider, _syncLog,
                defaultUnearnedFeesSyncDate);

            var homestayBillSync = new HomestayBillSync(connection, _qbDataProvider, _syncLog);

            var homestayBillDeleteSync = new DeletedHomestayBillSync(connection, _qbDataProvider, _syncLog);

            return new SyncProcessBase[]
            {
                invoiceSync,
                receiptSync,
                creditSync,
                homestayBillSync,
                debitSync,
                homestayBillDeleteSync,
                unearnedFeesSync
            };
        }

        private void ShowOptionsDialog()
        {
            // Created on the UI thread and disposed once the dialog closes.
            using (
                var options =
                    _extensibleUx.InvokeOnUiThread(() => new QbOptionsDialog(_configuration, _qbDataProvider)))
            {
                _extensibleUx.ShowDialog(options);
            }
        }

        private void ShowTransactionSearchDialog()
        {
            // Search needs a connection set up by an earlier sync, so it is refused on a first run
            // or when no connection is configured.
            if (_qbDataProvider.IsFirstRun || !_configuration.ConnectionConfigured)
            {
                MessageBox.Show(_extensibleUx.MainForm, "It would appear the QuickBooks Sync has never been run. Please perform a sync before using this feature.", "QuickBooks Transaction Query",
                    MessageBoxButtons.OK);
                return;
            }

            if (_userSessionInfo == null)
            {
                MessageBox.Show(_extensibleUx.MainForm,
                    "The current user does not have valid session information and cannot perform a sync.",
                    "Unsupported user login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Online connections are turned away before any dialog opens.
            if (_configuration.ConnectionType == ConnectionType.Online)
            {
                MessageBox.Show(_extensibleUx.MainForm, "Sorry, Transaction Search is not available for QuickBooks Online.",
                    "Feature not available", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Declared outside the try so the finally can close whatever connection the setup
            // dialog produced, even if the search dialog throws.
            QuickbooksConnection connection = null;
            try
            {
                using (
                    var qbSetup =
                        _extensibleUx.InvokeOnUiThread(() => new QbSyncSetupDialog(_configuration, _qbDataProvider, _userSessionInfo, _syncLog))
                    )
                {
                    if (_extensibleUx.ShowDialog(qbSetup) != DialogResult.OK)
                    {
                        return;
                    }
                    connection = qbSetup.QbConnection;
                }

                // Guards against a setup dialog that reports OK without providing a connection.
                if (connection == null)
                    return;

                using (var searchDialog = _extensibleUx.InvokeOnUiThread(() => new QbTransactionQueryDialog(connection)))
                {
                    _extensibleUx.ShowDialog(searchDialog);
                }
            }
            finally
            {
                if(connection != null)
                    connection.Disconnect();
            }
        }
    }
}
