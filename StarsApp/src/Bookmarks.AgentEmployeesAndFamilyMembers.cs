using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using SelnoVel.Stars.Azure;
using System.Data.SqlClient;
using SelnoVel.Stars.DataSets;
using Microsoft.Win32;
using System.Data.Sql;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Dictionary of Word mail merge bookmark names and their values.
    /// </summary>
    /// <remarks>
    /// Adds campus fields (E_CAMPUS_NAME, CAMPUS_NAME, E_CAMPUS_CODE, CAMPUS_CODE),
    /// agent employee fields and family member fields.
    /// <para>
    /// <strong>Family Member Bookmark Naming:</strong>
    /// <code>
    /// FM1_NAME, FM1_POSITION, FM1_EMAIL, FM1_PHONE, FM1_COMMENT
    /// FM2_NAME, FM2_POSITION, FM2_EMAIL, FM2_PHONE, FM2_COMMENT
    /// ... up to FM10
    /// </code>
    /// </para>
    /// </remarks>
    partial class Bookmarks : Dictionary<string, object>
    {
        /// <summary>
        /// Looks up the campus through the enrolment's course, faculty and location. If no row
        /// matches, or both columns are NULL, no campus bookmarks are added at all.
        /// </summary>
        private void AddCampusFields(int enrolNo)
        {
            string sql = @"
                SELECT
                    L.LOCATION_DESC AS CAMPUS_NAME,
                    L.LOCATION_CODE AS CAMPUS_CODE
                FROM dbo.ENROL E
                INNER JOIN dbo.COURSE C ON E.COURSE_NO = C.COURSE_NO
                INNER JOIN dbo.FACULTY F ON C.FACULTY_NO = F.FACULTY_NO
                INNER JOIN dbo.LOCATION L ON F.LOCATION_NO = L.LOCATION_NO
                WHERE E.ENROL_NO = @EnrolNo";

            using (var starsDB = new StarsDB(true))
            using (var cmd = starsDB.NewCommand(sql))
            {
                cmd.Parameters.AddWithValue("@EnrolNo", enrolNo);
                using (var reader = cmd.ExecuteReader())
                {
                    // Only the first row is read. Add throws if a key is already present, so a
                    // second call on the same instance fails here.
                    if (reader.Read())
                    {
                        // Add both prefixed and unprefixed versions
                        if (!reader.IsDBNull(0))
                        {
                            var campusName = reader.GetString(0);
                            // The E_ and unprefixed keys always carry the same value, so templates
                            // written with either name merge identically.
                            Add("E_CAMPUS_NAME", campusName);
                            Add("CAMPUS_NAME", campusName);
                        }
                        if (!reader.IsDBNull(1))
                        {
                            var campusCode = reader.GetString(1);
                            Add("E_CAMPUS_CODE", campusCode);
                            Add("CAMPUS_CODE", campusCode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds agent employee (contact person) bookmarks to the merge document.
        /// </summary>
        /// <param name="agentEmployee">The agent employee details</param>
        /// <returns>This Bookmarks instance for fluent chaining</returns>
        public Bookmarks AddAgentEmployeeBookmarks(AgentEmployeeDetails agentEmployee)
        {
            // A null employee leaves the dictionary unchanged, so the AGENT_EMP_ keys are then
            // absent rather than empty.
            if (agentEmployee == null)
                return this;

            // Add throws on a duplicate key. The catch below then swallows it, leaving the keys
            // added so far in place and dropping the rest.
            try
            {
                // Add bookmarks with both AGENT_EMP_ prefixes and numbered _{n} suffixes for compatibility
                Add("AGENT_EMP_NAME", agentEmployee.Name ?? "");
                Add("AGENT_EMP_EMAIL", agentEmployee.Email ?? "");
                Add("AGENT_EMP_PHONE", agentEmployee.Phone ?? "");
                Add("AGENT_EMP_MOBILE", agentEmployee.Mobile ?? "");
                Add("AGENT_EMP_POSITION", agentEmployee.Position ?? "");

                // Also add numbered versions (_1 to _4) holding the same employee for templates using that naming
                for (int i = 1; i <= 4; i++)
                {
                    Add($"AGENT_EMP_NAME_{i}", agentEmployee.Name ?? "");
                    Add($"AGENT_EMP_EMAIL_{i}", agentEmployee.Email ?? "");
                    Add($"AGENT_EMP_PHONE_{i}", agentEmployee.Phone ?? "");
                    Add($"AGENT_EMP_MOBILE_{i}", agentEmployee.Mobile ?? "");
                    Add($"AGENT_EMP_POSITION_{i}", agentEmployee.Position ?? "");
                }

                // Also add agency fields if not already present
                if (!ContainsKey("O_AGENCY_NAME") && !string.IsNullOrEmpty(agentEmployee.AgencyName))
                    Add("O_AGENCY_NAME", agentEmployee.AgencyName);

                if (!ContainsKey("O_AGENCY_EMAIL") && !string.IsNullOrEmpty(agentEmployee.AgencyEmail))
                    Add("O_AGENCY_EMAIL", agentEmployee.AgencyEmail);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Error adding agent employee bookmarks: {ex.Message}");
            }

            return this;
        }

        /// <summary>
        /// Adds agent employee bookmarks for a specific enrolment.
        /// </summary>
        /// <param name="enrolNo">The enrolment number</param>
        /// <returns>This Bookmarks instance for fluent chaining</returns>
        public Bookmarks AddAgentEmployeeBookmarksByEnrolment(int enrolNo)
        {
            try
            {
                // Any lookup failure is written to debug output only, and the caller still gets
                // this instance back.
                var agentEmployee = MergeDataHelper.GetAgentEmployeeByEnrolment(enrolNo);
                if (agentEmployee != null)
                {
                    AddAgentEmployeeBookmarks(agentEmployee);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Error adding agent employee bookmarks for enrolment {enrolNo}: {ex.Message}");
            }

            return this;
        }

        /// <summary>
        /// Adds family member bookmarks for the 10 bookmark slots.
        /// </summary>
        /// <param name="familyMembers">List of family members</param>
        /// <returns>This Bookmarks instance for fluent chaining</returns>
        /// <remarks>
        /// Each family member fills 5 fields: Name, Position, Email, Phone, Comment.
        /// Only the first 10 family members are used; unused slots are filled with empty strings.
        /// </remarks>
        public Bookmarks AddFamilyMemberBookmarks(List<FamilyMemberDetails> familyMembers)
        {
            // An empty or null list adds nothing, so the FM slots stay absent rather than being
            // blanked.
            if (familyMembers == null || familyMembers.Count == 0)
                return this;

            try
            {
                // Add family member fields for each slot (1-10 only)
                for (int i = 0; i < Math.Min(familyMembers.Count, 10); i++)
                {
                    var member = familyMembers[i];
                    var prefix = $"FM{i + 1}_";

                    Add(prefix + "NAME", member.Name ?? "");
                    Add(prefix + "POSITION", member.Position ?? "");
                    Add(prefix + "EMAIL", member.Email ?? "");
                    Add(prefix + "PHONE", member.Phone ?? "");
                    Add(prefix + "COMMENT", member.Comment ?? "");
                }

                // Clear unused slots 1-10 with empty strings
                for (int i = familyMembers.Count; i < 10; i++)
                {
                    var prefix = $"FM{i + 1}_";
                    // ContainsKey keeps values added earlier for the same slot, so blanking never
                    // overwrites them.
                    if (!ContainsKey(prefix + "NAME")) Add(prefix + "NAME", "");
                    if (!ContainsKey(prefix + "POSITION")) Add(prefix + "POSITION", "");
                    if (!ContainsKey(prefix + "EMAIL")) Add(prefix + "EMAIL", "");
                    if (!ContainsKey(prefix + "PHONE")) Add(prefix + "PHONE", "");
                    if (!ContainsKey(prefix + "COMMENT")) Add(prefix + "COMMENT", "");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Error adding family member bookmarks: {ex.Message}");
            }

            return this;
        }

        /// <summary>
        /// Adds family member bookmarks from placement number.
        /// </summary>
        /// <param name="placementNo">The placement number</param>
        /// <returns>This Bookmarks instance for fluent chaining</returns>
        public Bookmarks AddFamilyMemberBookmarksByPlacement(int placementNo)
        {
            try
            {
                // An empty result adds no FM keys at all. The blanking of unused slots happens
                // only when at least one member exists.
                var familyMembers = MergeDataHelper.GetFamilyMembersByPlacement(placementNo);
                if (familyMembers != null && familyMembers.Count > 0)
                {
                    AddFamilyMemberBookmarks(familyMembers);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Error adding family member bookmarks for placement {placementNo}: {ex.Message}");
            }

            return this;
        }

        /// <summary>
        /// Adds family member bookmarks from family number.
        /// </summary>
        /// <param name="familyNo">The family number</param>
        /// <returns>This Bookmarks instance for fluent chaining</returns>
        public Bookmarks AddFamilyMemberBookmarksByFamilyNo(int familyNo)
        {
            try
            {
                var familyMembers = MergeDataHelper.GetFamilyMembersByFamilyNo(familyNo);
                if (familyMembers != null && familyMembers.Count > 0)
                {
                    AddFamilyMemberBookmarks(familyMembers);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Error adding family member bookmarks for family {familyNo}: {ex.Message}");
            }

            return this;
        }

        /// <summary>
        /// Fixed lists of bookmark names and name prefixes. Entries ending in "_" are prefixes, not
        /// whole names.
        /// </summary>
        private static readonly string[] EnrolTotalTokens = new string[]
        {
            "ENROL_GROSS_TOTAL", "ENROL_AGENT_TOTAL", "ENROL_NET_TOTAL",
            "ENROL_GROSS_DUE", "ENROL_AGENT_DUE", "ENROL_NET_DUE",
            "E_GROSS_TOTAL", "E_GROSS_LESS_DISCOUNTS", "E_DISCOUNTS",
            "E_RECEIPT_TOTAL", "E_CREDIT_TOTAL", "E_BALANCE", "E_NET_BALANCE",
            "TOTAL_TAX_AMOUNT", "TOTAL_TAX_DUE", "TOTAL_OVERDUE"
        };

        private static readonly string[] StudEnrolTotalTokens = new string[]
        {
            "STUD_GROSS_TOTAL", "STUD_AGENT_TOTAL", "STUD_NET_TOTAL",
            "STUD_GROSS_DUE", "STUD_AGENT_DUE", "STUD_NET_DUE"
        };

        private static readonly string[] StudentTotalTokens = new string[]
        {
            "S_GROSS_TOTAL", "S_RECEIPT_TOTAL", "S_CREDIT_TOTAL", "S_BALANCE", "S_ALL_CREDIT_TOTAL"
        };

        private static readonly string[] StudentVisaTokens = new string[] { "S_VISA_", "VISA_TYPE" };

        private static readonly string[] StudentCoeTokens = new string[] { "COE_" };

        private static readonly string[] StudentGroupTokens = new string[] { "ENROL_GROUP_" };
    }
}
