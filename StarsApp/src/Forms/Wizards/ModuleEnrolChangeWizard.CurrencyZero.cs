/*
 * Caches zero as currency text for the wizard's shared use.
 */
using System.Windows.Forms;

using SelnoVel.Stars.Business;
using SelnoVel.Stars.Documents;

namespace SelnoVel.Stars.Forms.Wizards
{
    public partial class ModuleEnrolChangeWizard : WizardBase
    {
        /// <summary>
        /// Formatted once, with the culture current when the class first initialises.
        /// </summary>
        private static string CurrencyZero = string.Format("{0:c}", 0);
    }
}
