using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters;
using SelnoVel.Stars.WordTemplating;

// ReSharper disable once CheckNamespace
namespace SelnoVel.Stars
{
    /// <summary>
    /// An abstraction of a Microsoft Office Bookmark, which is added to the Word or Excel Document.
    /// The Name - Value Pair bookmark serves as a placeholder for dynamically generated values from the database.
    /// Below is the list of Bookmark names that exist between different forms in Stars.
    /// <list type="table" >
    ///     <listheader>
    ///         <term>Bookmark Value</term>
    ///         <description>Description, Associated Bookmarks</description>
    ///     </listheader>
    ///     <item>
    ///         <term>S_NAME + N?;</term> 
    ///         <description>Student Full Name;<br />
    ///             Associated Bookmarks:  S_LNAME, S_FNAME, S_PER_FIRST_NAME, S_PER_LAST_NAME, S_STUDENT_NAME, S_GIVEN_NAMES, S_PER_GENDER, DATE_ARRIVAL_AIRPORT, DATE_DEPARTURE_AIRPORT, DATE_ARRIVAL_NO_AIRPORT, DATE_DEPARTURE_NO_AIRPORT, DATE_FIRST_STUDY, DATE_LAST_STUDY, DATE_FIRST_HOMESTAY, DATE_LAST_HOMESTAY, S_PER_DOB, S_DOB, PNAME, AGENT_REFERRAL, S_GENDER, S_AGE, etc.
    ///         </description>
    ///     </item>
    ///     <item>
    ///         <term>PNAME</term>
    ///         <description>Page Name;<br />If Bookmark type is page, then after replacing the value, it shows the page break to the document.
    ///         </description>
    ///     </item>
    ///     <item>
    ///         <term>DATE_VISA_PREPARATION</term>
    ///         <description>Visa Preparation Date;<br />
    ///             Associated Bookmarks:  DATE_VISA_PREPARATION_NOW, DATE_VISA_PREPARATION_NOW_SHORT, DATE_VISA_PREPARATION_S, DATE_VISA_PREPARATION_SHORT, DATE_VISA_PREPARATION_SHORT_US, DATE_VISA_PREPARATION_US
    ///         </description>
    ///     </item>
    ///     <item>
    ///         <term>VISA_NAME</term>
    ///         <description>Visa Name;<br />
    ///             Associated Bookmarks:  VISA_CODE 
    ///         </description>
    ///     </item>
    ///     <item>
    ///         <term>O_NO</term>
    ///         <description>Offer No; <br />
    ///             Associated Bookmarks:  OFFER_DATE, OTHER_INSTRUCTIONS 
    ///         </description>
    ///     </item>
    ///     <item>
    ///         <term>E_NO</term>
    ///         <description>Enrolment No;<br />
    ///             Associated Bookmarks: COMMENT_ENROLMENT
    ///         </description>
    ///     </item>
    ///     <item>
    ///         <term>PH_NAME</term>
    ///         <description>Program Holiday Name;<br />
    ///             Associated Bookmarks: PHOLIDAY_ST_DATE, PHOLIDAY_ST_DATE_S, PHOLIDAY_ST_DATE_SHORT, PHOLIDAY_END_DATE, PHOLIDAY_END_DATE_S, PHOLIDAY_END_DATE_SHORT, P_DURATION
    ///         </description>
    ///     </item>
    ///     <item>
    ///         <term>C_NAME</term>
    ///         <description>Contact Name;<br />
    ///             Associated Bookmarks: C_LNAME, C_FNAME, C_NAME_POSTAMBLE, C_CONTACT_NAME, C_GENDER, C_GENDER_F, C_NAME_SALUTATION, C_NAME_GREETING, C_NAME_1, C_LNAME_1, C_FNAME_1
    ///         </description>
    ///     </item>
    ///     <item>
    ///         <term>A_NAME</term>
    ///         <description>Agent Name;<br />
    ///             Associated Bookmarks: A_ADDRESS_1, A_ADDRESS_2, A_CITY, A_STATE, A_COUNTRY, A_PO_BOX, A_ZIP_CODE, A_PHONE, A_FAX, A_EMAIL, A_WEBSITE, A_ABN, A_BSB, A_BANK_ACCOUNT, A_BANK_NAME, A_BANK_ADDRESS, A_SWIFT_CODE, A_BANK_COUNTRY, A_REMIT_COUNTRY, A_REMIT CITY, etc.
    ///         </description>
    ///     </item>
    /// </list>
    /// </summary>
    internal partial class Bookmarks : Dictionary<string, object>
    {
        /// <summary>
        /// Get the last family # from the family bookmarks.
        /// </summary>
        public int? LastFamilyNo { get; private set; }

        /// <summary>
        /// Thread-static, so each thread has its own ambient set; a thread that never calls
        /// SetAmbientTemplateFields sees null, and every new Bookmarks then uses
        /// TemplateFieldSet.All.
        /// </summary>
        [ThreadStatic]
        private static TemplateFieldSet _ambientFields;

        /// <summary>
        /// Field set consulted while adding bookmarks. It defaults to All and is replaced only by
        /// the ambient set in the constructor or by the fields argument of EnrolBookmarks.
        /// </summary>
        private TemplateFieldSet _templateFields = TemplateFieldSet.All;

        /// <summary>
        /// Initial capacity of 500 means a dictionary holding a few hundred bookmarks does not
        /// rehash as it grows.
        /// </summary>
        private Bookmarks()
            : base(500)
        {
            // set LastFamilyNo to invalid value
            LastFamilyNo = null;

            // The ambient set is read once, here, so calling SetAmbientTemplateFields or
            // ClearAmbientTemplateFields later does not affect Bookmarks objects that already
            // exist.
            if (_ambientFields != null)
                _templateFields = _ambientFields;
        }

        /// <summary>
        /// Passing null clears the ambient set, the same as ClearAmbientTemplateFields. Any other
        /// sequence is wrapped in a new TemplateFieldSet for use by Bookmarks created later on this
        /// thread.
        /// </summary>
        internal static void SetAmbientTemplateFields(IEnumerable<string> fields)
        {
            _ambientFields = fields == null ? null : new TemplateFieldSet(fields);
        }

        /// <summary>
        /// Call this when a templating run finishes so the thread does not keep filtering fields
        /// for later, unrelated Bookmarks.
        /// </summary>
        internal static void ClearAmbientTemplateFields()
        {
            _ambientFields = null;
        }

        /// <summary>
        /// Returns null when no ambient set is active on the current thread.
        /// </summary>
        internal static TemplateFieldSet GetAmbientTemplateFields()
        {
            return _ambientFields;
        }

        /// <summary>
        /// Adds the necessary student bookmarks from a TOUR_GROUP_STUDENTSRow to a new Bookmarks object.
        /// </summary>
        /// <param name="row">The student row.</param>
        /// <returns>A new Bookmarks object.</returns>
        public static Bookmarks FromTOUR_GROUP_STUDENTSRow(TourGroupDetail.TOUR_GROUP_STUDENTSRow row)
        {
            Bookmarks bookmarks = new Bookmarks();
            bookmarks.AddFromTOUR_GROUP_STUDENTSRow(row);
            return bookmarks;
        }

        /// <summary>
        /// Adds the necessary student bookmarks from a TOUR_GROUP_STUDENTSRow.
        /// </summary>
        /// <param name="row">The student row.</param>
        /// <returns>The same bookmarks object (this).</returns>
        public Bookmarks AddFromTOUR_GROUP_STUDENTSRow(TourGroupDetail.TOUR_GROUP_STUDENTSRow row)
        {
            // A null DOB is carried as a null DateTime? so that the date bookmarks are skipped and
            // GetAgeSafe receives null instead of the typed DOB accessor being read.
            DateTime? dob = row.IsDOBNull() ? (DateTime?)null : row.DOB;
            // Dictionary.Add throws ArgumentException on a duplicate key. Every key added here
            // must therefore be new to this object, including keys added before this method is
            // called when it is used on an existing instance.
            this.Add("S_NAME", Util.FormatName(row.FNAME, null, row.LNAME)); //same as S_NAME_1
            this.Add("S_PER_FIRST_NAME", row.FNAME); // same as S_FNAME_1
            this.Add("S_PER_LAST_NAME", row.LNAME); // same as S_LNAME_1
            this.AddDateBookmarksIfNotNull("S_PER_DOB", dob);
            this.Add("S_PER_GENDER", row.GENDER); // same as S_GENDER_1
            this.Add("S_LNAME", row.LNAME); // same as S_LNAME
            this.Add("S_FNAME", row.FNAME); // same as S_FNAME_1
            this.AddDateBookmarksIfNotNull("S_DOB", dob);
            this.Add("S_GENDER", row.GENDER); // same as S_GENDER
            this.Add("S_NOTES", row.NOTES); // same as S_NOTES_1
            this.Add("S_AGE", GetAgeSafe(dob));
            this.Add("S_GIVEN_NAMES", row.FNAME);
            // Joins the two names with a space only when LNAME has text, so "Ana" + "" gives "Ana"
            // and not "Ana ".
            this.Add("S_STUDENT_NAME", row.FNAME + (row.LNAME.IsNullOrEmpty() ? "" : " " + row.LNAME));

            // *** this is duplication, but we need it for bookmarks with numbered suffixes

            this.Add("S_NAME" + "_1", Util.FormatName(row.FNAME, null, row.LNAME)); //same as S_NAME_1
            this.Add("S_PER_FIRST_NAME" + "_1", row.FNAME); // same as S_FNAME_1
            this.Add("S_PER_LAST_NAME" + "_1", row.LNAME); // same as S_LNAME_1
            // The suffix overload builds keys such as S_PER_DOB…_1 and likewise adds nothing when
            // dob is null.
            this.AddDateBookmarksIfNotNull("S_PER_DOB", "_1", dob);
            this.Add("S_PER_GENDER" + "_1", row.GENDER); // same as S_GENDER_1
            this.Add("S_LNAME" + "_1", row.LNAME); // same as S_LNAME
            this.Add("S_FNAME" + "_1", row.FNAME); // same as S_FNAME_1
            this.AddDateBookmarksIfNotNull("S_DOB", "_1", dob);
            this.Add("S_GENDER" + "_1", row.GENDER); // same as S_GENDER
            this.Add("S_NOTES" + "_1", row.NOTES); // same as S_NOTES_1
            this.Add("S_AGE" + "_1", GetAgeSafe(dob));
            this.Add("S_GIVEN_NAMES" + "_1", row.FNAME);
            this.Add("S_STUDENT_NAME" + "_1", row.FNAME + (row.LNAME.IsNullOrEmpty() ? "" : " " + row.LNAME));

            this.Add("S_NAME" + "_2", Util.FormatName(row.FNAME, null, row.LNAME)); //same as S_NAME_1
            this.Add("S_PER_FIRST_NAME" + "_2", row.FNAME); // same as S_FNAME_1
            this.Add("S_PER_LAST_NAME" + "_2", row.LNAME); // same as S_LNAME_1
            this.AddDateBookmarksIfNotNull("S_PER_DOB", "_2", dob);
            this.Add("S_PER_GENDER" + "_2", row.GENDER); // same as S_GENDER_1
            this.Add("S_LNAME" + "_2", row.LNAME); // same as S_LNAME
            this.Add("S_FNAME" + "_2", row.FNAME); // same as S_FNAME_1
            this.AddDateBookmarksIfNotNull("S_DOB", "_2", dob);
            this.Add("S_GENDER" + "_2", row.GENDER); // same as S_GENDER
            this.Add("S_NOTES" + "_2", row.NOTES); // same as S_NOTES_1
            this.Add("S_AGE" + "_2", GetAgeSafe(dob));
            this.Add("S_GIVEN_NAMES" + "_2", row.FNAME);
            this.Add("S_STUDENT_NAME" + "_2", row.FNAME + (row.LNAME.IsNullOrEmpty() ? "" : " " + row.LNAME));

            this.Add("S_NAME" + "_3", Util.FormatName(row.FNAME, null, row.LNAME)); //same as S_NAME_1
            this.Add("S_PER_FIRST_NAME" + "_3", row.FNAME); // same as S_FNAME_1
            this.Add("S_PER_LAST_NAME" + "_3", row.LNAME); // same as S_LNAME_1
            this.AddDateBookmarksIfNotNull("S_PER_DOB", "_3", dob);
            this.Add("S_PER_GENDER" + "_3", row.GENDER); // same as S_GENDER_1
            this.Add("S_LNAME" + "_3", row.LNAME); // same as S_LNAME
            this.Add("S_FNAME" + "_3", row.FNAME); // same as S_FNAME_1
            this.AddDateBookmarksIfNotNull("S_DOB", "_3", dob);
            this.Add("S_GENDER" + "_3", row.GENDER); // same as S_GENDER
            this.Add("S_NOTES" + "_3", row.NOTES); // same as S_NOTES_1
            this.Add("S_AGE" + "_3", GetAgeSafe(dob));
            this.Add("S_GIVEN_NAMES" + "_3", row.FNAME);
            this.Add("S_STUDENT_NAME" + "_3", row.FNAME + (row.LNAME.IsNullOrEmpty() ? "" : " " + row.LNAME));

            this.Add("S_NAME" + "_4", Util.FormatName(row.FNAME, null, row.LNAME)); //same as S_NAME_1
            this.Add("S_PER_FIRST_NAME" + "_4", row.FNAME); // same as S_FNAME_1
            this.Add("S_PER_LAST_NAME" + "_4", row.LNAME); // same as S_LNAME_1
            this.AddDateBookmarksIfNotNull("S_PER_DOB", "_4", dob);
            this.Add("S_PER_GENDER" + "_4", row.GENDER); // same as S_GENDER_1
            this.Add("S_LNAME" + "_4", row.LNAME); // same as S_LNAME
            this.Add("S_FNAME" + "_4", row.FNAME); // same as S_FNAME_1
            this.AddDateBookmarksIfNotNull("S_DOB", "_4", dob);
            this.Add("S_GENDER" + "_4", row.GENDER); // same as S_GENDER
            this.Add("S_NOTES" + "_4", row.NOTES); // same as S_NOTES_1
            this.Add("S_AGE" + "_4", GetAgeSafe(dob));
            this.Add("S_GIVEN_NAMES" + "_4", row.FNAME);
            this.Add("S_STUDENT_NAME" + "_4", row.FNAME + (row.LNAME.IsNullOrEmpty() ? "" : " " + row.LNAME));

            this.Add("S_CUSTOM_1", row.CUSTOM_1);
            this.Add("S_CUSTOM_2", row.CUSTOM_2);
            this.Add("S_CUSTOM_3", row.CUSTOM_3);
            this.Add("S_CUSTOM_4", row.CUSTOM_4);
            this.Add("S_CUSTOM_5", row.CUSTOM_5);
            this.Add("S_CUSTOM_6", row.CUSTOM_6);
            this.Add("S_CUSTOM_7", row.CUSTOM_7);
            this.Add("S_CUSTOM_8", row.CUSTOM_8);
            this.Add("S_CUSTOM_9", row.CUSTOM_9);
            this.Add("S_CUSTOM_10", row.CUSTOM_10);

            // Family bookmarks are added only when the row has a family, so templates merged for
            // unplaced members get no family fields.
            if (!row.IsFAMILY_NONull())
                this.AddFamilyBookmarks(row.FAMILY_NO);

            // Bed bookmarks are guarded by the FAM_BED_NO null check and read BED_NO and BED_DESC.
            if (!row.IsFAM_BED_NONull())
            {
                this.Add("H_BED_NO", row.BED_NO.ToString());
                this.Add("H_BED_DESC", row.BED_DESC);
            }

            return this;
        }

        /// <summary>
        /// Adds the family bookmarks.
        /// </summary>
        /// <param name="familyNo">The family no.</param>
        /// <returns>A new Bookmarks object.</returns>
        public static Bookmarks FamilyBookmarks(int familyNo)
        {
            Bookmarks bookmarks = new Bookmarks();

            bookmarks.AddFamilyBookmarks(familyNo);

            return bookmarks;
        }

        /// <summary>
        /// Adds the Receipt bookmarks.
        /// </summary>
        /// <param name="enrolNo">The enrol no.</param>
        /// <param name="studentNo">The student no.</param>
        /// <param name="receiptNo">The receipt no.</param>
        /// <param name="agentNo">The agent no.</param>
        /// <returns></returns>
        public static Bookmarks ReceiptBookmarks(int enrolNo, int? studentNo, int receiptNo, int? agentNo)
        {
            Bookmarks bookmarks = new Bookmarks();

            // Student bookmarks are optional for receipts, but enrolment and receipt bookmarks are
            // always added.
            if (studentNo.HasValue)
                bookmarks.AddStudentBookmarks(studentNo.Value);
            bookmarks.AddEnrolBookmarks(enrolNo);
            // Agent bookmarks are skipped when there is no agent and also when agentNo is 1. The
            // same rule appears in EnrolBookmarks and TourGroupBookmarks.
            if (agentNo.HasValue && agentNo.Value != StarsDB.Codes.DirectAgentNo)
                bookmarks.AddAgentBookmarks(agentNo.Value);
            bookmarks.AddReceiptBookmarks(receiptNo);
            return bookmarks;
        }

        /// <summary>
        /// Adds the homestay bookmarks.
        /// </summary>
        /// <param name="homestayNo">The homestay no.</param>
        /// <param name="studentNo">The student no.</param>
        /// <param name="enrolNo">The enrol no.</param>
        /// <param name="offerNo">The offer no.</param>
        /// <returns></returns>
        public static Bookmarks HomestayBookmarks(int homestayNo, int studentNo, int? enrolNo, int? offerNo)
        {
            Bookmarks bookmarks = new Bookmarks();

            bookmarks.AddHomestayBookmarks(homestayNo);
            bookmarks.AddStudentBookmarks(studentNo);
            // Enrolment data takes precedence: offer bookmarks are added only when there is no
            // enrolNo. When both are null, only homestay and student bookmarks are present.
            if (enrolNo.HasValue)
            {
                bookmarks.AddEnrolBookmarks(enrolNo.Value);
                bookmarks.AddEnrolTotalBookmarks(studentNo, enrolNo.Value);
                bookmarks.AddAgentBookmarksByEnrolNo(enrolNo.Value);
            }
            else if (offerNo.HasValue)
            {
                bookmarks.AddOfferBookmarks(offerNo.Value);
            }
            return bookmarks;
        }

        /// <summary>
        /// Adds the airport bookmarks.
        /// </summary>
        /// <param name="airportNo">The airport no.</param>
        /// <param name="studentNo">The student no.</param>
        /// <param name="enrolNo">The enrol no.</param>
        /// <param name="offerNo">The offer no.</param>
        /// <returns></returns>
        public static Bookmarks AirportBookmarks(int airportNo, int studentNo, int? enrolNo, int? offerNo)
        {
            Bookmarks bookmarks = new Bookmarks();
            bookmarks.AddStudentBookmarks(studentNo);
            bookmarks.AddAirportBookmarks(airportNo);

            // As with homestays, the offer is used only when there is no enrolment.
            if (enrolNo.HasValue)
            {
                bookmarks.AddEnrolBookmarks(enrolNo.Value);
                bookmarks.AddAgentBookmarksByEnrolNo(enrolNo.Value);
            }
            else if (offerNo.HasValue)
            {
                bookmarks.AddOfferBookmarks(offerNo.Value);
            }

            return bookmarks;
        }

        /// <summary>
        /// Adds the enrol bookmarks.
        /// </summary>
        /// <param name="enrolNo">The enrol no.</param>
        /// <param name="studentNo">The student no.</param>
        /// <param name="agentNo">The agent no.</param>
        /// <returns></returns>
        public static Bookmarks EnrolBookmarks(int enrolNo, int studentNo, int? agentNo, TemplateFieldSet fields = null)
        {
            Bookmarks bookmarks = new Bookmarks();
            // This overwrites any ambient field set the constructor picked up, so a null fields
            // argument means All here even while an ambient set is active.
            bookmarks._templateFields = fields ?? TemplateFieldSet.All;
            // Order matters only for keys that could collide. Each Add method must contribute
            // distinct keys, or Dictionary.Add throws partway through.
            bookmarks.AddStudentBookmarks(studentNo);
            bookmarks.AddHomestayBookmarksByEnrolNo(enrolNo);
            bookmarks.AddAirportBookmarksByEnrolNo(enrolNo);
            bookmarks.AddEnrolBookmarks(enrolNo);
            if (agentNo.HasValue && agentNo.Value != StarsDB.Codes.DirectAgentNo)
                bookmarks.AddAgentBookmarks(agentNo.Value);
            bookmarks.AddEnrolTotalBookmarks(studentNo, enrolNo);
            return bookmarks;
        }

        /// <summary>
        /// Adds the tour group bookmarks.
        /// </summary>
        /// <param name="enrolNo">The enrol no.</param>
        /// <param name="tourGroupID">The tour group ID.</param>
        /// <param name="agentNo">The agent no.</param>
        /// <returns></returns>
        public static Bookmarks TourGroupBookmarks(int? enrolNo, int tourGroupID, int? agentNo)
        {
            Bookmarks bookmarks = new Bookmarks();
            bookmarks.AddTourGroupBookmarks(tourGroupID, agentNo);
            if (agentNo.HasValue && agentNo.Value != StarsDB.Codes.DirectAgentNo)
                bookmarks.AddAgentBookmarks(agentNo.Value);

            // With an enrolment, enrolment and total bookmarks are used. Without one, the group's
            // offer items fill the template.
            if (enrolNo.HasValue)
            {
                bookmarks.AddTourGroupEnrolBookmarks(enrolNo.Value);
                bookmarks.AddEnrolTotalBookmarks(enrolNo.Value);
            }
            else // add offer item bookmarks instead
            {
                bookmarks.AddTourGroupOfferItemBookmarks(tourGroupID);
            }

            return bookmarks;
        }

        /// <summary>
        /// Adds the tour group receipt bookmarks.
        /// </summary>
        /// <param name="enrolNo">The enrol no.</param>
        /// <param name="tourGroupID">The tour group ID.</param>
        /// <param name="receiptNo">The receipt no.</param>
        /// <param name="agentNo">The agent no.</param>
        /// <returns></returns>
        public static Bookmarks TourGroupReceiptBookmarks(int enrolNo, int tourGroupID, int receiptNo, int? agentNo)
        {
            // Builds on TourGroupBookmarks and passes enrolNo as non-null, so the enrolment branch
            // is always taken.
            Bookmarks bookmarks = TourGroupBookmarks(enrolNo, tourGroupID, agentNo);
            bookmarks.AddReceiptBookmarks(receiptNo);
            return bookmarks;
        }

        /// <summary>
        /// Adds the agent bookmarks.
        /// </summary>
        /// <param name="agentNo">The agent no.</param>
        /// <returns>A new Bookmarks object.</returns>
        public static Bookmarks AgentBookmarks(int agentNo)
        {
            Bookmarks bookmarks = new Bookmarks();
            bookmarks.AddAgentBookmarks(agentNo);
            return bookmarks;
        }

        /// <summary>
        /// Adds the offer bookmarks using customer numbers instead of standard numbers.
        /// </summary>
        /// <param name="offerNo">The offer no.</param>
        /// <param name="StudentCustomerNo">The student customer no.</param>
        /// <param name="AgentCustomerNo">The agent customer no.</param>
        /// <returns>A new Bookmarks object.</returns>
        public static Bookmarks OfferBookmarksByCustomerNo(int offerNo, int StudentCustomerNo, int? AgentCustomerNo)
        {
            Bookmarks bookmarks = new Bookmarks();
            // The offer is looked up by offerNo, while the student and agent are looked up by
            // customer number, not by their own numbers.
            bookmarks.AddOfferBookmarks(offerNo);
            bookmarks.AddStudentBookmarksByCustomerNo(StudentCustomerNo);
            if (AgentCustomerNo.HasValue)
                bookmarks.AddAgentBookmarksByCustomerNo(AgentCustomerNo.Value);
            bookmarks.AddOfferItemBookmarks(offerNo);

            return bookmarks;
        }

        /// <summary>
        /// Adds the airport bookmarks for each offer item in a non-enrolment offer.
        /// </summary>
        /// <param name="offerNo">The offer no.</param>
        /// <returns>A collection of bookmarks objects.</returns>
        public static IEnumerable<Bookmarks> OfferAirportBookmarks(int offerNo)
        {
            // get offer information
            DataSets.BookmarksDataSet.OFFER_ITEMDataTable offerItems = new OFFER_ITEMTableAdapter().NoTimeout().GetData(offerNo);

            // get airport items
            var AirportItems = offerItems.Where(item => item.TYPE_NO == (int)StarsDB.Enums.ProductType.AirportTransfer).OrderBy(item => item.FROM_DATE);

            // Bookmark for airport pickups
            foreach (DataSets.BookmarksDataSet.OFFER_ITEMRow airportRow in AirportItems)
            {
                // Each item gets a fresh Bookmarks object, because the same T_ keys recur for
                // every item and would throw on Add if they shared one dictionary.
                Bookmarks bookmarks = new Bookmarks();
                bookmarks.AddDateBookmarks("T_APU_DATE", airportRow.FROM_DATE);
                bookmarks.Add("T_NOTES", airportRow.NOTES);
                bookmarks.Add("T_FEE_NAME", airportRow.NAME);
                bookmarks.Add("T_DESCRIPTION", airportRow.DESCRIPTION);
                bookmarks.Add("T_APU_DATE_S", string.Format("{0:d MMMM yyyy}", airportRow.FROM_DATE));
                // HH:mm is a 24-hour clock, so 2:05 pm gives "14:05".
                bookmarks.Add("T_TIME", airportRow.FROM_DATE.ToString("HH:mm"));
                bookmarks.Add("T_FLIGHT", airportRow.CUSTOM_1);
                bookmarks.Add("T_PU_BY", airportRow.CUSTOM_2);
                bookmarks.Add("T_PU_FROM", airportRow.CUSTOM_3);
                bookmarks.Add("T_PU_TO", airportRow.CUSTOM_4);

                yield return bookmarks;
            }
        }

        /// <summary>
        /// Adds the airport bookmarks for each tour group offer item
        /// </summary>
        /// <param name="tourGroupID">The Tour Group ID</param>
        /// <returns>A collection of bookmarks objects</returns>
        public static IEnumerable<Bookmarks> TourGroupAirportBookmarks(int tourGroupID)
        {
            DataSets.BookmarksDataSet.TOUR_GROUPSRow tourRow;
            // Indexing [0] throws when the tour group id returns no rows. As an iterator, this
            // happens on the first MoveNext, not at the call.
            using (TOUR_GROUPSTableAdapter adapter = new TOUR_GROUPSTableAdapter().NoTimeout())
                tourRow = adapter.GetData(tourGroupID)[0];

            // get offer information
            DataSets.BookmarksDataSet.TOUR_GROUP_OFFER_ITEMSDataTable offerItems;
            using (TOUR_GROUP_OFFER_ITEMSTableAdapter adapter = new TOUR_GROUP_OFFER_ITEMSTableAdapter().NoTimeout())
                offerItems = adapter.GetData(tourGroupID);

            // get airport items
            var AirportItems = offerItems.Where(item => item.TYPE_NO == (int)StarsDB.Enums.ProductType.AirportTransfer).OrderBy(item => DateTime.ParseExact(item.DATA_5, "o", System.Globalization.CultureInfo.InvariantCulture));

            // Bookmark for airport pickups
            foreach (DataSets.BookmarksDataSet.TOUR_GROUP_OFFER_ITEMSRow airportRow in AirportItems)
            {
                Bookmarks bookmarks = new Bookmarks();
                // The parse repeats the sort key because the ordered sequence yields only rows,
                // not the parsed dates.
                DateTime APUDate = DateTime.ParseExact(airportRow.DATA_5, "o", System.Globalization.CultureInfo.InvariantCulture);
                bookmarks.AddDateBookmarks("T_APU_DATE", APUDate);
                bookmarks.Add("T_FEE_NAME", airportRow.NAME);
                bookmarks.Add("T_DESCRIPTION", airportRow.DESCRIPTION);
                bookmarks.Add("T_APU_DATE_S", string.Format("{0:d MMMM yyyy}", APUDate));
                bookmarks.Add("T_TIME", APUDate.ToString("HH:mm"));
                // Tour group items keep flight and pickup details in DATA_1 to DATA_4, where plain
                // offer items use CUSTOM_1 to CUSTOM_4.
                bookmarks.Add("T_FLIGHT", airportRow.DATA_1);
                bookmarks.Add("T_PU_BY", airportRow.DATA_2);
                bookmarks.Add("T_PU_FROM", airportRow.DATA_3);
                bookmarks.Add("T_PU_TO", airportRow.DATA_4);

                yield return bookmarks;
            }
        }

        /// <summary>
        /// Adds the homestay bookmarks for each offer item in a non-enrolment offer.
        /// </summary>
        /// <param name="offerNo">The offer no.</param>
        /// <returns>A collection of bookmarks objects.</returns>
        public static IEnumerable<Bookmarks> OfferHomestayBookmarks(int offerNo)
        {
            // get offer information
            DataSets.BookmarksDataSet.OFFER_ITEMDataTable offerItems = new OFFER_ITEMTableAdapter().NoTimeout().GetData(offerNo);

            // get homestays
            var HomestayItems = offerItems
                .Where(item => item.TYPE_NO == (int)StarsDB.Enums.ProductType.Accommodation)
                .OrderBy(item => item.FROM_DATE);

            // One Bookmarks object is yielded per homestay item (TYPE_NO 3), ordered by FROM_DATE.
            foreach (DataSets.BookmarksDataSet.OFFER_ITEMRow homestayRow in HomestayItems)
            {
                Bookmarks bookmarks = new Bookmarks();
                bookmarks.AddDateBookmarks("H_FROM_DATE", homestayRow.FROM_DATE);
                bookmarks.AddDateBookmarks("H_TO_DATE", homestayRow.TO_DATE);
                bookmarks.Add("H_NOTES", homestayRow.NOTES);
                bookmarks.Add("H_FEE_NAME", homestayRow.NAME);
                bookmarks.Add("H_DESCRIPTION", homestayRow.DESCRIPTION);

                // Duration counts whole days between the two dates, ignoring any time-of-day
                // remainder, and is split into weeks and leftover days. For example, 17 days gives
                // 2 weeks and 3 days, rendered as "2" + week text + ", 3" + day text. 14 days
                // gives weeks only, with no day part, and 0 days gives a day count of 0.
                TimeSpan duration = homestayRow.TO_DATE - homestayRow.FROM_DATE;
                var durationWeeks = duration.Days / 7;
                var durationDays = duration.Days % 7;
                bookmarks.Add("H_DURATION", durationWeeks > 0 ? durationWeeks + Util.SmartPlural(durationWeeks, " week") + (durationDays > 0 ? ", " + durationDays + Util.SmartPlural(durationDays," day") : "") : durationDays + Util.SmartPlural(durationDays," day"));

                // Family bookmarks are added only when the item has a provider, looked up by
                // customer number.
                if (!homestayRow.IsPROVIDER_CUSTOMER_NONull())
                    bookmarks.AddFamilyBookmarksByCustomerNo(homestayRow.PROVIDER_CUSTOMER_NO);

                yield return bookmarks;
            }
        }

        /// <summary>
        /// Adds the homestay bookmarks for each homestay in a tour group offer.
        /// </summary>
        /// <param name="tourGroupID">The tour group id.</param>
        /// <returns>A collection of bookmarks objects.</returns>
        public static IEnumerable<Bookmarks> TourGroupHomestayBookmarks(int tourGroupID)
        {
            // get TourGroup information
            DataSets.BookmarksDataSet.TOUR_GROUPSRow tourRow;
            // Indexing [0] throws when no tour group row exists. As with airports, this happens on
            // the first MoveNext of the returned sequence.
            using (TOUR_GROUPSTableAdapter adapter = new TOUR_GROUPSTableAdapter().NoTimeout())
                tourRow = adapter.GetData(tourGroupID)[0];

            // get offer information
            DataSets.BookmarksDataSet.TOUR_GROUP_OFFER_ITEMSDataTable offerItems;
            using (TOUR_GROUP_OFFER_ITEMSTableAdapter adapter = new TOUR_GROUP_OFFER_ITEMSTableAdapter().NoTimeout())
                offerItems = adapter.GetData(tourGroupID);

            // get homestays
            var HomestayItems = offerItems
                .Where(item => item.TYPE_NO == (int)StarsDB.Enums.ProductType.Accommodation);

            foreach (DataSets.BookmarksDataSet.TOUR_GROUP_OFFER_ITEMSRow homestayRow in HomestayItems)
            {
                Bookmarks bookmarks = new Bookmarks();
                // Every homestay item takes its dates from the tour group's accommodation dates,
                // not from the item itself, so all yielded objects share the same H_FROM_DATE,
                // H_TO_DATE and H_DURATION.
                bookmarks.AddDateBookmarks("H_FROM_DATE", tourRow.ACCOM_ST_DATE);
                bookmarks.AddDateBookmarks("H_TO_DATE", tourRow.ACCOM_END_DATE);
                bookmarks.Add("H_FEE_NAME", homestayRow.NAME);
                bookmarks.Add("H_DESCRIPTION", homestayRow.DESCRIPTION);

                // This is the same week/day split as for offer homestays. For example, 10 days
                // gives 1 week and 3 days.
                TimeSpan duration = tourRow.ACCOM_END_DATE - tourRow.ACCOM_ST_DATE;
                var durationWeeks = duration.Days / 7;
                var durationDays = duration.Days % 7;
                bookmarks.Add("H_DURATION", durationWeeks > 0 ? durationWeeks + Util.SmartPlural(durationWeeks, " week") + (durationDays > 0 ? ", " + durationDays + Util.SmartPlural(durationDays, " day") : "") : durationDays + Util.SmartPlural(durationDays, " day"));

                yield return bookmarks;
            }
        }
    }
}
