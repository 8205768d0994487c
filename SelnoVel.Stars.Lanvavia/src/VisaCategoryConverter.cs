/*
 * Maps free-text immigration status names onto VisaCategory. It first tries a case-insensitive
 * table of names and variants, then a prefix rule for names that start with "Limited Purpose". A
 * null name succeeds with a null category, and any other unmatched name fails with a null
 * category.
 */
using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Lanvavia
{
    public static class VisaCategoryConverter
    {
        /// <summary>
        /// Several spellings share one category, for example "PR" and "Permanent" both give
        /// PermanentResident. Keys compare under the current culture ignoring case, and a repeated
        /// key makes type initialisation throw.
        /// </summary>
        private static readonly Dictionary<string, VisaCategory> NameCategoryMap =
            new Dictionary<string, VisaCategory>(StringComparer.CurrentCultureIgnoreCase)
            {
                {"Consular", VisaCategory.Consular},
                {"Diplomatic", VisaCategory.Diplomatic},
                {"Limited", VisaCategory.Limited},
                {"Limited Purpose", VisaCategory.Limited},
                {"Limited Purposes", VisaCategory.Limited},
                {"Military", VisaCategory.Military},
                {"Official", VisaCategory.Official},
                {"Permanent Resident", VisaCategory.PermanentResident},
                {"Permanent Residence", VisaCategory.PermanentResident},
                {"Permanent", VisaCategory.PermanentResident},
                {"PR", VisaCategory.PermanentResident},
                {"Resident", VisaCategory.Resident},
                {"Returning Resident", VisaCategory.ReturningResidents},
                {"Returning Resident's", VisaCategory.ReturningResidents},
                {"Returning", VisaCategory.ReturningResidents},
                {"Student", VisaCategory.Student},
                {"Transit", VisaCategory.Transit},
                {"Visitor", VisaCategory.Visitors},
                {"Visitor's", VisaCategory.Visitors},
                {"Tourist", VisaCategory.Visitors},
                {"Work", VisaCategory.Work},
                {"Working", VisaCategory.Work},
                {"Working Holiday", VisaCategory.Work},
                {"Interim", VisaCategory.Interim},
                {"Temporary", VisaCategory.Interim},
            };

        public static bool TryConvertFromName(string name, out VisaCategory? visaCategory)
        {
            if (name == null)
            {
                visaCategory = null;
                return true;
            }

            // The name is not trimmed, so " Student" misses here.
            if (NameCategoryMap.TryGetValue(name, out var foundVisaCategory))
            {
                visaCategory = foundVisaCategory;
                return true;
            }


            // This catches longer forms the table lacks, such as "Limited Purpose Visa", which
            // maps to Limited.
            if (name.StartsWith("Limited Purpose", StringComparison.CurrentCultureIgnoreCase))
            {
                visaCategory = VisaCategory.Limited;
                return true;
            }

            // Only the Limited prefix has a fallback, so "Student Visa" ends here with false.
            visaCategory = null;
            return false;
        }
    }
}
