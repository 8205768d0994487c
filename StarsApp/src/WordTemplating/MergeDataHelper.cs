/*
 * Loads the records that merge templates and their selection dialogs need: a student's enrolments
 * and homestays, the agent employee reached from an enrolment, an offer or an employee number, and
 * a family's members. Each method opens its own StarsDB connection and parameterised command, maps
 * rows into the plain model classes at the bottom of the file, and disposes everything before
 * returning. Exceptions raised while querying are caught and written to debug output, and the
 * method returns its empty or partly filled list, or null. GetFamilyMembersByPlacement resolves a
 * homestay number, the PlacementNo that GetHomestaysForStudent produces, to a family and then
 * calls GetFamilyMembersByFamilyNo.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// Helper class to load data objects required by document merge templates
    /// </summary>
    public static class MergeDataHelper
    {
        /// <summary>
        /// Loads all enrolments for a student for the selection dialog
        /// </summary>
        public static List<EnrolmentSelectionItem> GetEnrolmentsForStudent(int studentNo)
        {
            // The list is created before the try, so rows read before an exception are still
            // returned, and an empty list comes back when the query itself fails.
            var result = new List<EnrolmentSelectionItem>();

            try
            {
                // The course join is INNER, so an enrolment whose course row is missing is left
                // out. Provider, agent and agent employee are LEFT joins whose columns arrive as
                // NULL when absent. CONCAT treats NULL parts as empty text. Rows come newest start
                // date first, and SQL Server places NULL start dates last in descending order.
                string sql = @"
                    SELECT
                        E.ENROL_NO,
                        C.NAME AS COURSE_NAME,
                        P.PROVIDER_NAME,
                        E.ST_DATE,
                        E.END_DATE,
                        A.AGENT_NAME,
                        E.AGENT_NO,
                        E.AGENT_EMP_NO AS AGENT_EMPS_NO,
                        CONCAT(AE.FIRST_NAME, ' ', AE.LAST_NAME) AS AGENT_EMP_NAME,
                        AE.EMAIL AS AGENT_EMP_EMAIL
                    FROM dbo.ENROL E
                    INNER JOIN dbo.COURSE C ON E.COURSE_NO = C.COURSE_NO
                    LEFT OUTER JOIN dbo.PROVIDER P ON C.PROVIDER_NO = P.PROVIDER_NO
                    LEFT OUTER JOIN dbo.AGENT A ON E.AGENT_NO = A.AGENT_NO
                    LEFT OUTER JOIN dbo.AGENT_EMPS AE ON E.AGENT_EMP_NO = AE.EMP_NO
                    WHERE E.STUD_NO = @StudentNo
                    ORDER BY E.ST_DATE DESC";

                // Each call opens and disposes its own StarsDB, so no connection is shared between
                // the helper methods.
                using (var data = new StarsDB(true))
                using (var cmd = data.NewCommand(sql))
                {
                    // The student number travels as a parameter typed from the int argument rather
                    // than being spliced into the SQL text.
                    cmd.Parameters.AddWithValue("@StudentNo", studentNo);

                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each row becomes one item. Date and number columns pass through
                            // IsDBNull checks and become null when empty, while text columns go
                            // through ToString.
                            result.Add(new EnrolmentSelectionItem
                            {
                                EnrolNo = reader.GetInt32(reader.GetOrdinal("ENROL_NO")),
                                CourseName = reader["COURSE_NAME"]?.ToString() ?? "",
                                ProviderName = reader["PROVIDER_NAME"]?.ToString() ?? "",
                                StartDate = reader.IsDBNull(reader.GetOrdinal("ST_DATE"))
                                    ? (DateTime?)null
                                    : reader.GetDateTime(reader.GetOrdinal("ST_DATE")),
                                EndDate = reader.IsDBNull(reader.GetOrdinal("END_DATE"))
                                    ? (DateTime?)null
                                    : reader.GetDateTime(reader.GetOrdinal("END_DATE")),
                                AgentName = reader["AGENT_NAME"]?.ToString() ?? "Direct",
                                AgentNo = reader.IsDBNull(reader.GetOrdinal("AGENT_NO"))
                                    ? (int?)null
                                    : reader.GetInt32(reader.GetOrdinal("AGENT_NO")),
                                AgentEmployeeNo = reader.IsDBNull(reader.GetOrdinal("AGENT_EMPS_NO"))
                                    ? (int?)null
                                    : reader.GetInt32(reader.GetOrdinal("AGENT_EMPS_NO")),
                                AgentEmployeeName = reader["AGENT_EMP_NAME"]?.ToString() ?? "",
                                AgentEmployeeEmail = reader["AGENT_EMP_EMAIL"]?.ToString() ?? ""
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message goes to debug output and the exception is not rethrown, so the
                // caller receives whatever was added before it.
                Debug.WriteLine($"Error loading enrolments for student {studentNo}: {ex.Message}");
            }

            return result;
        }

        /// <summary>
        /// Gets agent employee details by enrolment
        /// </summary>
        public static AgentEmployeeDetails GetAgentEmployeeByEnrolment(int enrolNo)
        {
            try
            {
                // Both joins are INNER, so no row comes back, and the method returns null, when
                // the enrolment has no agent employee or that employee's agent row is missing. The
                // agency is found through the employee's own AGENT_NO, not through the enrolment's
                // AGENT_NO. The mobile column is a constant empty string.
                string sql = @"
                    SELECT
                        CONCAT(AE.FIRST_NAME, ' ', AE.LAST_NAME) AS AGENT_EMP_NAME,
                        AE.EMAIL AS AGENT_EMP_EMAIL,
                        AE.PHONE AS AGENT_EMP_PHONE,
                        '' AS AGENT_EMP_MOBILE,
                        AE.AG_POSITION AS AGENT_EMP_POSITION,
                        A.AGENT_NAME,
                        A.EMAIL AS AGENCY_EMAIL
                    FROM dbo.ENROL E
                    INNER JOIN dbo.AGENT_EMPS AE ON E.AGENT_EMP_NO = AE.EMP_NO
                    INNER JOIN dbo.AGENT A ON AE.AGENT_NO = A.AGENT_NO
                    WHERE E.ENROL_NO = @EnrolNo";

                // Returning from inside the using blocks still disposes the reader, the command
                // and the StarsDB, in reverse order.
                using (var data = new StarsDB(true))
                using (var cmd = data.NewCommand(sql))
                {
                    cmd.Parameters.AddWithValue("@EnrolNo", enrolNo);

                    using (var reader = cmd.ExecuteReader())
                    {
                        // Only the first matching row is read; any further rows are ignored.
                        if (reader.Read())
                        {
                            return new AgentEmployeeDetails
                            {
                                Name = reader["AGENT_EMP_NAME"]?.ToString() ?? "",
                                Email = reader["AGENT_EMP_EMAIL"]?.ToString() ?? "",
                                Phone = reader["AGENT_EMP_PHONE"]?.ToString() ?? "",
                                Mobile = reader["AGENT_EMP_MOBILE"]?.ToString() ?? "",
                                Position = reader["AGENT_EMP_POSITION"]?.ToString() ?? "",
                                AgencyName = reader["AGENT_NAME"]?.ToString() ?? "",
                                AgencyEmail = reader["AGENCY_EMAIL"]?.ToString() ?? "",
                            };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After a logged error, control falls through to return null, the same result as
                // no matching row, so callers must handle null.
                Debug.WriteLine($"Error loading agent employee for enrolment {enrolNo}: {ex.Message}");
            }

            return null;
        }

        /// <summary>
        /// Gets agent employee details directly from an offer's agent employee link
        /// </summary>
        public static AgentEmployeeDetails GetAgentEmployeeByOfferAgentEmp(int agentEmpNo)
        {
            try
            {
                // The employee is looked up by its own number, so unlike the enrolment and offer
                // variants no link row is needed. The method still returns null when the
                // employee's AGENT_NO has no AGENT row.
                string sql = @"
                    SELECT
                        CONCAT(AE.FIRST_NAME, ' ', AE.LAST_NAME) AS AGENT_EMP_NAME,
                        AE.EMAIL AS AGENT_EMP_EMAIL,
                        AE.PHONE AS AGENT_EMP_PHONE,
                        '' AS AGENT_EMP_MOBILE,
                        AE.AG_POSITION AS AGENT_EMP_POSITION,
                        A.AGENT_NAME,
                        A.EMAIL AS AGENCY_EMAIL
                    FROM dbo.AGENT_EMPS AE
                    INNER JOIN dbo.AGENT A ON AE.AGENT_NO = A.AGENT_NO
                    WHERE AE.EMP_NO = @AgentEmpNo";

                using (var data = new StarsDB(true))
                using (var cmd = data.NewCommand(sql))
                {
                    cmd.Parameters.AddWithValue("@AgentEmpNo", agentEmpNo);

                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            return new AgentEmployeeDetails
                            {
                                Name = reader["AGENT_EMP_NAME"]?.ToString() ?? "",
                                Email = reader["AGENT_EMP_EMAIL"]?.ToString() ?? "",
                                Phone = reader["AGENT_EMP_PHONE"]?.ToString() ?? "",
                                Mobile = reader["AGENT_EMP_MOBILE"]?.ToString() ?? "",
                                Position = reader["AGENT_EMP_POSITION"]?.ToString() ?? "",
                                AgencyName = reader["AGENT_NAME"]?.ToString() ?? "",
                                AgencyEmail = reader["AGENCY_EMAIL"]?.ToString() ?? "",
                            };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error loading agent employee {agentEmpNo}: {ex.Message}");
            }

            return null;
        }

        /// <summary>
        /// Gets agent employee details for a given offer
        /// </summary>
        public static AgentEmployeeDetails GetAgentEmployeeByOfferNo(int offerNo)
        {
            try
            {
                // The query follows OFFER.AGENT_EMPS_NO to the employee. An offer with no
                // employee, or an unknown offer number, yields no row and a null result. The field
                // mapping matches the other two agent employee lookups.
                string sql = @"
                    SELECT
                        CONCAT(AE.FIRST_NAME, ' ', AE.LAST_NAME) AS AGENT_EMP_NAME,
                        AE.EMAIL AS AGENT_EMP_EMAIL,
                        AE.PHONE AS AGENT_EMP_PHONE,
                        '' AS AGENT_EMP_MOBILE,
                        AE.AG_POSITION AS AGENT_EMP_POSITION,
                        A.AGENT_NAME,
                        A.EMAIL AS AGENCY_EMAIL
                    FROM dbo.OFFER O
                    INNER JOIN dbo.AGENT_EMPS AE ON O.AGENT_EMPS_NO = AE.EMP_NO
                    INNER JOIN dbo.AGENT A ON AE.AGENT_NO = A.AGENT_NO
                    WHERE O.OFFER_NO = @OfferNo";

                using (var data = new StarsDB(true))
                using (var cmd = data.NewCommand(sql))
                {
                    cmd.Parameters.AddWithValue("@OfferNo", offerNo);

                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            return new AgentEmployeeDetails
                            {
                                Name = reader["AGENT_EMP_NAME"]?.ToString() ?? "",
                                Email = reader["AGENT_EMP_EMAIL"]?.ToString() ?? "",
                                Phone = reader["AGENT_EMP_PHONE"]?.ToString() ?? "",
                                Mobile = reader["AGENT_EMP_MOBILE"]?.ToString() ?? "",
                                Position = reader["AGENT_EMP_POSITION"]?.ToString() ?? "",
                                AgencyName = reader["AGENT_NAME"]?.ToString() ?? "",
                                AgencyEmail = reader["AGENCY_EMAIL"]?.ToString() ?? "",
                            };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error loading agent employee for offer {offerNo}: {ex.Message}");
            }

            return null;
        }

        /// <summary>
        /// Loads all homestays for a student for the selection dialog
        /// </summary>
        public static List<HomestaySelectionItem> GetHomestaysForStudent(int studentNo)
        {
            var result = new List<HomestaySelectionItem>();

            try
            {
                // HOMESTAY_NO is exposed as PLACEMENT_NO, the number that
                // GetFamilyMembersByPlacement accepts. The FAMILY join is INNER, so placements
                // without a matching family are dropped. CONCAT treats NULL parts as empty, so a
                // missing suburb leaves two adjacent spaces in the address. Rows are ordered
                // newest FROM_DATE first.
                string sql = @"
                    SELECT
                        H.HOMESTAY_NO AS PLACEMENT_NO,
                        F.FAMILY_NO,
                        F.FAMILY_NAME,
                        CONCAT(F.ADDRESS_1, ' ', F.SUBURB, ' ', F.POST_CODE) AS ADDRESS,
                        H.FROM_DATE,
                        H.TO_DATE
                    FROM dbo.HOMESTAY H
                    INNER JOIN dbo.FAMILY F ON H.FAMILY_NO = F.FAMILY_NO
                    WHERE H.STUD_NO = @StudentNo
                    ORDER BY H.FROM_DATE DESC";

                using (var data = new StarsDB(true))
                using (var cmd = data.NewCommand(sql))
                {
                    cmd.Parameters.AddWithValue("@StudentNo", studentNo);

                    using (var reader = cmd.ExecuteReader())
                    {
                        // Every matching row becomes one item, in the query's date order.
                        while (reader.Read())
                        {
                            // HomestayNo is filled from FAMILY_NO, not from HOMESTAY_NO, which
                            // goes into PlacementNo.
                            result.Add(new HomestaySelectionItem
                            {
                                PlacementNo = reader.GetInt32(reader.GetOrdinal("PLACEMENT_NO")),
                                HomestayNo = reader.IsDBNull(reader.GetOrdinal("FAMILY_NO"))
                                    ? (int?)null
                                    : reader.GetInt32(reader.GetOrdinal("FAMILY_NO")),
                                FamilyName = reader["FAMILY_NAME"]?.ToString() ?? "",
                                Address = reader["ADDRESS"]?.ToString() ?? "",
                                StartDate = reader.IsDBNull(reader.GetOrdinal("FROM_DATE"))
                                    ? (DateTime?)null
                                    : reader.GetDateTime(reader.GetOrdinal("FROM_DATE")),
                                EndDate = reader.IsDBNull(reader.GetOrdinal("TO_DATE"))
                                    ? (DateTime?)null
                                    : reader.GetDateTime(reader.GetOrdinal("TO_DATE"))
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error loading homestays for student {studentNo}: {ex.Message}");
            }

            return result;
        }

        /// <summary>
        /// Gets family member details for a given placement, using the linked family from the placement.
        /// </summary>
        public static List<FamilyMemberDetails> GetFamilyMembersByPlacement(int placementNo)
        {
            var result = new List<FamilyMemberDetails>();

            try
            {
                // First, get the FAMILY_NO from the placement
                int? familyNo = null;
                // The placement is resolved to its family first, and the members query then runs
                // on a separate connection.
                string placementSql = "SELECT FAMILY_NO FROM dbo.HOMESTAY WHERE HOMESTAY_NO = @PlacementNo";

                using (var data = new StarsDB(true))
                using (var cmd = data.NewCommand(placementSql))
                {
                    cmd.Parameters.AddWithValue("@PlacementNo", placementNo);
                    // ExecuteScalar gives null when no homestay has this number and DBNull when
                    // its FAMILY_NO is NULL; both leave familyNo unset.
                    var result2 = cmd.ExecuteScalar();
                    if (result2 != null && result2 != DBNull.Value)
                        familyNo = Convert.ToInt32(result2);
                }

                // Without a family, the empty list created above is returned, the same result as a
                // family with no members.
                if (familyNo.HasValue)
                {
                    // The callee catches and logs its own errors, so the catch below only sees
                    // failures from the placement lookup.
                    result = GetFamilyMembersByFamilyNo(familyNo.Value);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error loading family members for placement {placementNo}: {ex.Message}");
            }

            return result;
        }

        /// <summary>
        /// Gets up to ten family member details for a given family number (FAMILY_NO).
        /// </summary>
        public static List<FamilyMemberDetails> GetFamilyMembersByFamilyNo(int familyNo)
        {
            var result = new List<FamilyMemberDetails>();

            try
            {
                // TOP 10 with ORDER BY FAMILY_MEMBER_NO keeps the ten lowest-numbered members, so
                // an eleventh member and any beyond it never reach the merge. COMMENTS is mapped
                // to the singular Comment property.
                string sql = @"
                    SELECT TOP 10
                        FM.FAMILY_MEMBER_NAME AS NAME,
                        FM.POSITION,
                        FM.EMAIL,
                        FM.PHONE,
                        FM.COMMENTS
                    FROM dbo.FAMILY_MEMBER FM
                    WHERE FM.FAMILY_NO = @FamilyNo
                    ORDER BY FM.FAMILY_MEMBER_NO";

                using (var data = new StarsDB(true))
                using (var cmd = data.NewCommand(sql))
                {
                    cmd.Parameters.AddWithValue("@FamilyNo", familyNo);

                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result.Add(new FamilyMemberDetails
                            {
                                Name = reader["NAME"]?.ToString() ?? "",
                                Position = reader["POSITION"]?.ToString() ?? "",
                                Email = reader["EMAIL"]?.ToString() ?? "",
                                Phone = reader["PHONE"]?.ToString() ?? "",
                                Comment = reader["COMMENTS"]?.ToString() ?? ""
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A logged error returns the members read so far, which may be none.
                Debug.WriteLine($"Error loading family members for family {familyNo}: {ex.Message}");
            }

            return result;
        }
    }

    /// <summary>
    /// Model for agent employee details used during document merge
    /// </summary>
    public class AgentEmployeeDetails
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// The agent employee lookups above fill this with an empty string, because their queries
        /// select a constant '' for it.
        /// </summary>
        public string Mobile { get; set; }
        public string Position { get; set; }
        public string AgencyName { get; set; }
        public string AgencyEmail { get; set; }
    }

    /// <summary>
    /// Model for family member details used during document merge
    /// </summary>
    public class FamilyMemberDetails
    {
        public string Name { get; set; }
        public string Position { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Model for enrolment selection dialog
    /// </summary>
    public class EnrolmentSelectionItem
    {
        public int EnrolNo { get; set; }
        public string CourseName { get; set; }
        public string ProviderName { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string AgentName { get; set; }
        public int? AgentNo { get; set; }
        /// <summary>
        /// Filled from ENROL.AGENT_EMP_NO, the same link that GetAgentEmployeeByEnrolment follows.
        /// </summary>
        public int? AgentEmployeeNo { get; set; }
        public string AgentEmployeeName { get; set; }
        public string AgentEmployeeEmail { get; set; }
    }

    /// <summary>
    /// Model for homestay selection dialog
    /// </summary>
    public class HomestaySelectionItem
    {
        /// <summary>
        /// Holds HOMESTAY_NO and can be passed to GetFamilyMembersByPlacement.
        /// </summary>
        public int PlacementNo { get; set; }
        /// <summary>
        /// Holds FAMILY_NO, so it can be passed straight to GetFamilyMembersByFamilyNo.
        /// </summary>
        public int? HomestayNo { get; set; }
        public string FamilyName { get; set; }
        public string Address { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
