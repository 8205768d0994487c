namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Represents a Course
	/// </summary>
	public class Course
	{
		/// <summary>
		/// Course/program identifier
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Course/program name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The nominal hours for the course
		/// </summary>
		public int NominalHours { get; set; }

		/// <summary>
		/// The field of education for the course
		/// </summary>
		public QualificationCourseFieldOfEducation? FieldOfEducation { get; set; }

		/// <summary>
		/// The level of education for the course
		/// </summary>
		public ProgramLevelOfEducation? LevelOfEducation { get; set; }

		/// <summary>
		/// The local recognition for the course
		/// </summary>
		public ProgramRecognition? Recognition { get; set; }

		/// <summary>
		/// The ANZSCO for the course
		/// </summary>
		public Anzsco? Anzsco { get; set; }

		/// <summary>
		/// Flag for VET courses
		/// </summary>
		public bool VetFlag { get; set; }
	}

}
