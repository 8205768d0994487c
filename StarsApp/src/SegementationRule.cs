/*
 * Describes one segmentation rule as a name, a SegmentationModifier operator, a value to compare
 * against and the index of the field it tests.
 */
namespace SelnoVel.Stars
{
    public class SegementationRule
    {
        public SegementationRule(string rulename, SegmentationModifier segmentationModifier, string comparevalue, int fieldindex)
        {
            RuleName = rulename;
            SegmentationModifierOperator = segmentationModifier;
            CompareValue = comparevalue;
            FieldIndex = fieldindex;
        }

        public string RuleName { get; set; }

        public SegmentationModifier SegmentationModifierOperator { get; set; }

        public string CompareValue { get; set; }

        public int FieldIndex { get; set; }

        /// <summary>
        /// Two rules count as equal when their names match exactly, compared ordinally and
        /// case-sensitively, while the operator, value and field index are ignored. obj must not be
        /// null.
        /// </summary>
        public bool Compare(SegementationRule obj)
        {
            if (obj.RuleName == RuleName)  
                return true;
            else
                return false;
        
        }
    }


}
