/*
 * Holds four unrelated enums: keys for data grid views across the app's screens, shell item kinds,
 * a byte-sized product version with a display description, and time granularities ranked from
 * Seconds (0) up to Years (5).
 */
using System.ComponentModel;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Values are implicit and start at 0 in declaration order, so StudentSearch is 0. A member
    /// inserted mid-list renumbers every member after it, while appending at the end keeps existing
    /// numbers.
    /// </summary>
    public enum StarsDataGridViewIdentifiers
    {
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
        TeacherSearch,
        RoomSearch,
        CourseSearch,
        FacultySearch,
        ModuleSearch,
        FeeSearch,
        UserSearch,
        SupplierSearch,
        LanguageEnrolSearch,
        LanguageEnrolDetailsChanges,
        LanguageEnrolDetailsFeesInvoice,
        LanguageEnrolDetailsFeesTransaction,
        LanguageEnrolDetailsLeave,
        LanguageEnrolDetailsAbsence,
        LanguageEnrolDetailsResults,
        LanguageEnrolDetailsClassChange,
        OfferSearch,
        OfferDetailsItems,
        OfferDetailsInstalments,
        HomestaySearch,
        FamilySearch,
        FamilyMembers,
        FamilyBeds,
        FamilyPlacements,
        FamilyDiary,
        FamilyPayments,
        AgentSearch,
        AgentDetailsDiary,
        AgentDetailsStudentEnrol,
        AgentDetailsCommission,
        AgentDetailsEmployee,
        SchedulePaymentsSearch,
        SchedulePaymentsView,
        SchedulePaymentsInsurance,
        SchedulePaymentsAirport,
        SchedulePaymentsAccomArr,
        SchedulePaymentsAgent,
        SchedulePaymentsHomestay,
        LangClasses,
        DiaryStudent,
        DiaryAgent,
        DiaryAccommodationProvider,
        StudentSearchPopup,
        AirportTransferSearch,
        StudentAccountPrint,
        StudentDetailsHomestaySchedPay,
        NewInvoiceItems,
        LangClassBulkAbsence,
        AgentDetailsStudentOffer,
        InvoiceSearch,
        ReceiptSearch,
        AgentDetailsIncentives,
        LanguageEnrolBulkResult,

        //Tour Group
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

        //Module Enrolments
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

        LanguageClassTeacherHours,

        CourseProductAutoInclude,
        FeeProductAutoInclude,

        StudentDetailAttendanceWarning,
        AgentDetailsCommissionPayments
    }

    /// <summary>
    /// Three kinds of shell item: a file system folder, a file, or a special folder.
    /// </summary>
    public enum ShellItemType
    {
        FileSystemFolder,
        File,
        SpecialFolder
    }

    /// <summary>
    /// Byte-backed, so each value must fit 0 to 255; Stars8Standard is pinned to 8, and its
    /// Description attribute carries the display text.
    /// </summary>
    internal enum Versions : byte
    {
        [Description("Stars 8 - Standard")]
        Stars8Standard = 8
    }

    /// <summary>
    /// Numbered from finest to coarsest, so granularities compare by size: Years (5) &gt; Months
    /// (4) &gt; Days (3), and Seconds is 0, the default value.
    /// </summary>
    public enum TimeGranularity
    {
        Years = 5,
        Months = 4,
        Days = 3,
        Hours = 2,
        Minutes = 1,
        Seconds = 0
    }
}
