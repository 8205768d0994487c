/*
 * Finds which of ten numbered custom fields has a label starting with one of several candidate
 * names, and returns that field's 1-based number or null.
 */
using System;

namespace SelnoVel.Stars
{
    internal static class CustomFieldListExtensions
    {
        public static int? FindField(this StarsConfiguration.Types.CustomFieldList customFieldList, params string[] candidateNames)
        {
            // Candidates are tried in the order given, so an earlier candidate wins even when a
            // later one matches a lower field number.
            foreach (string candidateName in candidateNames)
            {
                string trimmedCandidate = candidateName.TrimStart();

                string[] fields =
                {
                    customFieldList.Field1,
                    customFieldList.Field2,
                    customFieldList.Field3,
                    customFieldList.Field4,
                    customFieldList.Field5,
                    customFieldList.Field6,
                    customFieldList.Field7,
                    customFieldList.Field8,
                    customFieldList.Field9,
                    customFieldList.Field10
                };

                for (int i = 0; i < fields.Length; i++)
                {
                    // The match is a prefix match that ignores case and leading spaces: "agent"
                    // matches "  Agent Name" in Field3 and returns 3. An empty or all-space
                    // candidate matches Field1.
                    if (fields[i].TrimStart().StartsWith(trimmedCandidate, StringComparison.CurrentCultureIgnoreCase))
                        return i + 1;
                }
            }

            return null;
        }
    }
}
