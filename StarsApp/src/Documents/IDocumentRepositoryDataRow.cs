/*
 * Read-only fields of one stored document row, with a separate null test for the blob id column.
 */
using System;

namespace SelnoVel.Stars.Documents
{
    interface IDocumentRepositoryDataRow
    {
        int ID { get; }
        bool IsAZURE_BLOB_IDNull();
        Guid AZURE_BLOB_ID { get; }
        bool FROM_INTERNET { get; }
        string NAME { get; }
        DateTime CREATE_DATE { get; }
        long FILE_SIZE { get; }
    }
}
