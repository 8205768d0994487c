namespace SelnoVel.Stars.DataSets
{
    /// <summary>
    /// The columns of an offer item that TourGroupOfferItemOther edits, for a tour group's offer item
    /// and for an offer item, whose quantity is its PERIOD_LENGTH.
    /// </summary>
    public interface IOfferItemRow
    {
        int PRODUCT_NO { get; set; }
        string DESCRIPTION { get; set; }
        int QTY { get; set; }
        decimal AMOUNT { get; set; }
        decimal TAX_AMOUNT { get; set; }
        decimal DISC_AMOUNT { get; set; }
        decimal DISC_TAX_AMOUNT { get; set; }
        decimal COMMISSION_AMOUNT { get; set; }
        int AGENT_COMMISSION_NO { get; set; }
        bool IsPRODUCT_NONull();
        void SetPRODUCT_NONull();
        bool IsAGENT_COMMISSION_NONull();
        void SetAGENT_COMMISSION_NONull();
    }

    public partial class TourGroupDetail
    {
        public partial class TOUR_GROUP_OFFER_ITEMSRow : IOfferItemRow
        {
        }
    }

    public partial class OfferDetail
    {
        public partial class OFFER_ITEMRow : IOfferItemRow
        {
            int IOfferItemRow.QTY { get => PERIOD_LENGTH; set => PERIOD_LENGTH = (short)value; }
        }
    }
}
