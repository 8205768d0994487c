using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Builds the NAT files from the models. Every line is validated and each error is passed to
	/// the error reporter as "file line n: Field: message".
	/// </summary>
	public static class NatFileFactory
	{
		/// <summary>
		/// Training organisation file
		/// </summary>
		public static NatFileFactoryResult Nat00010File(IEnumerable<Company> companies, IErrorReporter errorReporter)
		{
			return Build("NAT00010.txt", companies.Select(Nat00010Line.FromCompany), errorReporter);
		}

		/// <summary>
		/// Training organisation delivery location file
		/// </summary>
		public static NatFileFactoryResult Nat00020File(IEnumerable<DeliveryLocation> locations, IErrorReporter errorReporter)
		{
			return Build("NAT00020.txt", locations.Select(Nat00020Line.FromDeliveryLocation), errorReporter);
		}

		/// <summary>
		/// Program file
		/// </summary>
		public static NatFileFactoryResult Nat00030File(IEnumerable<Course> courses, IErrorReporter errorReporter)
		{
			return Build("NAT00030.txt", courses.Select(Nat00030Line.FromCourse), errorReporter);
		}

		/// <summary>
		/// Subject file
		/// </summary>
		public static NatFileFactoryResult Nat00060File(IEnumerable<Subject> subjects, IErrorReporter errorReporter)
		{
			return Build("NAT00060.txt", subjects.Select(Nat00060Line.FromModule), errorReporter);
		}

		/// <summary>
		/// Client (NAT00080), client contact (NAT00085), disability (NAT00090) and prior educational
		/// achievement (NAT00100) files. A student without an address is reported and left out of
		/// the client file.
		/// </summary>
		public static IEnumerable<NatFileFactoryResult> StudentFiles(IEnumerable<Student> students, IErrorReporter errorReporter)
		{
			var studentList = students.ToList();
			var clients = new List<Nat00080Line>();
			var studentFailed = false;
			foreach (var student in studentList)
			{
				try
				{
					clients.Add(Nat00080Line.FromStudent(student));
				}
				catch (ValidationFailedException ex)
				{
					foreach (var error in ex.Errors) errorReporter.ReportError(error);
					studentFailed = true;
				}
			}

			return new[]
			{
				Build("NAT00080.txt", clients, errorReporter, studentFailed),
				Build("NAT00085.txt", studentList.SelectMany(Nat00085Line.FromStudent), errorReporter),
				Build("NAT00090.txt", studentList.SelectMany(Nat00090Line.FromStudent), errorReporter),
				Build("NAT00100.txt", studentList.SelectMany(Nat00100Line.FromStudent), errorReporter)
			};
		}

		/// <summary>
		/// Training activity file: one line per enrolled module within the reporting period
		/// </summary>
		public static NatFileFactoryResult Nat00120File(IEnumerable<Enrollment> enrollments, DateTime reportingPeriodFrom, DateTime reportingPeriodTo, IErrorReporter errorReporter)
		{
			return Build("NAT00120.txt", enrollments.SelectMany(e => Nat00120Line.FromEnrollment(e, reportingPeriodFrom, reportingPeriodTo)), errorReporter);
		}

		/// <summary>
		/// Program completed file
		/// </summary>
		public static NatFileFactoryResult Nat00130File(IEnumerable<Enrollment> enrollments, IErrorReporter errorReporter)
		{
			return Build("NAT00130.txt", enrollments.Select(Nat00130Line.FromEnrollment), errorReporter);
		}

		private static NatFileFactoryResult Build<T>(string fileName, IEnumerable<T> lines, IErrorReporter errorReporter, bool errorsEncountered = false) where T : INatFileLine
		{
			var lineList = lines.ToList();
			for (var i = 0; i < lineList.Count; i++)
			{
				if (lineList[i].Validate()) continue;
				errorsEncountered = true;
				foreach (var error in lineList[i].Errors) errorReporter.ReportError($"{fileName} line {i + 1}: {error}");
			}
			return new NatFileFactoryResult(new NatFile<T>(fileName, lineList), errorsEncountered);
		}
	}
}
