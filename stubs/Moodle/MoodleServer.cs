// Stands in for a Moodle site's REST web service: answers POST/GET
// /webservice/rest/server.php (moodlewsrestformat=json) on 127.0.0.1 for the functions the
// program's MoodleStandardApi calls, from a JSON data file holding "cohorts", "courses", "groups"
// and "sections" (groups and sections carry their "courseid"). Errors come back as Moodle gives
// them: an object with exception, errorcode and message.
using System;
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

            var body = Encoding.UTF8.GetBytes(Answer(parameters).ToString());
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
                    return data["courses"];
                case "core_group_get_course_groups":
                    return OfCourse("groups", parameters["courseid"]);
                case "core_course_get_contents":
                    return OfCourse("sections", parameters["courseid"]);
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
