using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Avetmiss
{
	// Lists of organisations, programs and subjects known to the national register, keyed by
	// identifier. A line may leave out a field the register already holds for a matching entry.
	// The register data is not part of the project, so the lists start empty.

	internal class TrainingOrganizationReferenceItem
	{
		public string Name { get; set; }
	}

	internal class ProgramReferenceItem
	{
		public string Name { get; set; }
		public string Anzsco { get; set; }
		public string FieldOfEducation { get; set; }
	}

	internal class SubjectReferenceItem
	{
		public string Name { get; set; }
		public string FieldOfEducation { get; set; }
	}

	internal class TrainingOrganizationReferenceList : Dictionary<string, TrainingOrganizationReferenceItem>
	{
		public static TrainingOrganizationReferenceList Instance { get; } = new TrainingOrganizationReferenceList();
		private TrainingOrganizationReferenceList() : base(StringComparer.CurrentCultureIgnoreCase) { }
	}

	internal class ProgramReferenceList : Dictionary<string, ProgramReferenceItem>
	{
		public static ProgramReferenceList Instance { get; } = new ProgramReferenceList();
		private ProgramReferenceList() : base(StringComparer.CurrentCultureIgnoreCase) { }
	}

	internal class SubjectReferenceList : Dictionary<string, SubjectReferenceItem>
	{
		public static SubjectReferenceList Instance { get; } = new SubjectReferenceList();
		private SubjectReferenceList() : base(StringComparer.CurrentCultureIgnoreCase) { }
	}
}
