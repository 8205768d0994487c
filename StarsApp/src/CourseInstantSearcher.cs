/*
 * Turns a typed course code into a course number for the search driver in InstantSearcher.
 * PerformSearch is called from a BackgroundWorker in PerformBackgroundSearch. It scans
 * COURSEDataTable for active rows whose CODE matches SearchString, stores the matching COURSE_NO
 * in SearchResult, and returns whether a row was found. A case-sensitive match is preferred over a
 * case-insensitive one.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using static SelnoVel.Stars.DataSets.CourseSimple;

namespace SelnoVel.Stars
{
    public class CourseInstantSearcher : InstantSearcher
    {
        /// <summary>
        /// Without a text box nothing feeds SearchString, so the caller must set it before a search
        /// is useful.
        /// </summary>
        public CourseInstantSearcher(COURSEDataTable COURSEDataTable)
            
        {
            this.COURSEDataTable = COURSEDataTable;
        }
        public CourseInstantSearcher(TextBox textBox, COURSEDataTable COURSEDataTable)
            : base(textBox)
        {
            this.COURSEDataTable = COURSEDataTable;
        }


        public COURSEDataTable COURSEDataTable { get; set; }
        public int? SearchResult { get; private set; }

        /// <summary>
        /// Example: if active codes "abc" and "ABC" both exist, "ABC" returns ABC's number from the
        /// exact pass, while "Abc" has no exact match and returns whichever of the two comes first
        /// in table order.
        /// </summary>
        protected override bool PerformSearch()
        {
            if (SearchString.IsNullOrEmpty())
            {
                SearchResult = null;
                return false;
            }
            else
            {
                // Both queries are deferred, so each one is evaluated by Any() and again by
                // First(), and each evaluation reads the table as it stands at that moment.
                var exactMatches = from course in COURSEDataTable
                                   where course.STATUS_NO == 1 //Active only
                                        && course.CODE.Equals(SearchString)
                                   select course.COURSE_NO;

                var closeMatches = from course in COURSEDataTable
                                   where course.STATUS_NO == 1
                                        && course.CODE.Equals(SearchString, StringComparison.CurrentCultureIgnoreCase)
                                   select course.COURSE_NO;

                if (exactMatches.Any())
                {
                    SearchResult = exactMatches.First();
                    return true;
                }
                else if (closeMatches.Any())
                {
                    SearchResult = closeMatches.First();
                    return true;
                }
                else
                {
                    SearchResult = null;
                    return false;
                }
            }
        }
    }
}
