/*
 * Three billing bases for an enrolment change: course cost, weekly rate, module rate.
 */
namespace SelnoVel.Stars.Forms.Popups
{
    public enum EnrolChangeWizardBillingOption
    {
        CourseCost,
        WeeklyRate,
        ModuleRate
    }
}
