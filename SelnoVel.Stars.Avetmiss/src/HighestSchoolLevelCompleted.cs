using System.ComponentModel;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// This code is used to indicate the highest primary or secondary school level that the client has successfully completed. Year refers to the numbered grades in primary or 
    /// secondary education. It does not refer to the student's age (e.g. some students complete Year 12 at age 16, some at age 19). 'Year 10 or equivalent�, �Year 11 or 
    /// equivalent� and �Year 12 or equivalent� refer to Australian Qualification Framework (AQF) Certificate II, III or IV respectively. This data 
    /// element is compulsory for all RTO and TAFE students/trainees. School-aged clients must be reported under one of the Year 8, Year 9, Year 10, Year 11 or Year 12 codes.
    /// </summary>
    /// <remarks>
    /// NAT00090 Compulsory (RTO) 
    /// NAT00080 Compulsory (RTO) 
    /// NAT00080 Compulsory (RTO)
    /// </remarks>
    public enum HighestSchoolLevelCompleted : short
    {
        /// <summary>
        /// Client did not go to school
        /// </summary>
        [Description("Did not go to school")]
        DidNotGo = 2,
        /// <summary>
        /// Client left school when in Year 8 or below
        /// </summary>
        [Description("Year 8 or below")]
        Year8 = 8,
        /// <summary>
        /// Client left school when in Year 9 or equivalent
        /// </summary>
        [Description("Year 9 or equivalent")]
        Year9 = 9,
        /// <summary>
        /// Client completed Year 10
        /// </summary>
        [Description("Completed Year 10")]
        Year10 = 10,
        /// <summary>
        /// Client completed Year 11
        /// </summary>
        [Description("Completed Year 11")]
        Year11 = 11,
        /// <summary>
        /// Client completed Year 12
        /// </summary>
        [Description("Completed Year 12")]
        Year12=12
    }
}
