/*
 * Declares supporting types and static settings for the student details window. These are a trace
 * file path in the user's temp folder for email merges, a Moodle access token and API address read
 * from the global configuration, and a success-or-failure result for one email recipient. It also
 * declares plain property holders for a Moodle user record, a Moodle error body and a Moodle
 * created-user reply.
 */
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
using System;
using System.Data.Common;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.Data;
using static SelnoVel.Stars.DataSets.AgentDetail;
using static SelnoVel.Stars.DataSets.FamilyDetail;
using static SelnoVel.Stars.DataSets.StudentDetail;
using static SelnoVel.Stars.DataSets.SystemConfiguration;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Lanvavia;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Concurrent;
using Newtonsoft.Json.Linq;

namespace SelnoVel.Stars.Forms
{
    internal partial class StudentDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {
        /// <summary>
        /// Built once per process from the current temp folder.
        /// </summary>
        private static readonly string _emailMergeTraceFile = System.IO.Path.Combine(
            System.IO.Path.GetTempPath(),
            "Stars_EmailMerge_Trace.txt");
        /// <summary>
        /// Static initializers read the configuration once, when the type is first initialized, so
        /// later configuration changes do not reach these fields unless they are reassigned.
        /// </summary>
        private static string _token = Globals.Configuration.__MoodleAccessToken;
        private static string _apilink = Globals.Configuration.__MoodleAPILink;

        /// <summary>
        /// Can only be built through Ok or Fail because the setters are private. A success carries
        /// the address and an optional display name, while a failure carries only the message and
        /// leaves the other properties null.
        /// </summary>
        class RecipientResult
        {
            public bool Success { get; private set; }
            public string Email { get; private set; }
            public string DisplayName { get; private set; }
            public string ErrorMessage { get; private set; }

            public static RecipientResult Ok(string email, string displayName = null) =>
                new RecipientResult { Success = true, Email = email, DisplayName = displayName };
            public static RecipientResult Fail(string errorMessage) =>
                new RecipientResult { Success = false, ErrorMessage = errorMessage };
        }

    public class MoodleUser
            {
                public String username { get; set; }
                public String password { get; set; }
                public String firstname { get; set; }
                public String lastname { get; set; }
                public String email { get; set; }
                public String userRole { get; set; }
                public String coursefullname { get; set; }
                public String courseshortname { get; set; }
                public String categoryid { get; set; }

            }

            public class MoodleException
            {
                public String exception { get; set; }
                public String errorcode { get; set; }
                public String message { get; set; }
                public String debuginfo { get; set; }

            }
            public class MoodleCreateUserResponse
            {
                public String id { get; set; }
                public String username { get; set; }

                public String email { get; set; }

                public String fullname { get; set; }

                public String lastlogin { get; set; }

                /// <summary>
                /// Parses lastlogin on every read with the current culture, so null or unreadable
                /// text throws here.
                /// </summary>
                public DateTime lastloginDT { get => udt(lastlogin); }

                private static DateTime udt(string text) => DateTime.Parse(text);

                /// <summary>
                /// Rewrites lastlogin in place: text without a zone is taken as local time, shifted
                /// to UTC and reformatted without a zone, so each further call shifts it again.
                /// </summary>
                public void UTConvert()
                {
                    DateTime x = DateTime.Parse(lastlogin).ToUniversalTime();
                    lastlogin = x.ToString();
                }
            }



        }
    }
