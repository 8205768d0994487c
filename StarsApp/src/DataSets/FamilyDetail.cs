/*
 * Loads and saves one family's record, its members and its stored documents through a typed
 * ADO.NET data set. The data set holds three tables. FAMILY is keyed by FAMILY_NO, FAMILY_MEMBERS
 * is keyed by FAMILY_MEMBER_NO and carries FAMILY_NO, and a document list is filled from the
 * dbo.P_LIST_FAMILY_DOCUMENTS procedure. No relation is declared between them, so members and
 * documents are tied to the family only through the FAMILY_NO value each adapter is given. FAMILY
 * and FAMILY_MEMBERS have adapters that both select and update. Documents are listed by one
 * adapter and are added, deleted and fetched through the stored procedures in QueriesTableAdapter.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class FamilyDetail : TypedDataSet
    {
        /// <summary>
        /// Each table's base-constructor name is the key that the matching property below uses to
        /// find it in Tables.
        /// </summary>
        public FamilyDetail() : base("FamilyDetail",
            new FAMILYDataTable(),
            new FAMILY_MEMBERSDataTable(),
            new P_LIST_FAMILY_DOCUMENTSDataTable())
        {
        }

        public FAMILYDataTable FAMILY => (FAMILYDataTable)Tables["FAMILY"];
        public FAMILY_MEMBERSDataTable FAMILY_MEMBERS => (FAMILY_MEMBERSDataTable)Tables["FAMILY_MEMBERS"];
        public P_LIST_FAMILY_DOCUMENTSDataTable P_LIST_FAMILY_DOCUMENTS => (P_LIST_FAMILY_DOCUMENTSDataTable)Tables["P_LIST_FAMILY_DOCUMENTS"];

        public partial class FAMILYDataTable : TypedDataTable<FAMILYRow>
        {
            public FAMILYDataTable() : base("FAMILY") { }

            protected override void InitClass()
            {
                // FAMILY_NO is the key. The true flag matches the true given for FAMILY_NO to
                // TableCommands in FAMILYTableAdapter.
                Key(true, Column("FAMILY_NO", typeof(int)));
                Column("FAMILY_NAME", typeof(string));
                Column("FIRST_NAMES", typeof(string));
                Column("PROVIDER_CODE", typeof(string));
                Column("ADDRESS1", typeof(string));
                Column("ADDRESS2", typeof(string));
                Column("SUBURB", typeof(string));
                Column("STATE", typeof(string));
                Column("POSTCODE", typeof(string));
                Column("PHONE", typeof(string));
                Column("MOBILE", typeof(string));
                Column("EMAIL", typeof(string));
                Column("NOTES", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("PAYMENT_TYPE", typeof(short));
                Column("PAYEE", typeof(string));
                Column("ACCOUNT_NO", typeof(string));
                Column("BSB_NO", typeof(string));
            }

            /// <summary>
            /// NewRow builds rows through this override, so NewFAMILYRow can cast its result to
            /// FAMILYRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FAMILYRow(builder);

            public DataColumn FAMILY_NOColumn => Columns["FAMILY_NO"];
            public DataColumn FAMILY_NAMEColumn => Columns["FAMILY_NAME"];
            public DataColumn FIRST_NAMESColumn => Columns["FIRST_NAMES"];
            public DataColumn PROVIDER_CODEColumn => Columns["PROVIDER_CODE"];
            public DataColumn ADDRESS1Column => Columns["ADDRESS1"];
            public DataColumn ADDRESS2Column => Columns["ADDRESS2"];
            public DataColumn SUBURBColumn => Columns["SUBURB"];
            public DataColumn STATEColumn => Columns["STATE"];
            public DataColumn POSTCODEColumn => Columns["POSTCODE"];
            public DataColumn PHONEColumn => Columns["PHONE"];
            public DataColumn MOBILEColumn => Columns["MOBILE"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn PAYMENT_TYPEColumn => Columns["PAYMENT_TYPE"];
            public DataColumn PAYEEColumn => Columns["PAYEE"];
            public DataColumn ACCOUNT_NOColumn => Columns["ACCOUNT_NO"];
            public DataColumn BSB_NOColumn => Columns["BSB_NO"];

            /// <summary>
            /// The new row stays detached until AddFAMILYRow adds it to Rows, where it takes the
            /// state Added.
            /// </summary>
            public FAMILYRow NewFAMILYRow() => (FAMILYRow)NewRow();
            public void AddFAMILYRow(FAMILYRow row) => Rows.Add(row);
        }

        public partial class FAMILYRow : TypedDataRow
        {
            internal FAMILYRow(DataRowBuilder builder) : base(builder) { }

            public int FAMILY_NO { get => GetValue<int>("FAMILY_NO"); set => this["FAMILY_NO"] = value; }
            public string FAMILY_NAME { get => GetValue<string>("FAMILY_NAME"); set => this["FAMILY_NAME"] = value; }
            public string FIRST_NAMES { get => GetValue<string>("FIRST_NAMES"); set => this["FIRST_NAMES"] = value; }
            public string PROVIDER_CODE { get => GetValue<string>("PROVIDER_CODE"); set => this["PROVIDER_CODE"] = value; }
            public string ADDRESS1 { get => GetValue<string>("ADDRESS1"); set => this["ADDRESS1"] = value; }
            public string ADDRESS2 { get => GetValue<string>("ADDRESS2"); set => this["ADDRESS2"] = value; }
            public string SUBURB { get => GetValue<string>("SUBURB"); set => this["SUBURB"] = value; }
            public string STATE { get => GetValue<string>("STATE"); set => this["STATE"] = value; }
            public string POSTCODE { get => GetValue<string>("POSTCODE"); set => this["POSTCODE"] = value; }
            public string PHONE { get => GetValue<string>("PHONE"); set => this["PHONE"] = value; }
            public string MOBILE { get => GetValue<string>("MOBILE"); set => this["MOBILE"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public short PAYMENT_TYPE { get => GetValue<short>("PAYMENT_TYPE"); set => this["PAYMENT_TYPE"] = value; }
            public string PAYEE { get => GetValue<string>("PAYEE"); set => this["PAYEE"] = value; }
            public string ACCOUNT_NO { get => GetValue<string>("ACCOUNT_NO"); set => this["ACCOUNT_NO"] = value; }
            public string BSB_NO { get => GetValue<string>("BSB_NO"); set => this["BSB_NO"] = value; }
            /// <summary>
            /// Typed null checks cover only FAMILY_NO, FAMILY_NAME, EMAIL and LOCATION_NO.
            /// FIRST_NAMES can be set to null here but must be tested with IsNull by name.
            /// </summary>
            public bool IsFAMILY_NONull() => IsNull("FAMILY_NO");
            /// <summary>
            /// Writes Convert.DBNull because the int property cannot hold null.
            /// </summary>
            public void SetFAMILY_NONull() => this["FAMILY_NO"] = Convert.DBNull;
            public bool IsFAMILY_NAMENull() => IsNull("FAMILY_NAME");
            public void SetFAMILY_NAMENull() => this["FAMILY_NAME"] = Convert.DBNull;
            public void SetFIRST_NAMESNull() => this["FIRST_NAMES"] = Convert.DBNull;
            public bool IsEMAILNull() => IsNull("EMAIL");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
        }

        public partial class FAMILY_MEMBERSDataTable : TypedDataTable<FAMILY_MEMBERSRow>
        {
            public FAMILY_MEMBERSDataTable() : base("FAMILY_MEMBERS") { }

            protected override void InitClass()
            {
                // FAMILY_MEMBER_NO is this table's key. FAMILY_NO is an ordinary column that
                // points at the owning family by value only.
                Key(true, Column("FAMILY_MEMBER_NO", typeof(int)));
                Column("FAMILY_NO", typeof(int));
                Column("NAME", typeof(string));
                Column("FAM_POSITION", typeof(string));
                Column("EMAIL", typeof(string));
                Column("COMMENT", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FAMILY_MEMBERSRow(builder);

            public DataColumn FAMILY_MEMBER_NOColumn => Columns["FAMILY_MEMBER_NO"];
            public DataColumn FAMILY_NOColumn => Columns["FAMILY_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn FAM_POSITIONColumn => Columns["FAM_POSITION"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn COMMENTColumn => Columns["COMMENT"];

            /// <summary>
            /// The row is detached until AddFAMILY_MEMBERSRow adds it, and its FAMILY_NO is not set
            /// for it.
            /// </summary>
            public FAMILY_MEMBERSRow NewFAMILY_MEMBERSRow() => (FAMILY_MEMBERSRow)NewRow();
            public void AddFAMILY_MEMBERSRow(FAMILY_MEMBERSRow row) => Rows.Add(row);
        }

        public partial class FAMILY_MEMBERSRow : TypedDataRow
        {
            internal FAMILY_MEMBERSRow(DataRowBuilder builder) : base(builder) { }

            public int FAMILY_MEMBER_NO { get => GetValue<int>("FAMILY_MEMBER_NO"); set => this["FAMILY_MEMBER_NO"] = value; }
            public int FAMILY_NO { get => GetValue<int>("FAMILY_NO"); set => this["FAMILY_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public string FAM_POSITION { get => GetValue<string>("FAM_POSITION"); set => this["FAM_POSITION"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public string COMMENT { get => GetValue<string>("COMMENT"); set => this["COMMENT"] = value; }
            /// <summary>
            /// A member's FAMILY_NO can be tested and cleared to DBNull, since the int property
            /// itself cannot be null.
            /// </summary>
            public bool IsFAMILY_NONull() => IsNull("FAMILY_NO");
            public void SetFAMILY_NONull() => this["FAMILY_NO"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsFAM_POSITIONNull() => IsNull("FAM_POSITION");
            public bool IsEMAILNull() => IsNull("EMAIL");
            public bool IsCOMMENTNull() => IsNull("COMMENT");
        }

        public partial class P_LIST_FAMILY_DOCUMENTSDataTable : TypedDataTable<P_LIST_FAMILY_DOCUMENTSRow>
        {
            public P_LIST_FAMILY_DOCUMENTSDataTable() : base("P_LIST_FAMILY_DOCUMENTS") { }

            protected override void InitClass()
            {
                // ID is the key here with the false flag. This table's adapter has no
                // TableCommands call and no Update methods, so its rows are only loaded.
                Key(false, Column("ID", typeof(int)));
                Column("NAME", typeof(string));
                Column("AZURE_BLOB_ID", typeof(Guid));
                Column("FROM_INTERNET", typeof(bool));
                Column("CREATE_DATE", typeof(DateTime));
                Column("FILE_SIZE", typeof(long));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_FAMILY_DOCUMENTSRow(builder);

            /// <summary>
            /// Only column accessors are defined here, with no typed NewRow or AddRow method, in
            /// keeping with an adapter that only fills.
            /// </summary>
            public DataColumn IDColumn => Columns["ID"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn AZURE_BLOB_IDColumn => Columns["AZURE_BLOB_ID"];
            public DataColumn FROM_INTERNETColumn => Columns["FROM_INTERNET"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn FILE_SIZEColumn => Columns["FILE_SIZE"];
        }

        public partial class P_LIST_FAMILY_DOCUMENTSRow : TypedDataRow, Documents.IDocumentRepositoryDataRow
        {
            /// <summary>
            /// The row also implements Documents.IDocumentRepositoryDataRow, so code working
            /// through that interface can take family document rows.
            /// </summary>
            internal P_LIST_FAMILY_DOCUMENTSRow(DataRowBuilder builder) : base(builder) { }

            public int ID { get => GetValue<int>("ID"); set => this["ID"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public Guid AZURE_BLOB_ID { get => GetValue<Guid>("AZURE_BLOB_ID"); set => this["AZURE_BLOB_ID"] = value; }
            public bool FROM_INTERNET { get => GetValue<bool>("FROM_INTERNET"); set => this["FROM_INTERNET"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public long FILE_SIZE { get => GetValue<long>("FILE_SIZE"); set => this["FILE_SIZE"] = value; }
            public bool IsNAMENull() => IsNull("NAME");
            /// <summary>
            /// AZURE_BLOB_ID can be tested and cleared. The Guid property cannot hold null, so
            /// DBNull is the only way to mark the value as missing.
            /// </summary>
            public bool IsAZURE_BLOB_IDNull() => IsNull("AZURE_BLOB_ID");
            public void SetAZURE_BLOB_IDNull() => this["AZURE_BLOB_ID"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.FamilyDetailTableAdapters
{
    public partial class FAMILYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Index 0 selects all FAMILY columns for one FAMILY_NO. A number that matches no family
        /// yields no rows.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT FAMILY_NO, FAMILY_NAME, FIRST_NAMES, PROVIDER_CODE, ADDRESS1, ADDRESS2, SUBURB, STATE, POSTCODE, PHONE, MOBILE, EMAIL, NOTES, LOCATION_NO, PAYMENT_TYPE, PAYEE, ACCOUNT_NO, BSB_NO FROM FAMILY WHERE FAMILY_NO = @FAMILY_NO", P("@FAMILY_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// The column list follows the order and types declared in InitClass, with FAMILY_NO named
        /// as the key and the same true flag.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "FAMILY", "FAMILY_NO", true,
            ("FAMILY_NO", SqlDbType.Int), ("FAMILY_NAME", SqlDbType.NVarChar), ("FIRST_NAMES", SqlDbType.NVarChar), ("PROVIDER_CODE", SqlDbType.NVarChar), ("ADDRESS1", SqlDbType.NVarChar), ("ADDRESS2", SqlDbType.NVarChar), ("SUBURB", SqlDbType.NVarChar), ("STATE", SqlDbType.NVarChar), ("POSTCODE", SqlDbType.NVarChar), ("PHONE", SqlDbType.NVarChar), ("MOBILE", SqlDbType.NVarChar), ("EMAIL", SqlDbType.NVarChar), ("NOTES", SqlDbType.NVarChar), ("LOCATION_NO", SqlDbType.Int), ("PAYMENT_TYPE", SqlDbType.SmallInt), ("PAYEE", SqlDbType.NVarChar), ("ACCOUNT_NO", SqlDbType.NVarChar), ("BSB_NO", SqlDbType.NVarChar));

        /// <summary>
        /// Both methods pass index 0 and the family number to the single select command.
        /// </summary>
        public virtual int Fill(FamilyDetail.FAMILYDataTable dataTable, int FAMILY_NO) => FillWith(0, dataTable, FAMILY_NO);
        public virtual FamilyDetail.FAMILYDataTable GetData(int FAMILY_NO) => GetDataWith<FamilyDetail.FAMILYDataTable>(0, FAMILY_NO);
        /// <summary>
        /// Each Update overload ends in UpdateRows. The data set overload sends only the FAMILY
        /// table, so member changes need FAMILY_MEMBERSTableAdapter's own Update.
        /// </summary>
        public virtual int Update(FamilyDetail.FAMILYDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(FamilyDetail dataSet) => UpdateRows(dataSet.FAMILY);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class FAMILY_MEMBERSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The select filters on FAMILY_NO rather than on the key, so one Fill loads every member
        /// of a family. An unknown family number gives an empty result.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT FAMILY_MEMBER_NO, FAMILY_NO, NAME, FAM_POSITION, EMAIL, COMMENT FROM FAMILY_MEMBERS WHERE FAMILY_NO = @FAMILY_NO", P("@FAMILY_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// The key given here is FAMILY_MEMBER_NO, not the FAMILY_NO used for selecting.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "FAMILY_MEMBERS", "FAMILY_MEMBER_NO", true,
            ("FAMILY_MEMBER_NO", SqlDbType.Int), ("FAMILY_NO", SqlDbType.Int), ("NAME", SqlDbType.NVarChar), ("FAM_POSITION", SqlDbType.NVarChar), ("EMAIL", SqlDbType.NVarChar), ("COMMENT", SqlDbType.NVarChar));

        /// <summary>
        /// FAMILY_NO is passed as the filter value for command 0.
        /// </summary>
        public virtual int Fill(FamilyDetail.FAMILY_MEMBERSDataTable dataTable, int FAMILY_NO) => FillWith(0, dataTable, FAMILY_NO);
        public virtual FamilyDetail.FAMILY_MEMBERSDataTable GetData(int FAMILY_NO) => GetDataWith<FamilyDetail.FAMILY_MEMBERSDataTable>(0, FAMILY_NO);
        public virtual int Update(FamilyDetail.FAMILY_MEMBERSDataTable dataTable) => UpdateRows(dataTable);
        /// <summary>
        /// Only the FAMILY_MEMBERS table of the data set is sent. Saving FAMILY changes takes a
        /// separate call on FAMILYTableAdapter.
        /// </summary>
        public virtual int Update(FamilyDetail dataSet) => UpdateRows(dataSet.FAMILY_MEMBERS);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class P_LIST_FAMILY_DOCUMENTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Calls the stored procedure with FAMILY_NO as its only parameter. This adapter has no
        /// InitAdapter override and no Update methods.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_FAMILY_DOCUMENTS", P("@FAMILY_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Both methods run command 0 for one family number. Fill uses a caller's table, and
        /// GetData returns a new one.
        /// </summary>
        public virtual int Fill(FamilyDetail.P_LIST_FAMILY_DOCUMENTSDataTable dataTable, int FAMILY_NO) => FillWith(0, dataTable, FAMILY_NO);
        public virtual FamilyDetail.P_LIST_FAMILY_DOCUMENTSDataTable GetData(int FAMILY_NO) => GetDataWith<FamilyDetail.P_LIST_FAMILY_DOCUMENTSDataTable>(0, FAMILY_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter, Documents.IDocumentRepositoryQueriesTableAdapter
    {
        /// <summary>
        /// There are four commands, two of which are the same procedure dbo.P_ADD_FAMILY_DOCUMENT
        /// with different parameters. Index 0 sends the file bytes as VarBinary, and index 1 sends
        /// a blob Guid and an Int file size instead.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ADD_FAMILY_DOCUMENT", P("@FAMILY_NO", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@DATA", SqlDbType.VarBinary)),
            Procedure("dbo.P_ADD_FAMILY_DOCUMENT", P("@FAMILY_NO", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@AZURE_BLOB_ID", SqlDbType.UniqueIdentifier), P("@FILE_SIZE", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_FAMILY_DOCUMENT", P("@ID", SqlDbType.Int)),
            Procedure("dbo.P_GET_FAMILY_DOCUMENT", P("@ID", SqlDbType.Int)),
        };

        /// <summary>
        /// The index given to NonQuery matches the entry in InitCommandCollection whose parameters
        /// fit these arguments: 0 for the bytes form, 1 for the blob form and 2 for delete.
        /// </summary>
        public virtual int P_ADD_FAMILY_DOCUMENT(int? FAMILY_NO, string NAME, byte[] DATA) => NonQuery(0, FAMILY_NO, NAME, DATA);
        public virtual int P_ADD_FAMILY_DOCUMENT(int? FAMILY_NO, string NAME, Guid? AZURE_BLOB_ID, int? FILE_SIZE) => NonQuery(1, FAMILY_NO, NAME, AZURE_BLOB_ID, FILE_SIZE);
        public virtual int P_DELETE_FAMILY_DOCUMENT(int? ID) => NonQuery(2, ID);
        /// <summary>
        /// Uses index 3, the fetch procedure, and returns Scalar's result as an object, leaving the
        /// conversion to the caller, as in Get below.
        /// </summary>
        public virtual object P_GET_FAMILY_DOCUMENT(int? ID) => Scalar(3, ID);

        /// <summary>
        /// These members map the repository interface onto the procedures. The entity id is passed
        /// as FAMILY_NO, and the int results of the wrapped calls are discarded.
        /// </summary>
        public void Add(int entityId, string fileName, byte[] data) => P_ADD_FAMILY_DOCUMENT(entityId, fileName, data);
        public void Add(int entityId, string fileName, Guid blobId, int length) => P_ADD_FAMILY_DOCUMENT(entityId, fileName, blobId, length);
        public void Delete(int id) => P_DELETE_FAMILY_DOCUMENT(id);
        /// <summary>
        /// The direct cast gives null data when Scalar returns null, and throws
        /// InvalidCastException for any other value that is not byte[], DBNull included.
        /// </summary>
        public void Get(int id, out byte[] data) => data = (byte[])P_GET_FAMILY_DOCUMENT(id);
    }
}
