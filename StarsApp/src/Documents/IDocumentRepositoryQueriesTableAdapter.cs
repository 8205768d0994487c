/*
 * Disposable set of document queries: add by bytes or by blob Guid plus length, delete by id, and
 * fetch bytes by id.
 */
namespace SelnoVel.Stars.Documents
{
    using System;

    interface IDocumentRepositoryQueriesTableAdapter : IDisposable
    {
        void Add(int entityId, string fileName, byte[] data);
        void Add(int entityId, string fileName, Guid blobId, int length);
        void Delete(int id);
        void Get(int id, out byte[] data);
    }
}
