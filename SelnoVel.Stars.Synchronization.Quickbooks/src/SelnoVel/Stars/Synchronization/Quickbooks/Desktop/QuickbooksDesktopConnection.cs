/*
 * Connects to a QuickBooks Desktop company file through the QBFC session manager and turns Stars
 * customers, vendors, items, invoices, credits, receipts, checks, bills and journal entries into
 * QuickBooks requests. The constructor opens the connection and session, and Dispose ends both.
 * Every message set is built by CreateMsgSetRequest for the highest qbXML version the session
 * reports. Immediate methods build a one-off message set, send it with DoRequests and read its
 * first response, typically treating status 0 as found, the no-match statuses as absent and other
 * codes as failure. Queue methods instead append to one shared pending batch through
 * QueueRequestCore, which files a callback under each request's index. ExecuteQueuedRequests sends
 * that batch and runs the callbacks in order, so a request that refers to another through a macro
 * must be queued after it, in the same batch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using QBFC13Lib;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Desktop
{
    /// <summary>
    /// An instance owns one session manager, one pending request batch and a few caches. All of
    /// them are plain fields with no locking, and every method on the instance shares them.
    /// </summary>
    internal sealed class QuickbooksDesktopConnection : QuickbooksConnection
    {
        /// <summary>
        /// Supplies the extended details that the Add methods copy into customer, vendor and item
        /// requests: addresses, phone numbers, notes, prices and tax settings. It is only read
        /// here.
        /// </summary>
        private readonly IQbDataProvider _qbDataProvider;
        /// <summary>
        /// Set only after both OpenConnection2 and BeginSession succeed. Every request, immediate
        /// or queued, goes through this manager, and Dispose ends the session and closes the
        /// connection on it.
        /// </summary>
        private readonly QBSessionManager _sessionManager;
        /// <summary>
        /// Maps an Account to its QuickBooks ListID, so repeated references to the same account
        /// cost one account query per connection. Examples are the income, asset, COGS and
        /// reconciliation accounts. Only GetQbListId writes entries, and nothing removes them.
        /// </summary>
        private readonly Dictionary<Account, string> _qbAccountListIdCacheDictionary = new Dictionary<Account, string>();
        /// <summary>
        /// Maps an upper-cased agent full name to that sales rep's initials. GetSalesRepInitial
        /// clears it and refills it from a full sales rep query on a miss, and AddSalesRep adds the
        /// rep it has just created.
        /// </summary>
        private readonly Dictionary<string, string> _salesRepCacheDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Maps a request's index in the pending batch to the callback run on that request's
        /// response. RequestMsgSet creates it together with the batch, and ExecuteQueuedRequests
        /// takes both away, so it is null whenever no batch is pending.
        /// </summary>
        private Dictionary<int, Action<IResponse>> _requestExecutedActions;
        /// <summary>
        /// The pending batch of queued requests. It is null until the first queue call, and
        /// ExecuteQueuedRequests swaps it out before sending.
        /// </summary>
        private IMsgSetRequest _requestMsgSet;
        /// <summary>
        /// The qbXML version chosen from the session's supported list. Version finds it on first
        /// use, and every later message set reuses it.
        /// </summary>
        private QbXmlVersion _version;
        /// <summary>
        /// Set by Dispose after teardown. CreateMsgSetRequest then refuses to build requests, and a
        /// second Dispose skips the teardown.
        /// </summary>
        private bool _disconnected;
        /// <summary>
        /// Null until IsIsUsingAmountsIncludeTaxSet first queries the company preferences. The
        /// answer is then kept for the life of the connection.
        /// </summary>
        private bool? _isIsUsingAmountsIncludeTaxSet;

        public QuickbooksDesktopConnection(IConfiguration configuration, IQbDataProvider qbDataProvider)
        {
            _qbDataProvider = qbDataProvider;

            // DesktopRemote selects the remote connection type; every other ConnectionType opens a
            // local connection.
            bool isServer = configuration.ConnectionType == ConnectionType.DesktopRemote;
            string companyFileName = configuration.CompanyFileName;

            QBSessionManager sessionManager = null;
            // Records whether OpenConnection2 got through, so the catch closes the connection only
            // when one exists. A failure while creating the manager or opening the connection
            // leaves nothing to clean up.
            bool connectionOpened = false;
            try
            {
                // The session manager COM class is created from its CLSID at run time. Where COM
                // is absent (Mono), the QBFC13 interop's own session manager is created instead.
                sessionManager = Type.GetType("Mono.Runtime") != null ? new QBSessionManager() :
                    (QBSessionManager) Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("22E885D7-FB0B-49E3-B905-CCA6BD526B52")));
                // The empty first argument is the application ID, and "Stars" is the application
                // name shown to QuickBooks.
                sessionManager.OpenConnection2("", "Stars", isServer ? ENConnectionType.ctRemoteQBD : ENConnectionType.ctLocalQBD);
                connectionOpened = true;
                // omDontCare lets the session use the company file in whatever open mode it
                // already has. If BeginSession throws, the catch closes the connection opened
                // above before rethrowing.
                sessionManager.BeginSession(companyFileName, ENOpenMode.omDontCare);
                // Assigned last, so a half-opened manager is never stored on the instance.
                _sessionManager = sessionManager;
            }
            catch (Exception)
            {
                if (connectionOpened)
                    sessionManager.CloseConnection();
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Starts a batch lazily. The first queue call after construction, or after
        /// ExecuteQueuedRequests, creates both the message set and a fresh callback map; later
        /// calls keep appending to that same pair.
        /// </summary>
        private IMsgSetRequest RequestMsgSet
        {
            get
            {
                if (_requestMsgSet != null)
                {
                    return _requestMsgSet;
                }
                _requestMsgSet = CreateMsgSetRequest();
                // The map is created here alongside the batch. Any code that reads RequestMsgSet
                // before writing to _requestExecutedActions therefore finds the map non-null, and
                // QueueRequestCore depends on that order.
                _requestExecutedActions = new Dictionary<int, Action<IResponse>>();
                return _requestMsgSet;
            }
        }

        private QbXmlVersion Version
        {
            get
            {
                // Determined once per connection. If DetermineVersion throws before assigning,
                // _version stays null and the next access tries again.
                if (_version == null)
                    DetermineVersion();
                return _version;
            }
        }

        /// <summary>
        /// Group 1 is an optional two-letter upper-case country prefix, and groups 2 and 3 are the
        /// major and minor digits. "CA13.0" gives CA, 13 and 0, while "13.0" leaves group 1 empty.
        /// </summary>
        private static readonly Regex VersionStringRegex = new Regex(@"^([A-Z][A-Z])?([0-9]*)\.([0-9]*)$");

        private void DetermineVersion()
        {
            // Parses every version string the session reports and keeps the greatest, using
            // QbXmlVersion's own ordering. A string with no country prefix is taken as US, so
            // "13.0" becomes US 13.0. For a string the regex cannot match, groups 2 and 3 are
            // empty and short.Parse throws FormatException. If the session reports no versions,
            // Max over these objects yields null.
            _version = _sessionManager.QBXMLVersionsForSession
                                      .Cast<string>()
                                      .Select(version => new { version, match = VersionStringRegex.Match(version) })
                                      .Select(a => new { a, containsCountry = !string.IsNullOrEmpty(a.match.Groups[1].Value) })
                                      .Select(a => new QbXmlVersion
                                      {
                                          Country = a.containsCountry ? a.a.match.Groups[1].Value : "US",
                                          QbXmlMajorVersion = short.Parse(a.a.match.Groups[2].Value),
                                          QbXmlMinorVersion = short.Parse(a.a.match.Groups[3].Value),
                                      })
                                      .Max();
        }

        /// <summary>
        /// Every message set, immediate or batched, is built here, so each one carries the
        /// session's chosen country and version. roeContinue tells QuickBooks to keep processing
        /// the rest of a message set after one request fails. For that reason each caller checks
        /// every response's own status.
        /// </summary>
        private IMsgSetRequest CreateMsgSetRequest()
        {
            // After Dispose there is no session, and failing here gives an
            // InvalidOperationException instead of a COM error from the manager.
            if (_disconnected)
                throw new InvalidOperationException("Disposed or not connected.");
            var msgSetRequest = _sessionManager.CreateMsgSetRequest(Version.Country, Version.QbXmlMajorVersion, Version.QbXmlMinorVersion);
            msgSetRequest.Attributes.OnError = ENRqOnError.roeContinue;
            return msgSetRequest;
        }

        /// <summary>
        /// Sends a message set synchronously over the open session and returns one response per
        /// request, in request order. Callers index the responses with GetAt, using position 0 for
        /// single-request sets.
        /// </summary>
        private IMsgSetResponse DoRequests(IMsgSetRequest request)
        {
            return _sessionManager.DoRequests(request);
        }

        /// <summary>
        /// Teardown runs only when disposing, and only once. EndSession and CloseConnection are
        /// tried separately and their exceptions are swallowed, so a failed EndSession still
        /// attempts CloseConnection. _disconnected is set whether either call succeeded or not.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!_disconnected)
                {
                    try
                    {
                        _sessionManager.EndSession();
                    }
                    catch
                    {
                    }
                    try
                    {
                        _sessionManager.CloseConnection();
                    }
                    catch
                    {
                    }
                    _disconnected = true;
                }
            }
            // The base class gets its own chance to release resources, whether or not this
            // instance had a session to end.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Asks QuickBooks once per connection whether the company enters amounts with tax
        /// included. The preferences query is limited to the SalesTaxPreferences element, so only
        /// that part of the preferences comes back.
        /// </summary>
        public override bool IsIsUsingAmountsIncludeTaxSet
        {
            get
            {
                if (!_isIsUsingAmountsIncludeTaxSet.HasValue)
                {
                    // Uses its own one-off message set, so calling this while a batch is pending
                    // leaves the batch untouched.
                    var msgSet = CreateMsgSetRequest();
                    var query = msgSet.AppendPreferencesQueryRq();
                    query.IncludeRetElementList.Add("SalesTaxPreferences");
                    // Response 0's detail is cast straight to the preferences type, with no status
                    // check before it.
                    var response = (IPreferencesRet)DoRequests(msgSet).ResponseList.GetAt(0).Detail;
                    _isIsUsingAmountsIncludeTaxSet = response.SalesTaxPreferences.IsUsingAmountsIncludeTax.GetValue();
                }
                return _isIsUsingAmountsIncludeTaxSet.Value;
            }
        }

        public override bool SupportsSalesReps
        {
            get { return true; }
        }

        public override bool SupportsBills
        {
            get { return true; }
        }

        /// <summary>
        /// Returns false when QuickBooks already has the account, and true after creating it. In
        /// the false case it can first copy QuickBooks' data into the Stars account. A parent is
        /// created first, recursively up the chain, because the child's ParentRef must carry the
        /// ListID of an account that already exists.
        /// </summary>
        public override bool AddIfNotExists(Account account, bool updateFromQuickbooks = true)
        {
            var qbAccount = GetQbAccount(account);

            if (qbAccount != null)
            {
                if (updateFromQuickbooks)
                {
                    // The Stars account takes its values from the model that ModelFactories builds
                    // out of the QuickBooks account.
                    account.UpdateFromQbAccount(ModelFactories.CreateAccount(qbAccount));
                }
                return false;
            }

            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendAccountAddRq();

            // The account number is account.Id, and GetQbAccount matches on that number whenever
            // Id is not empty. An account created with an empty Id is found again by full name
            // instead.
            query.AccountNumber.SetValue(account.Id);
            query.AccountType.SetValue(AccountTypeConverter.Convert(account.AccountType));
            query.Name.SetValue(account.Name);

            if (account.ParentAccount != null)
            {
                // The recursion stops at an account with no parent or one already present. It uses
                // the default updateFromQuickbooks of true, so an existing parent is refreshed
                // from QuickBooks.
                AddIfNotExists(account.ParentAccount);
                // The parent's ListID is read after its add, so GetQbListId's query finds the
                // parent and caches its ID.
                query.ParentRef.ListID.SetValue(GetQbListId(account.ParentAccount));
            }

            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            // A status of 1000 or more, or a missing detail, counts as failure, and QuickBooks'
            // status message goes into the SyncException.
            if (response.StatusCode >= 1000 || response.Detail == null)
            {
                throw new SyncException(string.Format("Adding account {0}: {1}", account.Id, response.StatusMessage));
            }

            return true;
        }

        /// <summary>
        /// Looks up the ListID once per Account and caches it. When GetQbAccount finds nothing, no
        /// entry is written and the dictionary indexer on the return line throws
        /// KeyNotFoundException. Callers therefore need the account to exist in QuickBooks first,
        /// as AddIfNotExists ensures.
        /// </summary>
        private string GetQbListId(Account account)
        {
            if (!_qbAccountListIdCacheDictionary.ContainsKey(account))
            {
                var qbAccount = GetQbAccount(account);
                if (qbAccount != null)
                    _qbAccountListIdCacheDictionary[account] = qbAccount.ListID.GetValue();
            }
            return _qbAccountListIdCacheDictionary[account];
        }

        /// <summary>
        /// Fetches every account of one type in a single query and converts each with
        /// ModelFactories. The list keeps the order QuickBooks returned.
        /// </summary>
        public override IList<QbAccount> GetAccounts(AccountType accountType)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendAccountQueryRq();
            query.ORAccountListQuery.AccountListFilter.AccountTypeList.Add(AccountTypeConverter.Convert(accountType));
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            // This method has no separate no-match branch. Any response with status 1000 or more,
            // or with no detail, throws with the account type in the message.
            if (response.StatusCode >= 1000 || response.Detail == null)
            {
                throw new SyncException(string.Format("Querying accounts of type {0}: {1}", accountType, response.StatusMessage));
            }

            List<QbAccount> accounts = new List<QbAccount>();
            IAccountRetList qbAccountRetList = (IAccountRetList) response.Detail;
            for (int x = 0; x < qbAccountRetList.Count; x++)
            {
                var responseItem = qbAccountRetList.GetAt(x);
                accounts.Add(ModelFactories.CreateAccount(responseItem));
            }

            return accounts;
        }

        /// <summary>
        /// Status 0 means QuickBooks returned a customer with this full name. The no-match warning
        /// and status 500 both mean none exists. Any other status, including other warnings below
        /// 1000, throws a SyncException naming the customer.
        /// </summary>
        private bool Exists(ICustomer customer)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCustomerQueryRq();
            query.ORCustomerListQuery.FullNameList.Add(customer.FullName);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            switch (response.StatusCode)
            {
                case 0:
                    return true;
                case StatusCode.NoMatch:
                case 500: // no customers match query by full name
                    return false;
                default:
                    throw new SyncException(string.Format("Querying customers for {0}: {1}", customer.FullName, response.StatusMessage));
            }
        }

        /// <summary>
        /// Skips the add when QuickBooks already has the full name. Otherwise it picks the Add
        /// overload by the customer's runtime type, testing Student, then tour-group agent, then
        /// tour-group company, and the first cast that succeeds wins. Any other type throws
        /// NotSupportedException, after the existence query has already run.
        /// </summary>
        public override bool AddIfNotExists(ICustomer customer)
        {
            if (Exists(customer))
                return false;
            var student = customer as Student;
            if (student != null)
                return Add(student);
            var tourGroupAgentCustomer = customer as TourGroupAgentCustomer;
            if (tourGroupAgentCustomer != null)
                return Add(tourGroupAgentCustomer);
            var tourGroupCompanyCustomer = customer as TourGroupCompanyCustomer;
            if (tourGroupCompanyCustomer != null)
                return Add(tourGroupCompanyCustomer);
            throw new NotSupportedException(string.Format("Unable to add customer of type {0}", customer.GetType()));
        }

        private bool Add(Student student)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCustomerAddRq();
            query.Name.SetValue(student.FullName);
            query.BillAddress.Addr1.SetValue(student.FullName);
            query.FirstName.SetValue(student.FirstName);
            query.LastName.SetValue(student.LastName);
            var extendedInfo = _qbDataProvider.GetExtendedInfo(student);
            // Only the first character of a non-empty middle name is sent, so a middle name of
            // "Lee" goes out as "L".
            if (!string.IsNullOrEmpty(extendedInfo.MName))
                query.MiddleName.SetValue(extendedInfo.MName.Substring(0, 1));
            query.Salutation.SetValue(extendedInfo.Title);
            query.BillAddress.Addr2.SetValue(extendedInfo.Addr1);
            query.BillAddress.Addr3.SetValue(extendedInfo.Addr2);
            query.BillAddress.Addr4.SetValue(extendedInfo.Addr3);
            query.BillAddress.City.SetValue(extendedInfo.City);
            query.BillAddress.State.SetValue(extendedInfo.State);
            query.BillAddress.PostalCode.SetValue(extendedInfo.PostCode);
            if (string.IsNullOrEmpty(extendedInfo.PostCode))
                query.BillAddress.PostalCode.SetEmpty();
            query.Notes.SetValue(extendedInfo.Notes);
            query.AccountNumber.SetValue(extendedInfo.StudentNumber);
            query.Phone.SetValue(extendedInfo.Phone);
            query.AltPhone.SetValue(extendedInfo.Mobile);
            query.Fax.SetValue(extendedInfo.Fax);
            query.Email.SetValue(extendedInfo.Email);

            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode > 1000 || response.Detail == null)
            {
                throw new SyncException(string.Format("Adding customer {0}: {1}", student.FullName, response.StatusMessage));
            }

            return true;
        }

        /// <summary>
        /// Creates the tour-group customer from the agent's extended record, because the group
        /// itself carries only names. The full name and company name come from the group; the
        /// address, country, notes and contact numbers come from the agent.
        /// </summary>
        private bool Add(TourGroupAgentCustomer tourGroupAgentCustomer)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCustomerAddRq();
            query.Name.SetValue(tourGroupAgentCustomer.FullName);
            query.BillAddress.Addr1.SetValue(tourGroupAgentCustomer.FullName);
            query.CompanyName.SetValue(tourGroupAgentCustomer.CompanyName);
            var extendedInfo = _qbDataProvider.GetExtendedInfo(tourGroupAgentCustomer.Agent);
            string address4 = extendedInfo.Addr3;
            if (!string.IsNullOrEmpty(extendedInfo.Addr4))
                address4 += " " + extendedInfo.Addr4;
            if (address4.Length > 41) // QuickBooks address on 4 lines has 41 character limit (max allowed per docs: 5000 but single field cannot exceed 41, even though total can)
                address4 = address4.Substring(0, 41);
            query.BillAddress.Addr2.SetValue(extendedInfo.Addr1);
            query.BillAddress.Addr3.SetValue(extendedInfo.Addr2);
            query.BillAddress.Addr4.SetValue(address4);
            query.BillAddress.Country.SetValue(extendedInfo.Country);
            query.Notes.SetValue(extendedInfo.Notes);
            query.Phone.SetValue(extendedInfo.Phone);
            query.AltPhone.SetValue(extendedInfo.Mobile);
            query.Fax.SetValue(extendedInfo.Fax);
            query.Email.SetValue(extendedInfo.Email);

            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode > 1000 || response.Detail == null)
            {
                throw new SyncException(string.Format("Adding customer {0}: {1}", tourGroupAgentCustomer.FullName, response.StatusMessage));
            }

            return true;
        }

        /// <summary>
        /// A company customer is sent with only its full name, first address line and company name;
        /// no extended record is fetched.
        /// </summary>
        private bool Add(TourGroupCompanyCustomer tourGroupCompanyCustomer)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCustomerAddRq();
            query.Name.SetValue(tourGroupCompanyCustomer.FullName);
            query.BillAddress.Addr1.SetValue(tourGroupCompanyCustomer.FullName);
            query.CompanyName.SetValue(tourGroupCompanyCustomer.Name);

            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode > 1000 || response.Detail == null)
            {
                throw new SyncException(string.Format("Adding customer {0}: {1}", tourGroupCompanyCustomer.FullName, response.StatusMessage));
            }

            return true;
        }

        /// <summary>
        /// Same status handling as the customer check, applied to the vendor list by full name.
        /// </summary>
        private bool Exists(IVendor vendor)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendVendorQueryRq();
            query.ORVendorListQuery.FullNameList.Add(vendor.FullName);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            switch (response.StatusCode)
            {
                case 0:
                    return true;
                case StatusCode.NoMatch:
                case 500: // no vendors match query by full name
                    return false;
                default:
                    throw new SyncException(string.Format("Querying vendors for {0}: {1}", vendor.FullName, response.StatusMessage));
            }
        }

        private bool AddIfNotExists(Agent agent)
        {
            if (Exists(agent))
                return false;
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendVendorAddRq();
            query.Name.SetValue(agent.FullName);
            query.VendorAddress.Addr1.SetValue(agent.FullName);
            var extendedInfo = _qbDataProvider.GetExtendedInfo(agent);
            string address4 = extendedInfo.Addr3;
            if (!string.IsNullOrEmpty(extendedInfo.Addr4))
                address4 += " " + extendedInfo.Addr4;
            if (address4.Length > 41) // QuickBooks address on 4 lines has 41 character limit (max allowed per docs: 5000 but single field cannot exceed 41, even though total can)
                address4 = address4.Substring(0, 41);
            query.VendorAddress.Addr2.SetValue(extendedInfo.Addr1);
            query.VendorAddress.Addr3.SetValue(extendedInfo.Addr2);
            query.VendorAddress.Addr4.SetValue(address4);
            query.VendorAddress.Country.SetValue(extendedInfo.Country);
            query.Notes.SetValue(extendedInfo.Notes);
            query.Phone.SetValue(extendedInfo.Phone);
            query.AltPhone.SetValue(extendedInfo.Mobile);
            query.Fax.SetValue(extendedInfo.Fax);
            query.Email.SetValue(extendedInfo.Email);

            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode > 1000 || response.Detail == null)
            {
                throw new SyncException(string.Format("Adding vendor {0}: {1}", agent.FullName, response.StatusMessage));
            }

            return true;
        }

        /// <summary>
        /// Looks up the item by its code, used as the QuickBooks full name across every item type.
        /// Status handling matches the customer and vendor checks.
        /// </summary>
        public override bool Exists(Item item)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendItemQueryRq();
            query.ORListQuery.FullNameList.Add(item.Code);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            switch (response.StatusCode)
            {
                case 0:
                    return true;
                case StatusCode.NoMatch:
                case 500: // no items match query by full name
                    return false;
                default:
                    throw new SyncException(string.Format("Querying items {0}: {1}", item.Code, response.StatusMessage));
            }
        }

        /// <summary>
        /// Creates the item as the QuickBooks item type chosen by ItemType. Sales always go to the
        /// uncategorized income account. A missing tax code falls back to "E".
        /// </summary>
        /// <summary>
        /// The item types Add can create.
        /// </summary>
        public override IEnumerable<QbItemType> GetPossibleItemTypes()
        {
            // These five values are exactly the cases Add's switch handles. Any other QbItemType
            // reaching Add throws NotSupportedException.
            return new[] { QbItemType.Service, QbItemType.Inventory, QbItemType.NonInventory, QbItemType.Other, QbItemType.Discount };
        }

        /// <summary>
        /// The extended info is fetched before the switch, so the provider is called even for
        /// discount items, which use only the code and DiscountDescription. The GetQbListId calls
        /// in each case may run their own account queries while this request is being built; those
        /// queries use separate message sets.
        /// </summary>
        public override void Add(Item item)
        {
            var msgSet = CreateMsgSetRequest();
            var extendedInfo = _qbDataProvider.GetExtendedInfo(item);
            switch (item.ItemType)
            {
                case QbItemType.Service:
                    var requestService = msgSet.AppendItemServiceAddRq();
                    requestService.Name.SetValue(item.Code);
                    // A price is sent only when the provider has an amount. The decimal is cast to
                    // double because the SDK field takes a double.
                    if (extendedInfo.Amount.HasValue)
                        requestService.ORSalesPurchase.SalesOrPurchase.ORPrice.Price.SetValue((double)extendedInfo.Amount.Value);
                    requestService.ORSalesPurchase.SalesOrPurchase.Desc.SetValue(extendedInfo.Desc);
                    requestService.ORSalesPurchase.SalesOrPurchase.AccountRef.ListID.SetValue(GetQbListId(Account.UncategorizedIncomeAccount));
                    // Only the Inclusive option marks the price as tax-included; every other
                    // TaxOption sends false.
                    requestService.IsTaxIncluded.SetValue(extendedInfo.TaxOption == TaxOption.Inclusive);
                    requestService.SalesTaxCodeRef.FullName.SetValue(extendedInfo.TaxCode ?? "E");
                    break;
                case QbItemType.Inventory:
                    var requestInventory = msgSet.AppendItemInventoryAddRq();
                    requestInventory.Name.SetValue(item.Code);
                    if (extendedInfo.Amount.HasValue)
                        requestInventory.SalesPrice.SetValue((double)extendedInfo.Amount.Value);
                    requestInventory.SalesDesc.SetValue(extendedInfo.Desc);
                    requestInventory.IncomeAccountRef.ListID.SetValue(GetQbListId(Account.UncategorizedIncomeAccount));
                    requestInventory.AssetAccountRef.ListID.SetValue(GetQbListId(Account.InventoryAssetAccount));
                    requestInventory.COGSAccountRef.ListID.SetValue(GetQbListId(Account.CogsAccount));
                    requestInventory.IsTaxIncluded.SetValue(extendedInfo.TaxOption == TaxOption.Inclusive);
                    requestInventory.SalesTaxCodeRef.FullName.SetValue(extendedInfo.TaxCode ?? "E");
                    // Purchase cost, purchase description and purchase tax code are sent only for
                    // purchased inventory. Inventory that is not purchased is created with sales
                    // fields alone.
                    if (extendedInfo.IsPurchased)
                    {
                        requestInventory.PurchaseCost.SetValue((double)extendedInfo.PurchaseAmount);
                        requestInventory.PurchaseDesc.SetValue(extendedInfo.PurchaseDesc);
                        requestInventory.PurchaseTaxCodeRef.FullName.SetValue(extendedInfo.TaxCode ?? "E");
                    }
                    break;
                case QbItemType.NonInventory:
                    var requestNonInventory = msgSet.AppendItemNonInventoryAddRq();
                    requestNonInventory.Name.SetValue(item.Code);
                    if (extendedInfo.Amount.HasValue)
                        requestNonInventory.ORSalesPurchase.SalesOrPurchase.ORPrice.Price.SetValue((double)extendedInfo.Amount.Value);
                    requestNonInventory.ORSalesPurchase.SalesOrPurchase.Desc.SetValue(extendedInfo.Desc);
                    requestNonInventory.ORSalesPurchase.SalesOrPurchase.AccountRef.ListID.SetValue(GetQbListId(Account.UncategorizedIncomeAccount));
                    requestNonInventory.IsTaxIncluded.SetValue(extendedInfo.TaxOption == TaxOption.Inclusive);
                    requestNonInventory.SalesTaxCodeRef.FullName.SetValue(extendedInfo.TaxCode ?? "E");
                    break;
                case QbItemType.Other:
                    var requestOtherCharge = msgSet.AppendItemOtherChargeAddRq();
                    requestOtherCharge.Name.SetValue(item.Code);
                    if (extendedInfo.Amount.HasValue)
                        requestOtherCharge.ORSalesPurchase.SalesOrPurchase.ORPrice.Price.SetValue((double)extendedInfo.Amount.Value);
                    requestOtherCharge.ORSalesPurchase.SalesOrPurchase.Desc.SetValue(extendedInfo.Desc);
                    requestOtherCharge.ORSalesPurchase.SalesOrPurchase.AccountRef.ListID.SetValue(GetQbListId(Account.UncategorizedIncomeAccount));
                    requestOtherCharge.IsTaxIncluded.SetValue(extendedInfo.TaxOption == TaxOption.Inclusive);
                    requestOtherCharge.SalesTaxCodeRef.FullName.SetValue(extendedInfo.TaxCode ?? "E");
                    break;
                case QbItemType.Discount:
                    var requestDiscount = msgSet.AppendItemDiscountAddRq();
                    requestDiscount.Name.SetValue(item.Code);
                    requestDiscount.ItemDesc.SetValue(item.DiscountDescription);
                    break;
                // Reached before anything is sent, so an unsupported type leaves QuickBooks
                // unchanged.
                default:
                    throw new NotSupportedException();
            }

            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            // A failed add throws with the item code. On success the method returns nothing, so
            // callers learn only that no exception was thrown.
            if (response.StatusCode > 1000 || response.Detail == null)
                throw new SyncException(string.Format("Adding item {0}: {1}", item.Code, response.StatusMessage));
        }

        /// <summary>
        /// Reads the balance from the same full-account scan that GetQbAccount performs and
        /// converts QuickBooks' double to decimal. A missing account throws SyncException rather
        /// than returning zero.
        /// </summary>
        public override decimal GetAccountBalance(Account account)
        {
            var qbAccount = GetQbAccount(account);
            if (qbAccount == null)
                throw new SyncException(string.Format("Querying account balance for account {0}: Account not found!", account.FullName));
            return (decimal)qbAccount.Balance.GetValue();
        }

        /// <summary>
        /// Fetches the whole chart of accounts in one query with no filter, scans it in QuickBooks'
        /// order and returns the first hit. An account with an Id is matched by account number, and
        /// one without an Id by full name. Both use string.Equals, which is ordinal and
        /// case-sensitive, so "Sales" does not match "sales". Null means no match, an empty list or
        /// a no-match status.
        /// </summary>
        private IAccountRet GetQbAccount(Account account)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendAccountQueryRq();
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            switch (response.StatusCode)
            {
                case 0:
                    var qbAccountRetList = (IAccountRetList)response.Detail;
                    for (int x = 0; x < qbAccountRetList.Count; x++)
                    {
                        var responseItem = qbAccountRetList.GetAt(x);
                        if (!string.IsNullOrEmpty(account.Id))
                        {
                            // matched by account number because account.Id is not empty
                            if (responseItem.AccountNumber != null && responseItem.AccountNumber.IsSet() && responseItem.AccountNumber.GetValue().Equals(account.Id))
                                return responseItem;
                        }
                        else
                        {
                            // matched by full name because account.Id is empty
                            if (responseItem.FullName.GetValue().Equals(account.FullName))
                                return responseItem;
                        }
                    }
                    return null;
                case StatusCode.NoMatch:
                case 500: // no accounts found
                    return null;
                default:
                    throw new SyncException(string.Format("Querying for account {0}: {1}", account.FullName, response.StatusMessage));
            }
        }

        /// <summary>
        /// Answers from the cache when it can. On a miss it fetches every sales rep, rebuilds the
        /// cache from scratch and looks again, so each uncached name costs one full query. A name
        /// still missing afterwards gives null. The no-match statuses also give null, after
        /// emptying the cache.
        /// </summary>
        public override string GetSalesRepInitial(Agent agent)
        {
            // check cache
            var fullName = agent.FullName;
            // Keys are upper-cased on both write and read, so "Tour Agent" and "TOUR AGENT" share
            // one entry. ToUpper uses the current culture.
            var upperCaseFullName = fullName.ToUpper();
            string initial;
            if (_salesRepCacheDictionary.TryGetValue(upperCaseFullName, out initial))
                return initial;

            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendSalesRepQueryRq();
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            switch (response.StatusCode)
            {
                case 0:
                    // Clearing before the refill drops entries for reps that no longer exist in
                    // QuickBooks. Dictionary.Add throws ArgumentException if two reps' entity
                    // names differ only by case.
                    _salesRepCacheDictionary.Clear();
                    var qbSalesRepRetList = (ISalesRepRetList)response.Detail;
                    for (int x = 0; x < qbSalesRepRetList.Count; x++)
                    {
                        var responseItem = qbSalesRepRetList.GetAt(x);
                        _salesRepCacheDictionary.Add(responseItem.SalesRepEntityRef.FullName.GetValue().ToUpper(), responseItem.Initial.GetValue());
                    }
                    break;
                case StatusCode.NoMatch:
                case 500: // no sales reps found
                    _salesRepCacheDictionary.Clear();
                    return null;
                default:
                    throw new SyncException(string.Format("Querying for sales rep initials: {0}", response.StatusMessage));
            }
            if (_salesRepCacheDictionary.TryGetValue(upperCaseFullName, out initial))
                return initial;
            return null;
        }

        /// <summary>
        /// Creates a sales rep tied by full name to the agent's QuickBooks entity, with initials
        /// from MakeAvailableSalesRepInitial. The initials QuickBooks returns are cached under the
        /// upper-cased full name, so GetSalesRepInitial can answer without a query. The entity has
        /// to exist in QuickBooks already for the reference to resolve.
        /// </summary>
        public override string AddSalesRep(Agent agent)
        {
            var fullName = agent.FullName;
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendSalesRepAddRq();
            query.Initial.SetValue(MakeAvailableSalesRepInitial(agent));
            query.SalesRepEntityRef.FullName.SetValue(fullName);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode >= 1000 || response.Detail == null)
            {
                throw new SyncException(string.Format("Adding sales rep of vendor {0}: {1}", agent.Name, response.StatusMessage));
            }
            var salesRepRet = (ISalesRepRet)response.Detail;
            var initial = salesRepRet.Initial.GetValue();
            // Dictionary.Add throws ArgumentException if this upper-cased name is already in the
            // cache.
            _salesRepCacheDictionary.Add(fullName.ToUpper(), initial);
            return initial;
        }

        /// <summary>
        /// Builds up to five characters that no sales rep uses yet, checking each candidate with a
        /// query. It starts from the first letters of up to five name parts, splitting on space,
        /// hyphen, slash and comma, so "Blue Sky Tours" gives "BST". While the candidate is taken,
        /// it appends 1, 2, 3 and so on, trimming letters so the result stays within five
        /// characters.
        /// </summary>
        private string MakeAvailableSalesRepInitial(Agent agent)
        {
            // start with the first letter of each part of the name
            var fullName = agent.FullName;
            var bestAttempt = string.Join("", fullName.Split(new[] { ' ', '-', '/', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Length == 0 ? "" : s.Substring(0, 1)).Take(5).ToArray());
            var potential = bestAttempt;
            var number = 1;
            // A name with no usable parts starts at "1" and continues with "2", "3" and so on,
            // because potential stays empty.
            if (string.IsNullOrEmpty(bestAttempt))
            {
                potential = "";
                bestAttempt = "1";
                number = 2;
            }
            // Each pass runs one query, so many collisions mean many round trips. The loop gives
            // up once number passes 99999, after 99999 has been tried.
            while (SalesRepInitialsExist(bestAttempt))
            {
                if (number > 99999)
                    throw new SyncException("Unable to create sales rep initials for vendor. All possible values have been used.");
                var suffix = number.ToString(CultureInfo.InvariantCulture);
                var lettersToUse = 5 - suffix.Length;
                // lettersToUse is how many letters fit in front of the suffix; a two-digit suffix
                // leaves 3. A short prefix is kept whole, so "BST" with 10 becomes "BST10", while
                // "ABCDE" with 1 becomes "ABCD1" and with 10 becomes "ABC10". A five-digit suffix
                // leaves 0 letters, and the number stands alone.
                if (lettersToUse < potential.Length)
                {
                    if (lettersToUse == 0)
                        bestAttempt = suffix;
                    else
                        bestAttempt = potential.Substring(0, lettersToUse) + suffix;
                }
                else
                    bestAttempt = potential + suffix;
                number++;
            }
            return bestAttempt;
        }

        /// <summary>
        /// Filters the sales rep list by full name using the initials. Status 0 means they are
        /// taken, and the no-match statuses mean they are free.
        /// </summary>
        private bool SalesRepInitialsExist(string initials)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendSalesRepQueryRq();
            query.ORListQuery.FullNameList.Add(initials);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            switch (response.StatusCode)
            {
                case 0:
                    return true;
                case StatusCode.NoMatch:
                case 500: // no sales reps match query by initials
                    return false;
                default:
                    throw new SyncException(string.Format("Querying for sales rep with initials {0}: {1}", initials, response.StatusMessage));
            }
        }

        /// <summary>
        /// Makes sure a service item named "Agent Fee" exists. If an item of that name exists but
        /// the first one returned is not a service, it throws instead of adding a second one.
        /// Otherwise it adds a service that is both bought and sold, with expenses to the marketing
        /// expense account, income to uncategorized income and both tax codes "E". True means the
        /// item was created.
        /// </summary>
        public override bool AddAgentFeeIfNotExists()
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendItemQueryRq();
            query.ORListQuery.FullNameList.Add("Agent Fee");
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            switch (response.StatusCode)
            {
                case 0:
                    // The item query returns a list that mixes item kinds, and ortype tells which
                    // kind the first entry is.
                    var orItemRetList = response.Detail as IORItemRetList;
                    if (orItemRetList == null || orItemRetList.Count == 0 || orItemRetList.GetAt(0).ortype != ENORItemRet.orirItemServiceRet)
                        throw new SyncException("Agent fee exists in QuickBooks but is not of type Service! Either rename the existing item or change it to be of type Service.");
                    return false;
                case StatusCode.NoMatch:
                case 500: // no items match
                    // add it
                    var msgSet2 = CreateMsgSetRequest();
                    var serviceAdd = msgSet2.AppendItemServiceAddRq();
                    serviceAdd.Name.SetValue("Agent Fee");
                    serviceAdd.ORSalesPurchase.SalesAndPurchase.ExpenseAccountRef.ListID.SetValue(GetQbListId(Account.MarketingExpenseAccount));
                    serviceAdd.ORSalesPurchase.SalesAndPurchase.SalesDesc.SetValue("Agent Commission");
                    serviceAdd.ORSalesPurchase.SalesAndPurchase.IncomeAccountRef.ListID.SetValue(GetQbListId(Account.UncategorizedIncomeAccount));
                    serviceAdd.ORSalesPurchase.SalesAndPurchase.PurchaseTaxCodeRef.FullName.SetValue("E"); // SalesTaxCodeRef must be exempt for Stars 10 (see docs)
                    serviceAdd.SalesTaxCodeRef.FullName.SetValue("E"); // SalesTaxCodeRef must be exempt for Stars 10 (see docs)
                    var response2 = DoRequests(msgSet2).ResponseList.GetAt(0);
                    if (response2.StatusCode > 1000 || response2.Detail == null)
                        throw new SyncException("Error adding agent fee item (service): " + response2.StatusMessage);
                    return true;
                default:
                    throw new SyncException("Querying items for Agent Fee: " + response.StatusMessage);
            }
        }

        /// <summary>
        /// Same flow as the agent fee check, for a service named "Agent Incentive". It uses the
        /// same accounts and tax codes, and its name doubles as the sales description.
        /// </summary>
        public override bool AddAgentIncentiveIfNotExists()
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendItemQueryRq();
            query.ORListQuery.FullNameList.Add("Agent Incentive");
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            switch (response.StatusCode)
            {
                case 0:
                    var orItemRetList = response.Detail as IORItemRetList;
                    if (orItemRetList == null || orItemRetList.Count == 0 || orItemRetList.GetAt(0).ortype != ENORItemRet.orirItemServiceRet)
                        throw new SyncException("Agent incentive exists in QuickBooks but is not of type Service! Either rename the existing item or change it to be of type Service.");
                    return false;
                case StatusCode.NoMatch:
                case 500: // no items match
                    // add it
                    var msgSet2 = CreateMsgSetRequest();
                    var serviceAdd = msgSet2.AppendItemServiceAddRq();
                    serviceAdd.Name.SetValue("Agent Incentive");
                    serviceAdd.ORSalesPurchase.SalesAndPurchase.ExpenseAccountRef.ListID.SetValue(GetQbListId(Account.MarketingExpenseAccount));
                    serviceAdd.ORSalesPurchase.SalesAndPurchase.SalesDesc.SetValue("Agent Incentive");
                    serviceAdd.ORSalesPurchase.SalesAndPurchase.IncomeAccountRef.ListID.SetValue(GetQbListId(Account.UncategorizedIncomeAccount));
                    serviceAdd.ORSalesPurchase.SalesAndPurchase.PurchaseTaxCodeRef.FullName.SetValue("E"); // SalesTaxCodeRef must be exempt for Stars 10 (see docs)
                    serviceAdd.SalesTaxCodeRef.FullName.SetValue("E"); // SalesTaxCodeRef must be exempt for Stars 10 (see docs)
                    var response2 = DoRequests(msgSet2).ResponseList.GetAt(0);
                    if (response2.StatusCode > 1000 || response2.Detail == null)
                        throw new SyncException("Error adding agent incentive item (service): " + response2.StatusMessage);
                    return true;
                default:
                    throw new SyncException("Querying items for Agent Incentive: " + response.StatusMessage);
            }
        }

        /// <summary>
        /// Adapts Credit.IsMatch, which reports both a match and whether the memo still needs
        /// applying, into the MatchResult the shared search expects. The search itself runs only
        /// when the result is enumerated.
        /// </summary>
        public override IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(Credit credit, Func<string, bool> isCreditTxnIdInUse)
        {
            return GetMatchingCreditMemos(credit.Customer, ret =>
            {
                bool needsToBeApplied;
                bool matches = credit.IsMatch(ret, out needsToBeApplied);
                return new MatchResult
                {
                    Matches = matches,
                    NeedsToBeApplied = needsToBeApplied,
                };
            }, isCreditTxnIdInUse);
        }

        /// <summary>
        /// An iterator: nothing is queried until the caller starts enumerating, and a SyncException
        /// for a failed query surfaces then. It fetches the customer's credit memos with their
        /// lines and linked transactions and builds a model for each. It yields those the match
        /// function accepts whose TxnID Stars is not already using; isTxnIdInUse is called for
        /// matches only.
        /// </summary>
        private IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(ICustomer customer, Func<QbCreditMemo, MatchResult> matchFunc, Func<string, bool> isTxnIdInUse)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCreditMemoQueryRq();
            query.ORTxnQuery.TxnFilter.EntityFilter.OREntityFilter.FullNameList.Add(customer.FullName);
            query.IncludeLineItems.SetValue(true);
            query.IncludeLinkedTxns.SetValue(true);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing CreditMemos match query
                yield break;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying credits for {0}: {1}", customer.FullName, response.StatusMessage));

            var responseList = (ICreditMemoRetList)response.Detail;
            // An empty list ends the sequence the same way a no-match status does.
            if (responseList.Count == 0)
                yield break;
            for (int x = 0; x < responseList.Count; x++)
            {
                var responseItem = responseList.GetAt(x);
                var qbCreditMemo = ModelFactories.CreateQbCreditMemo(responseItem);
                var matchResult = matchFunc(qbCreditMemo);
                if (matchResult.Matches && !isTxnIdInUse(responseItem.TxnID.GetValue()))
                {
                    yield return new QbCreditMemoMatch
                    {
                        CreditMemo = qbCreditMemo,
                        NeedsToBeApplied = matchResult.NeedsToBeApplied,
                    };
                }
            }
        }

        /// <summary>
        /// This overload is not an iterator, so a transfer without debit items throws as soon as it
        /// is called. The search uses the customer of the first debit item.
        /// </summary>
        public override IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(Transfer transfer, Func<string, bool> isDebitTxnIdInUse)
        {
            if (!transfer.DebitItems.Any())
                throw new SyncException("Transfer does not have any items!");
            return GetMatchingCreditMemos(transfer.DebitItems.First().Customer, ret =>
            {
                bool needsToBeApplied;
                bool matches = transfer.IsMatch(ret, out needsToBeApplied);
                return new MatchResult
                {
                    Matches = matches,
                    NeedsToBeApplied = needsToBeApplied,
                };
            }, isDebitTxnIdInUse);
        }

        /// <summary>
        /// Looks up one credit memo by TxnID and returns the first element of the list, or null
        /// when the no-match statuses come back.
        /// </summary>
        public override QbCreditMemo GetCreditMemoByTxnId(string txnId)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCreditMemoQueryRq();
            query.ORTxnQuery.TxnIDList.Add(txnId);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing CreditMemos match query
                return null;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying existing credit ID {0}: {1}", txnId, response.StatusMessage));
            
            var creditMemoRetList = (ICreditMemoRetList)response.Detail;
            var creditMemoRet = creditMemoRetList.GetAt(0);
            return ModelFactories.CreateQbCreditMemo(creditMemoRet);
        }

        /// <summary>
        /// Null and empty IDs are both rejected with ArgumentNullException before any query. The
        /// lookup uses the receive payment query because QueueAddAgentCreditReceivePayment records
        /// agent credit discounts as receive payments.
        /// </summary>
        public override QbReceivePayment GetAgentCreditDiscountByTxnId(string txnId)
        {
            if (string.IsNullOrEmpty(txnId))
                throw new ArgumentNullException("txnId");

            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendReceivePaymentQueryRq();
            query.ORTxnQuery.TxnIDList.Add(txnId);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing agent credit match query
                return null;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying existing agent credit (discount) ID {0}: {1}", txnId, response.StatusMessage));
            
            var receivePaymentRetList = (IReceivePaymentRetList)response.Detail;
            var receivePaymentRet = receivePaymentRetList.GetAt(0);
            return ModelFactories.CreateQbReceivePayment(receivePaymentRet);
        }

        /// <summary>
        /// Same shape as the other lookups by ID, for checks. Line items come back only when
        /// includeLineItems asks for them.
        /// </summary>
        public override QbCheck GetVendorZeroDollarCheckByTxnId(string txnId, bool includeLineItems = false)
        {
            if (string.IsNullOrEmpty(txnId))
                throw new ArgumentNullException("txnId");

            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCheckQueryRq();
            query.ORTxnQuery.TxnIDList.Add(txnId);
            query.IncludeLineItems.SetValue(includeLineItems);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing check match query
                return null;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying existing agent credit vendor check ID {0}: {1}", txnId, response.StatusMessage));

            var qbCheckRetList = (ICheckRetList)response.Detail;
            var qbCheckRet = qbCheckRetList.GetAt(0);
            return ModelFactories.CreateQbCheck(qbCheckRet);
        }

        /// <summary>
        /// Uses the generic transaction query, so it finds a transaction of any type by TxnID. A
        /// list with zero or several entries throws, naming the count, instead of picking one.
        /// </summary>
        public override QbTransactionInfo GetTransactionByTxnId(string txnId)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendTransactionQueryRq();
            query.ORTransactionQuery.TxnIDList.Add(txnId);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing transaction match query
                return null;
            if (response.StatusCode >= 1000)
                throw new SyncException(string.Format("Querying existing transaction ID {0}: {1}", txnId, response.StatusMessage));

            var qbTxnList = (ITransactionRetList)response.Detail;
            if (qbTxnList.Count != 1)
                throw new SyncException(string.Format("Querying existing transaction ID {0}: single item expected but {1} items returned", txnId, qbTxnList.Count));
            var qbTxn = qbTxnList.GetAt(0);
            return ModelFactories.CreateQbTransactionInfo(qbTxn);
        }

        /// <summary>
        /// The transaction type argument is not used; the lookup is by TxnID alone.
        /// </summary>
        public override QbTransactionInfo GetTransactionByTxnId(TransactionType bill, string txnId)
            => GetTransactionByTxnId(txnId);

        /// <summary>
        /// Queues a TxnDel for the transaction, with the delete type converted from its Stars
        /// transaction type. Success receives a delete-response model and failure a
        /// QuickbooksError, both only once ExecuteQueuedRequests runs the batch.
        /// </summary>
        public override void QueueDelete(QbTransactionInfo txn, DeleteSuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<ITxnDel, ITxnDelRet>(request =>
            {
                request.TxnID.SetValue(txn.TxnId);
                request.TxnDelType.SetValue(TransactionTypeConverter.GetTxnDelType(txn.TransactionType));
            }, ret =>
            {
                if (success != null) success(ModelFactories.CreateQbDeleteResponse(ret));
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Queues a change of the receive payment's date and memo. The EditSequence must be the one
        /// QuickBooks last returned for this transaction, or QuickBooks rejects the change. Success
        /// hands back the new EditSequence for the caller to store.
        /// </summary>
        public override void QueueModifyAgentCreditReceivePayment(Credit credit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IReceivePaymentMod, IReceivePaymentRet>(request =>
            {
                request.TxnID.SetValue(credit.TxnId);
                request.EditSequence.SetValue(credit.EditSequence);
                request.TxnDate.SetValue(credit.CreditDate);
                request.Memo.SetValue(credit.CreditType.GetDescription());
            }, ret =>
            {
                if (success != null) success(ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Sends a check at once instead of queueing it. The expense line carries minus the credit
        /// amount to the agent fee reconciliation account and the item line carries plus the same
        /// amount, so the check totals zero: a credit of 150 gives -150 and +150. A failure comes
        /// back as the response's Error instead of being thrown.
        /// </summary>
        public override QbTransactionResponse AddZeroDollarCheckToApplyAgentCreditToVendor(Credit credit, string checkAccountName, string memo)
        {
            var msgSet = CreateMsgSetRequest();

            // add check
            var checkAdd = msgSet.AppendCheckAddRq();
            checkAdd.PayeeEntityRef.FullName.SetValue(credit.Agent.FullName);
            // RefNumber is the literal "Credit" on every check this method writes.
            checkAdd.RefNumber.SetValue("Credit");
            checkAdd.AccountRef.FullName.SetValue(checkAccountName);
            if (!string.IsNullOrEmpty(memo))
                checkAdd.Memo.SetValue(memo);

            var expenseLine = checkAdd.ExpenseLineAddList.Append();
            expenseLine.AccountRef.ListID.SetValue(GetQbListId(Account.AgentFeeReconciliationAccount));
            expenseLine.Amount.SetValue(-(double)credit.Amount);
            expenseLine.SalesTaxCodeRef.FullName.SetValue("E"); // SalesTaxCodeRef must be exempt for Stars 10 (see docs)
            expenseLine.BillableStatus.SetValue(ENBillableStatus.bsNotBillable);
            expenseLine.CustomerRef.FullName.SetValue(credit.Customer.FullName);

            var itemLine = checkAdd.ORItemLineAddList.Append();
            itemLine.ItemLineAdd.ItemRef.FullName.SetValue(credit.AgentCreditItemCode);
            itemLine.ItemLineAdd.Amount.SetValue((double)credit.Amount);
            itemLine.ItemLineAdd.SalesTaxCodeRef.FullName.SetValue("E"); // SalesTaxCodeRef must be exempt for Stars 10 (see docs)
            // The item line is marked as already billed for agent fee credits and as not billable
            // for other credit types. The expense line above is not billable in either case.
            itemLine.ItemLineAdd.BillableStatus.SetValue(credit.CreditType == CreditType.AgentFee ? ENBillableStatus.bsHasBeenBilled : ENBillableStatus.bsNotBillable);
            itemLine.ItemLineAdd.CustomerRef.FullName.SetValue(credit.Customer.FullName);

            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode >= 1000 || response.Detail == null)
            {
                return new QbTransactionResponse
                {
                    Error = ModelFactories.CreateQuickbooksError(response),
                };
            }
            var qbCheckRet = (ICheckRet)response.Detail;
            return new QbTransactionResponse
            {
                EditSequence = qbCheckRet.EditSequence.GetValue(),
                TxnId = qbCheckRet.TxnID.GetValue(),
            };
        }

        /// <summary>
        /// Builds the same zero-total check as AddZeroDollarCheckToApplyAgentCreditToVendor, but
        /// queued. It defines credit.CheckTxnIdMacro so later requests in the same batch can refer
        /// to this check's TxnID before it exists. Success reports the new TxnID and EditSequence.
        /// </summary>
        public override void QueueAddZeroDollarCheckToApplyAgentCreditToVendorForQueuedCredit(Credit credit, string checkAccountName, string memo, SuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<ICheckAdd, ICheckRet>(request =>
            {
                request.PayeeEntityRef.FullName.SetValue(credit.Agent.FullName);
                request.RefNumber.SetValue("Credit");
                // defMacro names this request's future TxnID. A request that uses the macro must
                // come after this one in the same message set.
                request.defMacro.SetValue(credit.CheckTxnIdMacro);
                request.AccountRef.FullName.SetValue(checkAccountName);
                if (!string.IsNullOrEmpty(memo))
                    request.Memo.SetValue(memo);

                var expenseLine = request.ExpenseLineAddList.Append();
                expenseLine.AccountRef.ListID.SetValue(GetQbListId(Account.AgentFeeReconciliationAccount));
                expenseLine.Amount.SetValue(-(double)credit.Amount);
                expenseLine.SalesTaxCodeRef.FullName.SetValue("E"); // SalesTaxCodeRef must be exempt for Stars 10 (see docs)
                expenseLine.BillableStatus.SetValue(ENBillableStatus.bsNotBillable);
                expenseLine.CustomerRef.FullName.SetValue(credit.Customer.FullName);

                var itemLine = request.ORItemLineAddList.Append();
                itemLine.ItemLineAdd.ItemRef.FullName.SetValue(credit.AgentCreditItemCode);
                itemLine.ItemLineAdd.Amount.SetValue((double)credit.Amount);
                itemLine.ItemLineAdd.SalesTaxCodeRef.FullName.SetValue("E"); // SalesTaxCodeRef must be exempt for Stars 10 (see docs)
                itemLine.ItemLineAdd.BillableStatus.SetValue(credit.CreditType == CreditType.AgentFee ? ENBillableStatus.bsHasBeenBilled : ENBillableStatus.bsNotBillable);
                itemLine.ItemLineAdd.CustomerRef.FullName.SetValue(credit.Customer.FullName);
            }, ret =>
            {
                if (success != null) success(ret.TxnID.GetValue(), ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Changes only the check's date and memo, using the check's own TxnID and EditSequence,
        /// which are kept separate from the credit memo's.
        /// </summary>
        public override void QueueModifyZeroDollarCheck(Credit credit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<ICheckMod, ICheckRet>(request =>
            {
                request.TxnID.SetValue(credit.CheckTxnId);
                request.EditSequence.SetValue(credit.CheckEditSequence);
                request.TxnDate.SetValue(credit.CreditDate);
                request.Memo.SetValue(credit.CreditType.GetDescription());
            }, ret =>
            {
                if (success != null) success(ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// The same date-and-memo change, applied to the credit memo itself with the credit's TxnID
        /// and EditSequence.
        /// </summary>
        public override void QueueModifyCredit(Credit credit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<ICreditMemoMod, ICreditMemoRet>(request =>
            {
                request.TxnID.SetValue(credit.TxnId);
                request.EditSequence.SetValue(credit.EditSequence);
                request.TxnDate.SetValue(credit.CreditDate);
                request.Memo.SetValue(credit.CreditType.GetDescription());
            }, ret =>
            {
                if (success != null) success(ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// An iterator over the agent's checks, with their lines. It keeps those Credit.IsMatch
        /// accepts whose TxnID Stars is not already using, and the query runs on first enumeration.
        /// </summary>
        public override IEnumerable<QbCheck> GetMatchingZeroDollarChecks(Credit credit, Func<string, bool> isCreditCheckTxnIdInUse)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCheckQueryRq();
            query.ORTxnQuery.TxnFilter.EntityFilter.OREntityFilter.FullNameList.Add(credit.Agent.FullName);
            query.IncludeLineItems.SetValue(true);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing checks match query
                yield break;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying checks for {0}: {1}", credit.Agent.FullName, response.StatusMessage));

            var responseList = (ICheckRetList)response.Detail;
            if (responseList.Count == 0)
                yield break;
            for (int x = 0; x < responseList.Count; x++)
            {
                var responseItem = responseList.GetAt(x);
                var qbItem = ModelFactories.CreateQbCheck(responseItem);
                if (credit.IsMatch(qbItem) && !isCreditCheckTxnIdInUse(responseItem.TxnID.GetValue()))
                    yield return qbItem;
            }
        }

        /// <summary>
        /// Looks up the payment method by name and, when it is absent, adds it as active with the
        /// converted type. Returns true only when it added one; an existing method is left as it
        /// is, whatever its type.
        /// </summary>
        public override bool AddPaymentMethodIfNotExists(string name, PaymentMethodType type)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendPaymentMethodQueryRq();
            query.ORPaymentMethodListQuery.FullNameList.Add(name);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            switch (response.StatusCode)
            {
                case 0:
                    // payment method found, no need to add
                    return false;
                case StatusCode.NoMatch:
                case 500: // no payment methods match query
                    var msgSet2 = CreateMsgSetRequest();
                    var add = msgSet2.AppendPaymentMethodAddRq();
                    add.IsActive.SetValue(true);
                    add.Name.SetValue(name);
                    add.PaymentMethodType.SetValue(PaymentMethodTypeConverter.Convert(type));
                    var response2 = DoRequests(msgSet2).ResponseList.GetAt(0);
                    if (response2.StatusCode >= 1000 || response2.Detail == null)
                        throw new SyncException(string.Format("Adding payment method {0}: {1}", name, response2.StatusMessage));
                    return true;
                default:
                    throw new SyncException(string.Format("Querying for payment method {0}: {1}", name, response.StatusMessage));
            }
        }

        /// <summary>
        /// Looks up one receive payment by TxnID and returns the first element, or null on the
        /// no-match statuses.
        /// </summary>
        public override QbReceivePayment GetExistingReceiptByTxnId(string txnId)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendReceivePaymentQueryRq();
            query.ORTxnQuery.TxnIDList.Add(txnId);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing ReceivePayments match query
                return null;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying existing receipt ID {0}: {1}", txnId, response.StatusMessage));

            var receivePaymentRetList = (IReceivePaymentRetList)response.Detail;
            return ModelFactories.CreateQbReceivePayment(receivePaymentRetList.GetAt(0));
        }

        /// <summary>
        /// An iterator that runs one receive payment query covering every distinct customer among
        /// the receipt's credits, then tries each payment Stars has not claimed against the
        /// receipt. Receipt.MatchAndAllocate decides how a payment maps to allocations, and may
        /// yield several for one payment or none. A message reporter, when given, gets debug lines
        /// for every payment tried.
        /// </summary>
        public override IEnumerable<ReceiptAllocation> GetMatchingReceiptAllocations(Receipt receipt, Func<string, bool> isReceiptTxnIdInUse, 
            IMessageReporter messageReporter = null)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendReceivePaymentQueryRq();
            var queriedCustomers = new List<string>();
            // Distinct uses the customers' own equality, so a customer that appears on several
            // credits enters the filter once.
            foreach (var customer in receipt.Credits.Select(c => c.Customer).Distinct())
            {
                var customerName = customer.FullName;
                query.ORTxnQuery.TxnFilter.EntityFilter.OREntityFilter.FullNameList.Add(customerName);
                queriedCustomers.Add(customerName);
            }
            query.IncludeLineItems.SetValue(true);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing ReceivePayments match query
                yield break;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying receipts for {0}: {1}", string.Join("; ", queriedCustomers), response.StatusMessage));

            var responseList = (IReceivePaymentRetList)response.Detail;
            if (responseList.Count == 0)
                yield break;
            for (int x = 0; x < responseList.Count; x++)
            {
                var responseItem = responseList.GetAt(x);
                var qbReceipt = ModelFactories.CreateQbReceivePayment(responseItem);
                // RefNumber is optional on a payment, and one that is missing or unset is reported
                // as null.
                if (messageReporter != null)
                    messageReporter.ReportInfo(string.Format("Trying receipt {0} (ID {1})",
                        responseItem.RefNumber != null && responseItem.RefNumber.IsSet() ? responseItem.RefNumber.GetValue() : null,
                        responseItem.TxnID.GetValue()), MessageLevel.Debug);
                if (!isReceiptTxnIdInUse(responseItem.TxnID.GetValue()))
                {
                    if (messageReporter != null)
                        messageReporter.ReportInfo("TxnID is not associated with anything in Stars yet. Attempting to match.", MessageLevel.Debug);
                    foreach (var alloc in receipt.MatchAndAllocate(qbReceipt, false, messageReporter, false))
                        yield return alloc;
                }
            }
        }

        /// <summary>
        /// Queues a change of a receipt item's payment date and memo. The date comes from the
        /// receipt and the memo from the item's detail.
        /// </summary>
        public override void QueueModifyReceipt(Receipt receipt, ReceiptItem item, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IReceivePaymentMod, IReceivePaymentRet>(request =>
            {
                request.TxnID.SetValue(item.TxnId);
                request.EditSequence.SetValue(item.EditSequence);
                request.TxnDate.SetValue(receipt.ReceiptDate);
                request.Memo.SetValue(item.Detail);
            }, ret =>
            {
                if (success != null) success(ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Rewrites which invoices the payment applies to and how much, with one applied entry per
        /// credit of the allocation, and resets the total to the receipt item's amount. All credits
        /// of the allocation are listed, with no IsIgnored filter.
        /// </summary>
        public override void QueueModifyReceiptAllocation(Receipt receipt, ReceiptAllocation alloc, ReceiptAllocationSuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IReceivePaymentMod, IReceivePaymentRet>(request =>
            {
                request.TxnID.SetValue(alloc.TxnId);
                request.EditSequence.SetValue(alloc.EditSequence);
                request.TxnDate.SetValue(receipt.ReceiptDate);
                request.Memo.SetValue(alloc.ReceiptItem.Detail);
                foreach (var credit in alloc.Credits)
                {
                    var appliedToTxnMod = request.AppliedToTxnModList.Append();
                    appliedToTxnMod.TxnID.SetValue(credit.InvoiceTxnId);
                    appliedToTxnMod.PaymentAmount.SetValue((double)credit.Amount);
                }
                request.TotalAmount.SetValue((double)alloc.ReceiptItem.Amount);
            }, ret =>
            {
                if (success != null) success(ModelFactories.CreateQbReceivePayment(ret));
            }, 
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Queues a new receive payment for the receipt item, deposited to undeposited funds, that
        /// applies an amount to the invoice of each credit not marked ignored. The reference number
        /// is the receipt number formatted with the invariant culture.
        /// </summary>
        public override void QueueAddReceiptAllocation(Receipt receipt, ReceiptAllocation alloc, string customerRef, 
            ReceiptAllocationSuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IReceivePaymentAdd, IReceivePaymentRet>(request =>
            {
                request.CustomerRef.FullName.SetValue(customerRef);
                request.RefNumber.SetValue(receipt.ReceiptNo.ToString(CultureInfo.InvariantCulture));
                request.TxnDate.SetValue(receipt.ReceiptDate);
                // The payment method name comes from the Stars pay type and detail. QuickBooks
                // resolves it by full name, so the method has to exist there, which
                // AddPaymentMethodIfNotExists can ensure.
                request.PaymentMethodRef.FullName.SetValue(QbPaymentMethodConverter.StarsToQb(alloc.ReceiptItem.PayType, alloc.ReceiptItem.Detail));
                request.Memo.SetValue(alloc.ReceiptItem.Detail);
                request.DepositToAccountRef.ListID.SetValue(GetQbListId(Account.UndepositedFunds));
                bool hasCreditsToApply = false;
                foreach (var credit in alloc.Credits.Where(x => !x.IsIgnored))
                {
                    var addToTxn = request.ORApplyPayment.AppliedToTxnAddList.Append();
                    addToTxn.TxnID.SetValue(credit.InvoiceTxnId);
                    addToTxn.PaymentAmount.SetValue((double)credit.Amount);
                    hasCreditsToApply = true;
                }
                // With nothing to apply, auto-apply is turned off so QuickBooks does not choose
                // invoices itself. For example, a 200 payment whose credits are all ignored stays
                // as 200 unapplied.
                if (!hasCreditsToApply)
                    request.ORApplyPayment.IsAutoApply.SetValue(false);
                request.TotalAmount.SetValue((double)alloc.ReceiptItem.Amount);
            }, ret =>
            {
                if (success != null) success(ModelFactories.CreateQbReceivePayment(ret));
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Looks up the credit memo by the debit's TxnID; null means it is no longer in QuickBooks.
        /// </summary>
        public override QbCreditMemo GetExistingCreditMemo(Debit debit)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCreditMemoQueryRq();
            query.ORTxnQuery.TxnIDList.Add(debit.TxnId);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing CreditMemos match query
                return null;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying existing credit ID {0}: {1}", debit.TxnId, response.StatusMessage));

            var creditMemoRetList = (ICreditMemoRetList)response.Detail;
            return ModelFactories.CreateQbCreditMemo(creditMemoRetList.GetAt(0));
        }

        /// <summary>
        /// Queues a date and memo change on the debit's credit memo; the memo is the debit type's
        /// description.
        /// </summary>
        public override void QueueModifyCreditMemo(Debit debit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<ICreditMemoMod, ICreditMemoRet>(request =>
            {
                request.TxnID.SetValue(debit.TxnId);
                request.EditSequence.SetValue(debit.EditSequence);
                request.TxnDate.SetValue(debit.DebitDate);
                request.Memo.SetValue(debit.DebitType.GetDescription());
            }, ret =>
            {
                if (success != null) success(ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// The debit match has no application step, so NeedsToBeApplied is false for every result.
        /// A debit without items throws when this is called, not when the result is enumerated.
        /// </summary>
        public override IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(Debit debit, Func<string, bool> isDebitTxnIdInUse)
        {
            if (!debit.DebitItems.Any())
                throw new SyncException("Debit does not have any items!");
            return GetMatchingCreditMemos(debit.DebitItems.First().Customer, ret =>
            {
                var matches = debit.IsMatch(ret);
                return new MatchResult
                {
                    Matches = matches,
                    NeedsToBeApplied = false,
                };
            }, isDebitTxnIdInUse);
        }

        /// <summary>
        /// An iterator, so the empty-items and unknown-type exceptions surface only on first
        /// enumeration. The payee searched is the first item's customer for a student refund and
        /// its agent for an agent refund. A check is kept when Debit.IsMatch accepts it, the credit
        /// memo is unlinked or linked to exactly this check, and Stars is not already using its
        /// TxnID.
        /// </summary>
        public override IEnumerable<QbCheck> GetMatchingRefundChecks(Debit debit, QbCreditMemo creditMemo, Func<string, bool> isDebitCheckTxnIdInUse)
        {
            if (!debit.DebitItems.Any())
                throw new SyncException("Debit does not have any items!");
            var firstItem = debit.DebitItems.First();
            string customerName;
            switch (debit.TransactionType)
            {
                case DebitTransactionType.RefundToStudent:
                    customerName = firstItem.Customer.FullName;
                    break;
                case DebitTransactionType.RefundToAgent:
                    customerName = firstItem.Agent.FullName;
                    break;
                default:
                    throw new ArgumentException("Debit is of unknown refund type", "debit");
            }
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCheckQueryRq();
            query.ORTxnQuery.TxnFilter.EntityFilter.OREntityFilter.FullNameList.Add(customerName);
            query.IncludeLineItems.SetValue(true);
            query.IncludeLinkedTxns.SetValue(true);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing checks match query
                yield break;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying checks for {0}: {1}", customerName, response.StatusMessage));

            var responseList = (ICheckRetList)response.Detail;
            if (responseList.Count == 0)
                yield break;
            for (int x = 0; x < responseList.Count; x++)
            {
                var responseItem = responseList.GetAt(x);
                var qbItem = ModelFactories.CreateQbCheck(responseItem);
                if (debit.IsMatch(qbItem) && CreditMemoPaysCheckOrIsNotPaid(responseItem, creditMemo) && !isDebitCheckTxnIdInUse(responseItem.TxnID.GetValue()))
                {
                    yield return qbItem;
                }
            }
        }

        /// <summary>
        /// Queues a tax-inclusive, to-be-printed check to the debit's vendor, with one billed item
        /// line per debit item, and defines debit.TxnIdMacro for later requests in the batch. The
        /// memo holds "Schedule n" when there is a schedule number. A homestay debit adds one line
        /// per item: the customer name, then the pay-from and pay-to dates in the current culture's
        /// short date form.
        /// </summary>
        public override void QueueAddVendorCheck(Debit debit, string checkAccountName, AddCheckSuccessDelegate success = null,
            ErrorDelegate error = null)
        {
            QueueRequestCore<ICheckAdd, ICheckRet>(request =>
            {
                request.PayeeEntityRef.FullName.SetValue(debit.Vendor.FullName);
                request.defMacro.SetValue(debit.TxnIdMacro);
                request.AccountRef.FullName.SetValue(checkAccountName);
                request.RefNumber.SetValue(debit.DebitType.GetDescription());
                request.TxnDate.SetValue(debit.DebitDate);
                request.IsTaxIncluded.SetValue(true);
                request.IsToBePrinted.SetValue(true);
                var memoLines = new List<string>();
                if (debit.ScheduleNo.HasValue)
                {
                    memoLines.Add(string.Format("Schedule {0}", debit.ScheduleNo));
                }
                var homestayDebit = debit as HomestayDebit;
                if (homestayDebit != null)
                {
                    memoLines.AddRange(homestayDebit.HomestayDebitItems.Select(x => string.Format("{0} {1:d}-{2:d}", x.Customer.FullName, x.PayFrom, x.PayTo)));
                }
                // No memo is set when there is neither a schedule number nor a homestay line.
                if (memoLines.Any())
                {
                    request.Memo.SetValue(string.Join("\n", memoLines));
                }

                foreach (var debitItem in debit.DebitItems)
                {
                    var debitItemLine = request.ORItemLineAddList.Append();
                    debitItemLine.ItemLineAdd.Amount.SetValue((double)debitItem.Amount);
                    debitItemLine.ItemLineAdd.ItemRef.FullName.SetValue(debitItem.Item.Code);
                    debitItemLine.ItemLineAdd.CustomerRef.FullName.SetValue(debitItem.Customer.FullName);
                    debitItemLine.ItemLineAdd.BillableStatus.SetValue(ENBillableStatus.bsHasBeenBilled); // BillableStatus must be billed for Stars 10 (see docs)
                }
            }, ret =>
            {
                if (success != null) success(ModelFactories.CreateQbCheck(ret));
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Queues a to-be-printed check to the payee and defines debit.CheckTxnIdMacro. For a
        /// refund, the check has one expense line to accounts receivable for the item total, and a
        /// receive payment is appended right after it that applies the debit's credit memo to the
        /// check. For other debits, the check lists each item as a line that is not billable.
        /// </summary>
        public override void QueueAddCustomerOrRefundCheck(Debit debit, string checkAccountName, AddCheckSuccessDelegate success = null,
            ErrorDelegate error = null)
        {
            QueueRequestCore<ICheckAdd, ICheckRet>(request =>
            {
                // First throws InvalidOperationException for a debit with no items. At this point
                // the check has already been appended to the batch, and QueueRequestCore lets
                // non-COM exceptions through.
                var firstItem = debit.DebitItems.First();
                // An agent refund pays the first item's agent; every other transaction type pays
                // the first item's customer.
                var accountName = debit.TransactionType == DebitTransactionType.RefundToAgent ? firstItem.Agent.FullName : firstItem.Customer.FullName;
                request.PayeeEntityRef.FullName.SetValue(accountName);
                request.defMacro.SetValue(debit.CheckTxnIdMacro);
                request.AccountRef.FullName.SetValue(checkAccountName);
                request.RefNumber.SetValue(debit.DebitType.GetDescription());
                request.TxnDate.SetValue(debit.DebitDate);
                request.IsTaxIncluded.SetValue(true);
                request.IsToBePrinted.SetValue(true);

                if (debit.IsRefund)
                {
                    var expenseLineAdd = request.ExpenseLineAddList.Append();
                    expenseLineAdd.AccountRef.ListID.SetValue(GetQbListId(Account.AccountsReceivable));
                    // The total is the sum of the item amounts: items of 40 and 60 give 100. The
                    // same total is used on this line and as the credit applied below.
                    expenseLineAdd.Amount.SetValue((double)debit.DebitItems.Sum(x => x.Amount));
                    expenseLineAdd.CustomerRef.FullName.SetValue(firstItem.Customer.FullName);
                    expenseLineAdd.Memo.SetValue("Refund");

                    // This request is appended straight to the batch, so its callback is
                    // registered here under its own index and reports a failure to the error
                    // delegate. Requests queued later still get correct indexes, because each
                    // reads RequestList.Count afresh.
                    var receivePaymentIndex = RequestMsgSet.RequestList.Count;
                    var receivePaymentAdd = RequestMsgSet.AppendReceivePaymentAddRq();
                    receivePaymentAdd.CustomerRef.FullName.SetValue(firstItem.Customer.FullName);
                    var invoiceAddToTxn = receivePaymentAdd.ORApplyPayment.AppliedToTxnAddList.Append();
                    // The check is referenced through the macro defined above, because its TxnID
                    // does not exist until the batch runs. This works only because the check sits
                    // earlier in the same message set.
                    invoiceAddToTxn.TxnID.SetValueUseMacro(debit.CheckTxnIdMacro);
                    var invoiceSetCredit = invoiceAddToTxn.SetCreditList.Append();
                    invoiceSetCredit.AppliedAmount.SetValue((double)debit.DebitItems.Sum(x => x.Amount));
                    // A credit memo queued in the same batch is referenced by its macro, and one
                    // already in QuickBooks by its real TxnID.
                    if (debit.TxnId == null)
                        invoiceSetCredit.CreditTxnID.SetValueUseMacro(debit.TxnIdMacro);
                    else
                        invoiceSetCredit.CreditTxnID.SetValue(debit.TxnId);
                    // This callback reports failures only; a successful receive payment has no
                    // success callback of its own.
                    _requestExecutedActions[receivePaymentIndex] = response =>
                    {
                        if ((response.StatusCode >= 1000 || response.Detail == null) && error != null)
                            error(ModelFactories.CreateQuickbooksError(response));
                    };
                }
                else
                {
                    if (debit.ScheduleNo.HasValue)
                        request.Memo.SetValue(string.Format("Schedule {0}", debit.ScheduleNo));

                    foreach (var debitItem in debit.DebitItems)
                    {
                        var debitItemLine = request.ORItemLineAddList.Append();
                        debitItemLine.ItemLineAdd.Amount.SetValue((double)debitItem.Amount);
                        debitItemLine.ItemLineAdd.ItemRef.FullName.SetValue(debitItem.Item.Code);
                        debitItemLine.ItemLineAdd.CustomerRef.FullName.SetValue(debitItem.Customer.FullName);
                        debitItemLine.ItemLineAdd.BillableStatus.SetValue(ENBillableStatus.bsNotBillable);
                    }
                }
            }, ret =>
            {
                if (success != null) success(ModelFactories.CreateQbCheck(ret));
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Changes only the check's date, using the check's own TxnID and EditSequence; memo and
        /// lines are not sent.
        /// </summary>
        public override void QueueModifyCustomerOrRefundCheck(Debit debit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<ICheckMod, ICheckRet>(request =>
            {
                request.TxnID.SetValue(debit.CheckTxnId);
                request.EditSequence.SetValue(debit.CheckEditSequence);
                request.TxnDate.SetValue(debit.DebitDate);
            }, ret =>
            {
                if (success != null) success(ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Optionally rewrites the bill payment's applications. Every item gets an entry carrying
        /// its bill TxnID and amount.
        /// </summary>
        public override void QueueModifyBillPaymentCheck(HomestayDebit debit, bool modifyLineItems = false, SuccessEditSequenceDelegate success = null,
            ErrorDelegate error = null)
        {
            QueueRequestCore<IBillPaymentCheckMod, IBillPaymentCheckRet>(request =>
            {
                request.TxnID.SetValue(debit.TxnId);
                request.EditSequence.SetValue(debit.EditSequence);
                request.TxnDate.SetValue(debit.DebitDate);

                // Without modifyLineItems no application list is sent, and only the date is
                // changed.
                if (modifyLineItems)
                {
                    foreach (var debitItem in debit.HomestayDebitItems)
                    {
                        var debitItemLine = request.AppliedToTxnModList.Append();
                        debitItemLine.TxnID.SetValue(debitItem.BillTxnId);
                        debitItemLine.PaymentAmount.SetValue((double)debitItem.Amount);
                    }
                }
            }, ret =>
            {
                if (success != null) success(ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Changes the check's date and, when asked, its item lines. Every Stars item gets a line
        /// entry, because QuickBooks drops existing lines that a line-modifying request leaves out.
        /// Lines not marked Dirty carry only their TxnLineID, which keeps them as they are.
        /// </summary>
        public override void QueueModifyVendorCheck(Debit debit, bool modifyLineItems = false, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<ICheckMod, ICheckRet>(request =>
            {
                request.TxnID.SetValue(debit.TxnId);
                request.EditSequence.SetValue(debit.EditSequence);
                request.TxnDate.SetValue(debit.DebitDate);

                if (modifyLineItems)
                {
                    foreach (var debitItem in debit.DebitItems)
                    {
                        var debitItemLine = request.ORItemLineModList.Append();
                        if (debitItem.Dirty)
                        {
                            debitItemLine.ItemLineMod.Amount.SetValue((double)debitItem.Amount);
                            debitItemLine.ItemLineMod.ItemRef.FullName.SetValue(debitItem.Item.Code);
                        }
                        // "-1" asks QuickBooks to add the line as a new one, and is used for items
                        // that have no TxnLineID yet. An item with a stored ID sends that ID.
                        debitItemLine.ItemLineMod.TxnLineID.SetValue(string.IsNullOrEmpty(debitItem.TxnLineId) ? "-1" : debitItem.TxnLineId);
                    }
                }
            }, ret =>
            {
                if (success != null) success(ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Accepts a check when the credit memo has no linked transactions, or exactly one link
        /// that is this check. Two or more links reject every check. For example, a memo linked
        /// only to TxnID X passes check X and fails check Y.
        /// </summary>
        private bool CreditMemoPaysCheckOrIsNotPaid(ICheckRet responseItem, QbCreditMemo creditMemo)
        {
            var linkedTxns = creditMemo.LinkedTxns;
            if (linkedTxns == null || linkedTxns.Count == 0)
            {
                return true;
            }
            if (linkedTxns.Count > 1)
            {
                return false;
            }
            var linkedTxn = linkedTxns.First();
            return linkedTxn.LinkedTransaction.TxnId == responseItem.TxnID.GetValue();
        }

        /// <summary>
        /// An iterator over the customer's receive payments, with their lines. It keeps those
        /// Credit.IsMatch accepts whose TxnID Stars is not already using, and the query runs on
        /// first enumeration.
        /// </summary>
        public override IEnumerable<QbReceivePayment> GetMatchingAgentDiscounts(Credit credit, Func<string, bool> isCreditTxnIdInUse)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendReceivePaymentQueryRq();
            query.ORTxnQuery.TxnFilter.EntityFilter.OREntityFilter.FullNameList.Add(credit.Customer.FullName);
            query.IncludeLineItems.SetValue(true);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing ReceivePayments match query
                yield break;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying payments (discounts) for {0}: {1}", credit.Customer.FullName, response.StatusMessage));

            var responseList = (IReceivePaymentRetList)response.Detail;
            if (responseList.Count == 0)
                yield break;
            for (int x = 0; x < responseList.Count; x++)
            {
                var responseItem = responseList.GetAt(x);
                var qbReceivePayment = ModelFactories.CreateQbReceivePayment(responseItem);
                if (credit.IsMatch(qbReceivePayment) && !isCreditTxnIdInUse(responseItem.TxnID.GetValue()))
                    yield return qbReceivePayment;
            }
        }

        /// <summary>
        /// An iterator over the customer's invoices, with their lines. Each is tested by
        /// Invoice.IsMatch, which also receives the reporter, and is kept only if Stars is not
        /// already using its TxnID.
        /// </summary>
        public override IEnumerable<QbInvoice> GetMatchingInvoices(Invoice invoice, Func<string, bool> isInvoiceTxnIdInUse, IMessageReporter messageReporter = null)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendInvoiceQueryRq();
            query.ORInvoiceQuery.InvoiceFilter.EntityFilter.OREntityFilter.FullNameList.Add(invoice.Customer.FullName);
            query.IncludeLineItems.SetValue(true);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing Invoices match query
                yield break;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying invoices for {0}: {1}", invoice.Customer.FullName, response.StatusMessage));

            var responseList = (IInvoiceRetList)response.Detail;
            if (responseList.Count == 0)
                yield break;
            if (messageReporter != null)
                messageReporter.ReportInfo(string.Format("got {0} invoices", responseList.Count), MessageLevel.Debug);
            for (int x = 0; x < responseList.Count; x++)
            {
                var responseItem = responseList.GetAt(x);
                var qbInvoice = ModelFactories.CreateQbInvoice(responseItem);
                if (invoice.IsMatch(qbInvoice, messageReporter) && !isInvoiceTxnIdInUse(responseItem.TxnID.GetValue()))
                {
                    yield return qbInvoice;
                }
            }
        }

        /// <summary>
        /// Queues a tax-inclusive credit memo with one line whose rate is the credit amount. It
        /// defines credit.TxnIdMacro so that QueueApplyCreditToInvoice can apply the memo within
        /// the same batch.
        /// </summary>
        public override void QueueAddCreditMemo(Credit credit, SuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<ICreditMemoAdd, ICreditMemoRet>(request =>
            {
                request.CustomerRef.FullName.SetValue(credit.Customer.FullName);
                request.TxnDate.SetValue(credit.CreditDate);
                request.Memo.SetValue(credit.CreditType.GetDescription());
                request.RefNumber.SetValue(credit.CreditNo.ToString(CultureInfo.InvariantCulture));
                request.defMacro.SetValue(credit.TxnIdMacro);
                request.IsTaxIncluded.SetValue(true);

                var creditItemLine = request.ORCreditMemoLineAddList.Append();
                creditItemLine.CreditMemoLineAdd.ItemRef.FullName.SetValue(credit.Item.Code);
                creditItemLine.CreditMemoLineAdd.ORRatePriceLevel.Rate.SetValue((double)credit.Amount);
            }, responseDetail =>
            {
                if (success != null) success(responseDetail.TxnID.GetValue(), responseDetail.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// An iterator over the vendor's bills, with their lines. It passes true as IsMatch's
        /// second argument and skips bills whose TxnID Stars is already using.
        /// </summary>
        public override IEnumerable<QbBill> GetMatchingBills(HomestayBill bill, Func<string, bool> isHomestayPayTxnIdInUse)
        {
            var vendorName = bill.Vendor.FullName;
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendBillQueryRq();
            query.ORBillQuery.BillFilter.EntityFilter.OREntityFilter.FullNameList.Add(vendorName);
            query.IncludeLineItems.SetValue(true);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing Bills match query
                yield break;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying bills for {0}: {1}", vendorName, response.StatusMessage));

            var responseList = (IBillRetList)response.Detail;
            if (responseList.Count == 0)
                yield break;
            for (int x = 0; x < responseList.Count; x++)
            {
                var responseItem = responseList.GetAt(x);
                var qbBill = ModelFactories.CreateQbBill(responseItem);
                if (bill.IsMatch(qbBill, true) && !isHomestayPayTxnIdInUse(responseItem.TxnID.GetValue()))
                {
                    yield return qbBill;
                }
            }
        }

        /// <summary>
        /// Looks up one bill by TxnID and returns the first element, or null on the no-match
        /// statuses.
        /// </summary>
        public override QbBill GetExistingBillByTxnId(string txnId)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendBillQueryRq();
            query.ORBillQuery.TxnIDList.Add(txnId);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing Bills match query
                return null;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying existing bill ID {0}: {1}", txnId, response.StatusMessage));
            
            var billRetList = (IBillRetList)response.Detail;
            var billRet = billRetList.GetAt(0);
            return ModelFactories.CreateQbBill(billRet);
        }

        /// <summary>
        /// HomestayBill is the one supported type, and the cast selects the private overload. Any
        /// other bill throws NotSupportedException before anything is queued.
        /// </summary>
        public override void QueueAddBill(Bill bill, AddBillSuccessDelegate success = null, ErrorDelegate error = null)
        {
            var homestayBill = bill as HomestayBill;
            if (homestayBill != null)
            {
                QueueAddBill(homestayBill, success, error);
                return;
            }
            throw new NotSupportedException("Unsupported bill type");
        }

        /// <summary>
        /// Queues a tax-inclusive bill to the vendor, with the homestay pay number as its
        /// reference. Single throws unless the bill has exactly one item. A bill with two items
        /// therefore fails while the request is being filled in, after it has been appended to the
        /// batch.
        /// </summary>
        private void QueueAddBill(HomestayBill bill, AddBillSuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IBillAdd, IBillRet>(request =>
            {
                request.VendorRef.FullName.SetValue(bill.Vendor.FullName);
                request.RefNumber.SetValue(bill.HomestayPayNo.ToString(CultureInfo.InvariantCulture));
                request.TxnDate.SetValue(bill.TxnDate);
                request.DueDate.SetValue(bill.DueDate);
                request.IsTaxIncluded.SetValue(true);
                request.Memo.SetValue(bill.Memo);

                var billItem = bill.BillItems.Single();

                var billItemLine = request.ORItemLineAddList.Append();
                billItemLine.ItemLineAdd.Amount.SetValue((double)billItem.Amount);
                billItemLine.ItemLineAdd.ItemRef.FullName.SetValue(billItem.Item.Code);
                billItemLine.ItemLineAdd.CustomerRef.FullName.SetValue(billItem.Student.FullName);
                billItemLine.ItemLineAdd.BillableStatus.SetValue(ENBillableStatus.bsHasBeenBilled); // BillableStatus must be billed for Stars 10 (see docs)
            }, 
            ret =>
            {
                if (success != null) success(ModelFactories.CreateQbBill(ret));
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// HomestayBill is the one supported type; any other bill throws NotSupportedException
        /// before anything is queued.
        /// </summary>
        public override void QueueModifyBill(Bill bill, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            var homestayBill = bill as HomestayBill;
            if (homestayBill != null)
            {
                QueueModifyBill(homestayBill, success, error);
                return;
            }
            throw new NotSupportedException("Unsupported bill type");
        }

        /// <summary>
        /// Changes the bill's dates and memo and the line of its first item. The line is identified
        /// by its TxnLineID and sent with its current item code and amount.
        /// </summary>
        private void QueueModifyBill(HomestayBill bill, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IBillMod, IBillRet>(request =>
            {
                // First throws for a bill with no items; further bill items are not sent.
                var billItem = bill.BillItems.First();

                request.TxnID.SetValue(bill.TxnId);
                request.EditSequence.SetValue(bill.EditSequence);
                request.TxnDate.SetValue(bill.TxnDate);
                request.DueDate.SetValue(bill.DueDate);
                request.Memo.SetValue(bill.Memo);

                var billItemLine = request.ORItemLineModList.Append();
                billItemLine.ItemLineMod.TxnLineID.SetValue(billItem.TxnLineId);
                billItemLine.ItemLineMod.ItemRef.FullName.SetValue(billItem.Item.Code);
                billItemLine.ItemLineMod.Amount.SetValue((double)billItem.Amount);
            },
            ret =>
            {
                if (success != null) success(ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Moves the amount between the liability and income accounts with a balanced pair of
        /// lines. A positive amount debits liability and credits income, so 250 gives a 250 debit
        /// to liability and a 250 credit to income. A negative amount reverses the direction and
        /// negates the value, so -250 debits income 250 and credits liability 250, keeping both
        /// line amounts positive. Zero takes the positive branch, with two zero lines.
        /// </summary>
        public override void QueueAddJournalEntry(UnearnedFeesJournalEntry entry, AddJournalEntrySuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IJournalEntryAdd, IJournalEntryRet>(request =>
            {
                request.TxnDate.SetValue(entry.Date);
                if (entry.JournalAmount < 0)
                {
                    var reversingDebitLine = request.ORJournalLineList.Append();
                    reversingDebitLine.JournalDebitLine.AccountRef.ListID.SetValue(GetQbListId(entry.IncomeAccount));
                    reversingDebitLine.JournalDebitLine.Amount.SetValue(-(double)entry.JournalAmount);
                    var reversingCreditLine = request.ORJournalLineList.Append();
                    reversingCreditLine.JournalCreditLine.AccountRef.ListID.SetValue(GetQbListId(entry.LiabilityAccount));
                    reversingCreditLine.JournalCreditLine.Amount.SetValue(-(double)entry.JournalAmount);
                }
                else
                {
                    var normalDebitLine = request.ORJournalLineList.Append();
                    normalDebitLine.JournalDebitLine.AccountRef.ListID.SetValue(GetQbListId(entry.LiabilityAccount));
                    normalDebitLine.JournalDebitLine.Amount.SetValue((double)entry.JournalAmount);
                    var normalCreditLine = request.ORJournalLineList.Append();
                    normalCreditLine.JournalCreditLine.AccountRef.ListID.SetValue(GetQbListId(entry.IncomeAccount));
                    normalCreditLine.JournalCreditLine.Amount.SetValue((double)entry.JournalAmount);
                }
            }, ret =>
            {
                if (success != null) success(ModelFactories.CreateQbJournalEntry(ret));
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Searches for the account's journal entries in widening windows: today, then from one,
        /// two, three and six months back, then one year back, then with no date limit. It stops at
        /// the first window that returns anything, so an account with no recent entries costs up to
        /// seven queries.
        /// </summary>
        public override QbJournalEntry GetLastJournalEntry(Account account)
        {
            var entryToday = GetLastJournalEntrySince(account, DateTime.Today);
            if (entryToday == null)
            {
                return GetLastJournalEntrySince(account, DateTime.Today.AddMonths(-1)) ??
                       GetLastJournalEntrySince(account, DateTime.Today.AddMonths(-2)) ??
                       GetLastJournalEntrySince(account, DateTime.Today.AddMonths(-3)) ??
                       GetLastJournalEntrySince(account, DateTime.Today.AddMonths(-6)) ??
                       GetLastJournalEntrySince(account, DateTime.Today.AddYears(-1)) ??
                       GetLastJournalEntrySince(account, null);
            }
            return entryToday;
        }

        /// <summary>
        /// Fetches the journal entries that touch the account, from the given date on when a date
        /// is given, and returns the last element of the returned list. Null means none were found.
        /// </summary>
        private QbJournalEntry GetLastJournalEntrySince(Account account, DateTime? onOrAfterDate)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendJournalEntryQueryRq();
            // GetQbListId throws KeyNotFoundException when the account is not in QuickBooks.
            query.ORTxnQuery.TxnFilter.AccountFilter.ORAccountFilter.ListIDList.Add(GetQbListId(account));
            if (onOrAfterDate.HasValue)
                query.ORTxnQuery.TxnFilter.ORDateRangeFilter.TxnDateRangeFilter.ORTxnDateRangeFilter.TxnDateFilter.FromTxnDate.SetValue(onOrAfterDate.Value);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing JournalEntrys match query
            {
                return null;
            }
            if (response.StatusCode >= 1000)
                throw new SyncException(string.Format("Querying journal entries for account {0}: {1}", account.FullName, response.StatusMessage));

            var journalEntryRetList = (IJournalEntryRetList)response.Detail;
            if (journalEntryRetList == null || journalEntryRetList.Count == 0)
            {
                return null;
            }
            // Count - 1 picks the final element of the list as QuickBooks returned it.
            return ModelFactories.CreateQbJournalEntry(journalEntryRetList.GetAt(journalEntryRetList.Count - 1));
        }

        /// <summary>
        /// Sends the pending batch in one call and runs each request's callback in request order.
        /// The batch is taken before its callbacks run, so requests they queue form the next batch.
        /// </summary>
        public override void ExecuteQueuedRequests()
        {
            // Requests that callbacks queue go into a new batch, which is sent in turn.
            while (_requestMsgSet != null)
            {
                // The batch and its callback map move into locals, and the fields are cleared
                // before sending. A callback that queues more work therefore starts a fresh batch
                // with indexes from 0, instead of appending to the batch being processed.
                var requestMsgSet = _requestMsgSet;
                var requestExecutedActions = _requestExecutedActions;
                _requestMsgSet = null;
                _requestExecutedActions = null;
                var responseList = DoRequests(requestMsgSet).ResponseList;
                // A null response list ends processing without running any callback of this batch.
                if (responseList == null)
                    return;
                for (int x = 0; x < responseList.Count; x++)
                {
                    // Indexes with no callback are skipped. A callback that throws, such as an
                    // invoice line mismatch, stops the loop: later callbacks of this batch do not
                    // run, and any batch queued meanwhile stays pending.
                    if (requestExecutedActions.ContainsKey(x))
                        requestExecutedActions[x](responseList.GetAt(x));
                }
            }
        }

        /// <summary>
        /// Queues a receive payment that applies the credit memo, referenced through
        /// credit.TxnIdMacro, to the credit's invoice. It must therefore be queued after
        /// QueueAddCreditMemo, in the same batch. The success callback checks that the payment was
        /// applied to the expected invoice and throws SyncException otherwise.
        /// </summary>
        public override void QueueApplyCreditToInvoice(Credit credit, Action success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IReceivePaymentAdd, IReceivePaymentRet>(request =>
            {
                request.CustomerRef.FullName.SetValue(credit.Customer.FullName);
                var addToTxn = request.ORApplyPayment.AppliedToTxnAddList.Append();
                addToTxn.TxnID.SetValue(credit.InvoiceTxnId);
                var setCredit = addToTxn.SetCreditList.Append();
                setCredit.CreditTxnID.SetValueUseMacro(credit.TxnIdMacro);
                setCredit.AppliedAmount.SetValue((double)credit.Amount);
            }, responseDetail =>
            {
                // Reads the first applied transaction of the returned payment; the request was
                // built with exactly one.
                var appliedTxnId = responseDetail.AppliedToTxnRetList.GetAt(0).TxnID.GetValue();
                if (credit.InvoiceTxnId != appliedTxnId)
                    throw new SyncException(string.Format("Expected applied to txn {0} but got applied to {1}. (QuickBooks responses possibly received out of order?) Aborting.", 
                        credit.InvoiceTxnId, appliedTxnId));
                if (success != null) success();
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Applies the transfer's credit memo, through its macro, to the invoice of each credit not
        /// marked ignored, all in one receive payment for the first debit item's customer.
        /// </summary>
        public override void QueueApplyTransferToInvoice(Transfer transfer, Action success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IReceivePaymentAdd, IReceivePaymentRet>(request =>
            {
                var customer = transfer.DebitItems.First().Customer;
                request.CustomerRef.FullName.SetValue(customer.FullName);
                foreach (var transferCredit in transfer.Credits.Where(x => !x.IsIgnored))
                {
                    var addToTxn = request.ORApplyPayment.AppliedToTxnAddList.Append();
                    addToTxn.TxnID.SetValue(transferCredit.InvoiceTxnId);
                    var setCredit = addToTxn.SetCreditList.Append();
                    // Every applied invoice draws on the same credit memo macro, each with its own
                    // amount: credits of 30 and 70 apply 30 and 70 from one memo.
                    setCredit.CreditTxnID.SetValueUseMacro(transfer.TxnIdMacro);
                    setCredit.AppliedAmount.SetValue((double)transferCredit.Amount);
                }
            }, responseDetail =>
            {
                if (success != null) success();
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Queues a tax-inclusive credit memo with one line per debit item for the first item's
        /// customer, and defines debit.TxnIdMacro for checks and receive payments that follow in
        /// the batch. The memo reads "Transfer" for a Transfer and "Refund" for any other debit.
        /// </summary>
        public override void QueueAddCreditMemo(Debit debit, AddCreditMemoSuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<ICreditMemoAdd, ICreditMemoRet>(request =>
            {
                request.CustomerRef.FullName.SetValue(debit.DebitItems.First().Customer.FullName);
                request.TxnDate.SetValue(debit.DebitDate);
                request.Memo.SetValue(debit is Transfer ? "Transfer" : "Refund");
                request.RefNumber.SetValue(debit.DebitNo.ToString(CultureInfo.InvariantCulture));
                request.defMacro.SetValue(debit.TxnIdMacro);
                request.IsTaxIncluded.SetValue(true);

                foreach (var debitItem in debit.DebitItems)
                {
                    var creditItemLine = request.ORCreditMemoLineAddList.Append();
                    creditItemLine.CreditMemoLineAdd.ItemRef.FullName.SetValue(debitItem.Item.Code);
                    creditItemLine.CreditMemoLineAdd.ORRatePriceLevel.Rate.SetValue((double)debitItem.Amount);
                }
            }, responseDetail =>
            {
                if (success != null) success(ModelFactories.CreateQbCreditMemo(responseDetail));
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// An iterator over the vendor's bill payment checks, with their lines. It keeps those
        /// Debit.IsMatch accepts whose TxnID Stars is not already using.
        /// </summary>
        public override IEnumerable<QbBillPaymentCheck> GetMatchingBillPaymentChecks(HomestayDebit debit, Func<string, bool> isDebitTxnIdInUse)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendBillPaymentCheckQueryRq();
            query.ORTxnQuery.TxnFilter.EntityFilter.OREntityFilter.FullNameList.Add(debit.Vendor.FullName);
            query.IncludeLineItems.SetValue(true);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing bill payments match query
                yield break;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying bill payments for {0}: {1}", debit.Vendor.FullName, response.StatusMessage));

            var responseList = (IBillPaymentCheckRetList)response.Detail;
            if (responseList.Count == 0)
                yield break;
            for (int x = 0; x < responseList.Count; x++)
            {
                var responseItem = responseList.GetAt(x);
                var qbBillPayment = ModelFactories.CreateQbBillPaymentCheck(responseItem);
                if (debit.IsMatch(qbBillPayment) && !isDebitTxnIdInUse(responseItem.TxnID.GetValue()))
                {
                    yield return qbBillPayment;
                }
            }
        }

        /// <summary>
        /// An iterator over the vendor's checks, with their lines. It keeps those Debit.IsMatch
        /// accepts whose TxnID Stars is not already using.
        /// </summary>
        public override IEnumerable<QbCheck> GetMatchingVendorChecks(Debit debit, Func<string, bool> isDebitTxnIdInUse)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCheckQueryRq();
            query.ORTxnQuery.TxnFilter.EntityFilter.OREntityFilter.FullNameList.Add(debit.Vendor.FullName);
            query.IncludeLineItems.SetValue(true);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing checks match query
                yield break;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying checks for {0}: {1}", debit.Vendor.FullName, response.StatusMessage));

            var responseList = (ICheckRetList)response.Detail;
            if (responseList.Count == 0)
                yield break;
            for (int x = 0; x < responseList.Count; x++)
            {
                var responseItem = responseList.GetAt(x);
                var qbItem = ModelFactories.CreateQbCheck(responseItem);
                if (debit.IsMatch(qbItem) && !isDebitTxnIdInUse(responseItem.TxnID.GetValue()))
                {
                    yield return qbItem;
                }
            }
        }

        /// <summary>
        /// Sends at once a receive payment that applies the debit's credit memo to its check, both
        /// referenced by real TxnID, for the full item total. It returns null on success and a
        /// QuickbooksError when the response fails.
        /// </summary>
        public override QuickbooksError ApplyCreditToCheck(Debit debit)
        {
            try
            {
                var msgSetRequest = CreateMsgSetRequest();
                var receivePaymentAdd = msgSetRequest.AppendReceivePaymentAddRq();
                receivePaymentAdd.CustomerRef.FullName.SetValue(debit.DebitItems.First().Customer.FullName);
                var addToTxn = receivePaymentAdd.ORApplyPayment.AppliedToTxnAddList.Append();
                addToTxn.TxnID.SetValue(debit.CheckTxnId);
                var setCredit = addToTxn.SetCreditList.Append();
                setCredit.AppliedAmount.SetValue((double)debit.DebitItems.Sum(x => x.Amount));
                setCredit.CreditTxnID.SetValue(debit.TxnId);

                var mixedResponseList = DoRequests(msgSetRequest);
                var responseList = mixedResponseList.ResponseList;
                var appliedResponse = responseList.GetAt(0);
                if (appliedResponse.StatusCode >= 1000 || appliedResponse.Detail == null)
                {
                    return ModelFactories.CreateQuickbooksError(appliedResponse);
                }
                return null;
            }
            catch (COMException comException)
            {
                // QuickBooks SDK formatting or data error
                if ((uint)comException.ErrorCode >= 0x80040400 && (uint)comException.ErrorCode < 0x80040500)
                    throw new SyncException(string.Format("Formatting or data error creating QuickBooks request: {0}", comException.Message), comException);
                // COM errors outside the formatting range are rethrown unchanged, keeping their
                // stack trace.
                throw;
            }
        }

        /// <summary>
        /// The immediate counterpart of QueueApplyTransferToInvoice. It refers to the transfer's
        /// credit memo by its real TxnID instead of a macro, and returns the error rather than
        /// calling a delegate.
        /// </summary>
        public override QuickbooksError ApplyCreditToInvoice(Transfer transfer)
        {
            try
            {
                var msgSetRequest = CreateMsgSetRequest();
                var receivePaymentAdd = msgSetRequest.AppendReceivePaymentAddRq();
                var customer = transfer.DebitItems.First().Customer;
                receivePaymentAdd.CustomerRef.FullName.SetValue(customer.FullName);
                foreach (var transferCredit in transfer.Credits.Where(x => !x.IsIgnored))
                {
                    var addToTxn = receivePaymentAdd.ORApplyPayment.AppliedToTxnAddList.Append();
                    addToTxn.TxnID.SetValue(transferCredit.InvoiceTxnId);
                    var setCredit = addToTxn.SetCreditList.Append();
                    setCredit.CreditTxnID.SetValue(transfer.TxnId);
                    setCredit.AppliedAmount.SetValue((double)transferCredit.Amount);
                }
                // With every credit ignored nothing is listed, and auto-apply is switched off so
                // QuickBooks does not pick invoices on its own.
                if (transfer.Credits.All(x => x.IsIgnored))
                    receivePaymentAdd.ORApplyPayment.IsAutoApply.SetValue(false);

                var mixedResponseList = DoRequests(msgSetRequest);
                var responseList = mixedResponseList.ResponseList;
                var appliedResponse = responseList.GetAt(0);
                if (appliedResponse.StatusCode >= 1000 || appliedResponse.Detail == null)
                {
                    return ModelFactories.CreateQuickbooksError(appliedResponse);
                }
                return null;
            }
            catch (COMException comException)
            {
                // QuickBooks SDK formatting or data error
                if ((uint)comException.ErrorCode >= 0x80040400 && (uint)comException.ErrorCode < 0x80040500)
                    throw new SyncException(string.Format("Formatting or data error creating QuickBooks request: {0}", comException.Message), comException);
                throw;
            }
        }

        /// <summary>
        /// Agents go through the private overload, which copies the agent's full extended record.
        /// Any other vendor is created with just its full name, as both name and first address
        /// line. In both cases the result is false when the name already exists.
        /// </summary>
        public override bool AddIfNotExists(IVendor vendor)
        {
            var agent = vendor as Agent;
            if (agent != null)
                return AddIfNotExists(agent);

            if (Exists(vendor))
                return false;
            try
            {
                var msgSet = CreateMsgSetRequest();
                var query = msgSet.AppendVendorAddRq();
                query.Name.SetValue(vendor.FullName);
                query.VendorAddress.Addr1.SetValue(vendor.FullName);
                var response = DoRequests(msgSet).ResponseList.GetAt(0);
                if (response.StatusCode > 1000 || response.Detail == null)
                {
                    throw new SyncException(string.Format("Adding vendor {0}: {1}", vendor.FullName, response.StatusMessage));
                }
                return true;
            }
            catch (COMException comException)
            {
                // QuickBooks SDK formatting or data error
                if ((uint)comException.ErrorCode >= 0x80040400 && (uint)comException.ErrorCode < 0x80040500)
                    throw new SyncException(string.Format("Formatting or data error creating QuickBooks request: {0}", comException.Message), comException);
                throw;
            }
        }

        /// <summary>
        /// Queues a to-be-printed bill payment from the named bank account that pays each homestay
        /// item's bill by its BillTxnId, and defines debit.TxnIdMacro. The memo lists the homestay
        /// items after the schedule number, if there is one, and is left unset when both are
        /// absent.
        /// </summary>
        public override void QueueAddBillPaymentCheck(HomestayDebit debit, string checkAccountName, SuccessDelegate success = null,
            ErrorDelegate error = null)
        {
            QueueRequestCore<IBillPaymentCheckAdd, IBillPaymentCheckRet>(request =>
            {
                request.PayeeEntityRef.FullName.SetValue(debit.Vendor.FullName);
                request.defMacro.SetValue(debit.TxnIdMacro);
                request.BankAccountRef.FullName.SetValue(checkAccountName);
                request.TxnDate.SetValue(debit.DebitDate);
                request.ORCheckPrint.IsToBePrinted.SetValue(true);

                var memoLines = new List<string>();
                if (debit.ScheduleNo.HasValue)
                {
                    memoLines.Add(string.Format("Schedule {0}", debit.ScheduleNo));
                }
                memoLines.AddRange(debit.HomestayDebitItems.Select(x => string.Format("{0} {1:d}-{2:d}", x.Customer.FullName, x.PayFrom, x.PayTo)));
                if (memoLines.Any())
                {
                    request.Memo.SetValue(string.Join("\n", memoLines));
                }

                foreach (var homestayDebitItem in debit.HomestayDebitItems)
                {
                    var addTxn = request.AppliedToTxnAddList.Append();
                    addTxn.PaymentAmount.SetValue((double)homestayDebitItem.Amount);
                    addTxn.TxnID.SetValue(homestayDebitItem.BillTxnId);
                }
            }, ret =>
            {
                if (success != null) success(ret.TxnID.GetValue(), ret.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Looks up one check by TxnID, with its lines only when asked, and returns the first
        /// element or null on the no-match statuses.
        /// </summary>
        public override QbCheck GetExistingCheck(string txnId, bool includeLineItems)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendCheckQueryRq();
            query.ORTxnQuery.TxnIDList.Add(txnId);
            query.IncludeLineItems.SetValue(includeLineItems);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing check match query
                return null;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying existing check ID{0}: {1}", txnId, response.StatusMessage));

            var checkRetList = (ICheckRetList)response.Detail;
            var checkRet = checkRetList.GetAt(0);
            return ModelFactories.CreateQbCheck(checkRet);
        }

        /// <summary>
        /// Looks up one bill payment check by TxnID, with its lines only when asked, and returns
        /// the first element or null on the no-match statuses.
        /// </summary>
        public override QbBillPaymentCheck GetExistingBillPaymentCheckByTxnId(string txnId, bool includeLineItems)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendBillPaymentCheckQueryRq();
            query.ORTxnQuery.TxnIDList.Add(txnId);
            query.IncludeLineItems.SetValue(includeLineItems);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing bill payment match query
                return null;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying existing bill payment ID{0}: {1}", txnId, response.StatusMessage));

            var billPaymentCheckRetList = (IBillPaymentCheckRetList)response.Detail;
            var billPaymentCheckRet = billPaymentCheckRetList.GetAt(0);
            return ModelFactories.CreateQbBillPaymentCheck(billPaymentCheckRet);
        }

        /// <summary>
        /// Sends at once a to-be-printed check whose single expense line posts the item total to
        /// accounts receivable for the first item's customer. It is paid to the agent for an agent
        /// refund and to the customer otherwise. It returns either the created check or the
        /// QuickBooks error. First, outside the try, throws for a debit with no items.
        /// </summary>
        public override QbActionResult<QbCheck> AddCheck(Debit debit, string checkAccountName)
        {
            var debitItem = debit.DebitItems.First();
            try
            {
                var msgSet = CreateMsgSetRequest();
                var checkAdd = msgSet.AppendCheckAddRq();
                checkAdd.PayeeEntityRef.FullName.SetValue(debit.TransactionType == DebitTransactionType.RefundToAgent ? debitItem.Agent.FullName : debitItem.Customer.FullName);
                checkAdd.AccountRef.FullName.SetValue(checkAccountName);
                checkAdd.RefNumber.SetValue(debit.DebitType.GetDescription());
                checkAdd.TxnDate.SetValue(debit.DebitDate);
                checkAdd.IsTaxIncluded.SetValue(true);
                checkAdd.IsToBePrinted.SetValue(true);

                var expenseLineAdd = checkAdd.ExpenseLineAddList.Append();
                expenseLineAdd.AccountRef.ListID.SetValue(GetQbListId(Account.AccountsReceivable));
                expenseLineAdd.Amount.SetValue((double)debit.DebitItems.Sum(x => x.Amount));
                expenseLineAdd.CustomerRef.FullName.SetValue(debitItem.Customer.FullName);

                if (debit.IsRefund)
                {
                    expenseLineAdd.Memo.SetValue("Refund");
                }

                var response = DoRequests(msgSet).ResponseList.GetAt(0);
                if (response.StatusCode >= 1000 || response.Detail == null)
                {
                    return new QbActionResult<QbCheck>
                    {
                        Error = ModelFactories.CreateQuickbooksError(response),
                    };
                }
                return new QbActionResult<QbCheck>
                {
                    Response = ModelFactories.CreateQbCheck((ICheckRet)response.Detail),
                };
            }
            catch (COMException comException)
            {
                // QuickBooks SDK formatting or data error
                if ((uint)comException.ErrorCode >= 0x80040400 && (uint)comException.ErrorCode < 0x80040500)
                    throw new SyncException(string.Format("Formatting or data error creating QuickBooks request: {0}", comException.Message), comException);
                throw;
            }
        }

        /// <summary>
        /// Sends at once a receive payment that applies the credit memo, by real TxnID, to the
        /// credit's invoice. It returns null on success and a QuickbooksError when the response
        /// fails.
        /// </summary>
        public override QuickbooksError ApplyCreditToInvoice(Credit credit)
        {
            try
            {
                var msgSetRequest = CreateMsgSetRequest();
                var receivePaymentAdd = msgSetRequest.AppendReceivePaymentAddRq();
                receivePaymentAdd.CustomerRef.FullName.SetValue(credit.Customer.FullName);
                var addToTxn = receivePaymentAdd.ORApplyPayment.AppliedToTxnAddList.Append();
                addToTxn.TxnID.SetValue(credit.InvoiceTxnId);
                var setCredit = addToTxn.SetCreditList.Append();
                setCredit.CreditTxnID.SetValue(credit.TxnId);
                setCredit.AppliedAmount.SetValue((double)credit.Amount);
                var appliedResponse = DoRequests(msgSetRequest).ResponseList.GetAt(0);
                if (appliedResponse.StatusCode >= 1000 || appliedResponse.Detail == null)
                    return ModelFactories.CreateQuickbooksError(appliedResponse);
                return null;
            }
            catch (COMException comException)
            {
                // QuickBooks SDK formatting or data error
                if ((uint)comException.ErrorCode >= 0x80040400 && (uint)comException.ErrorCode < 0x80040500)
                    throw new SyncException(string.Format("Formatting or data error creating QuickBooks request: {0}", comException.Message), comException);
                throw;
            }
        }

        /// <summary>
        /// Every queued operation passes through here. It notes the new request's index, appends a
        /// request of the given type to the pending batch, lets the caller fill it in, and files a
        /// callback under that index. When the batch runs, a response with a status below 1000 and
        /// a detail goes to successAction, cast to the response type, and any other response goes
        /// to errorAction. Two calls on an empty batch file indexes 0 and 1.
        /// </summary>
        private void QueueRequestCore<TRequestType, TResponseDetailType>(Action<TRequestType> formulateRequestAction, Action<TResponseDetailType> successAction, Action<IResponse> errorAction)
            where TRequestType : IQBBase
            where TResponseDetailType : IQBBase
        {
            // will create a new request
            int newExecCounter = RequestMsgSet.RequestList.Count;
            var request = AppendRqByType<TRequestType>();
            try
            {
                // If filling in the request throws, the appended request stays in the batch with
                // no callback filed, so its response is skipped when the batch runs.
                formulateRequestAction(request);
            }
            catch (COMException comException)
            {
                // QuickBooks SDK formatting or data error
                if ((uint)comException.ErrorCode >= 0x80040400 && (uint)comException.ErrorCode < 0x80040500)
                    throw new SyncException(string.Format("Formatting or data error creating QuickBooks request: {0}", comException.Message), comException);
                throw;
            }
            // ExecuteQueuedRequests calls this with the response at the same position as the
            // request.
            _requestExecutedActions[newExecCounter] = response =>
            {
                // A status below 1000 covers success and warnings such as no-match, and a warning
                // without a detail goes to the error path.
                if (response.StatusCode < 1000 && response.Detail != null)
                {
                    // The assert checks the detail type in debug builds only; the cast below
                    // throws InvalidCastException if the type differs.
                    Debug.Assert(response.Detail is TResponseDetailType);
                    var responseDetail = (TResponseDetailType)response.Detail;
                    if (successAction != null)
                        successAction(responseDetail);
                }
                else
                {
                    if (errorAction != null)
                        errorAction(response);
                }
            };
        }

        /// <summary>
        /// Chooses the Append method by the simple name of the QBFC request interface, so
        /// TRequestType must be one of the names listed. Each branch goes through RequestMsgSet and
        /// appends to the pending batch, creating it first when none is pending.
        /// </summary>
        private TRequestType AppendRqByType<TRequestType>() where TRequestType : IQBBase
        {
            switch (typeof(TRequestType).Name)
            {
                // Bill modify and add serve QueueModifyBill and QueueAddBill.
                case "IBillMod":
                    return (TRequestType) RequestMsgSet.AppendBillModRq();
                case "IBillAdd":
                    return (TRequestType) RequestMsgSet.AppendBillAddRq();
                // Receive payment modify and add serve the receipt, receipt allocation, credit,
                // transfer and agent discount queue methods.
                case "IReceivePaymentMod":
                    return (TRequestType) RequestMsgSet.AppendReceivePaymentModRq();
                case "IReceivePaymentAdd":
                    return (TRequestType) RequestMsgSet.AppendReceivePaymentAddRq();
                case "IItemInventoryAssemblyMod":
                    return (TRequestType) RequestMsgSet.AppendItemInventoryAssemblyModRq();
                case "IItemInventoryAssemblyAdd":
                    return (TRequestType) RequestMsgSet.AppendItemInventoryAssemblyAddRq();
                case "IReceivePaymentQuery":
                    return (TRequestType) RequestMsgSet.AppendReceivePaymentQueryRq();
                case "IToDoQuery":
                    return (TRequestType) RequestMsgSet.AppendToDoQueryRq();
                case "IDataExtMod":
                    return (TRequestType) RequestMsgSet.AppendDataExtModRq();
                case "IDataExtAdd":
                    return (TRequestType) RequestMsgSet.AppendDataExtAddRq();
                case "IAgingReportQuery":
                    return (TRequestType) RequestMsgSet.AppendAgingReportQueryRq();
                case "IVehicleMileageAdd":
                    return (TRequestType) RequestMsgSet.AppendVehicleMileageAddRq();
                case "IOtherNameQuery":
                    return (TRequestType) RequestMsgSet.AppendOtherNameQueryRq();
                case "ICustomerMsgAdd":
                    return (TRequestType) RequestMsgSet.AppendCustomerMsgAddRq();
                case "ICustomerTypeAdd":
                    return (TRequestType) RequestMsgSet.AppendCustomerTypeAddRq();
                case "IPayrollDetailReportQuery":
                    return (TRequestType) RequestMsgSet.AppendPayrollDetailReportQueryRq();
                case "ICheckQuery":
                    return (TRequestType) RequestMsgSet.AppendCheckQueryRq();
                case "IBillingRateAdd":
                    return (TRequestType) RequestMsgSet.AppendBillingRateAddRq();
                case "ICustomerMsgQuery":
                    return (TRequestType) RequestMsgSet.AppendCustomerMsgQueryRq();
                case "ISalesReceiptQuery":
                    return (TRequestType) RequestMsgSet.AppendSalesReceiptQueryRq();
                case "IVendorQuery":
                    return (TRequestType) RequestMsgSet.AppendVendorQueryRq();
                case "ICustomDetailReportQuery":
                    return (TRequestType) RequestMsgSet.AppendCustomDetailReportQueryRq();
                case "IBillPaymentCreditCardQuery":
                    return (TRequestType) RequestMsgSet.AppendBillPaymentCreditCardQueryRq();
                case "ICurrencyQuery":
                    return (TRequestType) RequestMsgSet.AppendCurrencyQueryRq();
                case "IItemOtherChargeMod":
                    return (TRequestType) RequestMsgSet.AppendItemOtherChargeModRq();
                case "IItemOtherChargeAdd":
                    return (TRequestType) RequestMsgSet.AppendItemOtherChargeAddRq();
                case "ISalesOrderMod":
                    return (TRequestType) RequestMsgSet.AppendSalesOrderModRq();
                case "ISalesOrderAdd":
                    return (TRequestType) RequestMsgSet.AppendSalesOrderAddRq();
                case "IItemServiceQuery":
                    return (TRequestType) RequestMsgSet.AppendItemServiceQueryRq();
                case "IWorkersCompCodeQuery":
                    return (TRequestType) RequestMsgSet.AppendWorkersCompCodeQueryRq();
                case "IItemAssembliesCanBuildQuery":
                    return (TRequestType) RequestMsgSet.AppendItemAssembliesCanBuildQueryRq();
                case "IVendorTypeQuery":
                    return (TRequestType) RequestMsgSet.AppendVendorTypeQueryRq();
                case "IBuildAssemblyQuery":
                    return (TRequestType) RequestMsgSet.AppendBuildAssemblyQueryRq();
                case "IBillPaymentCheckQuery":
                    return (TRequestType) RequestMsgSet.AppendBillPaymentCheckQueryRq();
                case "IReceivePaymentToDepositQuery":
                    return (TRequestType) RequestMsgSet.AppendReceivePaymentToDepositQueryRq();
                case "IPayrollItemNonWageQuery":
                    return (TRequestType) RequestMsgSet.AppendPayrollItemNonWageQueryRq();
                case "ITimeTrackingMod":
                    return (TRequestType) RequestMsgSet.AppendTimeTrackingModRq();
                case "ITimeTrackingAdd":
                    return (TRequestType) RequestMsgSet.AppendTimeTrackingAddRq();
                case "IStandardTermsQuery":
                    return (TRequestType) RequestMsgSet.AppendStandardTermsQueryRq();
                case "IItemDiscountQuery":
                    return (TRequestType) RequestMsgSet.AppendItemDiscountQueryRq();
                case "IVendorTypeAdd":
                    return (TRequestType) RequestMsgSet.AppendVendorTypeAddRq();
                case "ICreditMemoQuery":
                    return (TRequestType) RequestMsgSet.AppendCreditMemoQueryRq();
                case "IBillPaymentCreditCardAdd":
                    return (TRequestType) RequestMsgSet.AppendBillPaymentCreditCardAddRq();
                case "IVendorCreditQuery":
                    return (TRequestType) RequestMsgSet.AppendVendorCreditQueryRq();
                case "IItemReceiptQuery":
                    return (TRequestType) RequestMsgSet.AppendItemReceiptQueryRq();
                case "IItemSubtotalQuery":
                    return (TRequestType) RequestMsgSet.AppendItemSubtotalQueryRq();
                case "IInventoryAdjustmentMod":
                    return (TRequestType) RequestMsgSet.AppendInventoryAdjustmentModRq();
                case "IInventoryAdjustmentAdd":
                    return (TRequestType) RequestMsgSet.AppendInventoryAdjustmentAddRq();
                case "IBudgetSummaryReportQuery":
                    return (TRequestType) RequestMsgSet.AppendBudgetSummaryReportQueryRq();
                case "IEntityQuery":
                    return (TRequestType) RequestMsgSet.AppendEntityQueryRq();
                case "IPurchaseOrderQuery":
                    return (TRequestType) RequestMsgSet.AppendPurchaseOrderQueryRq();
                case "IVendorCreditMod":
                    return (TRequestType) RequestMsgSet.AppendVendorCreditModRq();
                case "IVendorCreditAdd":
                    return (TRequestType) RequestMsgSet.AppendVendorCreditAddRq();
                case "ILeadMod":
                    return (TRequestType) RequestMsgSet.AppendLeadModRq();
                case "ILeadAdd":
                    return (TRequestType) RequestMsgSet.AppendLeadAddRq();
                case "IPreferencesQuery":
                    return (TRequestType) RequestMsgSet.AppendPreferencesQueryRq();
                case "IItemInventoryAssemblyQuery":
                    return (TRequestType) RequestMsgSet.AppendItemInventoryAssemblyQueryRq();
                case "IGeneralSummaryReportQuery":
                    return (TRequestType) RequestMsgSet.AppendGeneralSummaryReportQueryRq();
                // Invoice modify and add serve QueueModifyInvoice and QueueAddInvoice.
                case "IInvoiceMod":
                    return (TRequestType) RequestMsgSet.AppendInvoiceModRq();
                case "IInvoiceAdd":
                    return (TRequestType) RequestMsgSet.AppendInvoiceAddRq();
                case "IBillQuery":
                    return (TRequestType) RequestMsgSet.AppendBillQueryRq();
                case "ISalesTaxCodeMod":
                    return (TRequestType) RequestMsgSet.AppendSalesTaxCodeModRq();
                case "ISalesTaxCodeAdd":
                    return (TRequestType) RequestMsgSet.AppendSalesTaxCodeAddRq();
                case "IItemServiceMod":
                    return (TRequestType) RequestMsgSet.AppendItemServiceModRq();
                case "IItemServiceAdd":
                    return (TRequestType) RequestMsgSet.AppendItemServiceAddRq();
                case "ISalesOrderQuery":
                    return (TRequestType) RequestMsgSet.AppendSalesOrderQueryRq();
                case "ISalesRepQuery":
                    return (TRequestType) RequestMsgSet.AppendSalesRepQueryRq();
                case "IListDeletedQuery":
                    return (TRequestType) RequestMsgSet.AppendListDeletedQueryRq();
                case "IUnitOfMeasureSetQuery":
                    return (TRequestType) RequestMsgSet.AppendUnitOfMeasureSetQueryRq();
                case "IToDoMod":
                    return (TRequestType) RequestMsgSet.AppendToDoModRq();
                case "IAccountQuery":
                    return (TRequestType) RequestMsgSet.AppendAccountQueryRq();
                case "IJournalEntryMod":
                    return (TRequestType) RequestMsgSet.AppendJournalEntryModRq();
                // Journal entry add serves QueueAddJournalEntry.
                case "IJournalEntryAdd":
                    return (TRequestType) RequestMsgSet.AppendJournalEntryAddRq();
                case "IPayrollSummaryReportQuery":
                    return (TRequestType) RequestMsgSet.AppendPayrollSummaryReportQueryRq();
                case "IARRefundCreditCardQuery":
                    return (TRequestType) RequestMsgSet.AppendARRefundCreditCardQueryRq();
                case "IForm1099CategoryAccountMappingQuery":
                    return (TRequestType) RequestMsgSet.AppendForm1099CategoryAccountMappingQueryRq();
                case "IVehicleMod":
                    return (TRequestType) RequestMsgSet.AppendVehicleModRq();
                case "IVehicleAdd":
                    return (TRequestType) RequestMsgSet.AppendVehicleAddRq();
                case "IInvoiceQuery":
                    return (TRequestType) RequestMsgSet.AppendInvoiceQueryRq();
                case "IInventorySiteMod":
                    return (TRequestType) RequestMsgSet.AppendInventorySiteModRq();
                case "IInventorySiteAdd":
                    return (TRequestType) RequestMsgSet.AppendInventorySiteAddRq();
                case "IOtherNameMod":
                    return (TRequestType) RequestMsgSet.AppendOtherNameModRq();
                case "IOtherNameAdd":
                    return (TRequestType) RequestMsgSet.AppendOtherNameAddRq();
                case "ITxnDisplayMod":
                    return (TRequestType) RequestMsgSet.AppendTxnDisplayModRq();
                case "ITxnDisplayAdd":
                    return (TRequestType) RequestMsgSet.AppendTxnDisplayAddRq();
                case "IGeneralDetailReportQuery":
                    return (TRequestType) RequestMsgSet.AppendGeneralDetailReportQueryRq();
                case "IBarCodeQuery":
                    return (TRequestType) RequestMsgSet.AppendBarCodeQueryRq();
                case "IToDoAdd":
                    return (TRequestType) RequestMsgSet.AppendToDoAddRq();
                case "IDataExtDel":
                    return (TRequestType) RequestMsgSet.AppendDataExtDelRq();
                case "ISalesRepMod":
                    return (TRequestType) RequestMsgSet.AppendSalesRepModRq();
                case "ISalesRepAdd":
                    return (TRequestType) RequestMsgSet.AppendSalesRepAddRq();
                case "IItemPaymentQuery":
                    return (TRequestType) RequestMsgSet.AppendItemPaymentQueryRq();
                case "IPaymentMethodAdd":
                    return (TRequestType) RequestMsgSet.AppendPaymentMethodAddRq();
                case "ICompanyQuery":
                    return (TRequestType) RequestMsgSet.AppendCompanyQueryRq();
                case "ICurrencyMod":
                    return (TRequestType) RequestMsgSet.AppendCurrencyModRq();
                case "ICurrencyAdd":
                    return (TRequestType) RequestMsgSet.AppendCurrencyAddRq();
                case "IDataExtDefMod":
                    return (TRequestType) RequestMsgSet.AppendDataExtDefModRq();
                case "IDataExtDefAdd":
                    return (TRequestType) RequestMsgSet.AppendDataExtDefAddRq();
                case "IItemReceiptMod":
                    return (TRequestType) RequestMsgSet.AppendItemReceiptModRq();
                case "IItemReceiptAdd":
                    return (TRequestType) RequestMsgSet.AppendItemReceiptAddRq();
                case "IListDel":
                    return (TRequestType) RequestMsgSet.AppendListDelRq();
                case "IEmployeeMod":
                    return (TRequestType) RequestMsgSet.AppendEmployeeModRq();
                case "IEmployeeAdd":
                    return (TRequestType) RequestMsgSet.AppendEmployeeAddRq();
                case "IChargeQuery":
                    return (TRequestType) RequestMsgSet.AppendChargeQueryRq();
                case "ITemplateQuery":
                    return (TRequestType) RequestMsgSet.AppendTemplateQueryRq();
                case "IPriceLevelQuery":
                    return (TRequestType) RequestMsgSet.AppendPriceLevelQueryRq();
                case "ISalesReceiptMod":
                    return (TRequestType) RequestMsgSet.AppendSalesReceiptModRq();
                case "ITxnDeletedQuery":
                    return (TRequestType) RequestMsgSet.AppendTxnDeletedQueryRq();
                case "IJobTypeAdd":
                    return (TRequestType) RequestMsgSet.AppendJobTypeAddRq();
                case "IItemSalesTaxGroupMod":
                    return (TRequestType) RequestMsgSet.AppendItemSalesTaxGroupModRq();
                case "IItemSalesTaxGroupAdd":
                    return (TRequestType) RequestMsgSet.AppendItemSalesTaxGroupAddRq();
                case "IDateDrivenTermsQuery":
                    return (TRequestType) RequestMsgSet.AppendDateDrivenTermsQueryRq();
                case "ISalesTaxReturnLineQuery":
                    return (TRequestType) RequestMsgSet.AppendSalesTaxReturnLineQueryRq();
                case "ICreditCardCreditMod":
                    return (TRequestType) RequestMsgSet.AppendCreditCardCreditModRq();
                case "ICreditCardCreditAdd":
                    return (TRequestType) RequestMsgSet.AppendCreditCardCreditAddRq();
                case "IItemGroupMod":
                    return (TRequestType) RequestMsgSet.AppendItemGroupModRq();
                case "IItemGroupAdd":
                    return (TRequestType) RequestMsgSet.AppendItemGroupAddRq();
                case "IItemSalesTaxQuery":
                    return (TRequestType) RequestMsgSet.AppendItemSalesTaxQueryRq();
                case "ICustomerQuery":
                    return (TRequestType) RequestMsgSet.AppendCustomerQueryRq();
                case "IDataEventRecoveryInfoQuery":
                    return (TRequestType) RequestMsgSet.AppendDataEventRecoveryInfoQueryRq();
                case "IVehicleQuery":
                    return (TRequestType) RequestMsgSet.AppendVehicleQueryRq();
                case "IItemSubtotalMod":
                    return (TRequestType) RequestMsgSet.AppendItemSubtotalModRq();
                case "IItemSubtotalAdd":
                    return (TRequestType) RequestMsgSet.AppendItemSubtotalAddRq();
                case "IDepositQuery":
                    return (TRequestType) RequestMsgSet.AppendDepositQueryRq();
                case "ISalesReceiptAdd":
                    return (TRequestType) RequestMsgSet.AppendSalesReceiptAddRq();
                case "IAccountMod":
                    return (TRequestType) RequestMsgSet.AppendAccountModRq();
                case "IAccountAdd":
                    return (TRequestType) RequestMsgSet.AppendAccountAddRq();
                case "ICreditCardChargeMod":
                    return (TRequestType) RequestMsgSet.AppendCreditCardChargeModRq();
                case "ICreditCardChargeAdd":
                    return (TRequestType) RequestMsgSet.AppendCreditCardChargeAddRq();
                case "IItemFixedAssetQuery":
                    return (TRequestType) RequestMsgSet.AppendItemFixedAssetQueryRq();
                case "ITransactionQuery":
                    return (TRequestType) RequestMsgSet.AppendTransactionQueryRq();
                case "IPayrollItemWageQuery":
                    return (TRequestType) RequestMsgSet.AppendPayrollItemWageQueryRq();
                case "IItemSalesTaxGroupQuery":
                    return (TRequestType) RequestMsgSet.AppendItemSalesTaxGroupQueryRq();
                case "IClassMod":
                    return (TRequestType) RequestMsgSet.AppendClassModRq();
                case "IClassAdd":
                    return (TRequestType) RequestMsgSet.AppendClassAddRq();
                case "IChargeMod":
                    return (TRequestType) RequestMsgSet.AppendChargeModRq();
                case "IChargeAdd":
                    return (TRequestType) RequestMsgSet.AppendChargeAddRq();
                case "IListDisplayMod":
                    return (TRequestType) RequestMsgSet.AppendListDisplayModRq();
                case "IListDisplayAdd":
                    return (TRequestType) RequestMsgSet.AppendListDisplayAddRq();
                case "IEstimateMod":
                    return (TRequestType) RequestMsgSet.AppendEstimateModRq();
                case "IEstimateAdd":
                    return (TRequestType) RequestMsgSet.AppendEstimateAddRq();
                case "IItemFixedAssetMod":
                    return (TRequestType) RequestMsgSet.AppendItemFixedAssetModRq();
                case "IItemFixedAssetAdd":
                    return (TRequestType) RequestMsgSet.AppendItemFixedAssetAddRq();
                case "ITermsQuery":
                    return (TRequestType) RequestMsgSet.AppendTermsQueryRq();
                case "ILeadQuery":
                    return (TRequestType) RequestMsgSet.AppendLeadQueryRq();
                // Bill payment check modify and add serve QueueModifyBillPaymentCheck and
                // QueueAddBillPaymentCheck.
                case "IBillPaymentCheckMod":
                    return (TRequestType) RequestMsgSet.AppendBillPaymentCheckModRq();
                case "IBillPaymentCheckAdd":
                    return (TRequestType) RequestMsgSet.AppendBillPaymentCheckAddRq();
                case "IClassQuery":
                    return (TRequestType) RequestMsgSet.AppendClassQueryRq();
                case "IPayrollItemWageAdd":
                    return (TRequestType) RequestMsgSet.AppendPayrollItemWageAddRq();
                case "ISpecialItemAdd":
                    return (TRequestType) RequestMsgSet.AppendSpecialItemAddRq();
                case "IVehicleMileageQuery":
                    return (TRequestType) RequestMsgSet.AppendVehicleMileageQueryRq();
                case "IInventoryAdjustmentQuery":
                    return (TRequestType) RequestMsgSet.AppendInventoryAdjustmentQueryRq();
                case "ISalesTaxCodeQuery":
                    return (TRequestType) RequestMsgSet.AppendSalesTaxCodeQueryRq();
                case "IDepositMod":
                    return (TRequestType) RequestMsgSet.AppendDepositModRq();
                case "IDepositAdd":
                    return (TRequestType) RequestMsgSet.AppendDepositAddRq();
                case "IJournalEntryQuery":
                    return (TRequestType) RequestMsgSet.AppendJournalEntryQueryRq();
                case "IPaymentMethodQuery":
                    return (TRequestType) RequestMsgSet.AppendPaymentMethodQueryRq();
                // Transaction delete serves QueueDelete.
                case "ITxnDel":
                    return (TRequestType) RequestMsgSet.AppendTxnDelRq();
                case "ITransferQuery":
                    return (TRequestType) RequestMsgSet.AppendTransferQueryRq();
                case "IItemSalesTaxMod":
                    return (TRequestType) RequestMsgSet.AppendItemSalesTaxModRq();
                case "IItemSalesTaxAdd":
                    return (TRequestType) RequestMsgSet.AppendItemSalesTaxAddRq();
                case "IItemOtherChargeQuery":
                    return (TRequestType) RequestMsgSet.AppendItemOtherChargeQueryRq();
                case "IBuildAssemblyMod":
                    return (TRequestType) RequestMsgSet.AppendBuildAssemblyModRq();
                case "IBuildAssemblyAdd":
                    return (TRequestType) RequestMsgSet.AppendBuildAssemblyAddRq();
                case "IItemGroupQuery":
                    return (TRequestType) RequestMsgSet.AppendItemGroupQueryRq();
                case "ITimeTrackingQuery":
                    return (TRequestType) RequestMsgSet.AppendTimeTrackingQueryRq();
                case "IDataExtDefDel":
                    return (TRequestType) RequestMsgSet.AppendDataExtDefDelRq();
                case "IBillToPayQuery":
                    return (TRequestType) RequestMsgSet.AppendBillToPayQueryRq();
                case "ITransferInventoryMod":
                    return (TRequestType) RequestMsgSet.AppendTransferInventoryModRq();
                case "ITransferInventoryAdd":
                    return (TRequestType) RequestMsgSet.AppendTransferInventoryAddRq();
                case "IDataEventRecoveryInfoDel":
                    return (TRequestType) RequestMsgSet.AppendDataEventRecoveryInfoDelRq();
                case "IStandardTermsAdd":
                    return (TRequestType) RequestMsgSet.AppendStandardTermsAddRq();
                case "ITxnVoid":
                    return (TRequestType) RequestMsgSet.AppendTxnVoidRq();
                // Credit memo modify and add serve both QueueAddCreditMemo overloads and the
                // credit memo modify methods.
                case "ICreditMemoMod":
                    return (TRequestType) RequestMsgSet.AppendCreditMemoModRq();
                case "ICreditMemoAdd":
                    return (TRequestType) RequestMsgSet.AppendCreditMemoAddRq();
                case "ISalesTaxPaymentCheckMod":
                    return (TRequestType) RequestMsgSet.AppendSalesTaxPaymentCheckModRq();
                case "ISalesTaxPaymentCheckAdd":
                    return (TRequestType) RequestMsgSet.AppendSalesTaxPaymentCheckAddRq();
                case "IListMerge":
                    return (TRequestType) RequestMsgSet.AppendListMergeRq();
                case "ICustomerMod":
                    return (TRequestType) RequestMsgSet.AppendCustomerModRq();
                case "ICustomerAdd":
                    return (TRequestType) RequestMsgSet.AppendCustomerAddRq();
                // Check modify and add serve the vendor check, refund check and zero-dollar check
                // queue methods.
                case "ICheckMod":
                    return (TRequestType) RequestMsgSet.AppendCheckModRq();
                case "ICheckAdd":
                    return (TRequestType) RequestMsgSet.AppendCheckAddRq();
                case "ISalesTaxPaymentCheckQuery":
                    return (TRequestType) RequestMsgSet.AppendSalesTaxPaymentCheckQueryRq();
                case "ICustomerTypeQuery":
                    return (TRequestType) RequestMsgSet.AppendCustomerTypeQueryRq();
                case "IShipMethodQuery":
                    return (TRequestType) RequestMsgSet.AppendShipMethodQueryRq();
                case "ICreditCardChargeQuery":
                    return (TRequestType) RequestMsgSet.AppendCreditCardChargeQueryRq();
                case "ITimeReportQuery":
                    return (TRequestType) RequestMsgSet.AppendTimeReportQueryRq();
                case "IItemNonInventoryMod":
                    return (TRequestType) RequestMsgSet.AppendItemNonInventoryModRq();
                case "IItemNonInventoryAdd":
                    return (TRequestType) RequestMsgSet.AppendItemNonInventoryAddRq();
                case "IDateDrivenTermsAdd":
                    return (TRequestType) RequestMsgSet.AppendDateDrivenTermsAddRq();
                case "IInventorySiteQuery":
                    return (TRequestType) RequestMsgSet.AppendInventorySiteQueryRq();
                case "IUnitOfMeasureSetAdd":
                    return (TRequestType) RequestMsgSet.AppendUnitOfMeasureSetAddRq();
                case "ICreditCardCreditQuery":
                    return (TRequestType) RequestMsgSet.AppendCreditCardCreditQueryRq();
                case "IEstimateQuery":
                    return (TRequestType) RequestMsgSet.AppendEstimateQueryRq();
                case "IARRefundCreditCardAdd":
                    return (TRequestType) RequestMsgSet.AppendARRefundCreditCardAddRq();
                case "IShipMethodAdd":
                    return (TRequestType) RequestMsgSet.AppendShipMethodAddRq();
                case "IItemQuery":
                    return (TRequestType) RequestMsgSet.AppendItemQueryRq();
                case "IEmployeeQuery":
                    return (TRequestType) RequestMsgSet.AppendEmployeeQueryRq();
                case "ISpecialAccountAdd":
                    return (TRequestType) RequestMsgSet.AppendSpecialAccountAddRq();
                case "IClearedStatusMod":
                    return (TRequestType) RequestMsgSet.AppendClearedStatusModRq();
                case "IItemPaymentMod":
                    return (TRequestType) RequestMsgSet.AppendItemPaymentModRq();
                case "IItemPaymentAdd":
                    return (TRequestType) RequestMsgSet.AppendItemPaymentAddRq();
                case "IItemInventoryQuery":
                    return (TRequestType) RequestMsgSet.AppendItemInventoryQueryRq();
                case "IJobTypeQuery":
                    return (TRequestType) RequestMsgSet.AppendJobTypeQueryRq();
                case "IJobReportQuery":
                    return (TRequestType) RequestMsgSet.AppendJobReportQueryRq();
                case "IHostQuery":
                    return (TRequestType) RequestMsgSet.AppendHostQueryRq();
                case "IItemNonInventoryQuery":
                    return (TRequestType) RequestMsgSet.AppendItemNonInventoryQueryRq();
                case "IPurchaseOrderMod":
                    return (TRequestType) RequestMsgSet.AppendPurchaseOrderModRq();
                case "IPurchaseOrderAdd":
                    return (TRequestType) RequestMsgSet.AppendPurchaseOrderAddRq();
                case "IBillingRateQuery":
                    return (TRequestType) RequestMsgSet.AppendBillingRateQueryRq();
                case "IForm1099CategoryAccountMappingMod":
                    return (TRequestType) RequestMsgSet.AppendForm1099CategoryAccountMappingModRq();
                case "IItemSitesQuery":
                    return (TRequestType) RequestMsgSet.AppendItemSitesQueryRq();
                case "ISalesTaxPayableQuery":
                    return (TRequestType) RequestMsgSet.AppendSalesTaxPayableQueryRq();
                case "ITransferMod":
                    return (TRequestType) RequestMsgSet.AppendTransferModRq();
                case "ITransferAdd":
                    return (TRequestType) RequestMsgSet.AppendTransferAddRq();
                case "ICompanyActivityQuery":
                    return (TRequestType) RequestMsgSet.AppendCompanyActivityQueryRq();
                case "ITransferInventoryQuery":
                    return (TRequestType) RequestMsgSet.AppendTransferInventoryQueryRq();
                case "IItemDiscountMod":
                    return (TRequestType) RequestMsgSet.AppendItemDiscountModRq();
                case "IItemDiscountAdd":
                    return (TRequestType) RequestMsgSet.AppendItemDiscountAddRq();
                case "IItemInventoryMod":
                    return (TRequestType) RequestMsgSet.AppendItemInventoryModRq();
                case "IItemInventoryAdd":
                    return (TRequestType) RequestMsgSet.AppendItemInventoryAddRq();
                case "IVendorMod":
                    return (TRequestType) RequestMsgSet.AppendVendorModRq();
                case "IVendorAdd":
                    return (TRequestType) RequestMsgSet.AppendVendorAddRq();
                case "IPriceLevelMod":
                    return (TRequestType) RequestMsgSet.AppendPriceLevelModRq();
                case "IPriceLevelAdd":
                    return (TRequestType) RequestMsgSet.AppendPriceLevelAddRq();
                case "IDataExtDefQuery":
                    return (TRequestType) RequestMsgSet.AppendDataExtDefQueryRq();
                case "IWorkersCompCodeMod":
                    return (TRequestType) RequestMsgSet.AppendWorkersCompCodeModRq();
                case "IWorkersCompCodeAdd":
                    return (TRequestType) RequestMsgSet.AppendWorkersCompCodeAddRq();
                // A type outside this list throws before anything is appended, so the batch gains
                // no request.
                default:
                    throw new ArgumentOutOfRangeException("TRequestType", "TRequestType type not understood");
            }
        }

        /// <summary>
        /// Queues a receive payment that pays no cash but applies a discount of the credit amount
        /// to the credit's invoice, posted to the agent fee reconciliation account. It defines
        /// credit.TxnIdMacro for later requests in the batch. For example, a credit of 75 lowers
        /// the invoice's open balance by 75 through the discount.
        /// </summary>
        public override void QueueAddAgentCreditReceivePayment(Credit credit, SuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IReceivePaymentAdd, IReceivePaymentRet>(request =>
            {
                request.CustomerRef.FullName.SetValue(credit.Customer.FullName);
                request.TxnDate.SetValue(credit.CreditDate);
                request.Memo.SetValue(credit.CreditType.GetDescription());
                request.defMacro.SetValue(credit.TxnIdMacro);
                request.RefNumber.SetValue(credit.CreditNo.ToString(CultureInfo.InvariantCulture));

                var addToTxn = request.ORApplyPayment.AppliedToTxnAddList.Append();
                addToTxn.DiscountAccountRef.ListID.SetValue(GetQbListId(Account.AgentFeeReconciliationAccount));
                addToTxn.DiscountAmount.SetValue((double)credit.Amount);
                addToTxn.TxnID.SetValue(credit.InvoiceTxnId);
            }, responseDetail =>
            {
                if (success != null) success(responseDetail.TxnID.GetValue(), responseDetail.EditSequence.GetValue());
            },
            response =>
            {
                if (error != null) error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Queues a tax-inclusive invoice with one line per detail, plus a sales rep when the
        /// invoice has an agent. The rep lookup runs its own query while the request is being
        /// filled in. An agent without a rep throws SyncException at that point, after the request
        /// was appended. On success, the callback maps each returned line back to its detail by
        /// position and passes the TxnLineIDs on.
        /// </summary>
        public override void QueueAddInvoice(Invoice invoice, AddInvoiceSuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IInvoiceAdd, IInvoiceRet>(request =>
            {
                request.CustomerRef.FullName.SetValue(invoice.Customer.FullName);
                request.RefNumber.SetValue(invoice.InvoiceNo.ToString(CultureInfo.CurrentCulture));
                request.TxnDate.SetValue(invoice.InvoiceDate);
                request.IsTaxIncluded.SetValue(true);
                if (!string.IsNullOrEmpty(invoice.Memo))
                    request.Memo.SetValue(invoice.Memo);
                if (invoice.Agent != null)
                {
                    var salesRepInitial = GetSalesRepInitial(invoice.Agent);
                    if (salesRepInitial == null)
                        throw new SyncException(string.Format("Sales rep for agent {0} does not exist!", invoice.Agent.FullName));
                    request.SalesRepRef.FullName.SetValue(salesRepInitial);
                }

                foreach (var detailItem in invoice.InvoiceDetails)
                {
                    var lineAdd = request.ORInvoiceLineAddList.Append();
                    lineAdd.InvoiceLineAdd.Amount.SetValue((double)detailItem.Amount);
                    lineAdd.InvoiceLineAdd.ItemRef.FullName.SetValue(detailItem.Item.Code);
                    if (detailItem.Quantity.HasValue)
                        lineAdd.InvoiceLineAdd.Quantity.SetValue(detailItem.Quantity.Value);
                }
            }, responseDetail =>
            {
                var mappings = new List<InvoiceDetailTxnLineIdMapping>();
                // indexInInvoice walks the Stars details in step with the returned lines, with
                // group members flattened in order. A plain line followed by a group of two maps
                // to details 0, 1 and 2. A line failing IsMatchFor throws SyncException from
                // inside ExecuteQueuedRequests.
                int indexInInvoice = 0;
                for (int x = 0; x < responseDetail.ORInvoiceLineRetList.Count; x++)
                {
                    var responseItem = responseDetail.ORInvoiceLineRetList.GetAt(x);
                    switch (responseItem.ortype)
                    {
                        case ENORInvoiceLineRet.orilrInvoiceLineRet:
                            var responseInvoiceLine = responseItem.InvoiceLineRet;
                            if (!invoice.InvoiceDetails[indexInInvoice].IsMatchFor(ModelFactories.CreateQbInvoiceLine(responseInvoiceLine)))
                                throw new SyncException("Invoice line items received out of order or otherwise don't match! (Check currency settings?)");
                            mappings.Add(new InvoiceDetailTxnLineIdMapping(invoice.InvoiceDetails[indexInInvoice], responseInvoiceLine.TxnLineID.GetValue()));
                            indexInInvoice++;
                            break;
                        // Each member of a returned line group counts as its own Stars detail, in
                        // the group's order.
                        case ENORInvoiceLineRet.orilrInvoiceLineGroupRet:
                            var responseInvoiceLineGroupRetList = responseItem.InvoiceLineGroupRet.InvoiceLineRetList;
                            for (int y = 0; y < responseInvoiceLineGroupRetList.Count; y++)
                            {
                                var responseInvoiceLineGroupRetLine = responseInvoiceLineGroupRetList.GetAt(y);
                                if (!invoice.InvoiceDetails[indexInInvoice].IsMatchFor(ModelFactories.CreateQbInvoiceLine(responseInvoiceLineGroupRetLine)))
                                    throw new SyncException("Invoice line items received out of order or otherwise don't match! (Check currency settings?)");
                                mappings.Add(new InvoiceDetailTxnLineIdMapping(invoice.InvoiceDetails[indexInInvoice], responseInvoiceLineGroupRetLine.TxnLineID.GetValue()));
                                indexInInvoice++;
                            }
                            break;
                    }
                }

                if (success != null)
                    success(responseDetail.TxnID.GetValue(), responseDetail.EditSequence.GetValue(), mappings);
            }, 
            response =>
            {
                if (error != null)
                    error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Changes the invoice date and, when asked, its lines, with the same per-line rules as
        /// QueueModifyVendorCheck. Dirty lines send amount, item and quantity, clean lines send
        /// only their TxnLineID, and new lines send "-1". The success callback maps the returned
        /// lines back to the details exactly as QueueAddInvoice does.
        /// </summary>
        public override void QueueModifyInvoice(Invoice invoice, bool modifyLineItems, AddInvoiceSuccessDelegate success = null, ErrorDelegate error = null)
        {
            QueueRequestCore<IInvoiceMod, IInvoiceRet>(request =>
            {
                request.TxnID.SetValue(invoice.TxnId);
                request.EditSequence.SetValue(invoice.EditSequence);
                request.TxnDate.SetValue(invoice.InvoiceDate);

                if (modifyLineItems)
                {
                    foreach (var detailItem in invoice.InvoiceDetails)
                    {
                        var invoiceLineMod = request.ORInvoiceLineModList.Append();
                        if (detailItem.Dirty)
                        {
                            invoiceLineMod.InvoiceLineMod.Amount.SetValue((double)detailItem.Amount);
                            invoiceLineMod.InvoiceLineMod.ItemRef.FullName.SetValue(detailItem.Item.Code);
                            if (detailItem.Quantity.HasValue)
                                invoiceLineMod.InvoiceLineMod.Quantity.SetValue(detailItem.Quantity.Value);
                        }
                        invoiceLineMod.InvoiceLineMod.TxnLineID.SetValue(string.IsNullOrEmpty(detailItem.TxnLineId) ? "-1" : detailItem.TxnLineId);
                    }
                }
            }, responseDetail =>
            {
                var mappings = new List<InvoiceDetailTxnLineIdMapping>();
                int indexInInvoice = 0;
                for (int x = 0; x < responseDetail.ORInvoiceLineRetList.Count; x++)
                {
                    var responseItem = responseDetail.ORInvoiceLineRetList.GetAt(x);
                    switch (responseItem.ortype)
                    {
                        case ENORInvoiceLineRet.orilrInvoiceLineRet:
                            var responseInvoiceLine = responseItem.InvoiceLineRet;
                            if (!invoice.InvoiceDetails[indexInInvoice].IsMatchFor(ModelFactories.CreateQbInvoiceLine(responseInvoiceLine)))
                                throw new SyncException("Invoice line items received out of order or otherwise don't match! (Check currency settings?)");
                            mappings.Add(new InvoiceDetailTxnLineIdMapping(invoice.InvoiceDetails[indexInInvoice], responseInvoiceLine.TxnLineID.GetValue()));
                            indexInInvoice++;
                            break;
                        case ENORInvoiceLineRet.orilrInvoiceLineGroupRet:
                            var responseInvoiceLineGroupRetList = responseItem.InvoiceLineGroupRet.InvoiceLineRetList;
                            for (int y = 0; y < responseInvoiceLineGroupRetList.Count; y++)
                            {
                                var responseInvoiceLineGroupRetLine = responseInvoiceLineGroupRetList.GetAt(y);
                                if (!invoice.InvoiceDetails[indexInInvoice].IsMatchFor(ModelFactories.CreateQbInvoiceLine(responseInvoiceLineGroupRetLine)))
                                    throw new SyncException("Invoice line items received out of order or otherwise don't match! (Check currency settings?)");
                                mappings.Add(new InvoiceDetailTxnLineIdMapping(invoice.InvoiceDetails[indexInInvoice], responseInvoiceLineGroupRetLine.TxnLineID.GetValue()));
                                indexInInvoice++;
                            }
                            break;
                    }
                }

                if (success != null)
                    success(responseDetail.TxnID.GetValue(), responseDetail.EditSequence.GetValue(), mappings);
            },
            response =>
            {
                if (error != null)
                    error(ModelFactories.CreateQuickbooksError(response));
            });
        }

        /// <summary>
        /// Looks up the invoice by its stored TxnID, with its lines only when asked. Error messages
        /// name the invoice number instead of the TxnID.
        /// </summary>
        public override QbInvoice GetExistingInvoice(Invoice invoice, bool includeLineItems = false)
        {
            var msgSet = CreateMsgSetRequest();
            var query = msgSet.AppendInvoiceQueryRq();
            query.ORInvoiceQuery.TxnIDList.Add(invoice.TxnId);
            query.IncludeLineItems.SetValue(includeLineItems);
            var response = DoRequests(msgSet).ResponseList.GetAt(0);
            if (response.StatusCode == StatusCode.NoMatch || response.StatusCode == 500) // no existing Invoices match query
                return null;
            if (response.StatusCode >= 1000 || response.Detail == null)
                throw new SyncException(string.Format("Querying existing invoice #{0}: {1}", invoice.InvoiceNo, response.StatusMessage));

            var invoiceRetList = (IInvoiceRetList)response.Detail;
            var invoiceRet = invoiceRetList.GetAt(0);
            return ModelFactories.CreateQbInvoice(invoiceRet);
        }

        /// <summary>
        /// Carries a match decision, and whether the matched credit memo still needs to be applied,
        /// from the public GetMatchingCreditMemos overloads into the shared search.
        /// </summary>
        private class MatchResult
        {
            public bool Matches { get; set; }
            public bool NeedsToBeApplied { get; set; }
        }
    }
}
