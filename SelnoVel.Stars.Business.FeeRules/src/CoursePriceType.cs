namespace SelnoVel.Stars.Business.FeeRules
{
    /// <summary>
    /// Lists the ways a course price can be expressed: per unit, week or module.
    /// </summary>
    public enum CoursePriceType
    {
        UnitPrice,
        UnitPricePerWeek,
        UnitPricePerModule
    }
}
