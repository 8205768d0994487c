using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelnoVel.Stars;

namespace SelnoVel.Stars
{
	/// <summary>
	/// A search value passed once as @CONTACT and reused by the predicates below, rather than by
	/// substituting text into the SQL.
	/// </summary>
	public static class ContactSearch
	{
		public const string ParameterName = "@CONTACT";

		/// <summary>
		/// True when the input reads as a phone number: at least three digits and no letters. Used to
		/// decide whether names (LIKE '%input%') or phones (LIKE '%digits%') is the way to match.
		///
		/// Phones are matched on the digits alone, wildcarded on both ends, because numbers are stored
		/// in whatever shape was typed or imported and a field may hold more than one number.
		/// </summary>
		public static bool IsPhoneLike(string input)
		{
			if (string.IsNullOrWhiteSpace(input)) return false;
			// E.g. "(02) 9555-1234" is phone-like; "Room 101" is not, because it has letters; "12"
			// is not, because it has only two digits.
			return input.Count(char.IsDigit) >= 3 && !input.Any(char.IsLetter);
		}

		public static string ParameterValue(string input)
		{
			input = (input ?? "").Trim();
			if (IsPhoneLike(input))
				return "%" + new string(input.Where(char.IsDigit).ToArray()) + "%";

			// The value is upper-cased to match the UPPER(column) side built by Predicate, so name
			// matching ignores case.
			return "%" + Util.EscapeStringForLikeExpression(input.ToUpperInvariant()) + "%";
		}

		/// <summary>The digits of a phone column with the usual formatting characters stripped.</summary>
		public static string DigitsOnly(string column)
		{
			// Only space, '-', '(', ')', '.' and '+' are removed. A number stored with any other
			// separator keeps it and will not match the digit pattern. The column is spliced into
			// the SQL text, so it must be a column expression.
			return "REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE("
				+ column + ", ' ', ''), '-', ''), '(', ''), ')', ''), '.', ''), '+', '')";
		}

		/// <summary>
		/// Builds "(UPPER(A) LIKE @CONTACT OR UPPER(B) LIKE @CONTACT ...)" for names, or the same over
		/// the digits-only form of each column for phone numbers. Returns null when there is nothing to
		/// search for. The caller owns the parameter.
		/// </summary>
		public static string Predicate(string input, params string[] columns)
		{
			if (string.IsNullOrWhiteSpace(input) || columns == null || columns.Length == 0) return null;

			// Give the same input as ParameterValue, so that the clause and the parameter agree on
			// phone or name matching.
			bool phone = IsPhoneLike(input);
			var clause = new StringBuilder("(");
			for (int i = 0; i < columns.Length; i++) {
				if (i > 0) clause.Append(" OR ");
				clause.Append(phone ? DigitsOnly(columns[i]) : "UPPER(" + columns[i] + ")").Append(" LIKE ").Append(ParameterName);
			}
			return clause.Append(")").ToString();
		}
	}
}
