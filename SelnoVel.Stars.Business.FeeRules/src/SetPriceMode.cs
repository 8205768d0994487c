namespace SelnoVel.Stars.Business.FeeRules
{
    /// <summary>
    /// Says whether a set price is per unit or for the whole quantity.
    /// </summary>
    public enum SetPriceMode
    {
        UnitPrice,
        TotalPrice
    }
}
