/*
 * Turns daily unearned-fee amounts from the data provider into QuickBooks journal entries that
 * move each deferred revenue liability account to its new unearned balance. DoSync first creates
 * any missing accounts, then reads each liability account's balance and last journal date, and
 * starts from the earliest of those dates. QueueAddJournalEntries walks each day up to today and
 * queues one entry per fee type whose liability account is due. The shared balances dictionary is
 * updated as each entry is queued, so the next day's entry is measured against that new balance.
 * Connection.ExecuteQueuedRequests then sends everything that was queued.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.SyncPipeline
{
    using Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Runtime.Remoting;
    using System.Threading.Tasks;

    /// <summary>
    /// A sync step built on SyncProcessBase, which provides the connection, the data provider and
    /// the reporting methods used here.
    /// </summary>
    internal class UnearnedFeesSync : SyncProcessBase
    {
        /// <summary>
        /// Start date used for any liability account that has no journal entry in QuickBooks yet.
        /// </summary>
        private readonly DateTime _defaultUnearnedFeesSyncDate;

        public UnearnedFeesSync(QuickbooksConnection connection, IQbDataProvider qbDataProvider, ISyncLog syncLog, DateTime defaultUnearnedFeesSyncDate)
            : base(connection, qbDataProvider, syncLog)
        {
            _defaultUnearnedFeesSyncDate = defaultUnearnedFeesSyncDate;
        }

        /// <summary>
        /// Returns true on success and false only for a SyncException; every other caught exception
        /// is reported and then rethrown.
        /// </summary>
        public override bool DoSync()
        {
            try
            {
                ReportInfo("Ensuring required items exist in QuickBooks.");
                EnsureAccountsExist();

                ReportInfo("Querying deferred revenue accounts.");
                var balances = GetBalance(LiabilityAccounts);
                var nextSyncDates = GetNextAdjustmentDate(LiabilityAccounts);

                // The walk starts at the earliest date across all seven liability accounts, so Min
                // never sees an empty set; accounts whose own date is later are skipped day by day
                // in QueueAddJournalEntries.
                var from = nextSyncDates.Min(x => x.Value);

                ReportInfo("Calculating unearned fees. This may take a while.");
                // For example, a start date 45 days before today gives 45 > 30 and triggers the
                // warning.
                if ((DateTime.Today - from).TotalDays > 30)
                    ReportInfo("Your last recorded unearned fees data is over 30 days ago. This process may take quite a long time depending on the size of your institution. Please be patient.");

                // QueueAddJournalEntries looks up every day from 'from' to today in this result,
                // so the provider must return an entry for each of those days.
                var unearnedFeesResults = QbDataProvider.CalculateUnearnedFees(from, DateTime.Today);

                QueueAddJournalEntries(balances, nextSyncDates, unearnedFeesResults, from, DateTime.Today);

                ReportInfo("Waiting for all requests to finish....");
                // Up to here entries are only queued; this call sends them.
                Connection.ExecuteQueuedRequests();

                ReportInfo("Unearned fees sync has finished successfully.");
            }
            catch (AggregateException ex)
            {
                // An aggregate holding several exceptions is rethrown as it is.
                if (ex.InnerExceptions.Count > 1)
                    throw;

                // A lone TimeoutException is reported and thrown unwrapped.
                if (ex.InnerExceptions[0] is TimeoutException)
                {
                    ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");
                    throw ex.InnerExceptions[0];
                }

                // networkException ends up false only when the inner exception is a
                // TaskCanceledException whose token was not cancelled. An HttpRequestException,
                // any other exception type, or a cancelled token leaves it true.
                var networkException = ex.InnerExceptions[0] is HttpRequestException;
                if (!(ex.InnerExceptions[0] is TaskCanceledException task) || task.CancellationToken.IsCancellationRequested)
                {
                    networkException = true;
                }

                ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");

                // When networkException is true the original aggregate is rethrown; otherwise the
                // uncancelled TaskCanceledException is turned into a new TimeoutException.
                if (networkException)
                    throw;

                throw new TimeoutException();
            }
            catch (RemotingException)
            {
                ReportError("The connection was interrupted during sync. Please try again.");
                throw;
            }
            catch (SocketException)
            {
                ReportError("The connection was interrupted during sync. Please try again. If you see errors during the next sync, please close and restart QuickBooks or the RDS Server.");
                throw;
            }
            catch (SyncException ex)
            {
                // This is the only failure that ends the step normally, with a false result.
                ReportError($"An error occurred which prevents this process from continuing: {ex.Message}");
                return false;
            }
            catch (Exception ex)
            {
                ReportError("An unexpected error occurred which may result in duplicate entries in QuickBooks. Please contact support for assistance. Error: " + ex.Message);
                throw;
            }

            return true;
        }

        /// <summary>
        /// Runs day by day, inclusive of both dates. For each fee type it maps to an income account
        /// and its paired liability account. An account is skipped while its next adjustment date
        /// is after the current day, so the day of its last journal entry is included.
        /// JournalAmount is the current balance minus the rounded unearned value, rounded to the
        /// culture's currency digits. Example: balance 1200.00 and unearned 1000.004 round to
        /// 1000.00, giving JournalAmount 200.00 and NewBalance 1000.00.
        /// </summary>
        private void QueueAddJournalEntries(Dictionary<Account, decimal> balances,
            IDictionary<Account, DateTime> nextSyncDates,
            IDictionary<DateTime, Dictionary<ItemType, decimal>> unearnedFeesResults,
            DateTime fromDate,
            DateTime toDate)
        {
            for (var currentDate = fromDate; currentDate <= toDate; currentDate = currentDate.AddDays(1))
            {
                // A fee type that is missing from FeeTypeAccountLookup, or a day missing from the
                // results, throws KeyNotFoundException here.
                var changes = unearnedFeesResults[currentDate]
                    .Select((unearned) => new
                    {
                        unearned,
                        incomeAccount = FeeTypeAccountLookup[unearned.Key]
                    })
                    .Select(a => new
                    {
                        a,
                        liabilityAccount = IncomeToLiabilityAccountLookup[a.incomeAccount]
                    })
                    .Where(a => nextSyncDates[a.liabilityAccount] <= currentDate)
                    .Select(a => new
                    {
                        a,
                        balance = balances[a.liabilityAccount],
                    })
                    .Select(a => new
                    {
                        a,
                        roundedUnearnedValue = a.a.a.unearned.Value.CurrencyRound(MidpointRounding.AwayFromZero)
                    })
                    .Select(a => new UnearnedFeesJournalEntry
                    {
                        Date = currentDate,
                        IncomeAccount = a.a.a.a.incomeAccount,
                        LiabilityAccount = a.a.a.liabilityAccount,
                        JournalAmount = Math.Round(a.a.balance - a.roundedUnearnedValue, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits, MidpointRounding.AwayFromZero),
                        NewBalance = a.roundedUnearnedValue
                    })
                    .ToList();

                foreach (var entry in changes)
                {
                    // The error callback reads its account names, amount and date from this entry.
                    var capturedEntry = entry;

                    // The success callback reports the first credit and debit account, the credit
                    // amount and the transaction date that QuickBooks returns.
                    Connection.QueueAddJournalEntry(entry, (qbEntry) =>
                        {
                            ReportInfo(string.Format("Journal entry added successfully for {3:d}, credit account {0}; debit account {1}; amount {2:c}",
                                qbEntry.JournalLines.OfType<QbJournalCreditLine>().Select(l => l.AccountName).FirstOrDefault(),
                                qbEntry.JournalLines.OfType<QbJournalDebitLine>().Select(l => l.AccountName).FirstOrDefault(),
                                qbEntry.JournalLines.OfType<QbJournalCreditLine>().Select(l => l.Amount).FirstOrDefault(),
                                qbEntry.TxnDate),
                                level: MessageLevel.Warning);
                        },
                        err => ReportError(string.Format("Error adding journal entry for {3:d}. The balance may be incorrect now, but Stars will try to readjust it on next sync. Liability account {0}; income account {1}; amount {2:c}: ",
                            capturedEntry.LiabilityAccount,
                            capturedEntry.IncomeAccount,
                            capturedEntry.JournalAmount,
                            capturedEntry.Date) + err.Message)
                    );

                    // The balance is changed at queue time, not when QuickBooks confirms the
                    // entry, so the next day's difference builds on the expected balance even if
                    // this request later fails.
                    balances[entry.LiabilityAccount] = entry.NewBalance;
                }
            }
        }

        private decimal GetBalance(Account account)
        {
            // Logged at Verbose level only.
            ReportInfo($"Retrieving balance for account {account.FullName}", MessageLevel.Verbose);
            return Connection.GetAccountBalance(account);
        }

        /// <summary>
        /// Makes one balance request per account; a repeated account would make Add throw
        /// ArgumentException.
        /// </summary>
        private Dictionary<Account, decimal> GetBalance(IList<Account> accounts)
        {
            var ret = new Dictionary<Account, decimal>(accounts.Count);

            foreach (var account in accounts)
            {
                ret.Add(account, GetBalance(account));
            }

            return ret;
        }

        /// <summary>
        /// Returns the date of the account's last journal entry, or the configured default date
        /// when there is none. The caller treats that date as still open, so the day of the last
        /// entry is processed again.
        /// </summary>
        private DateTime GetNextAdjustmentDate(Account account)
        {
            ReportInfo($"Retrieving last journal entry date for account {account.FullName}", MessageLevel.Verbose);
            var lastUnearnedAdjustment = Connection.GetLastJournalEntry(account);

            if (lastUnearnedAdjustment == null)
            {
                ReportInfo($"Account {account.FullName} has no recent journal entries. Will start synchronizing data from {_defaultUnearnedFeesSyncDate:d}", MessageLevel.Normal);
                return _defaultUnearnedFeesSyncDate;
            }

            ReportInfo($"Account {account.FullName} last journal entry was dated {lastUnearnedAdjustment.TxnDate:d}", MessageLevel.Warning);
            return lastUnearnedAdjustment.TxnDate;
        }

        /// <summary>
        /// Same as the balance lookup, but collects each account's next adjustment date.
        /// </summary>
        private Dictionary<Account, DateTime> GetNextAdjustmentDate(IList<Account> accounts)
        {
            var ret = new Dictionary<Account, DateTime>(accounts.Count());

            foreach (var account in accounts)
            {
                ret.Add(account, GetNextAdjustmentDate(account));
            }

            return ret;
        }

        /// <summary>
        /// Covers both the liability and income accounts; a message is reported only when
        /// AddIfNotExists returns true.
        /// </summary>
        private void EnsureAccountsExist()
        {
            foreach (Account account in LiabilityAccounts.Concat(IncomeAccounts))
            {
                if (Connection.AddIfNotExists(account, true))
                    ReportInfo($"Account {account} was added successfully.");
            }
        }

        /// <summary>
        /// Every ItemType value the provider returns must appear here; there are seven entries, one
        /// per income account.
        /// </summary>
        private static readonly Dictionary<ItemType, Account> FeeTypeAccountLookup = new Dictionary<ItemType, Account>
        {
            { ItemType.Tuition, Account.DeferredRevenueIncomeTuition },
            { ItemType.Agent, Account.DeferredRevenueIncomeAgent },
            { ItemType.AirportPickup, Account.DeferredRevenueIncomeAirport },
            { ItemType.AccommodationArrangement, Account.DeferredRevenueIncomeAccomArr },
            { ItemType.AccomodationPayment, Account.DeferredRevenueIncomeAccomPay },
            { ItemType.Insurance, Account.DeferredRevenueIncomeInsurance },
            { ItemType.Other, Account.DeferredRevenueIncomeOther },
        };

        /// <summary>
        /// Pairs each income account with the liability account whose balance it adjusts; covers
        /// all seven income accounts.
        /// </summary>
        private static readonly Dictionary<Account, Account> IncomeToLiabilityAccountLookup = new Dictionary<Account, Account>
        {
            { Account.DeferredRevenueIncomeTuition, Account.DeferredRevenueLiabilityTuition },
            { Account.DeferredRevenueIncomeAgent, Account.DeferredRevenueLiabilityAgent },
            { Account.DeferredRevenueIncomeAccomArr, Account.DeferredRevenueLiabilityAccomArr },
            { Account.DeferredRevenueIncomeAccomPay, Account.DeferredRevenueLiabilityAccomPay },
            { Account.DeferredRevenueIncomeAirport, Account.DeferredRevenueLiabilityAirport },
            { Account.DeferredRevenueIncomeInsurance, Account.DeferredRevenueLiabilityInsurance },
            { Account.DeferredRevenueIncomeOther, Account.DeferredRevenueLiabilityOther },
        };

        /// <summary>
        /// The accounts whose balances and last journal dates drive the sync; order affects only
        /// the order of the queries and their log messages.
        /// </summary>
        private static readonly Account[] LiabilityAccounts = new Account[]
        {
            Account.DeferredRevenueLiabilityTuition,
            Account.DeferredRevenueLiabilityAgent,
            Account.DeferredRevenueLiabilityAirport,
            Account.DeferredRevenueLiabilityAccomArr,
            Account.DeferredRevenueLiabilityAccomPay,
            Account.DeferredRevenueLiabilityInsurance,
            Account.DeferredRevenueLiabilityOther,
        };

        /// <summary>
        /// Created in EnsureAccountsExist after the liability accounts.
        /// </summary>
        private static readonly Account[] IncomeAccounts = new Account[]
        {
            Account.DeferredRevenueIncomeTuition,
            Account.DeferredRevenueIncomeAgent,
            Account.DeferredRevenueIncomeAirport,
            Account.DeferredRevenueIncomeAccomArr,
            Account.DeferredRevenueIncomeAccomPay,
            Account.DeferredRevenueIncomeInsurance,
            Account.DeferredRevenueIncomeOther,
        };
    }
}
