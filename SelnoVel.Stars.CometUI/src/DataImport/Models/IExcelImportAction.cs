/*
 * Describes an import action that a column can be given; only its display text is exposed.
 */
namespace SelnoVel.Stars.CometUI.DataImport.Models
{
    public interface IExcelImportAction
    {
        string DisplayName { get; }
    }
}
