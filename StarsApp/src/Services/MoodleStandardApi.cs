/*
 * Wraps four standard Moodle web service functions (cohorts, courses, a course's groups, a
 * course's contents) behind one private Call. Call posts the token, function name and JSON format
 * to server.php under apiLink, turns transport failures, non-200 answers and Moodle error objects
 * into exceptions, and otherwise converts the JSON array into a list of the requested type. The
 * small nested classes are those list element types.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace SelnoVel.Stars.Services
{
    /// <summary>
    /// Calls the standard Moodle web service functions through REST
    /// (apiLink + "/webservice/rest/server.php", JSON answers). A Moodle error answer (an object
    /// with "exception") is thrown as a MoodleApiException.
    /// </summary>
    public static class MoodleStandardApi
    {
        /// <summary>
        /// Property names are lowercase so that the JSON field names of the answer map onto them
        /// when ToObject converts it.
        /// </summary>
        public class Cohort
        {
            public string id { get; set; }
            public string name { get; set; }
        }

        public class Group
        {
            public string id { get; set; }
            public string idnumber { get; set; }
            public string name { get; set; }
            public string description { get; set; }
        }

        public class Section
        {
            public string name { get; set; }
            public string availability { get; set; }
        }

        /// <summary>
        /// ErrorCode holds Moodle's "errorcode" field and Message holds its "message" field.
        /// </summary>
        public class MoodleApiException : Exception
        {
            public MoodleApiException(string errorCode, string message) : base(message)
            {
                ErrorCode = errorCode;
            }

            public string ErrorCode { get; }
        }

        public static List<Cohort> GetAllCohorts(string apiLink, string token)
        {
            return Call<Cohort>(apiLink, token, "core_cohort_get_cohorts");
        }

        public static List<MoodleClasses> GetAllCourses(string apiLink, string token)
        {
            return Call<MoodleClasses>(apiLink, token, "core_course_get_courses");
        }

        public static List<Group> GetCourseGroups(string apiLink, string token, string courseId)
        {
            return Call<Group>(apiLink, token, "core_group_get_course_groups", "courseid", courseId);
        }

        public static List<Section> GetCourseSections(string apiLink, string token, string courseId)
        {
            return Call<Section>(apiLink, token, "core_course_get_contents", "courseid", courseId);
        }

        /// <summary>
        /// nameValues alternates names and values.
        /// </summary>
        private static List<T> Call<T>(string apiLink, string token, string function, params string[] nameValues)
        {
            var client = new RestClient(apiLink + "/webservice/rest");
            var request = new RestRequest("server.php", Method.POST);
            request.AddParameter("wstoken", token);
            request.AddParameter("wsfunction", function);
            request.AddParameter("moodlewsrestformat", "json");
            // Only complete pairs are sent; for example ["courseid", "5", "x"] adds courseid=5 and
            // drops the trailing "x".
            for (var i = 0; i + 1 < nameValues.Length; i += 2)
                request.AddParameter(nameValues[i], nameValues[i + 1]);

            IRestResponse response = client.Execute(request);
            // A failure to reach the server is rethrown as the exception RestSharp recorded.
            if (response.ErrorException != null)
                throw response.ErrorException;
            if (response.StatusCode != HttpStatusCode.OK)
                throw new WebException("Moodle answered " + (int)response.StatusCode + " " + response.StatusDescription);

            var answer = JToken.Parse(response.Content);
            // Moodle reports a failed call as a JSON object carrying "exception", while a
            // successful call here is expected to give an array.
            if (answer is JObject error && error["exception"] != null)
                throw new MoodleApiException((string)error["errorcode"], (string)error["message"]);
            return answer.ToObject<List<T>>();
        }
    }
}
