using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// A new airport transfer for an enrolled student: the offer airport transfer item form on a
    /// loose item, with no agent commission, and the choice whether to invoice the transfer.
    /// </summary>
    public class NewStudentAirport : OfferItemAirport
    {
        private readonly CheckBox checkRaiseInvoice = new CheckBox
        {
            Text = "Raise an invoice for this transfer",
            Checked = true,
            Dock = DockStyle.Bottom,
            Padding = new Padding(12, 0, 0, 0),
            Name = "checkRaiseInvoice"
        };

        public NewStudentAirport(DataSets.OfferDetail.OFFER_ITEMRow offer)
            : base(offer, null, null, Globals.CurrentUser.LocationNo, null, FacultyType.Language, FacultyType.ModuleLessons)
        {
            Controls.Add(checkRaiseInvoice);
            Height += checkRaiseInvoice.Height;
            Text = "New Airport Transfer";
        }

        public bool RaiseInvoice => checkRaiseInvoice.Checked;
    }
}
