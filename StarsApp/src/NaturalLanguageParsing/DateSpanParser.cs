/*
 * Turns free text such as "two weeks and 3 days" or "1y6m" into a DateSpan. Both public entry
 * points run Tokenize, which splits the text into runs of letters or digits. The lazy token
 * sequence then goes to the private Parse, which walks it once. On that walk a number is built
 * from digits and English number words in currentValue and currentSum, and each unit word adds
 * that number to the accumulated DateSpan and clears both. A number left at the end with no unit
 * is placed by the units already seen, or else by the caller's defaultUnit; every rejection is an
 * ArgumentException, which TryParse turns into false.
 */
namespace SelnoVel.Stars.NaturalLanguageParsing
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;

	internal class DateSpanParser
	{
		/// <summary>
		/// Captures one run of ASCII letters or one run of digits, then swallows any following
		/// whitespace, hyphens, commas, ampersands or plus signs; "3days, 4-hours" yields 3, days,
		/// 4, hours, and characters outside these sets, such as "." or accented letters, are
		/// skipped between matches.
		/// </summary>
		private static Regex tokenizerRegex = new Regex(@"([A-Za-z]+|[0-9]+)[\s\-,&+]*");

		/// <summary>
		/// Tells Parse which unit a trailing number without a unit falls to when the units already
		/// parsed give no hint; every public entry defaults it to Week.
		/// </summary>
		public enum IntervalUnit
		{
			Year,
			Month,
			Week,
			Day,
			Hour,
			Minute
		};

		/// <summary>
		/// Decides how a bare "M" is read when no month, week, day or hour came before it: with
		/// Month, "3m" alone takes the month form, and with Minute it takes the minute form.
		/// </summary>
		public enum MInterpretation
		{
			Month,
			Minute
		};

		/// <summary>
		/// Lazy iterator: the regex runs only when Parse enumerates, so errors from Matches surface
		/// inside Parse's loop, not here.
		/// </summary>
		private static IEnumerable<string> Tokenize(string s)
		{
			foreach (Match match in tokenizerRegex.Matches(s))
			{
				if (match.Success)
				{
					yield return match.Groups[1].Value;
				}
			}
		}

		/// <summary>
		/// currentValue holds the number being built below a thousand, and currentSum holds the
		/// thousands and millions already folded out of it. A unit token consumes both, and the
		/// has* flags record which units have appeared, for the "M" case.
		/// </summary>
		private static DateSpan Parse(IEnumerable<string> tokens, MInterpretation mInterpretation = MInterpretation.Month, IntervalUnit defaultUnit = IntervalUnit.Week)
		{
			DateSpan resultDs = new DateSpan();
			int? currentValue = null;
			int currentSum = 0;
			// True only right after a digit token; every non-digit token clears it at the bottom
			// of the loop.
			bool lookingForUnit = false;
			bool hasMonths = false;
			bool hasMinutes = false;
			bool hasDays = false;
			bool hasWeeks = false;
			bool hasHours = false;

			foreach (var token in tokens)
			{
				int number;
				// Digit runs beyond Int32.MaxValue fail here, fall to the switch and end in
				// "Unknown token".
				if (Int32.TryParse(token, out number))
				{
					// A second digit token is merged only after a word such as "hundred" and only
					// if it is a single digit or one leading digit followed by zeros: "one hundred
					// 20" gives 120, while "one hundred 25" or "3 4" throws.
					if (currentValue != null)
					{
						// Check if a number like 300 or 3000
						if (!lookingForUnit && number != 0 && number % (int)Math.Pow(10, Math.Floor(Math.Log10(number))) == 0)
						{
							currentValue = currentValue + number;
						}
						else
						{ 
							// This should not happen because units
							// separate numbers
							throw new ArgumentException("Cannot understand. Two numbers follow each other.");
						}
					}
					else
					{
						currentValue = number;
					}

					// Marks that the next digit token may not be merged into this one.
					lookingForUnit = true;

					continue;
				}

				// Upper-casing makes every unit and number word match regardless of case.
				switch (token.ToUpper())
				{
					case "MONTH":
					case "MONTHS":
					case "MONT":
					case "MON":
					case "MO":
					case "MOS":
						// Without a number the unit counts as one ("month" or "a month" gives 1),
						// but after "thousand" the sum alone is used: "two thousand months" gives
						// 2000 + 0.
						resultDs = resultDs.Add(new DateSpan(currentSum + (currentValue ?? (currentSum == 0 ? 1 : 0)), 0));
						currentValue = null;
						currentSum = 0;
						hasMonths = true;
						break;
					case "MIN":
					case "MINS":
					case "MINU":
					case "MINUTE":
					case "MINUTES":
					case "MM":
						resultDs = resultDs.Add(new DateSpan(0, 0, currentSum + (currentValue ?? (currentSum == 0 ? 1 : 0))));
						currentValue = null;
						currentSum = 0;
						break;
					case "M":
						// Try to distinguish a minute from a month
						if (mInterpretation == MInterpretation.Minute || hasMonths || hasHours || hasDays || hasWeeks)
						{
							resultDs = resultDs.Add(new DateSpan(0, 0, currentSum + (currentValue ?? (currentSum == 0 ? 1 : 0))));
						}
						else
						{
							resultDs = resultDs.Add(new DateSpan(currentSum + (currentValue ?? (currentSum == 0 ? 1 : 0)), 0));
							hasMonths = true;
						}
						currentValue = null;
						currentSum = 0;
						break;
					case "HOUR":
					case "HOURS":
					case "HOU":
					case "HR":
					case "HRS":
					case "H":
					case "HH":
						resultDs = resultDs.Add(new DateSpan(0, 0, 0, currentSum + (currentValue ?? (currentSum == 0 ? 1 : 0)), 0));
						currentValue = null;
						currentSum = 0;
						hasHours = true;
						break;
					case "YEAR":
					case "YEARS":
					case "YE":
					case "YEA":
					case "YR":
					case "YRS":
					case "Y":
						resultDs = resultDs.Add(new DateSpan(currentSum + (currentValue ?? (currentSum == 0 ? 1 : 0)), 0, 0, 0));
						currentValue = null;
						currentSum = 0;
						break;
					case "DAY":
					case "DAYS":
					case "DA":
					case "D":
					case "DY":
					case "DYS":
						resultDs = resultDs.Add(new DateSpan(0, currentSum + (currentValue ?? (currentSum == 0 ? 1 : 0))));
						currentValue = null;
						currentSum = 0;
						hasDays = true;
						break;
					case "WEEK":
					case "WEEKS":
					case "WK":
					case "WKS":
					case "WE":
					case "WEE":
					case "W":
						resultDs = resultDs.Add(new DateSpan(0, 0, currentSum + (currentValue ?? (currentSum == 0 ? 1 : 0)), 0));
						currentValue = null;
						currentSum = 0;
						hasWeeks = true;
						break;
					// A unit word starts a number or fills the ones place of a multiple of ten:
					// "twenty one" gives 21, while "one one" or "twenty one two" throws.
					case "ONE":
					case "OEN":
					case "A":
					case "AN":
						if (currentValue == null)
							currentValue = 1;
						else if (currentValue % 10 == 0)
							currentValue = currentValue + 1;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "TWO":
					case "TO":
					case "TOO":
						if (currentValue == null)
							currentValue = 2;
						else if (currentValue % 10 == 0)
							currentValue = currentValue + 2;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "THREE":
					case "THERE":
					case "TEHRE":
					case "THEER":
					case "THRE":
						if (currentValue == null)
							currentValue = 3;
						else if (currentValue % 10 == 0)
							currentValue = currentValue + 3;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "FOUR":
					case "FOR":
					case "FUOR":
						if (currentValue == null)
							currentValue = 4;
						else if (currentValue % 10 == 0)
							currentValue = currentValue + 4;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "FIVE":
					case "FVIE":
						if (currentValue == null)
							currentValue = 5;
						else if (currentValue % 10 == 0)
							currentValue = currentValue + 5;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "SIX":
						if (currentValue == null)
							currentValue = 6;
						else if (currentValue % 10 == 0)
							currentValue = currentValue + 6;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "SEVEN":
					case "SEVNE":
						if (currentValue == null)
							currentValue = 7;
						else if (currentValue % 10 == 0)
							currentValue = currentValue + 7;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "EIGHT":
						if (currentValue == null)
							currentValue = 8;
						else if (currentValue % 10 == 0)
							currentValue = currentValue + 8;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "NINE":
						if (currentValue == null)
							currentValue = 9;
						else if (currentValue % 10 == 0)
							currentValue = currentValue + 9;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					// Teens and tens only start a number or follow a multiple of a hundred, so
					// "one hundred twenty" gives 120 and "five twenty" throws.
					case "TEN":
						if (currentValue == null)
							currentValue = 10;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 10;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "ELEVEN":
						if (currentValue == null)
							currentValue = 11;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 11;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "TWELVE":
						if (currentValue == null)
							currentValue = 12;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 12;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "THIRTEEN":
					case "THRITEEN":
						if (currentValue == null)
							currentValue = 13;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 13;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "FOURTEEN":
						if (currentValue == null)
							currentValue = 14;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 14;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "FIFTEEN":
						if (currentValue == null)
							currentValue = 15;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 15;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "SIXTEEN":
						if (currentValue == null)
							currentValue = 16;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 16;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "SEVENTEEN":
						if (currentValue == null)
							currentValue = 17;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 17;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "EIGHTEEN":
					case "EIGHTTEEN":
						if (currentValue == null)
							currentValue = 18;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 18;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "NINETEEN":
					case "NINTEEN":
						if (currentValue == null)
							currentValue = 19;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 19;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "TWENTY":
						if (currentValue == null)
							currentValue = 20;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 20;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "THIRTY":
					case "THRITY":
						if (currentValue == null)
							currentValue = 30;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 30;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "FORTY":
					case "FOURTY":
						if (currentValue == null)
							currentValue = 40;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 40;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "FIFTY":
						if (currentValue == null)
							currentValue = 50;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 50;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "SIXTY":
						if (currentValue == null)
							currentValue = 60;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 60;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "SEVENTY":
						if (currentValue == null)
							currentValue = 70;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 70;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "EIGHTY":
						if (currentValue == null)
							currentValue = 80;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 80;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					case "NINETY":
					case "NINTY":
						if (currentValue == null)
							currentValue = 90;
						else if (currentValue % 100 == 0)
							currentValue = currentValue + 90;
						else
							throw new ArgumentException("Unknown sequence of number words.");
						break;
					// Multiplies whatever was built so far, or stands for 100 alone: "three
					// hundred" gives 300.
					case "HUNDRED":
						if (currentValue == null)
							currentValue = 100;
						else
							currentValue = currentValue *  100;
						break;
					case "THOUSAND":
						// Folds the current value out into currentSum, so "two thousand three
						// hundred five weeks" runs 2 → 2000 in currentSum, then 3 → 300 → 305, and
						// the unit receives 2305.
						currentSum = currentSum + ((currentValue ?? 1) * 1000);
						currentValue = null;
						break;
					case "MILLION":
						currentSum = currentSum + ((currentValue ?? 1) * 1000000);
						currentValue = null;
						break;
					// Connecting words are accepted and ignored; only words as the tokenizer
					// delivers them (letters or digits) can reach these labels.
					case "AND":
					case "PLUS":
					case "'N":
					case "'N'":
					case "N":
					case "&":
					case "+":
						break;
					default:
						throw new ArgumentException("Unknown token.");
				}

				// Any word, including a connector, ends the digit run, so "100 and 20" throws only
				// at the final check rather than merging.
				lookingForUnit = false;
			}

			// A number with no unit remains. The first matching branch below places it next to the
			// units already present, and only when none matches does defaultUnit decide.
			if (currentValue != null || currentSum != 0)
			{
				currentValue = currentValue ?? 0;
				// After years alone, "1 year 6" adds 6 in the same two-argument form the month
				// tokens use.
				if (resultDs.Years != 0 && resultDs.Months == 0 && resultDs.Weeks == 0 && resultDs.Hours == 0 && resultDs.Minutes == 0)
				{
					resultDs = resultDs.Add(new DateSpan((currentSum + currentValue) ?? 1, 0));
				}
				else if (resultDs.Weeks != 0 && resultDs.Days == 0 && resultDs.Hours == 0 && resultDs.Minutes == 0)
				{
					// After weeks with no days, hours or minutes, "2 weeks 3" adds 3 in the
					// two-argument form the day tokens use.
					resultDs = resultDs.Add(new DateSpan(0, (currentSum + currentValue) ?? 1));
				}
				else if (resultDs.Months != 0 && resultDs.Weeks == 0 && resultDs.Days == 0 && resultDs.Hours == 0 && resultDs.Minutes == 0)
				{
					// After months alone, the trailing number also takes the day form, so "1 month
					// 10" adds 10 as in "10 days".
					resultDs = resultDs.Add(new DateSpan(0, (currentSum + currentValue) ?? 1));
				}
				else if (resultDs.Hours != 0 && resultDs.Minutes == 0)
				{
					// After hours with no minutes, "2 hours 30" adds 30 in the three-argument form
					// the minute tokens use.
					resultDs = resultDs.Add(new DateSpan(0, 0, (currentSum + currentValue) ?? 1));
				}
				else
				{
					// Reached for bare numbers such as "5", which becomes 5 in the week form under
					// the default Week. The number is placed only if the chosen unit is still
					// zero; "1 week 5" under Week does not reach here, since the weeks branch
					// above takes it.
					bool ctl = false;
					switch (defaultUnit)
					{
						case IntervalUnit.Year:
							if (resultDs.Years == 0)
							{
								resultDs = resultDs.Add(new DateSpan((currentSum + currentValue) ?? 1, 0, 0, 0));
								ctl = true;
							}
							break;
						case IntervalUnit.Month:
							if (resultDs.Months == 0)
							{
								resultDs = resultDs.Add(new DateSpan((currentSum + currentValue) ?? 1, 0));
								ctl = true;
							}
							break;
						case IntervalUnit.Week:
							if (resultDs.Weeks == 0)
							{
								resultDs = resultDs.Add(new DateSpan(0, 0, (currentSum + currentValue) ?? 1, 0));
								ctl = true;
							}
							break;
						case IntervalUnit.Day:
							if (resultDs.Days == 0)
							{
								resultDs = resultDs.Add(new DateSpan(0, (currentSum + currentValue) ?? 1));
								ctl = true;
							}
							break;
						case IntervalUnit.Hour:
							if (resultDs.Hours == 0)
							{
								resultDs = resultDs.Add(new DateSpan(0, 0, 0, (currentSum + currentValue) ?? 1, 0));
								ctl = true;
							}
							break;
						case IntervalUnit.Minute:
							if (resultDs.Minutes == 0)
							{
								resultDs = resultDs.Add(new DateSpan(0, 0, (currentSum + currentValue) ?? 1));
								ctl = true;
							}
							break;
					}

					// The default unit already holds a value, so there is nowhere left to put the
					// number.
					if (!ctl)
					{
						throw new ArgumentException("Ends with number and no unit and cannot infer what to do.");
					}
				}

				currentValue = null;
				currentSum = 0;
			}

			// Empty or separator-only input produces no tokens and returns a default-constructed
			// DateSpan.
			return resultDs;
		}

		/// <summary>
		/// A null string makes the regex throw ArgumentNullException once Parse begins enumerating.
		/// </summary>
		public static DateSpan Parse(string s, MInterpretation mInterpretation = MInterpretation.Month, IntervalUnit defaultUnit = IntervalUnit.Week)
		{
			return Parse(Tokenize(s), mInterpretation, defaultUnit);
		}

		/// <summary>
		/// Catches only ArgumentException and its subclasses, which include the
		/// ArgumentNullException from a null string, so null yields false with ds set to
		/// DateSpan.Zero; other exception types still propagate.
		/// </summary>
		public static bool TryParse(string s, out DateSpan ds, MInterpretation mInterpretation = MInterpretation.Month, IntervalUnit defaultUnit = IntervalUnit.Week)
		{
			try
			{
				ds = Parse(Tokenize(s), mInterpretation, defaultUnit);
				return true;
			}
			catch(ArgumentException)
			{
				ds = DateSpan.Zero;
				return false;
			}
		}
	}
}
