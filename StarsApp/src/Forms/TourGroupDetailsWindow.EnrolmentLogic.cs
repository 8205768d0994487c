/*
 * Handles the fee and view action buttons of the tour group window. Each fee action opens a modal
 * wizard over the enrolment's invoice details table and reloads fees only when the wizard returns
 * OK. A new invoice also reloads airport records. The view action opens an agent details window,
 * or focuses one that is already open.
 */
using System;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Wizards;

namespace SelnoVel.Stars.Forms
{
    internal partial class TourGroupDetailsWindow
    {
        /// <summary>
        /// Event handler for fee-related actions (Receipt, Debit, Credit, New Invoice).
        /// Launches appropriate wizard dialogs for financial transactions.
        /// Only executes if an enrollment has been created for this tour group.
        /// </summary>
        private void FeesGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Every fee action needs an enrolment, so clicks do nothing without one; the later
            // EnrolNo.Value reads depend on this guard.
            if (EnrolNo == null) return;

            switch (e.ItemName)
            {
                case "Receipt":
                    // The flag is true only when an agent is set and it is not the direct agent
                    // number. A cancelled wizard leaves the loaded fee tables as they are.
                    using (var w = new ReceiptWizard(P_LIST_INVOICE_DETAILS_BY_ENROL, AgentNo != null && AgentNo != StarsDB.Codes.DirectAgentNo, EnrolNo.Value))
                        if (w.ShowDialog(this) == DialogResult.OK) RepopulateFees();
                    break;
                case "Debit":
                    using (var w = new DebitWizard(P_LIST_INVOICE_DETAILS_BY_ENROL, EnrolNo.Value, DetailsCourseName.Text, AgentNo != null && AgentNo != StarsDB.Codes.DirectAgentNo))
                        if (w.ShowDialog(this) == DialogResult.OK) RepopulateFees();
                    break;
                case "Credit":
                    using (var w = new CreditWizard(P_LIST_INVOICE_DETAILS_BY_ENROL, AgentNo))
                        if (w.ShowDialog(this) == DialogResult.OK) RepopulateFees();
                    break;
                case "New Invoice":
                    var tour = tourGroupDetail.TOUR_GROUPS[0];
                    // Accommodation dates go in as null when the row holds null, because reading a
                    // null column through a typed row property throws.
                    using (var w = new TourGroupNewInvoiceWindow(EnrolNo.Value, tour.ST_DATE, tour.END_DATE, AgentNo, tour.IsACCOM_ST_DATENull() ? null : (DateTime?)tour.ACCOM_ST_DATE, tour.IsACCOM_END_DATENull() ? null : (DateTime?)tour.ACCOM_END_DATE, tour.STUDENT_COUNT, _tourGroupID.Value))
                        if (w.ShowDialog(this) == DialogResult.OK)
                        {
                            RepopulateFees();
                            RepopulateAirport();
                        }
                    break;
            }
        }

        /// <summary>
        /// Event handler for view-related actions.
        /// Opens an agent details window if an agent is associated with this tour group.
        /// </summary>
        private void ViewGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Agent":
                    // The direct agent number counts as having no agent, which is the same test
                    // the fee wizards use.
                    if (AgentNo != null && AgentNo != StarsDB.Codes.DirectAgentNo)
                    {
                        // A window already open for this agent number is reused and focused, so no
                        // second copy opens.
                        AgentDetailsWindow window = Globals.FindWindow<AgentDetailsWindow>(AgentNo.Value);

                        if (window == null)
                        {
                            // Setting the same MdiParent keeps the new window inside this window's
                            // MDI container.
                            window = new AgentDetailsWindow(AgentNo.Value) { MdiParent = MdiParent };
                            window.Show();
                        }
                        else
                        {
                            window.Focus();
                        }
                    }
                    break;
            }
        }
    }
}
