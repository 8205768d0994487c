/*
 * Defines shared enumerations: two byte-backed lookup enums whose members carry display text in
 * DescriptionAttribute, and the Permissions enum of numbered rights. Every member has an explicit
 * value, so a member's number does not depend on its position, and members are grouped by area
 * rather than by numeric order. Inside each area the numbers are scattered, with high numbers such
 * as StudentModifyStudentNo = 145 sitting beside low ones of the same area. None of the types has
 * behaviour of its own.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.ComponentModel;
using SelnoVel.Stars;
using SelnoVel.Stars.Business;

namespace SelnoVel.Stars
{
  /// <summary>
  /// Backed by byte, so each value must lie between 0 and 255; the members are not in numeric order
  /// (26 then 3), and the default value zero matches no member.
  /// </summary>
  internal enum DistributionCenters : byte
  {
    /// <summary>
    /// The label in Description is separate from the member name, and code can read it through
    /// reflection, so renaming either leaves the other unchanged.
    /// </summary>
    [Description("Bluewater Partners - Australia")]
    VelbeRexAustralia = 26,
    [Description("Bluewater Partners - Japan")]
    VelbeRexJapan = 3
  }

  /// <summary>
  /// Also byte-backed with a single member at 45, so here too the default value zero matches no
  /// named member.
  /// </summary>
  internal enum Localizations : byte
  {
    [Description("Australian English (en-au)")]
    AustralianEnglish = 45
  }

  /// <summary>
  /// Backed by int; each right has a fixed explicit number, so code that compares or stores the
  /// number rather than the name sees the same value if members are moved. C# does not reject two
  /// members with the same number, so a new right needs a number not already taken.
  /// </summary>
  public enum Permissions
  {
    //Students Visa
    Student = 1,
    StudentModify = 2,
    /// <summary>
    /// Listed with the Student rights but numbered 145, so position in the list says nothing about
    /// numeric order.
    /// </summary>
    StudentModifyStudentNo = 145,
    StudentNew = 3,
    StudentDelete = 4,
    StudentVisa = 5,
    StudentVisaModify = 6,
    StudentVisaNew = 7,
    StudentVisaDelete = 8,
    StudentCOE = 9,
    StudentCOEModify = 10,
    StudentCOENew = 11,
    StudentCOEDelete = 12,
    StudentInsurance = 13,
    StudentInsuranceModify = 14,
    StudentInsuranceNew = 15,
    StudentInsuranceDelete = 16,
    /// <summary>
    /// The Contacts rights use 139–142 inside the Student group, between Insurance (13–16) and
    /// Surveys (173–176).
    /// </summary>
    StudentContacts = 139,
    StudentContactsModify = 140,
    StudentContactsNew = 141,
    StudentContactsDelete = 142,
    StudentSurveys = 173,
    StudentSurveysNew = 174,
    StudentSurveysModify = 175,
    StudentSurveysDelete = 176,
    StudentDocuments = 226,
    StudentDocumentsOpenSave = 227,
    StudentDocumentsAdd = 228,
    StudentDocumentsDelete = 229,

    //Language
    LangEnrolment = 17,
    /// <summary>
    /// Language enrolment rights run 17–40 mostly in sequence, with MarkAwarded and MarkFormSigned
    /// at 146 and 147 and the last entries at 221, 222, 232 and 300.
    /// </summary>
    LangEnrolmentMarkArrived = 18,
    LangEnrolmentMarkAwarded = 146,
    LangEnrolmentMarkFormSigned = 147,
    LangEnrolmentModify = 19,
    LangEnrolmentAssignClass = 20,
    LangEnrolmentFees = 21,
    LangEnrolmentFeesReceipt = 22,
    LangEnrolmentFeesDebit = 23,
    LangEnrolmentFeesCredit = 24,
    LangEnrolmentFeesNewInvoice = 25,
    LangEnrolmentFeesReceiptDelete = 26,
    LangEnrolmentFeesDebitDelete = 27,
    LangEnrolmentFeesCreditDelete = 28,
    LangEnrolmentLeave = 29,
    LangEnrolmentLeaveModify = 30,
    LangEnrolmentLeaveNew = 31,
    LangEnrolmentLeaveDelete = 32,
    LangEnrolmentAbsence = 33,
    LangEnrolmentAbsenceModify = 34,
    LangEnrolmentAbsenceNew = 35,
    LangEnrolmentAbsenceDelete = 36,
    LangEnrolmentResults = 37,
    LangEnrolmentResultsModify = 38,
    LangEnrolmentResultsNew = 39,
    LangEnrolmentResultsDelete = 40,
    LangEnrolmentModules = 221,
    LangEnrolmentModulesOutcome = 222,
    LangEnrolmentRecordAttendanceWarning = 232,
    LangEnrolmentCourseNameChange = 300,

    // Module Enrolment
    ModuleEnrolment = 183,
    /// <summary>
    /// Module enrolment mirrors the language enrolment rights with numbers 183–204 but skips 200,
    /// which ModuleClassAttendanceModify holds further down.
    /// </summary>
    ModuleEnrolmentMarkArrived = 184,
    ModuleEnrolmentMarkAwarded = 185,
    ModuleEnrolmentMarkFormSigned = 186,
    ModuleEnrolmentModify = 187,
    ModuleEnrolmentFees = 188,
    ModuleEnrolmentFeesReceipt = 189,
    ModuleEnrolmentFeesDebit = 190,
    ModuleEnrolmentFeesCredit = 191,
    ModuleEnrolmentFeesNewInvoice = 192,
    ModuleEnrolmentFeesReceiptDelete = 193,
    ModuleEnrolmentFeesDebitDelete = 194,
    ModuleEnrolmentFeesCreditDelete = 195,
    ModuleEnrolmentLeave = 196,
    ModuleEnrolmentLeaveModify = 197,
    ModuleEnrolmentLeaveNew = 198,
    ModuleEnrolmentLeaveDelete = 199,
    ModuleEnrolmentResults = 201,
    ModuleEnrolmentResultsModify = 202,
    ModuleEnrolmentResultsNew = 203,
    ModuleEnrolmentResultsDelete = 204,
    ModuleEnrolmentModules = 223,
    ModuleEnrolmentModulesOutcome = 224,

    // Tour Group Enrolment
    TourGroupEnrolment = 205,
    /// <summary>
    /// Tour group enrolment has no arrival, leave or results rights, unlike the two enrolment
    /// groups above, and has document rights at 238–241.
    /// </summary>
    TourGroupEnrolmentModify = 206,
    TourGroupEnrolmentAssignClass = 207,
    TourGroupEnrolmentFees = 208,
    TourGroupEnrolmentFeesReceipt = 209,
    TourGroupEnrolmentFeesDebit = 210,
    TourGroupEnrolmentFeesCredit = 211,
    TourGroupEnrolmentFeesNewInvoice = 212,
    TourGroupEnrolmentFeesReceiptDelete = 213,
    TourGroupEnrolmentFeesDebitDelete = 214,
    TourGroupEnrolmentFeesCreditDelete = 215,
    TourGroupDocuments = 238,
    TourGroupDocumentsOpenSave = 239,
    TourGroupDocumentsAdd = 240,
    TourGroupDocumentsDelete = 241,

    /// <summary>
    /// The Offer rights (41–46) have no heading comment; OfferAccept and the item rights sit beside
    /// the usual Modify and New.
    /// </summary>
    Offer = 41,
    OfferModify = 42,
    OfferNew = 43,
    OfferAccept = 44,
    OfferItemAddModify = 45,
    OfferItemDelete = 46,

    //Diary
    Diary = 47,
    DiaryStudent = 48,
    DiaryStudentNew = 49,
    /// <summary>
    /// Diary rights for students, agents and accommodation providers each have Own and Other pairs
    /// of Modify and Delete, numbered 47–65.
    /// </summary>
    DiaryStudentOwnModify = 50,
    DiaryStudentOwnDelete = 51,
    DiaryStudentOtherModify = 52,
    DiaryStudentOtherDelete = 53,
    DiaryAgent = 54,
    DiaryAgentNew = 55,
    DiaryAgentOwnModify = 56,
    DiaryAgentOwnDelete = 57,
    DiaryAgentOtherModify = 58,
    DiaryAgentOtherDelete = 59,
    DiaryAccomProvider = 60,
    DiaryAccomProviderNew = 61,
    DiaryAccomProviderOwnModify = 62,
    DiaryAccomProviderOwnDelete = 63,
    DiaryAccomProviderOtherModify = 64,
    DiaryAccomProviderOtherDelete = 65,


    //Language Classes
    LangClass = 66,
    LangClassModify = 67,
    LangClassNew = 68,
    LangClassDelete = 69,

    /// <summary>
    /// Module class rights use 178–182 and 200, listed under Language Classes though numbered far
    /// from 66–69.
    /// </summary>
    ModuleClass = 178,
    ModuleClassModify = 179,
    ModuleClassNew = 180,
    ModuleClassDelete = 181,
    ModuleClassAssignStudent = 182,
    ModuleClassAttendanceModify = 200,



    //Accommodation
    Accom = 70,
    AccomModify = 71,
    AccomNew = 72,
    /// <summary>
    /// AccomDelete is 143, out of sequence with 70–72.
    /// </summary>
    AccomDelete = 143,

    //Accommodation Providers
    AccomProvider = 73,
    AccomProviderPlacement = 74,
    AccomProviderModify = 75,
    AccomProviderNew = 76,
    AccomProviderMember = 77,
    AccomProviderMemberNew = 78,
    AccomProviderMemberModify = 79,
    AccomProviderMemberDelete = 80,
    AccomProviderBed = 81,
    AccomProviderBedNew = 82,
    AccomProviderBedModify = 83,
    AccomProviderBedDelete = 84,
    AccomProviderPayments = 85,
    /// <summary>
    /// Payment New and Delete are 116 and 117, not next to AccomProviderPayments at 85.
    /// </summary>
    AccomProviderPaymentsNew = 116,
    AccomProviderPaymentsDelete = 117,

    /// <summary>
    /// Report rights for accommodation, airports and finance take 150, 151 and 152 though listed in
    /// separate groups.
    /// </summary>
    AccomReport = 150,

    AccomProviderDocuments = 242,
    AccomProviderDocumentsOpenSave = 243,
    AccomProviderDocumentsAdd = 244,
    AccomProviderDocumentsDelete = 245,


    //Airports
    Airport = 86,
    AirportModify = 87,
    AirportNew = 88,
    AirportDelete = 89,
    AirportChangeStatus = 90,

    AirportReport = 151,


    /// <summary>
    /// Agent rights have no heading comment and run 91–103, with Profile at 170 and document rights
    /// at 234–237.
    /// </summary>
    Agent = 91,
    AgentModify = 92,
    AgentNew = 93,
    AgentEmployee = 94,
    AgentEmployeeNew = 95,
    AgentEmployeeModify = 96,
    AgentEmployeeDelete = 97,
    AgentCommission = 98,
    AgentCommissionNew = 99,
    AgentCommissionModify = 100,
    AgentCommissionDelete = 101,
    AgentIncentive = 102,
    AgentIncentiveAdd = 103,
    AgentProfile = 170,
    AgentDocuments = 234,
    AgentDocumentsOpenSave = 235,
    AgentDocumentsAdd = 236,
    AgentDocumentsDelete = 237,

    //Financial
    Financial = 104,
    FinancialInvoiceSearch = 105,
    FinancialReceiptSearch = 106,
    FinancialOutstandingFees = 107,
    FinancialPayments = 108,
    FinancialPaymentsNew = 109,
    FinancialPaymentsNewAirport = 110,
    FinancialPaymentsNewAgentCommission = 111,
    FinancialPaymentsNewAccom = 112,
    FinancialPaymentsNewAccomArr = 113,
    FinancialPaymentsNewInsurance = 114,
    FinancialEarnedFees = 115,

    /// <summary>
    /// QuickBooks rights 148 and 149 sit inside the Financial group.
    /// </summary>
    FinancialQuickBooks = 148,
    FinancialQuickBooksSync = 149,

    FinancialReport = 152,
    FinancialReportInvoicePeriod = 153,
    FinancialReportCreditPeriod = 154,
    FinancialReportDebitPeriod = 155,
    /// <summary>
    /// ReceiptPeriod is 217, listed among report numbers 153–159.
    /// </summary>
    FinancialReportReceiptPeriod = 217,
    FinancialReportCommission = 156,
    FinancialReportCommissionRate = 230,
    FinancialReportFinancialActivity = 157,
    FinancialReportUnearnedFees = 158,
    FinancialReportIncomeSummary = 159,
    FinancialReportOutstandingFees = 169,
    FinancialReportAverageNetTuition = 231,
    FinancialReportPayment = 171,

    FinancialDrawdowns = 216,

    //Marketing
    MarketingReport = 160,
    MarketingReportEnrolmentPeriod = 161,
    MarketingReportEfts = 162,
    MarketingReportNationalityMix = 163,
    MarketingReportOfferChanges = 164,
    MarketingReportEnrolmentNos = 165,
    MarketingReportRegionCountryAgent = 166,
    MarketingReportMarketingManager = 177,

    //Regulations
    RegulationsReport = 167,
    /// <summary>
    /// Regulation rights mix 167–168 with 225 and 246.
    /// </summary>
    RegulationsReportEsosArc = 168,
    RegulationsAvetmiss = 225,
    RegulationsLanvavia = 246,

    /// <summary>
    /// Utilities rights start at 118, with Courses ModifyName at 144 and Modules, TemplateConfig
    /// and Roles at 218–220, 233 and 248.
    /// </summary>
    Utilities = 118,
    UtilitiesFaculties = 119,
    UtilitiesFacultiesModify = 120,
    UtilitiesFacultiesNew = 121,
    UtilitiesCourses = 122,
    UtilitiesCoursesModify = 123,
    UtilitiesCoursesModifyName = 144,
    UtilitiesCoursesNew = 124,
    UtilitiesFees = 125,
    UtilitiesFeesModify = 126,
    UtilitiesFeesNew = 127,
    UtilitiesUsers = 128,
    UtilitiesUsersModify = 129,
    UtilitiesUsersNew = 130,
    UtilitiesUsersLogout = 131,
    UtilitiesTeachers = 132,
    UtilitiesTeachersModify = 133,
    UtilitiesTeachersNew = 134,
    UtilitiesSystemConfig = 135,
    UtilitiesRooms = 136,
    UtilitiesRoomsModify = 137,
    UtilitiesRoomsNew = 138,
    UtilitiesModules = 218,
    UtilitiesModulesModify = 219,
    UtilitiesModulesNew = 220,
    UtilitiesTemplateConfig = 233,
    UtilitiesRoles = 248,

    SchoolSnapshot = 172,

    ExportAllData = 247,

    /// <summary>
    /// Merge rights take 249–251; the highest number in the enum is LangEnrolmentCourseNameChange
    /// at 300, so list position doesn't give the next free number.
    /// </summary>
    WordEmailMerge = 249,
    WordMerge = 250,
    EmailMerge = 251
  }

}
