using System.Linq;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Dialogs.Tests")]

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Builds the DataView row filter of the search popups: rows whose given columns contain the
    /// typed text. Empty text filters nothing.
    /// </summary>
    internal static class PopupSearch
    {
        internal static string Contains(string text, params string[] columns)
        {
            if (string.IsNullOrWhiteSpace(text)) return "";
            // Row filter LIKE treats * % [ ] as wildcards; each is bracketed to match itself.
            var escaped = string.Concat(text.Trim().Select(c => "*%[]".IndexOf(c) >= 0 ? "[" + c + "]" : c == '\'' ? "''" : c.ToString()));
            return "(" + string.Join(" OR ", columns.Select(col => $"Convert({col}, 'System.String') LIKE '%{escaped}%'")) + ")";
        }

        internal static string And(params string[] filters)
        {
            return string.Join(" AND ", filters.Where(f => !string.IsNullOrEmpty(f)));
        }
    }
}
