/*
 * Defines two obsolete types for grid layouts: a serializable record of one column's name, display
 * position, width and visibility, and an enum whose members name individual grids across student,
 * agent, enrolment, tour and other screens. Both carry [Obsolete], so any use compiles with a
 * warning.
 */
using System;
namespace Fenneto.Stars
{
	/// <summary>
	/// [Serializable] lets the runtime's serializers write the public fields as they stand, so
	/// renaming or retyping a field changes the stored shape.
	/// </summary>
	[Serializable]
    [Obsolete]
	public struct ColumnData
	{
		public string ColumnName;
		public int DisplayIndex;
		public int Width;
		public bool Visible;
	}

    /// <summary>
    /// No member has an explicit value, so each takes its position counting from 0: StudentSearch
    /// is 0, StudentDetailsECOE is 9 and TeacherSearch is 10. Inserting or reordering members
    /// shifts every later value, which would mismatch any value stored as a number.
    /// </summary>
    [Obsolete]
    public enum StarsDataGridViewIdentifiers
    {
        // Student
        StudentSearch,
        StudentDetailsEnrol,
        StudentDetailsOffer,
        StudentDetailsDiary,
        StudentDetailsContacts,
        StudentDetailsHomestayPlacements,
        StudentDetailsAirport,
        StudentDetailsVisa,
        StudentDetailsInsurance,
        StudentDetailsECOE,

        // Teacher
        TeacherSearch,

        // Room
        RoomSearch,

        // Course
        CourseSearch,

        // Faculty
        FacultySearch,

        // Module
        ModuleSearch,

        // Fee
        FeeSearch,

        // User
        UserSearch,

        // Supplier
        SupplierSearch,

        // Language Enrolment
        LanguageEnrolSearch,
        LanguageEnrolDetailsChanges,
        LanguageEnrolDetailsFeesInvoice,
        LanguageEnrolDetailsFeesTransaction,
        LanguageEnrolDetailsLeave,
        LanguageEnrolDetailsAbsence,
        LanguageEnrolDetailsResults,
        LanguageEnrolDetailsClassChange,

        // Offer
        OfferSearch,
        OfferDetailsItems,
        OfferDetailsInstalments,

        // Homestay
        HomestaySearch,

        // Family
        FamilySearch,
        FamilyMembers,
        FamilyBeds,
        FamilyPlacements,
        FamilyDiary,
        FamilyPayments,

        // Agent
        AgentSearch,
        AgentDetailsDiary,
        AgentDetailsStudentEnrol,
        AgentDetailsCommission,
        AgentDetailsEmployee,

        // Schedule Payments
        SchedulePaymentsSearch,
        SchedulePaymentsView,
        SchedulePaymentsInsurance,
        SchedulePaymentsAirport,
        SchedulePaymentsAccomArr,
        SchedulePaymentsAgent,
        SchedulePaymentsHomestay,

        // Language Class
        LangClasses,
        DiaryStudent,
        DiaryAgent,
        DiaryAccommodationProvider,
        StudentSearchPopup,

        // Airport Transfer
        AirportTransferSearch,

        StudentAccountPrint,

        // Homestay scheduled Payments
        StudentDetailsHomestaySchedPay,
        /// <summary>
        /// The members from here to LanguageEnrolBulkResult cover invoices, receipts, agents and
        /// enrolments, not only the heading above; the headings are grouping aids with no effect on
        /// values.
        /// </summary>
        NewInvoiceItems,
        LangClassBulkAbsence,
        AgentDetailsStudentOffer,
        InvoiceSearch ,
        ReceiptSearch,
        AgentDetailsIncentives,
        LanguageEnrolBulkResult,

        // Tours
        TourGroupSearch,
        TourGroupFeesOfferItems,
        TourGroupFeesInvoice,
        TourGroupFeesTransaction,
        TourGroupAirport,
        TourGroupStudents,
        TourGroupHomestay,
        TourGroupClasses,
        DrawdownsCalculatedDetail,
        DrawdownsPrevious,

        // Module Enrolment
        ModuleEnrolSearch,
        ModuleEnrolDetailsChanges,
        ModuleEnrolDetailsFeesInvoice,
        ModuleEnrolDetailsFeesTransaction,
        ModuleEnrolDetailsLeave,
        ModuleEnrolDetailsClass,
        CourseModules,
        LanguageEnrolModules,
        ModuleEnrolModules,
        AgentCommissionChangeHistory,
        ModuleEnrolBookingHistory,
        LanguageEnrolDetailsDiary,

        // Language Class Teacher Hours
        LanguageClassTeacherHours,
        CourseProductAutoInclude,
        FeeProductAutoInclude,
        /// <summary>
        /// New members go after this one so that the numbers of all existing members stay the same.
        /// </summary>
        StudentDetailAttendanceWarning
    }
}
