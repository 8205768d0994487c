/*
 * Handles documents for family records. Files are stored in the AccommodationProviderDocuments
 * blob store, and document rows are read from the P_LIST_FAMILY_DOCUMENTS table of the
 * FamilyDetail data set the caller supplies. Call FillDataSet before reading Rows, because Rows
 * only exposes that table.
 */
using System;
using System.Collections.Generic;
using SelnoVel.Stars.Azure.Storage;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Documents
{
    class AccommodationProviderDocumentRepository : DocumentRepositoryBase
    {
        private readonly FamilyDetail _dataSet;

        protected override BlobStorageBase BlobStorage { get; } = AccommodationProviderDocuments.Instance;

        public AccommodationProviderDocumentRepository(FamilyDetail dataSet)
        {
            // A data set is required up front because FillDataSet and Rows both work on this one
            // instance.
            if (dataSet == null) throw new ArgumentNullException("dataSet");
            _dataSet = dataSet;
        }

        protected override IDocumentRepositoryQueriesTableAdapter CreateDocumentRepositoryQueriesTableAdapter()
            => new DataSets.FamilyDetailTableAdapters.QueriesTableAdapter().NoTimeout();

        public override void FillDataSet(int entityId)
        {
            using (var ta = new DataSets.FamilyDetailTableAdapters.P_LIST_FAMILY_DOCUMENTSTableAdapter().NoTimeout())
                ta.Fill(_dataSet.P_LIST_FAMILY_DOCUMENTS, entityId);
        }

        /// <summary>
        /// Reflects only what the most recent FillDataSet loaded into the shared table.
        /// </summary>
        public override IEnumerable<IDocumentRepositoryDataRow> Rows
            => _dataSet.P_LIST_FAMILY_DOCUMENTS;
    }
}
