/*
 * Fills this string-keyed bookmark dictionary with values for a student's homestay, a language
 * class and the student's fee totals, reading each from a table adapter wrapped by NoTimeout.
 * Every public method returns this, so calls can be chained on one instance. Most values are
 * stored under a base key and again under the same key with suffixes _1 to _4, all holding one
 * value. The enrolment overload picks a single homestay row and hands it to the row-based
 * AddHomestayBookmarks, and the student totals method finishes by calling the enrolment-only
 * totals overload.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars
{
    partial class Bookmarks : Dictionary<string, object>
    {
        /// <summary>
        /// Chooses one non-cancelled homestay by priority and adds its bookmarks. First choice is a
        /// stay already started that ends more than seven days from today. Next is a stay starting
        /// within the next six days. Then come any stay covering today, any future stay, any
        /// finished stay, and finally the first row. Example: with a stay ending in three days and
        /// another starting in two, the one starting in two days wins.
        /// </summary>
        public Bookmarks AddHomestayBookmarksByEnrolNo(int enrolNo)
        {
            var homestay = new DataSets.BookmarksDataSetTableAdapters.HOMESTAYTableAdapter().NoTimeout<HOMESTAYTableAdapter>().GetDataByEnrolNo(EnrolNo: enrolNo);
            var activeHomestays = homestay.Where(x => x.STATUS_NO != (short)StarsDB.Enums.HomestayStatus.Cancelled).ToList();
            // With no active homestay the dictionary is returned unchanged, so no homestay keys
            // are added.
            if (activeHomestays.Count == 0) return this;
            var h1 = activeHomestays.FirstOrDefault(x => x.FROM_DATE <= DateTime.Today && x.TO_DATE > DateTime.Today.AddDays(7));
            var h2 = activeHomestays.FirstOrDefault(x => x.FROM_DATE > DateTime.Today && x.FROM_DATE < DateTime.Today.AddDays(7));
            var h3 = activeHomestays.FirstOrDefault(x => x.FROM_DATE <= DateTime.Today && x.TO_DATE >= DateTime.Today);
            var h4 = activeHomestays.FirstOrDefault(x => x.FROM_DATE > DateTime.Today);
            var h5 = activeHomestays.FirstOrDefault(x => x.TO_DATE < DateTime.Today);
            // First cannot throw here, because the list was checked to be non-empty above.
            var h6 = activeHomestays.First();
            var h = h1 ?? h2 ?? h3 ?? h4 ?? h5 ?? h6;
            return AddHomestayBookmarks(h);
        }

        /// <summary>
        /// Indexes row 0 directly, so a homestay number that returns no rows throws instead of
        /// adding nothing.
        /// </summary>
        public Bookmarks AddHomestayBookmarks(int homestayNo)
        {
            var homestay = new DataSets.BookmarksDataSetTableAdapters.HOMESTAYTableAdapter().NoTimeout<HOMESTAYTableAdapter>().GetData(homestayNo);
            return AddHomestayBookmarks(homestay[0]);
        }

        /// <summary>
        /// Keys are prefix + name + postfix, plus _1 to _4 variants. For example, prefix "A_" and
        /// postfix "2" give "A_CLASS2" and "A_CLASS2_1". A null prefix concatenates as empty text.
        /// </summary>
        public Bookmarks AddClassBookmarks(int classNo, string BookmarkNamePostfix, string BookmarkNamePrefix)
        {
            var classData = new DataSets.BookmarksDataSetTableAdapters.LANG_CLASSTableAdapter().NoTimeout<LANG_CLASSTableAdapter>().GetData(classNo)[0];
            Add(BookmarkNamePrefix + "CLASS" + BookmarkNamePostfix, classData.LANG_CLASS_CODE);
            Add(BookmarkNamePrefix + "CLASS" + BookmarkNamePostfix + "_1", classData.LANG_CLASS_CODE);
            Add(BookmarkNamePrefix + "CLASS" + BookmarkNamePostfix + "_2", classData.LANG_CLASS_CODE);
            Add(BookmarkNamePrefix + "CLASS" + BookmarkNamePostfix + "_3", classData.LANG_CLASS_CODE);
            Add(BookmarkNamePrefix + "CLASS" + BookmarkNamePostfix + "_4", classData.LANG_CLASS_CODE);

            // Room, teacher and level keys are only added when their column is not null, so
            // templates may find those bookmarks absent. The TEACHER_NAME keys hold TEACHER_CODE.
            if (!classData.IsROOM_DESCNull())
            {
                Add(BookmarkNamePrefix + "ROOM_NAME" + BookmarkNamePostfix, classData.ROOM_DESC);
                Add(BookmarkNamePrefix + "ROOM_NAME" + BookmarkNamePostfix + "_1", classData.ROOM_DESC);
                Add(BookmarkNamePrefix + "ROOM_NAME" + BookmarkNamePostfix + "_2", classData.ROOM_DESC);
                Add(BookmarkNamePrefix + "ROOM_NAME" + BookmarkNamePostfix + "_3", classData.ROOM_DESC);
                Add(BookmarkNamePrefix + "ROOM_NAME" + BookmarkNamePostfix + "_4", classData.ROOM_DESC);
            }

            if (!classData.IsTEACHER_CODENull())
            {
                Add(BookmarkNamePrefix + "TEACHER_NAME" + BookmarkNamePostfix, classData.TEACHER_CODE);
                Add(BookmarkNamePrefix + "TEACHER_NAME" + BookmarkNamePostfix + "_1", classData.TEACHER_CODE);
                Add(BookmarkNamePrefix + "TEACHER_NAME" + BookmarkNamePostfix + "_2", classData.TEACHER_CODE);
                Add(BookmarkNamePrefix + "TEACHER_NAME" + BookmarkNamePostfix + "_3", classData.TEACHER_CODE);
                Add(BookmarkNamePrefix + "TEACHER_NAME" + BookmarkNamePostfix + "_4", classData.TEACHER_CODE);
            }

            if (!classData.IsCLASS_TYPE_DESCNull())
            {
                Add(BookmarkNamePrefix + "LEVEL_NAME" + BookmarkNamePostfix, classData.CLASS_TYPE_DESC);
                Add(BookmarkNamePrefix + "LEVEL_NAME" + BookmarkNamePostfix + "_1", classData.CLASS_TYPE_DESC);
                Add(BookmarkNamePrefix + "LEVEL_NAME" + BookmarkNamePostfix + "_2", classData.CLASS_TYPE_DESC);
                Add(BookmarkNamePrefix + "LEVEL_NAME" + BookmarkNamePostfix + "_3", classData.CLASS_TYPE_DESC);
                Add(BookmarkNamePrefix + "LEVEL_NAME" + BookmarkNamePostfix + "_4", classData.CLASS_TYPE_DESC);
            }

            // A failure while adding teacher contact fields is only written to debug output. The
            // class keys already added stay, and the method still returns normally.
            try
            {
                AddTeacherContactFields(classNo, BookmarkNamePostfix, BookmarkNamePrefix ?? "");
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Warning: Failed to add teacher contact fields: " + ex.Message);
            }

            return this;
        }

        public Bookmarks AddClassBookmarks(int classNo, string BookmarkNamePostfix)
        {
            // Passing a null prefix gives the same keys as an empty prefix.
            return AddClassBookmarks(classNo, BookmarkNamePostfix, null);
        }

        /// <summary>
        /// The dues queries only run when the template uses at least one of StudEnrolTotalTokens.
        /// The enrolment totals are added in either case.
        /// </summary>
        public Bookmarks AddEnrolTotalBookmarks(int studentNo, int enrolNo)
        {
            if (_templateFields.UsesAny(StudEnrolTotalTokens))
            {
                var invoiceDetails = new DataSets.BookmarksDataSetTableAdapters.INVOICE_DETAILSTableAdapter().NoTimeout<INVOICE_DETAILSTableAdapter>().GetDataByStudentNo(StudentNo: studentNo);
                // Only dues with a positive AMOUNT are counted, so zero and negative rows affect
                // no total.
                var dues = new DataSets.BookmarksDataSetTableAdapters.DUETableAdapter().NoTimeout<DUETableAdapter>().GetDataByStudentNo(StudentNo: studentNo).Where(d => d.AMOUNT > 0).OrderBy(d => d.FEE_DEF_NO).ToList();
                var totalGross = dues.Sum(d => d.AMOUNT);
                var totalAgent = dues.Where(detail => detail.FEE_DEF_NO == (int)StarsDB.Enums.Financial.FeeDefNo.Agent).Select(detail => detail.AMOUNT).Sum();
                // Net is gross minus the agent fee rows. Example: dues of 500 and an agent fee of
                // 200 give gross 700, agent 200 and net 500.
                var netTotal = totalGross - totalAgent;
                // The "c" format renders the amount as currency in the current culture.
                Add("STUD_GROSS_TOTAL", string.Format("{0:c}", totalGross));
                Add("STUD_GROSS_TOTAL_1", string.Format("{0:c}", totalGross));
                Add("STUD_GROSS_TOTAL_2", string.Format("{0:c}", totalGross));
                Add("STUD_GROSS_TOTAL_3", string.Format("{0:c}", totalGross));
                Add("STUD_GROSS_TOTAL_4", string.Format("{0:c}", totalGross));
                Add("STUD_AGENT_TOTAL", string.Format("{0:c}", totalAgent));
                Add("STUD_AGENT_TOTAL_1", string.Format("{0:c}", totalAgent));
                Add("STUD_AGENT_TOTAL_2", string.Format("{0:c}", totalAgent));
                Add("STUD_AGENT_TOTAL_3", string.Format("{0:c}", totalAgent));
                Add("STUD_AGENT_TOTAL_4", string.Format("{0:c}", totalAgent));
                Add("STUD_NET_TOTAL", string.Format("{0:c}", netTotal));
                Add("STUD_NET_TOTAL_1", string.Format("{0:c}", netTotal));
                Add("STUD_NET_TOTAL_2", string.Format("{0:c}", netTotal));
                Add("STUD_NET_TOTAL_3", string.Format("{0:c}", netTotal));
                Add("STUD_NET_TOTAL_4", string.Format("{0:c}", netTotal));

                // The due figures only count rows with DUE_DATE today or earlier. Unlike the
                // totals above, they have no _1 to _4 variants.
                var totalGrossDue = dues.Where(x => x.DUE_DATE <= DateTime.Today).Sum(d => d.AMOUNT);
                var totalAgentDue = dues.Where(detail => detail.DUE_DATE <= DateTime.Today && detail.FEE_DEF_NO == (int)StarsDB.Enums.Financial.FeeDefNo.Agent).Select(detail => detail.AMOUNT).Sum();
                var netTotalDue = totalGrossDue - totalAgentDue;
                Add("STUD_GROSS_DUE", string.Format("{0:c}", totalGrossDue));
                Add("STUD_AGENT_DUE", string.Format("{0:c}", totalAgentDue));
                Add("STUD_NET_DUE", string.Format("{0:c}", netTotalDue));
            }
            return AddEnrolTotalBookmarks(enrolNo);
        }
    }
}
