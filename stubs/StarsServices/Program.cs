// Stands in for the vendor's sign-in, tenant and notification web service: an HttpListener on
// 127.0.0.1 serving the OAuth2 token endpoint (password grant) and the API the STARS client calls.
// Users, tenants and notifications live in a JSON file, which changes are written back to.
// Usage: StarsServices <port> [data.json]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace StarsServices
{
    public class Tenant
    {
        public string Id, Name, DatabaseServer, DatabaseName, DatabaseKey, StorageServer, StorageKey;
    }

    public class User
    {
        public string Email, Password, FirstName, LastName;
        public List<string> Tenants = new List<string>();
    }

    public class ServiceData
    {
        public string DefaultPassword;
        public List<Tenant> Tenants = new List<Tenant>();
        public List<User> Users = new List<User>();
        public List<JObject> Notifications = new List<JObject>();
        public List<JObject> DataExports = new List<JObject>();
    }

    /// <summary>One issued access token: whose it is and which tenant it works in.</summary>
    internal class Grant
    {
        public User User;
        public string TenantId;
        public DateTime Expires;
    }

    public class StarsServicesHost
    {
        private static readonly JsonSerializerSettings Json = new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver(), Formatting = Formatting.Indented };
        private readonly string _dataFile;
        private readonly ServiceData _data;
        private readonly Dictionary<string, Grant> _grants = new Dictionary<string, Grant>();
        private readonly HttpListener _listener = new HttpListener();

        public StarsServicesHost(string dataFile)
        {
            _dataFile = dataFile;
            _data = JsonConvert.DeserializeObject<ServiceData>(File.ReadAllText(dataFile), Json);
        }

        public static void Main(string[] args)
        {
            var host = new StarsServicesHost(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stars-services.json"));
            host.Start(int.Parse(args[0]));
            Console.WriteLine("StarsServices listening on http://127.0.0.1:" + args[0] + "/ (Enter stops)");
            Console.ReadLine();
            host.Stop();
        }

        public void Start(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await _listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    Handle(context);
                }
            });
        }

        public void Stop() => _listener.Close();

        private void Handle(HttpListenerContext context)
        {
            int status;
            object body;
            try
            {
                string text;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    text = reader.ReadToEnd();
                lock (_data)
                    (status, body) = Route(context.Request.HttpMethod, context.Request.Url.AbsolutePath.TrimEnd('/'), context.Request.Headers["Authorization"], text);
            }
            catch (Exception ex)
            {
                (status, body) = (500, new { error = ex.Message });
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body, Json));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private (int, object) Route(string method, string path, string authorization, string text)
        {
            if (method == "POST" && path == "/connect/token")
                return Token(HttpUtility.ParseQueryString(text));

            Grant grant = null;
            if (authorization != null && authorization.StartsWith("Bearer "))
                _grants.TryGetValue(authorization.Substring(7), out grant);
            // A missing, unknown or expired token gets 401 with the error only in the JSON body.
            // There is no WWW-Authenticate header, which the OAuth2 bearer-token standard asks a
            // resource server to send.
            if (grant == null || grant.Expires < DateTime.UtcNow)
                return (401, new { error = "invalid_token" });

            var request = text.Length > 0 ? JObject.Parse(text) : new JObject();
            var segments = path.Split('/');
            if (method == "GET" && path == "/api/tenants")
                return (200, AuthorizedTenants(grant.User).Select(t => new { t.Id, t.Name }));
            if (method == "POST" && segments.Length == 5 && segments[2] == "tenants" && segments[4] == "sessions")
            {
                var tenant = AuthorizedTenants(grant.User).FirstOrDefault(t => t.Id == Uri.UnescapeDataString(segments[3]));
                if (tenant == null)
                    return (403, new { error = "not_authorized_for_tenant" });
                grant.TenantId = tenant.Id;
                return (200, new { SessionToken = Guid.NewGuid(), tenant.DatabaseServer, tenant.DatabaseName, tenant.DatabaseKey, tenant.StorageServer, tenant.StorageKey });
            }
            if (method == "POST" && path == "/api/account/password")
            {
                if (grant.User.Password != (string)request["oldPassword"] || string.IsNullOrEmpty((string)request["newPassword"]))
                    return (400, new { error = "password_not_changed" });
                grant.User.Password = (string)request["newPassword"];
                return Saved(200, true);
            }
            if (method == "GET" && path == "/api/notifications")
                return (200, _data.Notifications);
            if (grant.TenantId == null)
                return (403, new { error = "no_tenant_session" });
            if (method == "POST" && path == "/api/users")
            {
                var email = (string)request["email"];
                if (string.IsNullOrWhiteSpace(email) || _data.Users.Any(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase)))
                    return (409, new { error = "user_exists" });
                _data.Users.Add(new User { Email = email, Password = _data.DefaultPassword, FirstName = (string)request["firstName"], LastName = (string)request["lastName"], Tenants = { grant.TenantId } });
                return Saved(201, true);
            }
            if (method == "POST" && path == "/api/users/password-reset")
            {
                var user = _data.Users.FirstOrDefault(u => string.Equals(u.Email, (string)request["userName"], StringComparison.OrdinalIgnoreCase) && u.Tenants.Contains(grant.TenantId));
                if (user == null)
                    return (404, new { error = "unknown_user" });
                user.Password = _data.DefaultPassword;
                return Saved(200, true);
            }
            if (method == "POST" && path == "/api/data-exports")
            {
                request["tenant"] = grant.TenantId;
                request["requestedBy"] = grant.User.Email;
                request["requested"] = DateTime.UtcNow;
                _data.DataExports.Add(request);
                return Saved(202, true);
            }
            return (404, new { error = "not_found" });
        }

        private (int, object) Token(System.Collections.Specialized.NameValueCollection form)
        {
            if (form["grant_type"] != "password")
                return (400, new { error = "unsupported_grant_type" });
            var user = _data.Users.FirstOrDefault(u => string.Equals(u.Email, form["username"], StringComparison.OrdinalIgnoreCase) && u.Password == form["password"]);
            var tenant = form["tenant"];
            if (user == null || (tenant != null && !user.Tenants.Contains(tenant)))
                return (400, new { error = "invalid_grant" });
            var token = Guid.NewGuid().ToString("N");
            const int lifetimeSeconds = 3600;
            _grants[token] = new Grant { User = user, TenantId = tenant, Expires = DateTime.UtcNow.AddSeconds(lifetimeSeconds) };
            return (200, new Dictionary<string, object> { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = lifetimeSeconds });
        }

        private IEnumerable<Tenant> AuthorizedTenants(User user) => _data.Tenants.Where(t => user.Tenants.Contains(t.Id));

        private (int, object) Saved(int status, object body)
        {
            File.WriteAllText(_dataFile, JsonConvert.SerializeObject(_data, Json));
            return (status, body);
        }
    }
}
