using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class FamilyDetail : TypedDataSet
    {
        public FamilyDetail() : base("FamilyDetail",
            new FAMILY_MEMBERSDataTable(),
            new P_LIST_FAMILY_DOCUMENTSDataTable())
        {
        }

        public FAMILY_MEMBERSDataTable FAMILY_MEMBERS => (FAMILY_MEMBERSDataTable)Tables["FAMILY_MEMBERS"];
        public P_LIST_FAMILY_DOCUMENTSDataTable P_LIST_FAMILY_DOCUMENTS => (P_LIST_FAMILY_DOCUMENTSDataTable)Tables["P_LIST_FAMILY_DOCUMENTS"];

        public partial class FAMILY_MEMBERSDataTable : TypedDataTable<FAMILY_MEMBERSRow>
        {
            public FAMILY_MEMBERSDataTable() : base("FAMILY_MEMBERS") { }

            protected override void InitClass()
            {
                Column("FAMILY_NO", typeof(int));
                Column("NAME", typeof(string));
                Column("FAM_POSITION", typeof(string));
                Column("EMAIL", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FAMILY_MEMBERSRow(builder);

            public DataColumn FAMILY_NOColumn => Columns["FAMILY_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn FAM_POSITIONColumn => Columns["FAM_POSITION"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
        }

        public partial class FAMILY_MEMBERSRow : TypedDataRow
        {
            internal FAMILY_MEMBERSRow(DataRowBuilder builder) : base(builder) { }

            public int FAMILY_NO { get => GetValue<int>("FAMILY_NO"); set => this["FAMILY_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public string FAM_POSITION { get => GetValue<string>("FAM_POSITION"); set => this["FAM_POSITION"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public bool IsFAMILY_NONull() => IsNull("FAMILY_NO");
            public void SetFAMILY_NONull() => this["FAMILY_NO"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsFAM_POSITIONNull() => IsNull("FAM_POSITION");
            public bool IsEMAILNull() => IsNull("EMAIL");
        }

        public partial class P_LIST_FAMILY_DOCUMENTSDataTable : TypedDataTable<P_LIST_FAMILY_DOCUMENTSRow>
        {
            public P_LIST_FAMILY_DOCUMENTSDataTable() : base("P_LIST_FAMILY_DOCUMENTS") { }

            protected override void InitClass()
            {
                Key(false, Column("ID", typeof(int)));
                Column("NAME", typeof(string));
                Column("AZURE_BLOB_ID", typeof(Guid));
                Column("FROM_INTERNET", typeof(bool));
                Column("CREATE_DATE", typeof(DateTime));
                Column("FILE_SIZE", typeof(long));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_FAMILY_DOCUMENTSRow(builder);

            public DataColumn IDColumn => Columns["ID"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn AZURE_BLOB_IDColumn => Columns["AZURE_BLOB_ID"];
            public DataColumn FROM_INTERNETColumn => Columns["FROM_INTERNET"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn FILE_SIZEColumn => Columns["FILE_SIZE"];
        }

        public partial class P_LIST_FAMILY_DOCUMENTSRow : TypedDataRow, Documents.IDocumentRepositoryDataRow
        {
            internal P_LIST_FAMILY_DOCUMENTSRow(DataRowBuilder builder) : base(builder) { }

            public int ID { get => GetValue<int>("ID"); set => this["ID"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public Guid AZURE_BLOB_ID { get => GetValue<Guid>("AZURE_BLOB_ID"); set => this["AZURE_BLOB_ID"] = value; }
            public bool FROM_INTERNET { get => GetValue<bool>("FROM_INTERNET"); set => this["FROM_INTERNET"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public long FILE_SIZE { get => GetValue<long>("FILE_SIZE"); set => this["FILE_SIZE"] = value; }
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsAZURE_BLOB_IDNull() => IsNull("AZURE_BLOB_ID");
            public void SetAZURE_BLOB_IDNull() => this["AZURE_BLOB_ID"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.FamilyDetailTableAdapters
{
    public partial class FAMILY_MEMBERSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT FAMILY_NO, NAME, FAM_POSITION, EMAIL FROM FAMILY_MEMBERS WHERE FAMILY_NO = @FAMILY_NO", P("@FAMILY_NO", SqlDbType.Int)),
        };

        public virtual int Fill(FamilyDetail.FAMILY_MEMBERSDataTable dataTable, int FAMILY_NO) => FillWith(0, dataTable, FAMILY_NO);
        public virtual FamilyDetail.FAMILY_MEMBERSDataTable GetData(int FAMILY_NO) => GetDataWith<FamilyDetail.FAMILY_MEMBERSDataTable>(0, FAMILY_NO);
    }

    public partial class P_LIST_FAMILY_DOCUMENTSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_FAMILY_DOCUMENTS", P("@FAMILY_NO", SqlDbType.Int)),
        };

        public virtual int Fill(FamilyDetail.P_LIST_FAMILY_DOCUMENTSDataTable dataTable, int FAMILY_NO) => FillWith(0, dataTable, FAMILY_NO);
        public virtual FamilyDetail.P_LIST_FAMILY_DOCUMENTSDataTable GetData(int FAMILY_NO) => GetDataWith<FamilyDetail.P_LIST_FAMILY_DOCUMENTSDataTable>(0, FAMILY_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter, Documents.IDocumentRepositoryQueriesTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ADD_FAMILY_DOCUMENT", P("@FAMILY_NO", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@DATA", SqlDbType.VarBinary)),
            Procedure("dbo.P_ADD_FAMILY_DOCUMENT", P("@FAMILY_NO", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@AZURE_BLOB_ID", SqlDbType.UniqueIdentifier), P("@FILE_SIZE", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_FAMILY_DOCUMENT", P("@ID", SqlDbType.Int)),
            Procedure("dbo.P_GET_FAMILY_DOCUMENT", P("@ID", SqlDbType.Int)),
        };

        public virtual int P_ADD_FAMILY_DOCUMENT(int? FAMILY_NO, string NAME, byte[] DATA) => NonQuery(0, FAMILY_NO, NAME, DATA);
        public virtual int P_ADD_FAMILY_DOCUMENT(int? FAMILY_NO, string NAME, Guid? AZURE_BLOB_ID, int? FILE_SIZE) => NonQuery(1, FAMILY_NO, NAME, AZURE_BLOB_ID, FILE_SIZE);
        public virtual int P_DELETE_FAMILY_DOCUMENT(int? ID) => NonQuery(2, ID);
        public virtual object P_GET_FAMILY_DOCUMENT(int? ID) => Scalar(3, ID);

        public void Add(int entityId, string fileName, byte[] data) => P_ADD_FAMILY_DOCUMENT(entityId, fileName, data);
        public void Add(int entityId, string fileName, Guid blobId, int length) => P_ADD_FAMILY_DOCUMENT(entityId, fileName, blobId, length);
        public void Delete(int id) => P_DELETE_FAMILY_DOCUMENT(id);
        public void Get(int id, out byte[] data) => data = (byte[])P_GET_FAMILY_DOCUMENT(id);
    }
}
