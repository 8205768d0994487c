using System.ComponentModel;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// This code identifies the client's labour force status at the time they commenced the enrolled subject/module.
    /// </summary>
    /// <remarks>
    /// NAT00050 Compulsory (RTO)
    /// NAT00010 Compulsory (TO)
    /// </remarks>
    public enum LabourForceStatus : short
    {
        /// <summary>
        /// Full-time employee
        /// </summary>
        [Description("Full-time employee")]
        FullTime = 1,
        /// <summary>
        /// Part-time employee
        /// </summary>
        [Description("Part-time employee")]
        PartTime = 2,
        /// <summary>
        /// Self-employed - not employing others
        /// </summary>
        [Description("Self-employed - not employing others")]
        SelfEmployed = 3,
        /// <summary>
        /// Employer
        /// </summary>
        [Description("Employer")]
        Employer = 4,
        /// <summary>
        /// Employed -unpaid worker in a family business
        /// </summary>
        [Description("Employed - unpaid worker in a family business")]
        UnpaidFamily = 5,
        /// <summary>
        /// Unemployed �seeking full-time work
        /// </summary>
        [Description("Unemployed - seeking full-time work")]
        UnemployedSeekingFullTime = 6,
        /// <summary>
        /// Unemployed �seeking part-time work
        /// </summary>
        [Description("Unemployed - seeking part-time work")]
        UnemployedSeekingPartTime = 7,
        /// <summary>
        /// Not employed �not seeking employment
        /// </summary>
        [Description("Not employed - not seeking employment")]
        NotEmployed = 8,
    }
}
