using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Represents a student (client) reported in the NAT00080 to NAT00100 files
	/// </summary>
	public class Student
	{
		/// <summary>
		/// Client identifier
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The student number in the database, used to tell students apart
		/// </summary>
		public int InternalId { get; set; }

		public string Title { get; set; }

		public string FirstName { get; set; }

		public string MiddleName { get; set; }

		public string LastName { get; set; }

		/// <summary>
		/// "Male", "Female" or "Other"
		/// </summary>
		public string Gender { get; set; }

		public DateTime? Dob { get; set; }

		/// <summary>
		/// The addresses of the student; the first one is the residential address
		/// </summary>
		public List<StudentAddress> Addresses { get; set; }

		public HighestSchoolLevelCompleted? HighestSchoolLevelCompleted { get; set; }

		public bool OverseasStudent { get; set; }

		public IndigenousStatus? IndigenousStatus { get; set; }

		/// <summary>
		/// Main language other than English spoken at home identifier
		/// </summary>
		public short? Language { get; set; }

		public LabourForceStatus? LabourForceStatus { get; set; }

		/// <summary>
		/// Country identifier of the country of birth
		/// </summary>
		public string CountryOfBirth { get; set; }

		public DisabilityType Disabilities { get; set; }

		public PriorEducationalAchievement PriorEducationalAchievement { get; set; }

		public bool? AtSchool { get; set; }

		public string UniqueStudentIdentifier { get; set; }

		public SurveyContactStatus? SurveyContactStatus { get; set; }

		public SchoolTypeIdentifier? SchoolTypeIdentifier { get; set; }
	}
}
