/*
 * Handles documents for agent records. Files are stored in the AgentDocuments blob store, and
 * document rows are read from the P_LIST_AGENT_DOCUMENTS table of the AgentDetail data set the
 * caller supplies. Call FillDataSet before reading Rows.
 */
using System;
using System.Collections.Generic;
using SelnoVel.Stars.Azure.Storage;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Documents
{
    class AgentDocumentRepository : DocumentRepositoryBase
    {
        private readonly AgentDetail _dataSet;

        protected override BlobStorageBase BlobStorage { get; } = AgentDocuments.Instance;

        public AgentDocumentRepository(AgentDetail dataSet)
        {
            // Rejected early because FillDataSet and Rows both dereference the stored data set.
            if (dataSet == null) throw new ArgumentNullException("dataSet");
            _dataSet = dataSet;
        }

        protected override IDocumentRepositoryQueriesTableAdapter CreateDocumentRepositoryQueriesTableAdapter()
            => new DataSets.AgentDetailTableAdapters.QueriesTableAdapter().NoTimeout();

        public override void FillDataSet(int entityId)
        {
            using (var ta = new DataSets.AgentDetailTableAdapters.P_LIST_AGENT_DOCUMENTSTableAdapter().NoTimeout())
                ta.Fill(_dataSet.P_LIST_AGENT_DOCUMENTS, entityId);
        }

        /// <summary>
        /// Reflects only what the most recent FillDataSet loaded.
        /// </summary>
        public override IEnumerable<IDocumentRepositoryDataRow> Rows
            => _dataSet.P_LIST_AGENT_DOCUMENTS;
    }
}
