using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// Set of fields requested by a document template, with cheap prefix matching.
    ///
    /// Matching is case-insensitive <c>StartsWith</c>, so a token <c>ACTIVITY</c>
    /// matches any requested field that begins with it (e.g. <c>ACTIVITY.CAMPUSNAME</c>).
    /// </summary>
    public sealed class TemplateFieldSet
    {
        private readonly string[] _fields;

        public TemplateFieldSet(IEnumerable<string> fieldNames)
        {
            // A null list stays null, while empty and blank names are dropped and duplicates
            // merged, so both a null list and one holding only blanks end up in build-all mode.
            this._fields = fieldNames == null
                ? null
                : fieldNames
                    .Where(n => !string.IsNullOrEmpty(n))
                    .Select(n => n.ToUpperInvariant())
                    .Distinct()
                    .ToArray();
        }

        /// <summary>
        /// When true, every cell should be built as if no set were supplied.
        /// Driven by an empty or null field list.
        /// </summary>
        public bool BuildAll => this._fields == null || this._fields.Length == 0;

        /// <summary>
        /// True if any requested field starts with one of the tokens (case-insensitive).
        /// Always returns true in build-all mode.
        /// </summary>
        public bool Uses(params string[] tokens) => this.UsesAny(tokens);

        /// <summary>
        /// True if any requested field starts with any provided token.
        /// </summary>
        public bool UsesAny(IEnumerable<string> tokens)
        {
            if (this.BuildAll) return true;
            if (tokens == null) return false;

            foreach (var raw in tokens)
            {
                // Blank tokens are skipped rather than matching everything, so a list of only
                // blanks returns false outside build-all mode.
                if (string.IsNullOrEmpty(raw)) continue;
                var upper = raw.ToUpperInvariant();
                for (int i = 0; i < this._fields.Length; i++)
                {
                    // Both sides are already upper-case, so ordinal comparison gives the
                    // case-insensitive match; token "ACT" matches field "ACTIVITY.NAME", but
                    // "ACTIVITY.NAME" does not match field "ACT".
                    if (this._fields[i].StartsWith(upper, StringComparison.Ordinal))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Build-all sentinel.
        /// </summary>
        public static TemplateFieldSet All => new TemplateFieldSet(null);
    }
}
