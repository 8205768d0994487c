using System.Collections.Generic;
using System.Linq;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.StudentDetailTableAdapters;

namespace SelnoVel.Stars
{
    /// <summary>
    /// The facts about the student that the fee rules ask for while an offer or invoice is priced:
    /// the visa types of the student's visas, read from the database once.
    /// </summary>
    public class FeeRuleExtendedDataProvider : IExtendedDataProvider
    {
        private readonly int _studentNo;
        private StudentDetail.VISADataTable _visas;

        public FeeRuleExtendedDataProvider(int studentNo)
        {
            _studentNo = studentNo;
        }

        /// <summary>For visas already read.</summary>
        internal FeeRuleExtendedDataProvider(StudentDetail.VISADataTable visas)
        {
            _visas = visas;
        }

        public IEnumerable<int> GetStudentVisaTypes()
        {
            if (_visas == null)
                using (VISATableAdapter adapter = new VISATableAdapter().NoTimeout())
                    _visas = adapter.GetData(_studentNo);
            return _visas.Where(visa => !visa.IsNull("VISA_TYPE")).Select(visa => visa.VISA_TYPE).Distinct().ToList();
        }
    }
}
