using System.Collections.Generic;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars
{
    /// <summary>
    /// The student data fee rules may match on beyond the line item: the student's visa types
    /// (CUSTOMER_VISA.TYPE_NO, the visa type lookup codes), deleted visas left out. Read once.
    /// </summary>
    internal class FeeRuleExtendedDataProvider : IExtendedDataProvider
    {
        private readonly int _studentNo;
        private List<int> _visaTypes;

        public FeeRuleExtendedDataProvider(int studentNo)
        {
            _studentNo = studentNo;
        }

        public IEnumerable<int> GetStudentVisaTypes()
        {
            if (_visaTypes == null)
            {
                const string sql = @"
                    SELECT DISTINCT CV.TYPE_NO
                    FROM dbo.STUDENT S
                    INNER JOIN dbo.CUSTOMER_VISA CV ON S.CUSTOMER_NO = CV.CUSTOMER_NO
                    WHERE S.STUD_NO = @StudentNo
                    AND CV.DELETE_DATE IS NULL
                    AND CV.TYPE_NO IS NOT NULL";
                var visaTypes = new List<int>();
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand(sql))
                {
                    cmd.Parameters.AddWithValue("@StudentNo", _studentNo);
                    using (var dr = cmd.ExecuteReader())
                        while (dr.Read())
                            visaTypes.Add(dr.GetInt32(0));
                }
                _visaTypes = visaTypes;
            }
            return _visaTypes;
        }
    }
}
