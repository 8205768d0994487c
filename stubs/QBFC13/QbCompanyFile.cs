// Stands in for a QuickBooks Desktop company file: keeps in memory the lists and transactions added
// through QBFC requests and answers each request of a set in order, with QBFC's status codes
// (0 success, 1 nothing matched, 3100 name in use, 3120 object not found, 3200 edit sequence out of date).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace QBFC13Lib
{
    public sealed class QbCompanyFile
    {
        private static readonly Dictionary<string, QbCompanyFile> Files = new Dictionary<string, QbCompanyFile>(StringComparer.OrdinalIgnoreCase);
        private static readonly string[] Transactions = { "Invoice", "CreditMemo", "ReceivePayment", "Check", "Bill", "BillPaymentCheck", "JournalEntry" };

        /// <summary>Records by kind (Invoice, Customer, ItemService, ...), in the order added.</summary>
        private readonly List<KeyValuePair<string, QbObject>> _records = new List<KeyValuePair<string, QbObject>>();
        private readonly Dictionary<string, string> _macros = new Dictionary<string, string>();
        private readonly Queue<KeyValuePair<string, QbObject>> _failures = new Queue<KeyValuePair<string, QbObject>>();
        private int _nextId = 1;

        /// <summary>The company preference "amounts include tax".</summary>
        public bool IsUsingAmountsIncludeTax { get; set; } = true;

        public static QbCompanyFile Open(string fileName)
        {
            lock (Files)
            {
                QbCompanyFile file;
                if (!Files.TryGetValue(fileName ?? "", out file))
                    Files[fileName ?? ""] = file = new QbCompanyFile();
                return file;
            }
        }

        /// <summary>The records of one kind, as their returned interfaces (IInvoiceRet, IORItemRet, ...).</summary>
        public IList<T> List<T>(string kind)
        {
            lock (_records) return _records.Where(r => r.Key == kind).Select(r => (T)r.Value.GetTransparentProxy()).ToList();
        }

        /// <summary>The next request of this name (InvoiceAdd, CheckQuery, ...) fails with the given status.</summary>
        public void FailNext(string requestName, int statusCode, string statusMessage)
        {
            var response = QbObject.Of(QbObject.Create<IResponse>());
            response.Values["StatusCode"] = statusCode;
            response.Values["StatusMessage"] = statusMessage;
            lock (_records) _failures.Enqueue(new KeyValuePair<string, QbObject>(requestName, response));
        }

        internal IMsgSetResponse DoRequests(IMsgSetRequest requestSet)
        {
            var set = QbObject.Create<IMsgSetResponse>();
            var responses = QbObject.Of(set).Child("ResponseList").Items;
            lock (_records)
            {
                // Macros name the transactions added earlier in the same request set only.
                _macros.Clear();
                // Every request of the set is answered in turn, and the set's OnError attribute is
                // never read. QuickBooks, by contrast, stops answering after a failed request when
                // the set asks it to stop on error. Nothing answered earlier in the set is rolled
                // back here either.
                foreach (var request in QbObject.Of(requestSet).Child("RequestList").Items.Select(QbObject.Of))
                    responses.Add(Answer(request).GetTransparentProxy());
            }
            return set;
        }

        private QbObject Answer(QbObject request)
        {
            foreach (var holder in request.Descendants().Where(d => d.Macro != null))
            {
                string id;
                if (_macros.TryGetValue(holder.Macro, out id)) { holder.Value = id; holder.HasValue = true; }
            }
            var name = request.Interface.Name.Substring(1);
            if (_failures.Count > 0 && _failures.Peek().Key == name)
                return _failures.Dequeue().Value;
            var response = QbObject.Of(QbObject.Create<IResponse>());
            try
            {
                object detail;
                if (name == "TxnDel") detail = Delete(request);
                else if (name == "PreferencesQuery") detail = Preferences();
                else if (name.EndsWith("Query")) detail = Query(name.Substring(0, name.Length - 5), request);
                else if (name.EndsWith("Add")) detail = Add(name.Substring(0, name.Length - 3), request);
                else if (name.EndsWith("Mod")) detail = Modify(name.Substring(0, name.Length - 3), request);
                else throw new QbStatus(3250, "This feature is not enabled or not available in this version of QuickBooks.");
                response.Values["StatusCode"] = 0;
                response.Values["StatusMessage"] = "Status OK";
                response.Values["Detail"] = detail;
            }
            catch (QbStatus status)
            {
                response.Values["StatusCode"] = status.Code;
                response.Values["StatusMessage"] = status.Message;
            }
            return response;
        }

        private object Add(string kind, QbObject request)
        {
            bool isTxn = Transactions.Contains(kind);
            var name = (string)request.GetValue("Name");
            var parentId = (string)request.Child("ParentRef").GetValue("ListID");
            var parent = (string)request.Child("ParentRef").GetValue("FullName")
                ?? _records.Where(r => parentId != null && (string)r.Value.GetValue("ListID") == parentId).Select(r => (string)r.Value.GetValue("FullName")).FirstOrDefault();
            var fullName = parent == null ? name : parent + ":" + name;
            // Names are checked only against records of the same kind. QuickBooks keeps customer,
            // vendor, employee and other names unique across all four of those lists.
            if (!isTxn && name != null && _records.Any(r => r.Key == kind && string.Equals((string)r.Value.GetValue("FullName"), fullName, StringComparison.OrdinalIgnoreCase)))
                throw new QbStatus(3100, $"The name \"{fullName}\" of the list element is already in use.");
            var record = QbObject.Of(QbObject.Create(RecordType(kind)));
            Copy(request, record);
            if (record.Interface == typeof(IORItemRet))
                record.Values["ortype"] = Enum.Parse(typeof(ENORItemRet), "orir" + kind + "Ret");
            var id = (_nextId++).ToString("X") + "-1";
            if (isTxn)
            {
                record.SetValue("TxnID", id);
                SetTotal(record);
            }
            else
            {
                record.SetValue("ListID", id);
                record.SetValue("FullName", fullName);
            }
            record.SetValue("EditSequence", _nextId.ToString());
            ResolveReferences(record);
            var macro = (string)request.GetValue("defMacro");
            if (macro != null) _macros[macro] = id;
            _records.Add(new KeyValuePair<string, QbObject>(kind, record));
            return record.GetTransparentProxy();
        }

        private object Modify(string kind, QbObject request)
        {
            // Records are matched on TxnID and never on ListID, whereas QuickBooks picks the list
            // element that a list Mod changes by its ListID.
            var record = Find(kind, (string)request.GetValue("TxnID"));
            if ((string)record.GetValue("EditSequence") != (string)request.GetValue("EditSequence"))
                throw new QbStatus(3200, "The provided edit sequence is out-of-date.");
            foreach (var total in new[] { "TotalAmount", "Amount" }.Where(t => !request.Values.ContainsKey(t)))
                record.Values.Remove(total);
            Copy(request, record);
            SetTotal(record);
            ResolveReferences(record);
            record.SetValue("EditSequence", (_nextId++).ToString());
            return record.GetTransparentProxy();
        }

        private object Delete(QbObject request)
        {
            var kind = request.GetValue("TxnDelType").ToString().Substring(3);
            var record = Find(kind, (string)request.GetValue("TxnID"));
            _records.RemoveAll(r => r.Value == record);
            var deleted = QbObject.Of(QbObject.Create<ITxnDelRet>());
            deleted.SetValue("TxnDelType", request.GetValue("TxnDelType"));
            deleted.SetValue("TxnID", record.GetValue("TxnID"));
            deleted.SetValue("RefNumber", record.GetValue("RefNumber"));
            return deleted.GetTransparentProxy();
        }

        private object Preferences()
        {
            var preferences = QbObject.Create<IPreferencesRet>();
            // Only this one preference is filled in, while QuickBooks answers a preferences query
            // with the company's other preferences as well.
            preferences.SalesTaxPreferences.IsUsingAmountsIncludeTax.SetValue(IsUsingAmountsIncludeTax);
            return preferences;
        }

        private object Query(string kind, QbObject query)
        {
            // Only TxnIDList, FullNameList, ListIDList, AccountTypeList and FromTxnDate narrow the
            // result in this stub. Other query filters, such as MaxReturned or ToTxnDate, are
            // ignored here, though QuickBooks applies them.
            var filters = query.Descendants().SelectMany(d => d.Values.Where(v => QbObject.Of(v.Value) != null && QbObject.Of(v.Value).Items.Count > 0)
                .Select(v => new { v.Key, Items = QbObject.Of(v.Value).Items.Select(i => i.ToString()).ToList() })).ToList();
            var from = query.Descendants().Select(d => d.GetValue("FromTxnDate")).OfType<DateTime>().ToList();
            var found = _records.Where(r => kind == "Transaction" ? Transactions.Contains(r.Key) : kind == "Item" ? r.Key.StartsWith("Item") : r.Key == kind)
                .Where(r => filters.All(f => Matches(r.Value, f.Key, f.Items)) && from.All(d => ((DateTime)r.Value.GetValue("TxnDate")).Date >= d.Date))
                .ToList();
            if (found.Count == 0)
                throw new QbStatus(1, "A query request did not find a matching object in QuickBooks");
            if (kind == "Account")
                foreach (var account in found)
                    account.Value.SetValue("Balance", Balance(account.Value));
            var list = QbObject.Of(QbObject.Create(typeof(IQBBase).Assembly.GetType("QBFC13Lib.I" + (kind == "Item" ? "ORItem" : kind) + "RetList") ?? typeof(IQBBase)));
            foreach (var record in found)
                list.Items.Add(kind == "Transaction" ? AsTransaction(record.Key, record.Value) : record.Value.GetTransparentProxy());
            return list.GetTransparentProxy();
        }

        private static bool Matches(QbObject record, string filter, List<string> values)
        {
            switch (filter)
            {
                case "TxnIDList":
                    return values.Contains((string)record.GetValue("TxnID"));
                case "FullNameList":
                    return new[] { "FullName", "Name" }.Select(record.GetValue)
                        .Concat(new[] { "CustomerRef", "VendorRef", "PayeeEntityRef", "SalesRepEntityRef" }.Where(record.Values.ContainsKey).Select(r => record.Child(r).GetValue("FullName")))
                        .Any(n => n != null && values.Contains((string)n, StringComparer.OrdinalIgnoreCase));
                case "ListIDList":
                    return record.Descendants().Any(d => d.Interface == typeof(IQBBaseRef) && values.Contains((string)d.GetValue("ListID")));
                case "AccountTypeList":
                    return values.Contains(record.GetValue("AccountType")?.ToString());
                default:
                    return true;
            }
        }

        /// <summary>
        /// The account's balance from the journal entries posted to it: credits less debits for
        /// liability, equity and income accounts, debits less credits for the others.
        /// </summary>
        private double Balance(QbObject account)
        {
            // Only journal entry lines count toward the balance here, whereas QuickBooks also
            // counts what invoices, payments, checks and bills post to the account.
            var listId = (string)account.GetValue("ListID");
            var lines = _records.Where(r => r.Key == "JournalEntry").SelectMany(r => r.Value.Child("ORJournalLineList").Items.Select(QbObject.Of))
                .SelectMany(l => l.Values.Where(v => v.Key != "ortype").Select(v => new { Credit = v.Key == "JournalCreditLine", Line = QbObject.Of(v.Value) }))
                .Where(l => (string)l.Line.Child("AccountRef").GetValue("ListID") == listId);
            var type = account.GetValue("AccountType")?.ToString() ?? "";
            var sign = Regex.IsMatch(type, "Liability|Equity|Income|CreditCard") ? 1 : -1;
            return lines.Sum(l => (l.Credit ? sign : -sign) * ((double?)l.Line.GetValue("Amount") ?? 0));
        }

        private object AsTransaction(string kind, QbObject record)
        {
            var txn = QbObject.Of(QbObject.Create<ITransactionRet>());
            txn.SetValue("TxnType", Enum.Parse(typeof(ENTxnType), "tt" + kind));
            foreach (var field in new[] { "TxnID", "TxnDate", "RefNumber", "Memo" })
                if (record.GetValue(field) != null) txn.SetValue(field, record.GetValue(field));
            txn.SetValue("Amount", record.GetValue("TotalAmount") ?? record.GetValue("Amount") ?? 0.0);
            return txn.GetTransparentProxy();
        }

        private QbObject Find(string kind, string txnId)
        {
            var record = _records.Where(r => r.Key == kind && (string)r.Value.GetValue("TxnID") == txnId).Select(r => r.Value).FirstOrDefault();
            if (record == null)
                throw new QbStatus(3120, $"Object \"{txnId}\" specified in the request cannot be found.");
            return record;
        }

        private static Type RecordType(string kind)
        {
            return typeof(IQBBase).Assembly.GetType("QBFC13Lib.I" + kind + "Ret") ?? (kind.StartsWith("Item") ? typeof(IORItemRet) : typeof(IQBBase));
        }

        /// <summary>
        /// Copies what a request set (an Add or Mod) onto the record it makes or changes: XAdd and XMod
        /// names become XRet, the applied amount becomes Amount, OR choices set ortype, and a list
        /// replaces the record's list. New lines get a TxnLineID.
        /// </summary>
        private void Copy(QbObject source, QbObject target)
        {
            foreach (var pair in source.Values.ToList())
            {
                var child = QbObject.Of(pair.Value);
                if (pair.Key == "ORApplyPayment" && child != null) { Copy(child, target); continue; }
                var key = pair.Key == "PaymentAmount" ? "Amount" : Regex.Replace(pair.Key, "(Add|Mod)(List)?$", "Ret$2");
                if (child == null) { target.Values[key] = pair.Value; continue; }
                var property = target.Interface.GetProperty(key);
                var type = property != null && property.PropertyType.IsInterface ? property.PropertyType : child.Interface;
                var copy = QbObject.Of(QbObject.Create(type));
                copy.Value = child.Value;
                copy.HasValue = child.HasValue;
                var elementType = type.GetMethod("GetAt") != null ? type.GetMethod("GetAt").ReturnType : null;
                foreach (var item in child.Items)
                {
                    var element = QbObject.Of(item);
                    if (element == null) { copy.Items.Add(item); continue; }
                    var copied = QbObject.Of(QbObject.Create(elementType ?? element.Interface));
                    Copy(element, copied);
                    foreach (var line in copied.Descendants().Where(d => d.Interface.GetProperty("Amount") != null && d.GetValue("Amount") == null))
                    {
                        // A line given by rate has the amount rate × quantity, the quantity 1 when not given.
                        var rate = line.Descendants().Select(d => d.GetValue("Rate")).OfType<double>().FirstOrDefault();
                        if (rate != 0) line.SetValue("Amount", rate * ((double?)line.GetValue("Quantity") ?? 1));
                    }
                    copy.Items.Add(copied.GetTransparentProxy());
                }
                if (child.Items.Count == 0) Copy(child, copy);
                target.Values[key] = copy.GetTransparentProxy();
                var ortype = target.Interface.GetProperty("ortype");
                if (ortype != null && Enum.GetNames(ortype.PropertyType).Any(n => n.EndsWith(key)))
                    target.Values["ortype"] = Enum.Parse(ortype.PropertyType, Enum.GetNames(ortype.PropertyType).First(n => n.EndsWith(key)));
                if (copy.Interface.GetProperty("TxnLineID") != null && !(copy.GetValue("TxnLineID") is string lineId && lineId != "-1"))
                    copy.SetValue("TxnLineID", (_nextId++).ToString("X") + "-L");
            }
        }

        /// <summary>
        /// A reference given by ListID gets the list element's FullName, and the other way round;
        /// a transaction applied to or linked by TxnID gets its type and number.
        /// </summary>
        private void ResolveReferences(QbObject record)
        {
            foreach (var applied in record.Descendants().Skip(1).Where(d => d.Interface.GetProperty("TxnType") != null && d.GetValue("TxnID") != null))
            {
                var txn = _records.FirstOrDefault(r => Transactions.Contains(r.Key) && (string)r.Value.GetValue("TxnID") == (string)applied.GetValue("TxnID"));
                if (txn.Value == null) continue;
                applied.SetValue("TxnType", Enum.Parse(typeof(ENTxnType), "tt" + txn.Key));
                applied.SetValue("RefNumber", txn.Value.GetValue("RefNumber"));
            }
            foreach (var reference in record.Descendants().Where(d => d.Interface == typeof(IQBBaseRef)))
            {
                var listId = (string)reference.GetValue("ListID");
                var fullName = (string)reference.GetValue("FullName");
                var element = _records.Select(r => r.Value).FirstOrDefault(r => r.GetValue("ListID") != null
                    && (listId != null ? (string)r.GetValue("ListID") == listId : string.Equals((string)r.GetValue("FullName"), fullName, StringComparison.OrdinalIgnoreCase)));
                if (element == null) continue;
                reference.SetValue("ListID", element.GetValue("ListID"));
                reference.SetValue("FullName", element.GetValue("FullName"));
            }
        }

        /// <summary>
        /// A transaction's Amount or TotalAmount, when not given, is the sum of its lines (of a journal entry's debit
        /// lines). A record whose interface has neither (an invoice, a bill) keeps it as TotalAmount for the transaction query.
        /// </summary>
        private static void SetTotal(QbObject record)
        {
            var field = record.Interface.GetProperty("TotalAmount") != null ? "TotalAmount" : record.Interface.GetProperty("Amount") != null ? "Amount" : "TotalAmount";
            if (record.Values.ContainsKey(field) && record.Child(field).HasValue) return;
            var lines = record.Values.Where(v => v.Key.EndsWith("List")).Select(v => QbObject.Of(v.Value)).Where(l => l != null)
                .SelectMany(l => l.Descendants().Skip(1)).Where(d => d.Interface != typeof(IJournalCreditLine)).Select(d => d.GetValue("Amount")).OfType<double>();
            record.SetValue(field, lines.Sum());
        }

        private sealed class QbStatus : Exception
        {
            public readonly int Code;

            public QbStatus(int code, string message) : base(message)
            {
                Code = code;
            }
        }
    }
}
