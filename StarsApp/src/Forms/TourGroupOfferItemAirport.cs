/*
 * Edits a tour group's airport transfer item. It adds five controls to the base editor and fills
 * them from DATA_1 to DATA_5 of the item row. SaveExtraFields writes them back into offerItemData
 * in the same column order. The transfer time goes through the "o" round-trip format in both
 * directions.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using _item = SelnoVel.Stars.DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// A tour group's airport transfer fee and the transfer it pays for: flight, pick-up person,
    /// from, to and time, kept in DATA_1 to DATA_5 (the time in round-trip "o" form).
    /// </summary>
    public class TourGroupOfferItemAirport : TourGroupOfferItemEditor
    {
        /// <summary>
        /// The custom format shows day, abbreviated month, year and a 12-hour time with AM/PM, so
        /// the time of the transfer can be edited.
        /// </summary>
        private readonly DateTimePicker dateTransfer = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "d MMM yyyy h:mm tt", Name = "dateTransfer" };
        private readonly TextBox textFlight = new TextBox { Name = "textFlight" };
        private readonly TextBox textPickUpBy = new TextBox { Name = "textPickUpBy" };
        private readonly TextBox textFrom = new TextBox { Name = "textFrom" };
        private readonly TextBox textTo = new TextBox { Name = "textTo" };

        internal TourGroupOfferItemAirport(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo)
            : base(itemRow, commissionInfo, taxRateInfo, (short)ProductType.AirportTransfer, "Offer Item - Airport Transfer")
        {
            // The order of these calls sets the order in which the extra fields appear.
            AddExtraField("Date/time", dateTransfer);
            AddExtraField("Flight", textFlight);
            AddExtraField("Pick up by", textPickUpBy);
            AddExtraField("From", textFrom);
            AddExtraField("To", textTo);
            textFlight.Text = itemRow.DATA_1;
            textPickUpBy.Text = itemRow.DATA_2;
            textFrom.Text = itemRow.DATA_3;
            textTo.Text = itemRow.DATA_4;
            // DATA_5 must hold text in the "o" format; a null column or any other text makes this
            // line throw.
            dateTransfer.Value = DateTime.ParseExact(itemRow.DATA_5, "o", CultureInfo.InvariantCulture);
        }

        protected override string GetDefaultDescription(bool LoadFromDataRow) =>
            ItemDescriptionFormatter.FormatAirportDescription(selectedItem.CODE, selectedItem.NAME);

        protected override void SaveExtraFields()
        {
            offerItemData.DATA_1 = textFlight.Text;
            offerItemData.DATA_2 = textPickUpBy.Text;
            offerItemData.DATA_3 = textFrom.Text;
            offerItemData.DATA_4 = textTo.Text;
            // The "o" format keeps every part of the value, so ParseExact in the constructor reads
            // back exactly what was saved.
            offerItemData.DATA_5 = dateTransfer.Value.ToString("o");
        }
    }
}
