/*
 * Stores documents attached to a student or tour group, with file content kept either in blob
 * storage or inline in a database row. The base class holds the shared logic, and each subclass
 * supplies its dataset table, its list adapter and its blob container. Every database call creates
 * a new queries adapter, wrapped with NoTimeout, and disposes it afterwards. Blob calls and row
 * calls are separate, so a caller stores content with CreateBlob and then passes the returned Guid
 * to AddRow. Rows shows only what the last FillDataSet call loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using System.Threading.Tasks;
using SelnoVel.Stars.Azure.Storage;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Documents
{
    abstract class DocumentRepositoryBase : IDocumentRepository
    {
        protected abstract BlobStorageBase BlobStorage { get; }
        /// <summary>
        /// Each call returns a new adapter that the caller must dispose, which every method here
        /// does with using.
        /// </summary>
        protected abstract IDocumentRepositoryQueriesTableAdapter CreateDocumentRepositoryQueriesTableAdapter();

        public abstract void FillDataSet(int entityId);
        public abstract IEnumerable<IDocumentRepositoryDataRow> Rows { get; }

        public Guid CreateBlob(FileStream fileStream) => BlobStorage.Create(fileStream);
        public void DeleteBlob(Guid documentId) => BlobStorage.Delete(documentId);

        public void AddRow(int entityId, string fileName, Guid blobId)
        {
            using (var queriesTableAdapter = CreateDocumentRepositoryQueriesTableAdapter())
            {
                // The stored name is only the last path segment, such as "report.pdf" from
                // "C:\docs\report.pdf". The size is read from disk, so fileName must name an
                // existing file.
                queriesTableAdapter.Add(entityId, Path.GetFileName(fileName), blobId, (int)new FileInfo(fileName).Length);
            }
        }

        /// <summary>
        /// The bytes are stored in the row itself rather than in blob storage.
        /// </summary>
        public void AddRow(int entityId, string fileName, byte[] data)
        {
            using (var queriesTableAdapter = CreateDocumentRepositoryQueriesTableAdapter())
            {
                queriesTableAdapter.Add(entityId, Path.GetFileName(fileName), data);
            }
        }

        public void DeleteRow(IDocumentRepositoryDataRow row)
        {
            using (var queriesTableAdapter = CreateDocumentRepositoryQueriesTableAdapter())
            {
                // Only the row is removed, so a blob it refers to stays until DeleteBlob is
                // called.
                queriesTableAdapter.Delete(row.ID);
            }
        }

        public byte[] GetData(IDocumentRepositoryDataRow row)
        {
            byte[] data;

            using (var queriesTableAdapter = CreateDocumentRepositoryQueriesTableAdapter())
            {
                // The content comes back through the out parameter, not as a return value.
                queriesTableAdapter.Get(row.ID, out data);
            }

            return data;
        }

        public async Task DownloadBlobToFile(Guid documentId, string path)
        {
            // Task.Run moves the synchronous download off the caller's thread.
            await Task.Run(() => BlobStorage.DownloadToFile(documentId, path));
            // The returned task completes only after a further one-second wait.
            await Task.Delay(1000);
        }
    }

    class StudentDocumentRepository : DocumentRepositoryBase
    {
        private readonly StudentDetail _dataSet;
        protected override BlobStorageBase BlobStorage { get; } = Azure.Storage.StudentDocuments.Instance;

        public StudentDocumentRepository(StudentDetail dataSet)
        {
            // The dataset is required because both FillDataSet and Rows read from it.
            if (dataSet == null) throw new ArgumentNullException(nameof(dataSet));
            _dataSet = dataSet;
        }

        protected override IDocumentRepositoryQueriesTableAdapter CreateDocumentRepositoryQueriesTableAdapter() =>
            ExtendedTableAdapter.NoTimeout(new DataSets.StudentDetailTableAdapters.QueriesTableAdapter());

        public override void FillDataSet(int entityId)
        {
            using (var queriesTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.StudentDetailTableAdapters.P_LIST_STUDENT_DOCUMENTSTableAdapter()))
            {
                // Loads the student's document list into the same table that Rows exposes.
                queriesTableAdapter.Fill(_dataSet.P_LIST_STUDENT_DOCUMENTS, entityId);
            }
        }

        /// <summary>
        /// Returns the dataset table itself, so it reflects whatever the last fill loaded.
        /// </summary>
        public override IEnumerable<IDocumentRepositoryDataRow> Rows => _dataSet.P_LIST_STUDENT_DOCUMENTS;
    }

    class TourGroupDocumentRepository : DocumentRepositoryBase
    {
        private readonly TourGroupDetail _dataSet;
        protected override BlobStorageBase BlobStorage { get; } = Azure.Storage.TourGroupDocuments.Instance;

        public TourGroupDocumentRepository(TourGroupDetail dataSet)
        {
            if (dataSet == null) throw new ArgumentNullException(nameof(dataSet));
            _dataSet = dataSet;
        }

        protected override IDocumentRepositoryQueriesTableAdapter CreateDocumentRepositoryQueriesTableAdapter() =>
            ExtendedTableAdapter.NoTimeout(new DataSets.TourGroupDetailTableAdapters.QueriesTableAdapter());

        public override void FillDataSet(int entityId)
        {
            using (var queriesTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.TourGroupDetailTableAdapters.P_LIST_TOUR_GROUP_DOCUMENTSTableAdapter()))
            {
                // Loads the tour group's document list into the table that Rows exposes.
                queriesTableAdapter.Fill(_dataSet.P_LIST_TOUR_GROUP_DOCUMENTS, entityId);
            }
        }

        public override IEnumerable<IDocumentRepositoryDataRow> Rows => _dataSet.P_LIST_TOUR_GROUP_DOCUMENTS;
    }
}
