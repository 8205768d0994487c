/*
 * Defines fixed numeric codes for statuses, billing and tax choices, fee timing, transaction kinds
 * and similar choices, all nested in one static class so callers write
 * StarsDBEnums.EnrolmentStatus.Current and so on. Most members carry a System.ComponentModel
 * Description attribute holding display text, while ToString returns the member name. Most values
 * are given explicitly, so each member's number stays fixed whatever its declaration order. Two
 * nested static classes, EarnedFees and Financial, group the fee-timing and money-movement enums.
 * Some enums reuse the same numbers for related members and others number similar ideas
 * differently, so a number cast from one enum to another has to be checked member by member.
 */
using System;

namespace SelnoVel.Stars.DataRepresentation
{
    /// <summary>
    /// A static class cannot be instantiated, so this one only serves as a container for the nested
    /// enums and classes.
    /// </summary>
    public static class StarsDBEnums
    {
        /// <summary>
        /// No member has the value 0, so default(COEStatus), such as an unassigned field, holds 0,
        /// which Enum.IsDefined reports as undefined and ToString renders as "0".
        /// </summary>
        public enum COEStatus
        {
            /// <summary>
            /// Description text is attribute metadata read through reflection; ToString ignores it,
            /// so Active.ToString() gives the name "Active", not the attribute string.
            /// </summary>
            [System.ComponentModel.Description("Active")]
            Active = 1,
            [System.ComponentModel.Description("Cancelled")]
            Cancelled = 2
        }
        /// <summary>
        /// Each member is one bit, so several can be combined with |; for example Email | Mobile is
        /// 1024 + 2048 = 3072, and ToString on that value gives "Email, Mobile".
        /// </summary>
        [Flags]
        public enum StudentRequiredFields
        {
            /// <summary>
            /// HasFlag(None) returns true for every value because zero has no bits to test, so a
            /// check for "no required fields" has to compare with == None.
            /// </summary>
            None = 0,
            Custom1 = 1,
            Custom2 = 2,
            Custom3 = 4,
            Custom4 = 8,
            Custom5 = 16,
            Custom6 = 32,
            Custom7 = 64,
            Custom8 = 128,
            Custom9 = 256,
            Custom10 = 512,
            /// <summary>
            /// Email takes the bit above Custom10 (512); a new member needs the next unused power
            /// of two, 4096, because a reused bit would make two names test as set together.
            /// </summary>
            Email = 1024,
            Mobile = 2048

        }
        /// <summary>
        /// Normal is 0 and so is the default for a new value; the short base type limits values to
        /// 16 bits.
        /// </summary>
        public enum TourGroupSearchDateType : short
        {
            Normal = 0,
            EnrolStart = 1,
            EnrolEnd = 2
        }
        /// <summary>
        /// Exclusive and Inclusive share their numbers with TaxOption, so a TaxOption cast to
        /// CommissionTaxOption keeps its meaning; NoTax (3) cast the other way has no TaxOption
        /// member.
        /// </summary>
        public enum CommissionTaxOption : short
        {
            [System.ComponentModel.Description("Exclusive of Taxes")]
            Exclusive = 1,
            [System.ComponentModel.Description("Inclusive of Taxes")]
            Inclusive = 2,
            [System.ComponentModel.Description("Do Not Apply Taxes")]
            NoTax = 3
        }
        public enum TaxOption : short
        {
            [System.ComponentModel.Description("Exclusive of Taxes")]
            Exclusive = 1,
            [System.ComponentModel.Description("Inclusive of Taxes")]
            Inclusive = 2
        }
        /// <summary>
        /// Numbers skip 2; CourseCost 1, WeeklyRate 3 and ModuleRate 4 have the same numbers across
        /// the three billing enums, so LanguageCourseBillingOption.WeeklyRate (3) cast to
        /// ModuleCourseBillingOption gives WeeklyRate.
        /// </summary>
        public enum LanguageCourseBillingOption : short
        {
            [System.ComponentModel.Description("Course Cost")]
            CourseCost = 1,
            [System.ComponentModel.Description("Weekly Rate")]
            WeeklyRate = 3
        }
        public enum AcademicCourseBillingOption : short
        {
            [System.ComponentModel.Description("Course Cost")]
            CourseCost = 1,
            /// <summary>
            /// The member named ModuleRate displays as "Per Lesson Rate"; the name and the text
            /// differ, so both need searching when tracing where it is used.
            /// </summary>
            [System.ComponentModel.Description("Per Lesson Rate")]
            ModuleRate = 4
        }
        /// <summary>
        /// Holds all three billing numbers, 1, 3 and 4, so either of the two narrower billing enums
        /// above can be cast into it without landing on an undefined value.
        /// </summary>
        public enum ModuleCourseBillingOption : short
        {
            [System.ComponentModel.Description("Course Cost")]
            CourseCost = 1,
            [System.ComponentModel.Description("Weekly Rate")]
            WeeklyRate = 3,
            [System.ComponentModel.Description("Per Lesson Rate")]
            ModuleRate = 4
        }
        /// <summary>
        /// Present is 0, so a new or unset attendance value reads as Present rather than Absent.
        /// </summary>
        public enum ModuleAttendance : int
        {
            [System.ComponentModel.Description("Present")]
            Present = 0,
            [System.ComponentModel.Description("Absent")]
            Absent = 1,
            [System.ComponentModel.Description("Not Counted")]
            NotCounted = 2
        }
        /// <summary>
        /// FixedLength 0 and Weekly 1 have the same numbers as in LanguageCourseStudyOption; this
        /// enum adds the two lesson-count options 2 and 3.
        /// </summary>
        public enum CourseStudyOption : short
        {
            [System.ComponentModel.Description("Fixed Length")]
            FixedLength = 0,
            [System.ComponentModel.Description("Weekly")]
            Weekly = 1,
            [System.ComponentModel.Description("Fixed Lessons")]
            FixedModules = 2,
            [System.ComponentModel.Description("Fixed Lessons and Length")]
            FixedModulesAndLength = 3
        }
        /// <summary>
        /// MondayToFriday is 0 and is therefore the default week type.
        /// </summary>
        public enum OperatingWeekType : short
        {
            [System.ComponentModel.Description("Monday - Friday")]
            MondayToFriday = 0,
            [System.ComponentModel.Description("Monday - Sunday")]
            MondayToSunday = 1
        }
        /// <summary>
        /// None is declared last but is explicitly 0, so it is still the default; the semicolon
        /// after the closing brace is allowed and has no effect.
        /// </summary>
        public enum DrawdownEnableFor : int
        {
            [System.ComponentModel.Description("All Students")]
            All = 1,
            [System.ComponentModel.Description("Overseas Students")]
            Overseas = 2,
            [System.ComponentModel.Description("By Visa")]
            ByVisa = 3,
            [System.ComponentModel.Description("Nobody (Disabled)")]
            None = 0,

        };
        /// <summary>
        /// Accepted is 0, so an unset value means the "Accepted on or after" rule.
        /// </summary>
        public enum DrawdownEffectiveDateType : int
        {
            [System.ComponentModel.Description("Accepted on or after")]
            Accepted = 0,
            [System.ComponentModel.Description("Offer date on or after")]
            OfferDate = 1,
            [System.ComponentModel.Description("Start date on or after")]
            StartDate = 2
        }
        /// <summary>
        /// NoOp is 0 and so the default; the member named ProratedCourse displays as
        /// "Progressively".
        /// </summary>
        public enum DrawdownRuleTypes : int
        {
            [System.ComponentModel.Description("Lesser of")]
            LesserOf = 1,
            [System.ComponentModel.Description("Greater of")]
            GreaterOf = 2,
            [System.ComponentModel.Description("Progressively")]
            ProratedCourse = 3,
            [System.ComponentModel.Description("No Rule Set")]
            NoOp = 0
        }
        public enum PostTo : short
        {
            [System.ComponentModel.Description("Local Address")]
            LocalAddress = 1,
            [System.ComponentModel.Description("Other Address")]
            OtherAddress = 2,
            [System.ComponentModel.Description("Agent Address")]
            AgentAddress = 3
        }
        /// <summary>
        /// No values are given, so members number from 0 in declaration order: EachCourseStartDate
        /// 0 up to NumWeeks 4. Inserting or reordering members renumbers every member after that
        /// point.
        /// </summary>
        public enum InstallmentsType : short
        {
            EachCourseStartDate,
            EarliestCourseStartDate,
            SpecificDate,
            NumPayments,
            NumWeeks
        }
        /// <summary>
        /// Numbered by position from 0, so InvoiceRow is 4 and AgentCreditAsReceipt is 7; a member
        /// inserted earlier shifts all later numbers.
        /// </summary>
        public enum StudentTransactionRecordsRowType : int
        {
            Invoice,
            Receipt,
            Credit,
            Debit,
            InvoiceRow,
            ReceiptRow,
            DebitRow,
            AgentCreditAsReceipt
        }
        /// <summary>
        /// Cancelled (4) is declared before Completed (3); Enum.GetValues sorts by value, so a list
        /// built from it shows Completed before Cancelled.
        /// </summary>
        public enum AirportStatus : short
        {
            [System.ComponentModel.Description("Request")]
            Request = 1,
            [System.ComponentModel.Description("Confirmed")]
            Confirmed = 2,
            [System.ComponentModel.Description("Cancelled")]
            Cancelled = 4,
            [System.ComponentModel.Description("Completed")]
            Completed = 3
        }
        /// <summary>
        /// Groups one fee-timing enum per kind of fee; apart from Tuition they use 0, 1, 2, 3 and
        /// 5, with 4 unused.
        /// </summary>
        public static class EarnedFees
        {
            /// <summary>
            /// Default is -1 ("No Change") and is the only negative value in these enums; the
            /// signed short base type holds it, and the per-fee enums below have no member for -1.
            /// </summary>
            public enum FeeCategory : short
            {
                [System.ComponentModel.Description("No Change")]
                Default = -1,
                [System.ComponentModel.Description("When Paid Out")]
                WhenPaid = 0,
                [System.ComponentModel.Description("Progressively Over Course")]
                OverCourse = 1,
                [System.ComponentModel.Description("On Due Date")]
                WhenDue = 2,
                [System.ComponentModel.Description("On Start Date")]
                OnStart = 3,
                [System.ComponentModel.Description("On Receipt")]
                OnReceipt = 5,
            }
            /// <summary>
            /// Tuition is numbered differently from the other fee enums: OnReceipt is 1 here but 5
            /// elsewhere, so Tuition.OnReceipt cast to FeeCategory gives OverCourse.
            /// </summary>
            public enum Tuition : short
            {
                [System.ComponentModel.Description("Progressively Over Course")]
                OverCourse = 0,
                [System.ComponentModel.Description("On Receipt")]
                OnReceipt = 1,
            }
            /// <summary>
            /// Same numbers as FeeCategory without Default, but WhenPaid displays "When
            /// Paid/Credited" rather than "When Paid Out".
            /// </summary>
            public enum AgentFee : short
            {
                [System.ComponentModel.Description("When Paid/Credited")]
                WhenPaid = 0,
                [System.ComponentModel.Description("Progressively Over Course")]
                OverCourse = 1,
                [System.ComponentModel.Description("On Due Date")]
                WhenDue = 2,
                [System.ComponentModel.Description("On Start Date")]
                OnStart = 3,
                [System.ComponentModel.Description("On Receipt")]
                OnReceipt = 5,
            }
            /// <summary>
            /// Homestay, HomestayPlacement, Insurance, Airport and Other have the same numbers and
            /// text as each other, so a value cast among them by number keeps its meaning.
            /// </summary>
            public enum Homestay : short
            {

                [System.ComponentModel.Description("When Paid Out")]
                WhenPaid = 0,
                [System.ComponentModel.Description("Progressively Over Course")]
                OverCourse = 1,
                [System.ComponentModel.Description("On Due Date")]
                WhenDue = 2,
                [System.ComponentModel.Description("On Start Date")]
                OnStart = 3,
                [System.ComponentModel.Description("On Receipt")]
                OnReceipt = 5,
            }
            public enum HomestayPlacement : short
            {
                [System.ComponentModel.Description("When Paid Out")]
                WhenPaid = 0,
                [System.ComponentModel.Description("Progressively Over Course")]
                OverCourse = 1,
                [System.ComponentModel.Description("On Due Date")]
                WhenDue = 2,
                [System.ComponentModel.Description("On Start Date")]
                OnStart = 3,
                [System.ComponentModel.Description("On Receipt")]
                OnReceipt = 5,
            }
            public enum Insurance : short
            {

                [System.ComponentModel.Description("When Paid Out")]
                WhenPaid = 0,
                [System.ComponentModel.Description("Progressively Over Course")]
                OverCourse = 1,
                [System.ComponentModel.Description("On Due Date")]
                WhenDue = 2,
                [System.ComponentModel.Description("On Start Date")]
                OnStart = 3,
                [System.ComponentModel.Description("On Receipt")]
                OnReceipt = 5,
            }
            public enum Airport : short
            {

                [System.ComponentModel.Description("When Paid Out")]
                WhenPaid = 0,
                [System.ComponentModel.Description("Progressively Over Course")]
                OverCourse = 1,
                [System.ComponentModel.Description("On Due Date")]
                WhenDue = 2,
                [System.ComponentModel.Description("On Start Date")]
                OnStart = 3,
                [System.ComponentModel.Description("On Receipt")]
                OnReceipt = 5,
            }
            public enum Other : short
            {
                [System.ComponentModel.Description("When Paid Out")]
                WhenPaid = 0,
                [System.ComponentModel.Description("Progressively Over Course")]
                OverCourse = 1,
                [System.ComponentModel.Description("On Due Date")]
                WhenDue = 2,
                [System.ComponentModel.Description("On Start Date")]
                OnStart = 3,
                [System.ComponentModel.Description("On Receipt")]
                OnReceipt = 5,
            }
        }
        /// <summary>
        /// Numbered 1 to 4 with no 0, so a default value matches no transaction kind.
        /// </summary>
        public enum EnrolFeeTransactionType : short
        {
            [System.ComponentModel.Description("Invoice")]
            Invoice = 1,
            [System.ComponentModel.Description("Credit")]
            Credit = 2,
            [System.ComponentModel.Description("Debit")]
            Debit = 3,
            [System.ComponentModel.Description("Receipt")]
            Receipt = 4,
        }
        /// <summary>
        /// Runs from Quotation 1 to Cancelled 6; there is no 0, so an unset status is undefined.
        /// </summary>
        public enum EnrolmentStatus : short
        {
            [System.ComponentModel.Description("Quotation")]
            Quotation = 1,
            [System.ComponentModel.Description("Not Started")]
            NotStarted = 2,
            [System.ComponentModel.Description("Current")]
            Current = 3,
            [System.ComponentModel.Description("On Leave")]
            OnLeave = 4,
            [System.ComponentModel.Description("Finished")]
            Finished = 5,
            [System.ComponentModel.Description("Cancelled")]
            Cancelled = 6
        }
        /// <summary>
        /// AgentStatus, FamilyStatus and UserStatus use Active 0 and Inactive 1, while
        /// TeacherStatus and CustomerStatus use Active 1 and Inactive 2, so the number 1 means
        /// Inactive for an agent but Active for a teacher.
        /// </summary>
        public enum AgentStatus : short
        {
            [System.ComponentModel.Description("Active")]
            Active = 0,
            [System.ComponentModel.Description("Inactive")]
            Inactive = 1
        }
        public enum FamilyStatus : short
        {
            [System.ComponentModel.Description("Active")]
            Active = 0,
            [System.ComponentModel.Description("Inactive")]
            Inactive = 1
        }
        public enum UserStatus : short
        {
            [System.ComponentModel.Description("Active")]
            Active = 0,
            [System.ComponentModel.Description("Inactive")]
            Inactive = 1
        }
        public enum TeacherStatus
        {
            [System.ComponentModel.Description("Active")]
            Active = 1,
            [System.ComponentModel.Description("Inactive")]
            Inactive = 2
        }

        /// <summary>
        /// Has no Description attributes, so a lookup of display text finds none here; it uses the
        /// same 0 and 1 as AgentStatus.
        /// </summary>
        public enum LevelStatus
        {
            Active = 0,
            Inactive = 1
        }
        /// <summary>
        /// Starts at Offer 0, whereas EnrolmentStatus starts at 1 and HomestayStatus puts Offer at
        /// 1, so these status numbers are not interchangeable.
        /// </summary>
        public enum TourGroupStatus
        {
            [System.ComponentModel.Description("Offer")]
            Offer = 0,
            [System.ComponentModel.Description("Not Started")]
            NotStarted = 1,
            [System.ComponentModel.Description("Current")]
            Current = 2,
            [System.ComponentModel.Description("Finished")]
            Finished = 3,
            [System.ComponentModel.Description("Cancelled")]
            Cancelled = 4
        }
        /// <summary>
        /// Language displays as "Standard"; values are 1, 3 and 4, with no 2 and no 0.
        /// </summary>
        public enum FacultyType : short
        {
            [System.ComponentModel.Description("Standard")]
            Language = 1,
            [System.ComponentModel.Description("Tour Group")]
            TourGroup = 3,
            [System.ComponentModel.Description("Scheduled Lessons")]
            ModuleLessons = 4
        }
        public enum CustomerStatus : short
        {
            [System.ComponentModel.Description("Active")]
            Active = 1,
            [System.ComponentModel.Description("Inactive")]
            Inactive = 2
        }
        /// <summary>
        /// No base type is written, so the values are stored as int.
        /// </summary>
        public enum OfferStatus
        {
            [System.ComponentModel.Description("Preparing")]
            Preparing = 1,
            [System.ComponentModel.Description("Offer Made")]
            OfferMade = 2,
            [System.ComponentModel.Description("Accepted")]
            Accepted = 3,
            [System.ComponentModel.Description("Declined")]
            Declined = 4,
            [System.ComponentModel.Description("Withdrawn")]
            Withdrawn = 5,
        }
        public enum HomestayStatus : short
        {
            [System.ComponentModel.Description("Offer")]
            Offer = 1,
            [System.ComponentModel.Description("Not Placed")]
            NotPlaced = 2,
            [System.ComponentModel.Description("Placed")]
            Placed = 3,
            [System.ComponentModel.Description("Cancelled")]
            Cancelled = 4,
            [System.ComponentModel.Description("Unavailable")]
            Unavailable = 5
        }
        /// <summary>
        /// Cash is 0, so it is the default payment type; DirectDeposit is 2 here but 4 in
        /// Financial.ReceiptPayType.
        /// </summary>
        public enum FamilyPaymentType : short
        {
            [System.ComponentModel.Description("Cash/Other")]
            Cash = 0,
            [System.ComponentModel.Description("Cheque")]
            Check = 1,
            [System.ComponentModel.Description("Direct Deposit")]
            DirectDeposit = 2

        }
        /// <summary>
        /// Declared out of numeric order; each member has the same number as the same-named
        /// ProductType member, so a FeeType cast to ProductType lands on the matching member.
        /// </summary>
        public enum FeeType : int
        {
            [System.ComponentModel.Description("Accommodation Placement")]
            AccomArrangement = 4,
            [System.ComponentModel.Description("Insurance")]
            Insurance = 2,
            [System.ComponentModel.Description("Other")]
            Other = 100,
            [System.ComponentModel.Description("Airport Transfer")]
            AirportTransfer = 5,
            [System.ComponentModel.Description("Accommodation")]
            Accommodation = 3,
        }
        /// <summary>
        /// Values 1 to 7 match EnrolPeriodType member for member; 8 (ReEnrol) appears only here,
        /// and EnrolPeriodType uses 9 and 10 instead.
        /// </summary>
        public enum EnrolChangeType : int
        {
            [System.ComponentModel.Description("New Enrolment")]
            NewEnrol = 1,
            [System.ComponentModel.Description("Extension")]
            Extend = 2,
            [System.ComponentModel.Description("Change Start")]
            ChangeStart = 3,
            [System.ComponentModel.Description("Shorten")]
            Shorten = 4,
            [System.ComponentModel.Description("Cancellation")]
            Cancel = 5,
            [System.ComponentModel.Description("Reinstated")]
            Reinstate = 6,
            [System.ComponentModel.Description("Finish Date Change")]
            ChangeEndDate = 7,
            [System.ComponentModel.Description("Re-Enrol")]
            ReEnrol = 8,

        }
        public enum LanguageCourseStudyOption : short
        {
            [System.ComponentModel.Description("Fixed Length")]
            FixedLength = 0,
            [System.ComponentModel.Description("Weekly")]
            Weekly = 1
        }
        public enum EnrolPeriodType : int
        {
            [System.ComponentModel.Description("Initial Period")]
            Initial = 1,
            [System.ComponentModel.Description("Extension")]
            Extend = 2,
            [System.ComponentModel.Description("Change Start")]
            ChangeStart = 3,
            [System.ComponentModel.Description("Shorten")]
            Shorten = 4,
            [System.ComponentModel.Description("Cancellation")]
            Cancel = 5,
            [System.ComponentModel.Description("Reinstated")]
            Reinstate = 6,
            [System.ComponentModel.Description("Finish Date Change")]
            ChangeEndDate = 7,
            /// <summary>
            /// CourseNameChangeS displays as "Course Name Change Scheduled".
            /// </summary>
            [System.ComponentModel.Description("Course Name Change")]
            CourseNameChange = 9,
            [System.ComponentModel.Description("Course Name Change Scheduled")]
            CourseNameChangeS = 10,
        }
        /// <summary>
        /// Has no Description attributes; its numbers match EnrolPeriodType, so Postpone 3 equals
        /// ChangeStart and Extension 2 equals Extend.
        /// </summary>
        public enum AddEnrolPeriodTypeNo : int
        {
            Cancel = 5,
            Extension = 2,
            Postpone = 3,
            Shorten = 4,
            Reinstate = 6,
        }

        /// <summary>
        /// Types of fees that can be billed to a customer.
        /// </summary>
        public enum ProductType : int
        {
            [System.ComponentModel.Description("Accommodation Placement")]
            AccomArrangement = 4,
            [System.ComponentModel.Description("Insurance")]
            Insurance = 2,
            [System.ComponentModel.Description("Other")]
            Other = 100,
            [System.ComponentModel.Description("Airport Transfer")]
            AirportTransfer = 5,
            [System.ComponentModel.Description("Accommodation")]
            Accommodation = 3,
            /// <summary>
            /// Course 1 is the one member FeeType does not have, so a ProductType.Course cast to
            /// FeeType gives an undefined value.
            /// </summary>
            [System.ComponentModel.Description("Course")]
            Course = 1,

        }
        public enum ProductStatus : short
        {
            [System.ComponentModel.Description("Active")]
            Active = 1,
            [System.ComponentModel.Description("Inactive")]
            Inactive = 2
        }
        /// <summary>
        /// AddAnyway is 0 and so the default; the lower-case texts read as the end of a sentence
        /// about what to do with a duplicate fee.
        /// </summary>
        public enum ProductAutoIncludeDuplicateResolution : int
        {
            [System.ComponentModel.Description("include again as a separate fee")]
            AddAnyway = 0,
            [System.ComponentModel.Description("do not include this fee")]
            DoNotAdd = 1,
            [System.ComponentModel.Description("combine quantities")]
            CombineQty = 2,
        }
        /// <summary>
        /// HolidayOption and EnrolHolidayOption have the same numbers and texts; neither defines 0,
        /// so an unset value matches neither choice.
        /// </summary>
        public enum HolidayOption : int
        {
            [System.ComponentModel.Description("Extend")]
            Extend = 1,
            [System.ComponentModel.Description("Don't Extend")]
            NoExtend = 2
        }
        public enum EnrolHolidayOption : int
        {
            [System.ComponentModel.Description("Extend")]
            Extend = 1,
            [System.ComponentModel.Description("Don't Extend")]
            NoExtend = 2
        }

        /// <summary>
        /// ResultsFieldType and SurveyFieldType both use 0 for a lookup ("Lookup") and 1 for free
        /// text ("Fill-In").
        /// </summary>
        public enum ResultsFieldType : short
        {
            [System.ComponentModel.Description("Lookup")]
            ResultGroup = 0,
            [System.ComponentModel.Description("Fill-In")]
            TextField = 1,
        }
        public enum SurveyFieldType : short
        {
            [System.ComponentModel.Description("Lookup")]
            SurveyGroup = 0,
            [System.ComponentModel.Description("Fill-In")]
            TextField = 1,
        }
        /// <summary>
        /// OverseasStudent is declared first, but LocalStudent is 0 and is therefore the default.
        /// </summary>
        public enum StudentType : short
        {
            [System.ComponentModel.Description("Overseas Student")]
            OverseasStudent = 1,
            [System.ComponentModel.Description("Local Student")]
            LocalStudent = 0
        }
        /// <summary>
        /// Runs from 2 to 6 with no 0 or 1, so a default SupplierType matches no member.
        /// </summary>
        public enum SupplierType : int
        {
            [System.ComponentModel.Description("Group")]
            Group = 4,
            [System.ComponentModel.Description("Insurance Provider")]
            Insurance = 5,
            [System.ComponentModel.Description("Transport Provider")]
            Transport = 6,
            [System.ComponentModel.Description("Agent")]
            Agent = 2,
            [System.ComponentModel.Description("Accommodation Provider")]
            Accommodation = 3
        }
        public enum DiaryType : short
        {
            [System.ComponentModel.Description("Agent")]
            Agent = 1,
            [System.ComponentModel.Description("Provider")]
            Provider = 2,
            [System.ComponentModel.Description("Student")]
            Student = 3
        }

        /// <summary>
        /// Groups enums for payment schedules, receipts, debits, credits and fee definitions.
        /// </summary>
        public static class Financial
        {
            /// <summary>
            /// Accommodation 3 and AccomPlacement 4 match FeeType, but Airport is 1 here against 5
            /// in FeeType, and Insurance is 5 here against 2.
            /// </summary>
            public enum PaymentScheduleType : int
            {
                [System.ComponentModel.Description("Airport Pickup")]
                Airport = 1,
                [System.ComponentModel.Description("Agent Commission")]
                AgentCommission = 2,
                [System.ComponentModel.Description("Accommodation")]
                Accommodation = 3,
                [System.ComponentModel.Description("Accommodation Placement")]
                AccomPlacement = 4,
                [System.ComponentModel.Description("Insurance")]
                Insurance = 5
            }
            /// <summary>
            /// Cash is 0, the default, and the values run in sequence to MoneyOrder 6.
            /// </summary>
            public enum ReceiptPayType : int
            {
                [System.ComponentModel.Description("Cash")]
                Cash = 0,
                [System.ComponentModel.Description("Cheque")]
                Check = 1,
                [System.ComponentModel.Description("Credit Card")]
                Credit = 2,
                [System.ComponentModel.Description("Telegraphic Transfer")]
                Wire = 3,
                [System.ComponentModel.Description("Direct Deposit")]
                DirectDeposit = 4,
                [System.ComponentModel.Description("EFTPOS")]
                EFT = 5,
                [System.ComponentModel.Description("Money Order")]
                MoneyOrder = 6,

            }
            /// <summary>
            /// Check is 0 and Cash 1, the reverse of ReceiptPayType, and later members are shifted
            /// down by one; ReceiptPayType.Cash (0) cast to DebitType gives Check.
            /// </summary>
            public enum DebitType : int
            {
                [System.ComponentModel.Description("Cash")]
                Cash = 1,
                [System.ComponentModel.Description("Cheque")]
                Check = 0,
                [System.ComponentModel.Description("Transfer")]
                Transfer = 2,
                [System.ComponentModel.Description("Direct Deposit")]
                DirectDeposit = 3,
                [System.ComponentModel.Description("EFTPOS")]
                EFT = 4,
                [System.ComponentModel.Description("Money Order")]
                MoneyOrder = 5,

            }
            /// <summary>
            /// 7, 8 and 10 have no member, so a cast from one of those numbers gives an undefined
            /// value; AgentIncentive is the highest at 12.
            /// </summary>
            public enum CreditRefNo : int
            {
                [System.ComponentModel.Description("Received")]
                Received = 0,
                [System.ComponentModel.Description("Discount")]
                Discount = 1,
                [System.ComponentModel.Description("Writeoff")]
                WriteOff = 2,
                [System.ComponentModel.Description("Bank Charge")]
                BankCharge = 3,
                [System.ComponentModel.Description("Agent Fee")]
                AgentFee = 4,
                [System.ComponentModel.Description("Overpayment")]
                OverPayment = 5,
                [System.ComponentModel.Description("Transfer")]
                Transfer = 6,
                [System.ComponentModel.Description("Currency Fluctuation")]
                CurrencyFluctuation = 9,
                [System.ComponentModel.Description("Cancelled")]
                Cancelled = 11,
                [System.ComponentModel.Description("Agent Incentive")]
                AgentIncentive = 12
            }
            /// <summary>
            /// Accommodation 3 and AccommodationPlacementPayment 4 match the FeeType numbers, but
            /// HealthInsurancePayment is 5 where FeeType.Insurance is 2.
            /// </summary>
            public enum DebitRefNo : int
            {
                [System.ComponentModel.Description("Refund (Student)")]
                RefundToStudent = 1,
                [System.ComponentModel.Description("Refund (Agent)")]
                RefundToAgent = 2,
                [System.ComponentModel.Description("Accommodation")]
                Accommodation = 3,
                [System.ComponentModel.Description("Accommodation Placement")]
                AccommodationPlacementPayment = 4,
                [System.ComponentModel.Description("Health Insurance")]
                HealthInsurancePayment = 5,
                [System.ComponentModel.Description("Transfer")]
                Transfer = 6,
                [System.ComponentModel.Description("Agent Commission")]
                AgentCommissionPayment = 7,
                [System.ComponentModel.Description("Airport Pickup")]
                AirportTransferPayment = 8
            }
            /// <summary>
            /// Only Other (100) matches FeeType; the rest use their own numbers, for example
            /// Insurance 24 and AccomodationPayment 12.
            /// </summary>
            public enum FeeDefNo : int
            {
                
                [System.ComponentModel.Description("Tuition")]
                Tuition = 1,
                [System.ComponentModel.Description("Agent Fee")]
                Agent = 2,
                [System.ComponentModel.Description("Airport Transfer")]
                AirportPickup = 10,
                [System.ComponentModel.Description("Accom. Arrangement")]
                AccommodationArrangement = 11,
                [System.ComponentModel.Description("Accommodation")]
                AccomodationPayment = 12,
                [System.ComponentModel.Description("Insurance")]
                Insurance = 24,
                [System.ComponentModel.Description("Other")]
                Other = 100
            }
            
        }

        /// <summary>
        /// Numbered 1 to 9 in three groups of three: Single/Family/Dependent, then the Dual forms
        /// and then the Multi forms; there is no 0.
        /// </summary>
        public enum InsuranceTypes : int
        {
            [System.ComponentModel.Description("Single")]
            Single = 1,
            [System.ComponentModel.Description("Family")]
            Family = 2,
            [System.ComponentModel.Description("Dependent")]
            Dependent = 3,
            [System.ComponentModel.Description("Dual Family")]
            DualFamily = 4,
            [System.ComponentModel.Description("Dual Dependent Adult")]
            DualDependentAdult = 5,
            [System.ComponentModel.Description("Dual Dependent Child")]
            DualDependentChild = 6,
            [System.ComponentModel.Description("Multi Family")]
            MultiFamily = 7,
            [System.ComponentModel.Description("Multi Dependent Adult")]
            MultiDependentAdult = 8,
            [System.ComponentModel.Description("Multi Dependent Child")]
            MultiDependentChild = 9
        }
    }
}
