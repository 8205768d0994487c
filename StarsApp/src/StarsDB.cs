/*
 * Opens SQL Server connections for the application and defines the fixed string keys, numeric
 * codes and enums used with them. A connection string is built from the application settings on
 * first use and cached in a static field shared by every instance. Each StarsDB instance owns one
 * SqlConnection and at most one current SqlTransaction. The usual order is: construct (which
 * connects unless told not to), optionally call BeginTransaction, create commands with NewCommand
 * so they pick up both the connection and the transaction, then Dispose to close. UserException
 * wraps user-level SQL errors, and IntTable is a one-column integer DataTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Linq;

namespace SelnoVel.Stars
{
	/// <summary>
	/// Implements IDisposable, so a using block closes the connection when it ends. Only the
	/// connection string is shared between instances; connection and transaction belong to one
	/// instance.
	/// </summary>
	internal class StarsDB : IDisposable
	{
		public const string MinimumDBVersion = "20.0.0";
		#region Constants

		/// <summary>
		/// Constants only; nothing here is computed. String keys sit under AppConfig, and numeric
		/// codes sit in the other nested classes.
		/// </summary>
		public static class Codes
		{
			/// <summary>
			/// Several key strings differ from their constant names: DBVersion is "SYSVER",
			/// ChangeCourseNameFiltering is "CHANGE_COURSE_SESSION_FILTER", and AllowEditFeesInUse
			/// has "_AFTER_". When tracing a setting, search for the string value as well as the
			/// constant name. A few keys also use mixed case, unlike most here.
			/// </summary>
			public static class AppConfig
			{
				public const string MoodleAccessToken = @"MoodleAccessToken";
				public const string MoodleAPILink = @"MoodleAPILink";
				public const string MoodleSyncAPI = @"MoodleSyncAPI";
				public const string MoodleType = @"MoodleType";
				public const string DBVersion = @"SYSVER";
				public const string MinAppVersion = @"MIN_APP_VERSION";
				public const string TemplateDir = @"TEMPLATE_DIR";
				public const string AttendanceRoundDown = @"ATTENDANCE_ROUND_DOWN";
				public const string FeeOverride = @"FEE_OVERRIDE";
				public const string EnableDeprecated = @"ENABLE_DEPRECATED";
				public const string WeekCalcDate = @"WEEK_CALC_DATE";
				public const string AllowInsuranceAgentRefund = @"ALLOW_INSURANCE_AGENT_REFUND";
				public const string AllowEditFeesInUse = @"ALLOW_EDIT_FEES_AFTER_IN_USE";
				public const string AutoDiaryEnabled = @"AUTO_DIARY_ENABLED";
				public const string UseStudentLocationFilter = @"USE_STUDENT_LOCATION_FILTER";
				public const string UseProviderLocalAddress = "USE_PROVIDER_LOCAL_ADDRESS";
				public const string QBTransSyncDate = "QB_TRANS_SYNC_DATE";
				public const string OperatingWeekType = @"OPERATING_WEEK_TYPE";
				public const string PaymentsInsuranceArrived = "PAYMENTS_INSURANCE_ARRIVED";
				public const string StudentRequiredFields = "STUDENT_REQ_FIELDS";
				public const string AllowChangesToCanceledEnrollments = @"ALLOW_CHANGES_TO_CANCELED_ENROLLMENT";
				public const string PaymentsCommissionArrived = @"PAYMENTS_COMMISSION_ARRIVED";
				public const string PaymentsCommissionCanceled = @"PAYMENTS_COMMISSION_CANCELED";
				public const string OfferAutoSplitTuitionInstallmentsWeeks = @"Offer_Auto_Split_Tuition_Installments_Weeks";
				public const string OfferAutoSplitTuitionInstallments = @"Offer_Auto_Split_Tuition_Installments";
				public const string PromptOnNonTuitionCommission = @"PromptOnNonTuitionCommission";
				public const string LanvaviaProrateTuition = @"LANVAVIA_ProrateTuition";
				public const string ChangeCourseNameFiltering = @"CHANGE_COURSE_SESSION_FILTER";

				/// <summary>
				/// All eight keys share the ABA_ prefix. EntryDesc and EntryDescCommission are two
				/// distinct keys, the second for commission entries.
				/// </summary>
				public static class ABAFileInfo
				{
					public const string BankCode = @"ABA_BANK_CODE";
					public const string UserName = @"ABA_BANK_USER_NAME";
					public const string UserNo = @"ABA_BANK_USER_NO";
					public const string EntryDesc = @"ABA_ENTRY_DESC";
					public const string EntryDescCommission = @"ABA_ENTRY_DESC_COMMISSION";
					public const string RemitterName = @"ABA_REMITTER_NAME";
					public const string AccountBSBNo = @"ABA_BSB_NO";
					public const string AccountNo = @"ABA_ACCT_NO";
				}
				/// <summary>
				/// The numeral in each ClassN constant matches the numeral in its key string, so
				/// Class3 is CLASS_3_NAME. EightSessions is a separate key outside that pattern.
				/// </summary>
				public static class ClassSessions
				{
					public const string Class1 = @"CLASS_1_NAME";
					public const string Class2 = @"CLASS_2_NAME";
					public const string Class3 = @"CLASS_3_NAME";
					public const string Class4 = @"CLASS_4_NAME";
					public const string Class5 = @"CLASS_5_NAME";
					public const string Class6 = @"CLASS_6_NAME";
					public const string Class7 = @"CLASS_7_NAME";
					public const string Class8 = @"CLASS_8_NAME";
					public const string EightSessions = @"EIGHTSESSION";
				}

				public static class Company
				{
					public const string Name = @"NAME";
					public const string CountryNo = @"COUNTRY_NO";
				}

				/// <summary>
				/// Every group has ten keys of the form CUSTOM_FIELD_g_n. Here g identifies the
				/// group (Student 1, Agent 2, Provider 3, Class 4, Enrol 5, TourGroupStudent 6) and
				/// n runs from 1 to 10. The groups are declared alphabetically, not in g order.
				/// </summary>
				public static class CustomFields
				{
					public static class Agent
					{
						public const string Field1 = @"CUSTOM_FIELD_2_1";
						public const string Field2 = @"CUSTOM_FIELD_2_2";
						public const string Field3 = @"CUSTOM_FIELD_2_3";
						public const string Field4 = @"CUSTOM_FIELD_2_4";
						public const string Field5 = @"CUSTOM_FIELD_2_5";
						public const string Field6 = @"CUSTOM_FIELD_2_6";
						public const string Field7 = @"CUSTOM_FIELD_2_7";
						public const string Field8 = @"CUSTOM_FIELD_2_8";
						public const string Field9 = @"CUSTOM_FIELD_2_9";
						public const string Field10 = @"CUSTOM_FIELD_2_10";
					}

					public static class Class
					{
						public const string Field1 = @"CUSTOM_FIELD_4_1";
						public const string Field2 = @"CUSTOM_FIELD_4_2";
						public const string Field3 = @"CUSTOM_FIELD_4_3";
						public const string Field4 = @"CUSTOM_FIELD_4_4";
						public const string Field5 = @"CUSTOM_FIELD_4_5";
						public const string Field6 = @"CUSTOM_FIELD_4_6";
						public const string Field7 = @"CUSTOM_FIELD_4_7";
						public const string Field8 = @"CUSTOM_FIELD_4_8";
						public const string Field9 = @"CUSTOM_FIELD_4_9";
						public const string Field10 = @"CUSTOM_FIELD_4_10";
					}

					public static class Enrol
					{
						public const string Field1 = @"CUSTOM_FIELD_5_1";
						public const string Field2 = @"CUSTOM_FIELD_5_2";
						public const string Field3 = @"CUSTOM_FIELD_5_3";
						public const string Field4 = @"CUSTOM_FIELD_5_4";
						public const string Field5 = @"CUSTOM_FIELD_5_5";
						public const string Field6 = @"CUSTOM_FIELD_5_6";
						public const string Field7 = @"CUSTOM_FIELD_5_7";
						public const string Field8 = @"CUSTOM_FIELD_5_8";
						public const string Field9 = @"CUSTOM_FIELD_5_9";
						public const string Field10 = @"CUSTOM_FIELD_5_10";
					}

					public static class Provider
					{
						public const string Field1 = @"CUSTOM_FIELD_3_1";
						public const string Field2 = @"CUSTOM_FIELD_3_2";
						public const string Field3 = @"CUSTOM_FIELD_3_3";
						public const string Field4 = @"CUSTOM_FIELD_3_4";
						public const string Field5 = @"CUSTOM_FIELD_3_5";
						public const string Field6 = @"CUSTOM_FIELD_3_6";
						public const string Field7 = @"CUSTOM_FIELD_3_7";
						public const string Field8 = @"CUSTOM_FIELD_3_8";
						public const string Field9 = @"CUSTOM_FIELD_3_9";
						public const string Field10 = @"CUSTOM_FIELD_3_10";
					}

					public static class Student
					{
						public const string Field1 = @"CUSTOM_FIELD_1_1";
						public const string Field2 = @"CUSTOM_FIELD_1_2";
						public const string Field3 = @"CUSTOM_FIELD_1_3";
						public const string Field4 = @"CUSTOM_FIELD_1_4";
						public const string Field5 = @"CUSTOM_FIELD_1_5";
						public const string Field6 = @"CUSTOM_FIELD_1_6";
						public const string Field7 = @"CUSTOM_FIELD_1_7";
						public const string Field8 = @"CUSTOM_FIELD_1_8";
						public const string Field9 = @"CUSTOM_FIELD_1_9";
						public const string Field10 = @"CUSTOM_FIELD_1_10";
					}

					public static class TourGroupStudent
					{
						public const string Field1 = @"CUSTOM_FIELD_6_1";
						public const string Field2 = @"CUSTOM_FIELD_6_2";
						public const string Field3 = @"CUSTOM_FIELD_6_3";
						public const string Field4 = @"CUSTOM_FIELD_6_4";
						public const string Field5 = @"CUSTOM_FIELD_6_5";
						public const string Field6 = @"CUSTOM_FIELD_6_6";
						public const string Field7 = @"CUSTOM_FIELD_6_7";
						public const string Field8 = @"CUSTOM_FIELD_6_8";
						public const string Field9 = @"CUSTOM_FIELD_6_9";
						public const string Field10 = @"CUSTOM_FIELD_6_10";
					}
				}

				/// <summary>
				/// Most fee kinds have a pair of keys, one ending _EARNED and one ending
				/// _EARN_PAID: Homestay, Other, Insurance, Airport, Agent and HomestayPlacement.
				/// Tuition has only TUITION_EARNED. The same seven fee kinds appear as enums in
				/// Enums.EarnedFees.
				/// </summary>
				public static class EarnedFees
				{
					public const string Homestay = "HOMESTAY_EARNED";
					public const string Other = "OTHER_EARNED";
					public const string Tuition = "TUITION_EARNED";
					public const string Insurance = "INSURANCE_EARNED";
					public const string Airport = "AIRPORT_EARNED";
					public const string AgentFee = "AGENT_EARNED";
					public const string HomestayPlacement = "HS_PLACEMENT_EARNED";
					public const string PreviousEarnedDate1 = "PREV_EARNED_DATE1";
					public const string PreviousEarnedDate2 = "PREV_EARNED_DATE2";
					public const string PayHomestay = "HOMESTAY_EARN_PAID";
					public const string PayAirport = "AIRPORT_EARN_PAID";
					public const string PayOther = "OTHER_EARN_PAID";
					public const string PayPlacement = "HS_PLACEMENT_EARN_PAID";
					public const string PayInsurance = "INSURANCE_EARN_PAID";
					public const string PayAgent = "AGENT_EARN_PAID";
					public const string WaitForStartDate = "WAIT_FOR_START_DATE_TO_EARN";
					public const string SeparateExcess = "SEPARATE_EARNED_EXCESS";
					public const string EarnRemainingOnFinish = @"EARN_REMAINING_ON_FINISH";
				}

				public static class Insurance
				{
					public const string ShowAllianz = "ALLIANZ_Show";
					public const string AllianzPolicySuffix = "ALLIANZ_PolicySuffix";
				}

				/// <summary>
				/// The key suffixes 1 to 5 and 100 equal the ProductType numbers for Course,
				/// Insurance, Accommodation, Arrangement, Airport Transfer and Other. The suffix
				/// 101 for ModuleCourse has no ProductType counterpart.
				/// </summary>
				public static class OfferItemFormats
				{            
					public const string Course = "PRODUCT_OFFER_ITEM_1";
					public const string Insurance = "PRODUCT_OFFER_ITEM_2";
					public const string Accommodation = "PRODUCT_OFFER_ITEM_3";
					public const string AccommodationArrangement = "PRODUCT_OFFER_ITEM_4";
					public const string AirportTransfer = "PRODUCT_OFFER_ITEM_5";
					public const string Other = "PRODUCT_OFFER_ITEM_100";
					public const string ModuleCourse = "PRODUCT_OFFER_ITEM_101";
				}

				/// <summary>
				/// Expiration maps to REG_DATE and Key to REG_KEY, so search by string value when
				/// tracing these.
				/// </summary>
				public static class Registration
				{
					public const string UserLimit = "USER_LIMIT";
					public const string Expiration = "REG_DATE";
					public const string Key = "REG_KEY";
					public const string ProductFeatures = "PRODUCT_FEATURES";
					public const string Distributor = "DISTRIBUTOR";
					public const string Version = "PRODUCT_VERSION";
					public const string Localization = "LOCALIZATION";
				}

				/// <summary>
				/// All keys carry the Web_ prefix. HideFullLessons maps to "Web_HideFullClasses",
				/// so the constant name and key wording differ.
				/// </summary>
				public static class Web
				{
					public const string LogoUrl = "Web_LogoUrl";
					public const string BookingPolicy = "Web_BookingPolicy";
					public const string CancelationPolicy = "Web_CancelationPolicy";
					public const string EmailRecipient = "Web_EmailRecipient";
					public const string Culture = "Web_Culture";
					public const string CalendarTimeZone = "Web_Calendar_TimeZone";
					public const string BookingLimit = "Web_BookingLimit";
					public const string HideFullLessons = "Web_HideFullClasses";
				}
			}

			public const int DirectAgentNo = 1;

			/// <summary>
			/// Category and Diary reuse small integers, so the enclosing class, not the value,
			/// tells which lookup a number belongs to. The Diary values equal the Enums.DiaryType
			/// members: Agent 1, AccommodationProvider 2, Student 3.
			/// </summary>
			public static class LookupType
			{
				public const int VisaType = 30;

				public static class Category
				{
					public const int Agent = 10;
					public const int Provider = 12;
					public const int ProviderBed = 13;
				}

				public static class Diary
				{
					public const int Agent = 1;
					public const int Provider = 2;
					public const int Student = 3;
				}
			}

			/// <summary>
			/// These are the same numbers as the members of Enums.ProductType, so
			/// (int)Enums.ProductType.Course equals Codes.ProductType.Course. Accomodation is
			/// spelled that way here, while the enum spells it Accommodation.
			/// </summary>
			public static class ProductType
			{
				public const int Course = 1; // Course
				public const int Insurance = 2; // Insurance
				public const int Accomodation = 3; // Accommodation
				public const int AccomodationArrangement = 4; // Arrangement
				public const int AirportTransfer = 5; // Airport Transfer
				public const int Other = 100; // Other
			}

			/// <summary>
			/// The template numbers are not contiguous (1, 2, 5, 8, 9, 10, 14, 17), and only these
			/// have names here.
			/// </summary>
			public static class WordTemplates
			{
				public const int Student = 1;
				public const int Enrolment = 2;
				public const int Receipt = 5;
				public const int AccommodationStudent = 8;
				public const int AccommodationProvider = 9;
				public const int Transfers = 10;
				public const int Agent = 14;
				public const int Offer = 17;
			}
		}

		#endregion

		#region Enums

		/// <summary>
		/// Most enums carry System.ComponentModel Description attributes for display text, which
		/// can differ from the member name; for example, Check shows as "Cheque". Many use short as
		/// the underlying type. A boxed value unboxes only to its exact underlying type, so an int
		/// must be converted before it is cast to a short-backed enum. For enums with no member
		/// equal to 0, default(T) is 0, which matches no named member.
		/// </summary>
		public static class Enums
		{
			public enum AgentCommissionPaymentSourceType
			{
				[Description("Payment")]
				Payment = 0,
				[Description("Deducted at Source")]
				DeductedAtSource = 1,
				[Description("Agent Incentive")]
				Incentive = 2
			}

			/// <summary>
			/// Cash is 0 and Check is 1 here and in FamilyPaymentType, but Financial.DebitType
			/// swaps them (Check 0, Cash 1). Payment type numbers therefore cannot be copied
			/// between these enums unchanged.
			/// </summary>
			public enum AgentPaymentType : short
			{
				[Description("Cash/Other")]
				Cash = 0,
				[Description("Cheque")]
				Check = 1,
				[Description("Direct Deposit")]
				DirectDeposit = 2
			}

			public enum AgentStatus : short
			{
				[Description("Active")]
				Active = 0,
				[Description("Inactive")]
				Inactive = 1
			}

			/// <summary>
			/// Cancelled is 4 and Completed is 3, so declaration order is not numeric order.
			/// Sorting by value puts Completed before Cancelled.
			/// </summary>
			public enum AirportStatus : short
			{
				[Description("Request")]
				Request = 1,
				[Description("Confirmed")]
				Confirmed = 2,
				[Description("Cancelled")]
				Cancelled = 4,
				[Description("Completed")]
				Completed = 3
			}
			
			public enum COEStatus
			{
				[Description("Active")]
				Active = 1,
				[Description("Cancelled")]
				Cancelled = 2
			}

			/// <summary>
			/// Shares 1 and 2 with TaxOption and adds NoTax = 3. A TaxOption converts by number to
			/// the same-named member here, but 3 has no TaxOption counterpart.
			/// </summary>
			public enum CommissionTaxOption : short
			{
				[Description("Exclusive of Taxes")]
				Exclusive = 1,
				[Description("Inclusive of Taxes")]
				Inclusive = 2,
				[Description("Do Not Apply Taxes")]
				NoTax = 3,
			}
			/// <summary>
			/// Values 0 and 1 match LanguageCourseStudyOption; 2 and 3 exist only here, and both
			/// display with "Lessons" although the members say Modules.
			/// </summary>
			public enum CourseStudyOption : short
			{
				[Description("Fixed Length")]
				FixedLength = 0,
				[Description("Weekly")]
				Weekly = 1,
				[Description("Fixed Lessons")]
				FixedModules = 2,
				[Description("Fixed Lessons and Length")]
				FixedModulesAndLength = 3
			}

			public enum CustomerStatus : short
			{
				[Description("Active")]
				Active = 1,
				[Description("Inactive")]
				Inactive = 2
			}
			
			public enum DiaryType
			{
				[Description("Agent")]
				Agent = 1,
				[Description("Accommodation Provider")]
				AccommodationProvider = 2,
				[Description("Student")]
				Student = 3
			}

			public enum DrawdownEffectiveDateType
			{
				[Description("Accepted on or after")]
				Accepted = 0,
				[Description("Offer date on or after")]
				OfferDate = 1,
				[Description("Start date on or after")]
				StartDate = 2
			}

			/// <summary>
			/// None is 0, so a zero or unset value means disabled for everyone. The enabled options
			/// start at 1.
			/// </summary>
			public enum DrawdownEnableFor
			{
				[Description("All Students")]
				All = 1,
				[Description("Overseas Students")]
				Overseas = 2,
				[Description("By Visa")]
				ByVisa = 3,
				[Description("Nobody (Disabled)")]
				None = 0
			}

			/// <summary>
			/// NoOp is 0, meaning no rule is set. ProratedCourse displays as "Progressively".
			/// </summary>
			public enum DrawdownRuleTypes
			{
				[Description("Lesser of")]
				LesserOf = 1,
				[Description("Greater of")]
				GreaterOf = 2,
				[Description("Progressively")]
				ProratedCourse = 3,
				[Description("No Rule Set")]
				NoOp = 0
			}

			/// <summary>
			/// Six of these enums use 0, 1, 2, 3 and 5 with the same meanings. FeeCategory adds
			/// Default = -1 for "No Change". Tuition is numbered differently: OverCourse is 0 and
			/// OnReceipt is 1, whereas elsewhere OverCourse is 1 and OnReceipt is 5. A value
			/// therefore cannot move between Tuition and the others by number.
			/// </summary>
			public static class EarnedFees
			{
				public enum AgentFee : short
				{
					[Description("When Paid/Credited")]
					WhenPaid = 0,
					[Description("Progressively Over Course")]
					OverCourse = 1,
					[Description("On Due Date")]
					WhenDue = 2,
					[Description("On Start Date")]
					OnStart = 3,
					[Description("On Receipt")]
					OnReceipt = 5
				}

				public enum Airport : short
				{
					[Description("When Paid Out")]
					WhenPaid = 0,
					[Description("Progressively Over Course")]
					OverCourse = 1,
					[Description("On Due Date")]
					WhenDue = 2,
					[Description("On Start Date")]
					OnStart = 3,
					[Description("On Receipt")]
					OnReceipt = 5
				}

				public enum FeeCategory : short
				{
					[Description("No Change")]
					Default = -1,
					[Description("When Paid Out")]
					WhenPaid = 0,
					[Description("Progressively Over Course")]
					OverCourse = 1,
					[Description("On Due Date")]
					WhenDue = 2,
					[Description("On Start Date")]
					OnStart = 3,
					[Description("On Receipt")]
					OnReceipt = 5
				}

				public enum Homestay : short
				{
					[Description("When Paid Out")]
					WhenPaid = 0,
					[Description("Progressively Over Course")]
					OverCourse = 1,
					[Description("On Due Date")]
					WhenDue = 2,
					[Description("On Start Date")]
					OnStart = 3,
					[Description("On Receipt")]
					OnReceipt = 5
				}

				public enum HomestayPlacement : short
				{
					[Description("When Paid Out")]
					WhenPaid = 0,
					[Description("Progressively Over Course")]
					OverCourse = 1,
					[Description("On Due Date")]
					WhenDue = 2,
					[Description("On Start Date")]
					OnStart = 3,
					[Description("On Receipt")]
					OnReceipt = 5
				}

				public enum Insurance : short
				{
					[Description("When Paid Out")]
					WhenPaid = 0,
					[Description("Progressively Over Course")]
					OverCourse = 1,
					[Description("On Due Date")]
					WhenDue = 2,
					[Description("On Start Date")]
					OnStart = 3,
					[Description("On Receipt")]
					OnReceipt = 5
				}

				public enum Other : short
				{
					[Description("When Paid Out")]
					WhenPaid = 0,
					[Description("Progressively Over Course")]
					OverCourse = 1,
					[Description("On Due Date")]
					WhenDue = 2,
					[Description("On Start Date")]
					OnStart = 3,
					[Description("On Receipt")]
					OnReceipt = 5
				}

				public enum Tuition : short
				{
					[Description("Progressively Over Course")]
					OverCourse = 0,
					[Description("On Receipt")]
					OnReceipt = 1
				}

			}

			/// <summary>
			/// Shares 2 to 7, 9 and 10 with EnrolPeriodType. Here 1 is NewEnrol while it is Initial
			/// there. ReEnrol (8) has no EnrolPeriodType member, so casting 8 across gives an
			/// unnamed value.
			/// </summary>
			public enum EnrolChangeType
			{
				[Description("New Enrolment")]
				NewEnrol = 1,
				[Description("Extension")]
				Extend = 2,
				[Description("Change Start")]
				ChangeStart = 3,
				[Description("Shorten")]
				Shorten = 4,
				[Description("Cancellation")]
				Cancel = 5,
				[Description("Reinstated")]
				Reinstate = 6,
				[Description("Finish Date Change")]
				ChangeEndDate = 7,
				[Description("Re-Enrol")]
				ReEnrol = 8,
				[Description("Course Name Change")]
				CourseNameChange = 9,
				[Description("Course Name Change Scheduled")]
				CourseNameChangeScheduled = 10,
			}

			public enum EnrolFeeTransactionType : short
			{
				[Description("Invoice")]
				Invoice = 1,
				[Description("Credit")]
				Credit = 2,
				[Description("Debit")]
				Debit = 3,
				[Description("Receipt")]
				Receipt = 4,
			}

			public enum EnrolHolidayOption
			{
				[Description("Extend")]
				Extend = 1,
				[Description("Don't Extend")]
				NoExtend = 2
			}

			public enum EnrolPeriodType
			{
				[Description("Initial Period")]
				Initial = 1,
				[Description("Extension")]
				Extend = 2,
				[Description("Change Start")]
				ChangeStart = 3,
				[Description("Shorten")]
				Shorten = 4,
				[Description("Cancellation")]
				Cancel = 5,
				[Description("Reinstated")]
				Reinstate = 6,
				[Description("Finish Date Change")]
				ChangeEndDate = 7,
				[Description("Course Name Change")]
				CourseNameChange = 9,
				[Description("Course Name Change Scheduled")]
				CourseNameChangeS = 10,
			}

			/// <summary>
			/// Has no Description attributes. Its numbers agree with EnrolPeriodType: Extension 2,
			/// Postpone 3 (ChangeStart there), Shorten 4, Cancel 5, Reinstate 6.
			/// </summary>
			public enum AddEnrolPeriodTypeNo
			{
				Cancel = 5,
				Extension = 2,
				Postpone = 3,
				Shorten = 4,
				Reinstate = 6
			}

			/// <summary>
			/// Starts at 1 (Quotation), so 0 is not a named status.
			/// </summary>
			public enum EnrolmentStatus : short
			{
				[Description("Quotation")]
				Quotation = 1,
				[Description("Not Started")]
				NotStarted = 2,
				[Description("Current")]
				Current = 3,
				[Description("On Leave")]
				OnLeave = 4,
				[Description("Finished")]
				Finished = 5,
				[Description("Cancelled")]
				Cancelled = 6
			}

			/// <summary>
			/// All three members carry the same restriction argument, "Language". The values are 1,
			/// 3 and 4.
			/// </summary>
			public enum FacultyType : short
			{
				[Description("Standard")]
				[EnumConfigurationBooleanPropertyRestriction("Language")]
				Language = 1,
				[Description("Tour Group")]
				[EnumConfigurationBooleanPropertyRestriction("Language")]
				TourGroup = 3,
				[Description("Scheduled Lessons")]
				[EnumConfigurationBooleanPropertyRestriction("Language")]
				ModuleLessons = 4
			}

			public enum FamilyPaymentType : short
			{
				[Description("Cash/Other")]
				Cash = 0,
				[Description("Cheque")]
				Check = 1,
				[Description("Direct Deposit")]
				DirectDeposit = 2
			}

			public enum FamilyStatus : short
			{
				[Description("Active")]
				Active = 0,
				[Description("Inactive")]
				Inactive = 1
			}

			/// <summary>
			/// Uses the same numbers as Enums.ProductType without Course, declared in a different
			/// order.
			/// </summary>
			public enum FeeType
			{
				[Description("Accommodation Placement")]
				AccomArrangement = 4,
				[Description("Insurance")]
				Insurance = 2,
				[Description("Other")]
				Other = 100,
				[Description("Airport Transfer")]
				AirportTransfer = 5,
				[Description("Accommodation")]
				Accommodation = 3
			}

			/// <summary>
			/// Uses the same numbers and texts as EnrolHolidayOption but declares int explicitly as
			/// the underlying type.
			/// </summary>
			public enum HolidayOption : int
			{
				[Description("Extend")]
				Extend = 1,
				[Description("Don't Extend")]
				NoExtend = 2
			}

			public enum HomestayStatus : short
			{
				[Description("Offer")]
				Offer = 1,
				[Description("Not Placed")]
				NotPlaced = 2,
				[Description("Placed")]
				Placed = 3,
				[Description("Cancelled")]
				Cancelled = 4,
				[Description("Unavailable")]
				Unavailable = 5
			}
			/// <summary>
			/// Has no Description attributes. Values run from 0 to 4 in declaration order.
			/// </summary>
			public enum InstallmentsType : short
			{
				EachCourseStartDate = 0, // Each Course Start Date
				EarliestCourseStartDate = 1, // Earliest Course Start Date
				SpecificDate = 2, // Specific Date
				NumPayments = 3, // Num Payments
				NumWeeks = 4, // Num Weeks
			};

			public enum InsuranceTypes : int
			{
				[Description("Single")]
				Single = 1,
				[Description("Family")]
				Family = 2,
				[Description("Dependent")]
				Dependent = 3,
				[Description("Dual Family")]
				DualFamily = 4,
				[Description("Dual Dependent Adult")]
				DualDependentAdult = 5,
				[Description("Dual Dependent Child")]
				DualDependentChild = 6,
				[Description("Multi Family")]
				MultiFamily = 7,
				[Description("Multi Dependent Adult")]
				MultiDependentAdult = 8,
				[Description("Multi Dependent Child")]
				MultiDependentChild = 9
			}

			public enum LanguageCourseBillingOption : short
			{
				[Description("Course Cost")]
				CourseCost = 1,
				[Description("Weekly Rate")]
				WeeklyRate = 3
			}

			public enum LanguageCourseStudyOption : short
			{
				[Description("Fixed Length")]
				FixedLength = 0,
				[Description("Weekly")]
				Weekly = 1
			}

			public enum LevelStatus
			{
				Active = 0,
				Inactive = 1
			}

			/// <summary>
			/// NotEntered is -1, so 0 means Present rather than blank. A zero default reads as
			/// attendance recorded.
			/// </summary>
			public enum ModuleAttendance : int
			{
				[Description("Not Entered")]
				NotEntered = -1,
				[Description("Present")]
				Present = 0,
				[Description("Absent")]
				Absent = 1,
				[Description("Not Counted")]
				NotCounted = 2
			}

			/// <summary>
			/// Adds ModuleRate 4 to the CourseCost 1 and WeeklyRate 3 of
			/// LanguageCourseBillingOption. The value 2 is unnamed in both.
			/// </summary>
			public enum ModuleCourseBillingOption : short
			{
				[Description("Course Cost")]
				CourseCost = 1,
				[Description("Weekly Rate")]
				WeeklyRate = 3,
				[Description("Per Lesson Rate")]
				ModuleRate = 4
			}

			public enum OfferStatus
			{
				[Description("Preparing")]
				Preparing = 1,
				[Description("Offer Made")]
				OfferMade = 2,
				[Description("Accepted")]
				Accepted = 3,
				[Description("Declined")]
				Declined = 4,
				[Description("Withdrawn")]
				Withdrawn = 5
			}

			public enum OperatingWeekType : short
			{
				[Description("Monday - Friday")]
				MondayToFriday = 0,
				[Description("Monday - Sunday")]
				MondayToSunday = 1
			}

			public enum PostTo : short
			{
				[Description("Local Address")]
				LocalAddress = 1,
				[Description("Other Address")]
				OtherAddress = 2,
				[Description("Agent Address")]
				AgentAddress = 3
			}

			/// <summary>
			/// Member One displays as "Fixed", PerModule as "Per Lesson" and PerUnit as "For Each
			/// Qty". No member is 0.
			/// </summary>
			public enum ProductAutoIncludeQtyCalculationType
			{
				[Description("Fixed")]
				One = 1,
				[Description("Per Week")]
				PerWeek = 2,
				[Description("Per Lesson")]
				PerModule = 3,
				[Description("Per Day")]
				PerDay = 4,
				[Description("For Each Qty")]
				PerUnit = 5
			}

			public enum ProductStatus : short
			{
				[Description("Active")]
				Active = 1,
				[Description("Inactive")]
				Inactive = 2
			}

			public enum ProductType
			{
				[Description("Accommodation Placement")]
				AccomArrangement = 4,
				[Description("Insurance")]
				Insurance = 2,
				[Description("Other")]
				Other = 100,
				[Description("Airport Transfer")]
				AirportTransfer = 5,
				[Description("Accommodation")]
				Accommodation = 3,
				[Description("Course")]
				Course = 1
			}

			public enum ResultsFieldType : short
			{
				[Description("Lookup")]
				ResultGroup = 0,
				[Description("Fill-In")]
				TextField = 1,
				[Description("Level")]
				Level = 2
			}

			/// <summary>
			/// Each member is one bit, so combinations are ORed: Custom1 | Custom3 is 5, and Email
			/// | Mobile is 1024 + 2048 = 3072. Test a field with HasFlag or (value &amp; flag) !=
			/// 0. HasFlag(None) is true for every value because None is 0.
			/// </summary>
			[Flags]
			public enum StudentRequiredFields
			{
				None = 0,
				Custom1 = 0b1,
				Custom2 = 0b10,
				Custom3 = 0b100,
				Custom4 = 0b1000,
				Custom5 = 0b10000,
				Custom6 = 0b100000,
				Custom7 = 0b1000000,
				Custom8 = 0b10000000,
				Custom9 = 0b100000000,
				Custom10 = 0b1000000000,
				Email = 0b10000000000,
				Mobile = 0b100000000000,
			}

			/// <summary>
			/// Has no Description attributes. Invoice is 0, Receipt 1, Credit 2 and Debit 3 here,
			/// whereas EnrolFeeTransactionType has Invoice 1, Credit 2, Debit 3 and Receipt 4. The
			/// two cannot be cast into each other.
			/// </summary>
			public enum StudentTransactionRecordsRowType : int
			{
				Invoice = 0,
				Receipt = 1,
				Credit = 2,
				Debit = 3,
				InvoiceRow = 4,
				ReceiptRow = 5,
				DebitRow = 6,
				AgentCreditAsReceipt = 7
			}

			/// <summary>
			/// LocalStudent is 0, so default(StudentType) is LocalStudent even though
			/// OverseasStudent is declared first.
			/// </summary>
			public enum StudentType : short
			{
				[Description("Overseas Student")]
				OverseasStudent = 1,
				[Description("Local Student")]
				LocalStudent = 0
			}

			public enum SupplierType
			{
				[Description("Group")]
				Group = 4,
				[Description("Insurance Provider")]
				Insurance = 5,
				[Description("Transport Provider")]
				Transport = 6,
				[Description("Agent")]
				Agent = 2,
				[Description("Accommodation Provider")]
				Accommodation = 3
			}

			public enum SurveyFieldType : short
			{
				[Description("Lookup")]
				SurveyGroup = 0,
				[Description("Fill-In")]
				TextField = 1,
				[Description("Checkbox")]
				CheckBox = 2
			}

			public enum TaxOption : short
			{
				[Description("Exclusive of Taxes")]
				Exclusive = 1,
				[Description("Inclusive of Taxes")]
				Inclusive = 2
			}

			public enum TeacherStatus
			{
				[Description("Active")]
				Active = 1,
				[Description("Inactive")]
				Inactive = 2
			}

			public enum TourGroupSearchDateType : short
			{
				Normal = 0,
				EnrolStart = 1,
				EnrolEnd = 2
			}

			/// <summary>
			/// Starts at 0 with Offer, whereas EnrolmentStatus starts at 1 with Quotation. Statuses
			/// cannot be mapped between the two by number.
			/// </summary>
			public enum TourGroupStatus
			{
				[Description("Offer")]
				Offer = 0,
				[Description("Not Started")]
				NotStarted = 1,
				[Description("Current")]
				Current = 2,
				[Description("Finished")]
				Finished = 3,
				[Description("Cancelled")]
				Cancelled = 4,
				[Description("Offer Withdrawn")]
				OfferWithdrawn = 5
			}

			public enum UserStatus : short
			{
				[Description("Active")]
				Active = 0,
				[Description("Inactive")]
				Inactive = 1
			}

			public static class Financial
			{
				/// <summary>
				/// The numbers are not contiguous: 7, 8 and 10 have no member.
				/// </summary>
				public enum CreditRefNo
				{
					[Description("Received")]
					Received = 0,
					[Description("Discount")]
					Discount = 1,
					[Description("Writeoff")]
					WriteOff = 2,
					[Description("Bank Charge")]
					BankCharge = 3,
					[Description("Agent Fee")]
					AgentFee = 4,
					[Description("Overpayment")]
					OverPayment = 5,
					[Description("Transfer")]
					Transfer = 6,
					[Description("Currency Fluctuation")]
					CurrencyFluctuation = 9,
					[Description("Cancelled")]
					Cancelled = 11,
					[Description("Agent Incentive")]
					AgentIncentive = 12
				}

				public enum DebitRefNo
				{
					[Description("Refund (Student)")]
					RefundToStudent = 1,
					[Description("Refund (Agent)")]
					RefundToAgent = 2,
					[Description("Accommodation")]
					Accommodation = 3,
					[Description("Accommodation Placement")]
					AccommodationPlacementPayment = 4,
					[Description("Health Insurance")]
					HealthInsurancePayment = 5,
					[Description("Transfer")]
					Transfer = 6,
					[Description("Agent Commission")]
					AgentCommissionPayment = 7,
					[Description("Airport Pickup")]
					AirportTransferPayment = 8
				}

				public enum DebitType
				{
					[Description("Cash")]
					Cash = 1,
					[Description("Cheque")]
					Check = 0,
					[Description("Transfer")]
					Transfer = 2,
					[Description("Direct Deposit")]
					DirectDeposit = 3,
					[Description("EFTPOS")]
					EFT = 4,
					[Description("Money Order")]
					MoneyOrder = 5,
				}

				/// <summary>
				/// Uses its own numbering (AirportPickup 10, AccommodationArrangement 11,
				/// AccomodationPayment 12, Insurance 24). ProductType and FeeType use 5, 4, 3 and 2
				/// for these.
				/// </summary>
				public enum FeeDefNo
				{
					[Description("None")]
					None = 0,
					[Description("Tuition")]
					Tuition = 1,
					[Description("Agent Fee")]
					Agent = 2,
					[Description("Airport Transfer")]
					AirportPickup = 10,
					[Description("Accom. Arrangement")]
					AccommodationArrangement = 11,
					[Description("Accommodation")]
					AccomodationPayment = 12,
					[Description("Insurance")]
					Insurance = 24,
					[Description("Other")]
					Other = 100
				}

				/// <summary>
				/// Has a separate numbering too: Airport is 1 here but 5 in ProductType, and
				/// Insurance is 5 here but 2 there.
				/// </summary>
				public enum PaymentScheduleType
				{
					[Description("Airport Pickup")]
					Airport = 1,
					[Description("Agent Commission")]
					AgentCommission = 2,
					[Description("Accommodation")]
					Accommodation = 3,
					[Description("Accommodation Placement")]
					AccomPlacement = 4,
					[Description("Insurance")]
					Insurance = 5
				}

				/// <summary>
				/// Cash 0 and Check 1 match AgentPaymentType. DebitType, however, puts Check at 0
				/// and numbers DirectDeposit 3 and EFT 4, where this enum uses 4 and 5.
				/// </summary>
				public enum ReceiptPayType : int
				{
					[Description("Cash")]
					Cash = 0,
					[Description("Cheque")]
					Check = 1,
					[Description("Credit Card")]
					Credit = 2,
					[Description("Telegraphic Transfer")]
					Wire = 3,
					[Description("Direct Deposit")]
					DirectDeposit = 4,
					[Description("EFTPOS")]
					EFT = 5,
					[Description("Money Order")]
					MoneyOrder = 6
				}
			}
		}
		#endregion

		/// <summary>
		/// This is the number of attempts Connect makes. The initializer runs before the
		/// constructor body, so the default of 5 applies to the connect the constructor makes. To
		/// use another value, construct with false, set this, then call Connect.
		/// </summary>
		public int MaxRetries { get; set; } = 5;

		/// <summary>
		/// Null until Connect succeeds and null again after Disconnect. Connect replaces it with a
		/// new SqlConnection on each attempt.
		/// </summary>
		private SqlConnection _connection;
		/// <summary>
		/// Static, so shared by all instances. Null means it has not been built yet or was cleared
		/// by ResetConnectionString.
		/// </summary>
		private static string _connectionString;
		public SqlTransaction Transaction => _transaction;
		/// <summary>
		/// Set by BeginTransaction and passed to every command from NewCommand. This class never
		/// commits or rolls it back; that is done through the returned SqlTransaction.
		/// </summary>
		private SqlTransaction _transaction;


		/// <summary>
		/// By default this connects at once and throws InvalidOperationException when Connect
		/// returns false. Passing false leaves _connection null, so Connect must run before
		/// commands execute or BeginTransaction is called.
		/// </summary>
		public StarsDB(bool openConnection = true)
		{
			if (openConnection && !Connect())
				throw new InvalidOperationException("Unable to connect");
		}

		/// <summary>
		/// Adds one row per value in enumeration order, keeping duplicates, so {3, 3, 7} gives
		/// three rows: 3, 3, 7. A null argument gives an empty table with only the Value column.
		/// </summary>
		public static IntTable CreateIntTable(IEnumerable<int> values = null)
		{
			IntTable table = new IntTable();
			if(values != null)
			{
				foreach (int value in values)
					table.Rows.Add(value);
			}

			return table;
		}

		/// <summary>
		/// The connection and current transaction are bound when the command is created. A command
		/// made before BeginTransaction is therefore not in that transaction. CommandTimeout 0
		/// means no time limit, so long queries wait instead of failing after the usual 30-second
		/// default.
		/// </summary>
		public SqlCommand NewCommand(string sql = null)
		{
			SqlCommand command = new SqlCommand(sql, this._connection, this._transaction);
			command.CommandTimeout = 0;
			return command;
		}

		#region Transaction Functions

		/// <summary>
		/// Needs an open connection, and throws if _connection is null. The new transaction
		/// replaces any earlier one in _transaction. SqlClient rejects commands run on a connection
		/// with a pending transaction unless their Transaction is set, so commands should come from
		/// NewCommand after this call.
		/// </summary>
		public SqlTransaction BeginTransaction()
		{
			return _transaction = _connection.BeginTransaction();
		}
		#endregion

		#region Connection Functions

		/// <summary>
		/// False both when there is no connection object and when it exists but is not open.
		/// </summary>
		public bool IsConnected => _connection?.State == ConnectionState.Open;

		/// <summary>
		/// Built on first read from the settings and then reused. Later settings changes take
		/// effect only after ResetConnectionString clears the cache.
		/// </summary>
		public static string ConnectionString
		{
			get
			{
				if (_connectionString == null)
				{
					MakeConnectionString();
				}
				return _connectionString;
			}
		}

		/// <summary>
		/// With UsingAzure, SQL login credentials come from DBKey; otherwise Windows integrated
		/// security is used. Both branches set a 600-second connect timeout, and ApplicationName
		/// "Stars" tags the sessions on the server.
		/// </summary>
		private static void MakeConnectionString()
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
			{
				DataSource = Properties.Settings.Default.DBServer,
				ApplicationName = "Stars",
				InitialCatalog = Properties.Settings.Default.DBPath,
			};

			if (Properties.Settings.Default.UsingAzure)
			{
				// DBKey is Base64. The first 32 decoded bytes become the user ID and the rest the
				// password, each byte mapped to the char with the same code. A 40-byte key gives a
				// 32-character user ID and an 8-character password; a key of 32 bytes or fewer
				// gives an empty password. Invalid Base64 makes FromBase64String throw
				// FormatException.
				var key = Convert.FromBase64String(Properties.Settings.Default.DBKey);
				builder.UserID = new string(key.Take(32).Select(x => (char)x).ToArray());
				builder.Password = new string(key.Skip(32).Select(x => (char)x).ToArray());
				builder.Encrypt = false;
				builder.IntegratedSecurity = false;
				builder.ConnectTimeout = 600;
				// This is SqlClient's own reconnect setting and is separate from the MaxRetries
				// loop in Connect.
				builder.ConnectRetryCount = 5;
			}
			else
			{
				builder.IntegratedSecurity = true;
				builder.ConnectTimeout = 600;
			}

			_connectionString = builder.ToString();
		}

		public void putBack()
		{

		}

		/// <summary>
		/// Opens its own connection for one query and closes it on return, so it needs no existing
		/// instance but costs a full connect. It throws InvalidOperationException if connecting
		/// fails. getdate() returns the server's local time, not the client's.
		/// </summary>
		public static DateTime GetServerDate()
		{
			using (StarsDB db = new StarsDB())
			{
				using (SqlCommand command = db.NewCommand("SELECT getdate()"))
				{
					return (DateTime)command.ExecuteScalar();
				}
			}
		}

		/// <summary>
		/// After a SqlException, the connection is dropped and the thread sleeps five seconds
		/// before the next attempt, including after the last one. With the default of 5, a lasting
		/// failure costs five attempts plus 25 seconds of sleep, then the last SqlException is
		/// logged and false returned. Any other exception is logged and returns false at once,
		/// without retrying. With MaxRetries of zero or less, no attempt is made.
		/// </summary>
		public bool Connect()
		{
			SqlException exception = null;
			for (int i = 0; i < MaxRetries; i++)
			{
				try
				{
					// A fresh SqlConnection is created on each attempt; Disconnect in the catch
					// has already cleared the previous one.
					_connection = new SqlConnection(ConnectionString);
					_connection.Open();
					return true;
				}
				catch (SqlException ex)
				{
					exception = ex;
					Disconnect();
					Thread.Sleep(TimeSpan.FromSeconds(5));
				}
				catch (Exception other)
				{
					Disconnect();
					ErrorLog.DumpException(other, @"Connect to StarsDB");
					return false;
				}
			}

			ErrorLog.DumpException(exception, @"Connect to StarsDB");
			return false;
		}

		/// <summary>
		/// Only an open connection is closed, and errors while closing are logged, not rethrown.
		/// The reference is nulled in every case, so IsConnected is false afterwards and a repeat
		/// call does nothing.
		/// </summary>
		public void Disconnect()
		{
			if (_connection?.State == ConnectionState.Open)
			{
				try
				{
					_connection.Close();
				}
				catch (Exception ex)
				{
					ErrorLog.DumpException(ex, @"Error closing database connection");
				}
			}
			_connection = null;
		}

		#endregion

		#region IDisposable Implementation

		/// <summary>
		/// Calls Disconnect, so disposing twice, or disposing an instance that never connected,
		/// does nothing further.
		/// </summary>
		public void Dispose()
		{
			Disconnect();
		}

		#endregion

		/// <summary>
		/// Clears the cache so the next ConnectionString read rebuilds it from the current
		/// settings. Connections that are already open keep their old settings.
		/// </summary>
		public static void ResetConnectionString()
		{
			_connectionString = null;
		}

		#region Sub Classes
		/// <summary>
		/// The constructor is private, so instances come only from FromSqlException, which returns
		/// null for errors that fail IsUserException.
		/// </summary>
		public class UserException
		{
			private UserException(SqlException exception)
			{
				if (!IsUserException(exception))
					throw new ArgumentException(@"Exception is not a valid user exception");

				// SqlException must be assigned first, because ParseUserExceptionMessage reads it.
				SqlException = exception;
				ParseUserExceptionMessage();
				ExceptionStackTrace = SqlException.StackTrace;
			}

			public string Message { get; private set; }
			public string SqlStackTrace { get; private set; }
			public string ExceptionStackTrace { get; private set; }
			public SqlException SqlException { get; private set; }

			/// <summary>
			/// Both conditions must hold: the fixed ErrorCode, and an error Number of 50000 or
			/// more, the range SQL Server uses for user-defined messages raised from T-SQL. A null
			/// argument throws NullReferenceException.
			/// </summary>
			public static bool IsUserException(SqlException exception)
			{
				return exception.ErrorCode == -2146232060 && exception.Number >= 50000;
			}

			public static UserException FromSqlException(SqlException exception)
			{
				if (IsUserException(exception))
					return new UserException(exception);
				return null;
			}

			/// <summary>
			/// Takes the first SqlError's text over SqlException.Message, which can combine several
			/// errors. SqlStackTrace receives the exception's Source value.
			/// </summary>
			private void ParseUserExceptionMessage()
			{
				SqlStackTrace = SqlException.Source;
				Message = SqlException.Errors.Count >= 1 ? SqlException.Errors[0].Message : SqlException.Message;
			}

			/// <summary>
			/// For error 50001, the output starts "Error 50001 was thrown.", followed by lines for
			/// Message, the Source value and the .NET stack trace.
			/// </summary>
			public override string ToString()
			{
				return $"Error {SqlException.Number} was thrown.\nMessage: {Message}\n{SqlStackTrace}\n{ExceptionStackTrace}";
			}
		}

		/// <summary>
		/// A DataTable with one int column named Value; CreateIntTable fills it.
		/// </summary>
		public class IntTable : DataTable
		{
			public IntTable()
			{
				Columns.Add(@"Value", typeof(int));
			}
		}
		#endregion
	}
}
