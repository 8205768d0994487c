/*
 * Holds one tour group and its related data as a typed DataSet, with adapters that load each table
 * by @TOUR_GROUP_ID. TOUR_GROUPS is the parent of the airport pickup, offer item and student
 * tables through three relations on TOUR_GROUP_ID, and the rows expose these as parent and child
 * accessors. Course info, documents and the pickup-to-student links have no relations. The pickup,
 * pickup-student, offer item, student and group adapters both fill and write their tables, while
 * the course info and document adapters only read. QueriesTableAdapter runs stored procedures and
 * one UPDATE, each picked by its position in the command array, and acts on the database only, so
 * loaded tables keep their old values until they are filled again.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class TourGroupDetail : TypedDataSet
    {
        /// <summary>
        /// The base constructor receives the seven tables before the body runs. Relate then reaches
        /// the key columns through properties such as TOUR_GROUPS, which fetch each table from
        /// Tables by name.
        /// </summary>
        public TourGroupDetail() : base("TourGroupDetail",
            new P_GET_TOUR_GROUP_COURSE_INFODataTable(),
            new P_LIST_TOUR_GROUP_DOCUMENTSDataTable(),
            new TOUR_GROUP_AIRPORTDataTable(),
            new TOUR_GROUP_AIRPORT_STUDENTSDataTable(),
            new TOUR_GROUP_OFFER_ITEMSDataTable(),
            new TOUR_GROUP_STUDENTSDataTable(),
            new TOUR_GROUPSDataTable())
        {
            // Each relation takes TOUR_GROUPS.TOUR_GROUP_ID as parent and the child table's
            // TOUR_GROUP_ID as child. Its name is the string that the row accessors pass to
            // ParentRow, SetParentRow, Table.ParentRelations and ChildRows, so a name changed in
            // only one place leaves those lookups finding nothing.
            Relate("FK_TOUR_GROUP_AIRPORT_TOUR_GROUPS", TOUR_GROUPS.TOUR_GROUP_IDColumn, TOUR_GROUP_AIRPORT.TOUR_GROUP_IDColumn);
            Relate("FK_TOUR_GROUP_OFFER_ITEMS_TOUR_GROUPS", TOUR_GROUPS.TOUR_GROUP_IDColumn, TOUR_GROUP_OFFER_ITEMS.TOUR_GROUP_IDColumn);
            Relate("FK_TOUR_GROUP_STUDENTS_TOUR_GROUPS", TOUR_GROUPS.TOUR_GROUP_IDColumn, TOUR_GROUP_STUDENTS.TOUR_GROUP_IDColumn);
        }

        /// <summary>
        /// Each table property casts Tables[name], and the name must equal the one the table passes
        /// to its base constructor. An unknown name makes the indexer return null, and the property
        /// then yields null instead of throwing.
        /// </summary>
        public P_GET_TOUR_GROUP_COURSE_INFODataTable P_GET_TOUR_GROUP_COURSE_INFO => (P_GET_TOUR_GROUP_COURSE_INFODataTable)Tables["P_GET_TOUR_GROUP_COURSE_INFO"];
        public P_LIST_TOUR_GROUP_DOCUMENTSDataTable P_LIST_TOUR_GROUP_DOCUMENTS => (P_LIST_TOUR_GROUP_DOCUMENTSDataTable)Tables["P_LIST_TOUR_GROUP_DOCUMENTS"];
        public TOUR_GROUP_AIRPORTDataTable TOUR_GROUP_AIRPORT => (TOUR_GROUP_AIRPORTDataTable)Tables["TOUR_GROUP_AIRPORT"];
        public TOUR_GROUP_AIRPORT_STUDENTSDataTable TOUR_GROUP_AIRPORT_STUDENTS => (TOUR_GROUP_AIRPORT_STUDENTSDataTable)Tables["TOUR_GROUP_AIRPORT_STUDENTS"];
        public TOUR_GROUP_OFFER_ITEMSDataTable TOUR_GROUP_OFFER_ITEMS => (TOUR_GROUP_OFFER_ITEMSDataTable)Tables["TOUR_GROUP_OFFER_ITEMS"];
        public TOUR_GROUP_STUDENTSDataTable TOUR_GROUP_STUDENTS => (TOUR_GROUP_STUDENTSDataTable)Tables["TOUR_GROUP_STUDENTS"];
        public TOUR_GROUPSDataTable TOUR_GROUPS => (TOUR_GROUPSDataTable)Tables["TOUR_GROUPS"];

        public partial class P_GET_TOUR_GROUP_COURSE_INFODataTable : TypedDataTable<P_GET_TOUR_GROUP_COURSE_INFORow>
        {
            public P_GET_TOUR_GROUP_COURSE_INFODataTable() : base("P_GET_TOUR_GROUP_COURSE_INFO") { }

            /// <summary>
            /// No key is declared for the course info table, so Rows.Find on it would throw for
            /// lack of a primary key, and the rows stay exactly as the procedure returns them.
            /// </summary>
            protected override void InitClass()
            {
                Column("COURSE_NO", typeof(int));
                Column("COURSE_NAME", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("CLASS_1_YN", typeof(int));
                Column("CLASS_2_YN", typeof(int));
                Column("CLASS_3_YN", typeof(int));
                Column("CLASS_4_YN", typeof(int));
                Column("CLASS_5_YN", typeof(int));
                Column("CLASS_6_YN", typeof(int));
                Column("CLASS_7_YN", typeof(int));
                Column("CLASS_8_YN", typeof(int));
            }

            /// <summary>
            /// Every table overrides NewRowFromBuilder in this way, so each row it creates is its
            /// own typed row class. That is what makes the casts in NewRow wrappers, Rows.Find
            /// wrappers and the row-change events safe to assume.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_TOUR_GROUP_COURSE_INFORow(builder);

            public DataColumn COURSE_NOColumn => Columns["COURSE_NO"];
            public DataColumn COURSE_NAMEColumn => Columns["COURSE_NAME"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn CLASS_1_YNColumn => Columns["CLASS_1_YN"];
            public DataColumn CLASS_2_YNColumn => Columns["CLASS_2_YN"];
            public DataColumn CLASS_3_YNColumn => Columns["CLASS_3_YN"];
            public DataColumn CLASS_4_YNColumn => Columns["CLASS_4_YN"];
            public DataColumn CLASS_5_YNColumn => Columns["CLASS_5_YN"];
            public DataColumn CLASS_6_YNColumn => Columns["CLASS_6_YN"];
            public DataColumn CLASS_7_YNColumn => Columns["CLASS_7_YN"];
            public DataColumn CLASS_8_YNColumn => Columns["CLASS_8_YN"];
        }

        public partial class P_GET_TOUR_GROUP_COURSE_INFORow : TypedDataRow
        {
            /// <summary>
            /// The internal constructor means rows come only from the table through a
            /// DataRowBuilder, via NewRow or loading, never from outside callers.
            /// </summary>
            internal P_GET_TOUR_GROUP_COURSE_INFORow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The typed getters all go through GetValue&lt;T&gt;. Where a column can hold a
            /// database null, the matching Is...Null method, here for COURSE_NO and LOCATION_NO, is
            /// the way to test it before relying on the typed value.
            /// </summary>
            public int COURSE_NO { get => GetValue<int>("COURSE_NO"); set => this["COURSE_NO"] = value; }
            public string COURSE_NAME { get => GetValue<string>("COURSE_NAME"); set => this["COURSE_NAME"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public int CLASS_1_YN { get => GetValue<int>("CLASS_1_YN"); set => this["CLASS_1_YN"] = value; }
            public int CLASS_2_YN { get => GetValue<int>("CLASS_2_YN"); set => this["CLASS_2_YN"] = value; }
            public int CLASS_3_YN { get => GetValue<int>("CLASS_3_YN"); set => this["CLASS_3_YN"] = value; }
            public int CLASS_4_YN { get => GetValue<int>("CLASS_4_YN"); set => this["CLASS_4_YN"] = value; }
            public int CLASS_5_YN { get => GetValue<int>("CLASS_5_YN"); set => this["CLASS_5_YN"] = value; }
            public int CLASS_6_YN { get => GetValue<int>("CLASS_6_YN"); set => this["CLASS_6_YN"] = value; }
            public int CLASS_7_YN { get => GetValue<int>("CLASS_7_YN"); set => this["CLASS_7_YN"] = value; }
            public int CLASS_8_YN { get => GetValue<int>("CLASS_8_YN"); set => this["CLASS_8_YN"] = value; }
            public bool IsCOURSE_NONull() => IsNull("COURSE_NO");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            /// <summary>
            /// Convert.DBNull is DBNull.Value, the marker DataRow uses for a database null.
            /// Assigning it is how every Set...Null method in this DataSet clears a column.
            /// </summary>
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
        }

        public partial class P_LIST_TOUR_GROUP_DOCUMENTSDataTable : TypedDataTable<P_LIST_TOUR_GROUP_DOCUMENTSRow>
        {
            public P_LIST_TOUR_GROUP_DOCUMENTSDataTable() : base("P_LIST_TOUR_GROUP_DOCUMENTS") { }

            protected override void InitClass()
            {
                // ID is the documents table's key, so Rows.Find can locate a listed document by
                // ID, and a second row with the same ID cannot be added.
                Key(false, Column("ID", typeof(int)));
                Column("NAME", typeof(string));
                // A document row can carry an AZURE_BLOB_ID, which may be null. The two
                // P_ADD_TOUR_GROUP_DOCUMENT entries in QueriesTableAdapter store either raw DATA
                // or a blob id together with FILE_SIZE.
                Column("AZURE_BLOB_ID", typeof(Guid));
                Column("FROM_INTERNET", typeof(bool));
                Column("CREATE_DATE", typeof(DateTime));
                Column("FILE_SIZE", typeof(long));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_TOUR_GROUP_DOCUMENTSRow(builder);

            public DataColumn IDColumn => Columns["ID"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn AZURE_BLOB_IDColumn => Columns["AZURE_BLOB_ID"];
            public DataColumn FROM_INTERNETColumn => Columns["FROM_INTERNET"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn FILE_SIZEColumn => Columns["FILE_SIZE"];
        }

        public partial class P_LIST_TOUR_GROUP_DOCUMENTSRow : TypedDataRow, Documents.IDocumentRepositoryDataRow
        {
            /// <summary>
            /// Besides being a typed row, this class is a Documents.IDocumentRepositoryDataRow, so
            /// code written against that interface can read document rows from this table.
            /// </summary>
            internal P_LIST_TOUR_GROUP_DOCUMENTSRow(DataRowBuilder builder) : base(builder) { }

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

        public partial class TOUR_GROUP_AIRPORTDataTable : TypedDataTable<TOUR_GROUP_AIRPORTRow>
        {
            public TOUR_GROUP_AIRPORTDataTable() : base("TOUR_GROUP_AIRPORT") { }

            protected override void InitClass()
            {
                // TOUR_GROUP_AIRPORT_ID is the key with the true flag. That is the same flag the
                // pickup adapter passes to TableCommands, and the offer item, student and group
                // tables follow the same pairing between table and adapter.
                Key(true, Column("TOUR_GROUP_AIRPORT_ID", typeof(int)));
                Column("TOUR_GROUP_ID", typeof(int));
                // TOUR_GROUP_OFFER_ITEM_ID refers to an offer item by value only. No relation is
                // declared for it, so the item is reached with
                // TOUR_GROUP_OFFER_ITEMS.FindByTOUR_GROUP_OFFER_ITEM_ID.
                Column("TOUR_GROUP_OFFER_ITEM_ID", typeof(int));
                Column("APU_DATE", typeof(DateTime));
                Column("FLIGHT", typeof(string));
                Column("PU_BY", typeof(string));
                Column("PU_FROM", typeof(string));
                Column("PU_TO", typeof(string));
                Column("NOTES", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TOUR_GROUP_AIRPORTRow(builder);

            public DataColumn TOUR_GROUP_AIRPORT_IDColumn => Columns["TOUR_GROUP_AIRPORT_ID"];
            public DataColumn TOUR_GROUP_IDColumn => Columns["TOUR_GROUP_ID"];
            public DataColumn TOUR_GROUP_OFFER_ITEM_IDColumn => Columns["TOUR_GROUP_OFFER_ITEM_ID"];
            public DataColumn APU_DATEColumn => Columns["APU_DATE"];
            public DataColumn FLIGHTColumn => Columns["FLIGHT"];
            public DataColumn PU_BYColumn => Columns["PU_BY"];
            public DataColumn PU_FROMColumn => Columns["PU_FROM"];
            public DataColumn PU_TOColumn => Columns["PU_TO"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            /// <summary>
            /// NewRow gives a detached row with the table's schema. Only after
            /// AddTOUR_GROUP_AIRPORTRow does it belong to the table and appear as Added to a later
            /// Update.
            /// </summary>
            public TOUR_GROUP_AIRPORTRow NewTOUR_GROUP_AIRPORTRow() => (TOUR_GROUP_AIRPORTRow)NewRow();
            public void AddTOUR_GROUP_AIRPORTRow(TOUR_GROUP_AIRPORTRow row) => Rows.Add(row);
            /// <summary>
            /// Rows.Remove takes the row out of the table at once instead of marking it Deleted, so
            /// a later Update does not see that row at all.
            /// </summary>
            public void RemoveTOUR_GROUP_AIRPORTRow(TOUR_GROUP_AIRPORTRow row) => Rows.Remove(row);
        }

        public partial class TOUR_GROUP_AIRPORTRow : TypedDataRow
        {
            internal TOUR_GROUP_AIRPORTRow(DataRowBuilder builder) : base(builder) { }

            public int TOUR_GROUP_AIRPORT_ID { get => GetValue<int>("TOUR_GROUP_AIRPORT_ID"); set => this["TOUR_GROUP_AIRPORT_ID"] = value; }
            public int TOUR_GROUP_ID { get => GetValue<int>("TOUR_GROUP_ID"); set => this["TOUR_GROUP_ID"] = value; }
            public int TOUR_GROUP_OFFER_ITEM_ID { get => GetValue<int>("TOUR_GROUP_OFFER_ITEM_ID"); set => this["TOUR_GROUP_OFFER_ITEM_ID"] = value; }
            public DateTime APU_DATE { get => GetValue<DateTime>("APU_DATE"); set => this["APU_DATE"] = value; }
            public string FLIGHT { get => GetValue<string>("FLIGHT"); set => this["FLIGHT"] = value; }
            public string PU_BY { get => GetValue<string>("PU_BY"); set => this["PU_BY"] = value; }
            public string PU_FROM { get => GetValue<string>("PU_FROM"); set => this["PU_FROM"] = value; }
            public string PU_TO { get => GetValue<string>("PU_TO"); set => this["PU_TO"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public bool IsTOUR_GROUP_IDNull() => IsNull("TOUR_GROUP_ID");
            public bool IsTOUR_GROUP_OFFER_ITEM_IDNull() => IsNull("TOUR_GROUP_OFFER_ITEM_ID");
            public bool IsFLIGHTNull() => IsNull("FLIGHT");
            /// <summary>
            /// The getter follows FK_TOUR_GROUP_AIRPORT_TOUR_GROUPS to the group with the same
            /// TOUR_GROUP_ID. The setter hands the new parent and that relation to SetParentRow,
            /// which copies the parent's TOUR_GROUP_ID into this row.
            /// </summary>
            public TOUR_GROUPSRow TOUR_GROUPSRow { get => ParentRow<TOUR_GROUPSRow>("FK_TOUR_GROUP_AIRPORT_TOUR_GROUPS"); set => SetParentRow(value, Table.ParentRelations["FK_TOUR_GROUP_AIRPORT_TOUR_GROUPS"]); }
        }

        public partial class TOUR_GROUP_AIRPORT_STUDENTSDataTable : TypedDataTable<TOUR_GROUP_AIRPORT_STUDENTSRow>
        {
            public TOUR_GROUP_AIRPORT_STUDENTSDataTable() : base("TOUR_GROUP_AIRPORT_STUDENTS") { }

            protected override void InitClass()
            {
                // Both columns are created before Key because Key receives them through
                // Columns[...], which returns null for a name not yet added. Together they form
                // the key, so a student is linked to a given pickup once. For example, the pair
                // (pickup 5, student 12) can exist only once, while (5, 13) and (6, 12) are
                // separate rows.
                Column("TOUR_GROUP_AIRPORT_ID", typeof(int));
                Column("TOUR_GROUP_STUDENT_ID", typeof(int));
                Key(false, Columns["TOUR_GROUP_AIRPORT_ID"], Columns["TOUR_GROUP_STUDENT_ID"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TOUR_GROUP_AIRPORT_STUDENTSRow(builder);
            /// <summary>
            /// This table has a NewRow wrapper and an Add wrapper, but no Find or Remove wrapper.
            /// </summary>
            public TOUR_GROUP_AIRPORT_STUDENTSRow NewTOUR_GROUP_AIRPORT_STUDENTSRow() => (TOUR_GROUP_AIRPORT_STUDENTSRow)NewRow();
            public void AddTOUR_GROUP_AIRPORT_STUDENTSRow(TOUR_GROUP_AIRPORT_STUDENTSRow row) => Rows.Add(row);

            public DataColumn TOUR_GROUP_AIRPORT_IDColumn => Columns["TOUR_GROUP_AIRPORT_ID"];
            public DataColumn TOUR_GROUP_STUDENT_IDColumn => Columns["TOUR_GROUP_STUDENT_ID"];
        }

        public partial class TOUR_GROUP_AIRPORT_STUDENTSRow : TypedDataRow
        {
            internal TOUR_GROUP_AIRPORT_STUDENTSRow(DataRowBuilder builder) : base(builder) { }

            public int TOUR_GROUP_AIRPORT_ID { get => GetValue<int>("TOUR_GROUP_AIRPORT_ID"); set => this["TOUR_GROUP_AIRPORT_ID"] = value; }
            public int TOUR_GROUP_STUDENT_ID { get => GetValue<int>("TOUR_GROUP_STUDENT_ID"); set => this["TOUR_GROUP_STUDENT_ID"] = value; }
        }

        public partial class TOUR_GROUP_OFFER_ITEMSDataTable : TypedDataTable<TOUR_GROUP_OFFER_ITEMSRow>
        {
            public TOUR_GROUP_OFFER_ITEMSDataTable() : base("TOUR_GROUP_OFFER_ITEMS") { }

            protected override void InitClass()
            {
                // TOUR_GROUP_OFFER_ITEM_ID is the key, which FindByTOUR_GROUP_OFFER_ITEM_ID below
                // relies on.
                Key(true, Column("TOUR_GROUP_OFFER_ITEM_ID", typeof(int)));
                Column("TOUR_GROUP_ID", typeof(int));
                Column("PRODUCT_NO", typeof(int));
                Column("TYPE_NO", typeof(int));
                Column("DisplayOrder", typeof(int));
                Column("DESCRIPTION", typeof(string));
                Column("QTY", typeof(int));
                // The five money columns are decimal here and bound as SqlDbType.Decimal by the
                // offer item adapter, so amounts keep exact decimal digits on the way in and out
                // instead of passing through floating point.
                Column("AMOUNT", typeof(decimal));
                Column("TAX_AMOUNT", typeof(decimal));
                Column("DISC_AMOUNT", typeof(decimal));
                Column("DISC_TAX_AMOUNT", typeof(decimal));
                Column("COMMISSION_AMOUNT", typeof(decimal));
                Column("AGENT_COMMISSION_NO", typeof(int));
                Column("DATA_1", typeof(string));
                Column("DATA_2", typeof(string));
                Column("DATA_3", typeof(string));
                Column("DATA_4", typeof(string));
                Column("DATA_5", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TOUR_GROUP_OFFER_ITEMSRow(builder);

            public DataColumn TOUR_GROUP_OFFER_ITEM_IDColumn => Columns["TOUR_GROUP_OFFER_ITEM_ID"];
            public DataColumn TOUR_GROUP_IDColumn => Columns["TOUR_GROUP_ID"];
            public DataColumn PRODUCT_NOColumn => Columns["PRODUCT_NO"];
            public DataColumn TYPE_NOColumn => Columns["TYPE_NO"];
            public DataColumn DisplayOrderColumn => Columns["DisplayOrder"];
            public DataColumn DESCRIPTIONColumn => Columns["DESCRIPTION"];
            public DataColumn QTYColumn => Columns["QTY"];
            public DataColumn AMOUNTColumn => Columns["AMOUNT"];
            public DataColumn TAX_AMOUNTColumn => Columns["TAX_AMOUNT"];
            public DataColumn DISC_AMOUNTColumn => Columns["DISC_AMOUNT"];
            public DataColumn DISC_TAX_AMOUNTColumn => Columns["DISC_TAX_AMOUNT"];
            public DataColumn COMMISSION_AMOUNTColumn => Columns["COMMISSION_AMOUNT"];
            public DataColumn AGENT_COMMISSION_NOColumn => Columns["AGENT_COMMISSION_NO"];
            public DataColumn DATA_1Column => Columns["DATA_1"];
            public DataColumn DATA_2Column => Columns["DATA_2"];
            public DataColumn DATA_3Column => Columns["DATA_3"];
            public DataColumn DATA_4Column => Columns["DATA_4"];
            public DataColumn DATA_5Column => Columns["DATA_5"];

            public TOUR_GROUP_OFFER_ITEMSRow NewTOUR_GROUP_OFFER_ITEMSRow() => (TOUR_GROUP_OFFER_ITEMSRow)NewRow();
            public void AddTOUR_GROUP_OFFER_ITEMSRow(TOUR_GROUP_OFFER_ITEMSRow row) => Rows.Add(row);
            public void RemoveTOUR_GROUP_OFFER_ITEMSRow(TOUR_GROUP_OFFER_ITEMSRow row) => Rows.Remove(row);
            /// <summary>
            /// The one-element array holds the single key value. Find returns null when no offer
            /// item has that ID.
            /// </summary>
            public TOUR_GROUP_OFFER_ITEMSRow FindByTOUR_GROUP_OFFER_ITEM_ID(int TOUR_GROUP_OFFER_ITEM_ID) => (TOUR_GROUP_OFFER_ITEMSRow)Rows.Find(new object[] { TOUR_GROUP_OFFER_ITEM_ID });
        }

        public partial class TOUR_GROUP_OFFER_ITEMSRow : TypedDataRow
        {
            internal TOUR_GROUP_OFFER_ITEMSRow(DataRowBuilder builder) : base(builder) { }

            public int TOUR_GROUP_OFFER_ITEM_ID { get => GetValue<int>("TOUR_GROUP_OFFER_ITEM_ID"); set => this["TOUR_GROUP_OFFER_ITEM_ID"] = value; }
            public int TOUR_GROUP_ID { get => GetValue<int>("TOUR_GROUP_ID"); set => this["TOUR_GROUP_ID"] = value; }
            public int PRODUCT_NO { get => GetValue<int>("PRODUCT_NO"); set => this["PRODUCT_NO"] = value; }
            public int TYPE_NO { get => GetValue<int>("TYPE_NO"); set => this["TYPE_NO"] = value; }
            public int DisplayOrder { get => GetValue<int>("DisplayOrder"); set => this["DisplayOrder"] = value; }
            public string DESCRIPTION { get => GetValue<string>("DESCRIPTION"); set => this["DESCRIPTION"] = value; }
            public int QTY { get => GetValue<int>("QTY"); set => this["QTY"] = value; }
            public decimal AMOUNT { get => GetValue<decimal>("AMOUNT"); set => this["AMOUNT"] = value; }
            public decimal TAX_AMOUNT { get => GetValue<decimal>("TAX_AMOUNT"); set => this["TAX_AMOUNT"] = value; }
            public decimal DISC_AMOUNT { get => GetValue<decimal>("DISC_AMOUNT"); set => this["DISC_AMOUNT"] = value; }
            public decimal DISC_TAX_AMOUNT { get => GetValue<decimal>("DISC_TAX_AMOUNT"); set => this["DISC_TAX_AMOUNT"] = value; }
            public decimal COMMISSION_AMOUNT { get => GetValue<decimal>("COMMISSION_AMOUNT"); set => this["COMMISSION_AMOUNT"] = value; }
            public int AGENT_COMMISSION_NO { get => GetValue<int>("AGENT_COMMISSION_NO"); set => this["AGENT_COMMISSION_NO"] = value; }
            public string DATA_1 { get => GetValue<string>("DATA_1"); set => this["DATA_1"] = value; }
            public string DATA_2 { get => GetValue<string>("DATA_2"); set => this["DATA_2"] = value; }
            public string DATA_3 { get => GetValue<string>("DATA_3"); set => this["DATA_3"] = value; }
            public string DATA_4 { get => GetValue<string>("DATA_4"); set => this["DATA_4"] = value; }
            public string DATA_5 { get => GetValue<string>("DATA_5"); set => this["DATA_5"] = value; }
            public bool IsTOUR_GROUP_OFFER_ITEM_IDNull() => IsNull("TOUR_GROUP_OFFER_ITEM_ID");
            public bool IsTOUR_GROUP_IDNull() => IsNull("TOUR_GROUP_ID");
            public bool IsPRODUCT_NONull() => IsNull("PRODUCT_NO");
            public void SetPRODUCT_NONull() => this["PRODUCT_NO"] = Convert.DBNull;
            public bool IsDESCRIPTIONNull() => IsNull("DESCRIPTION");
            public bool IsQTYNull() => IsNull("QTY");
            public bool IsAGENT_COMMISSION_NONull() => IsNull("AGENT_COMMISSION_NO");
            public void SetAGENT_COMMISSION_NONull() => this["AGENT_COMMISSION_NO"] = Convert.DBNull;
            /// <summary>
            /// The group accessor works as the pickup row's does, but over
            /// FK_TOUR_GROUP_OFFER_ITEMS_TOUR_GROUPS.
            /// </summary>
            public TOUR_GROUPSRow TOUR_GROUPSRow { get => ParentRow<TOUR_GROUPSRow>("FK_TOUR_GROUP_OFFER_ITEMS_TOUR_GROUPS"); set => SetParentRow(value, Table.ParentRelations["FK_TOUR_GROUP_OFFER_ITEMS_TOUR_GROUPS"]); }
        }

        public partial class TOUR_GROUP_STUDENTSDataTable : TypedDataTable<TOUR_GROUP_STUDENTSRow>
        {
            public TOUR_GROUP_STUDENTSDataTable() : base("TOUR_GROUP_STUDENTS") { }

            protected override void InitClass()
            {
                // TOUR_GROUP_STUDENT_ID is the key, and it is the id that QueriesTableAdapter's
                // class and homestay procedures take for a student.
                Key(true, Column("TOUR_GROUP_STUDENT_ID", typeof(int)));
                Column("TOUR_GROUP_ID", typeof(int));
                Column("STUD_NO", typeof(int));
                Column("ENROL_NO", typeof(int));
                // FAMILY_NO and FAM_BED_NO are loaded by P_LIST_TOUR_GROUP_STUDENTS but are not in
                // the student adapter's write list. P_UPDATE_TOUR_GROUP_HOMESTAY takes both,
                // together with TOUR_GROUP_STUDENT_ID.
                Column("HOMESTAY_NO", typeof(int));
                Column("FAMILY_NO", typeof(int));
                Column("FAM_BED_NO", typeof(int));
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("GENDER", typeof(string));
                Column("DOB", typeof(DateTime));
                Column("NOTES", typeof(string));
                Column("CUSTOM_1", typeof(string));
                Column("CUSTOM_2", typeof(string));
                Column("CUSTOM_3", typeof(string));
                Column("CUSTOM_4", typeof(string));
                Column("CUSTOM_5", typeof(string));
                Column("CUSTOM_6", typeof(string));
                Column("CUSTOM_7", typeof(string));
                Column("CUSTOM_8", typeof(string));
                Column("CUSTOM_9", typeof(string));
                Column("CUSTOM_10", typeof(string));
                // The eight SESSION_n_CLASS ints and the eight CLASS_NAME_n strings come from
                // P_LIST_TOUR_GROUP_STUDENTS and are left out of the write list.
                // P_ASSIGN_TOUR_CLASS and P_UNASSIGN_TOUR_CLASS each take a TOUR_GROUP_STUDENT_ID
                // with a class or session number.
                Column("SESSION_1_CLASS", typeof(int));
                Column("SESSION_2_CLASS", typeof(int));
                Column("SESSION_3_CLASS", typeof(int));
                Column("SESSION_4_CLASS", typeof(int));
                Column("SESSION_5_CLASS", typeof(int));
                Column("SESSION_6_CLASS", typeof(int));
                Column("SESSION_7_CLASS", typeof(int));
                Column("SESSION_8_CLASS", typeof(int));
                // BED_DESC, BED_NO, FAMILY_NAME, FIRST_NAMES and FAMILY_EMAIL are likewise only
                // read from the procedure's result. They are not among the columns the student
                // adapter binds for writing.
                Column("BED_DESC", typeof(string));
                Column("BED_NO", typeof(int));
                Column("FAMILY_NAME", typeof(string));
                Column("FIRST_NAMES", typeof(string));
                Column("FAMILY_EMAIL", typeof(string));
                Column("CLASS_NAME_1", typeof(string));
                Column("CLASS_NAME_2", typeof(string));
                Column("CLASS_NAME_3", typeof(string));
                Column("CLASS_NAME_4", typeof(string));
                Column("CLASS_NAME_5", typeof(string));
                Column("CLASS_NAME_6", typeof(string));
                Column("CLASS_NAME_7", typeof(string));
                Column("CLASS_NAME_8", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TOUR_GROUP_STUDENTSRow(builder);

            /// <summary>
            /// Each wrapper first runs the base handler, so the DataTable's own RowChanged or
            /// RowDeleting subscribers see the change before the typed ones. It then passes the
            /// typed row and the DataRowAction to the typed event. The cast holds because
            /// NewRowFromBuilder builds only TOUR_GROUP_STUDENTSRow.
            /// </summary>
            public event TOUR_GROUP_STUDENTSRowChangeEventHandler TOUR_GROUP_STUDENTSRowChanged;
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); TOUR_GROUP_STUDENTSRowChanged?.Invoke(this, new TOUR_GROUP_STUDENTSRowChangeEvent((TOUR_GROUP_STUDENTSRow)e.Row, e.Action)); }
            public event TOUR_GROUP_STUDENTSRowChangeEventHandler TOUR_GROUP_STUDENTSRowDeleting;
            /// <summary>
            /// RowDeleting is raised before the delete takes effect, so
            /// TOUR_GROUP_STUDENTSRowDeleting handlers still read the row's current values.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e) { base.OnRowDeleting(e); TOUR_GROUP_STUDENTSRowDeleting?.Invoke(this, new TOUR_GROUP_STUDENTSRowChangeEvent((TOUR_GROUP_STUDENTSRow)e.Row, e.Action)); }

            public DataColumn TOUR_GROUP_STUDENT_IDColumn => Columns["TOUR_GROUP_STUDENT_ID"];
            public DataColumn TOUR_GROUP_IDColumn => Columns["TOUR_GROUP_ID"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn HOMESTAY_NOColumn => Columns["HOMESTAY_NO"];
            public DataColumn FAMILY_NOColumn => Columns["FAMILY_NO"];
            public DataColumn FAM_BED_NOColumn => Columns["FAM_BED_NO"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn GENDERColumn => Columns["GENDER"];
            public DataColumn DOBColumn => Columns["DOB"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn CUSTOM_1Column => Columns["CUSTOM_1"];
            public DataColumn CUSTOM_2Column => Columns["CUSTOM_2"];
            public DataColumn CUSTOM_3Column => Columns["CUSTOM_3"];
            public DataColumn CUSTOM_4Column => Columns["CUSTOM_4"];
            public DataColumn CUSTOM_5Column => Columns["CUSTOM_5"];
            public DataColumn CUSTOM_6Column => Columns["CUSTOM_6"];
            public DataColumn CUSTOM_7Column => Columns["CUSTOM_7"];
            public DataColumn CUSTOM_8Column => Columns["CUSTOM_8"];
            public DataColumn CUSTOM_9Column => Columns["CUSTOM_9"];
            public DataColumn CUSTOM_10Column => Columns["CUSTOM_10"];
            public DataColumn SESSION_1_CLASSColumn => Columns["SESSION_1_CLASS"];
            public DataColumn SESSION_2_CLASSColumn => Columns["SESSION_2_CLASS"];
            public DataColumn SESSION_3_CLASSColumn => Columns["SESSION_3_CLASS"];
            public DataColumn SESSION_4_CLASSColumn => Columns["SESSION_4_CLASS"];
            public DataColumn SESSION_5_CLASSColumn => Columns["SESSION_5_CLASS"];
            public DataColumn SESSION_6_CLASSColumn => Columns["SESSION_6_CLASS"];
            public DataColumn SESSION_7_CLASSColumn => Columns["SESSION_7_CLASS"];
            public DataColumn SESSION_8_CLASSColumn => Columns["SESSION_8_CLASS"];
            public DataColumn BED_DESCColumn => Columns["BED_DESC"];
            public DataColumn BED_NOColumn => Columns["BED_NO"];
            public DataColumn FAMILY_NAMEColumn => Columns["FAMILY_NAME"];
            public DataColumn FIRST_NAMESColumn => Columns["FIRST_NAMES"];
            public DataColumn FAMILY_EMAILColumn => Columns["FAMILY_EMAIL"];
            public DataColumn CLASS_NAME_1Column => Columns["CLASS_NAME_1"];
            public DataColumn CLASS_NAME_2Column => Columns["CLASS_NAME_2"];
            public DataColumn CLASS_NAME_3Column => Columns["CLASS_NAME_3"];
            public DataColumn CLASS_NAME_4Column => Columns["CLASS_NAME_4"];
            public DataColumn CLASS_NAME_5Column => Columns["CLASS_NAME_5"];
            public DataColumn CLASS_NAME_6Column => Columns["CLASS_NAME_6"];
            public DataColumn CLASS_NAME_7Column => Columns["CLASS_NAME_7"];
            public DataColumn CLASS_NAME_8Column => Columns["CLASS_NAME_8"];
            /// <summary>
            /// The new row is detached until AddTOUR_GROUP_STUDENTSRow puts it into the table. Once
            /// added, its change raises TOUR_GROUP_STUDENTSRowChanged with the Add action.
            /// </summary>
            public TOUR_GROUP_STUDENTSRow NewTOUR_GROUP_STUDENTSRow() => (TOUR_GROUP_STUDENTSRow)NewRow();
            public void AddTOUR_GROUP_STUDENTSRow(TOUR_GROUP_STUDENTSRow row) => Rows.Add(row);
        }

        public partial class TOUR_GROUP_STUDENTSRow : TypedDataRow
        {
            internal TOUR_GROUP_STUDENTSRow(DataRowBuilder builder) : base(builder) { }

            public int TOUR_GROUP_STUDENT_ID { get => GetValue<int>("TOUR_GROUP_STUDENT_ID"); set => this["TOUR_GROUP_STUDENT_ID"] = value; }
            public int TOUR_GROUP_ID { get => GetValue<int>("TOUR_GROUP_ID"); set => this["TOUR_GROUP_ID"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int HOMESTAY_NO { get => GetValue<int>("HOMESTAY_NO"); set => this["HOMESTAY_NO"] = value; }
            public int FAMILY_NO { get => GetValue<int>("FAMILY_NO"); set => this["FAMILY_NO"] = value; }
            public int FAM_BED_NO { get => GetValue<int>("FAM_BED_NO"); set => this["FAM_BED_NO"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string GENDER { get => GetValue<string>("GENDER"); set => this["GENDER"] = value; }
            public DateTime DOB { get => GetValue<DateTime>("DOB"); set => this["DOB"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public string CUSTOM_1 { get => GetValue<string>("CUSTOM_1"); set => this["CUSTOM_1"] = value; }
            public string CUSTOM_2 { get => GetValue<string>("CUSTOM_2"); set => this["CUSTOM_2"] = value; }
            public string CUSTOM_3 { get => GetValue<string>("CUSTOM_3"); set => this["CUSTOM_3"] = value; }
            public string CUSTOM_4 { get => GetValue<string>("CUSTOM_4"); set => this["CUSTOM_4"] = value; }
            public string CUSTOM_5 { get => GetValue<string>("CUSTOM_5"); set => this["CUSTOM_5"] = value; }
            public string CUSTOM_6 { get => GetValue<string>("CUSTOM_6"); set => this["CUSTOM_6"] = value; }
            public string CUSTOM_7 { get => GetValue<string>("CUSTOM_7"); set => this["CUSTOM_7"] = value; }
            public string CUSTOM_8 { get => GetValue<string>("CUSTOM_8"); set => this["CUSTOM_8"] = value; }
            public string CUSTOM_9 { get => GetValue<string>("CUSTOM_9"); set => this["CUSTOM_9"] = value; }
            public string CUSTOM_10 { get => GetValue<string>("CUSTOM_10"); set => this["CUSTOM_10"] = value; }
            public int SESSION_1_CLASS { get => GetValue<int>("SESSION_1_CLASS"); set => this["SESSION_1_CLASS"] = value; }
            public int SESSION_2_CLASS { get => GetValue<int>("SESSION_2_CLASS"); set => this["SESSION_2_CLASS"] = value; }
            public int SESSION_3_CLASS { get => GetValue<int>("SESSION_3_CLASS"); set => this["SESSION_3_CLASS"] = value; }
            public int SESSION_4_CLASS { get => GetValue<int>("SESSION_4_CLASS"); set => this["SESSION_4_CLASS"] = value; }
            public int SESSION_5_CLASS { get => GetValue<int>("SESSION_5_CLASS"); set => this["SESSION_5_CLASS"] = value; }
            public int SESSION_6_CLASS { get => GetValue<int>("SESSION_6_CLASS"); set => this["SESSION_6_CLASS"] = value; }
            public int SESSION_7_CLASS { get => GetValue<int>("SESSION_7_CLASS"); set => this["SESSION_7_CLASS"] = value; }
            public int SESSION_8_CLASS { get => GetValue<int>("SESSION_8_CLASS"); set => this["SESSION_8_CLASS"] = value; }
            public string BED_DESC { get => GetValue<string>("BED_DESC"); set => this["BED_DESC"] = value; }
            public int BED_NO { get => GetValue<int>("BED_NO"); set => this["BED_NO"] = value; }
            public string FAMILY_NAME { get => GetValue<string>("FAMILY_NAME"); set => this["FAMILY_NAME"] = value; }
            public string FIRST_NAMES { get => GetValue<string>("FIRST_NAMES"); set => this["FIRST_NAMES"] = value; }
            public string FAMILY_EMAIL { get => GetValue<string>("FAMILY_EMAIL"); set => this["FAMILY_EMAIL"] = value; }
            public string CLASS_NAME_1 { get => GetValue<string>("CLASS_NAME_1"); set => this["CLASS_NAME_1"] = value; }
            public string CLASS_NAME_2 { get => GetValue<string>("CLASS_NAME_2"); set => this["CLASS_NAME_2"] = value; }
            public string CLASS_NAME_3 { get => GetValue<string>("CLASS_NAME_3"); set => this["CLASS_NAME_3"] = value; }
            public string CLASS_NAME_4 { get => GetValue<string>("CLASS_NAME_4"); set => this["CLASS_NAME_4"] = value; }
            public string CLASS_NAME_5 { get => GetValue<string>("CLASS_NAME_5"); set => this["CLASS_NAME_5"] = value; }
            public string CLASS_NAME_6 { get => GetValue<string>("CLASS_NAME_6"); set => this["CLASS_NAME_6"] = value; }
            public string CLASS_NAME_7 { get => GetValue<string>("CLASS_NAME_7"); set => this["CLASS_NAME_7"] = value; }
            public string CLASS_NAME_8 { get => GetValue<string>("CLASS_NAME_8"); set => this["CLASS_NAME_8"] = value; }
            public bool IsTOUR_GROUP_IDNull() => IsNull("TOUR_GROUP_ID");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsHOMESTAY_NONull() => IsNull("HOMESTAY_NO");
            public bool IsFAMILY_NONull() => IsNull("FAMILY_NO");
            public void SetFAMILY_NONull() => this["FAMILY_NO"] = Convert.DBNull;
            public bool IsFAM_BED_NONull() => IsNull("FAM_BED_NO");
            public void SetFAM_BED_NONull() => this["FAM_BED_NO"] = Convert.DBNull;
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsDOBNull() => IsNull("DOB");
            public bool IsCUSTOM_3Null() => IsNull("CUSTOM_3");
            public void SetCUSTOM_3Null() => this["CUSTOM_3"] = Convert.DBNull;
            public bool IsSESSION_1_CLASSNull() => IsNull("SESSION_1_CLASS");
            public void SetSESSION_1_CLASSNull() => this["SESSION_1_CLASS"] = Convert.DBNull;
            public bool IsSESSION_2_CLASSNull() => IsNull("SESSION_2_CLASS");
            public void SetSESSION_2_CLASSNull() => this["SESSION_2_CLASS"] = Convert.DBNull;
            public bool IsSESSION_3_CLASSNull() => IsNull("SESSION_3_CLASS");
            public void SetSESSION_3_CLASSNull() => this["SESSION_3_CLASS"] = Convert.DBNull;
            public bool IsSESSION_4_CLASSNull() => IsNull("SESSION_4_CLASS");
            public void SetSESSION_4_CLASSNull() => this["SESSION_4_CLASS"] = Convert.DBNull;
            public bool IsSESSION_5_CLASSNull() => IsNull("SESSION_5_CLASS");
            public void SetSESSION_5_CLASSNull() => this["SESSION_5_CLASS"] = Convert.DBNull;
            public bool IsSESSION_6_CLASSNull() => IsNull("SESSION_6_CLASS");
            public void SetSESSION_6_CLASSNull() => this["SESSION_6_CLASS"] = Convert.DBNull;
            public bool IsSESSION_7_CLASSNull() => IsNull("SESSION_7_CLASS");
            public void SetSESSION_7_CLASSNull() => this["SESSION_7_CLASS"] = Convert.DBNull;
            public bool IsSESSION_8_CLASSNull() => IsNull("SESSION_8_CLASS");
            public void SetSESSION_8_CLASSNull() => this["SESSION_8_CLASS"] = Convert.DBNull;
            /// <summary>
            /// Several of these columns can be cleared here but have no matching Is...Null method.
            /// IsNull with the column name tests them, as the existing Is...Null methods do
            /// internally.
            /// </summary>
            public void SetBED_DESCNull() => this["BED_DESC"] = Convert.DBNull;
            public void SetBED_NONull() => this["BED_NO"] = Convert.DBNull;
            public bool IsFAMILY_NAMENull() => IsNull("FAMILY_NAME");
            public void SetFAMILY_NAMENull() => this["FAMILY_NAME"] = Convert.DBNull;
            public void SetFIRST_NAMESNull() => this["FIRST_NAMES"] = Convert.DBNull;
            public void SetFAMILY_EMAILNull() => this["FAMILY_EMAIL"] = Convert.DBNull;
            public void SetCLASS_NAME_1Null() => this["CLASS_NAME_1"] = Convert.DBNull;
            public void SetCLASS_NAME_2Null() => this["CLASS_NAME_2"] = Convert.DBNull;
            public void SetCLASS_NAME_3Null() => this["CLASS_NAME_3"] = Convert.DBNull;
            public void SetCLASS_NAME_4Null() => this["CLASS_NAME_4"] = Convert.DBNull;
            public void SetCLASS_NAME_5Null() => this["CLASS_NAME_5"] = Convert.DBNull;
            public void SetCLASS_NAME_6Null() => this["CLASS_NAME_6"] = Convert.DBNull;
            public void SetCLASS_NAME_7Null() => this["CLASS_NAME_7"] = Convert.DBNull;
            public void SetCLASS_NAME_8Null() => this["CLASS_NAME_8"] = Convert.DBNull;
            /// <summary>
            /// The student row's group accessor follows FK_TOUR_GROUP_STUDENTS_TOUR_GROUPS in the
            /// same way as the pickup and offer item rows.
            /// </summary>
            public TOUR_GROUPSRow TOUR_GROUPSRow { get => ParentRow<TOUR_GROUPSRow>("FK_TOUR_GROUP_STUDENTS_TOUR_GROUPS"); set => SetParentRow(value, Table.ParentRelations["FK_TOUR_GROUP_STUDENTS_TOUR_GROUPS"]); }
        }

        /// <summary>
        /// Handlers receive the student table as sender and the typed event arguments.
        /// </summary>
        public delegate void TOUR_GROUP_STUDENTSRowChangeEventHandler(object sender, TOUR_GROUP_STUDENTSRowChangeEvent e);

        public class TOUR_GROUP_STUDENTSRowChangeEvent : EventArgs
        {
            /// <summary>
            /// Row and Action are set once in the constructor and exposed read-only, so a handler
            /// cannot swap the row or action that later handlers see.
            /// </summary>
            public TOUR_GROUP_STUDENTSRowChangeEvent(TOUR_GROUP_STUDENTSRow row, DataRowAction action) { Row = row; Action = action; }

            public TOUR_GROUP_STUDENTSRow Row { get; }
            public DataRowAction Action { get; }
        }

        public partial class TOUR_GROUPSDataTable : TypedDataTable<TOUR_GROUPSRow>
        {
            public TOUR_GROUPSDataTable() : base("TOUR_GROUPS") { }

            protected override void InitClass()
            {
                // TOUR_GROUP_ID is the key and the parent column of all three relations, so each
                // child row's TOUR_GROUP_ID must match a row here for its parent accessor to find
                // one.
                Key(true, Column("TOUR_GROUP_ID", typeof(int)));
                Column("NAME", typeof(string));
                Column("AGENT_NO", typeof(int));
                Column("LOCATION_NO", typeof(int));
                Column("ST_DATE", typeof(DateTime));
                Column("END_DATE", typeof(DateTime));
                Column("COURSE_ST_DATE", typeof(DateTime));
                Column("COURSE_END_DATE", typeof(DateTime));
                // STATUS can also be written on its own through
                // QueriesTableAdapter.SetTourGroupStatus. That call updates the database row
                // directly and leaves this table's STATUS as it was loaded.
                Column("STATUS", typeof(int));
                Column("STUDENT_COUNT", typeof(int));
                Column("CREATE_TIME", typeof(DateTime));
                Column("CREATE_USER_NO", typeof(int));
                Column("ACCOM_ST_DATE", typeof(DateTime));
                Column("ACCOM_END_DATE", typeof(DateTime));
                Column("ENROL_NO", typeof(int));
                Column("COUNTRY_NO", typeof(int));
                Column("NOTES", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TOUR_GROUPSRow(builder);

            public DataColumn TOUR_GROUP_IDColumn => Columns["TOUR_GROUP_ID"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn ST_DATEColumn => Columns["ST_DATE"];
            public DataColumn END_DATEColumn => Columns["END_DATE"];
            public DataColumn COURSE_ST_DATEColumn => Columns["COURSE_ST_DATE"];
            public DataColumn COURSE_END_DATEColumn => Columns["COURSE_END_DATE"];
            public DataColumn STATUSColumn => Columns["STATUS"];
            public DataColumn STUDENT_COUNTColumn => Columns["STUDENT_COUNT"];
            public DataColumn CREATE_TIMEColumn => Columns["CREATE_TIME"];
            public DataColumn CREATE_USER_NOColumn => Columns["CREATE_USER_NO"];
            public DataColumn ACCOM_ST_DATEColumn => Columns["ACCOM_ST_DATE"];
            public DataColumn ACCOM_END_DATEColumn => Columns["ACCOM_END_DATE"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn COUNTRY_NOColumn => Columns["COUNTRY_NO"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public TOUR_GROUPSRow NewTOUR_GROUPSRow() => (TOUR_GROUPSRow)NewRow();
            public void AddTOUR_GROUPSRow(TOUR_GROUPSRow row) => Rows.Add(row);
        }

        public partial class TOUR_GROUPSRow : TypedDataRow
        {
            internal TOUR_GROUPSRow(DataRowBuilder builder) : base(builder) { }

            public int TOUR_GROUP_ID { get => GetValue<int>("TOUR_GROUP_ID"); set => this["TOUR_GROUP_ID"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public DateTime ST_DATE { get => GetValue<DateTime>("ST_DATE"); set => this["ST_DATE"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public DateTime COURSE_ST_DATE { get => GetValue<DateTime>("COURSE_ST_DATE"); set => this["COURSE_ST_DATE"] = value; }
            public DateTime COURSE_END_DATE { get => GetValue<DateTime>("COURSE_END_DATE"); set => this["COURSE_END_DATE"] = value; }
            public int STATUS { get => GetValue<int>("STATUS"); set => this["STATUS"] = value; }
            public int STUDENT_COUNT { get => GetValue<int>("STUDENT_COUNT"); set => this["STUDENT_COUNT"] = value; }
            public DateTime CREATE_TIME { get => GetValue<DateTime>("CREATE_TIME"); set => this["CREATE_TIME"] = value; }
            public int CREATE_USER_NO { get => GetValue<int>("CREATE_USER_NO"); set => this["CREATE_USER_NO"] = value; }
            public bool IsTOUR_GROUP_IDNull() => IsNull("TOUR_GROUP_ID");
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsEND_DATENull() => IsNull("END_DATE");
            public void SetEND_DATENull() => this["END_DATE"] = Convert.DBNull;
            public bool IsSTATUSNull() => IsNull("STATUS");
            public DateTime ACCOM_ST_DATE { get => GetValue<DateTime>("ACCOM_ST_DATE"); set => this["ACCOM_ST_DATE"] = value; }
            public DateTime ACCOM_END_DATE { get => GetValue<DateTime>("ACCOM_END_DATE"); set => this["ACCOM_END_DATE"] = value; }
            public bool IsACCOM_ST_DATENull() => IsNull("ACCOM_ST_DATE");
            public void SetACCOM_ST_DATENull() => this["ACCOM_ST_DATE"] = Convert.DBNull;
            public bool IsACCOM_END_DATENull() => IsNull("ACCOM_END_DATE");
            public void SetACCOM_END_DATENull() => this["ACCOM_END_DATE"] = Convert.DBNull;
            /// <summary>
            /// Each of these methods follows one relation from this group to its children and
            /// returns them as a typed array. Child rows whose TOUR_GROUP_ID differs from this
            /// group's are not included.
            /// </summary>
            public TOUR_GROUP_AIRPORTRow[] GetTOUR_GROUP_AIRPORTRows() => ChildRows<TOUR_GROUP_AIRPORTRow>("FK_TOUR_GROUP_AIRPORT_TOUR_GROUPS");
            public TOUR_GROUP_OFFER_ITEMSRow[] GetTOUR_GROUP_OFFER_ITEMSRows() => ChildRows<TOUR_GROUP_OFFER_ITEMSRow>("FK_TOUR_GROUP_OFFER_ITEMS_TOUR_GROUPS");
            public TOUR_GROUP_STUDENTSRow[] GetTOUR_GROUP_STUDENTSRows() => ChildRows<TOUR_GROUP_STUDENTSRow>("FK_TOUR_GROUP_STUDENTS_TOUR_GROUPS");
        }
    }
}

namespace SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters
{
    public partial class P_GET_TOUR_GROUP_COURSE_INFOTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The course info adapter has a single stored procedure command and offers only GetData,
        /// so its rows always come back in a fresh table rather than in this DataSet's own table.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_TOUR_GROUP_COURSE_INFO", P("@TOUR_GROUP_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// Runs command 0 with the given group id and returns a new P_GET_TOUR_GROUP_COURSE_INFO
        /// table.
        /// </summary>
        public virtual TourGroupDetail.P_GET_TOUR_GROUP_COURSE_INFODataTable GetData(int TOUR_GROUP_ID) => GetDataWith<TourGroupDetail.P_GET_TOUR_GROUP_COURSE_INFODataTable>(0, TOUR_GROUP_ID);
    }

    public partial class P_LIST_TOUR_GROUP_DOCUMENTSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_TOUR_GROUP_DOCUMENTS", P("@TOUR_GROUP_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// Fill loads into a table the caller already holds, such as this DataSet's own
        /// P_LIST_TOUR_GROUP_DOCUMENTS, while GetData returns a new standalone table. Both run
        /// command 0 with the group id. The other adapters pair their Fill and GetData in the same
        /// way.
        /// </summary>
        public virtual int Fill(TourGroupDetail.P_LIST_TOUR_GROUP_DOCUMENTSDataTable dataTable, int TOUR_GROUP_ID) => FillWith(0, dataTable, TOUR_GROUP_ID);
        public virtual TourGroupDetail.P_LIST_TOUR_GROUP_DOCUMENTSDataTable GetData(int TOUR_GROUP_ID) => GetDataWith<TourGroupDetail.P_LIST_TOUR_GROUP_DOCUMENTSDataTable>(0, TOUR_GROUP_ID);
    }

    public partial class TOUR_GROUP_AIRPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TOUR_GROUP_AIRPORT_ID, TOUR_GROUP_ID, TOUR_GROUP_OFFER_ITEM_ID, APU_DATE, FLIGHT, PU_BY, PU_FROM, PU_TO, NOTES FROM TOUR_GROUP_AIRPORT WHERE TOUR_GROUP_ID = @TOUR_GROUP_ID", P("@TOUR_GROUP_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// TableCommands receives the table name, its key column, the true flag that matches the
        /// table's Key, and every column with its SqlDbType, which together drive the adapter's
        /// write commands.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "TOUR_GROUP_AIRPORT", "TOUR_GROUP_AIRPORT_ID", true,
            ("TOUR_GROUP_AIRPORT_ID", SqlDbType.Int), ("TOUR_GROUP_ID", SqlDbType.Int), ("TOUR_GROUP_OFFER_ITEM_ID", SqlDbType.Int), ("APU_DATE", SqlDbType.DateTime), ("FLIGHT", SqlDbType.NVarChar), ("PU_BY", SqlDbType.NVarChar), ("PU_FROM", SqlDbType.NVarChar), ("PU_TO", SqlDbType.NVarChar), ("NOTES", SqlDbType.NVarChar));

        public virtual int Fill(TourGroupDetail.TOUR_GROUP_AIRPORTDataTable dataTable, int TOUR_GROUP_ID) => FillWith(0, dataTable, TOUR_GROUP_ID);
        public virtual TourGroupDetail.TOUR_GROUP_AIRPORTDataTable GetData(int TOUR_GROUP_ID) => GetDataWith<TourGroupDetail.TOUR_GROUP_AIRPORTDataTable>(0, TOUR_GROUP_ID);
        /// <summary>
        /// All four Update overloads end in UpdateRows. The DataSet overload writes only
        /// TOUR_GROUP_AIRPORT, so each of the other tables needs its own adapter's Update call.
        /// </summary>
        public virtual int Update(TourGroupDetail.TOUR_GROUP_AIRPORTDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(TourGroupDetail dataSet) => UpdateRows(dataSet.TOUR_GROUP_AIRPORT);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class TOUR_GROUP_AIRPORT_STUDENTSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT S.TOUR_GROUP_AIRPORT_ID, S.TOUR_GROUP_STUDENT_ID FROM TOUR_GROUP_AIRPORT_STUDENTS S INNER JOIN TOUR_GROUP_AIRPORT A ON A.TOUR_GROUP_AIRPORT_ID = S.TOUR_GROUP_AIRPORT_ID WHERE A.TOUR_GROUP_ID = @TOUR_GROUP_ID", P("@TOUR_GROUP_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// The key argument names both key columns, separated by a space, to match the table's
        /// two-column Key. The false flag matches that Key as well.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "TOUR_GROUP_AIRPORT_STUDENTS", "TOUR_GROUP_AIRPORT_ID TOUR_GROUP_STUDENT_ID", false,
            ("TOUR_GROUP_AIRPORT_ID", SqlDbType.Int), ("TOUR_GROUP_STUDENT_ID", SqlDbType.Int));

        public virtual int Fill(TourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTSDataTable dataTable, int TOUR_GROUP_ID) => FillWith(0, dataTable, TOUR_GROUP_ID);
        public virtual TourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTSDataTable GetData(int TOUR_GROUP_ID) => GetDataWith<TourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTSDataTable>(0, TOUR_GROUP_ID);
        public virtual int Update(TourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTSDataTable dataTable) => UpdateRows(dataTable);
        /// <summary>
        /// Only TOUR_GROUP_AIRPORT_STUDENTS is written by this overload, even though it receives
        /// the whole DataSet.
        /// </summary>
        public virtual int Update(TourGroupDetail dataSet) => UpdateRows(dataSet.TOUR_GROUP_AIRPORT_STUDENTS);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class TOUR_GROUP_OFFER_ITEMSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TOUR_GROUP_OFFER_ITEM_ID, TOUR_GROUP_ID, PRODUCT_NO, TYPE_NO, DisplayOrder, DESCRIPTION, QTY, AMOUNT, TAX_AMOUNT, DISC_AMOUNT, DISC_TAX_AMOUNT, COMMISSION_AMOUNT, AGENT_COMMISSION_NO, DATA_1, DATA_2, DATA_3, DATA_4, DATA_5 FROM TOUR_GROUP_OFFER_ITEMS WHERE TOUR_GROUP_ID = @TOUR_GROUP_ID", P("@TOUR_GROUP_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// Every column is bound for writing, including the five Decimal money columns and the five
        /// DATA_n strings.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "TOUR_GROUP_OFFER_ITEMS", "TOUR_GROUP_OFFER_ITEM_ID", true,
            ("TOUR_GROUP_OFFER_ITEM_ID", SqlDbType.Int), ("TOUR_GROUP_ID", SqlDbType.Int), ("PRODUCT_NO", SqlDbType.Int), ("TYPE_NO", SqlDbType.Int), ("DisplayOrder", SqlDbType.Int), ("DESCRIPTION", SqlDbType.NVarChar), ("QTY", SqlDbType.Int), ("AMOUNT", SqlDbType.Decimal), ("TAX_AMOUNT", SqlDbType.Decimal), ("DISC_AMOUNT", SqlDbType.Decimal), ("DISC_TAX_AMOUNT", SqlDbType.Decimal), ("COMMISSION_AMOUNT", SqlDbType.Decimal), ("AGENT_COMMISSION_NO", SqlDbType.Int), ("DATA_1", SqlDbType.NVarChar), ("DATA_2", SqlDbType.NVarChar), ("DATA_3", SqlDbType.NVarChar), ("DATA_4", SqlDbType.NVarChar), ("DATA_5", SqlDbType.NVarChar));

        public virtual int Fill(TourGroupDetail.TOUR_GROUP_OFFER_ITEMSDataTable dataTable, int TOUR_GROUP_ID) => FillWith(0, dataTable, TOUR_GROUP_ID);
        public virtual TourGroupDetail.TOUR_GROUP_OFFER_ITEMSDataTable GetData(int TOUR_GROUP_ID) => GetDataWith<TourGroupDetail.TOUR_GROUP_OFFER_ITEMSDataTable>(0, TOUR_GROUP_ID);
        public virtual int Update(TourGroupDetail.TOUR_GROUP_OFFER_ITEMSDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(TourGroupDetail dataSet) => UpdateRows(dataSet.TOUR_GROUP_OFFER_ITEMS);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class TOUR_GROUP_STUDENTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Students load through a stored procedure rather than a SELECT, and the procedure also
        /// supplies the bed, family and class columns that the write list below leaves out.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_TOUR_GROUP_STUDENTS", P("@TOUR_GROUP_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// Only the listed columns are bound for writing: the key, TOUR_GROUP_ID, STUD_NO,
        /// ENROL_NO, HOMESTAY_NO, the name, gender, birth date and notes columns, and CUSTOM_1 to
        /// CUSTOM_10.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "TOUR_GROUP_STUDENTS", "TOUR_GROUP_STUDENT_ID", true,
            ("TOUR_GROUP_STUDENT_ID", SqlDbType.Int), ("TOUR_GROUP_ID", SqlDbType.Int), ("STUD_NO", SqlDbType.Int), ("ENROL_NO", SqlDbType.Int), ("HOMESTAY_NO", SqlDbType.Int), ("FNAME", SqlDbType.NVarChar), ("LNAME", SqlDbType.NVarChar), ("GENDER", SqlDbType.NVarChar), ("DOB", SqlDbType.DateTime), ("NOTES", SqlDbType.NVarChar), ("CUSTOM_1", SqlDbType.NVarChar), ("CUSTOM_2", SqlDbType.NVarChar), ("CUSTOM_3", SqlDbType.NVarChar), ("CUSTOM_4", SqlDbType.NVarChar), ("CUSTOM_5", SqlDbType.NVarChar), ("CUSTOM_6", SqlDbType.NVarChar), ("CUSTOM_7", SqlDbType.NVarChar), ("CUSTOM_8", SqlDbType.NVarChar), ("CUSTOM_9", SqlDbType.NVarChar), ("CUSTOM_10", SqlDbType.NVarChar));

        public virtual int Fill(TourGroupDetail.TOUR_GROUP_STUDENTSDataTable dataTable, int TOUR_GROUP_ID) => FillWith(0, dataTable, TOUR_GROUP_ID);
        public virtual TourGroupDetail.TOUR_GROUP_STUDENTSDataTable GetData(int TOUR_GROUP_ID) => GetDataWith<TourGroupDetail.TOUR_GROUP_STUDENTSDataTable>(0, TOUR_GROUP_ID);
        /// <summary>Writes the students back, as Update does.</summary>
        public virtual int Update2(TourGroupDetail dataSet) => UpdateRows(dataSet.TOUR_GROUP_STUDENTS);
        public virtual int Update(TourGroupDetail.TOUR_GROUP_STUDENTSDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(TourGroupDetail dataSet) => UpdateRows(dataSet.TOUR_GROUP_STUDENTS);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class TOUR_GROUPSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TOUR_GROUP_ID, NAME, AGENT_NO, LOCATION_NO, ST_DATE, END_DATE, COURSE_ST_DATE, COURSE_END_DATE, STATUS, STUDENT_COUNT, CREATE_TIME, CREATE_USER_NO, ACCOM_ST_DATE, ACCOM_END_DATE, ENROL_NO, COUNTRY_NO, NOTES FROM TOUR_GROUPS WHERE TOUR_GROUP_ID = @TOUR_GROUP_ID", P("@TOUR_GROUP_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// All seventeen selected columns are bound for writing. STATUS is bound as SmallInt, the
        /// same parameter type used by the status UPDATE in QueriesTableAdapter.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "TOUR_GROUPS", "TOUR_GROUP_ID", true,
            ("TOUR_GROUP_ID", SqlDbType.Int), ("NAME", SqlDbType.NVarChar), ("AGENT_NO", SqlDbType.Int), ("LOCATION_NO", SqlDbType.Int), ("ST_DATE", SqlDbType.DateTime), ("END_DATE", SqlDbType.DateTime), ("COURSE_ST_DATE", SqlDbType.DateTime), ("COURSE_END_DATE", SqlDbType.DateTime), ("STATUS", SqlDbType.SmallInt), ("STUDENT_COUNT", SqlDbType.Int), ("CREATE_TIME", SqlDbType.DateTime), ("CREATE_USER_NO", SqlDbType.Int), ("ACCOM_ST_DATE", SqlDbType.DateTime), ("ACCOM_END_DATE", SqlDbType.DateTime), ("ENROL_NO", SqlDbType.Int), ("COUNTRY_NO", SqlDbType.Int), ("NOTES", SqlDbType.NVarChar));

        public virtual int Fill(TourGroupDetail.TOUR_GROUPSDataTable dataTable, int TOUR_GROUP_ID) => FillWith(0, dataTable, TOUR_GROUP_ID);
        public virtual TourGroupDetail.TOUR_GROUPSDataTable GetData(int TOUR_GROUP_ID) => GetDataWith<TourGroupDetail.TOUR_GROUPSDataTable>(0, TOUR_GROUP_ID);
        /// <summary>
        /// As with the other adapters, each overload ends in UpdateRows, and the DataSet overload
        /// writes only TOUR_GROUPS.
        /// </summary>
        public virtual int Update(TourGroupDetail.TOUR_GROUPSDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(TourGroupDetail dataSet) => UpdateRows(dataSet.TOUR_GROUPS);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter, Documents.IDocumentRepositoryQueriesTableAdapter
    {
        /// <summary>
        /// The position in this array is the contract: each method below passes its index, 0 to 11,
        /// to NonQuery or Scalar. Inserting, removing or reordering an entry moves every later
        /// method onto a different command. Entries 0 and 1 run the same P_ADD_TOUR_GROUP_DOCUMENT
        /// with two parameter sets, one with raw DATA and one with AZURE_BLOB_ID and FILE_SIZE.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ADD_TOUR_GROUP_DOCUMENT", P("@TOUR_GROUP_ID", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@DATA", SqlDbType.VarBinary)),
            Procedure("dbo.P_ADD_TOUR_GROUP_DOCUMENT", P("@TOUR_GROUP_ID", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@AZURE_BLOB_ID", SqlDbType.UniqueIdentifier), P("@FILE_SIZE", SqlDbType.Int)),
            Procedure("dbo.P_ASSIGN_TOUR_CLASS", P("@LANG_CLASS_NO", SqlDbType.Int), P("@TOUR_GROUP_STUDENT_ID", SqlDbType.Int)),
            Procedure("dbo.P_CONVERT_TOUR_OFFER", P("@TOUR_GROUP_ID", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_TOUR_GROUP_DOCUMENT", P("@ID", SqlDbType.Int)),
            Procedure("dbo.P_GET_AGENT_EMAIL", P("@AGENT_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_AGENT_NAME", P("@AGENT_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_TOUR_GROUP_DOCUMENT", P("@ID", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_TOUR_GROUP_AIRPORT", P("@TOUR_GROUP_ID", SqlDbType.Int), P("@APU_DATE", SqlDbType.DateTime), P("@FLIGHT", SqlDbType.NVarChar), P("@PU_BY", SqlDbType.NVarChar), P("@PU_FROM", SqlDbType.NVarChar), P("@PU_TO", SqlDbType.NVarChar), P("@NOTES", SqlDbType.NVarChar), P("@LOCATION_NO", SqlDbType.Int), P("@INVOICE_DETAIL_NO", SqlDbType.Int)),
            Procedure("dbo.P_UNASSIGN_TOUR_CLASS", P("@SESSION_NO", SqlDbType.Int), P("@TOUR_GROUP_STUDENT_ID", SqlDbType.Int)),
            Procedure("dbo.P_UPDATE_TOUR_GROUP_HOMESTAY", P("@TOUR_GROUP_STUDENT_ID", SqlDbType.Int), P("@FAMILY_NO", SqlDbType.Int), P("@FAM_BED_NO", SqlDbType.Int)),
            Text("UPDATE TOUR_GROUPS SET STATUS = @STATUS WHERE TOUR_GROUP_ID = @TOUR_GROUP_ID", P("@TOUR_GROUP_ID", SqlDbType.Int), P("@STATUS", SqlDbType.SmallInt)),
        };

        /// <summary>
        /// Each wrapper passes its arguments in the order of its entry's P declarations. The
        /// nullable types let a caller pass null for any argument.
        /// </summary>
        public virtual int P_ADD_TOUR_GROUP_DOCUMENT(int? TOUR_GROUP_ID, string NAME, byte[] DATA) => NonQuery(0, TOUR_GROUP_ID, NAME, DATA);
        public virtual int P_ADD_TOUR_GROUP_DOCUMENT(int? TOUR_GROUP_ID, string NAME, Guid? AZURE_BLOB_ID, int? FILE_SIZE) => NonQuery(1, TOUR_GROUP_ID, NAME, AZURE_BLOB_ID, FILE_SIZE);
        /// <summary>
        /// P_ASSIGN_TOUR_CLASS takes a LANG_CLASS_NO, while P_UNASSIGN_TOUR_CLASS at index 9 takes
        /// a SESSION_NO. Both pair that number with TOUR_GROUP_STUDENT_ID.
        /// </summary>
        public virtual int P_ASSIGN_TOUR_CLASS(int? LANG_CLASS_NO, int? TOUR_GROUP_STUDENT_ID) => NonQuery(2, LANG_CLASS_NO, TOUR_GROUP_STUDENT_ID);
        public virtual int P_CONVERT_TOUR_OFFER(int? TOUR_GROUP_ID, int? USER_NO) => NonQuery(3, TOUR_GROUP_ID, USER_NO);
        public virtual int P_DELETE_TOUR_GROUP_DOCUMENT(int? ID) => NonQuery(4, ID);
        /// <summary>
        /// Scalar's result is returned as object with no conversion here, so each caller casts it,
        /// as Get does below for the document data.
        /// </summary>
        public virtual object P_GET_AGENT_EMAIL(int? AGENT_NO) => Scalar(5, AGENT_NO);
        public virtual object P_GET_AGENT_NAME(int? AGENT_NO) => Scalar(6, AGENT_NO);
        public virtual object P_GET_TOUR_GROUP_DOCUMENT(int? ID) => Scalar(7, ID);
        /// <summary>
        /// Takes LOCATION_NO and INVOICE_DETAIL_NO, neither of which is a column of this DataSet's
        /// TOUR_GROUP_AIRPORT table. The new pickup appears locally only after the table is filled
        /// again.
        /// </summary>
        public virtual int P_INSERT_TOUR_GROUP_AIRPORT(int? TOUR_GROUP_ID, DateTime? APU_DATE, string FLIGHT, string PU_BY, string PU_FROM, string PU_TO, string NOTES, int? LOCATION_NO, int? INVOICE_DETAIL_NO) => NonQuery(8, TOUR_GROUP_ID, APU_DATE, FLIGHT, PU_BY, PU_FROM, PU_TO, NOTES, LOCATION_NO, INVOICE_DETAIL_NO);
        public virtual int P_UNASSIGN_TOUR_CLASS(int? SESSION_NO, int? TOUR_GROUP_STUDENT_ID) => NonQuery(9, SESSION_NO, TOUR_GROUP_STUDENT_ID);
        /// <summary>
        /// Takes TOUR_GROUP_STUDENT_ID, FAMILY_NO and FAM_BED_NO in that order. The loaded student
        /// row keeps its old FAMILY_NO and FAM_BED_NO until the next fill.
        /// </summary>
        public virtual int P_UPDATE_TOUR_GROUP_HOMESTAY(int? TOUR_GROUP_STUDENT_ID, int? FAMILY_NO, int? FAM_BED_NO) => NonQuery(10, TOUR_GROUP_STUDENT_ID, FAMILY_NO, FAM_BED_NO);
        /// <summary>
        /// The arguments follow entry 11's P declarations, TOUR_GROUP_ID then STATUS, which is not
        /// the order the names appear in the SQL text. SetTourGroupStatus(42, 3) therefore hands
        /// NonQuery 42 first and 3 second.
        /// </summary>
        public virtual int SetTourGroupStatus(int TOUR_GROUP_ID, int STATUS) => NonQuery(11, TOUR_GROUP_ID, STATUS);

        /// <summary>
        /// These four members satisfy Documents.IDocumentRepositoryQueriesTableAdapter by calling
        /// entries 0, 1, 4 and 7. entityId is passed as TOUR_GROUP_ID, and the int results of the
        /// wrapped calls are dropped.
        /// </summary>
        public void Add(int entityId, string fileName, byte[] data) => P_ADD_TOUR_GROUP_DOCUMENT(entityId, fileName, data);
        /// <summary>
        /// length is passed as FILE_SIZE, which is an Int parameter, the same type the interface
        /// method takes.
        /// </summary>
        public void Add(int entityId, string fileName, Guid blobId, int length) => P_ADD_TOUR_GROUP_DOCUMENT(entityId, fileName, blobId, length);
        public void Delete(int id) => P_DELETE_TOUR_GROUP_DOCUMENT(id);
        /// <summary>
        /// The scalar result is cast straight to byte[]. A null reference gives null, while
        /// DBNull.Value or a value of any other type throws InvalidCastException.
        /// </summary>
        public void Get(int id, out byte[] data) => data = (byte[])P_GET_TOUR_GROUP_DOCUMENT(id);
    }
}
