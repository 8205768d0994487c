using System;
using System.ComponentModel;
using System.Linq;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// This code is used to identify disabilities that the client has. A client with multiple disabilities may be represented by multiple codes from this list. 
    /// Disabilities are defined broadly to include permanent or temporary conditions that restrict a person in the activities that are customary for people of their 
    /// age group, or that increase the difficulty of carrying out such activities. The categories used here are taken from the ABS Disability, Ageing and Caring 
    /// Survey, and they are very broadly defined.
    /// </summary>
    /// <remarks>
    /// NAT00110 Optional 
    /// NAT00090 Compulsory (RTO)
    /// NAT00030 Compulsory (TO)
    /// </remarks>
    [Flags]
    public enum DisabilityType : short
    {
        /// <summary>
        /// No disability
        /// </summary>
        None = 0,
        /// <summary>
        /// Hearing/deaf
        /// </summary>
        [Description("Hearing/deaf")]
        Hearing = 1,
        /// <summary>
        /// Physical
        /// </summary>
        [Description("Physical")]
        Physical = 2,
        /// <summary>
        /// Intellectual
        /// </summary>
        [Description("Intellectual")]
        Intellectual= 4,
        /// <summary>
        /// Learning
        /// </summary>
        [Description("Learning")]
        Learning = 8,
        /// <summary>
        /// Mental illness
        /// </summary>
        [Description("Mental illness")]
        MentalIllness = 16,
        /// <summary>
        /// Acquired brain impairment
        /// </summary>
        [Description("Acquired brain impairment")]
        BrainImpairment = 32,
        /// <summary>
        /// Vision
        /// </summary>
        [Description("Vision")]
        Vision = 64,
        /// <summary>
        /// Medical condition
        /// </summary>
        [Description("Medical condition")]
        MedicalCondition = 128,
        /// <summary>
        /// Other
        /// </summary>
        [Description("Other")]
        Other = 256
    }
}
