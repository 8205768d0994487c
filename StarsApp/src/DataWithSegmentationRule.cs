/*
 * Pairs a data row with the segmentation rule that applies to it; both stay settable after
 * construction.
 */
using System.Data;

namespace SelnoVel.Stars
{
    public class DataWithSegmentationRule
    {

        public DataRow Data { get; set; }

        public SegementationRule Rule { get; set; }

        public DataWithSegmentationRule(DataRow dataRow, SegementationRule rule)
        {
            this.Data = dataRow;
            Rule = rule;
        }
    }
}
