/*
 * Builds each NAT file from one filled enrolment and checks fixed-width field positions and the
 * errors reported. The class is its own IErrorReporter, so every factory call given this appends
 * to _errors. NewEnrollment makes a valid enrolment that each test changes before building files.
 * AllFiles calls the factory methods in file-number order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelnoVel.Stars.Avetmiss;
using Xunit;
using AvetmissData = SelnoVel.Stars.DataSets.Avetmiss;

namespace Avetmiss.Tests
{
	public class NatFileFactoryTests : IErrorReporter
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test's list starts empty.
		/// </summary>
		private readonly List<string> _errors = new List<string>();
		void IErrorReporter.ReportError(string error) => _errors.Add(error);

		/// <summary>
		/// The reporting period given to Nat00120File; a module finishing after To counts as
		/// continuing.
		/// </summary>
		private static readonly DateTime From = new DateTime(2024, 1, 1), To = new DateTime(2024, 12, 31);

		// Models filled the way AvetmissReportWindow fills them from its enrolment rows.
		private static Enrollment NewEnrollment()
		{
			var company = new Company
			{
				Address = new CompanyAddress { ContactName = "Jo Bloggs", Email = "office@college.com.au", Line1 = "1 George St", Postcode = "2000", State = StateIdentifier.NewSouthWales, Suburb = "Sydney", Tel = "0299999999" },
				Id = "12345", Name = "Selno College", TrainingOrganisationType = TrainingOrganisationTypeIdentifier.TrainingBusiness, IsRto = true
			};
			// Two disability flags yield two NAT00090 lines, and Bachelor yields NAT00100's code
			// 008.
			var student = new Student
			{
				Addresses = new List<StudentAddress> { new StudentAddress { Email = "ann@mail.com.au", StreetName = "King St", StreetNumber = "5", Postcode = "2000", State = StateIdentifier.NewSouthWales, Suburb = "Sydney", TelMobile = "0400000000" } },
				AtSchool = false, CountryOfBirth = "1101", Disabilities = DisabilityType.Hearing | DisabilityType.BrainImpairment, Dob = new DateTime(1990, 3, 5),
				FirstName = "Ann", Gender = "Female", Id = "S0001", LastName = "Lee", OverseasStudent = false,
				PriorEducationalAchievement = PriorEducationalAchievement.Bachelor, Title = "Ms", InternalId = 7, UniqueStudentIdentifier = "ABCDE12345",
				HighestSchoolLevelCompleted = HighestSchoolLevelCompleted.Year12, IndigenousStatus = IndigenousStatus.Neither, LabourForceStatus = LabourForceStatus.FullTime, Language = 1201
			};
			return new Enrollment
			{
				Course = new Course { Anzsco = Anzsco.ProgramorProjectAdministrator, FieldOfEducation = QualificationCourseFieldOfEducation.BusinessandManagement, LevelOfEducation = ProgramLevelOfEducation.Certificate4, Id = "BSB40120", NominalHours = 600, Name = "Certificate IV in Business", Recognition = ProgramRecognition.NationallyAccreditedNational, VetFlag = true },
				DeliveryLocation = new DeliveryLocation { Company = company, Country = "1101", Id = "1", Name = "Sydney Campus", Postcode = "2000", State = StateIdentifier.NewSouthWales, Suburb = "Sydney" },
				EndDate = new DateTime(2024, 11, 29), FundingSource = FundingSource.DomesticFull, QualificationIssued = true, Student = student, StartDate = new DateTime(2024, 2, 5),
				EnrolledModules = new List<EnrolledModule> { new EnrolledModule {
					Subject = new Subject { DeliveryMode = DeliveryMode.Internal, FieldOfEducation = ModuleUnitOfCompetencyFieldOfEducation.InternationalBusiness, Id = "BSBCRT411", Name = "Apply critical thinking", NominalHours = 20, VetFlag = true },
					StartDate = new DateTime(2024, 2, 5), FinishedDate = new DateTime(2024, 3, 1), OutcomeIdentifier = OutcomeIdentifierNational.CompetencyAchieved } },
				StudyReason = StudyReason.Job, DateCompleted = new DateTime(2024, 11, 29)
			};
		}

		/// <summary>
		/// Tests index the result by position: 0 to 3 are NAT00010 to NAT00060, 4 to 7 the student
		/// files, 8 and 9 NAT00120 and NAT00130.
		/// </summary>
		private List<NatFileFactoryResult> AllFiles(params Enrollment[] enrollments)
		{
			var files = new List<NatFileFactoryResult>
			{
				NatFileFactory.Nat00010File(enrollments.Select(e => e.DeliveryLocation.Company), this),
				NatFileFactory.Nat00020File(enrollments.Select(e => e.DeliveryLocation), this),
				NatFileFactory.Nat00030File(enrollments.Select(e => e.Course), this),
				NatFileFactory.Nat00060File(enrollments.SelectMany(e => e.EnrolledModules).Select(m => m.Subject), this)
			};
			// StudentFiles yields four files, NAT00080, NAT00085, NAT00090 and NAT00100, in that
			// order.
			files.AddRange(NatFileFactory.StudentFiles(enrollments.Select(e => e.Student), this));
			files.Add(NatFileFactory.Nat00120File(enrollments, From, To, this));
			files.Add(NatFileFactory.Nat00130File(enrollments, this));
			return files;
		}

		/// <summary>
		/// Content ends with CRLF, so the array's last element is an empty string.
		/// </summary>
		private static string[] Lines(NatFileFactoryResult file) => file.NatFile.Content.Split(new[] { "\r\n" }, StringSplitOptions.None);

		[Fact]
		public void ProducesEveryNatFileWithFixedWidthLines()
		{
			var files = AllFiles(NewEnrollment());

			Assert.Empty(_errors);
			Assert.DoesNotContain(files, f => f.ErrorsEncountered);
			Assert.Equal(new[] { "NAT00010.txt", "NAT00020.txt", "NAT00030.txt", "NAT00060.txt", "NAT00080.txt", "NAT00085.txt", "NAT00090.txt", "NAT00100.txt", "NAT00120.txt", "NAT00130.txt" }, files.Select(f => f.NatFile.FileName));
			// Every line ends with CRLF; numeric fields are zero-filled: postcode 2000 then state "01".
			Assert.Equal(448, Lines(files[0])[0].Length);
			Assert.Equal("200001Sydney", Lines(files[1])[0].Substring(120, 12));
			// Course id padded to 10, the line padded to 110, then the hours 600 as "0600"; the
			// six digits before the closing Y are the ANZSCO code, as 261313 shows below.
			Assert.Equal("BSB40120  Certificate IV in Business".PadRight(110) + "0600115110803511112Y", Lines(files[2])[0]);
			// Subject id padded to 12; the six digits before Y are the field of education, then
			// the 20 hours as "0020".
			Assert.Equal("BSBCRT411   Apply critical thinking".PadRight(112) + "080311Y0020", Lines(files[3])[0]);
			// Female gives F, then the birth date as ddMMyyyy (05031990), postcode 2000, language
			// 1201 and country of birth 1101.
			Assert.Equal("12F05031990200041201011101YYN", Lines(files[4])[0].Substring(70, 29));
			// Hearing is code 11 and acquired brain impairment 16; a bachelor degree is 008.
			Assert.Equal("S0001     11\r\nS0001     16\r\n", files[6].NatFile.Content);
			Assert.Equal("S0001     008\r\n", files[7].NatFile.Content);
			// Company id, location id and student id each padded to 10, subject id to 12, course
			// id to 10, then the start and finish dates as ddMMyyyy.
			Assert.Equal("12345     1         S0001     BSBCRT411   BSB40120  0502202401032024YNN20203", Lines(files[8])[0].Substring(0, 76));
			// Completion date 29112024 and Y for the qualification issued, then 33 blanks in a
			// single line.
			Assert.Equal("12345     BSB40120  S0001     29112024Y" + new string(' ', 33) + "\r\n", files[9].NatFile.Content);
		}

		[Fact]
		public void InvalidValueIsReportedAndMarksOnlyItsFile()
		{
			var enrollment = NewEnrollment();
			// The unmapped gender makes two errors on NAT00080's first line, and no other file is
			// marked.
			enrollment.Student.Gender = "Unknown";

			var files = AllFiles(enrollment);

			Assert.Equal(new[] { "NAT00080.txt line 1: Gender: Value cannot be empty.", "NAT00080.txt line 1: Gender: Value is outside the range of valid options." }, _errors);
			Assert.Equal(new[] { "NAT00080.txt" }, files.Where(f => f.ErrorsEncountered).Select(f => f.NatFile.FileName));
		}

		[Fact]
		public void StudentWithoutAddressIsReported()
		{
			var student = NewEnrollment().Student;
			// With no address, both NAT00080 and NAT00085 come out empty, and NAT00080 is marked
			// as in error.
			student.Addresses.Clear();

			var files = NatFileFactory.StudentFiles(new[] { student }, this).ToList();

			Assert.Equal(new[] { "Student S0001 - Address is missing" }, _errors);
			Assert.True(files[0].ErrorsEncountered);
			Assert.Equal("", files[0].NatFile.Content);
			Assert.Equal("", files[1].NatFile.Content);
		}

		[Fact]
		public void OverseasStudentNeedsOverseasState()
		{
			var enrollment = NewEnrollment();
			// The New South Wales state of an overseas student is the single error reported.
			enrollment.Student.OverseasStudent = true;

			var result = NatFileFactory.StudentFiles(new[] { enrollment.Student }, this).First();

			Assert.True(result.ErrorsEncountered);
			Assert.StartsWith("NAT00080.txt line 1: StateIdentifier: State identifier must be Other", Assert.Single(_errors));
		}

		[Fact]
		public void ModuleFinishingAfterThePeriodIsReportedAsContinuing()
		{
			var enrollment = NewEnrollment();
			// Finishing on 1 January 2025, a day past To, turns the outcome at columns 71 to 72
			// into 70.
			enrollment.EnrolledModules[0].FinishedDate = To.AddDays(1);

			var line = Lines(NatFileFactory.Nat00120File(new[] { enrollment }, From, To, this))[0];

			Assert.Equal("70", line.Substring(71, 2));
		}

		[Fact]
		public void SixDigitCodesOfTheReportsRowsReachTheCourseAndSubjectFiles()
		{
			// The report's rows as its procedures fill them, cast to SelnoVel.Stars.Avetmiss' enums as AvetmissReportWindow casts them.
			var data = new AvetmissData();
			// The enum values go into the rows as int and come back through the typed properties,
			// so the six-digit codes must survive the cast both ways.
			var enrol = (AvetmissData.AVETMISS_GET_ENROLLMENTSRow)data.AVETMISS_GET_ENROLLMENTS.NewRow();
			enrol["C_AVETMISS_ANZSCO"] = (int)Anzsco.SoftwareEngineer;
			var module = (AvetmissData.ENROL_COURSE_MODULESRow)data.ENROL_COURSE_MODULES.NewRow();
			module["AVETMISS_FIELD_OF_ED"] = (int)ModuleUnitOfCompetencyFieldOfEducation.LiteracyandNumeracyProgrammes;
			var enrollment = NewEnrollment();
			enrollment.Course.Anzsco = (Anzsco)enrol.C_AVETMISS_ANZSCO;
			enrollment.EnrolledModules[0].Subject.FieldOfEducation = (ModuleUnitOfCompetencyFieldOfEducation)module.AVETMISS_FIELD_OF_ED;

			var files = AllFiles(enrollment);

			Assert.EndsWith("261313Y", Lines(files[2])[0]);
			Assert.EndsWith("120103Y0020", Lines(files[3])[0]);
		}

		[Fact]
		public void ProfessionalAssociationIsReportedAsOrganisationType93()
		{
			var enrollment = NewEnrollment();
			// Columns 110 to 111 of the NAT00010 line hold the organisation type code.
			enrollment.DeliveryLocation.Company.TrainingOrganisationType = TrainingOrganisationTypeIdentifier.ProfessionalAssociation;

			var line = Lines(NatFileFactory.Nat00010File(new[] { enrollment.DeliveryLocation.Company }, this))[0];

			Assert.Equal("93", line.Substring(110, 2));
		}
	}
}
