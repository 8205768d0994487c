namespace SelnoVel.Stars.Business.FeeRules
{
    using System.Collections.Generic;

    /// <summary>
    /// Supplies extra data for matching rules: a list of student visa type ids.
    /// </summary>
    public interface IExtendedDataProvider
    {
        IEnumerable<int> GetStudentVisaTypes();
    }
}
