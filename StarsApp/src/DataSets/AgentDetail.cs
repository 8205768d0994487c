using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class AgentDetail : TypedDataSet
    {
        public AgentDetail() : base("AgentDetail",
            new AGENTDataTable(),
            new AGENT_EMPSDataTable(),
            new AGENT_COMMISSION_LogDataTable(),
            new AGENT_TAX_RATEDataTable(),
            new CRSE_TYPEDataTable(),
            new P_LIST_AGENT_DOCUMENTSDataTable())
        {
        }

        public AGENTDataTable AGENT => (AGENTDataTable)Tables["AGENT"];
        public AGENT_EMPSDataTable AGENT_EMPS => (AGENT_EMPSDataTable)Tables["AGENT_EMPS"];
        public AGENT_COMMISSION_LogDataTable AGENT_COMMISSION_Log => (AGENT_COMMISSION_LogDataTable)Tables["AGENT_COMMISSION_Log"];
        public AGENT_TAX_RATEDataTable AGENT_TAX_RATE => (AGENT_TAX_RATEDataTable)Tables["AGENT_TAX_RATE"];
        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_LIST_AGENT_DOCUMENTSDataTable P_LIST_AGENT_DOCUMENTS => (P_LIST_AGENT_DOCUMENTSDataTable)Tables["P_LIST_AGENT_DOCUMENTS"];

        public partial class AGENTDataTable : TypedDataTable<AGENTRow>
        {
            public AGENTDataTable() : base("AGENT") { }

            protected override void InitClass()
            {
                Key(true, Column("AGENT_NO", typeof(int)));
                Column("AGENT_NAME", typeof(string));
                Column("CODE", typeof(string));
                Column("ABN", typeof(string));
                Column("ADDRESS1", typeof(string));
                Column("ADDRESS2", typeof(string));
                Column("ADDRESS3", typeof(string));
                Column("ADDRESS4", typeof(string));
                Column("COUNTRY_NO", typeof(int));
                Column("PHONE", typeof(string));
                Column("FAX", typeof(string));
                Column("MOBILE", typeof(string));
                Column("EMAIL", typeof(string));
                Column("WWW", typeof(string));
                Column("NOTES", typeof(string));
                Column("PAYMENT_TYPE", typeof(short));
                Column("PAYEE", typeof(string));
                Column("ACCOUNT_NO", typeof(string));
                Column("BSB_NO", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENTRow(builder);

            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn ABNColumn => Columns["ABN"];
            public DataColumn ADDRESS1Column => Columns["ADDRESS1"];
            public DataColumn ADDRESS2Column => Columns["ADDRESS2"];
            public DataColumn ADDRESS3Column => Columns["ADDRESS3"];
            public DataColumn ADDRESS4Column => Columns["ADDRESS4"];
            public DataColumn COUNTRY_NOColumn => Columns["COUNTRY_NO"];
            public DataColumn PHONEColumn => Columns["PHONE"];
            public DataColumn FAXColumn => Columns["FAX"];
            public DataColumn MOBILEColumn => Columns["MOBILE"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn WWWColumn => Columns["WWW"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn PAYMENT_TYPEColumn => Columns["PAYMENT_TYPE"];
            public DataColumn PAYEEColumn => Columns["PAYEE"];
            public DataColumn ACCOUNT_NOColumn => Columns["ACCOUNT_NO"];
            public DataColumn BSB_NOColumn => Columns["BSB_NO"];

            public AGENTRow NewAGENTRow() => (AGENTRow)NewRow();
            public void AddAGENTRow(AGENTRow row) => Rows.Add(row);
        }

        public partial class AGENTRow : TypedDataRow
        {
            internal AGENTRow(DataRowBuilder builder) : base(builder) { }

            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public string ABN { get => GetValue<string>("ABN"); set => this["ABN"] = value; }
            public string ADDRESS1 { get => GetValue<string>("ADDRESS1"); set => this["ADDRESS1"] = value; }
            public string ADDRESS2 { get => GetValue<string>("ADDRESS2"); set => this["ADDRESS2"] = value; }
            public string ADDRESS3 { get => GetValue<string>("ADDRESS3"); set => this["ADDRESS3"] = value; }
            public string ADDRESS4 { get => GetValue<string>("ADDRESS4"); set => this["ADDRESS4"] = value; }
            public int COUNTRY_NO { get => GetValue<int>("COUNTRY_NO"); set => this["COUNTRY_NO"] = value; }
            public string PHONE { get => GetValue<string>("PHONE"); set => this["PHONE"] = value; }
            public string FAX { get => GetValue<string>("FAX"); set => this["FAX"] = value; }
            public string MOBILE { get => GetValue<string>("MOBILE"); set => this["MOBILE"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public string WWW { get => GetValue<string>("WWW"); set => this["WWW"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public short PAYMENT_TYPE { get => GetValue<short>("PAYMENT_TYPE"); set => this["PAYMENT_TYPE"] = value; }
            public string PAYEE { get => GetValue<string>("PAYEE"); set => this["PAYEE"] = value; }
            public string ACCOUNT_NO { get => GetValue<string>("ACCOUNT_NO"); set => this["ACCOUNT_NO"] = value; }
            public string BSB_NO { get => GetValue<string>("BSB_NO"); set => this["BSB_NO"] = value; }
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsCOUNTRY_NONull() => IsNull("COUNTRY_NO");
            public void SetCOUNTRY_NONull() => this["COUNTRY_NO"] = Convert.DBNull;
            public bool IsEMAILNull() => IsNull("EMAIL");
        }

        public partial class AGENT_EMPSDataTable : TypedDataTable<AGENT_EMPSRow>
        {
            public AGENT_EMPSDataTable() : base("AGENT_EMPS") { }

            protected override void InitClass()
            {
                Key(true, Column("EMP_NO", typeof(int)));
                Column("AGENT_NO", typeof(int));
                Column("FIRST_NAME", typeof(string));
                Column("LAST_NAME", typeof(string));
                Column("POSITION", typeof(string));
                Column("EMAIL", typeof(string));
                Column("PHONE", typeof(string));
                Column("MOBILE", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENT_EMPSRow(builder);

            public DataColumn EMP_NOColumn => Columns["EMP_NO"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn FIRST_NAMEColumn => Columns["FIRST_NAME"];
            public DataColumn LAST_NAMEColumn => Columns["LAST_NAME"];
            public DataColumn POSITIONColumn => Columns["POSITION"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn PHONEColumn => Columns["PHONE"];
            public DataColumn MOBILEColumn => Columns["MOBILE"];

            public AGENT_EMPSRow NewAGENT_EMPSRow() => (AGENT_EMPSRow)NewRow();
            public void AddAGENT_EMPSRow(AGENT_EMPSRow row) => Rows.Add(row);
        }

        public partial class AGENT_EMPSRow : TypedDataRow
        {
            internal AGENT_EMPSRow(DataRowBuilder builder) : base(builder) { }

            public int EMP_NO { get => GetValue<int>("EMP_NO"); set => this["EMP_NO"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string FIRST_NAME { get => GetValue<string>("FIRST_NAME"); set => this["FIRST_NAME"] = value; }
            public string LAST_NAME { get => GetValue<string>("LAST_NAME"); set => this["LAST_NAME"] = value; }
            public string POSITION { get => GetValue<string>("POSITION"); set => this["POSITION"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public string PHONE { get => GetValue<string>("PHONE"); set => this["PHONE"] = value; }
            public string MOBILE { get => GetValue<string>("MOBILE"); set => this["MOBILE"] = value; }
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsFIRST_NAMENull() => IsNull("FIRST_NAME");
            public bool IsLAST_NAMENull() => IsNull("LAST_NAME");
            public bool IsEMAILNull() => IsNull("EMAIL");
        }

        public partial class AGENT_COMMISSION_LogDataTable : TypedDataTable<AGENT_COMMISSION_LogRow>
        {
            public AGENT_COMMISSION_LogDataTable() : base("AGENT_COMMISSION_Log") { }

            protected override void InitClass()
            {
                Column("AGENT_NO", typeof(int));
                Column("Date", typeof(DateTime));
                Column("INIT", typeof(string));
                Column("NAME", typeof(string));
                Column("Prev_NAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENT_COMMISSION_LogRow(builder);

            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn DateColumn => Columns["Date"];
            public DataColumn INITColumn => Columns["INIT"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn Prev_NAMEColumn => Columns["Prev_NAME"];
        }

        public partial class AGENT_COMMISSION_LogRow : TypedDataRow
        {
            internal AGENT_COMMISSION_LogRow(DataRowBuilder builder) : base(builder) { }

            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public DateTime Date { get => GetValue<DateTime>("Date"); set => this["Date"] = value; }
            public string INIT { get => GetValue<string>("INIT"); set => this["INIT"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public string Prev_NAME { get => GetValue<string>("Prev_NAME"); set => this["Prev_NAME"] = value; }
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsNAMENull() => IsNull("NAME");
        }

        public partial class AGENT_TAX_RATEDataTable : TypedDataTable<AGENT_TAX_RATERow>
        {
            public AGENT_TAX_RATEDataTable() : base("AGENT_TAX_RATE") { }

            protected override void InitClass()
            {
                Column("AGENT_NO", typeof(int));
                Column("TAX_RATE_NO", typeof(int));
                Key(false, Columns["AGENT_NO"], Columns["TAX_RATE_NO"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENT_TAX_RATERow(builder);

            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn TAX_RATE_NOColumn => Columns["TAX_RATE_NO"];
        }

        public partial class AGENT_TAX_RATERow : TypedDataRow
        {
            internal AGENT_TAX_RATERow(DataRowBuilder builder) : base(builder) { }

            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public int TAX_RATE_NO { get => GetValue<int>("TAX_RATE_NO"); set => this["TAX_RATE_NO"] = value; }
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
        }

        public partial class CRSE_TYPEDataTable : TypedDataTable<CRSE_TYPERow>
        {
            public CRSE_TYPEDataTable() : base("CRSE_TYPE") { }

            protected override void InitClass()
            {
                Column("CRT_NO", typeof(int));
                Column("CRT_NAME", typeof(string));
                Column("STATUS", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CRSE_TYPERow(builder);

            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
            public DataColumn STATUSColumn => Columns["STATUS"];
        }

        public partial class CRSE_TYPERow : TypedDataRow
        {
            internal CRSE_TYPERow(DataRowBuilder builder) : base(builder) { }

            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
            public short STATUS { get => GetValue<short>("STATUS"); set => this["STATUS"] = value; }
            public bool IsCRT_NONull() => IsNull("CRT_NO");
            public bool IsSTATUSNull() => IsNull("STATUS");
        }

        public partial class P_LIST_AGENT_DOCUMENTSDataTable : TypedDataTable<P_LIST_AGENT_DOCUMENTSRow>
        {
            public P_LIST_AGENT_DOCUMENTSDataTable() : base("P_LIST_AGENT_DOCUMENTS") { }

            protected override void InitClass()
            {
                Key(false, Column("ID", typeof(int)));
                Column("NAME", typeof(string));
                Column("AZURE_BLOB_ID", typeof(Guid));
                Column("FROM_INTERNET", typeof(bool));
                Column("CREATE_DATE", typeof(DateTime));
                Column("FILE_SIZE", typeof(long));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_AGENT_DOCUMENTSRow(builder);

            public DataColumn IDColumn => Columns["ID"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn AZURE_BLOB_IDColumn => Columns["AZURE_BLOB_ID"];
            public DataColumn FROM_INTERNETColumn => Columns["FROM_INTERNET"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn FILE_SIZEColumn => Columns["FILE_SIZE"];
        }

        public partial class P_LIST_AGENT_DOCUMENTSRow : TypedDataRow, Documents.IDocumentRepositoryDataRow
        {
            internal P_LIST_AGENT_DOCUMENTSRow(DataRowBuilder builder) : base(builder) { }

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

namespace SelnoVel.Stars.DataSets.AgentDetailTableAdapters
{
    public partial class AGENTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT AGENT_NO, AGENT_NAME, CODE, ABN, ADDRESS1, ADDRESS2, ADDRESS3, ADDRESS4, COUNTRY_NO, PHONE, FAX, MOBILE, EMAIL, WWW, NOTES, PAYMENT_TYPE, PAYEE, ACCOUNT_NO, BSB_NO FROM AGENT WHERE AGENT_NO = @AGENT_NO", P("@AGENT_NO", SqlDbType.Int)),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "AGENT", "AGENT_NO", true,
            ("AGENT_NO", SqlDbType.Int), ("AGENT_NAME", SqlDbType.NVarChar), ("CODE", SqlDbType.NVarChar), ("ABN", SqlDbType.NVarChar), ("ADDRESS1", SqlDbType.NVarChar), ("ADDRESS2", SqlDbType.NVarChar), ("ADDRESS3", SqlDbType.NVarChar), ("ADDRESS4", SqlDbType.NVarChar), ("COUNTRY_NO", SqlDbType.Int), ("PHONE", SqlDbType.NVarChar), ("FAX", SqlDbType.NVarChar), ("MOBILE", SqlDbType.NVarChar), ("EMAIL", SqlDbType.NVarChar), ("WWW", SqlDbType.NVarChar), ("NOTES", SqlDbType.NVarChar), ("PAYMENT_TYPE", SqlDbType.SmallInt), ("PAYEE", SqlDbType.NVarChar), ("ACCOUNT_NO", SqlDbType.NVarChar), ("BSB_NO", SqlDbType.NVarChar));

        public virtual int Fill(AgentDetail.AGENTDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentDetail.AGENTDataTable GetData(int AGENT_NO) => GetDataWith<AgentDetail.AGENTDataTable>(0, AGENT_NO);
        public virtual int Update(AgentDetail.AGENTDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(AgentDetail dataSet) => UpdateRows(dataSet.AGENT);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class AGENT_EMPSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT EMP_NO, AGENT_NO, FIRST_NAME, LAST_NAME, POSITION, EMAIL, PHONE, MOBILE FROM AGENT_EMPS WHERE AGENT_NO = @AGENT_NO ORDER BY FIRST_NAME, LAST_NAME", P("@AGENT_NO", SqlDbType.Int)),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "AGENT_EMPS", "EMP_NO", true,
            ("EMP_NO", SqlDbType.Int), ("AGENT_NO", SqlDbType.Int), ("FIRST_NAME", SqlDbType.NVarChar), ("LAST_NAME", SqlDbType.NVarChar), ("POSITION", SqlDbType.NVarChar), ("EMAIL", SqlDbType.NVarChar), ("PHONE", SqlDbType.NVarChar), ("MOBILE", SqlDbType.NVarChar));

        public virtual int Fill(AgentDetail.AGENT_EMPSDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentDetail.AGENT_EMPSDataTable GetData(int AGENT_NO) => GetDataWith<AgentDetail.AGENT_EMPSDataTable>(0, AGENT_NO);
        public virtual int Update(AgentDetail.AGENT_EMPSDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(AgentDetail dataSet) => UpdateRows(dataSet.AGENT_EMPS);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class AGENT_COMMISSION_LogTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.AGENT_COMMISSION_Log", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AgentDetail.AGENT_COMMISSION_LogDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentDetail.AGENT_COMMISSION_LogDataTable GetData(int AGENT_NO) => GetDataWith<AgentDetail.AGENT_COMMISSION_LogDataTable>(0, AGENT_NO);
    }

    public partial class AGENT_TAX_RATETableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT AGENT_NO, TAX_RATE_NO FROM AGENT_TAX_RATE WHERE AGENT_NO = @AGENT_NO", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AgentDetail.AGENT_TAX_RATEDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentDetail.AGENT_TAX_RATEDataTable GetData(int AGENT_NO) => GetDataWith<AgentDetail.AGENT_TAX_RATEDataTable>(0, AGENT_NO);
    }

    public partial class CRSE_TYPETableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text(@"SELECT NULL AS CRT_NO, '(All)' AS CRT_NAME, CAST(0 AS smallint) AS STATUS UNION ALL
SELECT CRT_NO, CRT_NAME, STATUS FROM CRSE_TYPE ORDER BY CRT_NAME"),
        };

        public virtual AgentDetail.CRSE_TYPEDataTable GetDataAllWithNull() => GetDataWith<AgentDetail.CRSE_TYPEDataTable>(0);
    }

    public partial class P_LIST_AGENT_DOCUMENTSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_AGENT_DOCUMENTS", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AgentDetail.P_LIST_AGENT_DOCUMENTSDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentDetail.P_LIST_AGENT_DOCUMENTSDataTable GetData(int AGENT_NO) => GetDataWith<AgentDetail.P_LIST_AGENT_DOCUMENTSDataTable>(0, AGENT_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter, Documents.IDocumentRepositoryQueriesTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ADD_AGENT_DOCUMENT", P("@AGENT_NO", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@DATA", SqlDbType.VarBinary)),
            Procedure("dbo.P_ADD_AGENT_DOCUMENT", P("@AGENT_NO", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@AZURE_BLOB_ID", SqlDbType.UniqueIdentifier), P("@FILE_SIZE", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_AGENT_DOCUMENT", P("@ID", SqlDbType.Int)),
            Procedure("dbo.P_GET_AGENT_DOCUMENT", P("@ID", SqlDbType.Int)),
            Procedure("dbo.P_GET_AGENT_INCENTIVE_DUE", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int P_ADD_AGENT_DOCUMENT(int? AGENT_NO, string NAME, byte[] DATA) => NonQuery(0, AGENT_NO, NAME, DATA);
        public virtual int P_ADD_AGENT_DOCUMENT(int? AGENT_NO, string NAME, Guid? AZURE_BLOB_ID, int? FILE_SIZE) => NonQuery(1, AGENT_NO, NAME, AZURE_BLOB_ID, FILE_SIZE);
        public virtual int P_DELETE_AGENT_DOCUMENT(int? ID) => NonQuery(2, ID);
        public virtual object P_GET_AGENT_DOCUMENT(int? ID) => Scalar(3, ID);
        public virtual object P_GET_AGENT_INCENTIVE_DUE(int? AGENT_NO) => Scalar(4, AGENT_NO);

        public void Add(int entityId, string fileName, byte[] data) => P_ADD_AGENT_DOCUMENT(entityId, fileName, data);
        public void Add(int entityId, string fileName, Guid blobId, int length) => P_ADD_AGENT_DOCUMENT(entityId, fileName, blobId, length);
        public void Delete(int id) => P_DELETE_AGENT_DOCUMENT(id);
        public void Get(int id, out byte[] data) => data = (byte[])P_GET_AGENT_DOCUMENT(id);
    }
}
