/*
 * Plain holder of a faculty's name and integer Id, as kept in
 * FeeNameCollectionInputDialogViewModel.Faculties.
 */
namespace SelnoVel.Stars.CometUI.Fees.Models
{
    public class Faculty
    {
        public string Name { get; set; }
        public int Id { get; set; }
    }
}
