/*
 * Plain data holder for one transcript module line: code, name, optional finish date and two
 * optional outcome values.
 */
using System;
using SelnoVel.Stars.Avetmiss;

namespace SelnoVel.Stars.WordTemplating
{
    internal class CourseModuleTranscriptItem
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public DateTime? FinishedDate { get; set; }
        public OutcomeIdentifierNational? Outcome { get; set; }
        public OutcomeIdentifierNationalB? OutcomeB { get; set; }
    }

}
