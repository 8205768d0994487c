/*
 * Adds string helpers that accept null: IsNullOrEmpty as an extension, and truncation to at most
 * length characters.
 */
namespace SelnoVel.Stars
{
    public static class StringExtensionMethods
    {
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        public static string TruncateAt(this string s, int length)
        {
            // Null, and strings already short enough, come back unchanged; abcdef truncated at 3
            // gives abc.
            if (s == null || s.Length <= length)
                return s;
            else
                return s.Substring(0, length);
        }
    }
}
