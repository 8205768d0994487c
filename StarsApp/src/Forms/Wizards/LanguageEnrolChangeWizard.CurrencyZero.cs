/*
 * Keeps the number zero preformatted as a currency string for the wizard.
 */
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.Data;

namespace SelnoVel.Stars.Forms.Wizards
{
    public partial class LanguageEnrolChangeWizard : WizardBase
    {
        /// <summary>
        /// Formatted once, using the thread's current culture when the class first initializes.
        /// </summary>
        private static string CurrencyZero = string.Format("{0:c}", 0);
    }
}
