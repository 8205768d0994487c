using System;
using System.Collections.Generic;
using System.Text;

namespace SelnoVel.Stars
{
	/// <summary>
	/// Builds offer item descriptions by splitting a template into literal text and &lt;%...%&gt;
	/// tokens, then replacing each token this item type knows. Literal text and unknown tokens pass
	/// through unchanged.
	/// </summary>
	static class ItemDescriptionFormatter
	{
		#region Public Functions

		//ModuleCourse Formatter
		public static string FormatModuleCourseDescription(string Code, string Name,  DateTime FromDate, DateTime? ToDate, int ModuleCount, int Weeks, string CricosCodeValue)
		{
			// Overloads without a format string use the configured template for their item type
			// from Globals.Configuration.OfferItemFormats.
			return FormatModuleCourseDescription(Code, Name, FromDate, ToDate, ModuleCount, Weeks, CricosCodeValue, Globals.Configuration.OfferItemFormats.ModuleCourse);
		}

		public static string FormatModuleCourseDescription(string Code, string Name, DateTime FromDate, DateTime? ToDate, int ModuleCount, int Weeks, string CricosCodeValue, string FormatString)
		{
			//Define the StringBuilder- used for efficient manipulation of string format
			StringBuilder sb = new StringBuilder();

			//The format string will be interpretted through tokenization.
			//Supported format tokens, all enclosed between <% and %>:
			// CODE, NAME, FROM_DATE, TO_DATE, MODULES, MODULES_DESC, LENGTH_WEEKS, LENGTH_WEEKS_DESC, CRICOS_CODE_VALUE

			List<string> tokens = TokenizeFormatString(FormatString);

			// Only the comparison is uppercased, so <%code%> also matches while literal text keeps
			// its case. Spaces inside the delimiters, as in <% CODE %>, prevent a match.
			foreach (string t in tokens)
			{
				//Check for token
				switch (t.ToUpper())
				{
					case "<%CODE%>":
						sb.Append(Code);
						break;
					case "<%NAME%>":
						sb.Append(Name);
						break;
					case "<%FROM_DATE%>":
						// "{0:d}" is the current culture's short date pattern, so the output
						// follows regional settings.
						sb.AppendFormat("{0:d}", FromDate);
						break;
					case "<%TO_DATE%>":
						// A missing end date prints "Unlimited".
						if (ToDate.HasValue)
							sb.AppendFormat("{0:d}", ToDate);
						else
							sb.Append("Unlimited");
						break;
					case "<%MODULES%>":
						// Zero modules, and zero weeks below, mean no limit and print "Unlimited"
						// instead of 0.
						if (ModuleCount == 0)
							sb.Append("Unlimited");
						else
							sb.Append(ModuleCount);
						break;
					// The _DESC forms add the unit. For example, 3 gives "3 " followed by
					// Util.SmartPlural(3, "Lesson"), and zero gives "Unlimited Lessons".
					case "<%MODULES_DESC%>":
						if (ModuleCount == 0)
							sb.Append("Unlimited Lessons");
						else
							sb.AppendFormat("{0} {1}", ModuleCount, Util.SmartPlural(ModuleCount, "Lesson"));
						break;
					case "<%LENGTH_WEEKS%>":
						if (Weeks == 0)
							sb.Append("Unlimited");
						else
							sb.Append(Weeks);
						break;
					case "<%LENGTH_WEEKS_DESC%>":
						if (Weeks == 0)
							sb.Append("Unlimited Weeks");
						else
							sb.AppendFormat("{0} {1}", Weeks, Util.SmartPlural(Weeks, "Week"));
						break;
					case "<%CRICOS_CODE_VALUE%>":
						sb.Append(CricosCodeValue);
						break;
					default:
						// Literal text and unrecognised tokens, such as <%QTY%> here, are copied
						// verbatim with their delimiters.
						sb.Append(t);
						break;
				}
			}
			return sb.ToString();
		}

		public static string FormatCourseDescription(string Code, string Name, DateTime FromDate, DateTime ToDate, int PeriodLength, string PeriodLengthDesc, string CricosCodeValue)
		{
			return FormatCourseDescription(Code, Name, FromDate, ToDate, PeriodLength, PeriodLengthDesc, CricosCodeValue, Globals.Configuration.OfferItemFormats.Course);
		}

		/// <summary>
		/// Both dates are required here, so TO_DATE always prints a date. PERIOD_LENGTH_DESC is
		/// inserted as given, with no pluralising.
		/// </summary>
		public static string FormatCourseDescription(string Code, string Name, DateTime FromDate, DateTime ToDate, int PeriodLength, string PeriodLengthDesc, string CricosCodeValue, string FormatString)
		{
			//Define the StringBuilder- used for efficient manipulation of string format
			StringBuilder sb = new StringBuilder();

			//The format string will be interpretted through tokenization.
			//Supported format tokens, all enclosed between <% and %>:
			//CODE, NAME, FROM_DATE, TO_DATE, PERIOD_LENGTH, PERIOD_LENGTH_DESC, CRICOS_CODE_VALUE

			List<string> tokens = TokenizeFormatString(FormatString);

			foreach (string t in tokens)
			{
				//Check for token
				switch (t.ToUpper())
				{
					case "<%CODE%>":
						sb.Append(Code);
						break;
					case "<%NAME%>":
						sb.Append(Name);
						break;
					case "<%FROM_DATE%>":
						sb.AppendFormat("{0:d}", FromDate);
						break;
					case "<%TO_DATE%>":
						sb.AppendFormat("{0:d}", ToDate);
						break;
					case "<%PERIOD_LENGTH%>":
						sb.Append(PeriodLength.ToString());
						break;
					case "<%PERIOD_LENGTH_DESC%>":
						sb.Append(PeriodLengthDesc);
						break;
					case "<%CRICOS_CODE_VALUE%>":
						sb.Append(CricosCodeValue);
						break;
					default:
						sb.Append(t);
						break;
				}
			}
			return sb.ToString();
		}

		public static string FormatAccommodationDescription(string Code, string Name, DateTime FromDate, DateTime ToDate, int PeriodLengthWeeks, int PeriodLengthDays)
		{
			return FormatAccommodationDescription(Code, Name, FromDate, ToDate, PeriodLengthWeeks, PeriodLengthDays, Globals.Configuration.OfferItemFormats.Accommodation);
		}

		public static string FormatAccommodationDescription(string Code, string Name, DateTime FromDate, DateTime ToDate, int PeriodLengthWeeks, int PeriodLengthDays, string FormatString)
		{
			//Define the StringBuilder- used for efficient manipulation of string format
			StringBuilder sb = new StringBuilder();

			//The format string will be interpretted through tokenization.
			//Supported format tokens, all enclosed between <% and %>:
			//CODE, NAME, FROM_DATE, TO_DATE, PERIOD_WEEKS, PERIOD_DAYS
			List<string> tokens = TokenizeFormatString(FormatString);

			foreach (string t in tokens)
			{
				//Check for token
				switch (t.ToUpper())
				{
					case "<%CODE%>":
						sb.Append(Code);
						break;
					case "<%NAME%>":
						sb.Append(Name);
						break;
					case "<%FROM_DATE%>":
						sb.AppendFormat("{0:d}", FromDate);
						break;
					case "<%TO_DATE%>":
						sb.AppendFormat("{0:d}", ToDate);
						break;
					case "<%PERIOD_WEEKS%>":
						sb.Append(PeriodLengthWeeks.ToString());
						break;
					case "<%PERIOD_DAYS%>":
						sb.Append(PeriodLengthDays.ToString());
						break;
					default:
						sb.Append(t);
						break;
				}
			}
			return sb.ToString();
		}

		public static string FormatInsuranceDescription(string Code, string Name, DateTime? FromDate, DateTime? ToDate, int Qty)
		{
			return FormatInsuranceDescription(Code, Name, FromDate, ToDate, Qty, Globals.Configuration.OfferItemFormats.Insurance);
		}

		public static string FormatInsuranceDescription(string Code, string Name, DateTime? FromDate, DateTime? ToDate, int Qty, string FormatString)
		{
			//Define the StringBuilder- used for efficient manipulation of string format
			StringBuilder sb = new StringBuilder();

			//The format string will be interpretted through tokenization.
			//Supported format tokens, all enclosed between <% and %>:
			//CODE, NAME, FROM_DATE, TO_DATE, QTY
			List<string> tokens = TokenizeFormatString(FormatString);

			foreach (string t in tokens)
			{
				//Check for token
				switch (t.ToUpper())
				{
					case "<%CODE%>":
						sb.Append(Code);
						break;
					case "<%NAME%>":
						sb.Append(Name);
						break;
					case "<%FROM_DATE%>":
						// Unset insurance dates print the placeholders "(From Date)" and "(To
						// Date)" instead of a date.
						if (FromDate != null)
						{
							sb.AppendFormat("{0:d}", FromDate);
						}
						else
						{
							sb.Append("(From Date)");
						}
						break;
					case "<%TO_DATE%>":
						if (ToDate != null)
						{
							sb.AppendFormat("{0:d}", ToDate);
						}
						else
						{
							sb.Append("(To Date)");
						}
						break;
					case "<%QTY%>":
						sb.Append(Qty);
						break;
					default:
						sb.Append(t);
						break;
				}
			}
			return sb.ToString();
		}

		public static string FormatOtherDescription(string Code, string Name, int Qty)
		{
			return FormatOtherDescription(Code, Name, Qty, Globals.Configuration.OfferItemFormats.Other);
		}

		public static string FormatOtherDescription(string Code, string Name, int Qty, string FormatString)
		{
			//Define the StringBuilder- used for efficient manipulation of string format
			StringBuilder sb = new StringBuilder();

			//The format string will be interpretted through tokenization.
			//Supported format tokens, all enclosed between <% and %>:
			//CODE, NAME, QTY
			List<string> tokens = TokenizeFormatString(FormatString);

			foreach (string t in tokens)
			{
				//Check for token
				switch (t.ToUpper())
				{
					case "<%CODE%>":
						sb.Append(Code);
						break;
					case "<%NAME%>":
						sb.Append(Name);
						break;
					case "<%QTY%>":
						sb.Append(Qty);
						break;
					default:
						sb.Append(t);
						break;
				}
			}
			return sb.ToString();
		}

		public static string FormatAccomArrDescription(string Code, string Name)
		{
			return FormatAccomArrDescription(Code, Name, Globals.Configuration.OfferItemFormats.AccommodationArrangement);
		}

		public static string FormatAccomArrDescription(string Code, string Name, string FormatString)
		{
			//Define the StringBuilder- used for efficient manipulation of string format
			StringBuilder sb = new StringBuilder();

			//The format string will be interpretted through tokenization.
			//Supported format tokens, all enclosed between <% and %>:
			//CODE, NAME
			List<string> tokens = TokenizeFormatString(FormatString);

			foreach (string t in tokens)
			{
				//Check for token
				switch (t.ToUpper())
				{
					case "<%CODE%>":
						sb.Append(Code);
						break;
					case "<%NAME%>":
						sb.Append(Name);
						break;
					default:
						sb.Append(t);
						break;
				}
			}
			return sb.ToString();
		}

		public static string FormatAirportDescription(string Code, string Name)
		{
			return FormatAirportDescription(Code, Name, Globals.Configuration.OfferItemFormats.AirportTransfer);
		}

		public static string FormatAirportDescription(string Code, string Name, string FormatString)
		{
			//Define the StringBuilder- used for efficient manipulation of string format
			StringBuilder sb = new StringBuilder();

			//The format string will be interpretted through tokenization.
			//Supported format tokens, all enclosed between <% and %>:
			//CODE, NAME
			List<string> tokens = TokenizeFormatString(FormatString);

			foreach (string t in tokens)
			{
				//Check for token
				switch (t.ToUpper())
				{
					case "<%CODE%>":
						sb.Append(Code);
						break;
					case "<%NAME%>":
						sb.Append(Name);
						break;

					default:
						sb.Append(t);
						break;
				}
			}
			return sb.ToString();
		}

		#endregion

		#region Private Functions

		/// <summary>
		/// Splits a template into literal and token pieces, keeping their order. For example,
		/// "&lt;%CODE%&gt; - &lt;%NAME%&gt;" gives "&lt;%CODE%&gt;", " - ", "&lt;%NAME%&gt;". An
		/// empty template gives an empty list and so an empty description. A null template throws
		/// at FormatString.Length.
		/// </summary>
		static List<string> TokenizeFormatString(string FormatString)
		{

			List<string> Result = new List<string>();
			int currentStart = 0;
			int nextTokenStart;
			int nextTokenEnd;

			while (currentStart < FormatString.Length)
			{
				nextTokenStart = GetNextFieldTokenStart(FormatString, currentStart);
				if (nextTokenStart == -1)
				{
					// With no further "<%", the rest of the template is literal.
					Result.Add(FormatString.Substring(currentStart));
					break;
				} // If there are no more Tokens

				nextTokenEnd = GetNextFieldTokenEnd(FormatString, nextTokenStart);
				if (nextTokenEnd == -1)
				{
					// An opening "<%" with no closing "%>" is kept as one literal piece, together
					// with any text before it.
					Result.Add(FormatString.Substring(currentStart));
					break;
				} // If there are no more Tokens

				// Skips the empty literal when a token starts right at currentStart, as with two
				// adjacent tokens.
				if (nextTokenStart > currentStart)
				{
					Result.Add(FormatString.Substring(currentStart, nextTokenStart - currentStart));
				} // Don't add empty string at start

				Result.Add(FormatString.Substring(nextTokenStart, nextTokenEnd - nextTokenStart + 1));
				// Resumes just after the '>' that closes this token.
				currentStart = nextTokenEnd + 1;
			}
			return Result;
		}

		static int GetNextFieldTokenStart(string FormatString, int currentIndex)
		{
			//Define the start of the tag
			return FormatString.IndexOf("<%", currentIndex);
		}

		static int GetNextFieldTokenEnd(string FormatString, int currentIndex)
		{
			//Define the end of the tag
			int Result = FormatString.IndexOf("%>", currentIndex);
			// Returns the index of the '>' rather than the '%', so callers treat the end as
			// inclusive. For example, "<%QTY%>" at 0 ends at 6, and the token length is 6 - 0 + 1
			// = 7.
			return (Result == -1 ? -1 : Result + 1);
		}

		#endregion

	}
}
