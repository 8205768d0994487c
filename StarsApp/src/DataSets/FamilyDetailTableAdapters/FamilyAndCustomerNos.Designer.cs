namespace SelnoVel.Stars.DataSets.FamilyDetailTableAdapters {
    
    
    public class FamilyAndCustomerNos
    {
        public FamilyAndCustomerNos (int FAMILY_NO, int CUSTOMER_NO)
        {
            this.FAMILY_NO = FAMILY_NO;
            this.CUSTOMER_NO = CUSTOMER_NO;
        }
        public int FAMILY_NO { get; private set; }
        public int CUSTOMER_NO { get; private set; }
    }
}
#pragma warning restore 1591
