/*
 * Lets different diary row types expose one preformatted student text line.
 */
namespace SelnoVel.Stars.DataSets
{
    interface IStudentDiaryRow
    {
        string FormattedStudentLine { get; }
    }
}
