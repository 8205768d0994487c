/*
 * StudentInstantSearcher runs a student-code search procedure and copies the first row it returns
 * into a StudentInfo held in SearchResult. PerformSearch returns whether a student was found.
 * Empty input, no rows and any exception all leave SearchResult null and return false. After
 * Dispose the adapter is released and further searches throw.
 */
using System;
using SelnoVel.Stars.DataSets.InstantSearchTableAdapters;
using SelnoVel.Stars.DataSets;
using System.Linq;

namespace SelnoVel.Stars
{
	public class StudentInfo
	{
		public StudentInfo(string FirstName, string MiddleName, string LastName, string StudentCode, int StudNo, int CustomerNo)
		{
			this.FirstName = FirstName;
			this.MiddleName = MiddleName;
			this.LastName = LastName;
			this.StudNo = StudNo;
			this.CustomerNo = CustomerNo;
			this.StudentCode = StudentCode;
		}

		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public string StudentCode { get; set; }
		public int StudNo { get; set; }
		public int CustomerNo { get; set; }
	}

	public class StudentInstantSearcher : InstantSearcher, IDisposable
	{
		P_SEARCH_STUDENT_CODETableAdapter dataAdapter = ExtendedTableAdapter.NoTimeout(new P_SEARCH_STUDENT_CODETableAdapter());

		public StudentInstantSearcher()
			: base()
		{

		}

		public StudentInstantSearcher(System.Windows.Forms.TextBox textBox)
			: base(textBox)
		{

		}

		bool disposed = false;
		protected override bool PerformSearch()
		{
			if (disposed) throw new InvalidOperationException("Object is disposed.");

			if (SearchString.IsNullOrEmpty())
			{
				SearchResult = null;
				return false;
			}

			try
			{
				SelnoVel.Stars.DataSets.InstantSearch.P_SEARCH_STUDENT_CODEDataTable table = dataAdapter.GetData(SearchString);
				if (!table.Any())
				{
					SearchResult = null;
					return false;
				}
				else
				{
					// When several rows match, only the first is used.
					SearchResult = new StudentInfo(
						table[0].FNAME,
						table[0].MNAME,
						table[0].LNAME,
						table[0].STUD_NO_TEXT,
						table[0].STUD_NO,
						table[0].CUSTOMER_NO);
					return true;
				}
			}
			catch (Exception x)
			{
				// The exception is logged and swallowed, so the caller sees it the same as no
				// match.
				ErrorLog.DumpException(x, "Student Instant Search");
				SearchResult = null;
				return false;
			}
		}

		public StudentInfo SearchResult { get; private set; }

		public void Dispose()
		{
			if (dataAdapter != null) dataAdapter.Dispose();
			disposed = true;
		}
	}
}
