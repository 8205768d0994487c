/*
 * Declares code sets as enums whose numeric values are the reporting codes themselves, with each
 * member carrying a readable label through the System.ComponentModel Description attribute.
 * PriorEducationalAchievement is a bit-flag set, so several achievements combine into one value.
 * Every other enum holds one code per value on a short underlying type. The values are sparse and
 * grouped by leading digits, so a short read from data can cast to a value with no named member;
 * Enum.IsDefined is how to tell. Several enums reuse the same numbers for matching categories, so
 * numeric casts between them line up only where both declare the code.
 */
namespace SelnoVel.Stars.Avetmiss
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Flags lets members be OR-ed together, and each named value is a distinct power of two, so
	/// Bachelor | Diploma is 1 + 4 = 5 and HasFlag(Diploma) on 5 is true.
	/// </summary>
	[Flags]
	public enum PriorEducationalAchievement
	{
		/// <summary>
		/// Zero is the empty set with no bits, so HasFlag(None) returns true for every value, and
		/// None is also what a new, unset field of this type holds.
		/// </summary>
		None = 0,

		/// <summary>
		/// Description text is metadata on the enum field, and reading it takes reflection, e.g.
		/// GetField(name).GetCustomAttribute&lt;DescriptionAttribute&gt;(). A combined flag value
		/// such as 5 has no single field to read a label from.
		/// </summary>
		[Description("Bachelor degree or higher degree")]
		Bachelor = 1,

		[Description("Advanced diploma or associate degree")]
		AdvancedOrAssociate = 2,

		[Description("Diploma (or associate diploma)")]
		Diploma = 4,

		[Description("Certificate IV (or advanced certificate/technician)")]
		Certificate4 = 8,

		[Description("Certificate III (or trade certificate)")]
		Certificate3 = 16,

		[Description("Certificate II")]
		Certificate2 = 32,

		[Description("Certificate I")]
		Certificate1 = 64,

		/// <summary>
		/// 128 is the highest bit used, so all eight flags together give 255, even though the
		/// underlying type is int.
		/// </summary>
		[Description("Certificates other than the above")]
		OtherCertificate = 128,
	}

	/// <summary>
	/// No member is zero, so default(ProficiencyInSpokenEnglish) is an unnamed value rather than
	/// any of the four answers.
	/// </summary>
	public enum ProficiencyInSpokenEnglish : short
	{
		[Description("Very well")]
		VeryWell = 1,

		[Description("Well")]
		Well = 2,

		[Description("Not well")]
		NotWell = 3,

		[Description("Not at all")]
		NotAtAll = 4
	}

	/// <summary>
	/// Codes group by leading digit, as the labels show: 2xx graduate awards, 3xx bachelor degrees,
	/// 4xx diplomas and the associate degree, 5xx certificates, 6xx school years and 9xx other
	/// kinds of course.
	/// </summary>
	public enum ProgramLevelOfEducation : short
	{
		[Description("Graduate diploma")]
		GraduateDiploma = 211,

		[Description("Graduate certificate")]
		GraduateCertificate = 221,

		[Description("Bachelor degree (Honours)")]
		BachelorDegreeHonours = 311,

		[Description("Bachelor degree (pass)")]
		BachelorDegreePass = 312,

		[Description("Advanced diploma")]
		AdvancedDiploma = 411,

		[Description("Associate degree")]
		AssociateDegree = 413,

		[Description("Diploma")]
		Diploma = 421,

		[Description("Certificate IV")]
		Certificate4 = 511,

		[Description("Certificate III")]
		Certificate3 = 514,

		[Description("Certificate II")]
		Certificate2 = 521,

		[Description("Certificate I")]
		Certificate1 = 524,

		[Description("Year 12")]
		Year12 = 611,

		[Description("Year 11")]
		Year11 = 614,

		[Description("Year 10")]
		Year10 = 621,

		[Description("Other non-award courses")]
		OtherNonAward = 912,

		[Description("Statement of attainment not identifiable by level")]
		StatementOfAttainment = 991,

		[Description("Bridging and enabling courses not identifiable by level")]
		BridgingAndEnabling = 992,

		[Description("Education not elsewhere classified")]
		NotElsewhereClassified = 999
	}

	/// <summary>
	/// SubjectOnly is the only negative member and sits outside the 11 to 16 run of the other
	/// codes, so a range check on 11..16 excludes it.
	/// </summary>
	public enum ProgramRecognition : short
	{
		[Description("Nationally accredited qualification specified in a national training package")]
		NationallyAccreditedNational = 11,

		[Description("Nationally recognised accredited course, other than a qualification specified in a national training package")]
		NationallyRecognised = 12,

		[Description("Nationally recognised skill set specified in a national training package")]
		NationallyRecognizedSkillSet = 13,

		[Description("Other courses")]
		Other = 14,

		[Description("Higher-level qualifications, other than training package qualifications or nationally recognised accredited courses")]
		HigherLevel = 15,

		[Description("Locally recognised skill set")]
		LocallyRecognisedSkillSet = 16,

		[Description("Subject-only training")]
		SubjectOnly = -1
	}

	/// <summary>
	/// Each value's hundreds part names a broad field, e.g. 201, 203 and 299 all fall under
	/// information technology, and 1201 / 100 = 12 groups the mixed-field programmes. Within a
	/// group, the x99 code, where one exists, is the "Other" member; groups 4 and 11 have none.
	/// </summary>
	public enum QualificationCourseFieldOfEducation : short
	{
		[Description("Mathematical Sciences")]
		MathematicalSciences = 101,

		[Description("Physics and Astronomy")]
		PhysicsandAstronomy = 103,

		[Description("Chemical Sciences")]
		ChemicalSciences = 105,

		[Description("Earth Sciences")]
		EarthSciences = 107,

		[Description("Biological Sciences")]
		BiologicalSciences = 109,

		[Description("Other Natural and Physical Sciences")]
		OtherNaturalandPhysicalSciences = 199,

		[Description("Computer Science")]
		ComputerScience = 201,

		[Description("information Systems")]
		InformationSystems = 203,

		[Description("Other information Technology")]
		OtherinformationTechnology = 299,

		[Description("Manufacturing Engineering and Technology")]
		ManufacturingEngineeringandTechnology = 301,

		[Description("Process and Resources Engineering")]
		ProcessandResourcesEngineering = 303,

		[Description("Automotive Engineering and Technology")]
		AutomotiveEngineeringandTechnology = 305,

		[Description("Mechanical and industrial Engineering and Technology")]
		MechanicalandindustrialEngineeringandTechnology = 307,

		[Description("Civil Engineering")]
		CivilEngineering = 309,

		[Description("Geomatic Engineering")]
		GeomaticEngineering = 311,

		[Description("Electrical and Electronic Engineering and Technology")]
		ElectricalandElectronicEngineeringandTechnology = 313,

		[Description("Aerospace Engineering and Technology")]
		AerospaceEngineeringandTechnology = 315,

		[Description("Maritime Engineering and Technology")]
		MaritimeEngineeringandTechnology = 317,

		[Description("Other Engineering and Related Technologies")]
		OtherEngineeringandRelatedTechnologies = 399,

		[Description("Architecture and Urban Environment")]
		ArchitectureandUrbanEnvironment = 401,

		[Description("Building")]
		Building = 403,

		[Description("Agriculture")]
		Agriculture = 501,

		[Description("Horticulture and Viticulture")]
		HorticultureandViticulture = 503,

		[Description("Forestry Studies")]
		ForestryStudies = 505,

		[Description("Fisheries Studies")]
		FisheriesStudies = 507,

		[Description("Environmental Studies")]
		EnvironmentalStudies = 509,

		[Description("Other Agriculture, Environmental and Related Studies")]
		OtherAgricultureEnvironmentalandRelatedStudies = 599,

		[Description("Medical Studies")]
		MedicalStudies = 601,

		[Description("Nursing")]
		Nursing = 603,

		[Description("Pharmacy")]
		Pharmacy = 605,

		[Description("Dental Studies")]
		DentalStudies = 607,

		[Description("Optical Science")]
		OpticalScience = 609,

		[Description("Veterinary Studies")]
		VeterinaryStudies = 611,

		[Description("Public Health")]
		PublicHealth = 613,

		[Description("Radiography")]
		Radiography = 615,

		[Description("Rehabilitation Therapies")]
		RehabilitationTherapies = 617,

		[Description("Complementary Therapies")]
		ComplementaryTherapies = 619,

		[Description("Other Health")]
		OtherHealth = 699,

		[Description("Teacher Education")]
		TeacherEducation = 701,

		[Description("Curriculum and Education Studies")]
		CurriculumandEducationStudies = 703,

		[Description("Other Education")]
		OtherEducation = 799,

		[Description("Accounting")]
		Accounting = 801,

		[Description("Business and Management")]
		BusinessandManagement = 803,

		[Description("Sales and Marketing")]
		SalesandMarketing = 805,

		[Description("Tourism")]
		Tourism = 807,

		[Description("Office Studies")]
		OfficeStudies = 809,

		[Description("Banking, Finance and Related Fields")]
		BankingFinanceandRelatedFields = 811,

		[Description("Other Management and Commerce")]
		OtherManagementandCommerce = 899,

		[Description("Political Science and Policy Studies")]
		PoliticalScienceandPolicyStudies = 901,

		[Description("Studies in Human Society")]
		StudiesinHumanSociety = 903,

		[Description("Human Welfare Studies and Services")]
		HumanWelfareStudiesandServices = 905,

		[Description("Behavioural Science")]
		BehaviouralScience = 907,

		[Description("Law")]
		Law = 909,

		[Description("Justice and Law Enforcement")]
		JusticeandLawEnforcement = 911,

		[Description("Librarianship, information Management and Curatorial Studies")]
		LibrarianshipinformationManagementandCuratorialStudies = 913,

		[Description("Language and Literature")]
		LanguageandLiterature = 915,

		[Description("Philosophy and Religious Studies")]
		PhilosophyandReligiousStudies = 917,

		[Description("Economics and Econometrics")]
		EconomicsandEconometrics = 919,

		[Description("Sport and Recreation")]
		SportandRecreation = 921,

		/// <summary>
		/// 999 is the catch-all of the 9xx society group, not a field-wide unclassified code; the
		/// four-digit groups follow from 1001.
		/// </summary>
		[Description("Other Society and Culture")]
		OtherSocietyandCulture = 999,

		[Description("Performing Arts")]
		PerformingArts = 1001,

		[Description("Visual Arts and Crafts")]
		VisualArtsandCrafts = 1003,

		[Description("Graphic and Design Studies")]
		GraphicandDesignStudies = 1005,

		[Description("Communication and Media Studies")]
		CommunicationandMediaStudies = 1007,

		[Description("Other Creative Arts")]
		OtherCreativeArts = 1099,

		[Description("Food and Hospitality")]
		FoodandHospitality = 1101,

		[Description("Personal Services")]
		PersonalServices = 1103,

		[Description("General Education Programmes")]
		GeneralEducationProgrammes = 1201,

		[Description("Social Skills Programmes")]
		SocialSkillsProgrammes = 1203,

		[Description("Employment Skills Programmes")]
		EmploymentSkillsProgrammes = 1205,

		[Description("Other Mixed Field Programmes")]
		OtherMixedFieldProgrammes = 1299
	}

	/// <summary>
	/// Codes and labels match the school, TAFE, community and private-provider members of
	/// TrainingOrganisationTypeIdentifier, so a numeric cast maps them across. HomeSchool (92) has
	/// no counterpart there and casts to an unnamed value.
	/// </summary>
	public enum SchoolTypeIdentifier : short
	{
		[Description("School — Government")]
		SchoolGovernment = 21,

		[Description("School — Catholic")]
		SchoolCatholic = 25,

		[Description("School — Independent")]
		SchoolIndependent = 27,

		[Description("Technical and Further Education institute")]
		TechnicalFurtherEd = 31,

		[Description("Community-based adult education provider")]
		CommunityAdultEd = 61,

		[Description("Privately operated registered training organisation")]
		PrivateRto = 91,

		[Description("Home school arrangement")]
		HomeSchool = 92
	}

	/// <summary>
	/// Codes 1 to 9 are contiguous, and overseas jumps to 99, so a plain 1..9 range check leaves it
	/// out.
	/// </summary>
	public enum StateIdentifier : short
	{
		[Description("New South Wales")]
		NewSouthWales = 1,

		[Description("Victoria")]
		Victoria = 2,

		[Description("Queensland")]
		Queensland = 3,

		[Description("South Australia")]
		SouthAustralia = 4,

		[Description("Western Australia")]
		WesternAustralia = 5,

		[Description("Tasmania")]
		Tasmania = 6,

		[Description("Northern Territory")]
		NorthernTerritory = 7,

		[Description("Australian Capital Territory")]
		AustralianCapitalTerritory = 8,

		[Description("Other Australian territories or dependencies")]
		OtherTerritory = 9,

		[Description("Other (Overseas but not an Australian territory or dependency)")]
		OtherNonAustralian = 99
	}

	/// <summary>
	/// Codes 9 and 10 are not declared, so casting either of them yields an unnamed value.
	/// </summary>
	public enum StudyReason : short
	{
		[Description("To get a job")]
		Job = 1,

		[Description("To develop my existing business")]
		ExistingBusiness = 2,

		[Description("To start my own business")]
		StartBusiness = 3,

		[Description("To try for a different career")]
		DifferentCareer = 4,

		[Description("To get a better job or promotion")]
		Promotion = 5,

		[Description("It was a requirement of my job")]
		JobRequirement = 6,

		[Description("I wanted extra skills for my job")]
		JobExtraSkills = 7,

		[Description("To get into another course of study")]
		FurtherStudy = 8,

		[Description("Other reasons")]
		Other = 11,

		[Description("For personal interest or self-development")]
		PersonalInterest = 12
	}

	/// <summary>
	/// Available is 0 and so is the default, so a new or unset field reads as available for survey
	/// use until another status is assigned.
	/// </summary>
	public enum SurveyContactStatus : short
	{
		[Description("Available for survey use")]
		Available = 0,

		[Description("Correctional facility (address or enrolment)")]
		CorrectionalFacility = 1,

		[Description("Deceased student")]
		Deceased = 2,

		[Description("Excluded from survey use")]
		Excluded = 3,

		[Description("Invalid address / Itinerant student (very low likelihood of response)")]
		InvalidItenerant = 4,

		[Description("Minor — under age of 15 (not to be surveyed)")]
		Minor = 5,

		[Description("Overseas (address or enrolment)")]
		Overseas = 6
	}

	/// <summary>
	/// The numbers are reporting codes, not a ranking. Do not rely on declaration order to sort by
	/// code.
	/// </summary>
	public enum TrainingOrganisationTypeIdentifier : short
	{
		/// <summary>
		/// The school, TAFE, community (61) and private provider (91) codes mirror
		/// SchoolTypeIdentifier, while the university, enterprise and association codes exist only
		/// here.
		/// </summary>
		[Description("School - government")]
		SchoolGovernment = 21,

		[Description("School - Catholic")]
		SchoolCatholic = 25,

		[Description("School - independent")]
		SchoolIndependent = 27,

		[Description("Technical and further education institute, skills institute or polytechnic")]
		Tafe = 31,

		[Description("University - government")]
		UniversityGovernment = 41,

		[Description("University - non-government Catholic")]
		UniversityCatholic = 43,

		[Description("University - non-government independent")]
		UniversityIndependent = 45,

		[Description("Enterprise - government")]
		EnterpriseGovernment = 51,

		[Description("Enterprise - non-government")]
		EnterpriseNonGovernment = 53,

		[Description("Community-based adult education provider")]
		CommunityBasedAdultEd = 61,

		[Description("Education/training business or centre: privately operated registered training organisation")]
		TrainingBusiness = 91,

		[Description("Professional association")]
		ProfessionalAssociation = 93,

		[Description("Industry association")]
		IndustryAssociation = 95,

		[Description("Equipment and/or product manufacturer or supplier")]
		EquipmentManufacturer = 97,

		[Description("Other - not elsewhere classified")]
		Other = 99
	}

	/// <summary>
	/// OutcomeIdentifierNationalB shares most of these codes but lacks IncompleteDueToClosure (41),
	/// so casting that value across gives an unnamed member.
	/// </summary>
	public enum OutcomeIdentifierNational : short
	{
		[Description("Competency achieved/pass")]
		CompetencyAchieved = 20,

		[Description("Competency not achieved/fail")]
		CompetencyNotAchieved = 30,

		[Description("Withdrawn/discontinued")]
		Withdrawn = 40,

		[Description("Incomplete due to RTO closure")]
		IncompleteDueToClosure = 41,

		[Description("Recognition of prior learning granted")]
		RecognitionGranted = 51,

		[Description("Recognition of prior learning not granted")]
		RecognitionNotGranted = 52,

		[Description("Credit transfer/national recognition")]
		CreditTransfer = 60,

		[Description("Superseded subject")]
		SupersededSubject = 61,

		[Description("Non-assessable activity – satisfactorily completed")]
		NonAssessableSatisfactory = 81,

		[Description("Non-assessable activity – withdrawn or not satisfactorily completed")]
		NonAssessableNotSatisfactory = 82
	}

	/// <summary>
	/// Labels here are short abbreviations instead of sentences, and NotYetAvailable (90) has no
	/// member in OutcomeIdentifierNational, so casting it back gives an unnamed value.
	/// </summary>
	public enum OutcomeIdentifierNationalB : short
	{
		[Description("CA")]
		CompetencyAchieved = 20,

		[Description("NYC")]
		CompetencyNotAchieved = 30,

		[Description("WDR")]
		Withdrawn = 40,

		[Description("RLG")]
		RecognitionGranted = 51,

		[Description("RLN")]
		RecognitionNotGranted = 52,

		[Description("CT")]
		CreditTransfer = 60,

		[Description("SS")]
		SupersededSubject = 61,

		[Description("NAC")]
		NonAssessableSatisfactory = 81,

		[Description("NAWC")]
		NonAssessableNotSatisfactory = 82,

		[Description("NYA")]
		NotYetAvailable = 90
	}
}
