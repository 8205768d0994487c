/*
 * Holds compiled, anchored patterns that check whether a whole string looks like an email address
 * or a URL.
 */
using System.Text.RegularExpressions;

namespace SelnoVel.Stars
{
    public static class RegularExpressions
    {
        public static readonly Regex Email = new Regex(@"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$", RegexOptions.Compiled);
        public static readonly Regex Url = new Regex(@"^((((https?|ftps?|gopher|telnet|nntp)://)|(mailto:|news:))(%[0-9A-Fa-f]{2}|[-()_.!~*';/?:@&=+$,A-Za-z0-9])+)([).!';/?:,]blank:)?$", RegexOptions.Compiled);
    }
}
