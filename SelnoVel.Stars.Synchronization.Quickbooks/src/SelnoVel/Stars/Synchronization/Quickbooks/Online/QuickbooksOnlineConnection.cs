/*
 * Connects the accounting sync to an HTTP gateway in front of QuickBooks Online. It turns
 * accounts, customers, vendors, items, invoices, credits, debits, receipts, bills and journal
 * entries into JSON requests against relative REST paths. CreateSession must run first: it posts
 * the database and user details, stores the returned session token and adds it as a default
 * header, so every later call belongs to that session. Lookups block on the HTTP result and map
 * 404 to null or an empty sequence. Queue methods start their request at once and attach a
 * continuation that calls the success or error delegate; ExecuteQueuedRequests waits for them.
 * Account list ids are cached per Account, and credit memo add tasks are kept so a later apply
 * step can chain onto them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using SelnoVel.Stars.Synchronization.Quickbooks.Desktop;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Online
{
    /// <summary>
    /// Implements the base connection over the gateway's REST API. Each instance owns one
    /// HttpClient, the session token, the account id cache and the pending request tasks. The plain
    /// List and Dictionary fields are written only by the calling thread, never by the
    /// continuations in this class. Continuations do reach the concurrent account id cache through
    /// GetQbListId.
    /// </summary>
    internal sealed class QuickbooksOnlineConnection : QuickbooksConnection
    {
        /// <summary>
        /// Used to read every response body here. Auto type-name handling honours a $type property
        /// wherever the runtime type differs from the declared one, for example an IQbBillPayment
        /// sequence whose entries are QbBillPaymentCheck. The binder below limits which types a
        /// $type may name. The field is public and static, so every instance shares this one
        /// settings object.
        /// </summary>
        public static readonly JsonSerializerSettings JsonSerializerSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            SerializationBinder = new ModelsSerializationBinder()
        };

        /// <summary>
        /// Binds the $type names of the gateway's messages to the QuickBooks model types, and arrays and
        /// lists of them, only; a response naming any other type is refused.
        /// </summary>
        private sealed class ModelsSerializationBinder : DefaultSerializationBinder
        {
            /// <summary>
            /// Open generic definitions accepted by IsModelType. A closed form such as
            /// List&lt;QbBill&gt; passes only when each of its type arguments passes too.
            /// </summary>
            private static readonly Type[] CollectionTypes = { typeof(List<>), typeof(ReadOnlyCollection<>) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // The base binder resolves the name to a Type first. An unknown assembly or type
                // name therefore fails there with its own JsonSerializationException before the
                // model check runs.
                var type = base.BindToType(assemblyName, typeName);
                if (!IsModelType(type)) throw new JsonSerializationException($"Type {typeName}, {assemblyName} is not a QuickBooks model type.");
                return type;
            }

            private static bool IsModelType(Type type)
            {
                // Arrays are judged by their element type, so QbCheck[] passes and string[] fails.
                // Nested arrays recurse once per level.
                if (type.IsArray) return IsModelType(type.GetElementType());
                // Example: ReadOnlyCollection<QbAccount> matches a listed definition and its
                // argument lives in the model assembly, so it passes. Dictionary<string,
                // QbAccount> fails on the definition check before its arguments are looked at.
                // List<string> fails on its argument.
                if (type.IsGenericType) return CollectionTypes.Contains(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsModelType);
                // Any non-generic, non-array type from the assembly that holds QbAccount counts as
                // a model type, whatever namespace it is in.
                return type.Assembly == typeof(QbAccount).Assembly;
            }
        }

        private static readonly Regex ServerRegex = new Regex(@"^(.*?)\.database\.windows\.net(?:,1433)?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// The gateway's address when the configuration's GatewayAddress is not set.
        /// </summary>
        public const string DEFAULT_GATEWAY_ADDRESS = "http://accounting-gateway.example/";
        /// <summary>
        /// Relative root of every API call. The trailing slash keeps later relative paths such as
        /// Session or Account/{id} resolving beneath it rather than replacing its last segment.
        /// </summary>
        private const string API_BASE_URI = "api/v1/Quickbooks/";
        /// <summary>
        /// Resolved against the gateway root, not the API root, so the connect page path sits
        /// beside the API path rather than under it.
        /// </summary>
        private const string USER_CONNECT_URI = "Quickbooks/Connect/";

        /// <summary>
        /// Root used both for the API base address and for the user connection link built in
        /// GetUserConnectionUri.
        /// </summary>
        private readonly Uri _gatewayAddress;
        /// <summary>
        /// One client per connection. After CreateSession its default headers carry the session
        /// token, so every request sent through it belongs to that session.
        /// </summary>
        private readonly HttpClient _starsQuickbooksApiClient = new HttpClient();

        /// <summary>
        /// Maps each Account, by the Account type's own equality, to its gateway list id.
        /// GetQbListId fills it after a lookup and AddIfNotExists after a create; nothing here
        /// removes an entry, so a cached id lasts for the life of the connection. It is also read
        /// and written from continuations on pool threads, as in QueueApplyCreditToInvoice.
        /// </summary>
        private readonly ConcurrentDictionary<Account, string> _qbAccountListIdCacheDictionary = new ConcurrentDictionary<Account, string>();

        private readonly IQbDataProvider _qbDataProvider;
        /// <summary>
        /// Null until CreateSession stores it, and null again after EndSession. Dispose,
        /// GetUserConnectionUri and IsQuickbooksUserConnectedAsync all test this null state.
        /// </summary>
        private string _apiSessionToken;

        private QuickbooksOnlineConnection(IQbDataProvider qbDataProvider, string gatewayAddress)
        {
            _qbDataProvider = qbDataProvider;
            // A null or empty configured address falls back to the default; new Uri throws
            // UriFormatException on a relative or malformed one. If the configured address has a
            // path without a trailing slash, its last segment is dropped when API_BASE_URI and
            // USER_CONNECT_URI are resolved against it.
            _gatewayAddress = new Uri(string.IsNullOrEmpty(gatewayAddress) ? DEFAULT_GATEWAY_ADDRESS : gatewayAddress);
            _starsQuickbooksApiClient.BaseAddress = new Uri(_gatewayAddress, API_BASE_URI);
            // Every request asks for JSON, which is the only format the response handling below
            // parses.
            _starsQuickbooksApiClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        private static string GetAzureServerName(string serverName)
        {
            return serverName;
        }

        public static QuickbooksOnlineConnection CreateSession(IConfiguration configuration, IUserSessionInfo userSessionInfo, IQbDataProvider qbDataProvider, 
            out bool quickbooksConnectionEstablished)
        {
            // The connection is built before the session exists. If the session request fails, the
            // exception leaves this method and the half-built instance is never returned.
            var qboConnection = new QuickbooksOnlineConnection(qbDataProvider, configuration.GatewayAddress);
            // Identifies the database and user session the gateway binds the new token to.
            object request = new
            {
                SqlAzureServerName = GetAzureServerName(userSessionInfo.DatabaseServer),
                DatabaseName = userSessionInfo.DatabaseName,
                StarsUserNo = userSessionInfo.UserNo,
                StarsSessionGuid = userSessionInfo.SessionGuid
            };

            // Blocks on the post; a transport failure surfaces as an AggregateException from
            // .Result.
            var response = qboConnection._starsQuickbooksApiClient.PostAsync("Session", new JsonContent(request)).Result;
            // The helper's return value is ignored here; the body is then parsed as a session
            // document.
            response.HandleErrorResponses(null, true);
            // Parsed dynamically, so SessionToken and QuickbooksConnected are read by name. A
            // missing QuickbooksConnected yields null, and converting that to the bool out
            // parameter throws a runtime binder exception.
            dynamic parsedRequest = JObject.Parse(response.Content.ReadAsStringAsync().Result);
            qboConnection._apiSessionToken = parsedRequest.SessionToken;
            quickbooksConnectionEstablished = parsedRequest.QuickbooksConnected;
            // Must happen before any other call: adding the token as a default header ties every
            // later request from this client to the session.
            qboConnection._starsQuickbooksApiClient.DefaultRequestHeaders.Add("SessionToken", qboConnection._apiSessionToken);
            return qboConnection;
        }
        
        private void EndSession()
        {
            // Deletes the session by its escaped token. Once a reply arrives the token is cleared
            // whatever its status, so a failed delete is only traced and is never retried by
            // Dispose. If DeleteAsync itself throws, the token stays set.
            HttpResponseMessage response = _starsQuickbooksApiClient.DeleteAsync("Session/" + Uri.EscapeDataString(_apiSessionToken)).Result;
            _apiSessionToken = null;
            Trace.WriteLineIf(!response.IsSuccessStatusCode, $@"Status code {response.StatusCode} returned on EndSession");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only a connection that still holds a token ends its session, so a second Dispose
                // after a successful EndSession sends nothing.
                if (_apiSessionToken != null)
                {
                    // Any failure while ending the session is swallowed so that base disposal
                    // below still runs.
                    try
                    {
                        EndSession();
                    }
                    catch { }
                }
            }

            base.Dispose(disposing);
        }

        // ReSharper disable once AsyncConverter.AsyncMethodNamingConvention
        public async Task<QbCompany> GetCompany()
        {
            // An unauthorized session yields null rather than going through the error helper; any
            // other failure status is handed to the helper.
            var response = await _starsQuickbooksApiClient.GetAsync("Company");
            if (response.StatusCode == HttpStatusCode.Unauthorized) return null;
            response.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<QbCompany>(await response.Content.ReadAsStringAsync(), JsonSerializerSettings);
        }

        public string GetUserConnectionUri()
        {
            if (_apiSessionToken == null) throw new InvalidOperationException("Connection does not have an established session token");
            // Builds the connect link from the gateway root, then the connect path, then the
            // token. Escaping the token keeps characters such as / or + inside one path segment.
            return new Uri(new Uri(_gatewayAddress, USER_CONNECT_URI), Uri.EscapeDataString(_apiSessionToken)).ToString();
        }

        public async Task<bool> IsQuickbooksUserConnectedAsync()
        {
            if (_apiSessionToken == null) throw new InvalidOperationException("Connection does not have an established session token");
            // Queries the session endpoint with the token as a query parameter; only the
            // QuickbooksConnected property of the reply is read.
            var response = await _starsQuickbooksApiClient.GetAsync("Session?sessionToken=" + Uri.EscapeDataString(_apiSessionToken));
            response.HandleErrorResponses(null, true);
            dynamic content = JObject.Parse(await response.Content.ReadAsStringAsync());
            return content.QuickbooksConnected;
        }

        /// <summary>
        /// Fixed answers for this connection type. SupportsSalesReps being false goes with
        /// GetSalesRepInitial and AddSalesRep always throwing NotSupportedException.
        /// </summary>
        public override bool IsIsUsingAmountsIncludeTaxSet => true;
        public override bool SupportsSalesReps => false;

        public override bool SupportsBills
        {
            get
            {
                // The first read makes a blocking entitlement request and caches the answer in
                // _supportsBills. Later reads cost nothing, and they never see a later change of
                // the entitlement during this connection.
                if (!_supportsBills.HasValue) _supportsBills = IsEntitlementOn("Managing Bills to Pay Later");
                return _supportsBills.Value;
            }
        }

        private bool IsEntitlementOn(string entitlementId)
        {
            var entitlement = GetEntitlement(entitlementId);
            // A missing entitlement, reported as null after a 404, does not compare equal to On,
            // so it gives false.
            return entitlement?.Term == OffOn.On;
        }

        private Entitlement GetEntitlement(string entitlementId)
        {
            var response = _starsQuickbooksApiClient.GetAsync("Entitlement/" + Uri.EscapeDataString(entitlementId)).Result;
            // A 404 means the gateway knows no such entitlement and maps to null instead of an
            // error.
            if (response.StatusCode == HttpStatusCode.NotFound) return null;
            response.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<Entitlement>(response.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
        }

        private bool? _supportsBills;

        /// <summary>
        /// Returns the cached list id, or looks the account up once and caches it. When the gateway
        /// has no such account nothing is cached, and the indexer below throws
        /// KeyNotFoundException. Callers therefore need the account to exist, for example through
        /// AddIfNotExists.
        /// </summary>
        private string GetQbListId(Account account)
        {
            
            // Check-then-fetch is not atomic. Two threads that miss at the same moment both query
            // the gateway, and the later write wins.
            if (!_qbAccountListIdCacheDictionary.ContainsKey(account))
            {
                // Blocks on the async lookup. This path also runs inside queued continuations,
                // where it holds a pool thread for the whole request.
                QbAccount response = GetQbAccountAsync(account).Result;
                if (response != null)
                    _qbAccountListIdCacheDictionary[account] = response.ListId;
            }

            return _qbAccountListIdCacheDictionary[account];
        }

        // ReSharper disable once AsyncConverter.AsyncMethodNamingConvention
        private async Task<QbAccount> GetQbAccountAsync(Account account)
        {
            try
            {
                // With an account number, the query sends number, name and type; without one it
                // sends name and type only. A null Name makes Uri.EscapeDataString throw
                // ArgumentNullException before any request.
                string requestUri = account.Id != null ? "Account?accountNum=" + Uri.EscapeDataString(account.Id) + "&name=" + Uri.EscapeDataString(account.Name) + "&accountType=" + Uri.EscapeDataString(account.AccountType.ToString()) : "Account?name=" + Uri.EscapeDataString(account.Name) + "&accountType=" + Uri.EscapeDataString(account.AccountType.ToString());
                // The online sub type is added only when it is non-empty, so an empty string and
                // null are treated alike.
                if (!string.IsNullOrEmpty(account.QbOnlineAccountSubType))
                {
                    requestUri += "&qbOnlineAccountSubType=" + Uri.EscapeDataString(account.QbOnlineAccountSubType);
                }
                HttpResponseMessage response = await _starsQuickbooksApiClient.GetAsync(requestUri);
                if (response.StatusCode == HttpStatusCode.NotFound) return null;
                // Only 200 counts as success. Any other status, including other 2xx codes, becomes
                // a SyncException naming the status.
                if (response.StatusCode != HttpStatusCode.OK) throw new SyncException($"{response.StatusCode} received on query account");

                return JsonConvert.DeserializeObject<QbAccount>(await response.Content.ReadAsStringAsync(), JsonSerializerSettings);
            }
            catch (TaskCanceledException e)
            {
                // HttpClient reports its own timeout as a TaskCanceledException whose token was
                // not cancelled; that case is turned into a TimeoutException. A real cancellation
                // is rethrown unchanged.
                if (!e.CancellationToken.IsCancellationRequested) throw new TimeoutException();
                throw;
            }
        }

        /// <summary>
        /// If the account already exists, returns false and, by default, copies the gateway's data
        /// onto it. Otherwise it creates the account, parents first, and returns true.
        /// </summary>
        public override bool AddIfNotExists(Account account, bool updateFromQuickbooks = true)
        {
            var qbAccount = GetQbAccountAsync(account).Result;

            if (qbAccount != null)
            {
                if (updateFromQuickbooks)
                {
                    account.UpdateFromQbAccount(qbAccount);
                }
                return false;
            }

            var addAccount = new QbAccount
            {
                Name = account.Name,
                AccountNum = account.Id,
                AccountType = account.AccountType,
                QbOnlineAccountSubType = account.QbOnlineAccountSubType
            };
            // The parent is ensured first and its id read, recursing up the chain, so a
            // grandparent is created before its child. When the parent already existed, that call
            // does not cache its id, so GetQbListId fetches it once more.
            if (account.ParentAccount != null)
            {
                AddIfNotExists(account.ParentAccount);
                addAccount.ParentListId = GetQbListId(account.ParentAccount);
            }
            var response = _starsQuickbooksApiClient.PostAsync("Account", new JsonContent(addAccount)).Result;
            // The prefix names the account's FullName so the helper's error points at the account
            // that failed.
            response.HandleErrorResponses("Adding account " + account.FullName + ":", true);
            var returnAccount = JsonConvert.DeserializeObject<QbAccount>(response.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            // Caching the new id lets children and later lookups skip a query for this account.
            _qbAccountListIdCacheDictionary[account] = returnAccount.ListId;
            
            return true;
        }

        public override decimal GetAccountBalance(Account account)
        {
            // GetQbListId may make its own lookup first, so this can cost two requests. An unknown
            // account throws before the balance request is sent.
            var response = _starsQuickbooksApiClient.GetAsync("Account/" + Uri.EscapeDataString(GetQbListId(account))).Result;
            response.HandleErrorResponses(null, true);
            var returnAccount = JsonConvert.DeserializeObject<QbAccount>(response.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            return returnAccount.Balance;
        }

        public override IList<QbAccount> GetAccounts(AccountType accountType)
        {
            var response = _starsQuickbooksApiClient.GetAsync("Account?type=" + Uri.EscapeDataString(accountType.ToString())).Result;
            response.HandleErrorResponses(null, true);
            // The reply is a JSON array; ToList copies it into a new list for the caller.
            return JsonConvert.DeserializeObject<IEnumerable<QbAccount>>(response.Content.ReadAsStringAsync().Result, JsonSerializerSettings).ToList();
        }

        private bool Exists(ICustomer customer)
        {
            // Blank names are rejected before any request, because the lookup is by name only.
            if (string.IsNullOrWhiteSpace(customer.FullName))
            {
                throw new SyncException("Customer name cannot be blank.");
            }

            var response = _starsQuickbooksApiClient.GetAsync("Customer?name=" + Uri.EscapeDataString(customer.FullName)).Result;
            // 200 means found and 404 means absent. Any other status throws, so a server error is
            // never read as absent.
            if (response.StatusCode == HttpStatusCode.OK) return true;
            if (response.StatusCode == HttpStatusCode.NotFound) return false;
            throw new SyncException($"Querying customers for {customer.FullName}: {response.StatusCode}");
        }

        private bool Exists(IVendor vendor)
        {
            if (string.IsNullOrWhiteSpace(vendor.FullName))
            {
                throw new SyncException("Vendor name cannot be blank.");
            }

            // Same three-way status rule as the customer lookup, using the vendor's name.
            var response = _starsQuickbooksApiClient.GetAsync("Vendor?name=" + Uri.EscapeDataString(vendor.FullName)).Result;
            if (response.StatusCode == HttpStatusCode.OK) return true;
            if (response.StatusCode == HttpStatusCode.NotFound) return false;
            throw new SyncException($"Querying vendors for {vendor.FullName}: {response.StatusCode}");
        }

        public override bool AddIfNotExists(ICustomer customer)
        {
            // Extended info is loaded only for Student and TourGroupAgentCustomer, and only when
            // not already set. For a tour group customer it is read from the agent, not from the
            // customer itself.
            if (Exists(customer)) return false;
            var student = customer as Student;
            if (student != null && student.ExtendedInfo == null) student.ExtendedInfo = _qbDataProvider.GetExtendedInfo(student);
            var tourGroupAgentCustomer = customer as TourGroupAgentCustomer;
            if (tourGroupAgentCustomer != null && tourGroupAgentCustomer.ExtendedInfo == null) tourGroupAgentCustomer.ExtendedInfo = _qbDataProvider.GetExtendedInfo(tourGroupAgentCustomer.Agent);
            // Wrapping the customer in an anonymous object sends it under a customer property in
            // the request body.
            var request = new
            {
                customer
            };
            var response = _starsQuickbooksApiClient.PostAsync("Customer", new JsonContent(request)).Result;
            response.HandleErrorResponses("Adding customer " + customer.FullName + ": ", true);
            return true;
        }

        public override IEnumerable<QbItemType> GetPossibleItemTypes()
        {
            // Only these three item types are offered for this connection.
            return new[] { QbItemType.Service, QbItemType.Discount, QbItemType.SalesTax};
        }

        public override bool Exists(Item item)
        {
            // Items are looked up by their Code, which serves as the item name; the status rule
            // matches the customer lookup.
            var response = _starsQuickbooksApiClient.GetAsync("Item?name=" + Uri.EscapeDataString(item.Code)).Result;
            if (response.StatusCode == HttpStatusCode.OK) return true;
            if (response.StatusCode == HttpStatusCode.NotFound) return false;
            throw new SyncException($"Querying items for {item.Code}: {response.StatusCode}");
        }

        public override void Add(Item item)
        {
            // Extended info is fetched only when missing, because IsPurchased below reads it.
            if (item.ExtendedInfo == null) item.ExtendedInfo = _qbDataProvider.GetExtendedInfo(item);
            // A purchased item gets the uncategorized expense account only when no expense id is
            // set. A non-purchased item keeps a null expense id. Each default resolves through
            // GetQbListId, which throws if the account is absent.
            if (item.ExtendedInfo.IsPurchased && item.ExpenseAccountListId == null) item.ExpenseAccountListId = GetQbListId(Account.UncategorizedExpenseAccount);
            // income type is required, whether or not it's purchased
            if (item.IncomeAccountListId == null) item.IncomeAccountListId = GetQbListId(Account.UncategorizedIncomeAccount);

            var response = _starsQuickbooksApiClient.PostAsync("Item", new JsonContent(item)).Result;
            response.HandleErrorResponses("Adding item " + item.Code + ": ", true);
        }

        public override string GetSalesRepInitial(Agent agent)
        {
            throw new NotSupportedException("Sales reps are not supported in QuickBooks Online");
        }

        public override string AddSalesRep(Agent agent)
        {
            throw new NotSupportedException("Sales reps are not supported in QuickBooks Online");
        }

        public override bool AddAgentFeeIfNotExists()
        {
            // Looks the item up by its fixed name. A same-named item that is not a Service stops
            // the sync with a SyncException instead of being reused.
            var itemResponse = _starsQuickbooksApiClient.GetAsync("Item?name=" + Uri.EscapeDataString("Agent Fee")).Result;
            if (itemResponse.StatusCode == HttpStatusCode.OK)
            {
                var item = JsonConvert.DeserializeObject<Item>(itemResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                if (item.ItemType != QbItemType.Service) throw new SyncException("Agent fee exists in QuickBooks but is not of type Service! Either rename the existing item or change it to be of type Service.");
                return false;
            }
            // Only 404 leads to creation; any other non-200 status throws before anything is
            // added.
            if (itemResponse.StatusCode != HttpStatusCode.NotFound) throw new SyncException($"Querying items for Agent Fee: {itemResponse.StatusCode}");

            // The new agent fee item books costs to the marketing expense account and income to
            // the uncategorized income account. Both ids must resolve, or GetQbListId throws
            // before the post.
            var qbItem = new Item
            {
                Code = "Agent Fee",
                ExpenseAccountListId = GetQbListId(Account.MarketingExpenseAccount),
                IncomeAccountListId = GetQbListId(Account.UncategorizedIncomeAccount),
                ItemType = QbItemType.Service,
                ExtendedInfo = new ExtendedItemInfo
                {
                    Desc = "Agent Commission"
                }
            };
            var response = _starsQuickbooksApiClient.PostAsync("Item", new JsonContent(qbItem)).Result;
            response.HandleErrorResponses("Error adding agent fee item (service): ", true);
            return true;
        }

        public override bool AddAgentIncentiveIfNotExists()
        {
            // Same flow as AddAgentFeeIfNotExists, with its own fixed name and description.
            var itemResponse = _starsQuickbooksApiClient.GetAsync("Item?name=" + Uri.EscapeDataString("Agent Incentive")).Result;
            if (itemResponse.StatusCode == HttpStatusCode.OK)
            {
                var item = JsonConvert.DeserializeObject<Item>(itemResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                if (item.ItemType != QbItemType.Service) throw new SyncException("Agent incentive exists in QuickBooks but is not of type Service! Either rename the existing item or change it to be of type Service.");
                return false;
            }
            if (itemResponse.StatusCode != HttpStatusCode.NotFound) throw new SyncException($"Querying items for Agent Incentive: {itemResponse.StatusCode}");

            var qbItem = new Item
            {
                Code = "Agent Incentive",
                ExpenseAccountListId = GetQbListId(Account.MarketingExpenseAccount),
                IncomeAccountListId = GetQbListId(Account.UncategorizedIncomeAccount),
                ItemType = QbItemType.Service,
                ExtendedInfo = new ExtendedItemInfo
                {
                    Desc = "Agent Incentive"
                }
            };
            var response = _starsQuickbooksApiClient.PostAsync("Item", new JsonContent(qbItem)).Result;
            response.HandleErrorResponses("Error adding agent incentive item (service): ", true);
            return true;
        }

        public override IEnumerable<QbInvoice> GetMatchingInvoices(Invoice invoice, Func<string, bool> isInvoiceTxnIdInUse, IMessageReporter messageReporter = null)
        {
            if (string.IsNullOrWhiteSpace(invoice.Customer.FullName))
            {
                throw new SyncException("Customer name cannot be blank.");
            }

            // All of the customer's invoices are fetched by name and then filtered locally.
            var getResponse = _starsQuickbooksApiClient.GetAsync("Invoice?customerName=" + Uri.EscapeDataString(invoice.Customer.FullName)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return Enumerable.Empty<QbInvoice>();
            getResponse.HandleErrorResponses(null, true);
            var response = JsonConvert.DeserializeObject<IEnumerable<QbInvoice>>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            // Where is lazy. IsMatch and isInvoiceTxnIdInUse run only as the caller enumerates,
            // after this method returns, while the request itself has already finished.
            return response.Where(qbInvoice => invoice.IsMatch(qbInvoice, messageReporter) && !isInvoiceTxnIdInUse(qbInvoice.TxnId));
        }

        public override void QueueAddInvoice(Invoice invoice, AddInvoiceSuccessDelegate success = null, ErrorDelegate error = null)
        {
            // PostAsync starts the request immediately. The continuation runs on a pool thread
            // after the request finishes, so the success and error delegates are called there. A
            // transport failure makes x.Result throw, which faults the queued task.
            _queuedRequests.Add(_starsQuickbooksApiClient.PostAsync("Invoice", new JsonContent(invoice)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newInvoice = JsonConvert.DeserializeObject<QbInvoice>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    var lines = new List<InvoiceDetailTxnLineIdMapping>();
                    int i = 0;
                    // Returned lines are paired with InvoiceDetails by position. With details A
                    // and B and returned lines a and b, the mappings are A with a's TxnLineId and
                    // B with b's. A mismatch throws inside the continuation, faulting the task;
                    // the exception surfaces from ExecuteQueuedRequests.
                    foreach (var line in newInvoice.LineItems)
                    {
                        if (!invoice.InvoiceDetails[i].IsMatchFor(line)) throw new SyncException("Invoice line items received out of order or otherwise don't match! (Check currency settings?)");

                        lines.Add(new InvoiceDetailTxnLineIdMapping(invoice.InvoiceDetails[i], line.TxnLineId));

                        i++;
                    }
                    success?.Invoke(newInvoice.TxnId, newInvoice.EditSequence, lines);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueModifyInvoice(Invoice invoice, bool modifyLineItems, AddInvoiceSuccessDelegate success = null,
            ErrorDelegate error = null)
        {
            // Carries the modifyLineItems flag next to the invoice in one body.
            var request = new
            {
                invoice,
                modifyLineItems
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("Invoice/" + Uri.EscapeDataString(invoice.TxnId), new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newInvoice = JsonConvert.DeserializeObject<QbInvoice>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);

                    var lines = new List<InvoiceDetailTxnLineIdMapping>();
                    // Lines are mapped only when they were sent for modification; otherwise
                    // success receives an empty mapping list.
                    if (modifyLineItems)
                    {
                        // With modifyLineItems set, a reply without line items throws. That faults
                        // the queued task instead of calling the error delegate.
                        if (newInvoice.LineItems == null) throw new SyncException("Line items were supposed to be modified but QuickBooks did not return affirmative confirmation!");
                        int i = 0;
                        foreach (var line in newInvoice.LineItems)
                        {
                            if (!invoice.InvoiceDetails[i].IsMatchFor(line)) throw new SyncException("Invoice line items received out of order or otherwise don't match! (Check currency settings?)");

                            lines.Add(new InvoiceDetailTxnLineIdMapping(invoice.InvoiceDetails[i], line.TxnLineId));

                            i++;
                        }
                    }
                    success?.Invoke(newInvoice.TxnId, newInvoice.EditSequence, lines);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override QbInvoice GetExistingInvoice(Invoice invoice, bool includeLineItems = false)
        {
            // An invoice never sent to QuickBooks has no TxnId and cannot be fetched. A 404 gives
            // null rather than an error.
            if (invoice.TxnId == null) throw new SyncException("Cannot get existing invoice; not associated with a transaction");
            var getResponse = _starsQuickbooksApiClient.GetAsync("Invoice/" + Uri.EscapeDataString(invoice.TxnId)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return null;
            getResponse.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<QbInvoice>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
        }

        public override void QueueAddCreditMemo(Debit debit, AddCreditMemoSuccessDelegate success = null, ErrorDelegate error = null)
        {
            // The customer comes from the first debit item, so an empty DebitItems throws
            // InvalidOperationException before anything is queued. Each debit item becomes one
            // memo line with its item code, amount and tax.
            var request = new QbCreditMemo
            {
                CustomerName = debit.DebitItems.First().Customer.FullName,
                TxnDate = debit.DebitDate,
                Memo = (debit is Transfer) ? "Transfer" : "Refund",
                RefNumber = debit.DebitNo.ToString(CultureInfo.InvariantCulture),
                CreditMemoLineItems = debit.DebitItems.Select(item => new QbCreditMemoLine
                {
                    Item = item.Item.Code,
                    Amount = item.Amount,
                    TaxAmount = item.TaxAmount,
                }).ToList()
            };

            // The continuation returns true on success and false on an error reply. Chained apply
            // steps can then skip after a failed add without the task faulting.
            var task = _starsQuickbooksApiClient.PostAsync("CreditMemo", new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newCreditMemo = JsonConvert.DeserializeObject<QbCreditMemo>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newCreditMemo);
                    return true;
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                    return false;
                }
            });
            // Registered so QueueApplyTransferToInvoice can chain onto this add. Queuing the same
            // debit twice throws ArgumentException from Dictionary.Add.
            _addCreditMemoForDebitTasks.Add(debit, task);
            _queuedRequests.Add(task);
        }

        /// <summary>
        /// Memo add tasks per debit, read by QueueApplyTransferToInvoice. Entries are never removed
        /// in this class.
        /// </summary>
        private readonly Dictionary<Debit, Task> _addCreditMemoForDebitTasks = new Dictionary<Debit, Task>();

        /// <summary>
        /// Memo add tasks per credit, read by QueueApplyCreditToInvoice. Entries are never removed
        /// in this class.
        /// </summary>
        private readonly Dictionary<Credit, Task> _addCreditMemoForCreditTasks = new Dictionary<Credit, Task>();

        /// <summary>
        /// Every queued HTTP task or chained continuation. The Queue methods append to it, and
        /// ExecuteQueuedRequests drains it.
        /// </summary>
        private readonly List<Task> _queuedRequests = new List<Task>();

        public override void ExecuteQueuedRequests()
        {
            // Loops until the list is empty, so a request queued while waiting, for example by a
            // success delegate, is waited for by a later pass.
            while (_queuedRequests.Any())
            {
                // ReSharper disable once CoVariantArrayConversion
                var tasks = _queuedRequests.ToArray();
                try
                {
                    // WaitAll waits for every task in the snapshot. If any faulted, it then throws
                    // one AggregateException holding all the failures.
                    Task.WaitAll(tasks);
                }
                finally
                {
                    // Removing in finally drops the snapshot even after a failure, so a later call
                    // neither waits on nor rethrows those tasks. The exception still leaves the
                    // loop, and any task queued meanwhile stays for the next call.
                    foreach (var task in tasks)
                    {
                        _queuedRequests.Remove(task);
                    }
                }
            }
        }

        public override void QueueApplyCreditToInvoice(Credit credit, Action success = null, ErrorDelegate error = null)
        {
            Task task;
            // Without a queued memo add for this credit, a completed task with result true is
            // used, so the continuation runs at once.
            if (!_addCreditMemoForCreditTasks.TryGetValue(credit, out task)) task = Task.FromResult(true);

            // ContinueWith without options runs even after a faulted antecedent, so the checks
            // below decide whether to go on.
            _queuedRequests.Add(task.ContinueWith(delegate
            {
                // A faulted add has its exception observed through that task by
                // ExecuteQueuedRequests, so nothing more is sent.
                if (task.IsFaulted) return;

                // A false result means the add got an error reply and its error delegate already
                // ran, so the apply is skipped.
                if (task is Task<bool> && !((Task<bool>) task).Result) return;

                // credit.TxnId is read only here, after the memo add task has finished.
                if (string.IsNullOrEmpty(credit.TxnId)) throw new SyncException($"Unable to apply credit {credit.CreditNo} to invoice {credit.InvoiceNo} - not associated with a transaction");

                // A zero-total payment that applies the same amount to the invoice and to the
                // credit memo. For a credit of 50 the invoice line gets 50, the memo line gets 50,
                // and TotalAmount stays 0. GetQbListId runs here on the pool thread.
                var request = new QbReceivePayment
                {
                    CustomerName = credit.Customer.FullName,
                    RefNumber = credit.CreditNo.ToString(CultureInfo.InvariantCulture),
                    TxnDate = credit.CreditDate,
                    DepositToAccountId = GetQbListId(Account.UndepositedFunds),
                    AppliedToTxns = new QbAppliedToTxn[]
                   {
                        new QbAppliedToTxn
                        {
                            TxnId = credit.InvoiceTxnId,
                            Amount = credit.Amount,
                            TransactionType = TransactionType.Invoice
                        },
                        new QbAppliedToTxn
                        {
                            TxnId = credit.TxnId,
                            Amount = credit.Amount,
                            TransactionType = TransactionType.CreditMemo
                        }
                   },
                    TotalAmount = decimal.Zero
                };

                // Blocks inside the continuation. The reply status chooses between the success and
                // error delegates, and a transport failure faults the task.
                var response = _starsQuickbooksApiClient.PostAsync("Payment", new JsonContent(request)).Result;
                if (response.IsSuccessStatusCode)
                {
                    success?.Invoke();
                }
                else
                {
                    error?.Invoke(response.CreateQuickbooksError());
                }

            }));

        }

        public override void QueueAddAgentCreditReceivePayment(Credit credit, SuccessDelegate success = null, ErrorDelegate error = null)
        {
            // Checked before any request: this payment must point at an invoice that already
            // exists in QuickBooks.
            if (string.IsNullOrEmpty(credit.InvoiceTxnId)) throw new SyncException("Credit is not associated with an invoice!");

            // The credit amount is applied to the invoice as a discount posted to the agent fee
            // reconciliation account, which is also the deposit account. TotalAmount equals the
            // credit amount. Both ids resolve synchronously at queue time.
            var request = new QbReceivePayment
            {
                DepositToAccountId = GetQbListId(Account.AgentFeeReconciliationAccount),
                CustomerName = credit.Customer.FullName,
                RefNumber = credit.CreditNo.ToString(CultureInfo.InvariantCulture),
                TxnDate = credit.CreditDate,
                Memo = credit.CreditType.GetDescription(),
                AppliedToTxns = new[]
                {
                    new QbAppliedToTxn
                    {
                        TxnId = credit.InvoiceTxnId,
                        DiscountAmount = credit.Amount,
                        DiscountAccountId = GetQbListId(Account.AgentFeeReconciliationAccount),
                        TransactionType = TransactionType.Invoice
                    }
                },
                TotalAmount = credit.Amount
            };

            _queuedRequests.Add(_starsQuickbooksApiClient.PostAsync("Payment", new JsonContent(request)).ContinueWith(x =>
             {
                 if (x.Result.IsSuccessStatusCode)
                 {
                     var response = JsonConvert.DeserializeObject<QbReceivePayment>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                     // Success gets the new payment's TxnId and EditSequence read from the reply.
                     success?.Invoke(response.TxnId, response.EditSequence);
                 }
                 else
                 {
                     error?.Invoke(x.Result.CreateQuickbooksError());
                 }

             }));

        }

        public override QuickbooksError ApplyCreditToInvoice(Credit credit)
        {
            // Blocking form of the apply step in QueueApplyCreditToInvoice, with the same two-line
            // zero-total payment. Instead of calling delegates, it returns whatever the error
            // helper yields for the reply.
            var request = new QbReceivePayment
            {
                CustomerName = credit.Customer.FullName,
                RefNumber = credit.CreditNo.ToString(CultureInfo.InvariantCulture),
                TxnDate = credit.CreditDate,
                DepositToAccountId = GetQbListId(Account.UndepositedFunds),
                AppliedToTxns = new QbAppliedToTxn[]
                {
                    new QbAppliedToTxn
                    {
                        TxnId = credit.InvoiceTxnId,
                        Amount = credit.Amount,
                        TransactionType = TransactionType.Invoice
                    },
                    new QbAppliedToTxn
                    {
                        TxnId = credit.TxnId,
                        Amount = credit.Amount,
                        TransactionType = TransactionType.CreditMemo
                    }
                },
                TotalAmount = decimal.Zero
            };

            var response = _starsQuickbooksApiClient.PostAsync("Payment", new JsonContent(request)).Result;
            return response.HandleErrorResponses(null, false);
        }

        public override IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(Credit credit, Func<string, bool> isCreditTxnIdInUse)
        {
            // Adapts credit.IsMatch, which reports NeedsToBeApplied through an out parameter, into
            // a MatchResult for the shared lookup.
            return GetMatchingCreditMemos(credit.Customer, ret =>
                {
                    bool needsToBeApplied;
                    bool isMatch = credit.IsMatch(ret, out needsToBeApplied);
                    return new MatchResult { Matches = isMatch, NeedsToBeApplied = needsToBeApplied };
                },
                isCreditTxnIdInUse);
        }

        public override QbCreditMemo GetCreditMemoByTxnId(string txnId)
        {
            // A null id is refused before the request; a 404 gives null.
            if (txnId == null) throw new SyncException("Cannot get existing credit memo; not associated with a transaction");
            var getResponse = _starsQuickbooksApiClient.GetAsync("CreditMemo/" + Uri.EscapeDataString(txnId)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return null;
            getResponse.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<QbCreditMemo>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
        }

        public override QbReceivePayment GetAgentCreditDiscountByTxnId(string txnId)
        {
            // Agent credit discounts are stored as payments, so this reads them through the shared
            // payment lookup.
            return GetPayment(txnId);
        }

        public override QbCheck GetVendorZeroDollarCheckByTxnId(string txnId, bool includeLineItems = false)
        {
            // Zero-dollar checks are kept under the Purchase endpoint. A null txnId makes
            // Uri.EscapeDataString throw ArgumentNullException.
            var getResponse = _starsQuickbooksApiClient.GetAsync("Purchase/" + Uri.EscapeDataString(txnId)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return null;
            getResponse.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<QbCheck>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
        }

        public override QbTransactionInfo GetTransactionByTxnId(string txnId)
        {
            throw new NotSupportedException("QBO reuses transaction ids across transaction types. Use the GetTransactionByTxnId(TransactionType, string) overload instead, and specify the expected transaction type.");
        }

        public override QbTransactionInfo GetTransactionByTxnId(TransactionType transactionType, string txnId)
        {
            switch (transactionType)
            {
                case TransactionType.Bill:
                    // GetAwaiter().GetResult() rethrows the original exception rather than the
                    // AggregateException that .Result gives elsewhere in this class.
                    var getBillResponse = _starsQuickbooksApiClient.GetAsync("Bill/" + Uri.EscapeDataString(txnId)).GetAwaiter().GetResult();
                    if (getBillResponse.StatusCode == HttpStatusCode.NotFound) return null;
                    getBillResponse.HandleErrorResponses(null, true);
                    var bill = JsonConvert.DeserializeObject<QbBill>(getBillResponse.Content.ReadAsStringAsync().GetAwaiter().GetResult(), JsonSerializerSettings);
                    return new QbTransactionInfo
                    {
                        TxnId = bill.TxnId,
                        TransactionType = TransactionType.Bill,
                        Amount = bill.ItemLines?.Sum(x => x.Amount),
                        TxnDate = bill.TxnDate
                    };
                // Every type other than Bill throws NotImplementedException.
                default:
                    throw new NotImplementedException();
            }
        }

        public override void QueueDelete(QbTransactionInfo txn, DeleteSuccessDelegate success = null, ErrorDelegate error = null)
        {
            string type;
            // Maps the transaction type to its gateway path: checks go to Purchase, receive
            // payments to Payment and bill payment checks to BillPayment. Any other type throws
            // synchronously, so nothing is queued for it.
            switch (txn.TransactionType)
            {
                case TransactionType.CreditMemo:
                    type = "CreditMemo";
                    break;
                case TransactionType.Check:
                    type = "Purchase";
                    break;
                case TransactionType.ReceivePayment:
                    type = "Payment";
                    break;
                case TransactionType.VendorCredit:
                    type = "VendorCredit";
                    break;
                case TransactionType.JournalEntry:
                    type = "JournalEntry";
                    break;
                case TransactionType.BillPaymentCheck:
                    type = "BillPayment";
                    break;
                case TransactionType.Bill:
                    type = "Bill";
                    break;
                case TransactionType.Invoice:
                    type = "Invoice";
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            _queuedRequests.Add(_starsQuickbooksApiClient.DeleteAsync(type + "/" + Uri.EscapeDataString(txn.TxnId)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    // The delete reply body is not read; success gets back the type and id that
                    // were sent.
                    success?.Invoke(new QbDeleteResponse { TransactionType = txn.TransactionType, TxnId = txn.TxnId });
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueModifyAgentCreditReceivePayment(Credit credit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            // Only header fields are sent, with sendRequest false. The success delegate gets the
            // EditSequence from the reply, which replaces the one sent.
            var request = new
            {
                payment = new QbReceivePayment
                {
                    TxnId = credit.TxnId,
                    EditSequence = credit.EditSequence,
                    RefNumber = credit.CreditNo.ToString(CultureInfo.InvariantCulture),
                    TxnDate = credit.CreditDate,
                    Memo = credit.CreditType.GetDescription(),
                },
                sendRequest = false
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("Payment/" + Uri.EscapeDataString(credit.TxnId), new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newPayment = JsonConvert.DeserializeObject<QbReceivePayment>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newPayment.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }

            }));

        }

        public override QbTransactionResponse AddZeroDollarCheckToApplyAgentCreditToVendor(Credit credit, string checkAccountName, string memo)
        {
            // Builds a check that nets to zero. The item line carries the credit amount and tax,
            // and the expense line to the agent fee reconciliation account carries their
            // negatives. For an amount of 40 with tax 4, the lines are +40/+4 and -40/-4.
            var qbCheck = new QbCheck
            {
                TxnDate = credit.CreditDate,
                Payee = new QbEntityReference
                {
                    EntityName = credit.Agent.FullName,
                    EntityType = EntityType.Vendor
                },
                Memo = memo,
                // NOTE: separating these into their own lists because the 'AmountIncludesTax' is currently not working and ExpenseLines needs a positive sum amount. Lame.
                ExpenseLineItems = new[]
                {
                    new QbExpenseLine
                    {
                        AccountId = GetQbListId(Account.AgentFeeReconciliationAccount),
                        Amount = -credit.Amount,
                        TaxAmount = -credit.TaxAmount,
                        TaxCodeBasedOnItem = credit.AgentCreditItemCode,
                        CustomerName = credit.Customer.FullName
                    }
                },
                LineItems = new[]
                {
                    new QbItemLine
                    {
                        Item = credit.AgentCreditItemCode,
                        Amount = credit.Amount,
                        TaxAmount = credit.TaxAmount,
                        CustomerName = credit.Customer.FullName
                    }
                }
            };
            // The bank account is found by name through an Account built with AccountType.Bank,
            // and its list id is cached under that built key. An unknown name throws
            // KeyNotFoundException from GetQbListId.
            var sendRequest = new
            {
                check = qbCheck,
                accountId = GetQbListId(new Account(checkAccountName, null, AccountType.Bank, null))
            };
            var response = _starsQuickbooksApiClient.PostAsync("Purchase", new JsonContent(sendRequest)).Result;
            // With false, the helper's error, if any, is handed back inside the response instead
            // of being thrown; only success reads the body.
            var error = response.HandleErrorResponses(null, false);
            if (error != null)
            {
                return new QbTransactionResponse { Error = error };
            }
            var newCheck = JsonConvert.DeserializeObject<QbCheck>(response.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            return new QbTransactionResponse { EditSequence = newCheck.EditSequence, TxnId = newCheck.TxnId };
        }

        public override void QueueAddZeroDollarCheckToApplyAgentCreditToVendorForQueuedCredit(Credit credit, string checkAccountName, string memo, SuccessDelegate success = null, ErrorDelegate error = null)
        {
            // A blank account name is refused before any lookup or request.
            if (string.IsNullOrEmpty(checkAccountName)) throw new SyncException("Checking account name is blank or account not selected. Unable to add check.");

            // Same zero-sum check as AddZeroDollarCheckToApplyAgentCreditToVendor. Its account ids
            // resolve synchronously at queue time, and only the post is deferred.
            var qbCheck = new QbCheck
            {
                TxnDate = credit.CreditDate,
                Payee = new QbEntityReference
                {
                    EntityName = credit.Agent.FullName,
                    EntityType = EntityType.Vendor
                },
                Memo = memo,
                // NOTE: separating these into their own lists because the 'AmountIncludesTax' is currently not working and ExpenseLines needs a positive sum amount. Lame.
                ExpenseLineItems = new[]
                {
                    new QbExpenseLine
                    {
                        AccountId = GetQbListId(Account.AgentFeeReconciliationAccount),
                        Amount = -credit.Amount,
                        TaxAmount = -credit.TaxAmount,
                        TaxCodeBasedOnItem = credit.AgentCreditItemCode,
                        CustomerName = credit.Customer.FullName
                    }
                },
                LineItems = new[]
                {
                    new QbItemLine
                    {
                        Item = credit.AgentCreditItemCode,
                        Amount = credit.Amount,
                        TaxAmount = credit.TaxAmount,
                        CustomerName = credit.Customer.FullName
                    }
                }
            };
            var sendRequest = new
            {
                check = qbCheck,
                accountId = GetQbListId(new Account(checkAccountName, null, AccountType.Bank, null))
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PostAsync("Purchase", new JsonContent(sendRequest)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newCheck = JsonConvert.DeserializeObject<QbCheck>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newCheck.TxnId, newCheck.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueModifyZeroDollarCheck(Credit credit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            // Only the check's id, EditSequence, date and memo are sent. The memo becomes the
            // credit type's description.
            QbCheck qbCheck = new QbCheck
            {
                TxnId = credit.CheckTxnId,
                EditSequence = credit.CheckEditSequence,
                TxnDate = credit.CreditDate,
                Memo = credit.CreditType.GetDescription()
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("Purchase/" + Uri.EscapeDataString(credit.CheckTxnId), new JsonContent(qbCheck)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newCheck = JsonConvert.DeserializeObject<QbCheck>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newCheck.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }

            }));
        }

        public override void QueueModifyCredit(Credit credit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            // Header-only update of the credit memo. The reply's EditSequence is passed to
            // success.
            var request = new QbCreditMemo
            {
                TxnId = credit.TxnId,
                TxnDate = credit.CreditDate,
                EditSequence = credit.EditSequence,
                Memo = credit.CreditType.GetDescription()
            };

            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("CreditMemo/" + Uri.EscapeDataString(credit.TxnId), new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newCreditMemo = JsonConvert.DeserializeObject<QbCreditMemo>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newCreditMemo.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override IEnumerable<QbReceivePayment> GetMatchingAgentDiscounts(Credit credit, Func<string, bool> isCreditTxnIdInUse)
        {
            if (string.IsNullOrWhiteSpace(credit.Customer.FullName))
            {
                throw new SyncException("Customer name cannot be blank.");
            }

            // Agent discounts are payments fetched by customer name. They are filtered lazily by
            // credit.IsMatch and by whether their TxnId is already in use.
            var getResponse = _starsQuickbooksApiClient.GetAsync("Payment?customerName=" + Uri.EscapeDataString(credit.Customer.FullName)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return Enumerable.Empty<QbReceivePayment>();
            getResponse.HandleErrorResponses(null, true);
            var response = JsonConvert.DeserializeObject<IEnumerable<QbReceivePayment>>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            return response.Where(responseItem => credit.IsMatch(responseItem) && !isCreditTxnIdInUse(responseItem.TxnId));
        }

        public override IEnumerable<QbCheck> GetMatchingZeroDollarChecks(Credit credit, Func<string, bool> isCreditCheckTxnIdInUse)
        {
            if (string.IsNullOrWhiteSpace(credit.Agent.FullName))
            {
                throw new SyncException("Agent name cannot be blank.");
            }

            // Zero-dollar checks are fetched with the agent's name as the vendor.
            var getResponse = _starsQuickbooksApiClient.GetAsync("Purchase?vendorName=" + Uri.EscapeDataString(credit.Agent.FullName)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return Enumerable.Empty<QbCheck>();
            getResponse.HandleErrorResponses(null, true);
            var response = JsonConvert.DeserializeObject<IEnumerable<QbCheck>>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            return response.Where(qbCheck => credit.IsMatch(qbCheck) && !isCreditCheckTxnIdInUse(qbCheck.TxnId));
        }

        public override bool AddPaymentMethodIfNotExists(string name, PaymentMethodType type)
        {
            var getResponse = _starsQuickbooksApiClient.GetAsync("PaymentMethod?name=" + Uri.EscapeDataString(name)).Result;
            // 200 means the method exists, so the result is false. 404 leads to creation and true.
            // Any other status throws before a create is tried.
            if (getResponse.StatusCode == HttpStatusCode.OK) return false;
            if (getResponse.StatusCode != HttpStatusCode.NotFound) throw new SyncException($"Querying for payment method {name}: {getResponse.StatusCode}");
            var response = _starsQuickbooksApiClient.PostAsync("PaymentMethod", new JsonContent(new PaymentMethod { Name = name, Type = type })).Result;
            response.HandleErrorResponses("Adding payment method " + name + ":", true);
            return true;
        }

        private QbReceivePayment GetPayment(string txnId)
        {
            // Shared by the agent discount and receipt lookups, which both read payments by TxnId.
            // A null id throws and a 404 gives null.
            if (txnId == null) throw new SyncException("Cannot get existing payment; not associated with a transaction");
            var getAgentDiscountResponse = _starsQuickbooksApiClient.GetAsync("Payment/" + Uri.EscapeDataString(txnId)).Result;
            if (getAgentDiscountResponse.StatusCode == HttpStatusCode.NotFound) return null;
            getAgentDiscountResponse.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<QbReceivePayment>(getAgentDiscountResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
        }

        public override QbReceivePayment GetExistingReceiptByTxnId(string txnId)
        {
            return GetPayment(txnId);
        }

        public override IEnumerable<ReceiptAllocation> GetMatchingReceiptAllocations(Receipt receipt, Func<string, bool> isReceiptTxnIdInUse, IMessageReporter messageReporter = null)
        {
            // An iterator, so no request is made until the caller enumerates; blank names and
            // failed requests throw then. All payments for the receipt's distinct customers are
            // gathered first. Each payment whose TxnId is not already used is then offered to
            // receipt.MatchAndAllocate, and the resulting allocations are yielded.
            var receipts = new List<QbReceivePayment>();
            // ReSharper disable once LoopCanBePartlyConvertedToQuery
            foreach (var customer in receipt.Credits.Select(c => c.Customer).Distinct())
            {
                var name = customer.FullName;
                if (string.IsNullOrWhiteSpace(name))
                {
                    throw new SyncException("Customer name cannot be blank.");
                }

                var getResponse = _starsQuickbooksApiClient.GetAsync("Payment?customerName=" + Uri.EscapeDataString(name)).Result;
                // A customer with no payments is skipped; the search goes on with the next
                // customer.
                if (getResponse.StatusCode == HttpStatusCode.NotFound) continue;
                getResponse.HandleErrorResponses(null, true);
                receipts.AddRange(JsonConvert.DeserializeObject<IEnumerable<QbReceivePayment>>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings));
            }
            foreach (var qbReceipt in receipts)
            {
                messageReporter?.ReportInfo("Trying receipt " + qbReceipt.RefNumber + " (ID " + qbReceipt.TxnId + ")", MessageLevel.Debug);
                // A TxnId already in use is passed over, so the same payment never yields a second
                // allocation.
                if (isReceiptTxnIdInUse(qbReceipt.TxnId))
                {
                    // this receipt has already been accepted from quickbooks!
                }
                else
                {
                    // now, which allocation does it belong to?

                    messageReporter?.ReportInfo("TxnID is not associated with anything in Stars yet. Attempting to match.", MessageLevel.Debug);

                    foreach (var alloc in receipt.MatchAndAllocate(qbReceipt, false, messageReporter))
                        yield return alloc;
                }
            }
        }

        public override void QueueModifyReceipt(Receipt receipt, ReceiptItem item, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            // Updates only the receipt item's payment header: id, EditSequence, date and memo,
            // with sendRequest false.
            var request = new
            {
                payment = new QbReceivePayment
                {
                    TxnId = item.TxnId,
                    EditSequence = item.EditSequence,
                    TxnDate = receipt.ReceiptDate,
                    Memo = item.Detail,
                },
                sendRequest = false
            };

            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("Payment/" + Uri.EscapeDataString(item.TxnId), new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newReceipt = JsonConvert.DeserializeObject<QbReceivePayment>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newReceipt.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueModifyReceiptAllocation(Receipt receipt, ReceiptAllocation alloc, ReceiptAllocationSuccessDelegate success = null, ErrorDelegate error = null)
        {
            // Sends sendRequest true and rebuilds the applied invoices from the allocation's
            // credits, leaving out ignored ones; TotalAmount is the receipt item's amount. For
            // credits of 60 and 40 plus an ignored 20, two invoice applications of 60 and 40 are
            // sent.
            var request = new
            {
                payment = new QbReceivePayment
                {
                    TxnId = alloc.TxnId,
                    EditSequence = alloc.EditSequence,
                    TxnDate = receipt.ReceiptDate,
                    Memo = alloc.ReceiptItem.Detail,
                    AppliedToTxns = alloc.Credits.Where(x => !x.IsIgnored).Select(x =>
                            new QbAppliedToTxn
                            {
                                TxnId = x.InvoiceTxnId,
                                Amount = x.Amount,
                                TransactionType = TransactionType.Invoice
                            }).ToList(),
                    TotalAmount = alloc.ReceiptItem.Amount
                },
                sendRequest = true
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("Payment/" + Uri.EscapeDataString(alloc.TxnId), new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newReceipt = JsonConvert.DeserializeObject<QbReceivePayment>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newReceipt);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueAddReceiptAllocation(Receipt receipt, ReceiptAllocation alloc, string customerRef, ReceiptAllocationSuccessDelegate success = null, ErrorDelegate error = null)
        {
            // A new payment for one allocation. The customer reference comes from the caller, and
            // the pay type and detail map to a payment method. The detail also becomes the payment
            // reference number, and funds go to the undeposited funds account.
            var request = new QbReceivePayment
            {
                CustomerName = customerRef,
                RefNumber = receipt.ReceiptNo.ToString(CultureInfo.InvariantCulture),
                TxnDate = receipt.ReceiptDate,
                PaymentMethod = QbPaymentMethodConverter.StarsToQb(alloc.ReceiptItem.PayType, alloc.ReceiptItem.Detail),
                PaymentReferenceNumber = alloc.ReceiptItem.Detail,
                DepositToAccountId = GetQbListId(Account.UndepositedFunds),
                AppliedToTxns = alloc.Credits.Where(x => !x.IsIgnored).Select(x =>
                    new QbAppliedToTxn
                    {
                        TxnId = x.InvoiceTxnId,
                        Amount = x.Amount,
                        TransactionType = TransactionType.Invoice
                    }).ToList(),
                TotalAmount = alloc.ReceiptItem.Amount
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PostAsync("Payment", new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newReceipt = JsonConvert.DeserializeObject<QbReceivePayment>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newReceipt);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        private IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(ICustomer customer, Func<QbCreditMemo, MatchResult> matchFunc, Func<string, bool> isTxnIdInUse)
        {
            if (string.IsNullOrWhiteSpace(customer.FullName))
            {
                throw new SyncException("Customer name cannot be blank.");
            }

            var getResponse = _starsQuickbooksApiClient.GetAsync("CreditMemo?customerName=" + Uri.EscapeDataString(customer.FullName)).Result;
            // Runs only on first enumeration; a 404 ends the sequence with no items.
            if (getResponse.StatusCode == HttpStatusCode.NotFound) yield break;
            getResponse.HandleErrorResponses(null, true);
            var credits = JsonConvert.DeserializeObject<IEnumerable<QbCreditMemo>>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            foreach (var credit in credits)
            {
                var matchResult = matchFunc(credit);
                // A memo is yielded when matchFunc says it matches and its TxnId is not already
                // used; it carries matchFunc's NeedsToBeApplied flag.
                if (matchResult.Matches && !isTxnIdInUse(credit.TxnId))
                {
                    yield return new QbCreditMemoMatch { CreditMemo = credit, NeedsToBeApplied = matchResult.NeedsToBeApplied };
                }
            }
        }

        /// <summary>
        /// Result of a match delegate: whether the memo matches, and whether it still has to be
        /// applied.
        /// </summary>
        private class MatchResult
        {
            public bool Matches { get; set; }
            public bool NeedsToBeApplied { get; set; }
        }

        public override QbCreditMemo GetExistingCreditMemo(Debit debit)
        {
            // A debit not yet sent has no TxnId and cannot be fetched; a 404 gives null.
            if (debit.TxnId == null) throw new SyncException("Cannot get existing invoice; not associated with a transaction");
            var getResponse = _starsQuickbooksApiClient.GetAsync("CreditMemo/" + Uri.EscapeDataString(debit.TxnId)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return null;
            getResponse.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<QbCreditMemo>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
        }

        public override void QueueModifyCreditMemo(Debit debit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            // Header-only update: id, EditSequence, date, and the debit type's description as
            // memo.
            var request = new QbCreditMemo
            {
                TxnId = debit.TxnId,
                TxnDate = debit.DebitDate,
                EditSequence = debit.EditSequence,
                Memo = debit.DebitType.GetDescription()
            };

            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("CreditMemo/" + Uri.EscapeDataString(debit.TxnId), new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newCreditMemo = JsonConvert.DeserializeObject<QbCreditMemo>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newCreditMemo.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(Transfer transfer, Func<string, bool> isDebitTxnIdInUse)
        {
            // Checked eagerly. The first item's customer decides which memos are fetched.
            if (!transfer.DebitItems.Any()) throw new SyncException("Transfer does not have any items!");
            return GetMatchingCreditMemos(transfer.DebitItems.First().Customer, ret =>
                {
                    bool needsToBeApplied;
                    bool isMatch = transfer.IsMatch(ret, out needsToBeApplied);
                    return new MatchResult { Matches = isMatch, NeedsToBeApplied = needsToBeApplied };
                },
                isDebitTxnIdInUse);
        }

        public override QbActionResult<QbCheck> AddCheck(Debit debit, string checkAccountName)
        {
            var item = debit.DebitItems.First();
            // The payee is the first item's customer, or that item's agent as a vendor for a
            // refund to an agent.
            var qbCheck = new QbCheck
            {
                Payee = debit.TransactionType != DebitTransactionType.RefundToAgent ? new QbEntityReference
                {
                    EntityName = item.Customer.FullName,
                    EntityType = EntityType.Customer
                } : new QbEntityReference
                {
                    EntityName = item.Agent.FullName,
                    EntityType = EntityType.Vendor
                },
                TxnDate = debit.DebitDate,
                ExpenseLineItems = new[]
                {
                    new QbExpenseLine
                    {
                        // One expense line to accounts receivable carries the sum of all item
                        // amounts, so 70 and 30 give 100. It is attributed to the first item's
                        // customer.
                        AccountId = GetQbListId(Account.AccountsReceivable),
                        Amount = debit.DebitItems.Sum(x => x.Amount),
                        CustomerName = item.Customer.FullName
                    }
                },
                Memo = debit.IsRefund ? "Refund" : null
            };

            var sendRequest = new
            {
                check = qbCheck,
                accountId = GetQbListId(new Account(checkAccountName, null, AccountType.Bank, null))
            };

            var response = _starsQuickbooksApiClient.PostAsync("Purchase", new JsonContent(sendRequest)).Result;
            // A failure comes back as Error in the result rather than as an exception; only a
            // success reads the body.
            var error = response.HandleErrorResponses(null, false);
            if (error != null)
            {
                return new QbActionResult<QbCheck>
                {
                    Error = error
                };
            }
            else
            {
                var newCheck = JsonConvert.DeserializeObject<QbCheck>(response.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                return new QbActionResult<QbCheck>
                {
                    Response = newCheck
                };
            }
        }

        public override QuickbooksError ApplyCreditToCheck(Debit debit)
        {
            var item = debit.DebitItems.First();
            // Both the credit memo and the check must already exist in QuickBooks before they can
            // be linked.
            if (string.IsNullOrEmpty(debit.TxnId) || string.IsNullOrEmpty(debit.CheckTxnId)) throw new SyncException($"Unable to apply debit {debit.DebitNo} to check {debit.CheckTxnId} - not associated with a transaction");

            // A zero-total payment that links the check and the credit memo with the same summed
            // amount, so the memo is used against the check.
            var request = new QbReceivePayment
            {
                CustomerName = item.Customer.FullName,
                RefNumber = debit.DebitNo.ToString(CultureInfo.InvariantCulture),
                TxnDate = debit.DebitDate,
                AppliedToTxns = new QbAppliedToTxn[]
                {
                    new QbAppliedToTxn
                    {
                        TxnId = debit.CheckTxnId,
                        Amount = debit.DebitItems.Sum(x => x.Amount),
                        TransactionType = TransactionType.Check
                    },
                    new QbAppliedToTxn
                    {
                        TxnId = debit.TxnId,
                        Amount = debit.DebitItems.Sum(x => x.Amount),
                        TransactionType = TransactionType.CreditMemo
                    }
                },
                TotalAmount = decimal.Zero
            };

            var response = _starsQuickbooksApiClient.PostAsync("Payment", new JsonContent(request)).Result;
            return response.HandleErrorResponses(null, false);
        }

        public override QuickbooksError ApplyCreditToInvoice(Transfer transfer)
        {
            var item = transfer.DebitItems.First();
            if (string.IsNullOrEmpty(transfer.TxnId)) throw new SyncException($"Unable to apply transfer {transfer.DebitNo} to invoice {transfer.Credits.First().InvoiceNo} - not associated with a transaction");

            // Each transfer credit adds two applications, its invoice and the transfer's credit
            // memo, with the same amount. Credits of 20 and 30 give four lines: invoice 20, memo
            // 20, invoice 30, memo 30, with TotalAmount 0.
            var request = new QbReceivePayment
            {
                CustomerName = item.Customer.FullName,
                RefNumber = transfer.DebitNo.ToString(CultureInfo.InvariantCulture),
                TxnDate = transfer.DebitDate,
                AppliedToTxns = transfer.Credits.SelectMany(credit => new[]
                {
                    new QbAppliedToTxn
                    {
                        TxnId = credit.InvoiceTxnId,
                        Amount = credit.Amount,
                        TransactionType = TransactionType.Invoice
                    },
                    new QbAppliedToTxn
                    {
                        TxnId = transfer.TxnId,
                        Amount = credit.Amount,
                        TransactionType = TransactionType.CreditMemo
                    }
                }).ToList(),
                TotalAmount = decimal.Zero
            };

            var response = _starsQuickbooksApiClient.PostAsync("Payment", new JsonContent(request)).Result;
            return response.HandleErrorResponses(null, false);
        }

        public override bool AddIfNotExists(IVendor vendor)
        {
            if (Exists(vendor)) return false;
            var agent = vendor as Agent;
            // Extended info is loaded only for an Agent vendor, and only when missing, before the
            // vendor is serialized under a vendor property.
            if (agent != null && agent.ExtendedInfo == null) agent.ExtendedInfo = _qbDataProvider.GetExtendedInfo(agent);
            var request = new
            {
                vendor
            };
            var response = _starsQuickbooksApiClient.PostAsync("Vendor", new JsonContent(request)).Result;
            response.HandleErrorResponses("Adding vendor " + vendor.FullName + ": ", true);
            return true;
        }

        public override void QueueAddBillPaymentCheck(HomestayDebit debit, string checkAccountName, SuccessDelegate success = null, ErrorDelegate error = null)
        {
            // The debit goes in the check property as IBillPayment, alongside the bank account's
            // list id, which resolves at queue time.
            var request = new
            {
                check = (IBillPayment)debit,
                accountId = GetQbListId(new Account(checkAccountName, null, AccountType.Bank, null))
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PostAsync("BillPayment", new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var billPaymentCheck = JsonConvert.DeserializeObject<QbBillPaymentCheck>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(billPaymentCheck.TxnId, billPaymentCheck.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override QbCheck GetExistingCheck(string txnId, bool includeLineItems)
        {
            // Checks are read from the Purchase endpoint; a 404 gives null.
            var response = _starsQuickbooksApiClient.GetAsync("Purchase/" + Uri.EscapeDataString(txnId)).Result;
            if (response.StatusCode == HttpStatusCode.NotFound) return null;
            response.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<QbCheck>(response.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
        }

        public override QbBillPaymentCheck GetExistingBillPaymentCheckByTxnId(string txnId, bool includeLineItems)
        {
            var response = _starsQuickbooksApiClient.GetAsync("BillPayment/" + Uri.EscapeDataString(txnId)).Result;
            if (response.StatusCode == HttpStatusCode.NotFound) return null;
            response.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<QbBillPaymentCheck>(response.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
        }

        public override void QueueApplyTransferToInvoice(Transfer transfer, Action success = null, ErrorDelegate error = null)
        {
            Task task;
            // A Transfer is looked up among the debit memo adds. Without one, a completed task is
            // used and the continuation runs at once.
            if (!_addCreditMemoForDebitTasks.TryGetValue(transfer, out task)) task = Task.FromResult(true);

            _queuedRequests.Add(task.ContinueWith(delegate
            {
                // Only a fault of the add task stops this step; the add's bool result is not read.
                if (task.IsFaulted) return;

                var item = transfer.DebitItems.First();
                if (string.IsNullOrEmpty(transfer.TxnId)) throw new SyncException($"Unable to apply transfer {transfer.DebitNo} to invoice {transfer.Credits.First().InvoiceNo} - not associated with a transaction");

                // Same two-lines-per-credit zero-total payment as ApplyCreditToInvoice(Transfer),
                // posted from the continuation on a pool thread.
                var request = new QbReceivePayment
                {
                    CustomerName = item.Customer.FullName,
                    RefNumber = transfer.DebitNo.ToString(CultureInfo.InvariantCulture),
                    TxnDate = transfer.DebitDate,
                    AppliedToTxns = transfer.Credits.SelectMany(credit => new[]
                    {
                        new QbAppliedToTxn
                        {
                            TxnId = credit.InvoiceTxnId,
                            Amount = credit.Amount,
                            TransactionType = TransactionType.Invoice
                        },
                        new QbAppliedToTxn
                        {
                            TxnId = transfer.TxnId,
                            Amount = credit.Amount,
                            TransactionType = TransactionType.CreditMemo
                        }
                    }).ToList(),
                    TotalAmount = decimal.Zero
                };

                var response = _starsQuickbooksApiClient.PostAsync("Payment", new JsonContent(request)).Result;
                if (response.IsSuccessStatusCode)
                {
                    success?.Invoke();
                }
                else
                {
                    error?.Invoke(response.CreateQuickbooksError());
                }
            }));
        }
        
        public override IEnumerable<QbBillPaymentCheck> GetMatchingBillPaymentChecks(HomestayDebit debit, Func<string, bool> isDebitTxnIdInUse)
        {
            if (string.IsNullOrWhiteSpace(debit.Vendor.FullName))
            {
                throw new SyncException("Vendor name cannot be blank.");
            }

            var getResponse = _starsQuickbooksApiClient.GetAsync("BillPayment?vendorName=" + Uri.EscapeDataString(debit.Vendor.FullName)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return Enumerable.Empty<QbBillPaymentCheck>();
            getResponse.HandleErrorResponses(null, true);
            // The reply is read polymorphically through $type into IQbBillPayment. OfType keeps
            // only the checks before the lazy match filter.
            var response = JsonConvert.DeserializeObject<IEnumerable<IQbBillPayment>>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            return response.OfType<QbBillPaymentCheck>().Where(responseItem => debit.IsMatch(responseItem) && !isDebitTxnIdInUse(responseItem.TxnId));
        }

        public override IEnumerable<QbCheck> GetMatchingVendorChecks(Debit debit, Func<string, bool> isDebitTxnIdInUse)
        {
            if (string.IsNullOrWhiteSpace(debit.Vendor.FullName))
            {
                throw new SyncException("Vendor name cannot be blank.");
            }

            // Vendor checks are fetched by vendor name and filtered lazily against the debit.
            var getResponse = _starsQuickbooksApiClient.GetAsync("Purchase?vendorName=" + Uri.EscapeDataString(debit.Vendor.FullName)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return Enumerable.Empty<QbCheck>();
            getResponse.HandleErrorResponses(null, true);
            var response = JsonConvert.DeserializeObject<IEnumerable<QbCheck>>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            return response.Where(qbCheck => debit.IsMatch(qbCheck) && !isDebitTxnIdInUse(qbCheck.TxnId));
        }

        public override IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(Debit debit, Func<string, bool> isDebitTxnIdInUse)
        {
            if (!debit.DebitItems.Any()) throw new SyncException("Debit does not have any items!");
            return GetMatchingCreditMemos(debit.DebitItems.First().Customer, ret =>
            {
                // Plain debits never report a memo as needing to be applied.
                bool isMatch = debit.IsMatch(ret);
                return new MatchResult { Matches = isMatch, NeedsToBeApplied = false };
            },
                isDebitTxnIdInUse);
        }

        public override IEnumerable<QbCheck> GetMatchingRefundChecks(Debit debit, QbCreditMemo creditMemo, Func<string, bool> isDebitCheckTxnIdInUse)
        {
            if (!debit.DebitItems.Any()) throw new SyncException("Debit does not have any items!");
            var item = debit.DebitItems.First();
            string name;
            // The name depends on the refund kind: the first item's customer for a student refund,
            // or its agent for an agent refund. Any other debit type throws ArgumentException.
            switch(debit.TransactionType)
            {
                case DebitTransactionType.RefundToStudent:
                    name = item.Customer.FullName;
                    break;
                case DebitTransactionType.RefundToAgent:
                    name = item.Agent.FullName;
                    break;
                default:
                    throw new ArgumentException("Debit is of unknown refund type", nameof(debit));
            }

            if (string.IsNullOrWhiteSpace(name))
            {
                throw new SyncException("Customer name cannot be blank.");
            }

            // Sent under the customerName parameter even when the name is the agent's.
            var getResponse = _starsQuickbooksApiClient.GetAsync("Purchase?customerName=" + Uri.EscapeDataString(name)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return Enumerable.Empty<QbCheck>();
            getResponse.HandleErrorResponses(null, true);
            var response = JsonConvert.DeserializeObject<IEnumerable<QbCheck>>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            // Lazy filter: the check must match the debit, the credit memo must be unlinked or
            // linked only to this check, and the check's id must not already be in use.
            return response.Where(qbCheck => debit.IsMatch(qbCheck) && CreditMemoPaysCheckOrIsNotPaid(qbCheck, creditMemo) && !isDebitCheckTxnIdInUse(qbCheck.TxnId));
        }

        /// <summary>
        /// With one linked transaction, only the check whose TxnId it names passes: a memo linked
        /// to X accepts check X and rejects Y. No links accept every check, and more than one link
        /// rejects all.
        /// </summary>
        private bool CreditMemoPaysCheckOrIsNotPaid(QbCheck responseItem, QbCreditMemo creditMemo)
        {
            var linkedTxns = creditMemo.LinkedTxns;
            if (linkedTxns == null || linkedTxns.Count == 0)
            {
                return true;
            }
            // this assumes that the credit memo does not affect anything other than the check
            if (linkedTxns.Count > 1)
            {
                return false;
            }
            var linkedTxn = linkedTxns.First();
            return linkedTxn.LinkedTransaction.TxnId == responseItem.TxnId;
        }

        public override void QueueAddVendorCheck(Debit debit, string checkAccountName, AddCheckSuccessDelegate success = null, ErrorDelegate error = null)
        {
            // Each debit item becomes an item line on the vendor's check. A ScheduleNo of 12 gives
            // the memo Schedule 12, and no ScheduleNo leaves the memo null.
            var qbCheck = new QbCheck
            {
                Payee = new QbEntityReference
                {
                    EntityName = debit.Vendor.FullName,
                    EntityType = EntityType.Vendor
                },
                TxnDate = debit.DebitDate,
                Memo = debit.ScheduleNo.HasValue ? $"Schedule {debit.ScheduleNo}" : null, 
                LineItems = debit.DebitItems.Select(item => new QbItemLine
                {
                    Amount = item.Amount,
                    TaxAmount = item.TaxAmount,
                    Item = item.Item.Code,
                    CustomerName = item.Customer.FullName
                }).ToList()
            };
            var sendRequest = new
            {
                check = qbCheck,
                accountId = GetQbListId(new Account(checkAccountName, null, AccountType.Bank, null))
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PostAsync("Purchase", new JsonContent(sendRequest)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newCheck = JsonConvert.DeserializeObject<QbCheck>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newCheck);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueAddCustomerOrRefundCheck(Debit debit, string checkAccountName, AddCheckSuccessDelegate success = null, ErrorDelegate error = null)
        {
            var firstItem = debit.DebitItems.First();
            // Refunds use expense lines to accounts receivable grouped by item code; other debits
            // use one item line per debit item. Refund items coded T, T and F with amounts 10, 20
            // and 5 give two expense lines: T with 30 and F with 5, each naming its code in
            // TaxCodeBasedOnItem.
            var qbCheck = new QbCheck
            {
                Payee = debit.TransactionType != DebitTransactionType.RefundToAgent 
                    ? new QbEntityReference
                    {
                        EntityName = firstItem.Customer.FullName,
                        EntityType = EntityType.Customer
                    }
                    : new QbEntityReference
                    {
                        EntityName = firstItem.Agent.FullName,
                        EntityType = EntityType.Vendor
                    },
                TxnDate = debit.DebitDate,
                Memo = debit.IsRefund ? "Refund" : (debit.ScheduleNo.HasValue ? $"Schedule {debit.ScheduleNo}" : null),
                LineItems = debit.IsRefund ? null : debit.DebitItems.Select(item => new QbItemLine
                {
                    Amount = item.Amount,
                    TaxAmount = item.TaxAmount,
                    Item = item.Item.Code,
                    CustomerName = item.Customer.FullName
                }).ToList(),
                ExpenseLineItems = !debit.IsRefund ? null : debit.DebitItems.GroupBy(x => x.Item.Code).Select(g => new QbExpenseLine
                    {
                        Amount = g.Sum(x => x.Amount),
                        TaxAmount = g.Sum(x => x.TaxAmount),
                        CustomerName = firstItem.Customer.FullName,
                        AccountId = GetQbListId(Account.AccountsReceivable),
                        TaxCodeBasedOnItem = g.Key
                    }).ToList()
            };
            var sendRequest = new
            {
                check = qbCheck,
                accountId = GetQbListId(new Account(checkAccountName, null, AccountType.Bank, null))
            };
            // Two chained steps, and only the outer task is queued, so it finishes after both. The
            // first step stores the new check's id and EditSequence on the debit and yields the
            // check, or calls error and yields null.
            _queuedRequests.Add(_starsQuickbooksApiClient.PostAsync("Purchase", new JsonContent(sendRequest)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newCheck = JsonConvert.DeserializeObject<QbCheck>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    debit.CheckTxnId = newCheck.TxnId;
                    debit.CheckEditSequence = newCheck.EditSequence;
                    return newCheck;
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                    return null;
                }
            }).ContinueWith(x =>
            {
                // The second step runs only when a check was created. It applies the debit's
                // credit memo to that check synchronously, using the CheckTxnId just stored.
                if (x.IsFaulted || x.Result == null) return;
                // ApplyCreditToCheck throws when debit.TxnId is empty, which faults the queued
                // task. Success is reported only if this apply also succeeds.
                var result = ApplyCreditToCheck(debit);
                if (result != null)
                {
                    error?.Invoke(result);
                }
                else
                {
                    success?.Invoke(x.Result);
                }
            }));
        }

        public override void QueueModifyCustomerOrRefundCheck(Debit debit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            // Uses the check's own id and EditSequence stored on the debit. Refunds get the debit
            // type's description as memo; other debits get a schedule memo or none.
            var qbCheck = new QbCheck
            {
                TxnId = debit.CheckTxnId,
                EditSequence = debit.CheckEditSequence,
                TxnDate = debit.DebitDate,
                Memo = debit.IsRefund ? debit.DebitType.GetDescription() : debit.ScheduleNo.HasValue ? $"Schedule {debit.ScheduleNo}" : null,
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("Purchase/" + Uri.EscapeDataString(debit.CheckTxnId), new JsonContent(qbCheck)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newCheck = JsonConvert.DeserializeObject<QbCheck>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newCheck.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueModifyBillPaymentCheck(HomestayDebit debit, bool modifyLineItems = false, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            // Sends the whole debit with the modifyLineItems flag; the reply's EditSequence goes
            // to success.
            var request = new
            {
                debit,
                modifyLineItems
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("BillPayment/" + Uri.EscapeDataString(debit.TxnId), new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var qbBillPaymentCheck = JsonConvert.DeserializeObject<QbBillPaymentCheck>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(qbBillPaymentCheck.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueModifyVendorCheck(Debit debit, bool modifyLineItems = false, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            // Line item changes are refused synchronously, before anything is queued. Otherwise
            // only header fields are sent, keyed by the debit's own TxnId.
            if (modifyLineItems) throw new NotImplementedException();
            var qbCheck = new QbCheck
            {
                TxnId = debit.TxnId,
                EditSequence = debit.EditSequence,
                TxnDate = debit.DebitDate,
                Memo = debit.IsRefund ? debit.DebitType.GetDescription() : debit.ScheduleNo.HasValue ? $"Schedule {debit.ScheduleNo}" : null
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("Purchase/" + Uri.EscapeDataString(debit.TxnId), new JsonContent(qbCheck)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newCheck = JsonConvert.DeserializeObject<QbCheck>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newCheck.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueAddCreditMemo(Credit credit, SuccessDelegate success = null, ErrorDelegate error = null)
        {
            // One memo line for the credit's item, amount and tax. The memo text is the credit
            // type's description.
            var request = new QbCreditMemo
            {
                CustomerName = credit.Customer.FullName,
                TxnDate = credit.CreditDate,
                Memo = credit.CreditType.GetDescription(),
                RefNumber = credit.CreditNo.ToString(CultureInfo.InvariantCulture),
                CreditMemoLineItems = new[]
                {
                    new QbCreditMemoLine
                    {
                        Amount = credit.Amount,
                        Item = credit.Item.Code,
                        TaxAmount = credit.TaxAmount
                    }
                }
            };

            // Returns true on success and false on an error reply, so QueueApplyCreditToInvoice
            // can skip the apply without a fault.
            var task = _starsQuickbooksApiClient.PostAsync("CreditMemo", new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var newCreditMemo = JsonConvert.DeserializeObject<QbCreditMemo>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(newCreditMemo.TxnId, newCreditMemo.EditSequence);
                    return true;
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                    return false;
                }
            });
            // Registered per credit for the apply step. Queuing the same credit twice throws
            // ArgumentException.
            _addCreditMemoForCreditTasks.Add(credit, task);
            _queuedRequests.Add(task);
        }
        
        public override IEnumerable<QbBill> GetMatchingBills(HomestayBill bill, Func<string, bool> isHomestayPayTxnIdInUse)
        {
            if (string.IsNullOrWhiteSpace(bill.Vendor.FullName))
            {
                throw new SyncException("Vendor name cannot be blank.");
            }

            // Bills are fetched by vendor name; IsMatch is called with true for every candidate in
            // the lazy filter below.
            var getResponse = _starsQuickbooksApiClient.GetAsync("Bill?vendorName=" + Uri.EscapeDataString(bill.Vendor.FullName)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return Enumerable.Empty<QbBill>();
            getResponse.HandleErrorResponses(null, true);
            var response = JsonConvert.DeserializeObject<IEnumerable<QbBill>>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
            return response.Where(qbBill => bill.IsMatch(qbBill, true) && !isHomestayPayTxnIdInUse(qbBill.TxnId));
        }

        public override QbBill GetExistingBillByTxnId(string txnId)
        {
            var getResponse = _starsQuickbooksApiClient.GetAsync("Bill/" + Uri.EscapeDataString(txnId)).Result;
            if (getResponse.StatusCode == HttpStatusCode.NotFound) return null;
            getResponse.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<QbBill>(getResponse.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
        }

        public override void QueueAddBill(Bill bill, AddBillSuccessDelegate success = null, ErrorDelegate error = null)
        {
            // Wrapped so the body carries the bill under a bill property; success gets the whole
            // created bill.
            var request = new
            {
                bill
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PostAsync("Bill", new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var qbBill = JsonConvert.DeserializeObject<QbBill>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(qbBill);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueModifyBill(Bill bill, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null)
        {
            // Updated by the bill's TxnId; only the new EditSequence is passed on.
            var request = new
            {
                bill
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PutAsync("Bill/" + Uri.EscapeDataString(bill.TxnId), new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var qbBill = JsonConvert.DeserializeObject<QbBill>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
                    success?.Invoke(qbBill.EditSequence);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override void QueueAddJournalEntry(UnearnedFeesJournalEntry entry, AddJournalEntrySuccessDelegate success = null, ErrorDelegate error = null)
        {
            QbJournalCreditLine creditLine;
            QbJournalDebitLine debitLine;
            // The sign picks the direction, and both lines use the absolute amount. A negative
            // amount debits income and credits the liability; a positive or zero amount debits the
            // liability and credits income. For -200, income is debited 200 and the liability
            // credited 200; for 200 the sides swap.
            if (entry.JournalAmount < decimal.Zero)
            {
                debitLine = new QbJournalDebitLine
                {
                    AccountId = GetQbListId(entry.IncomeAccount),
                    Amount = -entry.JournalAmount
                };
                creditLine = new QbJournalCreditLine
                {
                    AccountId = GetQbListId(entry.LiabilityAccount),
                    Amount = -entry.JournalAmount
                };
            }
            else
            {
                debitLine = new QbJournalDebitLine
                {
                    AccountId = GetQbListId(entry.LiabilityAccount),
                    Amount = entry.JournalAmount
                };
                creditLine = new QbJournalCreditLine
                {
                    AccountId = GetQbListId(entry.IncomeAccount),
                    Amount = entry.JournalAmount
                };
            }

            // Both lines go out in one entry with equal amounts, so the entry balances by
            // construction; the credit line is listed first.
            var request = new QbJournalEntry
            {
                TxnDate = entry.Date,
                JournalLines = new QbJournalLine[]
                {               
                    creditLine,
                    debitLine   
                }
            };
            _queuedRequests.Add(_starsQuickbooksApiClient.PostAsync("JournalEntry", new JsonContent(request)).ContinueWith(x =>
            {
                if (x.Result.IsSuccessStatusCode)
                {
                    var qbJournalEntry = JsonConvert.DeserializeObject<QbJournalEntry>(x.Result.Content.ReadAsStringAsync().Result, JsonSerializerSettings);                    
                    success?.Invoke(qbJournalEntry);
                }
                else
                {
                    error?.Invoke(x.Result.CreateQuickbooksError());
                }
            }));
        }

        public override QbJournalEntry GetLastJournalEntry(Account account)
        {
            const string lastEntryParam = "&requestType=LastEntry";
            // The extra requestType=LastEntry parameter asks for one entry, which is read as a
            // single QbJournalEntry; a 404 gives null. An unknown account throws from GetQbListId
            // first.
            var response = _starsQuickbooksApiClient.GetAsync("JournalEntry?accountId=" + Uri.EscapeDataString(GetQbListId(account)) + lastEntryParam).Result;
            if (response.StatusCode == HttpStatusCode.NotFound) return null;
            response.HandleErrorResponses(null, true);
            return JsonConvert.DeserializeObject<QbJournalEntry>(response.Content.ReadAsStringAsync().Result, JsonSerializerSettings);
        }
    }
}
