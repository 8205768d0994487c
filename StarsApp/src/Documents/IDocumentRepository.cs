/*
 * Contract for storing documents against an entity id, either as a blob identified by a Guid or as
 * bytes kept in a database row. A Guid returned by CreateBlob has the type that the Guid overload
 * of AddRow takes. FillDataSet takes an entity id, and Rows yields row objects of the kind that
 * GetData and DeleteRow accept.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelnoVel.Stars.Documents
{
    interface IDocumentRepository
    {
        //
        // Azure blob
        //

        Guid CreateBlob(System.IO.FileStream fileStream);
        /// <summary>
        /// Takes the same kind of Guid that CreateBlob returns.
        /// </summary>
        void DeleteBlob(Guid documentId);

        //
        // Database row
        //

        void AddRow(int entityId, string fileName, Guid blobId);
        void AddRow(int entityId, string fileName, Byte[] data);
        void DeleteRow(IDocumentRepositoryDataRow row);
        Byte[] GetData(IDocumentRepositoryDataRow row);

        //
        // Asynchronous row data access
        //

        Task DownloadBlobToFile(Guid documentId, string path);

        //
        // List
        //
        void FillDataSet(int entityId);
        IEnumerable<IDocumentRepositoryDataRow> Rows { get; }
    }
}
