using System.ComponentModel;
using System.Linq;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// This code is used to describe the primary source of funding for each module/unit (subject) enrolment (including credit transfers and RPLs). Further AVETMISS 
    /// requirements relating to this data element are described in Appendix A.1. Funding source is reported for students/trainees:
    /// - who are undertaking units of competency delivered as part of a national qualification that meets the standards required to be listed on the National Register for Vocational Education and Training
    /// (the national register), or part of a consortium agreement consistent with Clause A3:3.2(d) of the National Vocational Education and Training Regulator Act 2011; and 
    /// - who have been counted in a government�s Recurrent Services; and 
    /// - who were enrolled after the commencement of the current national agreement on 1 January 2009 (School Students) or from 1 January 2011 (TAFE and other RTO students/trainees).
    /// </summary>
    public enum FundingSource : short
    {
        /// <summary>
        /// Commonwealth or state-funded training reported as a Commonwealth and state general purpose recurrent allocation to the client�s program enrolment training activity.
        /// </summary>
        [Description("Commonwealth and state general purpose recurrent")]
        CommonwealthGeneralPurpose = 11,
        /// <summary>
        /// Commonwealth-funded training reported as a specific purpose Commonwealth and state payment, not from a general purpose allocation.
        /// </summary>
        [Description("Commonwealth specific purpose programs")]
        CommonwealthSpecificPurpose = 13,
        /// <summary>
        /// State-funded training reported as specific purpose state funds, not from a general purpose allocation.
        /// </summary>
        [Description("State specific purpose programs")]
        StateSpecificPurpose = 15,
        /// <summary>
        /// Full-fee paying training and education client from within Australia who is not part of the government�s pricing arrangements, not counted in the government�s 
        /// Recurrent Services, and modules or units of competency for which the client is a full fee-paying domestic client.
        /// </summary>
        [Description("Domestic full fee-paying client")]
        DomesticFull = 20,
        /// <summary>
        /// This was a previous code for full fee-paying clients or modules/units of competency for which the client is a full fee-paying international client.
        /// This code is discontinued for use from January 2000. Use 30 only for activity which ended prior to 31 December 2019.
        /// </summary>
        [Description("International client � other revenue (valid for activity until 31 December 2019)")]
        InternationalFull = 30,

        /// <summary>
        /// This code is to identify full fee-paying international clients or modules/units of competency for which the client is a full fee-paying international client 
        /// (where that person held a student visa with an entitlement to study at a state or territory government-funded institution and the student is not entitled to 
        /// be supported by the government�s Recurrent Services). This code is for use from oneshore 1 January 2020 when the ESOS Amendment Act becomes operational and 
        /// onshore international students are recognised.
        /// </summary>
        [Description("International onshore client � other revenue (valid for activity from 1 January 2020)")]
        InternationalOnshoreFull = 31,
        /// <summary>
        /// This code is to identify full fee-paying international clients or modules/units of competency for which the client is a full fee-paying international client 
        /// (where that person held a student visa with an entitlement to study at a state or territory government funded institution and the student is not entitled to 
        /// be supported by the government�s Recurrent Services). This code is for use from oneshore 1 January 2020 when the ESOS Amendment Act becomes operational and 
        /// offshore international students are recognised.
        /// </summary>
        [Description("International offshore client � other revenue (valid for activity from 1 January 2020)")]
        InternationalOffshoreFull = 32,
        /// <summary>
        /// Revenue for this training activity is paid to the reporting RTO by another RTO. This code must only be used by TAFE institutes when one of its registered training 
        /// organisations (see also 'Arms of government') has enrolled a student in a subcontract agreement with another TAFE institute. 
        /// NOTE: There is no requirement for a TAFE institute's registered training organisation to report a sub- contract agreement either as revenue received from another 
        /// organisation or as revenue paid to another organisation.
        /// </summary>
        [Description("Revenue earned from another training organisation (TAFE use only)")]
        FromAnotherOrganisation = 80


    }
}
