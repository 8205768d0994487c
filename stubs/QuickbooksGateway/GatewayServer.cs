// Stands in for the QuickBooks Online accounting gateway, the HTTP service that the QuickBooks Online
// connection calls under api/v1/Quickbooks/: a small HttpListener server that keeps in memory what is
// posted and answers queries from it, with the gateway's errors (400 with a Message holding a
// QuickbooksError, 401 without a session, 404 not found, and 503 when told to fail).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace Stars.Stubs.QuickbooksGateway
{
    public sealed class GatewayServer : IDisposable
    {
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto });
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<Record> _records = new List<Record>();
        private readonly HashSet<string> _sessions = new HashSet<string>();
        private readonly Dictionary<string, KeyValuePair<HttpStatusCode, string>> _failures = new Dictionary<string, KeyValuePair<HttpStatusCode, string>>();
        private int _nextId = 1;

        /// <summary>Listens on the address given, e.g. http://127.0.0.1:5000/.</summary>
        public GatewayServer(string address)
        {
            Address = address;
            _listener.Prefixes.Add(address);
        }

        public string Address { get; }

        /// <summary>Whether the company has authorised the gateway; a new session reports it.</summary>
        public bool QuickbooksConnected { get; set; } = true;

        public string CompanyName { get; set; } = "QuickBooks Online company";

        /// <summary>Entitlements of the company by name, e.g. "Managing Bills to Pay Later".</summary>
        public Dictionary<string, OffOn> Entitlements { get; } = new Dictionary<string, OffOn>();

        public static void Main(string[] args)
        {
            using (var server = new GatewayServer(args.Length > 0 ? args[0] : "http://127.0.0.1:5000/"))
            {
                server.Start();
                Console.WriteLine("QuickBooks Online gateway stand-in on " + server.Address + "; Enter stops it.");
                Console.ReadLine();
            }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Answer(context));
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>What is stored under a resource (Invoice, Payment, Account, ...), as the QuickBooks model type.</summary>
        public IList<T> Stored<T>(string resource)
        {
            lock (_records) return _records.Where(r => r.Resource == resource).Select(r => r.Value.ToObject<T>(Serializer)).ToList();
        }

        /// <summary>The next request of this method and resource (e.g. "POST Invoice") is answered with this status and body.</summary>
        public void FailNext(string request, HttpStatusCode status, string body)
        {
            lock (_records) _failures[request] = new KeyValuePair<HttpStatusCode, string>(status, body);
        }

        /// <summary>A 400 answer in the gateway's form: Message holds the QuickbooksError as JSON.</summary>
        public static string QuickbooksErrorBody(QuickbooksErrorType type, string message)
        {
            var error = JsonConvert.SerializeObject(new QuickbooksError { ErrorType = type, Message = message });
            return new JObject(new JProperty("Message", error)).ToString();
        }

        private void Answer(HttpListenerContext context)
        {
            var status = HttpStatusCode.OK;
            string body;
            try
            {
                lock (_records) body = Route(context.Request, ref status);
            }
            catch (GatewayError e)
            {
                status = e.Status;
                body = e.Body;
            }
            catch (Exception e)
            {
                status = HttpStatusCode.InternalServerError;
                body = new JObject(new JProperty("Message", e.ToString())).ToString();
            }
            var bytes = Encoding.UTF8.GetBytes(body ?? "");
            context.Response.StatusCode = (int)status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private string Route(HttpListenerRequest request, ref HttpStatusCode status)
        {
            var path = request.Url.AbsolutePath;
            const string root = "/api/v1/Quickbooks/";
            if (!path.StartsWith(root)) throw new GatewayError(HttpStatusCode.NotFound, "");
            var segments = path.Substring(root.Length).Split('/').Select(Uri.UnescapeDataString).ToArray();
            var resource = segments[0];
            KeyValuePair<HttpStatusCode, string> failure;
            if (_failures.TryGetValue(request.HttpMethod + " " + resource, out failure))
            {
                _failures.Remove(request.HttpMethod + " " + resource);
                throw new GatewayError(failure.Key, failure.Value);
            }
            var id = segments.Length > 1 ? segments[1] : null;
            var query = request.QueryString;
            JObject body = null;
            if (request.HasEntityBody)
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = JObject.Parse(reader.ReadToEnd());

            if (resource == "Session")
            {
                if (request.HttpMethod == "POST") { var token = Guid.NewGuid().ToString("N"); _sessions.Add(token); return Json(new { SessionToken = token, QuickbooksConnected }); }
                if (request.HttpMethod == "DELETE") _sessions.Remove(id);
                return Json(new { QuickbooksConnected });
            }
            if (!_sessions.Contains(request.Headers["SessionToken"] ?? ""))
                throw new GatewayError(HttpStatusCode.Unauthorized, "");

            switch (request.HttpMethod + " " + resource)
            {
                case "GET Company":
                    return Json(new QbCompany { Id = "1", Name = CompanyName, Version = "1" });
                case "GET Entitlement":
                    OffOn term;
                    if (!Entitlements.TryGetValue(id, out term)) throw new GatewayError(HttpStatusCode.NotFound, "");
                    return Json(new Entitlement { Id = 1, Name = id, Term = term });
                case "GET Account":
                    if (id != null) return WithBalance(Get(resource, id)).ToString();
                    if (query["type"] != null)
                        return new JArray(Records(resource).Where(r => ((AccountType)(int)r.Value["AccountType"]).ToString() == query["type"]).Select(r => WithBalance(r))).ToString();
                    return WithBalance(Records(resource).FirstOrDefault(r => SameName(r.Name, query["name"]) && ((AccountType)(int)r.Value["AccountType"]).ToString() == query["accountType"])
                        ?? throw new GatewayError(HttpStatusCode.NotFound, "")).ToString();
                case "GET Customer":
                case "GET Vendor":
                case "GET Item":
                case "GET PaymentMethod":
                    return (Records(resource).FirstOrDefault(r => SameName(r.Name, query["name"])) ?? throw new GatewayError(HttpStatusCode.NotFound, "")).Value.ToString();
                case "POST Account":
                    return AddListElement(resource, (string)body["Name"], body, "ListId").ToString();
                case "POST Customer":
                case "POST Vendor":
                    var entity = (JObject)body[resource.ToLowerInvariant()];
                    return AddListElement(resource, (string)entity["FullName"], entity, null).ToString();
                case "POST Item":
                    return AddListElement(resource, (string)body["Code"], body, null).ToString();
                case "POST PaymentMethod":
                    return AddListElement(resource, (string)body["Name"], body, null).ToString();
                case "POST Invoice":
                    var invoice = body.ToObject<Invoice>(Serializer);
                    return Add(resource, invoice.Customer.FullName, FromObject(ToQbInvoice(invoice))).ToString();
                case "POST CreditMemo":
                case "POST Payment":
                    return Add(resource, (string)body["CustomerName"], body).ToString();
                case "POST Purchase":
                    var check = (JObject)body["check"];
                    check["AccountId"] = body["accountId"];
                    return Add(resource, (string)check["Payee"]?["EntityName"], check).ToString();
                case "POST BillPayment":
                    var debit = body["check"].ToObject<HomestayDebit>(Serializer);
                    var billPayment = FromObject(ToQbBillPaymentCheck(debit));
                    billPayment.AddFirst(new JProperty("$type", TypeName(typeof(QbBillPaymentCheck))));
                    billPayment["AccountId"] = body["accountId"];
                    return Add(resource, debit.Vendor.FullName, billPayment).ToString();
                case "POST Bill":
                    var bill = body["bill"].ToObject<Bill>(Serializer);
                    return Add(resource, bill.Vendor.FullName, FromObject(ToQbBill(bill))).ToString();
                case "POST JournalEntry":
                    return Add(resource, null, body).ToString();
                case "PUT Invoice":
                    var changed = FromObject(ToQbInvoice(body["invoice"].ToObject<Invoice>(Serializer)));
                    if (!(bool)body["modifyLineItems"]) changed.Remove("LineItems");
                    return Modify(resource, id, changed).ToString();
                case "PUT Payment":
                    return Modify(resource, id, (JObject)body["payment"]).ToString();
                case "PUT BillPayment":
                    var changedPayment = FromObject(ToQbBillPaymentCheck(body["debit"].ToObject<HomestayDebit>(Serializer)));
                    if (!(bool)body["modifyLineItems"]) changedPayment.Remove("AppliedToTxns");
                    return Modify(resource, id, changedPayment).ToString();
                case "PUT Bill":
                    return Modify(resource, id, FromObject(ToQbBill(body["bill"].ToObject<Bill>(Serializer)))).ToString();
                case "PUT CreditMemo":
                case "PUT Purchase":
                    return Modify(resource, id, body).ToString();
                case "GET JournalEntry":
                    var accountId = query["accountId"];
                    return (Records(resource).Where(r => JournalLines(r).Any(l => (string)l["AccountId"] == accountId))
                        .OrderBy(r => (DateTime)r.Value["TxnDate"]).LastOrDefault() ?? throw new GatewayError(HttpStatusCode.NotFound, "")).Value.ToString();
                case "GET Invoice":
                case "GET CreditMemo":
                case "GET Payment":
                case "GET Purchase":
                case "GET BillPayment":
                case "GET Bill":
                    if (id != null) return Get(resource, id).Value.ToString();
                    var name = query["customerName"] ?? query["vendorName"];
                    return new JArray(Records(resource).Where(r => SameName(r.Name, name)).Select(r => r.Value)).ToString();
                default:
                    if (request.HttpMethod == "DELETE" && id != null)
                    {
                        _records.Remove(Find(resource, id));
                        return "";
                    }
                    throw new GatewayError(HttpStatusCode.NotFound, "");
            }
        }

        private JObject AddListElement(string resource, string name, JObject value, string idName)
        {
            if (Records(resource).Any(r => SameName(r.Name, name) && (string)r.Value["ParentListId"] == (string)value["ParentListId"]))
                throw new GatewayError(HttpStatusCode.BadRequest, QuickbooksErrorBody(QuickbooksErrorType.DuplicateNameExists, $"The name supplied already exists: {name}"));
            if (idName != null) value[idName] = (_nextId++).ToString();
            _records.Add(new Record { Resource = resource, Id = idName == null ? null : (string)value[idName], Name = name, Value = value });
            return value;
        }

        private JObject Add(string resource, string name, JObject value)
        {
            value["TxnId"] = (_nextId++).ToString();
            value["EditSequence"] = "0";
            _records.Add(new Record { Resource = resource, Id = (string)value["TxnId"], Name = name, Value = value });
            return value;
        }

        /// <summary>
        /// Sets the fields given (a list replaces the stored list) after checking the edit sequence,
        /// when one is given, against the stored one.
        /// </summary>
        private JObject Modify(string resource, string id, JObject changes)
        {
            var record = Find(resource, id);
            var editSequence = (string)changes["EditSequence"];
            if (editSequence != null && editSequence != (string)record.Value["EditSequence"])
                throw new GatewayError(HttpStatusCode.BadRequest, QuickbooksErrorBody(QuickbooksErrorType.OtherValidationError, "Stale object error: the edit sequence is out of date."));
            foreach (var property in changes.Properties().Where(p => p.Value.Type != JTokenType.Null && p.Name != "TxnId" && p.Name != "EditSequence"))
                record.Value[property.Name] = property.Value;
            record.Value["EditSequence"] = ((int)record.Value["EditSequence"] + 1).ToString();
            return record.Value;
        }

        /// <summary>
        /// The account with its balance from the journal entries posted to it: credits less debits
        /// for liability, equity and income accounts, debits less credits for the others.
        /// </summary>
        private JObject WithBalance(Record account)
        {
            var type = ((AccountType)(int)account.Value["AccountType"]).ToString();
            var sign = type.Contains("Liability") || type.Contains("Equity") || type.Contains("Income") || type == "CreditCard" ? 1 : -1;
            // The balance here comes only from stored journal entries; QuickBooks Online's own
            // account balance also counts the invoices, payments, bills and other transactions
            // posted to the account.
            var lines = Records("JournalEntry").SelectMany(JournalLines).Where(l => (string)l["AccountId"] == account.Id);
            account.Value["Balance"] = lines.Sum(l => ((string)l["$type"]).Contains("Credit") ? sign * (decimal)l["Amount"] : -sign * (decimal)l["Amount"]);
            return account.Value;
        }

        /// <summary>An entry's lines, posted as an array or, by TypeNameHandling.Auto, as {"$type": ..., "$values": [...]}.</summary>
        private static JToken JournalLines(Record entry)
        {
            return (entry.Value["JournalLines"] as JObject)?["$values"] ?? entry.Value["JournalLines"];
        }

        private QbInvoice ToQbInvoice(Invoice invoice)
        {
            var lines = invoice.InvoiceDetails?.Select(d => new QbInvoiceLine { Amount = d.Amount, Item = d.Item?.Code, Qty = d.Quantity, TxnLineId = (d.TxnLineId ?? (_nextId++).ToString()), LineType = QbInvoiceLineType.Normal }).ToList();
            return new QbInvoice
            {
                Date = invoice.InvoiceDate, QbRefNumber = invoice.InvoiceNo.ToString(), Memo = invoice.Memo, EditSequence = invoice.EditSequence,
                LineItems = lines?.AsReadOnly(), TotalAmount = lines?.Sum(l => l.Amount)
            };
        }

        private static QbBillPaymentCheck ToQbBillPaymentCheck(HomestayDebit debit)
        {
            return new QbBillPaymentCheck
            {
                EditSequence = debit.EditSequence,
                AppliedToTxns = debit.HomestayDebitItems?.Select(i => new QbAppliedToTxn { TxnId = i.BillTxnId, Amount = i.Amount, TransactionType = TransactionType.Bill }).ToList(),
                Amount = debit.DebitItems?.Sum(i => i.Amount) ?? 0
            };
        }

        private QbBill ToQbBill(Bill bill)
        {
            return new QbBill
            {
                TxnDate = bill.TxnDate, DueDate = bill.DueDate, EditSequence = bill.EditSequence,
                ItemLines = bill.BillItems?.Select(i => (IQbBillLine)new QbItemLine { Item = i.Item?.Code, Amount = i.Amount, TaxAmount = i.TaxAmount, CustomerName = i.Student?.FullName, TxnLineId = i.TxnLineId ?? (_nextId++).ToString() }).ToList()
            };
        }

        private IEnumerable<Record> Records(string resource)
        {
            return _records.Where(r => r.Resource == resource);
        }

        private Record Get(string resource, string id)
        {
            return Records(resource).FirstOrDefault(r => r.Id == id) ?? throw new GatewayError(HttpStatusCode.NotFound, "");
        }

        private Record Find(string resource, string id)
        {
            return Records(resource).FirstOrDefault(r => r.Id == id)
                ?? throw new GatewayError(HttpStatusCode.BadRequest, QuickbooksErrorBody(QuickbooksErrorType.ObjectNotFound, $"Object Not Found: {resource} {id}"));
        }

        private static bool SameName(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static JObject FromObject(object value)
        {
            var result = JObject.FromObject(value, Serializer);
            foreach (var empty in result.Properties().Where(p => p.Value.Type == JTokenType.Null).ToList())
                empty.Remove();
            return result;
        }

        private static string Json(object value)
        {
            return JObject.FromObject(value, Serializer).ToString();
        }

        private static string TypeName(Type type)
        {
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }

        private sealed class Record
        {
            public string Resource;
            public string Id;
            public string Name;
            public JObject Value;
        }

        private sealed class GatewayError : Exception
        {
            public readonly HttpStatusCode Status;
            public readonly string Body;

            public GatewayError(HttpStatusCode status, string body)
            {
                Status = status;
                Body = body;
            }
        }
    }
}
