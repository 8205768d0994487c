/*
 * Shows one document row in the explorer list, deriving its name, type, size and date from the
 * row, and keeps the row for later actions.
 */
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Documents
{
    internal class DocumentExplorerListViewItem : ExplorerListViewItem
    {
        public IDocumentRepositoryDataRow Row { get; }

        public DocumentExplorerListViewItem(IDocumentRepositoryDataRow row)
            : base(row.NAME, FileHelper.GetTypeName(row.NAME), row.FILE_SIZE, row.CREATE_DATE)
        {
            Row = row;
        }
    }
}
