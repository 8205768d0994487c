/*
 * Models the drawdown rule configuration: rule sets, the rules in each set, the ordered parts of
 * each rule, the FEE_DEF list that rules refer to by FEE_DEF_NO, and effective-set data from
 * P_GET_ACTIVE_DRAWDOWN_RULE_SET and DRAWDOWN_EFFECTIVE_RS_VISA. The constructor relates
 * DRAWDOWN_RULE_SET to DRAWDOWN_RULE and DRAWDOWN_RULE to DRAWDOWN_RULE_RULE, and the row
 * navigation members look those relations up by the names given there. Rule sets, rules and rule
 * parts each have an adapter that writes changes back to its table.
 * DRAWDOWN_RULETableAdapter.ContextUpdate writes rules and their parts together in an order that
 * keeps parents ahead of children.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class DrawdownsSetup : TypedDataSet
    {
        public DrawdownsSetup() : base("DrawdownsSetup",
            new DRAWDOWN_EFFECTIVE_RS_VISADataTable(),
            new DRAWDOWN_RULEDataTable(),
            new DRAWDOWN_RULE_RULEDataTable(),
            new DRAWDOWN_RULE_SETDataTable(),
            new FeeDefsDataTable(),
            new P_GET_ACTIVE_DRAWDOWN_RULE_SETDataTable())
        {
            // Each DRAWDOWN_RULE points at its set through DRAWDOWN_RULE_SET_ID. The name
            // FK_DRAWDOWN_RULE_DRAWDOWN_RULE_SET is looked up again by
            // DRAWDOWN_RULERow.DRAWDOWN_RULE_SETRow and DRAWDOWN_RULE_SETRow.GetDRAWDOWN_RULERows,
            // so renaming it here breaks both. These calls run after base() has added all six
            // tables, because the column properties read the tables from Tables.
            Relate("FK_DRAWDOWN_RULE_DRAWDOWN_RULE_SET", DRAWDOWN_RULE_SET.DRAWDOWN_RULE_SET_IDColumn, DRAWDOWN_RULE.DRAWDOWN_RULE_SET_IDColumn);
            // Links each rule part to its rule by DRAWDOWN_RULE_ID. "RULE" is the name that
            // GetRULERows and DRAWDOWN_RULE_RULERow.DRAWDOWN_RULERow look up, so the three must
            // agree.
            Relate("RULE", DRAWDOWN_RULE.DRAWDOWN_RULE_IDColumn, DRAWDOWN_RULE_RULE.DRAWDOWN_RULE_IDColumn);
        }

        public DRAWDOWN_EFFECTIVE_RS_VISADataTable DRAWDOWN_EFFECTIVE_RS_VISA => (DRAWDOWN_EFFECTIVE_RS_VISADataTable)Tables["DRAWDOWN_EFFECTIVE_RS_VISA"];
        public DRAWDOWN_RULEDataTable DRAWDOWN_RULE => (DRAWDOWN_RULEDataTable)Tables["DRAWDOWN_RULE"];
        public DRAWDOWN_RULE_RULEDataTable DRAWDOWN_RULE_RULE => (DRAWDOWN_RULE_RULEDataTable)Tables["DRAWDOWN_RULE_RULE"];
        public DRAWDOWN_RULE_SETDataTable DRAWDOWN_RULE_SET => (DRAWDOWN_RULE_SETDataTable)Tables["DRAWDOWN_RULE_SET"];
        public FeeDefsDataTable FeeDefs => (FeeDefsDataTable)Tables["FeeDefs"];
        public P_GET_ACTIVE_DRAWDOWN_RULE_SETDataTable P_GET_ACTIVE_DRAWDOWN_RULE_SET => (P_GET_ACTIVE_DRAWDOWN_RULE_SETDataTable)Tables["P_GET_ACTIVE_DRAWDOWN_RULE_SET"];

        public partial class DRAWDOWN_EFFECTIVE_RS_VISADataTable : TypedDataTable<DRAWDOWN_EFFECTIVE_RS_VISARow>
        {
            public DRAWDOWN_EFFECTIVE_RS_VISADataTable() : base("DRAWDOWN_EFFECTIVE_RS_VISA") { }

            /// <summary>
            /// The table has no key. Its rows are the TYPE_NO values stored for a
            /// DRAWDOWN_EFFECTIVE_ID, since its adapter's SELECT filters on that single id.
            /// </summary>
            protected override void InitClass()
            {
                Column("DRAWDOWN_EFFECTIVE_ID", typeof(int));
                Column("TYPE_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DRAWDOWN_EFFECTIVE_RS_VISARow(builder);

            public DataColumn DRAWDOWN_EFFECTIVE_IDColumn => Columns["DRAWDOWN_EFFECTIVE_ID"];
            public DataColumn TYPE_NOColumn => Columns["TYPE_NO"];
        }

        public partial class DRAWDOWN_EFFECTIVE_RS_VISARow : TypedDataRow
        {
            internal DRAWDOWN_EFFECTIVE_RS_VISARow(DataRowBuilder builder) : base(builder) { }

            public int DRAWDOWN_EFFECTIVE_ID { get => GetValue<int>("DRAWDOWN_EFFECTIVE_ID"); set => this["DRAWDOWN_EFFECTIVE_ID"] = value; }
            public int TYPE_NO { get => GetValue<int>("TYPE_NO"); set => this["TYPE_NO"] = value; }
        }

        public partial class DRAWDOWN_RULEDataTable : TypedDataTable<DRAWDOWN_RULERow>
        {
            public DRAWDOWN_RULEDataTable() : base("DRAWDOWN_RULE") { }

            protected override void InitClass()
            {
                // DRAWDOWN_RULE_ID is the key column and also the parent side of the RULE relation
                // that rule parts hang from.
                Key(true, Column("DRAWDOWN_RULE_ID", typeof(int)));
                Column("DRAWDOWN_RULE_SET_ID", typeof(int));
                Column("FEE_DEF_NO", typeof(int));
                Column("EXECUTION_ORDER", typeof(int));
                Column("RULE_TYPE", typeof(int));
                Column("RULE_EFFECTIVE_CRSE_DAY", typeof(int));
                Column("PARAMETER_0", typeof(decimal));
                Column("PARAMETER_1", typeof(decimal));
                // The row property reads INCLUDE_COMMISSION as bool?, the only nullable getter
                // among this table's columns.
                Column("INCLUDE_COMMISSION", typeof(bool));
                // IsCOMMENCEMENT_PAYMENT is a string column, sent as NVarChar by the adapter, even
                // though its name begins with Is.
                Column("IsCOMMENCEMENT_PAYMENT", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DRAWDOWN_RULERow(builder);

            public DataColumn DRAWDOWN_RULE_IDColumn => Columns["DRAWDOWN_RULE_ID"];
            public DataColumn DRAWDOWN_RULE_SET_IDColumn => Columns["DRAWDOWN_RULE_SET_ID"];
            public DataColumn FEE_DEF_NOColumn => Columns["FEE_DEF_NO"];
            public DataColumn EXECUTION_ORDERColumn => Columns["EXECUTION_ORDER"];
            public DataColumn RULE_TYPEColumn => Columns["RULE_TYPE"];
            public DataColumn RULE_EFFECTIVE_CRSE_DAYColumn => Columns["RULE_EFFECTIVE_CRSE_DAY"];
            public DataColumn PARAMETER_0Column => Columns["PARAMETER_0"];
            public DataColumn PARAMETER_1Column => Columns["PARAMETER_1"];
            public DataColumn INCLUDE_COMMISSIONColumn => Columns["INCLUDE_COMMISSION"];
            public DataColumn IsCOMMENCEMENT_PAYMENTColumn => Columns["IsCOMMENCEMENT_PAYMENT"];

            public DRAWDOWN_RULERow NewDRAWDOWN_RULERow() => (DRAWDOWN_RULERow)NewRow();
            public void AddDRAWDOWN_RULERow(DRAWDOWN_RULERow row) => Rows.Add(row);
        }

        public partial class DRAWDOWN_RULERow : TypedDataRow
        {
            internal DRAWDOWN_RULERow(DataRowBuilder builder) : base(builder) { }

            public int DRAWDOWN_RULE_ID { get => GetValue<int>("DRAWDOWN_RULE_ID"); set => this["DRAWDOWN_RULE_ID"] = value; }
            public int DRAWDOWN_RULE_SET_ID { get => GetValue<int>("DRAWDOWN_RULE_SET_ID"); set => this["DRAWDOWN_RULE_SET_ID"] = value; }
            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public int EXECUTION_ORDER { get => GetValue<int>("EXECUTION_ORDER"); set => this["EXECUTION_ORDER"] = value; }
            public int RULE_TYPE { get => GetValue<int>("RULE_TYPE"); set => this["RULE_TYPE"] = value; }
            public int RULE_EFFECTIVE_CRSE_DAY { get => GetValue<int>("RULE_EFFECTIVE_CRSE_DAY"); set => this["RULE_EFFECTIVE_CRSE_DAY"] = value; }
            public decimal PARAMETER_0 { get => GetValue<decimal>("PARAMETER_0"); set => this["PARAMETER_0"] = value; }
            public decimal PARAMETER_1 { get => GetValue<decimal>("PARAMETER_1"); set => this["PARAMETER_1"] = value; }
            public bool? INCLUDE_COMMISSION { get => GetValue<bool?>("INCLUDE_COMMISSION"); set => this["INCLUDE_COMMISSION"] = value; }
            public string IsCOMMENCEMENT_PAYMENT { get => GetValue<string>("IsCOMMENCEMENT_PAYMENT"); set => this["IsCOMMENCEMENT_PAYMENT"] = value; }
            public void SetPARAMETER_0Null() => this["PARAMETER_0"] = Convert.DBNull;
            public void SetPARAMETER_1Null() => this["PARAMETER_1"] = Convert.DBNull;
            /// <summary>
            /// The getter and setter both go through the relation named in the constructor. Setting
            /// a parent copies that set's DRAWDOWN_RULE_SET_ID into this rule, as
            /// DataRow.SetParentRow does.
            /// </summary>
            public DRAWDOWN_RULE_SETRow DRAWDOWN_RULE_SETRow { get => ParentRow<DRAWDOWN_RULE_SETRow>("FK_DRAWDOWN_RULE_DRAWDOWN_RULE_SET"); set => SetParentRow(value, Table.ParentRelations["FK_DRAWDOWN_RULE_DRAWDOWN_RULE_SET"]); }
            /// <summary>
            /// Returns the DRAWDOWN_RULE_RULE rows whose DRAWDOWN_RULE_ID equals this rule's, found
            /// through the RULE relation.
            /// </summary>
            public DRAWDOWN_RULE_RULERow[] GetRULERows() => ChildRows<DRAWDOWN_RULE_RULERow>("RULE");
        }

        public partial class DRAWDOWN_RULE_RULEDataTable : TypedDataTable<DRAWDOWN_RULE_RULERow>
        {
            public DRAWDOWN_RULE_RULEDataTable() : base("DRAWDOWN_RULE_RULE") { }

            protected override void InitClass()
            {
                // DRAWDOWN_RULE_RULE_ID is the key. DRAWDOWN_RULE_ID below is the child side of
                // RULE, and ORDER_POS sets a part's place within its rule.
                Key(true, Column("DRAWDOWN_RULE_RULE_ID", typeof(int)));
                Column("DRAWDOWN_RULE_ID", typeof(int));
                Column("ORDER_POS", typeof(int));
                Column("DRAW_RULE_TYPE", typeof(int));
                Column("DAYS", typeof(int));
                Column("PERCENT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DRAWDOWN_RULE_RULERow(builder);

            public DataColumn DRAWDOWN_RULE_RULE_IDColumn => Columns["DRAWDOWN_RULE_RULE_ID"];
            public DataColumn DRAWDOWN_RULE_IDColumn => Columns["DRAWDOWN_RULE_ID"];
            public DataColumn ORDER_POSColumn => Columns["ORDER_POS"];
            public DataColumn DRAW_RULE_TYPEColumn => Columns["DRAW_RULE_TYPE"];
            public DataColumn DAYSColumn => Columns["DAYS"];
            public DataColumn PERCENTColumn => Columns["PERCENT"];

            public DRAWDOWN_RULE_RULERow NewDRAWDOWN_RULE_RULERow() => (DRAWDOWN_RULE_RULERow)NewRow();
            public void AddDRAWDOWN_RULE_RULERow(DRAWDOWN_RULE_RULERow row) => Rows.Add(row);
        }

        public partial class DRAWDOWN_RULE_RULERow : TypedDataRow
        {
            internal DRAWDOWN_RULE_RULERow(DataRowBuilder builder) : base(builder) { }

            public int DRAWDOWN_RULE_RULE_ID { get => GetValue<int>("DRAWDOWN_RULE_RULE_ID"); set => this["DRAWDOWN_RULE_RULE_ID"] = value; }
            public int DRAWDOWN_RULE_ID { get => GetValue<int>("DRAWDOWN_RULE_ID"); set => this["DRAWDOWN_RULE_ID"] = value; }
            public int ORDER_POS { get => GetValue<int>("ORDER_POS"); set => this["ORDER_POS"] = value; }
            public int DRAW_RULE_TYPE { get => GetValue<int>("DRAW_RULE_TYPE"); set => this["DRAW_RULE_TYPE"] = value; }
            /// <summary>
            /// DAYS and PERCENT are read as nullable and each has its own Is/Set null pair, so a
            /// part can leave either one empty.
            /// </summary>
            public int? DAYS { get => GetValue<int?>("DAYS"); set => this["DAYS"] = value; }
            public decimal? PERCENT { get => GetValue<decimal?>("PERCENT"); set => this["PERCENT"] = value; }
            /// <summary>
            /// DRAW_RULE_TYPE can be set to DBNull, but its getter reads plain int, so check
            /// IsDRAW_RULE_TYPENull before reading it.
            /// </summary>
            public bool IsDRAW_RULE_TYPENull() => IsNull("DRAW_RULE_TYPE");
            public void SetDRAW_RULE_TYPENull() => this["DRAW_RULE_TYPE"] = Convert.DBNull;
            public bool IsDAYSNull() => IsNull("DAYS");
            public void SetDAYSNull() => this["DAYS"] = Convert.DBNull;
            public bool IsPERCENTNull() => IsNull("PERCENT");
            public void SetPERCENTNull() => this["PERCENT"] = Convert.DBNull;
            /// <summary>
            /// Looks up the owning rule through the "RULE" relation. Setting it copies that rule's
            /// DRAWDOWN_RULE_ID into this part.
            /// </summary>
            public DRAWDOWN_RULERow DRAWDOWN_RULERow { get => ParentRow<DRAWDOWN_RULERow>("RULE"); set => SetParentRow(value, Table.ParentRelations["RULE"]); }
        }

        public partial class DRAWDOWN_RULE_SETDataTable : TypedDataTable<DRAWDOWN_RULE_SETRow>
        {
            public DRAWDOWN_RULE_SETDataTable() : base("DRAWDOWN_RULE_SET") { }

            protected override void InitClass()
            {
                // DRAWDOWN_RULE_SET_ID is the key and the parent side of
                // FK_DRAWDOWN_RULE_DRAWDOWN_RULE_SET.
                Key(true, Column("DRAWDOWN_RULE_SET_ID", typeof(int)));
                Column("NAME", typeof(string));
                Column("USER_CUSTOMIZABLE", typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DRAWDOWN_RULE_SETRow(builder);

            public DataColumn DRAWDOWN_RULE_SET_IDColumn => Columns["DRAWDOWN_RULE_SET_ID"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn USER_CUSTOMIZABLEColumn => Columns["USER_CUSTOMIZABLE"];

            public DRAWDOWN_RULE_SETRow NewDRAWDOWN_RULE_SETRow() => (DRAWDOWN_RULE_SETRow)NewRow();
            public void AddDRAWDOWN_RULE_SETRow(DRAWDOWN_RULE_SETRow row) => Rows.Add(row);
        }

        public partial class DRAWDOWN_RULE_SETRow : TypedDataRow
        {
            internal DRAWDOWN_RULE_SETRow(DataRowBuilder builder) : base(builder) { }

            public int DRAWDOWN_RULE_SET_ID { get => GetValue<int>("DRAWDOWN_RULE_SET_ID"); set => this["DRAWDOWN_RULE_SET_ID"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public bool USER_CUSTOMIZABLE { get => GetValue<bool>("USER_CUSTOMIZABLE"); set => this["USER_CUSTOMIZABLE"] = value; }
            public bool IsNAMENull() => IsNull("NAME");
            /// <summary>
            /// Lists the rules whose DRAWDOWN_RULE_SET_ID equals this set's, through the relation
            /// set up in the constructor.
            /// </summary>
            public DRAWDOWN_RULERow[] GetDRAWDOWN_RULERows() => ChildRows<DRAWDOWN_RULERow>("FK_DRAWDOWN_RULE_DRAWDOWN_RULE_SET");
        }

        public partial class FeeDefsDataTable : TypedDataTable<FeeDefsRow>
        {
            public FeeDefsDataTable() : base("FeeDefs") { }

            protected override void InitClass()
            {
                // No relation ties this table to DRAWDOWN_RULE in this DataSet, so a rule's
                // FEE_DEF_NO is matched to a row here by value alone.
                Key(false, Column("FEE_DEF_NO", typeof(int)));
                Column("NAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FeeDefsRow(builder);

            public DataColumn FEE_DEF_NOColumn => Columns["FEE_DEF_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
        }

        public partial class FeeDefsRow : TypedDataRow
        {
            internal FeeDefsRow(DataRowBuilder builder) : base(builder) { }

            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public bool IsNAMENull() => IsNull("NAME");
        }

        public partial class P_GET_ACTIVE_DRAWDOWN_RULE_SETDataTable : TypedDataTable<P_GET_ACTIVE_DRAWDOWN_RULE_SETRow>
        {
            public P_GET_ACTIVE_DRAWDOWN_RULE_SETDataTable() : base("P_GET_ACTIVE_DRAWDOWN_RULE_SET") { }

            protected override void InitClass()
            {
                // DRAWDOWN_RULE_SET here is an int column holding a set id, not a row or relation.
                // It is also the only column of this table with a null check.
                Column("DRAWDOWN_EFFECTIVE_RULE_SET_ID", typeof(int));
                Column("DRAWDOWN_RULE_SET", typeof(int));
                Column("EFFECTIVE_ENROL_TYPE", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_ACTIVE_DRAWDOWN_RULE_SETRow(builder);

            public DataColumn DRAWDOWN_EFFECTIVE_RULE_SET_IDColumn => Columns["DRAWDOWN_EFFECTIVE_RULE_SET_ID"];
            public DataColumn DRAWDOWN_RULE_SETColumn => Columns["DRAWDOWN_RULE_SET"];
            public DataColumn EFFECTIVE_ENROL_TYPEColumn => Columns["EFFECTIVE_ENROL_TYPE"];
        }

        public partial class P_GET_ACTIVE_DRAWDOWN_RULE_SETRow : TypedDataRow
        {
            internal P_GET_ACTIVE_DRAWDOWN_RULE_SETRow(DataRowBuilder builder) : base(builder) { }

            public int DRAWDOWN_EFFECTIVE_RULE_SET_ID { get => GetValue<int>("DRAWDOWN_EFFECTIVE_RULE_SET_ID"); set => this["DRAWDOWN_EFFECTIVE_RULE_SET_ID"] = value; }
            public int DRAWDOWN_RULE_SET { get => GetValue<int>("DRAWDOWN_RULE_SET"); set => this["DRAWDOWN_RULE_SET"] = value; }
            public int EFFECTIVE_ENROL_TYPE { get => GetValue<int>("EFFECTIVE_ENROL_TYPE"); set => this["EFFECTIVE_ENROL_TYPE"] = value; }
            public bool IsDRAWDOWN_RULE_SETNull() => IsNull("DRAWDOWN_RULE_SET");
        }
    }
}

namespace SelnoVel.Stars.DataSets.DrawdownsSetupTableAdapters
{
    public partial class DRAWDOWN_EFFECTIVE_RS_VISATableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Returns the TYPE_NO rows for one DRAWDOWN_EFFECTIVE_ID. P_INSERT_DRAWDOWN_EFF_RS_VISA
        /// takes the same DRAWDOWN_EFFECTIVE_ID together with a VISA_TYPE_NO.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT DRAWDOWN_EFFECTIVE_ID, TYPE_NO FROM DRAWDOWN_EFFECTIVE_RS_VISA WHERE DRAWDOWN_EFFECTIVE_ID = @DRAWDOWN_EFFECTIVE_ID", P("@DRAWDOWN_EFFECTIVE_ID", SqlDbType.Int)),
        };

        public virtual int Fill(DrawdownsSetup.DRAWDOWN_EFFECTIVE_RS_VISADataTable dataTable, int DRAWDOWN_EFFECTIVE_ID) => FillWith(0, dataTable, DRAWDOWN_EFFECTIVE_ID);
        public virtual DrawdownsSetup.DRAWDOWN_EFFECTIVE_RS_VISADataTable GetData(int DRAWDOWN_EFFECTIVE_ID) => GetDataWith<DrawdownsSetup.DRAWDOWN_EFFECTIVE_RS_VISADataTable>(0, DRAWDOWN_EFFECTIVE_ID);
    }

    public partial class DRAWDOWN_RULETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Rules come sorted by DRAWDOWN_RULE_SET_ID and then by EXECUTION_ORDER, so the rules of
        /// one set are grouped together in EXECUTION_ORDER.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT DRAWDOWN_RULE_ID, DRAWDOWN_RULE_SET_ID, FEE_DEF_NO, EXECUTION_ORDER, RULE_TYPE, RULE_EFFECTIVE_CRSE_DAY, PARAMETER_0, PARAMETER_1, INCLUDE_COMMISSION, IsCOMMENCEMENT_PAYMENT FROM DRAWDOWN_RULE ORDER BY DRAWDOWN_RULE_SET_ID, EXECUTION_ORDER"),
        };

        /// <summary>
        /// The table name, key column and column list given to TableCommands mirror the SELECT
        /// above and InitClass. A new column has to be added in all three places with a matching
        /// SqlDbType: for example, PARAMETER_0 and PARAMETER_1 go as Decimal and
        /// IsCOMMENCEMENT_PAYMENT as NVarChar.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "DRAWDOWN_RULE", "DRAWDOWN_RULE_ID", true,
            ("DRAWDOWN_RULE_ID", SqlDbType.Int), ("DRAWDOWN_RULE_SET_ID", SqlDbType.Int), ("FEE_DEF_NO", SqlDbType.Int), ("EXECUTION_ORDER", SqlDbType.Int), ("RULE_TYPE", SqlDbType.Int), ("RULE_EFFECTIVE_CRSE_DAY", SqlDbType.Int), ("PARAMETER_0", SqlDbType.Decimal), ("PARAMETER_1", SqlDbType.Decimal), ("INCLUDE_COMMISSION", SqlDbType.Bit), ("IsCOMMENCEMENT_PAYMENT", SqlDbType.NVarChar));

        public virtual int Fill(DrawdownsSetup.DRAWDOWN_RULEDataTable dataTable) => FillWith(0, dataTable);
        public virtual DrawdownsSetup.DRAWDOWN_RULEDataTable GetData() => GetDataWith<DrawdownsSetup.DRAWDOWN_RULEDataTable>(0);

        /// <summary>Writes the rules with their rule parts: new and changed rules first, then their parts, deleted parts before their rules.</summary>
        public virtual int ContextUpdate(DrawdownsSetup.DRAWDOWN_RULEDataTable dataTable)
        {
            // Reaches the parts table through the DataSet that the rules table belongs to. The
            // table passed in must therefore sit inside a DrawdownsSetup, or another DataSet with
            // a DRAWDOWN_RULE_RULE table; a standalone table has no DataSet. Rule sets are not
            // written here, and a new set has to be saved before rules that point at it.
            DataTable parts = dataTable.DataSet.Tables["DRAWDOWN_RULE_RULE"];
            using (DRAWDOWN_RULE_RULETableAdapter partsAdapter = new DRAWDOWN_RULE_RULETableAdapter())
            {
                // The parts adapter gets this adapter's Connection, so all four passes below go
                // over one connection.
                partsAdapter.Connection = Connection;
                // Pass 1 writes added and modified rules first, so a new rule exists before the
                // parts that refer to it by DRAWDOWN_RULE_ID.
                int result = UpdateRows(dataTable.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent));
                // Pass 2 writes added and modified parts. Select with no filter expression and a
                // DataViewRowState returns the rows in that state at the moment of the call.
                result += partsAdapter.UpdateRows(parts.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent));
                // Pass 3 deletes parts while the rules they belong to are still in place.
                result += partsAdapter.UpdateRows(parts.Select(null, null, DataViewRowState.Deleted));
                // Pass 4 deletes rules last, after their parts have gone. The four UpdateRows
                // results are added together: for example, 1, 3, 0 and 0 return 4.
                return result + UpdateRows(dataTable.Select(null, null, DataViewRowState.Deleted));
            }
        }
        /// <summary>
        /// Unlike ContextUpdate, these Update overloads write only the DRAWDOWN_RULE rows they are
        /// given and leave the parts table alone.
        /// </summary>
        public virtual int Update(DrawdownsSetup.DRAWDOWN_RULEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(DrawdownsSetup dataSet) => UpdateRows(dataSet.DRAWDOWN_RULE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class DRAWDOWN_RULE_RULETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Parts come sorted by DRAWDOWN_RULE_ID and then ORDER_POS, so each rule's parts are
        /// grouped together in ORDER_POS order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT DRAWDOWN_RULE_RULE_ID, DRAWDOWN_RULE_ID, ORDER_POS, DRAW_RULE_TYPE, DAYS, PERCENT FROM DRAWDOWN_RULE_RULE ORDER BY DRAWDOWN_RULE_ID, ORDER_POS"),
        };

        /// <summary>
        /// As with the rules adapter, the name, key and column list here must match this SELECT and
        /// the table's InitClass, with PERCENT sent as Decimal.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "DRAWDOWN_RULE_RULE", "DRAWDOWN_RULE_RULE_ID", true,
            ("DRAWDOWN_RULE_RULE_ID", SqlDbType.Int), ("DRAWDOWN_RULE_ID", SqlDbType.Int), ("ORDER_POS", SqlDbType.Int), ("DRAW_RULE_TYPE", SqlDbType.Int), ("DAYS", SqlDbType.Int), ("PERCENT", SqlDbType.Decimal));

        public virtual int Fill(DrawdownsSetup.DRAWDOWN_RULE_RULEDataTable dataTable) => FillWith(0, dataTable);
        public virtual DrawdownsSetup.DRAWDOWN_RULE_RULEDataTable GetData() => GetDataWith<DrawdownsSetup.DRAWDOWN_RULE_RULEDataTable>(0);
        public virtual int Update(DrawdownsSetup.DRAWDOWN_RULE_RULEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(DrawdownsSetup dataSet) => UpdateRows(dataSet.DRAWDOWN_RULE_RULE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class DRAWDOWN_RULE_SETTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Rule sets come sorted by NAME rather than by id.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT DRAWDOWN_RULE_SET_ID, NAME, USER_CUSTOMIZABLE FROM DRAWDOWN_RULE_SET ORDER BY NAME"),
        };

        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "DRAWDOWN_RULE_SET", "DRAWDOWN_RULE_SET_ID", true,
            ("DRAWDOWN_RULE_SET_ID", SqlDbType.Int), ("NAME", SqlDbType.NVarChar), ("USER_CUSTOMIZABLE", SqlDbType.Bit));

        public virtual int Fill(DrawdownsSetup.DRAWDOWN_RULE_SETDataTable dataTable) => FillWith(0, dataTable);
        public virtual DrawdownsSetup.DRAWDOWN_RULE_SETDataTable GetData() => GetDataWith<DrawdownsSetup.DRAWDOWN_RULE_SETDataTable>(0);
        public virtual int Update(DrawdownsSetup.DRAWDOWN_RULE_SETDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(DrawdownsSetup dataSet) => UpdateRows(dataSet.DRAWDOWN_RULE_SET);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class FeeDefsTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads FEE_DEF_NO and NAME from the FEE_DEF table, ordered by FEE_DEF_NO. There is no
        /// Update, so this list is read-only here.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT FEE_DEF_NO, NAME FROM FEE_DEF ORDER BY FEE_DEF_NO"),
        };

        public virtual int Fill(DrawdownsSetup.FeeDefsDataTable dataTable) => FillWith(0, dataTable);
        public virtual DrawdownsSetup.FeeDefsDataTable GetData() => GetDataWith<DrawdownsSetup.FeeDefsDataTable>(0);
    }

    public partial class P_GET_ACTIVE_DRAWDOWN_RULE_SETTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The procedure takes no parameters, and its result fills
        /// P_GET_ACTIVE_DRAWDOWN_RULE_SETDataTable by column name.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_ACTIVE_DRAWDOWN_RULE_SET"),
        };

        public virtual int Fill(DrawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SETDataTable dataTable) => FillWith(0, dataTable);
        public virtual DrawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SETDataTable GetData() => GetDataWith<DrawdownsSetup.P_GET_ACTIVE_DRAWDOWN_RULE_SETDataTable>(0);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The two methods below reach these commands as index 0 and index 1, in this order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_INSERT_DRAWDOWN_EFF_RS_VISA", P("@DRAWDOWN_EFFECTIVE_ID", SqlDbType.Int), P("@VISA_TYPE_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_DRAWDOWN_EFFECTIVE", P("@DRAWDOWN_RULE_SET_ID", SqlDbType.Int), P("@EFFECTIVE_TYPE", SqlDbType.Int), P("@EFFECTIVE_DATE", SqlDbType.DateTime), P("@ENABLE_FOR", SqlDbType.Int)),
        };

        public virtual int P_INSERT_DRAWDOWN_EFF_RS_VISA(int? DRAWDOWN_EFFECTIVE_ID, int? VISA_TYPE_NO) => NonQuery(0, DRAWDOWN_EFFECTIVE_ID, VISA_TYPE_NO);
        /// <summary>
        /// Returns the Scalar result as object, uncast, so the caller has to convert it. Other
        /// insert methods in these adapters cast their result to int.
        /// </summary>
        public virtual object P_INSERT_DRAWDOWN_EFFECTIVE(int? DRAWDOWN_RULE_SET_ID, int? EFFECTIVE_TYPE, DateTime? EFFECTIVE_DATE, int? ENABLE_FOR) => Scalar(1, DRAWDOWN_RULE_SET_ID, EFFECTIVE_TYPE, EFFECTIVE_DATE, ENABLE_FOR);
    }
}
