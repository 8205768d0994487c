/*
 * Fills this bookmark dictionary with merge values for Word templates: money totals for one
 * enrolment or one student, details of an English result, and teacher contact, visa and enrolment
 * audit fields. Each method reads rows through table adapters or direct SQL, sums amounts with
 * LINQ, formats money with the "c" currency format of the current culture, and adds the text under
 * fixed key names. The public methods return the same instance, so calls can be chained on one
 * object. The two totals methods first check _templateFields and skip every query when the
 * template uses none of their tokens.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters;
using SelnoVel.Stars.WordTemplating;

#endregion

namespace SelnoVel.Stars {
    internal partial class Bookmarks : Dictionary<string, object> {
        #region Methods

        /// <summary>
        ///     Adds the agent invoice/credit note bookmarks for the specified enrolment.
        /// </summary>
        /// <param name="enrolNo">The enrolment number.</param>
        public Bookmarks AddEnrolTotalBookmarks(int enrolNo) {
            // Returns before any database work when the template refers to none of
            // EnrolTotalTokens, so no enrolment total keys are added at all.
            if (!_templateFields.UsesAny(EnrolTotalTokens))
                return this;
            // These invoice details are not used for the ENROL_* totals below; they feed only
            // E_GROSS_TOTAL, E_GROSS_LESS_DISCOUNTS and TOTAL_TAX_AMOUNT.
            BookmarksDataSet.INVOICE_DETAILSDataTable invoiceDetails = ExtendedTableAdapter.NoTimeout(new INVOICE_DETAILSTableAdapter()).GetData(enrolNo);

            // Only dues with a positive amount are kept, so zero and negative rows never count
            // toward any ENROL_* total; the ordering by fee definition does not change the sums.
            List<BookmarksDataSet.DUERow> dues =
                ExtendedTableAdapter.NoTimeout(new DUETableAdapter()).GetData(enrolNo)
                    .Where(d => d.AMOUNT > 0)
                    .OrderBy(d => d.FEE_DEF_NO)
                    .ToList();
            // Gross covers every kept due, including agent fees, and net takes the agent part back
            // out; for dues of 1000 (tuition), 200 (Agent) and 300 (other), gross is 1500, agent
            // is 200 and net is 1300.
            decimal enrolGross = dues.Sum(detail => detail.AMOUNT);
            decimal enrolAgent = dues.Where(detail => detail.FEE_DEF_NO == (int)StarsDB.Enums.Financial.FeeDefNo.Agent).Sum(detail => detail.AMOUNT);
            decimal enrolNet = enrolGross - enrolAgent;

            // The numbered _1 to _4 keys hold the same text as the plain key, so a template can
            // place the same value under several distinct bookmark names.
            Add("ENROL_GROSS_TOTAL", $"{enrolGross:c}");
            Add("ENROL_GROSS_TOTAL_1", $"{enrolGross:c}");
            Add("ENROL_GROSS_TOTAL_2", $"{enrolGross:c}");
            Add("ENROL_GROSS_TOTAL_3", $"{enrolGross:c}");
            Add("ENROL_GROSS_TOTAL_4", $"{enrolGross:c}");

            Add("ENROL_AGENT_TOTAL", $"{enrolAgent:c}");
            Add("ENROL_AGENT_TOTAL_1", $"{enrolAgent:c}");
            Add("ENROL_AGENT_TOTAL_2", $"{enrolAgent:c}");
            Add("ENROL_AGENT_TOTAL_3", $"{enrolAgent:c}");
            Add("ENROL_AGENT_TOTAL_4", $"{enrolAgent:c}");

            Add("ENROL_NET_TOTAL", $"{enrolNet:c}");
            Add("ENROL_NET_TOTAL_1", $"{enrolNet:c}");
            Add("ENROL_NET_TOTAL_2", $"{enrolNet:c}");
            Add("ENROL_NET_TOTAL_3", $"{enrolNet:c}");
            Add("ENROL_NET_TOTAL_4", $"{enrolNet:c}");

            // DateTime.Today is midnight today, so a due dated today counts only if its stored
            // time is midnight; later dates are left out of the *_DUE values.
            decimal grossDue = dues.Where(x => x.DUE_DATE <= DateTime.Today).Sum(d => d.AMOUNT);
            decimal agentDue = dues.Where(detail => detail.DUE_DATE <= DateTime.Today && detail.FEE_DEF_NO == (int)StarsDB.Enums.Financial.FeeDefNo.Agent).Sum(detail => detail.AMOUNT);
            decimal netDue = grossDue - agentDue;
            Add("ENROL_GROSS_DUE", $"{grossDue:c}");
            Add("ENROL_AGENT_DUE", $"{agentDue:c}");
            Add("ENROL_NET_DUE", $"{netDue:c}");


            // Credits are split by CREDIT_TYPE_NO: Received rows become the receipt total and
            // every other type goes into the credit total.
            var credits =
                ExtendedTableAdapter.NoTimeout(new CREDITTableAdapter()).GetData(enrolNo);
            decimal agency = invoiceDetails.Sum(d => d.AMOUNT);
            decimal validated = credits.Where(credit => credit.CREDIT_TYPE_NO == (int)StarsDB.Enums.Financial.CreditRefNo.Received).Sum(credit => credit.AMOUNT);
            // Discount rows are not Received, so when their type differs from Received they are
            // counted both here and in disc on the next line.
            decimal office = credits.Where(credit => credit.CREDIT_TYPE_NO != (int)StarsDB.Enums.Financial.CreditRefNo.Received).Sum(credit => credit.AMOUNT);
            decimal disc = credits.Where(credit => credit.CREDIT_TYPE_NO == (int)StarsDB.Enums.Financial.CreditRefNo.Discount).Sum(credit => credit.AMOUNT);
            decimal ec = credits.Where(credit => credit.CREDIT_TYPE_NO == (int)StarsDB.Enums.Financial.CreditRefNo.AgentFee).Sum(credit => credit.AMOUNT);
            // This gross comes from the invoice details, not from the dues list, so it can differ
            // from ENROL_GROSS_TOTAL.
            Add("E_GROSS_TOTAL", $"{agency:c}");
            Add("E_GROSS_TOTAL_1", $"{agency:c}");
            Add("E_GROSS_TOTAL_2", $"{agency:c}");
            Add("E_GROSS_TOTAL_3", $"{agency:c}");
            Add("E_GROSS_TOTAL_4", $"{agency:c}");

            // For invoice details totalling 1500 and discount credits of 100, this gives 1400.
            Add("E_GROSS_LESS_DISCOUNTS", $"{agency - disc:c}");

            Add("E_DISCOUNTS", $"{disc:c}");

            Add("E_RECEIPT_TOTAL", $"{validated:c}");
            Add("E_RECEIPT_TOTAL_1", $"{validated:c}");
            Add("E_RECEIPT_TOTAL_2", $"{validated:c}");
            Add("E_RECEIPT_TOTAL_3", $"{validated:c}");
            Add("E_RECEIPT_TOTAL_4", $"{validated:c}");
            Add("E_CREDIT_TOTAL", $"{office:c}");
            Add("E_CREDIT_TOTAL_1", $"{office:c}");
            Add("E_CREDIT_TOTAL_2", $"{office:c}");
            Add("E_CREDIT_TOTAL_3", $"{office:c}");
            Add("E_CREDIT_TOTAL_4", $"{office:c}");
            Add("E_BALANCE", $"{enrolGross:c}");
            Add("E_BALANCE_1", $"{enrolGross:c}");
            Add("E_BALANCE_2", $"{enrolGross:c}");
            Add("E_BALANCE_3", $"{enrolGross:c}");
            Add("E_BALANCE_4", $"{enrolGross:c}");
            Add("E_NET_BALANCE", $"{enrolNet:c}");
            Add("E_NET_BALANCE_1", $"{enrolNet:c}");
            Add("E_NET_BALANCE_2", $"{enrolNet:c}");
            Add("E_NET_BALANCE_3", $"{enrolNet:c}");
            Add("E_NET_BALANCE_4", $"{enrolNet:c}");

            // Tax is summed over the same invoice details used for E_GROSS_TOTAL.
            decimal totalTax = invoiceDetails.Sum(i => i.TAX_AMOUNT);
            Add("TOTAL_TAX_AMOUNT", $"{totalTax:c}");

            var installments =
                ExtendedTableAdapter.NoTimeout(new STUDENT_ACCOUNT_INSTALLMENTSTableAdapter())
                    .GetData(enrolNo);
            // Tax due is the sum of each installment's outstanding tax balance, whatever its due
            // date.
            decimal totalTaxDue = installments.Sum(i => i.TAX_BALANCE);
            Add("TOTAL_TAX_DUE", $"{totalTaxDue:c}");

            // Strictly before today, unlike the <= used for the ENROL_*_DUE values, so an
            // installment due today is not counted as overdue.
            decimal totalOverdue = installments.Where(i => i.DUE_DATE < DateTime.Today)
                .Sum(i => i.BALANCE);
            Add("TOTAL_OVERDUE", $"{totalOverdue:c}");
            return this;
        }

        /// <summary>
        ///     Adds the result bookmarks for the specified result.
        /// </summary>
        /// <param name="resultNo">The result number.</param>
        public Bookmarks AddResultBookmarks(int resultNo) {
            // Looks the result up by its own number; an empty table means the number matches no
            // result and the caller gets an ArgumentException.
            var resultDs = ExtendedTableAdapter.NoTimeout(new ENGLISH_RESULTSTableAdapter()).GetData(resultNo);
            if (resultDs.Count == 0)
                throw new ArgumentException("The specified result does not exist", "resultNo");
            // Only the first row is used if the query returns more than one.
            var result = resultDs[0];
            AddDateBookmarks("RESULT_DATE", result.RESULT_DATE, false);
            Add("RESULT_TEACHER", result.TEACHER);
            Add("RESULT_LEVEL", result.CLASS_LEVEL);
            Add("RESULT_CLASS", result.CLASS_NAME);
            Add("RESULT_COMMENT", result.COMMENT);
            return this;
        }


        /// <summary>
        ///     Adds the result bookmarks by a enrolment. The result used is the most recent result in the current enrolment
        ///     period.
        /// </summary>
        /// <param name="enrolNo">The enrol number.</param>
        public Bookmarks AddResultBookmarksByEnrol(int enrolNo) {
            using (var ta = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter())) {
                // The stored procedure gives a nullable number; null means the enrolment has no
                // result, so no result keys are added and nothing is thrown.
                var resultNo = ta.P_GET_ENROL_LAST_RESULT(enrolNo);
                if (resultNo == null)
                    return this;
                return AddResultBookmarks((int)resultNo);
            }
        }

        /// <summary>
        ///     Adds the bookmarks for calculating the totals for a student.
        /// </summary>
        /// <param name="studentNo">The student number.</param>
        public Bookmarks AddStudentTotalBookmarks(int studentNo) {
            // As with the enrolment totals, all queries are skipped when the template uses none of
            // StudentTotalTokens.
            if (!_templateFields.UsesAny(StudentTotalTokens))
                return this;
            decimal gross;
            decimal agent;
            // The sums are copied into locals inside the using block, so they stay valid after the
            // table is disposed.
            using (var invoiceDetails = ExtendedTableAdapter.NoTimeout(new INVOICE_DETAILSTableAdapter())
                .GetDataByStudentNo(studentNo)) {

                gross = invoiceDetails.Sum(detail => detail.AMOUNT);
                agent = invoiceDetails.Where(detail => detail.FEE_DEF_NO == (int)StarsDB.Enums.Financial.FeeDefNo.Agent).Sum(detail => detail.AMOUNT);
            }
            decimal net = gross - agent;

            decimal receipts;
            decimal creditTotal;
            decimal account;
            using (var credits =
                ExtendedTableAdapter.NoTimeout(new CREDITTableAdapter()).GetDataByStudentNo(
                    studentNo)) {
                receipts = credits.Where(credit => credit.CREDIT_TYPE_NO == (int)StarsDB.Enums.Financial.CreditRefNo.Received).Sum(credit => credit.AMOUNT);
                creditTotal = credits.Where(credit => credit.CREDIT_TYPE_NO != (int)StarsDB.Enums.Financial.CreditRefNo.Received).Sum(credit => credit.AMOUNT);
                // The balance subtracts both receipts and other credits from gross; with gross
                // 1500, receipts 800 and credits 200 it is 500, and S_ALL_CREDIT_TOTAL on the next
                // line is 1000.
                account = gross - receipts - creditTotal;
            }
            decimal all = receipts + creditTotal;

            Add("S_GROSS_TOTAL", $"{gross:c}");
            Add("S_GROSS_TOTAL_1", $"{gross:c}");
            Add("S_GROSS_TOTAL_2", $"{gross:c}");
            Add("S_GROSS_TOTAL_3", $"{gross:c}");
            Add("S_GROSS_TOTAL_4", $"{gross:c}");

            Add("S_RECEIPT_TOTAL", $"{receipts:c}");
            Add("S_RECEIPT_TOTAL_1", $"{receipts:c}");
            Add("S_RECEIPT_TOTAL_2", $"{receipts:c}");
            Add("S_RECEIPT_TOTAL_3", $"{receipts:c}");
            Add("S_RECEIPT_TOTAL_4", $"{receipts:c}");

            Add("S_CREDIT_TOTAL", $"{creditTotal:c}");
            Add("S_CREDIT_TOTAL_1", $"{creditTotal:c}");
            Add("S_CREDIT_TOTAL_2", $"{creditTotal:c}");
            Add("S_CREDIT_TOTAL_3", $"{creditTotal:c}");
            Add("S_CREDIT_TOTAL_4", $"{creditTotal:c}");
            Add("S_BALANCE", $"{account:c}");
            Add("S_BALANCE_1", $"{account:c}");
            Add("S_BALANCE_2", $"{account:c}");
            Add("S_BALANCE_3", $"{account:c}");
            Add("S_BALANCE_4", $"{account:c}");
            Add("S_ALL_CREDIT_TOTAL", $"{all:c}");
            return this;
        }

        /// <summary>
        /// Adds teacher email and phone for a class, each under a key built as prefix + name +
        /// postfix, plus the same key with _1 to _4 appended; with an empty prefix and postfix this
        /// gives TEACHER_EMAIL through TEACHER_EMAIL_4.
        /// </summary>
        private void AddTeacherContactFields(int classNo, string bookmarkNamePostfix, string bookmarkNamePrefix) {
            // A NULL FROM_DATE or TO_DATE leaves that side of the assignment open, so only
            // teachers assigned to the class at the moment of the query match; TOP 1 has no ORDER
            // BY, so which of several matching teachers is picked is not fixed.
            string sql = @"
                SELECT TOP 1
                    T.TEACHER_EMAIL,
                    T.TEACHER_PHONE
                FROM dbo.LANG_CLASS_TEACHER LT
                INNER JOIN dbo.TEACHER T ON LT.TEACHER_NO = T.TEACHER_NO
                WHERE LT.LANG_CLASS_NO = @ClassNo
                AND (LT.FROM_DATE IS NULL OR LT.FROM_DATE <= GETDATE())
                AND (LT.TO_DATE IS NULL OR LT.TO_DATE >= GETDATE())";

            using (var db = new StarsDB(true)) {
                using (var cmd = db.NewCommand(sql)) {
                    // The class number goes in as a command parameter rather than being joined
                    // into the SQL text.
                    cmd.Parameters.AddWithValue("@ClassNo", classNo);
                    using (var dr = cmd.ExecuteReader()) {
                        if (dr.Read()) {
                            // A NULL column adds no key, so a template field for a missing email
                            // or phone keeps whatever the template itself holds.
                            if (!dr.IsDBNull(0)) {
                                string email = dr.GetString(0);
                                Add(bookmarkNamePrefix + "TEACHER_EMAIL" + bookmarkNamePostfix, email);
                                Add(bookmarkNamePrefix + "TEACHER_EMAIL" + bookmarkNamePostfix + "_1", email);
                                Add(bookmarkNamePrefix + "TEACHER_EMAIL" + bookmarkNamePostfix + "_2", email);
                                Add(bookmarkNamePrefix + "TEACHER_EMAIL" + bookmarkNamePostfix + "_3", email);
                                Add(bookmarkNamePrefix + "TEACHER_EMAIL" + bookmarkNamePostfix + "_4", email);
                            }
                            if (!dr.IsDBNull(1)) {
                                string phone = dr.GetString(1);
                                Add(bookmarkNamePrefix + "TEACHER_PHONE" + bookmarkNamePostfix, phone);
                                Add(bookmarkNamePrefix + "TEACHER_PHONE" + bookmarkNamePostfix + "_1", phone);
                                Add(bookmarkNamePrefix + "TEACHER_PHONE" + bookmarkNamePostfix + "_2", phone);
                                Add(bookmarkNamePrefix + "TEACHER_PHONE" + bookmarkNamePostfix + "_3", phone);
                                Add(bookmarkNamePrefix + "TEACHER_PHONE" + bookmarkNamePostfix + "_4", phone);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds visa fields from the student's newest visa that is not deleted, each only when its
        /// column is not NULL.
        /// </summary>
        private void AddVisaDetailFields(int studentNo) {
            // SQL Server sorts NULL lowest, so under DESC a visa with no TO_DATE comes after every
            // dated one; the LEFT JOIN keeps visas whose type has no lookup row, with a NULL type
            // name.
            string sql = @"
                SELECT TOP 1
                    CV.CODE AS VISA_CODE,
                    LC.NAME AS VISA_TYPE_NAME,
                    CV.FROM_DATE,
                    CV.TO_DATE
                FROM dbo.STUDENT S
                INNER JOIN dbo.CUSTOMER_VISA CV ON S.CUSTOMER_NO = CV.CUSTOMER_NO
                LEFT JOIN dbo.LOOKUP_CODE LC ON CV.TYPE_NO = LC.LOOKUP_CODE_NO
                WHERE S.STUD_NO = @StudentNo
                AND CV.DELETE_DATE IS NULL
                ORDER BY CV.TO_DATE DESC, CV.FROM_DATE DESC";

            using (var db = new StarsDB(true)) {
                using (var cmd = db.NewCommand(sql)) {
                    cmd.Parameters.AddWithValue("@StudentNo", studentNo);
                    using (var dr = cmd.ExecuteReader()) {
                        if (dr.Read()) {
                            if (!dr.IsDBNull(0))
                                Add("S_VISA_CODE", dr.GetString(0));
                            if (!dr.IsDBNull(1))
                                Add("S_VISA_TYPE_NAME", dr.GetString(1));
                            if (!dr.IsDBNull(2))
                                AddDateBookmarks("S_VISA_FROM_DATE", dr.GetDateTime(2), false);
                            if (!dr.IsDBNull(3))
                                AddDateBookmarks("S_VISA_TO_DATE", dr.GetDateTime(3), false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds who created and last changed the enrolment and when, each key only when its column
        /// is not NULL.
        /// </summary>
        private void AddEnrolAuditFields(int enrolNo) {
            // Both user joins are LEFT JOINs, so a missing user gives a NULL name rather than
            // dropping the row; with SQL Server's default null handling, a NULL first or last name
            // also makes the joined name NULL.
            string sql = @"
                SELECT
                    UC.FNAME + ' ' + UC.LNAME AS CREATED_BY_NAME,
                    E.ADD_DATE,
                    UM.FNAME + ' ' + UM.LNAME AS MODIFIED_BY_NAME,
                    E.CHANGE_LAST_DATE
                FROM dbo.ENROL E
                LEFT JOIN dbo.USERS UC ON E.USER_NO = UC.USER_NO
                LEFT JOIN dbo.USERS UM ON E.CHANGE_LAST_USER_NO = UM.USER_NO
                WHERE E.ENROL_NO = @EnrolNo";

            using (var db = new StarsDB(true)) {
                using (var cmd = db.NewCommand(sql)) {
                    cmd.Parameters.AddWithValue("@EnrolNo", enrolNo);
                    using (var dr = cmd.ExecuteReader()) {
                        // No row means the enrolment number matched nothing, and none of the audit
                        // keys are added.
                        if (dr.Read()) {
                            if (!dr.IsDBNull(0))
                                Add("E_CREATED_BY_NAME", dr.GetString(0));
                            if (!dr.IsDBNull(1))
                                AddDateBookmarks("E_CREATED_DATE", dr.GetDateTime(1), false);
                            if (!dr.IsDBNull(2))
                                Add("E_MODIFIED_BY_NAME", dr.GetString(2));
                            if (!dr.IsDBNull(3))
                                AddDateBookmarks("E_MODIFIED_DATE", dr.GetDateTime(3), false);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
