using System;
using System.Runtime.Serialization;
using SelnoVel.Stars;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Forms.Wizards;
using Xunit;

namespace App.Tests
{
    /// <summary>Step three of the receipt wizard, run on its designer code past the constructor that reads the database.</summary>
    public class ReceiptWizardTests
    {
        [Fact]
        public void NextStaysOffWhileNothingIsAllocatedOnAnEnrolmentThatOwesNothing()
        {
            Globals.Configuration = new StarsConfiguration();
            using (new StarsForm(false, true))
            using (var wizard = (ReceiptWizard)FormatterServices.GetUninitializedObject(typeof(ReceiptWizard)))
            {
                typeof(WizardBase).GetConstructor(Type.EmptyTypes).Invoke(wizard, null);
                WindowMembers.Run(wizard, "InitializeComponent");
                // A receipt of 100 on an enrolment with nothing due and no invoice row ticked: step four would have no invoice to show.
                WindowMembers.Set(wizard, "ReceiptSum", 100m);
                WindowMembers.Set(wizard, "thisEnrolTotalDue", 0m);
                WindowMembers.Run(wizard, "RecalculateInvoiceTotals");
                Assert.Equal(WizardButtons.Back, wizard.EnabledButtons);
            }
        }
    }
}
