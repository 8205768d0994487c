/*
 * Calls MoodleStandardApi against a MoodleServer on a free local port. The server serves the
 * courses and groups in a JSON file written for each test and accepts the token "secret". Dispose
 * stops the server and removes the file.
 */
using System;
using System.IO;
using System.Linq;
using SelnoVel.Stars.Services;
using Stars.Stubs.Moodle;
using Stars.Tests;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    public class MoodleTests : IDisposable
    {
        private readonly string dataFile = Path.GetTempFileName();
        private readonly MoodleServer server;
        private readonly string link;

        public MoodleTests()
        {
            // Each course has its own group, so the group lookup below only passes if it filters
            // by course id.
            File.WriteAllText(dataFile, @"{ ""cohorts"": [], ""sections"": [],
                ""courses"": [ { ""id"": 2, ""fullname"": ""General English"" }, { ""id"": 3, ""fullname"": ""IELTS"" } ],
                ""groups"": [ { ""id"": 7, ""courseid"": 2, ""name"": ""GE-A"" }, { ""id"": 8, ""courseid"": 3, ""name"": ""IE-A"" } ] }");
            var port = Ports.Free();
            server = new MoodleServer(port, "secret", dataFile);
            link = "http://127.0.0.1:" + port;
        }

        [Fact]
        public void CoursesAndACoursesGroupsComeFromMoodle()
        {
            var course = MoodleStandardApi.GetAllCourses(link, "secret").Single(c => c.fullname == "IELTS");

            // The API gives ids back as strings, so course 3 compares as "3".
            Assert.Equal("3", course.id);
            Assert.Equal(new[] { "IE-A" }, MoodleStandardApi.GetCourseGroups(link, "secret", course.id).Select(g => g.name));
        }

        [Fact]
        public void AMoodleErrorAnswerIsThrown()
        {
            // A wrong token makes the server answer with an error, which the client is expected to
            // throw as MoodleApiException carrying that error code.
            var e = Assert.Throws<MoodleStandardApi.MoodleApiException>(() => MoodleStandardApi.GetAllCohorts(link, "wrong"));

            Assert.Equal("invalidtoken", e.ErrorCode);
        }

        public void Dispose()
        {
            server.Dispose();
            File.Delete(dataFile);
        }
    }
}
