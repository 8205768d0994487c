/*
 * Fills this Bookmarks dictionary with template values for an agent and for up to ten family
 * members, and looks up agent contact details for an offer. Every value is written with
 * Dictionary.Add, so running the same method twice on one instance throws on the first repeated
 * key. Agent values come from a table adapter row and are written five times, once without a
 * suffix and once for each suffix _1 to _4. Family member values come from a direct SQL reader
 * into fixed FM1_ to FM10_ slots. The offer lookup writes no bookmarks and returns its four values
 * in a separate AgentOfferDetails object.
 */
using System.Collections.Generic;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars {
	partial class Bookmarks : Dictionary<string, object> {
        /// <summary>
        /// Returns this so calls can be chained. When the template uses no field starting with
        /// "A_", no query runs and nothing is added.
        /// </summary>
        public Bookmarks AddAgentBookmarks(int agentNo)
        {
            // Checking the template first avoids a database round trip for documents that show no
            // agent data.
            if (!_templateFields.Uses("A_")) return this;
            // Takes the first row of the result without checking its size, so an agentNo with no
            // matching row throws here and adds no keys.
            BookmarksDataSet.AGENTRow agent = ExtendedTableAdapter.NoTimeout(new AGENTTableAdapter()).GetData(agentNo)[0];
            // A null COUNTRY_NO becomes a null int? here, and GetCountryNameSafe receives that
            // null rather than a default number.
            int? countryNo = agent.IsCOUNTRY_NONull() ? (int?)null : agent.COUNTRY_NO ;

            // Values are added as the row gives them. Only the create date, the country name and
            // the two amounts below are converted before they are stored.
            Add("A_CODE", agent.CODE);
            Add("A_NAME", agent.AGENT_NAME);
            Add("A_NOTES", agent.NOTES);
            Add("A_CUSTOM_1", agent.CUSTOM_1);
            Add("A_CUSTOM_2", agent.CUSTOM_2);
            Add("A_CUSTOM_3", agent.CUSTOM_3);
            Add("A_CUSTOM_4", agent.CUSTOM_4);
            Add("A_CUSTOM_5", agent.CUSTOM_5);
            Add("A_CUSTOM_6", agent.CUSTOM_6);
            Add("A_CUSTOM_7", agent.CUSTOM_7);
            Add("A_CUSTOM_8", agent.CUSTOM_8);
            Add("A_CUSTOM_9", agent.CUSTOM_9);
            Add("A_CUSTOM_10", agent.CUSTOM_10);
            Add("A_TAX_CODE", agent.ABN);
            // The date goes through AddDateBookmarks instead of Add, and the overload at the
            // suffixed blocks takes the same base name plus a separate suffix.
            AddDateBookmarks("A_CREATE_DATE", agent.CREATE_DATE, true);

            // GetCountryNameSafe is called again for each suffix block with the same countryNo.
            Add("A_COUNTRY_NAME", GetCountryNameSafe(countryNo));
            Add("A_ADDRESS1", agent.ADDRESS1);
            Add("A_ADDRESS2", agent.ADDRESS2);
            Add("A_ADDRESS3", agent.ADDRESS3);
            Add("A_ADDRESS4", agent.ADDRESS4);
            Add("A_PHONE", agent.PHONE);
            Add("A_FAX", agent.FAX);
            Add("A_EMAIL", agent.EMAIL);
            Add("A_WWW", agent.WWW);
            Add("A_MOBILE", agent.MOBILE);
            Add("A_ADDRESS1_TWO", agent.ADDRESS1_TWO);
            Add("A_ADDRESS2_TWO", agent.ADDRESS2_TWO);
            Add("A_ADDRESS3_TWO", agent.ADDRESS3_TWO);
            Add("A_ADDRESS4_TWO", agent.ADDRESS4_TWO);
            
            // The same agent values are repeated under _1 to _4 keys, so one template can place
            // the same field in several spots, each under its own bookmark name. Adding a field
            // means adding it to all five blocks.
            Add("A_CODE_1", agent.CODE);
            Add("A_NAME_1", agent.AGENT_NAME);
            Add("A_NOTES_1", agent.NOTES);
            Add("A_CUSTOM_1_1", agent.CUSTOM_1);
            Add("A_CUSTOM_2_1", agent.CUSTOM_2);
            Add("A_CUSTOM_3_1", agent.CUSTOM_3);
            Add("A_CUSTOM_4_1", agent.CUSTOM_4);
            Add("A_CUSTOM_5_1", agent.CUSTOM_5);
            Add("A_CUSTOM_6_1", agent.CUSTOM_6);
            Add("A_CUSTOM_7_1", agent.CUSTOM_7);
            Add("A_CUSTOM_8_1", agent.CUSTOM_8);
            Add("A_CUSTOM_9_1", agent.CUSTOM_9);
            Add("A_CUSTOM_10_1", agent.CUSTOM_10);
            Add("A_TAX_CODE_1", agent.ABN);
            // Passes "_1" as its own argument rather than building "A_CREATE_DATE_1", so the
            // method joins the suffix to the name it derives.
            AddDateBookmarks("A_CREATE_DATE", "_1", agent.CREATE_DATE, true);

            Add("A_COUNTRY_NAME_1", GetCountryNameSafe(countryNo));
            Add("A_ADDRESS1_1", agent.ADDRESS1);
            Add("A_ADDRESS2_1", agent.ADDRESS2);
            Add("A_ADDRESS3_1", agent.ADDRESS3);
            Add("A_ADDRESS4_1", agent.ADDRESS4);
            Add("A_PHONE_1", agent.PHONE);
            Add("A_FAX_1", agent.FAX);
            Add("A_EMAIL_1", agent.EMAIL);
            Add("A_WWW_1", agent.WWW);
            Add("A_MOBILE_1", agent.MOBILE);
            Add("A_ADDRESS1_TWO_1", agent.ADDRESS1_TWO);
            Add("A_ADDRESS2_TWO_1", agent.ADDRESS2_TWO);
            Add("A_ADDRESS3_TWO_1", agent.ADDRESS3_TWO);
            Add("A_ADDRESS4_TWO_1", agent.ADDRESS4_TWO);

            Add("A_CODE_2", agent.CODE);
            Add("A_NAME_2", agent.AGENT_NAME);
            Add("A_NOTES_2", agent.NOTES);
            Add("A_CUSTOM_1_2", agent.CUSTOM_1);
            Add("A_CUSTOM_2_2", agent.CUSTOM_2);
            Add("A_CUSTOM_3_2", agent.CUSTOM_3);
            Add("A_CUSTOM_4_2", agent.CUSTOM_4);
            Add("A_CUSTOM_5_2", agent.CUSTOM_5);
            Add("A_CUSTOM_6_2", agent.CUSTOM_6);
            Add("A_CUSTOM_7_2", agent.CUSTOM_7);
            Add("A_CUSTOM_8_2", agent.CUSTOM_8);
            Add("A_CUSTOM_9_2", agent.CUSTOM_9);
            Add("A_CUSTOM_10_2", agent.CUSTOM_10);
            Add("A_TAX_CODE_2", agent.ABN);
            AddDateBookmarks("A_CREATE_DATE", "_2", agent.CREATE_DATE, true);

            Add("A_COUNTRY_NAME_2", GetCountryNameSafe(countryNo));
            Add("A_ADDRESS1_2", agent.ADDRESS1);
            Add("A_ADDRESS2_2", agent.ADDRESS2);
            Add("A_ADDRESS3_2", agent.ADDRESS3);
            Add("A_ADDRESS4_2", agent.ADDRESS4);
            Add("A_PHONE_2", agent.PHONE);
            Add("A_FAX_2", agent.FAX);
            Add("A_EMAIL_2", agent.EMAIL);
            Add("A_WWW_2", agent.WWW);
            Add("A_MOBILE_2", agent.MOBILE);
            Add("A_ADDRESS1_TWO_2", agent.ADDRESS1_TWO);
            Add("A_ADDRESS2_TWO_2", agent.ADDRESS2_TWO);
            Add("A_ADDRESS3_TWO_2", agent.ADDRESS3_TWO);
            Add("A_ADDRESS4_TWO_2", agent.ADDRESS4_TWO);

            Add("A_CODE_3", agent.CODE);
            Add("A_NAME_3", agent.AGENT_NAME);
            Add("A_NOTES_3", agent.NOTES);
            Add("A_CUSTOM_1_3", agent.CUSTOM_1);
            Add("A_CUSTOM_2_3", agent.CUSTOM_2);
            Add("A_CUSTOM_3_3", agent.CUSTOM_3);
            Add("A_CUSTOM_4_3", agent.CUSTOM_4);
            Add("A_CUSTOM_5_3", agent.CUSTOM_5);
            Add("A_CUSTOM_6_3", agent.CUSTOM_6);
            Add("A_CUSTOM_7_3", agent.CUSTOM_7);
            Add("A_CUSTOM_8_3", agent.CUSTOM_8);
            Add("A_CUSTOM_9_3", agent.CUSTOM_9);
            Add("A_CUSTOM_10_3", agent.CUSTOM_10);
            Add("A_TAX_CODE_3", agent.ABN);
            AddDateBookmarks("A_CREATE_DATE", "_3", agent.CREATE_DATE, true);

            Add("A_COUNTRY_NAME_3", GetCountryNameSafe(countryNo));
            Add("A_ADDRESS1_3", agent.ADDRESS1);
            Add("A_ADDRESS2_3", agent.ADDRESS2);
            Add("A_ADDRESS3_3", agent.ADDRESS3);
            Add("A_ADDRESS4_3", agent.ADDRESS4);
            Add("A_PHONE_3", agent.PHONE);
            Add("A_FAX_3", agent.FAX);
            Add("A_EMAIL_3", agent.EMAIL);
            Add("A_WWW_3", agent.WWW);
            Add("A_MOBILE_3", agent.MOBILE);
            Add("A_ADDRESS1_TWO_3", agent.ADDRESS1_TWO);
            Add("A_ADDRESS2_TWO_3", agent.ADDRESS2_TWO);
            Add("A_ADDRESS3_TWO_3", agent.ADDRESS3_TWO);
            Add("A_ADDRESS4_TWO_3", agent.ADDRESS4_TWO);

            Add("A_CODE_4", agent.CODE);
            Add("A_NAME_4", agent.AGENT_NAME);
            Add("A_NOTES_4", agent.NOTES);
            Add("A_CUSTOM_1_4", agent.CUSTOM_1);
            Add("A_CUSTOM_2_4", agent.CUSTOM_2);
            Add("A_CUSTOM_3_4", agent.CUSTOM_3);
            Add("A_CUSTOM_4_4", agent.CUSTOM_4);
            Add("A_CUSTOM_5_4", agent.CUSTOM_5);
            Add("A_CUSTOM_6_4", agent.CUSTOM_6);
            Add("A_CUSTOM_7_4", agent.CUSTOM_7);
            Add("A_CUSTOM_8_4", agent.CUSTOM_8);
            Add("A_CUSTOM_9_4", agent.CUSTOM_9);
            Add("A_CUSTOM_10_4", agent.CUSTOM_10);
            Add("A_TAX_CODE_4", agent.ABN);
            AddDateBookmarks("A_CREATE_DATE", "_4", agent.CREATE_DATE, true);

            Add("A_COUNTRY_NAME_4", GetCountryNameSafe(countryNo));
            Add("A_ADDRESS1_4", agent.ADDRESS1);
            Add("A_ADDRESS2_4", agent.ADDRESS2);
            Add("A_ADDRESS3_4", agent.ADDRESS3);
            Add("A_ADDRESS4_4", agent.ADDRESS4);
            Add("A_PHONE_4", agent.PHONE);
            Add("A_FAX_4", agent.FAX);
            Add("A_EMAIL_4", agent.EMAIL);
            Add("A_WWW_4", agent.WWW);
            Add("A_MOBILE_4", agent.MOBILE);
            Add("A_ADDRESS1_TWO_4", agent.ADDRESS1_TWO);
            Add("A_ADDRESS2_TWO_4", agent.ADDRESS2_TWO);
            Add("A_ADDRESS3_TWO_4", agent.ADDRESS3_TWO);
            Add("A_ADDRESS4_TWO_4", agent.ADDRESS4_TWO);

            // The "c" format uses the current culture's currency symbol and decimal places, so the
            // same amount can print differently on machines with other regional settings.
            Add("A_INCENTIVE_DUE", agent.INCENTIVE_DUE.ToString("c"));
            Add("A_AMOUNT_DUE", agent.AMOUNT_DUE.ToString("c"));

            return this;
        }
		
		/// <summary>
		/// Resolves a customer to its family and then fills the same bookmarks as
		/// AddFamilyBookmarks, returning what that method returns.
		/// </summary>
		public Bookmarks AddFamilyBookmarksByCustomerNo(int customerNo) {
			
			// The query can return null when no family is found for the customer.
			int? familyNo = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter()).GetFamilyNoByCustomerNo(customerNo);
			// Casting a null int? to int throws InvalidOperationException, so a customer without a
			// family raises an error here and adds no family bookmarks.
			return AddFamilyBookmarks((int)familyNo);
		}
		
        /// <summary>
        /// Always adds exactly 50 keys, five for each of ten slots, whatever the family has, so
        /// template bookmarks for absent members resolve to empty text.
        /// </summary>
        private void AddFamilyMemberBookmarks(int familyNo)
        {
            using (var db = new StarsDB(true))
            {
                using (var cmd = db.NewCommand(@"
                SELECT FAM_MEMBER_NO, NAME, FAM_POSITION, COMMENT, EMAIL, PHONE
                FROM FAMILY_MEMBERS
                WHERE FAMILY_NO = @FamilyNo
                ORDER BY FAM_MEMBER_NO"))
                {
                    // The value is passed as a parameter, not joined into the SQL text.
                    cmd.Parameters.AddWithValue("FamilyNo", familyNo);
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Slots are numbered from 1, and members take them in FAM_MEMBER_NO order.
                        int memberIndex = 1;
                        // Members after the tenth in FAM_MEMBER_NO order are never written. The
                        // read happens before the index test, so an eleventh row is fetched and
                        // then dropped.
                        while (reader.Read() && memberIndex <= 10)  // at most 10 member slots
                        {
                            // For example, the third member read gets keys such as FM3_NAME and
                            // FM3_PHONE.
                            string prefix = $"FM{memberIndex}_";

                            // Column ordinals follow the SELECT list. FAM_MEMBER_NO at ordinal 0
                            // is used only for ordering, and each database NULL becomes an empty
                            // string.
                            Add(prefix + "NAME", reader.IsDBNull(1) ? "" : reader.GetString(1));
                            Add(prefix + "POSITION", reader.IsDBNull(2) ? "" : reader.GetString(2));
                            Add(prefix + "COMMENT", reader.IsDBNull(3) ? "" : reader.GetString(3));
                            Add(prefix + "EMAIL", reader.IsDBNull(4) ? "" : reader.GetString(4));
                            Add(prefix + "PHONE", reader.IsDBNull(5) ? "" : reader.GetString(5));

                            memberIndex++;
                        }

                        // Fill any remaining slots up to 10 with empty strings
                        for (int i = memberIndex; i <= 10; i++)
                        {
                            // For a family with three members, memberIndex is 4 when the read loop
                            // ends, so this loop fills FM4_ to FM10_. With ten or more members it
                            // does not run.
                            string prefix = $"FM{i}_";
                            Add(prefix + "NAME", "");
                            Add(prefix + "POSITION", "");
                            Add(prefix + "COMMENT", "");
                            Add(prefix + "EMAIL", "");
                            Add(prefix + "PHONE", "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs synchronously and returns the agent employee and agency contact details for one
        /// offer, or null when there is no match.
        /// </summary>
        public AgentOfferDetails GetAgentOfferDetailsAsync(int offerNo)
        {
            // Both joins are inner joins, so an offer with no agent employee, or an employee with
            // no matching agent, returns no row. CONCAT in SQL Server treats NULL arguments as
            // empty strings, so a missing first or last name still leaves the other part and the
            // space.
            var sql = @"
            SELECT
              CONCAT(AGENT_EMPS.FIRST_NAME, ' ', AGENT_EMPS.LAST_NAME) AS AgentEmpName,
              AGENT_EMPS.EMAIL AS EmpEmail,
              AGENT.AGENT_NAME,
              AGENT.EMAIL AS AgencyEmail
            FROM dbo.OFFER
            INNER JOIN dbo.AGENT_EMPS
              ON OFFER.AGENT_EMPS_NO = AGENT_EMPS.EMP_NO
            INNER JOIN dbo.AGENT
              ON AGENT_EMPS.AGENT_NO = AGENT.AGENT_NO
            WHERE OFFER.OFFER_NO = @OfferNo";

            using (var db = new StarsDB(true))
            using (var cmd = db.NewCommand(sql))
            {
                cmd.Parameters.AddWithValue("@OfferNo", offerNo);
                using (var dr = cmd.ExecuteReader())
                {
                    // Only the first row is read. OFFER_NO is looked up by a single value, and any
                    // further rows would be ignored.
                    if (dr.Read())
                    {
                        // A DBNull converts to an empty string through ToString, so each property
                        // ends up as either the column text or "".
                        var result = new AgentOfferDetails
                        {
                            AgentEmpName = string.IsNullOrEmpty(dr["AgentEmpName"].ToString()) ? "" : dr["AgentEmpName"].ToString(),
                            EmpEmail = string.IsNullOrEmpty(dr["EmpEmail"].ToString()) ? "" : dr["EmpEmail"].ToString(),
                            AgentName = string.IsNullOrEmpty(dr["AGENT_NAME"].ToString()) ? "" : dr["AGENT_NAME"].ToString(),
                            AgencyEmail = string.IsNullOrEmpty(dr["AgencyEmail"].ToString()) ? "" : dr["AgencyEmail"].ToString()
                        };

                        return result;
                    }
                }
            }

            // Reached when the query returns no row. Callers have to check for null before using
            // the result.
            return null;
        }
    }
}
