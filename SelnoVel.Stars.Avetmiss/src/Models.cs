using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Avetmiss
{


	/// <summary>
	/// Represents an enrolled module for a student
	/// </summary>
	public class EnrolledModule
	{
		/// <summary>
		/// The subject associated with this module
		/// </summary>
		public Subject Subject { get; set; }

		/// <summary>
		/// The date the module was started for a given student
		/// </summary>
		public DateTime? StartDate { get; set; }

		/// <summary>
		/// The date the module was completed for a student
		/// </summary>
		public DateTime? FinishedDate { get; set; }

		/// <summary>
		/// The outcome identifier for a given student
		/// </summary>
		public OutcomeIdentifierNational? OutcomeIdentifier { get; set; }
	}

	/// <summary>
	/// Represents an enrollment for a student
	/// </summary>
	public class Enrollment
	{
		/// <summary>
		/// The location the student will be attending
		/// </summary>
		public DeliveryLocation DeliveryLocation { get; set; }

		/// <summary>
		/// The student the enrollment is for
		/// </summary>
		public Student Student { get; set; }

		/// <summary>
		/// The modules associated with this enrollment
		/// </summary>
		public List<EnrolledModule> EnrolledModules { get; set; }

		/// <summary>
		/// The start date of the enrollment
		/// </summary>
		public DateTime StartDate { get; set; }

		/// <summary>
		/// The date the enrollment ended
		/// </summary>
		public DateTime EndDate { get; set; }

		/// <summary>
		/// The course the student will be completing
		/// </summary>
		public Course Course { get; set; }

		/// <summary>
		/// The funding source for this enrollment
		/// </summary>
		public FundingSource FundingSource { get; set; }

		/// <summary>
		/// The study reason for the enrollment
		/// </summary>
		public StudyReason? StudyReason { get; set; }

		/// <summary>
		/// The date the enrollment was completed
		/// </summary>
		public DateTime? DateCompleted { get; set; }

		/// <summary>
		/// Indicates whether the <see cref="DateCompleted"/> is for a year only
		/// </summary>
		public bool DateCompletedYearOnly { get; set; }

		/// <summary>
		/// Has this enrollment been issued a qualification
		/// </summary>
		public bool QualificationIssued { get; set; }

		/// <summary>
		/// The date the year the training provider identified the student as completed was changed
		/// </summary>
		public DateTime? DateYearCompletedChanged { get; set; }

		/// <summary>
		/// The Specific Funding Identifier for the enrollment
		/// </summary>
		public string SpecificFundingIdentifier { get; set; }
	}

	/// <summary>
	/// Represents a module for a <see cref="Course"/>
	/// </summary>
	public class Subject
	{

		/// <summary>
		/// The identifier for this subject
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The name of this subject
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The subject flag for this subject
		/// </summary>
		public bool? SubjectFlag { get; set; }

		/// <summary>
		/// The field of education for this module with a course
		/// </summary>
		public ModuleUnitOfCompetencyFieldOfEducation? FieldOfEducation { get; set; }

		/// <summary>
		/// Flag for VET courses
		/// </summary>
		public bool? VetFlag { get; set; }

		/// <summary>
		/// The nominal hours for the module/subject
		/// </summary>
		public int NominalHours { get; set; }

		/// <summary>
		/// The mode of delivery of this module
		/// </summary>
		public DeliveryMode DeliveryMode { get; set; }

		/// <summary>
		/// The module is delivered at a school as part of a VETIS program to the high school student
		/// </summary>
		public bool VetInSchools { get; set; }
	}
}
