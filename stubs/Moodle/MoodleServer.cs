// Stands in for a Moodle site's REST web service: answers POST/GET
// /webservice/rest/server.php (moodlewsrestformat=json) on 127.0.0.1 for the functions the
// program calls, from a JSON data file holding "cohorts", "courses", "groups" and "sections"
// (groups and sections carry their "courseid"), and "users". Written users, cohorts, groups and
// courses, and the "enrolments", "cohortmembers" and "groupmembers" links, are kept in memory
// (the file is not written). Errors come back as Moodle gives them: an object with exception,
// errorcode and message.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Stars.Stubs.Moodle
{
    public sealed class MoodleServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string token;
        private readonly JObject data;

        public MoodleServer(int port, string token, string dataFile)
        {
            this.token = token;
            data = JObject.Parse(File.ReadAllText(dataFile));
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: MoodleStandIn.exe PORT TOKEN DATA.json");
                return;
            }
            using (new MoodleServer(int.Parse(args[0]), args[1], args[2]))
            {
                Console.WriteLine($"Moodle stand-in on http://127.0.0.1:{args[0]}/ (Enter stops it)");
                Console.ReadLine();
            }
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception) when (!listener.IsListening)
            {
                return;
            }

            var response = context.Response;
            if (context.Request.Url.AbsolutePath != "/webservice/rest/server.php")
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            var parameters = new NameValueCollection(context.Request.QueryString);
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                parameters.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));

            byte[] body;
            lock (data)
                body = Encoding.UTF8.GetBytes(Answer(parameters).ToString(Newtonsoft.Json.Formatting.None));
            response.ContentType = "application/json";
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        private JToken Answer(NameValueCollection parameters)
        {
            if (parameters["wstoken"] != token)
                return Error("moodle_exception", "invalidtoken", "Invalid token - token not found");

            switch (parameters["wsfunction"])
            {
                case "core_cohort_get_cohorts":
                    return data["cohorts"];
                case "core_course_get_courses":
                    // All courses come back whatever is sent. Moodle's core_course_get_courses can
                    // narrow them with options[ids].
                    return data["courses"];
                case "core_group_get_course_groups":
                    return OfCourse("groups", parameters["courseid"]);
                case "core_course_get_contents":
                    return OfCourse("sections", parameters["courseid"]);
                case "core_user_create_users":
                    var taken = Items(parameters, "users").Select(u => (string)u["username"]).FirstOrDefault(n => List("users").Any(u => (string)u["username"] == n));
                    if (taken != null)
                        return Error("invalid_parameter_exception", "invalidparameter", $"Invalid parameter value detected (Username already exists: {taken})");
                    // Only each new id comes back here. Moodle answers core_user_create_users with
                    // the id and the username of each new user.
                    return Created("users", Items(parameters, "users"));
                case "core_user_get_users_by_field":
                    var values = Items(parameters, "values").Select(v => (string)v).ToList();
                    // Only the ids of matching users come back. Moodle's
                    // core_user_get_users_by_field returns full user records, with username,
                    // email, names and more.
                    return Ids(List("users").Where(u => values.Contains((string)u[parameters["field"]], StringComparer.OrdinalIgnoreCase)));
                case "core_user_update_users":
                    foreach (JObject user in Items(parameters, "users"))
                        ((JObject)List("users").FirstOrDefault(u => (string)u["id"] == (string)user["id"]))?.Merge(new JObject(user.Properties().Where(p => p.Name != "id")));
                    return JValue.CreateNull();
                case "core_user_delete_users":
                    foreach (var list in new[] { "users", "enrolments", "cohortmembers", "groupmembers" })
                        Remove(list, list == "users" ? "id" : "userid", Items(parameters, "userids"));
                    return JValue.CreateNull();
                case "core_cohort_create_cohorts":
                    // Each new cohort comes back as its id alone. Moodle returns the created
                    // cohorts with their fields.
                    return Created("cohorts", Items(parameters, "cohorts"));
                case "core_cohort_delete_cohorts":
                    Remove("cohorts", "id", Items(parameters, "cohortids"));
                    Remove("cohortmembers", "cohortid", Items(parameters, "cohortids"));
                    return JValue.CreateNull();
                case "core_cohort_add_cohort_members":
                    return Link("cohortmembers", "cohortid", Items(parameters, "members")
                        .Select(m => new JObject { ["cohortid"] = m["cohorttype"]["value"], ["userid"] = m["usertype"]["value"] }), true);
                case "core_cohort_delete_cohort_members":
                    return Link("cohortmembers", "cohortid", Items(parameters, "members"), false);
                case "core_group_create_groups":
                    return Created("groups", Items(parameters, "groups"));
                case "core_group_add_group_members":
                    return Link("groupmembers", "groupid", Items(parameters, "members"), true);
                case "core_course_create_courses":
                    // Moodle returns id and shortname for each new course; here it is id alone.
                    return Created("courses", Items(parameters, "courses"));
                case "core_enrol_get_users_courses":
                    // Only id and fullname are given. Moodle returns more fields for each course,
                    // such as shortname.
                    return new JArray(List("courses").Where(c => List("enrolments").Any(e => (string)e["userid"] == parameters["userid"] && (string)e["courseid"] == (string)c["id"]))
                        .Select(c => new JObject { ["id"] = c["id"], ["fullname"] = c["fullname"] }));
                case "enrol_manual_enrol_users":
                    return Link("enrolments", "courseid", Items(parameters, "enrolments"), true);
                case "enrol_manual_unenrol_users":
                    return Link("enrolments", "courseid", Items(parameters, "enrolments"), false);
                default:
                    return MissingRecord("external_functions");
            }
        }

        private JToken OfCourse(string list, string courseId)
        {
            if (!data["courses"].Any(c => (string)c["id"] == courseId))
                return MissingRecord("course");
            return new JArray(data[list].Where(item => (string)item["courseid"] == courseId));
        }

        private JArray List(string name) => (JArray)(data[name] ?? (data[name] = new JArray()));

        // A form array as Moodle reads it: users[0][email]=a&users[0][cohorttype][value]=b gives
        // [{"email":"a","cohorttype":{"value":"b"}}], values[0]=a gives ["a"]; a repeated name keeps its last value.
        private static JArray Items(NameValueCollection parameters, string name)
        {
            var items = new JObject();
            foreach (var key in parameters.AllKeys.Where(k => k != null && k.StartsWith(name + "[")))
            {
                var path = key.Substring(name.Length + 1).TrimEnd(']').Split(new[] { "][" }, StringSplitOptions.None);
                JToken value = parameters.GetValues(key).Last();
                for (var i = path.Length - 1; i > 0; i--)
                    value = new JObject { [path[i]] = value };
                items.Merge(new JObject { [path[0]] = value });
            }
            return new JArray(items.Properties().OrderBy(p => int.Parse(p.Name)).Select(p => p.Value));
        }

        private JArray Created(string list, JArray items)
        {
            foreach (var item in items)
            {
                item["id"] = (List(list).Max(i => (long?)i["id"]) ?? 0) + 1;
                List(list).Add(item);
            }
            return Ids(items);
        }

        private static JArray Ids(IEnumerable<JToken> items) => new JArray(items.Select(i => new JObject { ["id"] = i["id"] }));

        private void Remove(string list, string field, JArray ids)
        {
            foreach (var item in List(list).Where(i => ids.Any(id => (string)id == (string)i[field])).ToList())
                item.Remove();
        }

        // Adds or removes links such as a cohort member {"cohortid":..,"userid":..}; a link replaces one with the same user and key.
        private JToken Link(string list, string key, IEnumerable<JToken> links, bool add)
        {
            foreach (var link in links)
            {
                foreach (var old in List(list).Where(l => (string)l["userid"] == (string)link["userid"] && (string)l[key] == (string)link[key]).ToList())
                    old.Remove();
                if (add)
                    List(list).Add(link);
            }
            return JValue.CreateNull();
        }

        private static JObject MissingRecord(string table) =>
            Error("dml_missing_record_exception", "invalidrecord", $"Can't find data record in database table {table}.");

        private static JObject Error(string exception, string errorCode, string message) =>
            new JObject { ["exception"] = exception, ["errorcode"] = errorCode, ["message"] = message };

        public void Dispose()
        {
            listener.Close();
        }
    }
}
