/*
 * Gathers what the program reads about one student into seventeen tables and supplies the commands
 * that load and change them. Constructing StudentDetail creates every table. It then links STUDENT
 * to CONTACTS by STUD_NO and to DIARY by CUSTOMER_NO, so rows of those two tables can reach their
 * student and the student can list them. Each table has an adapter in StudentDetailTableAdapters
 * whose Fill or GetData runs one SELECT or procedure, most of them filtered by a student number.
 * Only the ATTEND_TRACKING and CONTACTS adapters write a table back with Update; other changes go
 * through QueriesTableAdapter, an indexed list of procedures and statements called with row keys.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class StudentDetail : TypedDataSet
    {
        /// <summary>
        /// The seventeen tables are passed in alphabetical order of their names; the order has no
        /// bearing on the accessors, which look each table up by name.
        /// </summary>
        public StudentDetail() : base("StudentDetail",
            new AIRPORTDataTable(),
            new ATTEND_TRACKINGDataTable(),
            new CONTACTSDataTable(),
            new DIARYDataTable(),
            new ENROL_SIMPLEDataTable(),
            new HOMESTAYDataTable(),
            new HOMESTAY_PAYMENTSDataTable(),
            new INSURANCEDataTable(),
            new ListStudentSentAttendanceLettersDataTable(),
            new OFFERDataTable(),
            new P_GET_EXISTING_STUD_BY_NAME_DOBDataTable(),
            new P_GET_STUD_CUR_ENROL_GROUP_INFODataTable(),
            new P_LIST_STUDENT_DOCUMENTSDataTable(),
            new STUDENTDataTable(),
            new STUDENT_SURVEYDataTable(),
            new STUDENT_SURVEY_DATADataTable(),
            new VISADataTable())
        {
            // Relate runs in the constructor body, after the base constructor has been handed
            // every table, because it reaches STUDENT and CONTACTS through the by-name accessors.
            // The relation name is the key that STUDENTRow.GetCONTACTSRows and
            // CONTACTSRow.STUDENTRow use, so renaming it here means renaming it in both places.
            Relate("FK_CONTACTS_STUDENT", STUDENT.STUD_NOColumn, CONTACTS.STUD_NOColumn);
            // DIARY is tied to STUDENT through CUSTOMER_NO rather than STUD_NO, the same column
            // the DIARY adapter's SELECT uses to find entries; any loaded diary row whose
            // CUSTOMER_NO equals the student's is a child under FK_DIARY_STUDENT.
            Relate("FK_DIARY_STUDENT", STUDENT.CUSTOMER_NOColumn, DIARY.CUSTOMER_NOColumn);
        }

        /// <summary>
        /// Each accessor casts Tables[name]; the collection returns null for an unknown name and
        /// the cast lets null through, so a mismatch with the name a table class passes to its base
        /// constructor fails only when a member of the result is used.
        /// </summary>
        public AIRPORTDataTable AIRPORT => (AIRPORTDataTable)Tables["AIRPORT"];
        public ATTEND_TRACKINGDataTable ATTEND_TRACKING => (ATTEND_TRACKINGDataTable)Tables["ATTEND_TRACKING"];
        public CONTACTSDataTable CONTACTS => (CONTACTSDataTable)Tables["CONTACTS"];
        public DIARYDataTable DIARY => (DIARYDataTable)Tables["DIARY"];
        public ENROL_SIMPLEDataTable ENROL_SIMPLE => (ENROL_SIMPLEDataTable)Tables["ENROL_SIMPLE"];
        public HOMESTAYDataTable HOMESTAY => (HOMESTAYDataTable)Tables["HOMESTAY"];
        public HOMESTAY_PAYMENTSDataTable HOMESTAY_PAYMENTS => (HOMESTAY_PAYMENTSDataTable)Tables["HOMESTAY_PAYMENTS"];
        public INSURANCEDataTable INSURANCE => (INSURANCEDataTable)Tables["INSURANCE"];
        public ListStudentSentAttendanceLettersDataTable ListStudentSentAttendanceLetters => (ListStudentSentAttendanceLettersDataTable)Tables["ListStudentSentAttendanceLetters"];
        public OFFERDataTable OFFER => (OFFERDataTable)Tables["OFFER"];
        public P_GET_EXISTING_STUD_BY_NAME_DOBDataTable P_GET_EXISTING_STUD_BY_NAME_DOB => (P_GET_EXISTING_STUD_BY_NAME_DOBDataTable)Tables["P_GET_EXISTING_STUD_BY_NAME_DOB"];
        public P_GET_STUD_CUR_ENROL_GROUP_INFODataTable P_GET_STUD_CUR_ENROL_GROUP_INFO => (P_GET_STUD_CUR_ENROL_GROUP_INFODataTable)Tables["P_GET_STUD_CUR_ENROL_GROUP_INFO"];
        public P_LIST_STUDENT_DOCUMENTSDataTable P_LIST_STUDENT_DOCUMENTS => (P_LIST_STUDENT_DOCUMENTSDataTable)Tables["P_LIST_STUDENT_DOCUMENTS"];
        /// <summary>
        /// STUDENT is the parent side of both relations set up in the constructor; its STUD_NO and
        /// CUSTOMER_NO columns are what CONTACTS and DIARY rows are matched on.
        /// </summary>
        public STUDENTDataTable STUDENT => (STUDENTDataTable)Tables["STUDENT"];
        public STUDENT_SURVEYDataTable STUDENT_SURVEY => (STUDENT_SURVEYDataTable)Tables["STUDENT_SURVEY"];
        public STUDENT_SURVEY_DATADataTable STUDENT_SURVEY_DATA => (STUDENT_SURVEY_DATADataTable)Tables["STUDENT_SURVEY_DATA"];
        public VISADataTable VISA => (VISADataTable)Tables["VISA"];

        public partial class AIRPORTDataTable : TypedDataTable<AIRPORTRow>
        {
            /// <summary>
            /// The name given to the base constructor is the key under which StudentDetail.AIRPORT
            /// finds this table; each table class below follows the same rule.
            /// </summary>
            public AIRPORTDataTable() : base("AIRPORT") { }

            protected override void InitClass()
            {
                // APU_NO is passed to Key; STUD_NO, ENROL_NO and OFFER_NO follow, so an AIRPORT
                // row can point at a student, an enrolment or an offer, and each of the three has
                // a null test on the row class.
                Key(false, Column("APU_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("ENROL_NO", typeof(int));
                Column("OFFER_NO", typeof(int));
                Column("APU_DATE", typeof(DateTime));
                Column("FLIGHT", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("NOTES", typeof(string));
                Column("PU_BY", typeof(string));
                Column("PU_FROM", typeof(string));
                Column("PU_TO", typeof(string));
                Column("STATUS_NO", typeof(short));
                // INIT and WHO_DATE are filled by the SELECT, INIT from the joined USERS table,
                // but neither has a column accessor or row property; code reaches them with
                // row["INIT"] and row["WHO_DATE"].
                Column("INIT", typeof(string));
                Column("WHO_DATE", typeof(DateTime));
            }

            /// <summary>
            /// Every row this table creates, through NewRow or while being filled, comes from this
            /// override, so any row can be cast to AIRPORTRow; each table class in the dataset
            /// follows the same pattern.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AIRPORTRow(builder);

            /// <summary>
            /// Columns[name] returns null for an unknown name, so a typo in any column accessor
            /// shows up only when the returned column is used.
            /// </summary>
            public DataColumn APU_NOColumn => Columns["APU_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn OFFER_NOColumn => Columns["OFFER_NO"];
            public DataColumn APU_DATEColumn => Columns["APU_DATE"];
            public DataColumn FLIGHTColumn => Columns["FLIGHT"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn PU_BYColumn => Columns["PU_BY"];
            public DataColumn PU_FROMColumn => Columns["PU_FROM"];
            public DataColumn PU_TOColumn => Columns["PU_TO"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
        }

        public partial class AIRPORTRow : TypedDataRow
        {
            /// <summary>
            /// Internal, so code outside the assembly obtains AIRPORT rows only from the table.
            /// </summary>
            internal AIRPORTRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property reads and writes by column name through the row; assigning a value the
            /// column cannot convert to its type throws ArgumentException.
            /// </summary>
            public int APU_NO { get => GetValue<int>("APU_NO"); set => this["APU_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int OFFER_NO { get => GetValue<int>("OFFER_NO"); set => this["OFFER_NO"] = value; }
            public DateTime APU_DATE { get => GetValue<DateTime>("APU_DATE"); set => this["APU_DATE"] = value; }
            public string FLIGHT { get => GetValue<string>("FLIGHT"); set => this["FLIGHT"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public string PU_BY { get => GetValue<string>("PU_BY"); set => this["PU_BY"] = value; }
            public string PU_FROM { get => GetValue<string>("PU_FROM"); set => this["PU_FROM"] = value; }
            public string PU_TO { get => GetValue<string>("PU_TO"); set => this["PU_TO"] = value; }
            /// <summary>
            /// STATUS_NO is a short in AIRPORT but an int in ATTEND_TRACKING, ENROL_SIMPLE,
            /// HOMESTAY and OFFER, so code handling status numbers from several tables cannot share
            /// one typed variable.
            /// </summary>
            public short STATUS_NO { get => GetValue<short>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsOFFER_NONull() => IsNull("OFFER_NO");
            public bool IsFLIGHTNull() => IsNull("FLIGHT");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            /// <summary>
            /// LOCATION_NO is the one AIRPORT column that a typed method can reset to DBNull.
            /// </summary>
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
        }

        public partial class ATTEND_TRACKINGDataTable : TypedDataTable<ATTEND_TRACKINGRow>
        {
            public ATTEND_TRACKINGDataTable() : base("ATTEND_TRACKING") { }

            protected override void InitClass()
            {
                // ATTEND_TRACKING and CONTACTS are the two tables here that pass true to Key, and
                // their adapters are the two that call TableCommands with true and provide Update
                // methods.
                Key(true, Column("ATTEND_TRACKING_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("CODE", typeof(string));
                // FROM_DATE and TO_DATE both have null tests, but only TO_DATE can be cleared
                // through a typed method.
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                Column("STATUS_NO", typeof(int));
                Column("CREATE_DATE", typeof(DateTime));
                Column("CREATE_USER_NO", typeof(int));
                // CURRENT_PERCENT and OVERALL_PERCENT are loaded as decimals but have no accessor
                // or row property, and they are not in the column list the adapter hands to
                // TableCommands.
                Column("CURRENT_PERCENT", typeof(decimal));
                Column("OVERALL_PERCENT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ATTEND_TRACKINGRow(builder);

            /// <summary>
            /// Column accessors stop at CREATE_USER_NO; the two percentage columns are reached with
            /// row["CURRENT_PERCENT"] and row["OVERALL_PERCENT"].
            /// </summary>
            public DataColumn ATTEND_TRACKING_NOColumn => Columns["ATTEND_TRACKING_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn CREATE_USER_NOColumn => Columns["CREATE_USER_NO"];

            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder, so this cast always holds; the row
            /// starts detached and becomes part of the table only when passed to
            /// AddATTEND_TRACKINGRow.
            /// </summary>
            public ATTEND_TRACKINGRow NewATTEND_TRACKINGRow() => (ATTEND_TRACKINGRow)NewRow();
            /// <summary>
            /// Rows.Add throws ArgumentException if the row already belongs to a table, and a
            /// duplicate key value throws ConstraintException when the table has a primary key.
            /// </summary>
            public void AddATTEND_TRACKINGRow(ATTEND_TRACKINGRow row) => Rows.Add(row);
            /// <summary>
            /// Rows.Find needs a primary key on the table and throws MissingPrimaryKeyException
            /// without one; with one, it returns null when no loaded row has the number. Example:
            /// with rows 4 and 9 loaded, FindByATTEND_TRACKING_NO(5) returns null.
            /// </summary>
            public ATTEND_TRACKINGRow FindByATTEND_TRACKING_NO(int ATTEND_TRACKING_NO) => (ATTEND_TRACKINGRow)Rows.Find(new object[] { ATTEND_TRACKING_NO });
        }

        public partial class ATTEND_TRACKINGRow : TypedDataRow
        {
            internal ATTEND_TRACKINGRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// ATTEND_TRACKING_NO is the value FindByATTEND_TRACKING_NO matches, so it must be
            /// unique among loaded rows for a lookup to be unambiguous.
            /// </summary>
            public int ATTEND_TRACKING_NO { get => GetValue<int>("ATTEND_TRACKING_NO"); set => this["ATTEND_TRACKING_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            public int CREATE_USER_NO { get => GetValue<int>("CREATE_USER_NO"); set => this["CREATE_USER_NO"] = value; }
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            /// <summary>
            /// TO_DATE is the one ATTEND_TRACKING column a typed method can clear; FROM_DATE has a
            /// null test but no such setter.
            /// </summary>
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
        }

        public partial class CONTACTSDataTable : TypedDataTable<CONTACTSRow>
        {
            public CONTACTSDataTable() : base("CONTACTS") { }

            protected override void InitClass()
            {
                // Like ATTEND_TRACKING, CONTACT_NO is passed to Key with true; unlike it, no
                // FindBy method is defined, so a lookup by contact number goes through Rows.Find
                // directly.
                Key(true, Column("CONTACT_NO", typeof(int)));
                // STUD_NO is the child column of FK_CONTACTS_STUDENT; changing it on a row moves
                // the contact to whichever loaded student has that number, as far as the relation
                // is concerned.
                Column("STUD_NO", typeof(int));
                Column("NAME", typeof(string));
                Column("ADDRESS1", typeof(string));
                Column("ADDRESS2", typeof(string));
                Column("SUBURB", typeof(string));
                Column("STATE", typeof(string));
                Column("POSTCODE", typeof(string));
                Column("PHONE1", typeof(string));
                Column("PHONE2", typeof(string));
                Column("EMAIL", typeof(string));
                Column("CONTACT_INFO", typeof(string));
            }

            /// <summary>
            /// Builds CONTACTSRow for every row the table creates, which the relation accessors and
            /// the Add method rely on when casting.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CONTACTSRow(builder);

            public DataColumn CONTACT_NOColumn => Columns["CONTACT_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn ADDRESS1Column => Columns["ADDRESS1"];
            public DataColumn ADDRESS2Column => Columns["ADDRESS2"];
            public DataColumn SUBURBColumn => Columns["SUBURB"];
            public DataColumn STATEColumn => Columns["STATE"];
            public DataColumn POSTCODEColumn => Columns["POSTCODE"];
            public DataColumn PHONE1Column => Columns["PHONE1"];
            public DataColumn PHONE2Column => Columns["PHONE2"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn CONTACT_INFOColumn => Columns["CONTACT_INFO"];

            /// <summary>
            /// Create with NewCONTACTSRow, set STUD_NO or STUDENTRow, then AddCONTACTSRow; nothing
            /// reaches the database until CONTACTSTableAdapter.Update runs on the table or the row.
            /// </summary>
            public CONTACTSRow NewCONTACTSRow() => (CONTACTSRow)NewRow();
            public void AddCONTACTSRow(CONTACTSRow row) => Rows.Add(row);
        }

        public partial class CONTACTSRow : TypedDataRow
        {
            internal CONTACTSRow(DataRowBuilder builder) : base(builder) { }

            public int CONTACT_NO { get => GetValue<int>("CONTACT_NO"); set => this["CONTACT_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public string ADDRESS1 { get => GetValue<string>("ADDRESS1"); set => this["ADDRESS1"] = value; }
            public string ADDRESS2 { get => GetValue<string>("ADDRESS2"); set => this["ADDRESS2"] = value; }
            public string SUBURB { get => GetValue<string>("SUBURB"); set => this["SUBURB"] = value; }
            public string STATE { get => GetValue<string>("STATE"); set => this["STATE"] = value; }
            public string POSTCODE { get => GetValue<string>("POSTCODE"); set => this["POSTCODE"] = value; }
            public string PHONE1 { get => GetValue<string>("PHONE1"); set => this["PHONE1"] = value; }
            public string PHONE2 { get => GetValue<string>("PHONE2"); set => this["PHONE2"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public string CONTACT_INFO { get => GetValue<string>("CONTACT_INFO"); set => this["CONTACT_INFO"] = value; }
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsEMAILNull() => IsNull("EMAIL");
            /// <summary>
            /// The getter finds the parent through the relation name. The setter passes the
            /// relation from this table's ParentRelations to DataRow.SetParentRow, which copies the
            /// student's STUD_NO into this row's STUD_NO; passing null sets STUD_NO to DBNull.
            /// </summary>
            public STUDENTRow STUDENTRow { get => ParentRow<STUDENTRow>("FK_CONTACTS_STUDENT"); set => SetParentRow(value, Table.ParentRelations["FK_CONTACTS_STUDENT"]); }
        }

        public partial class DIARYDataTable : TypedDataTable<DIARYRow>
        {
            public DIARYDataTable() : base("DIARY") { }

            protected override void InitClass()
            {
                // DIARY_NO is passed to Key; CUSTOMER_NO follows and links each entry to STUDENT
                // through FK_DIARY_STUDENT, not through a student number.
                Key(false, Column("DIARY_NO", typeof(int)));
                Column("CUSTOMER_NO", typeof(int));
                // DIARY_DATE is the column the adapter sorts on, newest first, so the table
                // arrives in that order.
                Column("DIARY_DATE", typeof(DateTime));
                Column("ATTENTION", typeof(bool));
                Column("CATEGORY_NO", typeof(int));
                Column("SUMMARY", typeof(string));
                Column("NOTES", typeof(string));
                Column("USER_NO", typeof(int));
                Column("WHO_DATE", typeof(DateTime));
                // INIT comes from the USERS LEFT JOIN in the adapter's SELECT and has no accessor;
                // it is DBNull for an entry whose USER_NO matches no user.
                Column("INIT", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DIARYRow(builder);

            public DataColumn DIARY_NOColumn => Columns["DIARY_NO"];
            public DataColumn CUSTOMER_NOColumn => Columns["CUSTOMER_NO"];
            public DataColumn DIARY_DATEColumn => Columns["DIARY_DATE"];
            public DataColumn ATTENTIONColumn => Columns["ATTENTION"];
            public DataColumn CATEGORY_NOColumn => Columns["CATEGORY_NO"];
            public DataColumn SUMMARYColumn => Columns["SUMMARY"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn USER_NOColumn => Columns["USER_NO"];
            public DataColumn WHO_DATEColumn => Columns["WHO_DATE"];

            /// <summary>
            /// Only a factory is provided for DIARY rows; a new row from it is detached and joins
            /// the table only through Rows.Add.
            /// </summary>
            public DIARYRow NewDIARYRow() => (DIARYRow)NewRow();
        }

        public partial class DIARYRow : TypedDataRow
        {
            internal DIARYRow(DataRowBuilder builder) : base(builder) { }

            public int DIARY_NO { get => GetValue<int>("DIARY_NO"); set => this["DIARY_NO"] = value; }
            public int CUSTOMER_NO { get => GetValue<int>("CUSTOMER_NO"); set => this["CUSTOMER_NO"] = value; }
            public DateTime DIARY_DATE { get => GetValue<DateTime>("DIARY_DATE"); set => this["DIARY_DATE"] = value; }
            public bool ATTENTION { get => GetValue<bool>("ATTENTION"); set => this["ATTENTION"] = value; }
            public int CATEGORY_NO { get => GetValue<int>("CATEGORY_NO"); set => this["CATEGORY_NO"] = value; }
            public string SUMMARY { get => GetValue<string>("SUMMARY"); set => this["SUMMARY"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            public DateTime WHO_DATE { get => GetValue<DateTime>("WHO_DATE"); set => this["WHO_DATE"] = value; }
            public bool IsCUSTOMER_NONull() => IsNull("CUSTOMER_NO");
            /// <summary>
            /// Clearing CUSTOMER_NO also cuts the row off from its student under FK_DIARY_STUDENT,
            /// since the relation matches on that column.
            /// </summary>
            public void SetCUSTOMER_NONull() => this["CUSTOMER_NO"] = Convert.DBNull;
            public bool IsUSER_NONull() => IsNull("USER_NO");
            /// <summary>
            /// Same pattern as CONTACTSRow.STUDENTRow but keyed on CUSTOMER_NO: assigning a student
            /// copies that student's CUSTOMER_NO into this entry.
            /// </summary>
            public STUDENTRow STUDENTRow { get => ParentRow<STUDENTRow>("FK_DIARY_STUDENT"); set => SetParentRow(value, Table.ParentRelations["FK_DIARY_STUDENT"]); }

            /// <summary>Whether a column's value differs from the one the row was loaded with; a new row has changes.</summary>
            public bool HasChanges()
            {
                // An Added row has no Original version, so reading this[column,
                // DataRowVersion.Original] below would throw VersionNotFoundException; returning
                // true first avoids that and treats any new row as changed.
                if (RowState == DataRowState.Added)
                    return true;
                // A row that is not Added and still has no Original version, such as a detached
                // row, has nothing to compare against and is reported as unchanged.
                if (!HasVersion(DataRowVersion.Original))
                    return false;
                // Each column's original and current values are compared with object.Equals on the
                // boxed values, so DBNull equals DBNull and equal numbers or strings match.
                // Example: SUMMARY edited from "a" to "b" and back to "a" leaves RowState as
                // Modified, yet this loop finds no difference and the method returns false.
                foreach (DataColumn column in Table.Columns)
                    if (!Equals(this[column, DataRowVersion.Original], this[column]))
                        return true;
                // Reached when every column matches its original value, as for an Unchanged row
                // straight after loading or AcceptChanges.
                return false;
            }
        }

        public partial class ENROL_SIMPLEDataTable : TypedDataTable<ENROL_SIMPLERow>
        {
            public ENROL_SIMPLEDataTable() : base("ENROL_SIMPLE") { }

            protected override void InitClass()
            {
                // ENROL_NO is passed to Key; the table takes rows from either of the adapter's two
                // queries, one by student number and one by customer number.
                Key(false, Column("ENROL_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("AGENT_NO", typeof(int));
                Column("COURSE_NAME", typeof(string));
                Column("CRT_TYPE", typeof(int));
                Column("ST_DATE", typeof(DateTime));
                Column("END_DATE", typeof(DateTime));
                Column("CRSE_LEN", typeof(int));
                Column("MODULE_COUNT", typeof(int));
                Column("STATUS_NO", typeof(int));
                Column("ARVD", typeof(bool));
                Column("COURSE_CODE", typeof(string));
                Column("CRT_NAME", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("AGENT_NAME", typeof(string));
                // The seventeen columns from ARVD onwards, including the attendance figures, the
                // eight class names, SUM and BALANCE, have neither column accessors nor row
                // properties; they are read by name, for example row["BALANCE"].
                Column("CUR_ATT", typeof(decimal));
                Column("OVR_ATT", typeof(decimal));
                Column("CLASS_1_NAME", typeof(string));
                Column("CLASS_2_NAME", typeof(string));
                Column("CLASS_3_NAME", typeof(string));
                Column("CLASS_4_NAME", typeof(string));
                Column("CLASS_5_NAME", typeof(string));
                Column("CLASS_6_NAME", typeof(string));
                Column("CLASS_7_NAME", typeof(string));
                Column("CLASS_8_NAME", typeof(string));
                Column("SUM", typeof(decimal));
                Column("BALANCE", typeof(decimal));
            }

            /// <summary>
            /// Builds ENROL_SIMPLERow for every row created, so rows from either adapter query cast
            /// to the same type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ENROL_SIMPLERow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn COURSE_NAMEColumn => Columns["COURSE_NAME"];
            public DataColumn CRT_TYPEColumn => Columns["CRT_TYPE"];
            public DataColumn ST_DATEColumn => Columns["ST_DATE"];
            public DataColumn END_DATEColumn => Columns["END_DATE"];
            public DataColumn CRSE_LENColumn => Columns["CRSE_LEN"];
            public DataColumn MODULE_COUNTColumn => Columns["MODULE_COUNT"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
        }

        public partial class ENROL_SIMPLERow : TypedDataRow
        {
            internal ENROL_SIMPLERow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string COURSE_NAME { get => GetValue<string>("COURSE_NAME"); set => this["COURSE_NAME"] = value; }
            /// <summary>
            /// CRT_TYPE is an int in this table, so the same name holds a short in
            /// StudentAccountPrint's DUE table.
            /// </summary>
            public int CRT_TYPE { get => GetValue<int>("CRT_TYPE"); set => this["CRT_TYPE"] = value; }
            public DateTime ST_DATE { get => GetValue<DateTime>("ST_DATE"); set => this["ST_DATE"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public int CRSE_LEN { get => GetValue<int>("CRSE_LEN"); set => this["CRSE_LEN"] = value; }
            public int MODULE_COUNT { get => GetValue<int>("MODULE_COUNT"); set => this["MODULE_COUNT"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            /// <summary>
            /// ENROL_NO and STUD_NO can be tested for DBNull but not cleared; AGENT_NO, END_DATE
            /// and MODULE_COUNT can be both tested and cleared through typed methods.
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsEND_DATENull() => IsNull("END_DATE");
            public void SetEND_DATENull() => this["END_DATE"] = Convert.DBNull;
            public bool IsMODULE_COUNTNull() => IsNull("MODULE_COUNT");
            public void SetMODULE_COUNTNull() => this["MODULE_COUNT"] = Convert.DBNull;
        }

        public partial class HOMESTAYDataTable : TypedDataTable<HOMESTAYRow>
        {
            public HOMESTAYDataTable() : base("HOMESTAY") { }

            protected override void InitClass()
            {
                // HOMESTAY_NO is passed to Key and is the number the homestay procedures in
                // QueriesTableAdapter take to delete a row or change its notes or placement.
                Key(false, Column("HOMESTAY_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("ENROL_NO", typeof(int));
                Column("OFFER_NO", typeof(int));
                Column("TOUR_GROUP_ID", typeof(int));
                // FAMILY_NO and FAM_BED_NO are the pair P_UPDATE_HOMESTAY_PLACEMENT changes;
                // FAM_BED_NO is also the join key that brings BED_DESC in from FAMILY_BEDS.
                Column("FAMILY_NO", typeof(int));
                Column("FAM_BED_NO", typeof(int));
                Column("FAMILY_NAME", typeof(string));
                // FROM_DATE and TO_DATE are the two dates the adapter's SELECT subtracts to
                // produce DURATION.
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                Column("STATUS_NO", typeof(int));
                Column("NOTES", typeof(string));
                // BED_DESC and DURATION are not HOMESTAY columns: BED_DESC comes from the
                // FAMILY_BEDS join and DURATION is computed in the SELECT, and neither has an
                // accessor or row property.
                Column("BED_DESC", typeof(string));
                Column("LOCATION_NO", typeof(int));
                // DURATION holds whole weeks: the adapter divides the day count between FROM_DATE
                // and TO_DATE by 7 with integer division, so a 20-day stay gives 2 and a 6-day
                // stay gives 0.
                Column("DURATION", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new HOMESTAYRow(builder);

            public DataColumn HOMESTAY_NOColumn => Columns["HOMESTAY_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn OFFER_NOColumn => Columns["OFFER_NO"];
            public DataColumn TOUR_GROUP_IDColumn => Columns["TOUR_GROUP_ID"];
            public DataColumn FAMILY_NOColumn => Columns["FAMILY_NO"];
            public DataColumn FAM_BED_NOColumn => Columns["FAM_BED_NO"];
            public DataColumn FAMILY_NAMEColumn => Columns["FAMILY_NAME"];
            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
            public DataColumn NOTESColumn => Columns["NOTES"];
        }

        public partial class HOMESTAYRow : TypedDataRow
        {
            internal HOMESTAYRow(DataRowBuilder builder) : base(builder) { }

            public int HOMESTAY_NO { get => GetValue<int>("HOMESTAY_NO"); set => this["HOMESTAY_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int OFFER_NO { get => GetValue<int>("OFFER_NO"); set => this["OFFER_NO"] = value; }
            public int TOUR_GROUP_ID { get => GetValue<int>("TOUR_GROUP_ID"); set => this["TOUR_GROUP_ID"] = value; }
            public int FAMILY_NO { get => GetValue<int>("FAMILY_NO"); set => this["FAMILY_NO"] = value; }
            public int FAM_BED_NO { get => GetValue<int>("FAM_BED_NO"); set => this["FAM_BED_NO"] = value; }
            public string FAMILY_NAME { get => GetValue<string>("FAMILY_NAME"); set => this["FAMILY_NAME"] = value; }
            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            /// <summary>
            /// Every HOMESTAY property from HOMESTAY_NO to TO_DATE has a null test, and FAMILY_NO,
            /// FAM_BED_NO, FAMILY_NAME and TO_DATE can also be cleared; STATUS_NO and NOTES have
            /// neither.
            /// </summary>
            public bool IsHOMESTAY_NONull() => IsNull("HOMESTAY_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsOFFER_NONull() => IsNull("OFFER_NO");
            public bool IsTOUR_GROUP_IDNull() => IsNull("TOUR_GROUP_ID");
            public bool IsFAMILY_NONull() => IsNull("FAMILY_NO");
            /// <summary>
            /// Clearing FAMILY_NO and FAM_BED_NO changes only the in-memory row; this table has no
            /// Update, and the stored placement changes through P_UPDATE_HOMESTAY_PLACEMENT.
            /// </summary>
            public void SetFAMILY_NONull() => this["FAMILY_NO"] = Convert.DBNull;
            public bool IsFAM_BED_NONull() => IsNull("FAM_BED_NO");
            public void SetFAM_BED_NONull() => this["FAM_BED_NO"] = Convert.DBNull;
            public bool IsFAMILY_NAMENull() => IsNull("FAMILY_NAME");
            public void SetFAMILY_NAMENull() => this["FAMILY_NAME"] = Convert.DBNull;
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
        }

        public partial class HOMESTAY_PAYMENTSDataTable : TypedDataTable<HOMESTAY_PAYMENTSRow>
        {
            public HOMESTAY_PAYMENTSDataTable() : base("HOMESTAY_PAYMENTS") { }

            protected override void InitClass()
            {
                // HOMESTAY_PAY_NO is passed to Key and is the number
                // P_CHANGE_HOMESTAY_PAYMENT_DATE and P_DELETE_HOMESTAY_PAYMENT take.
                Key(false, Column("HOMESTAY_PAY_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("FAMILY_NAME", typeof(string));
                Column("FIRST_NAMES", typeof(string));
                // PAY_DATE is the value P_CHANGE_HOMESTAY_PAYMENT_DATE replaces, together with a
                // USER_NO; PAID is a separate flag column.
                Column("PAY_DATE", typeof(DateTime));
                Column("PAID", typeof(bool));
                // The eight columns from ENROL_NO to SCHEDULE_NO are loaded but have no accessors
                // or row properties; they are read by name, for example row["NET_AMOUNT"].
                Column("ENROL_NO", typeof(int));
                Column("FAMILY_NO", typeof(int));
                Column("PERIOD_FROM", typeof(DateTime));
                Column("PERIOD_TO", typeof(DateTime));
                Column("FEE_NAME", typeof(string));
                // GROSS_AMOUNT and NET_AMOUNT are decimals loaded as stored; no calculation
                // between them happens in this dataset.
                Column("GROSS_AMOUNT", typeof(decimal));
                Column("NET_AMOUNT", typeof(decimal));
                Column("SCHEDULE_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new HOMESTAY_PAYMENTSRow(builder);

            public DataColumn HOMESTAY_PAY_NOColumn => Columns["HOMESTAY_PAY_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn FAMILY_NAMEColumn => Columns["FAMILY_NAME"];
            public DataColumn FIRST_NAMESColumn => Columns["FIRST_NAMES"];
            public DataColumn PAY_DATEColumn => Columns["PAY_DATE"];
            public DataColumn PAIDColumn => Columns["PAID"];
        }

        public partial class HOMESTAY_PAYMENTSRow : TypedDataRow
        {
            internal HOMESTAY_PAYMENTSRow(DataRowBuilder builder) : base(builder) { }

            public int HOMESTAY_PAY_NO { get => GetValue<int>("HOMESTAY_PAY_NO"); set => this["HOMESTAY_PAY_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string FAMILY_NAME { get => GetValue<string>("FAMILY_NAME"); set => this["FAMILY_NAME"] = value; }
            public string FIRST_NAMES { get => GetValue<string>("FIRST_NAMES"); set => this["FIRST_NAMES"] = value; }
            public DateTime PAY_DATE { get => GetValue<DateTime>("PAY_DATE"); set => this["PAY_DATE"] = value; }
            /// <summary>
            /// PAID is a bool with no null test; a DBNull in it is detected only with
            /// IsNull("PAID").
            /// </summary>
            public bool PAID { get => GetValue<bool>("PAID"); set => this["PAID"] = value; }
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsFAMILY_NAMENull() => IsNull("FAMILY_NAME");
            public void SetFAMILY_NAMENull() => this["FAMILY_NAME"] = Convert.DBNull;
            /// <summary>
            /// FIRST_NAMES can be cleared but has no null test; check it with
            /// IsNull("FIRST_NAMES").
            /// </summary>
            public void SetFIRST_NAMESNull() => this["FIRST_NAMES"] = Convert.DBNull;
        }

        public partial class INSURANCEDataTable : TypedDataTable<INSURANCERow>
        {
            public INSURANCEDataTable() : base("INSURANCE") { }

            protected override void InitClass()
            {
                // CUSTOMER_INSURANCE_NO is passed to Key and is the number P_UPDATE_INSURANCE and
                // P_DELETE_INSURANCE take.
                Key(false, Column("CUSTOMER_INSURANCE_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                Column("NOTES", typeof(string));
                // DISPLAY_NAME, INIT and CREATE_DATE are loaded but have no accessors or row
                // properties; they are reached by name.
                Column("DISPLAY_NAME", typeof(string));
                Column("INIT", typeof(string));
                Column("CREATE_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new INSURANCERow(builder);

            public DataColumn CUSTOMER_INSURANCE_NOColumn => Columns["CUSTOMER_INSURANCE_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
            public DataColumn NOTESColumn => Columns["NOTES"];
        }

        public partial class INSURANCERow : TypedDataRow
        {
            internal INSURANCERow(DataRowBuilder builder) : base(builder) { }

            public int CUSTOMER_INSURANCE_NO { get => GetValue<int>("CUSTOMER_INSURANCE_NO"); set => this["CUSTOMER_INSURANCE_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            /// <summary>
            /// TO_DATE is the one INSURANCE column a typed method can clear; STUD_NO and FROM_DATE
            /// can only be tested.
            /// </summary>
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
        }

        public partial class ListStudentSentAttendanceLettersDataTable : TypedDataTable<ListStudentSentAttendanceLettersRow>
        {
            public ListStudentSentAttendanceLettersDataTable() : base("ListStudentSentAttendanceLetters") { }

            protected override void InitClass()
            {
                // These column names are mixed case, unlike the rest of the dataset, and must
                // match the names dbo.ListStudentSentAttendanceLetters returns; with no accessors
                // or row properties, values are read as row["DateSent"] and so on.
                Column("LetterLevel", typeof(int));
                Column("EnrolNo", typeof(int));
                Column("CourseName", typeof(string));
                Column("Description", typeof(string));
                Column("DateSent", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ListStudentSentAttendanceLettersRow(builder);

        }

        public partial class ListStudentSentAttendanceLettersRow : TypedDataRow
        {
            internal ListStudentSentAttendanceLettersRow(DataRowBuilder builder) : base(builder) { }

        }

        public partial class OFFERDataTable : TypedDataTable<OFFERRow>
        {
            public OFFERDataTable() : base("OFFER") { }

            protected override void InitClass()
            {
                // OFFER_NO is passed to Key; NOTES is not among these columns, and
                // QueriesTableAdapter.GetOfferNotes reads it separately for one offer.
                Key(false, Column("OFFER_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("AGENT_NO", typeof(int));
                Column("OFFER_DATE", typeof(DateTime));
                Column("STATUS_NO", typeof(int));
                // AGENT_NAME and INIT come from LEFT JOINs on AGENT and USERS, so either is DBNull
                // when the offer's AGENT_NO or USER_NO matches nothing; neither has a row
                // property.
                Column("AGENT_NAME", typeof(string));
                Column("INIT", typeof(string));
                Column("CREATE_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new OFFERRow(builder);

            public DataColumn OFFER_NOColumn => Columns["OFFER_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
        }

        public partial class OFFERRow : TypedDataRow
        {
            internal OFFERRow(DataRowBuilder builder) : base(builder) { }

            public int OFFER_NO { get => GetValue<int>("OFFER_NO"); set => this["OFFER_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public bool IsOFFER_NONull() => IsNull("OFFER_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// AGENT_NO is the one OFFER column that a typed method can clear.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
        }

        public partial class P_GET_EXISTING_STUD_BY_NAME_DOBDataTable : TypedDataTable<P_GET_EXISTING_STUD_BY_NAME_DOBRow>
        {
            public P_GET_EXISTING_STUD_BY_NAME_DOBDataTable() : base("P_GET_EXISTING_STUD_BY_NAME_DOB") { }

            protected override void InitClass()
            {
                // Holds what P_GET_EXISTING_STUD_BY_NAME_DOB returns for a first name, last name
                // and date of birth: a student number and its text form per row; an empty table
                // means the procedure returned no rows.
                Column("STUD_NO", typeof(int));
                Column("STUD_NO_TEXT", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_EXISTING_STUD_BY_NAME_DOBRow(builder);

            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
        }

        public partial class P_GET_EXISTING_STUD_BY_NAME_DOBRow : TypedDataRow
        {
            internal P_GET_EXISTING_STUD_BY_NAME_DOBRow(DataRowBuilder builder) : base(builder) { }

            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
        }

        public partial class P_GET_STUD_CUR_ENROL_GROUP_INFODataTable : TypedDataTable<P_GET_STUD_CUR_ENROL_GROUP_INFORow>
        {
            public P_GET_STUD_CUR_ENROL_GROUP_INFODataTable() : base("P_GET_STUD_CUR_ENROL_GROUP_INFO") { }

            protected override void InitClass()
            {
                // Filled only through GetData, which runs the procedure of the same name for one
                // student; CUR_ATT and OVR_ATT reuse the column names ENROL_SIMPLE uses for its
                // attendance figures.
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                Column("CUR_ATT", typeof(decimal));
                Column("OVR_ATT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_STUD_CUR_ENROL_GROUP_INFORow(builder);

            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
            public DataColumn CUR_ATTColumn => Columns["CUR_ATT"];
            public DataColumn OVR_ATTColumn => Columns["OVR_ATT"];
        }

        public partial class P_GET_STUD_CUR_ENROL_GROUP_INFORow : TypedDataRow
        {
            internal P_GET_STUD_CUR_ENROL_GROUP_INFORow(DataRowBuilder builder) : base(builder) { }

            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            public decimal CUR_ATT { get => GetValue<decimal>("CUR_ATT"); set => this["CUR_ATT"] = value; }
            public decimal OVR_ATT { get => GetValue<decimal>("OVR_ATT"); set => this["OVR_ATT"] = value; }
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            /// <summary>
            /// TO_DATE is the one column here that a typed method can clear.
            /// </summary>
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
        }

        public partial class P_LIST_STUDENT_DOCUMENTSDataTable : TypedDataTable<P_LIST_STUDENT_DOCUMENTSRow>
        {
            public P_LIST_STUDENT_DOCUMENTSDataTable() : base("P_LIST_STUDENT_DOCUMENTS") { }

            protected override void InitClass()
            {
                // ID is passed to Key and is the number QueriesTableAdapter.Get and Delete pass to
                // P_GET_STUDENT_DOCUMENT and P_DELETE_STUDENT_DOCUMENT.
                Key(false, Column("ID", typeof(int)));
                Column("NAME", typeof(string));
                // AZURE_BLOB_ID is a Guid column that may be DBNull; of the two
                // P_ADD_STUDENT_DOCUMENT commands, one sends raw bytes and the other a blob id
                // with a size.
                Column("AZURE_BLOB_ID", typeof(Guid));
                Column("FROM_INTERNET", typeof(bool));
                Column("CREATE_DATE", typeof(DateTime));
                Column("FILE_SIZE", typeof(long));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_STUDENT_DOCUMENTSRow(builder);

            public DataColumn IDColumn => Columns["ID"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn AZURE_BLOB_IDColumn => Columns["AZURE_BLOB_ID"];
            public DataColumn FROM_INTERNETColumn => Columns["FROM_INTERNET"];
            public DataColumn CREATE_DATEColumn => Columns["CREATE_DATE"];
            public DataColumn FILE_SIZEColumn => Columns["FILE_SIZE"];
        }

        public partial class P_LIST_STUDENT_DOCUMENTSRow : TypedDataRow, Documents.IDocumentRepositoryDataRow
        {
            /// <summary>
            /// The row class also implements Documents.IDocumentRepositoryDataRow, so document code
            /// can work with these rows through that interface rather than this concrete type.
            /// </summary>
            internal P_LIST_STUDENT_DOCUMENTSRow(DataRowBuilder builder) : base(builder) { }

            public int ID { get => GetValue<int>("ID"); set => this["ID"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public Guid AZURE_BLOB_ID { get => GetValue<Guid>("AZURE_BLOB_ID"); set => this["AZURE_BLOB_ID"] = value; }
            public bool FROM_INTERNET { get => GetValue<bool>("FROM_INTERNET"); set => this["FROM_INTERNET"] = value; }
            public DateTime CREATE_DATE { get => GetValue<DateTime>("CREATE_DATE"); set => this["CREATE_DATE"] = value; }
            /// <summary>
            /// FILE_SIZE is read as a long; it has no null test, so a DBNull size is seen only
            /// through IsNull("FILE_SIZE").
            /// </summary>
            public long FILE_SIZE { get => GetValue<long>("FILE_SIZE"); set => this["FILE_SIZE"] = value; }
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsAZURE_BLOB_IDNull() => IsNull("AZURE_BLOB_ID");
            /// <summary>
            /// Only AZURE_BLOB_ID can be cleared; ID, FROM_INTERNET, CREATE_DATE and FILE_SIZE have
            /// neither a null test nor a setter.
            /// </summary>
            public void SetAZURE_BLOB_IDNull() => this["AZURE_BLOB_ID"] = Convert.DBNull;
        }

        public partial class STUDENTDataTable : TypedDataTable<STUDENTRow>
        {
            public STUDENTDataTable() : base("STUDENT") { }

            protected override void InitClass()
            {
                // STUD_NO is passed to Key and is the parent column of FK_CONTACTS_STUDENT;
                // CUSTOMER_NO below is the parent column of FK_DIARY_STUDENT.
                Key(false, Column("STUD_NO", typeof(int)));
                Column("CUSTOMER_NO", typeof(int));
                Column("EXT_STN", typeof(string));
                Column("TITLE", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
                // NICKNAME is not a STUDENT column: it comes from the LEFT JOIN on
                // STUDENT_NICKNAME, and neither P_INSERT_STUDENT nor P_UPDATE_STUDENT takes it, so
                // a nickname edited in this row is not saved by those calls.
                Column("NICKNAME", typeof(string));
                Column("GENDER", typeof(string));
                Column("OS", typeof(short));
                // DOB, with FNAME and LNAME, is one of the three values
                // P_GET_EXISTING_STUD_BY_NAME_DOB is called with.
                Column("DOB", typeof(DateTime));
                Column("COUNTRY_NO", typeof(int));
                Column("O_COUNTRY_NO", typeof(int));
                Column("LANGUAGE_NO", typeof(int));
                Column("POST_TO", typeof(short));
                // Two address blocks follow, one prefixed L and one O, each with three lines,
                // suburb, state, postcode, phone and fax; both student procedures take all of them
                // in this order.
                Column("LADDR1", typeof(string));
                Column("LADDR2", typeof(string));
                Column("LADDR3", typeof(string));
                Column("LSUB", typeof(string));
                Column("LSTATE", typeof(string));
                Column("LPCODE", typeof(string));
                Column("L_PH", typeof(string));
                Column("L_FAX", typeof(string));
                Column("OADDR1", typeof(string));
                Column("OADDR2", typeof(string));
                Column("OADDR3", typeof(string));
                Column("OSUB", typeof(string));
                Column("OSTATE", typeof(string));
                Column("OPCODE", typeof(string));
                Column("O_PH", typeof(string));
                Column("O_FAX", typeof(string));
                Column("MOBILE", typeof(string));
                Column("EMAIL", typeof(string));
                Column("NOTES", typeof(string));
                // CUSTOM_1 to CUSTOM_10 are plain strings; CUSTOM_3 is the only one with a null
                // test and a clearing method.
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
                // PHOTO_BLOB_ID is loaded here but the PHOTO bytes are not; QueriesTableAdapter
                // reads and writes each with its own command, and P_INSERT_STUDENT takes both
                // while P_UPDATE_STUDENT takes neither.
                Column("PHOTO_BLOB_ID", typeof(Guid));
                Column("NZQA_NSN", typeof(string));
                // WHO_DATE is loaded but neither student procedure takes it, so changing it on the
                // row is not written by those calls.
                Column("WHO_DATE", typeof(DateTime));
                // Of the seventeen AVETMISS columns, nine are shorts, seven strings and one a
                // bool; both P_INSERT_STUDENT and P_UPDATE_STUDENT take every one of them.
                Column("AVETMISS_HIGHEST_SCHOOL", typeof(short));
                Column("AVETMISS_HIGHEST_SCHOOL_YEAR", typeof(short));
                Column("AVETMISS_INDIGENOUS_STATUS", typeof(short));
                Column("AVETMISS_LABOUR_FORCE_STATUS", typeof(short));
                Column("AVETMISS_COUNTRY_OF_BIRTH", typeof(string));
                Column("AVETMISS_DISABILITIES", typeof(short));
                Column("AVETMISS_PRIOR_EDUCATIONS", typeof(short));
                Column("AVETMISS_AT_SCHOOL_FLAG", typeof(bool));
                Column("AVETMISS_PROFICIENCY_IN_ENG", typeof(short));
                Column("AVETMISS_STATE", typeof(short));
                Column("AVETMISS_STREETNUMBER", typeof(string));
                Column("AVETMISS_STREETNAME", typeof(string));
                Column("AVETMISS_BUILDINGPROPERTYNAME", typeof(string));
                Column("AVETMISS_FLATUNITDETAILS", typeof(string));
                Column("AVETMISS_POSTALDELIVERYBOX", typeof(string));
                Column("AVETMISS_USI", typeof(string));
                Column("AVETMISS_SURVEY_CONTACT_STATUS", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new STUDENTRow(builder);

            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn CUSTOMER_NOColumn => Columns["CUSTOMER_NO"];
            public DataColumn EXT_STNColumn => Columns["EXT_STN"];
            public DataColumn TITLEColumn => Columns["TITLE"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn NICKNAMEColumn => Columns["NICKNAME"];
            public DataColumn GENDERColumn => Columns["GENDER"];
            public DataColumn OSColumn => Columns["OS"];
            public DataColumn DOBColumn => Columns["DOB"];
            public DataColumn COUNTRY_NOColumn => Columns["COUNTRY_NO"];
            public DataColumn O_COUNTRY_NOColumn => Columns["O_COUNTRY_NO"];
            public DataColumn LANGUAGE_NOColumn => Columns["LANGUAGE_NO"];
            public DataColumn POST_TOColumn => Columns["POST_TO"];
            public DataColumn LADDR1Column => Columns["LADDR1"];
            public DataColumn LADDR2Column => Columns["LADDR2"];
            public DataColumn LADDR3Column => Columns["LADDR3"];
            public DataColumn LSUBColumn => Columns["LSUB"];
            public DataColumn LSTATEColumn => Columns["LSTATE"];
            public DataColumn LPCODEColumn => Columns["LPCODE"];
            public DataColumn L_PHColumn => Columns["L_PH"];
            public DataColumn L_FAXColumn => Columns["L_FAX"];
            public DataColumn OADDR1Column => Columns["OADDR1"];
            public DataColumn OADDR2Column => Columns["OADDR2"];
            public DataColumn OADDR3Column => Columns["OADDR3"];
            public DataColumn OSUBColumn => Columns["OSUB"];
            public DataColumn OSTATEColumn => Columns["OSTATE"];
            public DataColumn OPCODEColumn => Columns["OPCODE"];
            public DataColumn O_PHColumn => Columns["O_PH"];
            public DataColumn O_FAXColumn => Columns["O_FAX"];
            public DataColumn MOBILEColumn => Columns["MOBILE"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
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
            public DataColumn PHOTO_BLOB_IDColumn => Columns["PHOTO_BLOB_ID"];
            public DataColumn NZQA_NSNColumn => Columns["NZQA_NSN"];
            public DataColumn WHO_DATEColumn => Columns["WHO_DATE"];
            public DataColumn AVETMISS_HIGHEST_SCHOOLColumn => Columns["AVETMISS_HIGHEST_SCHOOL"];
            public DataColumn AVETMISS_HIGHEST_SCHOOL_YEARColumn => Columns["AVETMISS_HIGHEST_SCHOOL_YEAR"];
            public DataColumn AVETMISS_INDIGENOUS_STATUSColumn => Columns["AVETMISS_INDIGENOUS_STATUS"];
            public DataColumn AVETMISS_LABOUR_FORCE_STATUSColumn => Columns["AVETMISS_LABOUR_FORCE_STATUS"];
            public DataColumn AVETMISS_COUNTRY_OF_BIRTHColumn => Columns["AVETMISS_COUNTRY_OF_BIRTH"];
            public DataColumn AVETMISS_DISABILITIESColumn => Columns["AVETMISS_DISABILITIES"];
            public DataColumn AVETMISS_PRIOR_EDUCATIONSColumn => Columns["AVETMISS_PRIOR_EDUCATIONS"];
            public DataColumn AVETMISS_AT_SCHOOL_FLAGColumn => Columns["AVETMISS_AT_SCHOOL_FLAG"];
            public DataColumn AVETMISS_PROFICIENCY_IN_ENGColumn => Columns["AVETMISS_PROFICIENCY_IN_ENG"];
            public DataColumn AVETMISS_STATEColumn => Columns["AVETMISS_STATE"];
            public DataColumn AVETMISS_STREETNUMBERColumn => Columns["AVETMISS_STREETNUMBER"];
            public DataColumn AVETMISS_STREETNAMEColumn => Columns["AVETMISS_STREETNAME"];
            public DataColumn AVETMISS_BUILDINGPROPERTYNAMEColumn => Columns["AVETMISS_BUILDINGPROPERTYNAME"];
            public DataColumn AVETMISS_FLATUNITDETAILSColumn => Columns["AVETMISS_FLATUNITDETAILS"];
            public DataColumn AVETMISS_POSTALDELIVERYBOXColumn => Columns["AVETMISS_POSTALDELIVERYBOX"];
            public DataColumn AVETMISS_USIColumn => Columns["AVETMISS_USI"];
            public DataColumn AVETMISS_SURVEY_CONTACT_STATUSColumn => Columns["AVETMISS_SURVEY_CONTACT_STATUS"];

            /// <summary>
            /// New students are inserted through QueriesTableAdapter.P_INSERT_STUDENT; the STUDENT
            /// adapter has no Update, so a row added with AddSTUDENTRow stays in memory.
            /// </summary>
            public STUDENTRow NewSTUDENTRow() => (STUDENTRow)NewRow();
            public void AddSTUDENTRow(STUDENTRow row) => Rows.Add(row);
        }

        public partial class STUDENTRow : TypedDataRow
        {
            internal STUDENTRow(DataRowBuilder builder) : base(builder) { }

            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            /// <summary>
            /// CUSTOMER_NO is the value DIARY children and the by-customer ENROL_SIMPLE query are
            /// matched on, so changing it regroups both.
            /// </summary>
            public int CUSTOMER_NO { get => GetValue<int>("CUSTOMER_NO"); set => this["CUSTOMER_NO"] = value; }
            public string EXT_STN { get => GetValue<string>("EXT_STN"); set => this["EXT_STN"] = value; }
            public string TITLE { get => GetValue<string>("TITLE"); set => this["TITLE"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string NICKNAME { get => GetValue<string>("NICKNAME"); set => this["NICKNAME"] = value; }
            public string GENDER { get => GetValue<string>("GENDER"); set => this["GENDER"] = value; }
            public short OS { get => GetValue<short>("OS"); set => this["OS"] = value; }
            public DateTime DOB { get => GetValue<DateTime>("DOB"); set => this["DOB"] = value; }
            public int COUNTRY_NO { get => GetValue<int>("COUNTRY_NO"); set => this["COUNTRY_NO"] = value; }
            public int O_COUNTRY_NO { get => GetValue<int>("O_COUNTRY_NO"); set => this["O_COUNTRY_NO"] = value; }
            public int LANGUAGE_NO { get => GetValue<int>("LANGUAGE_NO"); set => this["LANGUAGE_NO"] = value; }
            public short POST_TO { get => GetValue<short>("POST_TO"); set => this["POST_TO"] = value; }
            public string LADDR1 { get => GetValue<string>("LADDR1"); set => this["LADDR1"] = value; }
            public string LADDR2 { get => GetValue<string>("LADDR2"); set => this["LADDR2"] = value; }
            public string LADDR3 { get => GetValue<string>("LADDR3"); set => this["LADDR3"] = value; }
            public string LSUB { get => GetValue<string>("LSUB"); set => this["LSUB"] = value; }
            public string LSTATE { get => GetValue<string>("LSTATE"); set => this["LSTATE"] = value; }
            public string LPCODE { get => GetValue<string>("LPCODE"); set => this["LPCODE"] = value; }
            public string L_PH { get => GetValue<string>("L_PH"); set => this["L_PH"] = value; }
            public string L_FAX { get => GetValue<string>("L_FAX"); set => this["L_FAX"] = value; }
            public string OADDR1 { get => GetValue<string>("OADDR1"); set => this["OADDR1"] = value; }
            public string OADDR2 { get => GetValue<string>("OADDR2"); set => this["OADDR2"] = value; }
            public string OADDR3 { get => GetValue<string>("OADDR3"); set => this["OADDR3"] = value; }
            public string OSUB { get => GetValue<string>("OSUB"); set => this["OSUB"] = value; }
            public string OSTATE { get => GetValue<string>("OSTATE"); set => this["OSTATE"] = value; }
            public string OPCODE { get => GetValue<string>("OPCODE"); set => this["OPCODE"] = value; }
            public string O_PH { get => GetValue<string>("O_PH"); set => this["O_PH"] = value; }
            public string O_FAX { get => GetValue<string>("O_FAX"); set => this["O_FAX"] = value; }
            public string MOBILE { get => GetValue<string>("MOBILE"); set => this["MOBILE"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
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
            /// <summary>
            /// IsPHOTO_BLOB_IDNull tells a student with no blob id apart from one that has a Guid
            /// before this getter is used.
            /// </summary>
            public Guid PHOTO_BLOB_ID { get => GetValue<Guid>("PHOTO_BLOB_ID"); set => this["PHOTO_BLOB_ID"] = value; }
            public string NZQA_NSN { get => GetValue<string>("NZQA_NSN"); set => this["NZQA_NSN"] = value; }
            public DateTime WHO_DATE { get => GetValue<DateTime>("WHO_DATE"); set => this["WHO_DATE"] = value; }
            public short AVETMISS_HIGHEST_SCHOOL { get => GetValue<short>("AVETMISS_HIGHEST_SCHOOL"); set => this["AVETMISS_HIGHEST_SCHOOL"] = value; }
            public short AVETMISS_HIGHEST_SCHOOL_YEAR { get => GetValue<short>("AVETMISS_HIGHEST_SCHOOL_YEAR"); set => this["AVETMISS_HIGHEST_SCHOOL_YEAR"] = value; }
            public short AVETMISS_INDIGENOUS_STATUS { get => GetValue<short>("AVETMISS_INDIGENOUS_STATUS"); set => this["AVETMISS_INDIGENOUS_STATUS"] = value; }
            public short AVETMISS_LABOUR_FORCE_STATUS { get => GetValue<short>("AVETMISS_LABOUR_FORCE_STATUS"); set => this["AVETMISS_LABOUR_FORCE_STATUS"] = value; }
            public string AVETMISS_COUNTRY_OF_BIRTH { get => GetValue<string>("AVETMISS_COUNTRY_OF_BIRTH"); set => this["AVETMISS_COUNTRY_OF_BIRTH"] = value; }
            public short AVETMISS_DISABILITIES { get => GetValue<short>("AVETMISS_DISABILITIES"); set => this["AVETMISS_DISABILITIES"] = value; }
            public short AVETMISS_PRIOR_EDUCATIONS { get => GetValue<short>("AVETMISS_PRIOR_EDUCATIONS"); set => this["AVETMISS_PRIOR_EDUCATIONS"] = value; }
            public bool AVETMISS_AT_SCHOOL_FLAG { get => GetValue<bool>("AVETMISS_AT_SCHOOL_FLAG"); set => this["AVETMISS_AT_SCHOOL_FLAG"] = value; }
            public short AVETMISS_PROFICIENCY_IN_ENG { get => GetValue<short>("AVETMISS_PROFICIENCY_IN_ENG"); set => this["AVETMISS_PROFICIENCY_IN_ENG"] = value; }
            public short AVETMISS_STATE { get => GetValue<short>("AVETMISS_STATE"); set => this["AVETMISS_STATE"] = value; }
            public string AVETMISS_STREETNUMBER { get => GetValue<string>("AVETMISS_STREETNUMBER"); set => this["AVETMISS_STREETNUMBER"] = value; }
            public string AVETMISS_STREETNAME { get => GetValue<string>("AVETMISS_STREETNAME"); set => this["AVETMISS_STREETNAME"] = value; }
            public string AVETMISS_BUILDINGPROPERTYNAME { get => GetValue<string>("AVETMISS_BUILDINGPROPERTYNAME"); set => this["AVETMISS_BUILDINGPROPERTYNAME"] = value; }
            public string AVETMISS_FLATUNITDETAILS { get => GetValue<string>("AVETMISS_FLATUNITDETAILS"); set => this["AVETMISS_FLATUNITDETAILS"] = value; }
            public string AVETMISS_POSTALDELIVERYBOX { get => GetValue<string>("AVETMISS_POSTALDELIVERYBOX"); set => this["AVETMISS_POSTALDELIVERYBOX"] = value; }
            public string AVETMISS_USI { get => GetValue<string>("AVETMISS_USI"); set => this["AVETMISS_USI"] = value; }
            public short AVETMISS_SURVEY_CONTACT_STATUS { get => GetValue<short>("AVETMISS_SURVEY_CONTACT_STATUS"); set => this["AVETMISS_SURVEY_CONTACT_STATUS"] = value; }
            /// <summary>
            /// Null tests cover only part of the columns, and only CUSTOMER_NO, COUNTRY_NO,
            /// LANGUAGE_NO, CUSTOM_3 and PHOTO_BLOB_ID can be cleared; other columns are tested or
            /// cleared through IsNull(string) and the indexer.
            /// </summary>
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsCUSTOMER_NONull() => IsNull("CUSTOMER_NO");
            /// <summary>
            /// Clearing CUSTOMER_NO leaves this student with no DIARY children under
            /// FK_DIARY_STUDENT, since the relation matches on that column.
            /// </summary>
            public void SetCUSTOMER_NONull() => this["CUSTOMER_NO"] = Convert.DBNull;
            public bool IsEXT_STNNull() => IsNull("EXT_STN");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsNICKNAMENull() => IsNull("NICKNAME");
            public bool IsDOBNull() => IsNull("DOB");
            public bool IsCOUNTRY_NONull() => IsNull("COUNTRY_NO");
            public void SetCOUNTRY_NONull() => this["COUNTRY_NO"] = Convert.DBNull;
            public bool IsO_COUNTRY_NONull() => IsNull("O_COUNTRY_NO");
            public bool IsLANGUAGE_NONull() => IsNull("LANGUAGE_NO");
            public void SetLANGUAGE_NONull() => this["LANGUAGE_NO"] = Convert.DBNull;
            public bool IsEMAILNull() => IsNull("EMAIL");
            public bool IsCUSTOM_3Null() => IsNull("CUSTOM_3");
            public void SetCUSTOM_3Null() => this["CUSTOM_3"] = Convert.DBNull;
            public bool IsPHOTO_BLOB_IDNull() => IsNull("PHOTO_BLOB_ID");
            public void SetPHOTO_BLOB_IDNull() => this["PHOTO_BLOB_ID"] = Convert.DBNull;
            public bool IsAVETMISS_HIGHEST_SCHOOLNull() => IsNull("AVETMISS_HIGHEST_SCHOOL");
            public bool IsAVETMISS_HIGHEST_SCHOOL_YEARNull() => IsNull("AVETMISS_HIGHEST_SCHOOL_YEAR");
            public bool IsAVETMISS_INDIGENOUS_STATUSNull() => IsNull("AVETMISS_INDIGENOUS_STATUS");
            public bool IsAVETMISS_LABOUR_FORCE_STATUSNull() => IsNull("AVETMISS_LABOUR_FORCE_STATUS");
            public bool IsAVETMISS_COUNTRY_OF_BIRTHNull() => IsNull("AVETMISS_COUNTRY_OF_BIRTH");
            public bool IsAVETMISS_AT_SCHOOL_FLAGNull() => IsNull("AVETMISS_AT_SCHOOL_FLAG");
            public bool IsAVETMISS_PROFICIENCY_IN_ENGNull() => IsNull("AVETMISS_PROFICIENCY_IN_ENG");
            public bool IsAVETMISS_STATENull() => IsNull("AVETMISS_STATE");
            public bool IsAVETMISS_SURVEY_CONTACT_STATUSNull() => IsNull("AVETMISS_SURVEY_CONTACT_STATUS");
            /// <summary>
            /// Both lists follow the relations set up in the StudentDetail constructor, so they see
            /// only rows already loaded into this dataset's CONTACTS and DIARY tables; an empty
            /// array means no loaded row matches, whatever the database holds.
            /// </summary>
            public CONTACTSRow[] GetCONTACTSRows() => ChildRows<CONTACTSRow>("FK_CONTACTS_STUDENT");
            /// <summary>
            /// DIARY children match on CUSTOMER_NO, so every loaded diary entry sharing this
            /// student's customer number is returned.
            /// </summary>
            public DIARYRow[] GetDIARYRows() => ChildRows<DIARYRow>("FK_DIARY_STUDENT");

            /// <summary>WHO_DATE, stored in UTC, in local time.</summary>
            public DateTime WHO_DATELocal { get => DateTime.SpecifyKind(WHO_DATE, DateTimeKind.Utc).ToLocalTime(); set => WHO_DATE = value.ToUniversalTime(); }
        }

        public partial class STUDENT_SURVEYDataTable : TypedDataTable<STUDENT_SURVEYRow>
        {
            public STUDENT_SURVEYDataTable() : base("STUDENT_SURVEY") { }

            protected override void InitClass()
            {
                // STUDENT_SURVEY_ID is passed to Key and is what FindBySTUDENT_SURVEY_ID looks up
                // and what P_UPDATE_STUDENT_SURVEY and P_DELETE_STUDENT_SURVEY take.
                Key(false, Column("STUDENT_SURVEY_ID", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("SURVEY_TYPE_ID", typeof(int));
                Column("SURVEY_DATE", typeof(DateTime));
                Column("COMMENTS", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new STUDENT_SURVEYRow(builder);

            /// <summary>
            /// The typed event is raised from OnRowChanged below after the base RowChanged event,
            /// so RowChanged subscribers see each change before STUDENT_SURVEYRowChanged
            /// subscribers do.
            /// </summary>
            public event STUDENT_SURVEYRowChangeEventHandler STUDENT_SURVEYRowChanged;
            /// <summary>
            /// The cast to STUDENT_SURVEYRow holds for every row because rows are built by
            /// NewRowFromBuilder; with no subscribers the ?. skips both the event arguments and the
            /// call.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); STUDENT_SURVEYRowChanged?.Invoke(this, new STUDENT_SURVEYRowChangeEvent((STUDENT_SURVEYRow)e.Row, e.Action)); }

            public DataColumn STUDENT_SURVEY_IDColumn => Columns["STUDENT_SURVEY_ID"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn SURVEY_TYPE_IDColumn => Columns["SURVEY_TYPE_ID"];
            public DataColumn SURVEY_DATEColumn => Columns["SURVEY_DATE"];
            public DataColumn COMMENTSColumn => Columns["COMMENTS"];

            /// <summary>
            /// The factory gives a detached row; AddSTUDENT_SURVEYRow attaches it, which raises the
            /// row-changed events with DataRowAction.Add.
            /// </summary>
            public STUDENT_SURVEYRow NewSTUDENT_SURVEYRow() => (STUDENT_SURVEYRow)NewRow();
            public void AddSTUDENT_SURVEYRow(STUDENT_SURVEYRow row) => Rows.Add(row);
            /// <summary>
            /// Rows.Find throws MissingPrimaryKeyException on a table without a primary key and
            /// otherwise returns null for a number no loaded survey has.
            /// </summary>
            public STUDENT_SURVEYRow FindBySTUDENT_SURVEY_ID(int STUDENT_SURVEY_ID) => (STUDENT_SURVEYRow)Rows.Find(new object[] { STUDENT_SURVEY_ID });
        }

        public partial class STUDENT_SURVEYRow : TypedDataRow
        {
            internal STUDENT_SURVEYRow(DataRowBuilder builder) : base(builder) { }

            public int STUDENT_SURVEY_ID { get => GetValue<int>("STUDENT_SURVEY_ID"); set => this["STUDENT_SURVEY_ID"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int SURVEY_TYPE_ID { get => GetValue<int>("SURVEY_TYPE_ID"); set => this["SURVEY_TYPE_ID"] = value; }
            public DateTime SURVEY_DATE { get => GetValue<DateTime>("SURVEY_DATE"); set => this["SURVEY_DATE"] = value; }
            public string COMMENTS { get => GetValue<string>("COMMENTS"); set => this["COMMENTS"] = value; }
            /// <summary>
            /// Only STUD_NO has a null test; the date, type and comments are read through the typed
            /// getters without one.
            /// </summary>
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
        }

        /// <summary>
        /// Handler shape for STUDENT_SURVEYRowChanged; the sender passed is the table.
        /// </summary>
        public delegate void STUDENT_SURVEYRowChangeEventHandler(object sender, STUDENT_SURVEYRowChangeEvent e);

        /// <summary>
        /// Carries the row and the DataRowAction, such as Add, Change or Delete, taken from the
        /// DataRowChangeEventArgs; both are fixed at construction.
        /// </summary>
        public class STUDENT_SURVEYRowChangeEvent : EventArgs
        {
            public STUDENT_SURVEYRowChangeEvent(STUDENT_SURVEYRow row, DataRowAction action) { Row = row; Action = action; }

            public STUDENT_SURVEYRow Row { get; }
            public DataRowAction Action { get; }
        }

        public partial class STUDENT_SURVEY_DATADataTable : TypedDataTable<STUDENT_SURVEY_DATARow>
        {
            public STUDENT_SURVEY_DATADataTable() : base("STUDENT_SURVEY_DATA") { }

            protected override void InitClass()
            {
                // No column is passed to Key in this table; each row carries the STUDENT_SURVEY_ID
                // of its survey and a SURVEY_FIELDS_ID.
                Column("STUDENT_SURVEY_ID", typeof(int));
                Column("SURVEY_FIELDS_ID", typeof(int));
                Column("FILLIN_TEXT", typeof(string));
                Column("SURVEY_GROUP_VALUE_ID", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new STUDENT_SURVEY_DATARow(builder);

            public event STUDENT_SURVEY_DATARowChangeEventHandler STUDENT_SURVEY_DATARowChanged;
            /// <summary>
            /// Same order as the survey table's event: base RowChanged first, then the typed event
            /// with the row cast to STUDENT_SURVEY_DATARow.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); STUDENT_SURVEY_DATARowChanged?.Invoke(this, new STUDENT_SURVEY_DATARowChangeEvent((STUDENT_SURVEY_DATARow)e.Row, e.Action)); }

            public DataColumn STUDENT_SURVEY_IDColumn => Columns["STUDENT_SURVEY_ID"];
            public DataColumn SURVEY_FIELDS_IDColumn => Columns["SURVEY_FIELDS_ID"];
            public DataColumn FILLIN_TEXTColumn => Columns["FILLIN_TEXT"];
            public DataColumn SURVEY_GROUP_VALUE_IDColumn => Columns["SURVEY_GROUP_VALUE_ID"];
        }

        public partial class STUDENT_SURVEY_DATARow : TypedDataRow
        {
            internal STUDENT_SURVEY_DATARow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// No null tests are defined on this row, so DBNull in FILLIN_TEXT or
            /// SURVEY_GROUP_VALUE_ID is checked with IsNull(string).
            /// </summary>
            public int STUDENT_SURVEY_ID { get => GetValue<int>("STUDENT_SURVEY_ID"); set => this["STUDENT_SURVEY_ID"] = value; }
            public int SURVEY_FIELDS_ID { get => GetValue<int>("SURVEY_FIELDS_ID"); set => this["SURVEY_FIELDS_ID"] = value; }
            public string FILLIN_TEXT { get => GetValue<string>("FILLIN_TEXT"); set => this["FILLIN_TEXT"] = value; }
            public int SURVEY_GROUP_VALUE_ID { get => GetValue<int>("SURVEY_GROUP_VALUE_ID"); set => this["SURVEY_GROUP_VALUE_ID"] = value; }
        }

        /// <summary>
        /// Handler shape for STUDENT_SURVEY_DATARowChanged, mirroring the survey table's delegate
        /// and event class.
        /// </summary>
        public delegate void STUDENT_SURVEY_DATARowChangeEventHandler(object sender, STUDENT_SURVEY_DATARowChangeEvent e);

        public class STUDENT_SURVEY_DATARowChangeEvent : EventArgs
        {
            public STUDENT_SURVEY_DATARowChangeEvent(STUDENT_SURVEY_DATARow row, DataRowAction action) { Row = row; Action = action; }

            public STUDENT_SURVEY_DATARow Row { get; }
            public DataRowAction Action { get; }
        }

        public partial class VISADataTable : TypedDataTable<VISARow>
        {
            public VISADataTable() : base("VISA") { }

            protected override void InitClass()
            {
                // CUSTOMER_VISA_NO is passed to Key and is the number P_UPDATE_STUDENT_VISA and
                // P_DELETE_STUDENT_VISA take.
                Key(false, Column("CUSTOMER_VISA_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                // VISA_TYPE and VISA_NO receive CUSTOMER_VISA's TYPE_NO and CODE through aliases
                // in the adapter's SELECT; the insert and update procedures take them under these
                // same names.
                Column("VISA_TYPE", typeof(int));
                Column("VISA_NO", typeof(string));
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                // INIT and CREATE_DATE are loaded but have no accessors or row properties.
                Column("INIT", typeof(string));
                Column("CREATE_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new VISARow(builder);

            public DataColumn CUSTOMER_VISA_NOColumn => Columns["CUSTOMER_VISA_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn VISA_TYPEColumn => Columns["VISA_TYPE"];
            public DataColumn VISA_NOColumn => Columns["VISA_NO"];
            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
        }

        public partial class VISARow : TypedDataRow
        {
            internal VISARow(DataRowBuilder builder) : base(builder) { }

            public int CUSTOMER_VISA_NO { get => GetValue<int>("CUSTOMER_VISA_NO"); set => this["CUSTOMER_VISA_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int VISA_TYPE { get => GetValue<int>("VISA_TYPE"); set => this["VISA_TYPE"] = value; }
            public string VISA_NO { get => GetValue<string>("VISA_NO"); set => this["VISA_NO"] = value; }
            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.StudentDetailTableAdapters
{
    public partial class AIRPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The LEFT JOIN keeps rows with no matching user, giving them a DBNull INIT; there is no
        /// ORDER BY, so row order is whatever SQL Server returns.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT A.APU_NO, A.STUD_NO, A.ENROL_NO, A.OFFER_NO, A.APU_DATE, A.FLIGHT, A.LOCATION_NO, A.NOTES, A.PU_BY, A.PU_FROM, A.PU_TO, A.STATUS_NO, U.INIT, A.WHO_DATE FROM AIRPORT A LEFT JOIN USERS U ON U.USER_NO = A.USER_NO WHERE A.STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// In every adapter, the number passed to FillWith, GetDataWith, Scalar or NonQuery is the
        /// command's position in the InitCommandCollection array, here 0 for the only command.
        /// </summary>
        public virtual int Fill(StudentDetail.AIRPORTDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.AIRPORTDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.AIRPORTDataTable>(0, STUD_NO);
    }

    public partial class ATTEND_TRACKINGTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Selects all ten table columns for one student, unordered.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ATTEND_TRACKING_NO, STUD_NO, CODE, FROM_DATE, TO_DATE, STATUS_NO, CREATE_DATE, CREATE_USER_NO, CURRENT_PERCENT, OVERALL_PERCENT FROM ATTEND_TRACKING WHERE STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// TableCommands receives the table name, ATTEND_TRACKING_NO, true and eight column-type
        /// pairs; CURRENT_PERCENT and OVERALL_PERCENT are selected but are not in this list.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "ATTEND_TRACKING", "ATTEND_TRACKING_NO", true,
            ("ATTEND_TRACKING_NO", SqlDbType.Int), ("STUD_NO", SqlDbType.Int), ("CODE", SqlDbType.NVarChar), ("FROM_DATE", SqlDbType.DateTime), ("TO_DATE", SqlDbType.DateTime), ("STATUS_NO", SqlDbType.Int), ("CREATE_DATE", SqlDbType.DateTime), ("CREATE_USER_NO", SqlDbType.Int));

        public virtual int Fill(StudentDetail.ATTEND_TRACKINGDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.ATTEND_TRACKINGDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.ATTEND_TRACKINGDataTable>(0, STUD_NO);
        /// <summary>
        /// Update takes a table, the whole dataset, one row or an array of rows; the dataset
        /// overload passes only its ATTEND_TRACKING table, and the single-row overload wraps the
        /// row in a one-element array.
        /// </summary>
        public virtual int Update(StudentDetail.ATTEND_TRACKINGDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(StudentDetail dataSet) => UpdateRows(dataSet.ATTEND_TRACKING);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class CONTACTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Selects every CONTACTS column for one student, unordered.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CONTACT_NO, STUD_NO, NAME, ADDRESS1, ADDRESS2, SUBURB, STATE, POSTCODE, PHONE1, PHONE2, EMAIL, CONTACT_INFO FROM CONTACTS WHERE STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Twelve column-type pairs, one for every CONTACTS column, with CONTACT_NO named as the
        /// key column and every text column given as NVarChar.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "CONTACTS", "CONTACT_NO", true,
            ("CONTACT_NO", SqlDbType.Int), ("STUD_NO", SqlDbType.Int), ("NAME", SqlDbType.NVarChar), ("ADDRESS1", SqlDbType.NVarChar), ("ADDRESS2", SqlDbType.NVarChar), ("SUBURB", SqlDbType.NVarChar), ("STATE", SqlDbType.NVarChar), ("POSTCODE", SqlDbType.NVarChar), ("PHONE1", SqlDbType.NVarChar), ("PHONE2", SqlDbType.NVarChar), ("EMAIL", SqlDbType.NVarChar), ("CONTACT_INFO", SqlDbType.NVarChar));

        public virtual int Fill(StudentDetail.CONTACTSDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.CONTACTSDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.CONTACTSDataTable>(0, STUD_NO);
        /// <summary>
        /// Same four Update forms as ATTEND_TRACKING; the dataset overload writes only the CONTACTS
        /// table.
        /// </summary>
        public virtual int Update(StudentDetail.CONTACTSDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(StudentDetail dataSet) => UpdateRows(dataSet.CONTACTS);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class DIARYTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT D.DIARY_NO, D.CUSTOMER_NO, D.DIARY_DATE, D.ATTENTION, D.CATEGORY_NO, D.SUMMARY, D.NOTES, D.USER_NO, D.WHO_DATE, U.INIT FROM DIARY D INNER JOIN STUDENT S ON S.CUSTOMER_NO = D.CUSTOMER_NO LEFT JOIN USERS U ON U.USER_NO = D.USER_NO WHERE S.STUD_NO = @STUD_NO ORDER BY D.DIARY_DATE DESC", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.DIARYDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.DIARYDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.DIARYDataTable>(0, STUD_NO);
    }

    public partial class ENROL_SIMPLETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 selects by STUD_NO; command 1 selects by CUSTOMER_NO through a join on
        /// STUDENT, so it returns the enrolments of every student with that customer number. Both
        /// order by start date and return the same 27 columns in the same order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ENROL_NO, STUD_NO, AGENT_NO, COURSE_NAME, CRT_TYPE, ST_DATE, END_DATE, CRSE_LEN, MODULE_COUNT, STATUS_NO, ARVD, COURSE_CODE, CRT_NAME, LOCATION_NO, AGENT_NAME, CUR_ATT, OVR_ATT, CLASS_1_NAME, CLASS_2_NAME, CLASS_3_NAME, CLASS_4_NAME, CLASS_5_NAME, CLASS_6_NAME, CLASS_7_NAME, CLASS_8_NAME, SUM, BALANCE FROM ENROL_SIMPLE WHERE STUD_NO = @STUD_NO ORDER BY ST_DATE", P("@STUD_NO", SqlDbType.Int)),
            Text("SELECT E.ENROL_NO, E.STUD_NO, E.AGENT_NO, E.COURSE_NAME, E.CRT_TYPE, E.ST_DATE, E.END_DATE, E.CRSE_LEN, E.MODULE_COUNT, E.STATUS_NO, E.ARVD, E.COURSE_CODE, E.CRT_NAME, E.LOCATION_NO, E.AGENT_NAME, E.CUR_ATT, E.OVR_ATT, E.CLASS_1_NAME, E.CLASS_2_NAME, E.CLASS_3_NAME, E.CLASS_4_NAME, E.CLASS_5_NAME, E.CLASS_6_NAME, E.CLASS_7_NAME, E.CLASS_8_NAME, E.SUM, E.BALANCE FROM ENROL_SIMPLE E INNER JOIN STUDENT S ON S.STUD_NO = E.STUD_NO WHERE S.CUSTOMER_NO = @CUSTOMER_NO ORDER BY E.ST_DATE", P("@CUSTOMER_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.ENROL_SIMPLEDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.ENROL_SIMPLEDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.ENROL_SIMPLEDataTable>(0, STUD_NO);
        /// <summary>
        /// GetDataByCustomerNo is the only method using command 1, and it has no Fill counterpart.
        /// </summary>
        public virtual StudentDetail.ENROL_SIMPLEDataTable GetDataByCustomerNo(int CUSTOMER_NO) => GetDataWith<StudentDetail.ENROL_SIMPLEDataTable>(1, CUSTOMER_NO);
    }

    public partial class HOMESTAYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// FAMILY_BEDS is LEFT JOINed on FAM_BED_NO, so a stay with no bed, or with a bed number
        /// matching nothing, still appears with a DBNull BED_DESC. DURATION uses integer division:
        /// 20 days gives 2, 13 gives 1, and a NULL TO_DATE makes DURATION DBNull.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT H.HOMESTAY_NO, H.STUD_NO, H.ENROL_NO, H.OFFER_NO, H.TOUR_GROUP_ID, H.FAMILY_NO, H.FAM_BED_NO, H.FAMILY_NAME, H.FROM_DATE, H.TO_DATE, H.STATUS_NO, H.NOTES, FB.BED_DESC, H.LOCATION_NO, DATEDIFF(DAY, H.FROM_DATE, H.TO_DATE) / 7 AS DURATION FROM HOMESTAY H LEFT JOIN FAMILY_BEDS FB ON FB.FAM_BED_NO = H.FAM_BED_NO WHERE H.STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.HOMESTAYDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.HOMESTAYDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.HOMESTAYDataTable>(0, STUD_NO);
    }

    public partial class HOMESTAY_PAYMENTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Selects all fourteen columns for one student, unordered; this adapter has no Update, so
        /// payment changes go through QueriesTableAdapter.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT HOMESTAY_PAY_NO, STUD_NO, FAMILY_NAME, FIRST_NAMES, PAY_DATE, PAID, ENROL_NO, FAMILY_NO, PERIOD_FROM, PERIOD_TO, FEE_NAME, GROSS_AMOUNT, NET_AMOUNT, SCHEDULE_NO FROM HOMESTAY_PAYMENTS WHERE STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.HOMESTAY_PAYMENTSDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.HOMESTAY_PAYMENTSDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.HOMESTAY_PAYMENTSDataTable>(0, STUD_NO);
    }

    public partial class INSURANCETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Reads INSURANCE directly, DISPLAY_NAME and INIT included, without joins;
        /// P_UPDATE_INSURANCE and P_DELETE_INSURANCE in QueriesTableAdapter change it.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CUSTOMER_INSURANCE_NO, STUD_NO, FROM_DATE, TO_DATE, NOTES, DISPLAY_NAME, INIT, CREATE_DATE FROM INSURANCE WHERE STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.INSURANCEDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.INSURANCEDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.INSURANCEDataTable>(0, STUD_NO);
    }

    public partial class ListStudentSentAttendanceLettersTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// A stored procedure named like the table supplies the rows; its result column names must
        /// match the mixed-case columns declared for the table.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.ListStudentSentAttendanceLetters", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.ListStudentSentAttendanceLettersDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.ListStudentSentAttendanceLettersDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.ListStudentSentAttendanceLettersDataTable>(0, STUD_NO);
    }

    public partial class OFFERTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// OFFER is joined to AGENT and USERS with LEFT JOINs so offers without an agent or user
        /// still load, unordered.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT O.OFFER_NO, O.STUD_NO, O.AGENT_NO, O.OFFER_DATE, O.STATUS_NO, A.AGENT_NAME, U.INIT, O.CREATE_DATE FROM OFFER O LEFT JOIN AGENT A ON A.AGENT_NO = O.AGENT_NO LEFT JOIN USERS U ON U.USER_NO = O.USER_NO WHERE O.STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.OFFERDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.OFFERDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.OFFERDataTable>(0, STUD_NO);
    }

    public partial class P_GET_EXISTING_STUD_BY_NAME_DOBTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The procedure takes first name, last name and date of birth in that order, and GetData
        /// passes its three arguments in the same order; this adapter has no Fill.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_EXISTING_STUD_BY_NAME_DOB", P("@FNAME", SqlDbType.NVarChar), P("@LNAME", SqlDbType.NVarChar), P("@DOB", SqlDbType.DateTime)),
        };

        public virtual StudentDetail.P_GET_EXISTING_STUD_BY_NAME_DOBDataTable GetData(string FNAME, string LNAME, DateTime DOB) => GetDataWith<StudentDetail.P_GET_EXISTING_STUD_BY_NAME_DOBDataTable>(0, FNAME, LNAME, DOB);
    }

    public partial class P_GET_STUD_CUR_ENROL_GROUP_INFOTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// One STUD_NO is the only input; GetData below is the single way to run it.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_STUD_CUR_ENROL_GROUP_INFO", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual StudentDetail.P_GET_STUD_CUR_ENROL_GROUP_INFODataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.P_GET_STUD_CUR_ENROL_GROUP_INFODataTable>(0, STUD_NO);
    }

    public partial class P_LIST_STUDENT_DOCUMENTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The document list comes from a procedure keyed by STUD_NO; Fill and GetData both run it.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_STUDENT_DOCUMENTS", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.P_LIST_STUDENT_DOCUMENTSDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.P_LIST_STUDENT_DOCUMENTSDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.P_LIST_STUDENT_DOCUMENTSDataTable>(0, STUD_NO);
    }

    public partial class STUDENTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// NICKNAME is the one column not taken from STUDENT; the LEFT JOIN leaves it DBNull when
        /// the student has no nickname row and would return the student once per row if there were
        /// several. PHOTO is not selected; GetStudentPhoto reads it separately.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT S.STUD_NO, S.CUSTOMER_NO, S.EXT_STN, S.TITLE, S.FNAME, S.MNAME, S.LNAME, SN.NICKNAME, S.GENDER, S.OS, S.DOB, S.COUNTRY_NO, S.O_COUNTRY_NO, S.LANGUAGE_NO, S.POST_TO, S.LADDR1, S.LADDR2, S.LADDR3, S.LSUB, S.LSTATE, S.LPCODE, S.L_PH, S.L_FAX, S.OADDR1, S.OADDR2, S.OADDR3, S.OSUB, S.OSTATE, S.OPCODE, S.O_PH, S.O_FAX, S.MOBILE, S.EMAIL, S.NOTES, S.CUSTOM_1, S.CUSTOM_2, S.CUSTOM_3, S.CUSTOM_4, S.CUSTOM_5, S.CUSTOM_6, S.CUSTOM_7, S.CUSTOM_8, S.CUSTOM_9, S.CUSTOM_10, S.PHOTO_BLOB_ID, S.NZQA_NSN, S.WHO_DATE, S.AVETMISS_HIGHEST_SCHOOL, S.AVETMISS_HIGHEST_SCHOOL_YEAR, S.AVETMISS_INDIGENOUS_STATUS, S.AVETMISS_LABOUR_FORCE_STATUS, S.AVETMISS_COUNTRY_OF_BIRTH, S.AVETMISS_DISABILITIES, S.AVETMISS_PRIOR_EDUCATIONS, S.AVETMISS_AT_SCHOOL_FLAG, S.AVETMISS_PROFICIENCY_IN_ENG, S.AVETMISS_STATE, S.AVETMISS_STREETNUMBER, S.AVETMISS_STREETNAME, S.AVETMISS_BUILDINGPROPERTYNAME, S.AVETMISS_FLATUNITDETAILS, S.AVETMISS_POSTALDELIVERYBOX, S.AVETMISS_USI, S.AVETMISS_SURVEY_CONTACT_STATUS FROM STUDENT S LEFT JOIN STUDENT_NICKNAME SN ON SN.STUD_NO = S.STUD_NO WHERE S.STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.STUDENTDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.STUDENTDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.STUDENTDataTable>(0, STUD_NO);
    }

    public partial class STUDENT_SURVEYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Selects every survey of one student, unordered, with no joins.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT STUDENT_SURVEY_ID, STUD_NO, SURVEY_TYPE_ID, SURVEY_DATE, COMMENTS FROM STUDENT_SURVEY WHERE STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.STUDENT_SURVEYDataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.STUDENT_SURVEYDataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.STUDENT_SURVEYDataTable>(0, STUD_NO);
    }

    public partial class STUDENT_SURVEY_DATATableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT D.STUDENT_SURVEY_ID, D.SURVEY_FIELDS_ID, D.FILLIN_TEXT, D.SURVEY_GROUP_VALUE_ID FROM STUDENT_SURVEY_DATA D INNER JOIN STUDENT_SURVEY S ON S.STUDENT_SURVEY_ID = D.STUDENT_SURVEY_ID WHERE S.STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.STUDENT_SURVEY_DATADataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.STUDENT_SURVEY_DATADataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.STUDENT_SURVEY_DATADataTable>(0, STUD_NO);
    }

    public partial class VISATableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text(@"SELECT V.CUSTOMER_VISA_NO, S.STUD_NO, V.TYPE_NO AS VISA_TYPE, V.CODE AS VISA_NO, V.FROM_DATE, V.TO_DATE, U.INIT, V.CREATE_DATE FROM CUSTOMER_VISA V INNER JOIN STUDENT S ON S.CUSTOMER_NO = V.CUSTOMER_NO
LEFT JOIN USERS U ON U.USER_NO = V.USER_NO WHERE S.STUD_NO = @STUD_NO AND V.DELETE_DATE IS NULL ORDER BY V.FROM_DATE", P("@STUD_NO", SqlDbType.Int)),
        };

        public virtual int Fill(StudentDetail.VISADataTable dataTable, int STUD_NO) => FillWith(0, dataTable, STUD_NO);
        public virtual StudentDetail.VISADataTable GetData(int STUD_NO) => GetDataWith<StudentDetail.VISADataTable>(0, STUD_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter, Documents.IDocumentRepositoryQueriesTableAdapter
    {
        /// <summary>
        /// Twenty-eight commands, each addressed by its position in this array; the methods below
        /// pass those positions to Scalar or NonQuery, so adding a command anywhere but the end
        /// shifts every later index and the methods must be renumbered to match.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT NOTES FROM OFFER WHERE OFFER_NO = @OFFER_NO", P("@OFFER_NO", SqlDbType.Int)),
            Text("SELECT PHOTO FROM STUDENT WHERE STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
            Text("SELECT PHOTO_BLOB_ID FROM STUDENT WHERE STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int)),
            Procedure("dbo.P_ADD_STUDENT_DOCUMENT", P("@STUD_NO", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@DATA", SqlDbType.VarBinary)),
            Procedure("dbo.P_ADD_STUDENT_DOCUMENT", P("@STUD_NO", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@AZURE_BLOB_ID", SqlDbType.UniqueIdentifier), P("@FILE_SIZE", SqlDbType.Int)),
            Procedure("dbo.P_CHANGE_HOMESTAY_PAYMENT_DATE", P("@HOMESTAY_PAY_NO", SqlDbType.Int), P("@PAY_DATE", SqlDbType.DateTime), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_AIRPORT", P("@APU_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_HOMESTAY", P("@HOMESTAY_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_HOMESTAY_PAYMENT", P("@HOMESTAY_PAY_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_INSURANCE", P("@CUSTOMER_INSURANCE_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_STUDENT_DOCUMENT", P("@ID", SqlDbType.Int)),
            Procedure("dbo.P_GET_STUDENT_DOCUMENT", P("@ID", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_STUDENT_SURVEY", P("@STUDENT_SURVEY_ID", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_STUDENT_VISA", P("@CUSTOMER_VISA_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_NEXT_STUDENT_NO"),
            Procedure("dbo.P_INSERT_STUDENT", Out("@STUD_NO", SqlDbType.Int, ParameterDirection.Output), P("@EXT_STN", SqlDbType.NVarChar), P("@TITLE", SqlDbType.NVarChar), P("@LNAME", SqlDbType.NVarChar), P("@FNAME", SqlDbType.NVarChar), P("@MNAME", SqlDbType.NVarChar), P("@OS", SqlDbType.SmallInt), P("@GENDER", SqlDbType.NVarChar), P("@COUNTRY_NO", SqlDbType.Int), P("@DOB", SqlDbType.DateTime), P("@POST_TO", SqlDbType.SmallInt), P("@LADDR1", SqlDbType.NVarChar), P("@LADDR2", SqlDbType.NVarChar), P("@LADDR3", SqlDbType.NVarChar), P("@LSUB", SqlDbType.NVarChar), P("@LSTATE", SqlDbType.NVarChar), P("@LPCODE", SqlDbType.NVarChar), P("@L_PH", SqlDbType.NVarChar), P("@L_FAX", SqlDbType.NVarChar), P("@OADDR1", SqlDbType.NVarChar), P("@OADDR2", SqlDbType.NVarChar), P("@OADDR3", SqlDbType.NVarChar), P("@OSUB", SqlDbType.NVarChar), P("@OSTATE", SqlDbType.NVarChar), P("@OPCODE", SqlDbType.NVarChar), P("@O_PH", SqlDbType.NVarChar), P("@O_FAX", SqlDbType.NVarChar), P("@MOBILE", SqlDbType.NVarChar), P("@EMAIL", SqlDbType.NVarChar), P("@USER_NO", SqlDbType.Int), P("@PHOTO", SqlDbType.VarBinary), P("@LANGUAGE_NO", SqlDbType.Int), P("@NOTES", SqlDbType.NVarChar), P("@CUSTOM_1", SqlDbType.NVarChar), P("@CUSTOM_2", SqlDbType.NVarChar), P("@CUSTOM_3", SqlDbType.NVarChar), P("@CUSTOM_4", SqlDbType.NVarChar), P("@CUSTOM_5", SqlDbType.NVarChar), P("@CUSTOM_6", SqlDbType.NVarChar), P("@CUSTOM_7", SqlDbType.NVarChar), P("@CUSTOM_8", SqlDbType.NVarChar), P("@CUSTOM_9", SqlDbType.NVarChar), P("@CUSTOM_10", SqlDbType.NVarChar), P("@O_COUNTRY_NO", SqlDbType.Int), P("@AVETMISS_HIGHEST_SCHOOL", SqlDbType.SmallInt), P("@AVETMISS_HIGHEST_SCHOOL_YEAR", SqlDbType.SmallInt), P("@AVETMISS_INDIGENOUS_STATUS", SqlDbType.SmallInt), P("@AVETMISS_LABOUR_FORCE_STATUS", SqlDbType.SmallInt), P("@AVETMISS_COUNTRY_OF_BIRTH", SqlDbType.NVarChar), P("@AVETMISS_DISABILITIES", SqlDbType.SmallInt), P("@AVETMISS_PRIOR_EDUCATIONS", SqlDbType.SmallInt), P("@AVETMISS_AT_SCHOOL_FLAG", SqlDbType.Bit), P("@AVETMISS_PROFICIENCY_IN_ENG", SqlDbType.SmallInt), P("@AVETMISS_STATE", SqlDbType.SmallInt), P("@PHOTO_BLOB_ID", SqlDbType.UniqueIdentifier), P("@AVETMISS_STREETNUMBER", SqlDbType.NVarChar), P("@AVETMISS_STREETNAME", SqlDbType.NVarChar), P("@AVETMISS_BUILDINGPROPERTYNAME", SqlDbType.NVarChar), P("@AVETMISS_FLATUNITDETAILS", SqlDbType.NVarChar), P("@AVETMISS_POSTALDELIVERYBOX", SqlDbType.NVarChar), P("@AVETMISS_USI", SqlDbType.NVarChar), P("@NZQA_NSN", SqlDbType.NVarChar), P("@AVETMISS_SURVEY_CONTACT_STATUS", SqlDbType.SmallInt)),
            Procedure("dbo.P_INSERT_STUDENT_SURVEY", P("@STUD_NO", SqlDbType.Int), P("@SURVEY_TYPE_ID", SqlDbType.Int), P("@SURVEY_DATE", SqlDbType.DateTime), P("@COMMENTS", SqlDbType.NVarChar), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_STUDENT_VISA", P("@STUD_NO", SqlDbType.Int), P("@VISA_TYPE", SqlDbType.Int), P("@VISA_NO", SqlDbType.NVarChar), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_IS_STUDENT_NO_AVAILABLE", P("@EXT_STN", SqlDbType.NVarChar)),
            Procedure("dbo.P_UPDATE_HOMESTAY_NOTES", P("@HOMESTAY_NO", SqlDbType.Int), P("@NOTES", SqlDbType.NVarChar)),
            Procedure("dbo.P_UPDATE_HOMESTAY_PLACEMENT", P("@HOMESTAY_NO", SqlDbType.Int), P("@FAMILY_NO", SqlDbType.Int), P("@FAM_BED_NO", SqlDbType.Int)),
            Procedure("dbo.P_UPDATE_INSURANCE", P("@CUSTOMER_INSURANCE_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@NOTES", SqlDbType.NVarChar)),
            Procedure("dbo.P_UPDATE_STUDENT", P("@STUD_NO", SqlDbType.Int), P("@EXT_STN", SqlDbType.NVarChar), P("@TITLE", SqlDbType.NVarChar), P("@LNAME", SqlDbType.NVarChar), P("@FNAME", SqlDbType.NVarChar), P("@MNAME", SqlDbType.NVarChar), P("@OS", SqlDbType.SmallInt), P("@GENDER", SqlDbType.NVarChar), P("@COUNTRY_NO", SqlDbType.Int), P("@DOB", SqlDbType.DateTime), P("@POST_TO", SqlDbType.SmallInt), P("@LADDR1", SqlDbType.NVarChar), P("@LADDR2", SqlDbType.NVarChar), P("@LADDR3", SqlDbType.NVarChar), P("@LSUB", SqlDbType.NVarChar), P("@LSTATE", SqlDbType.NVarChar), P("@LPCODE", SqlDbType.NVarChar), P("@L_PH", SqlDbType.NVarChar), P("@L_FAX", SqlDbType.NVarChar), P("@OADDR1", SqlDbType.NVarChar), P("@OADDR2", SqlDbType.NVarChar), P("@OADDR3", SqlDbType.NVarChar), P("@OSUB", SqlDbType.NVarChar), P("@OSTATE", SqlDbType.NVarChar), P("@OPCODE", SqlDbType.NVarChar), P("@O_PH", SqlDbType.NVarChar), P("@O_FAX", SqlDbType.NVarChar), P("@MOBILE", SqlDbType.NVarChar), P("@EMAIL", SqlDbType.NVarChar), P("@USER_NO", SqlDbType.Int), P("@LANGUAGE_NO", SqlDbType.Int), P("@NOTES", SqlDbType.NVarChar), P("@CUSTOM_1", SqlDbType.NVarChar), P("@CUSTOM_2", SqlDbType.NVarChar), P("@CUSTOM_3", SqlDbType.NVarChar), P("@CUSTOM_4", SqlDbType.NVarChar), P("@CUSTOM_5", SqlDbType.NVarChar), P("@CUSTOM_6", SqlDbType.NVarChar), P("@CUSTOM_7", SqlDbType.NVarChar), P("@CUSTOM_8", SqlDbType.NVarChar), P("@CUSTOM_9", SqlDbType.NVarChar), P("@CUSTOM_10", SqlDbType.NVarChar), P("@O_COUNTRY_NO", SqlDbType.Int), P("@AVETMISS_HIGHEST_SCHOOL", SqlDbType.SmallInt), P("@AVETMISS_HIGHEST_SCHOOL_YEAR", SqlDbType.SmallInt), P("@AVETMISS_INDIGENOUS_STATUS", SqlDbType.SmallInt), P("@AVETMISS_LABOUR_FORCE_STATUS", SqlDbType.SmallInt), P("@AVETMISS_COUNTRY_OF_BIRTH", SqlDbType.NVarChar), P("@AVETMISS_DISABILITIES", SqlDbType.SmallInt), P("@AVETMISS_PRIOR_EDUCATIONS", SqlDbType.SmallInt), P("@AVETMISS_AT_SCHOOL_FLAG", SqlDbType.Bit), P("@AVETMISS_PROFICIENCY_IN_ENG", SqlDbType.SmallInt), P("@AVETMISS_STATE", SqlDbType.SmallInt), P("@AVETMISS_STREETNUMBER", SqlDbType.NVarChar), P("@AVETMISS_STREETNAME", SqlDbType.NVarChar), P("@AVETMISS_BUILDINGPROPERTYNAME", SqlDbType.NVarChar), P("@AVETMISS_FLATUNITDETAILS", SqlDbType.NVarChar), P("@AVETMISS_POSTALDELIVERYBOX", SqlDbType.NVarChar), P("@AVETMISS_USI", SqlDbType.NVarChar), P("@NZQA_NSN", SqlDbType.NVarChar), P("@AVETMISS_SURVEY_CONTACT_STATUS", SqlDbType.SmallInt)),
            Procedure("dbo.P_UPDATE_STUDENT_SURVEY", P("@STUDENT_SURVEY_ID", SqlDbType.Int), P("@SURVEY_DATE", SqlDbType.DateTime), P("@COMMENTS", SqlDbType.NVarChar), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_UPDATE_STUDENT_VISA", P("@CUSTOMER_VISA_NO", SqlDbType.Int), P("@VISA_TYPE", SqlDbType.Int), P("@VISA_NO", SqlDbType.NVarChar), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.QB_RESET_STUD_TRANS", P("@STUD_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@RESYNC_ACCOMMODATION", SqlDbType.Bit)),
            Text("UPDATE STUDENT SET PHOTO = @PHOTO WHERE STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int), P("@PHOTO", SqlDbType.VarBinary)),
            Text("UPDATE STUDENT SET PHOTO_BLOB_ID = @PHOTO_BLOB_ID WHERE STUD_NO = @STUD_NO", P("@STUD_NO", SqlDbType.Int), P("@PHOTO_BLOB_ID", SqlDbType.UniqueIdentifier)),
        };

        /// <summary>
        /// GetOfferNotes and GetStudentPhoto return the untyped scalar result, leaving the caller
        /// to cast it.
        /// </summary>
        public virtual object GetOfferNotes(int OFFER_NO) => Scalar(0, OFFER_NO);
        public virtual object GetStudentPhoto(int STUD_NO) => Scalar(1, STUD_NO);
        /// <summary>
        /// The (Guid?) cast turns a null reference into null and a boxed Guid into its value, but
        /// throws InvalidCastException for any other object, DBNull.Value included.
        /// </summary>
        public virtual Guid? GetStudentPhotoBlobId(int STUD_NO) => (Guid?)Scalar(2, STUD_NO);
        public virtual int P_ADD_STUDENT_DOCUMENT(int? STUD_NO, string NAME, byte[] DATA) => NonQuery(3, STUD_NO, NAME, DATA);
        public virtual int P_ADD_STUDENT_DOCUMENT(int? STUD_NO, string NAME, Guid? AZURE_BLOB_ID, int? FILE_SIZE) => NonQuery(4, STUD_NO, NAME, AZURE_BLOB_ID, FILE_SIZE);
        /// <summary>
        /// The new PAY_DATE travels with a USER_NO, as do the insurance and visa deletes and the
        /// survey and visa writes.
        /// </summary>
        public virtual int P_CHANGE_HOMESTAY_PAYMENT_DATE(int? HOMESTAY_PAY_NO, DateTime? PAY_DATE, int? USER_NO) => NonQuery(5, HOMESTAY_PAY_NO, PAY_DATE, USER_NO);
        /// <summary>
        /// Deletes of airport and homestay rows take only the row's key; P_DELETE_INSURANCE and
        /// P_DELETE_STUDENT_VISA also take a USER_NO.
        /// </summary>
        public virtual int P_DELETE_AIRPORT(int? APU_NO) => NonQuery(6, APU_NO);
        public virtual int P_DELETE_HOMESTAY(int? HOMESTAY_NO) => NonQuery(7, HOMESTAY_NO);
        public virtual int P_DELETE_HOMESTAY_PAYMENT(int? HOMESTAY_PAY_NO) => NonQuery(8, HOMESTAY_PAY_NO);
        public virtual int P_DELETE_INSURANCE(int? CUSTOMER_INSURANCE_NO, int? USER_NO) => NonQuery(9, CUSTOMER_INSURANCE_NO, USER_NO);
        /// <summary>
        /// Document deletes and reads are keyed by the ID column of P_LIST_STUDENT_DOCUMENTS.
        /// </summary>
        public virtual int P_DELETE_STUDENT_DOCUMENT(int? ID) => NonQuery(10, ID);
        /// <summary>
        /// Run through Scalar, so a single object comes back; Get below casts it to byte[].
        /// </summary>
        public virtual object P_GET_STUDENT_DOCUMENT(int? ID) => Scalar(11, ID);
        /// <summary>
        /// Survey deletes take only STUDENT_SURVEY_ID.
        /// </summary>
        public virtual int P_DELETE_STUDENT_SURVEY(int? STUDENT_SURVEY_ID) => NonQuery(12, STUDENT_SURVEY_ID);
        public virtual int P_DELETE_STUDENT_VISA(int? CUSTOMER_VISA_NO, int? USER_NO) => NonQuery(13, CUSTOMER_VISA_NO, USER_NO);
        /// <summary>
        /// Takes no arguments; the next number comes back as an untyped object for the caller to
        /// convert.
        /// </summary>
        public virtual object P_GET_NEXT_STUDENT_NO() => Scalar(14);
        public virtual int P_INSERT_STUDENT(out int? STUD_NO, string EXT_STN, string TITLE, string LNAME, string FNAME, string MNAME, short? OS, string GENDER, int? COUNTRY_NO, DateTime? DOB, short? POST_TO, string LADDR1, string LADDR2, string LADDR3, string LSUB, string LSTATE, string LPCODE, string L_PH, string L_FAX, string OADDR1, string OADDR2, string OADDR3, string OSUB, string OSTATE, string OPCODE, string O_PH, string O_FAX, string MOBILE, string EMAIL, int? USER_NO, byte[] PHOTO, int? LANGUAGE_NO, string NOTES, string CUSTOM_1, string CUSTOM_2, string CUSTOM_3, string CUSTOM_4, string CUSTOM_5, string CUSTOM_6, string CUSTOM_7, string CUSTOM_8, string CUSTOM_9, string CUSTOM_10, int? O_COUNTRY_NO, short? AVETMISS_HIGHEST_SCHOOL, short? AVETMISS_HIGHEST_SCHOOL_YEAR, short? AVETMISS_INDIGENOUS_STATUS, short? AVETMISS_LABOUR_FORCE_STATUS, string AVETMISS_COUNTRY_OF_BIRTH, short? AVETMISS_DISABILITIES, short? AVETMISS_PRIOR_EDUCATIONS, bool? AVETMISS_AT_SCHOOL_FLAG, short? AVETMISS_PROFICIENCY_IN_ENG, short? AVETMISS_STATE, Guid? PHOTO_BLOB_ID, string AVETMISS_STREETNUMBER, string AVETMISS_STREETNAME, string AVETMISS_BUILDINGPROPERTYNAME, string AVETMISS_FLATUNITDETAILS, string AVETMISS_POSTALDELIVERYBOX, string AVETMISS_USI, string NZQA_NSN, short? AVETMISS_SURVEY_CONTACT_STATUS)
        {
            // The arguments follow the order of the command's input parameters exactly, PHOTO and
            // PHOTO_BLOB_ID included; adding a parameter to the command means adding its argument
            // at the same place here.
            int result = NonQuery(15, EXT_STN, TITLE, LNAME, FNAME, MNAME, OS, GENDER, COUNTRY_NO, DOB, POST_TO, LADDR1, LADDR2, LADDR3, LSUB, LSTATE, LPCODE, L_PH, L_FAX, OADDR1, OADDR2, OADDR3, OSUB, OSTATE, OPCODE, O_PH, O_FAX, MOBILE, EMAIL, USER_NO, PHOTO, LANGUAGE_NO, NOTES, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, CUSTOM_10, O_COUNTRY_NO, AVETMISS_HIGHEST_SCHOOL, AVETMISS_HIGHEST_SCHOOL_YEAR, AVETMISS_INDIGENOUS_STATUS, AVETMISS_LABOUR_FORCE_STATUS, AVETMISS_COUNTRY_OF_BIRTH, AVETMISS_DISABILITIES, AVETMISS_PRIOR_EDUCATIONS, AVETMISS_AT_SCHOOL_FLAG, AVETMISS_PROFICIENCY_IN_ENG, AVETMISS_STATE, PHOTO_BLOB_ID, AVETMISS_STREETNUMBER, AVETMISS_STREETNAME, AVETMISS_BUILDINGPROPERTYNAME, AVETMISS_FLATUNITDETAILS, AVETMISS_POSTALDELIVERYBOX, AVETMISS_USI, NZQA_NSN, AVETMISS_SURVEY_CONTACT_STATUS);
            // ParameterValue reads @STUD_NO from command 15 after it has run, which is why this
            // comes after NonQuery; the (int?) cast gives null for a null reference and throws
            // InvalidCastException for DBNull.Value or any non-int.
            STUD_NO = (int?)ParameterValue(15, "@STUD_NO");
            // The value returned is NonQuery's result, not the new student number, which leaves
            // through STUD_NO.
            return result;
        }
        /// <summary>
        /// Unlike the other insert and update methods, this one runs its procedure through Scalar
        /// and unboxes with (int): a null result throws NullReferenceException, and DBNull.Value or
        /// a non-int throws InvalidCastException.
        /// </summary>
        public virtual int P_INSERT_STUDENT_SURVEY(int? STUD_NO, int? SURVEY_TYPE_ID, DateTime? SURVEY_DATE, string COMMENTS, int? USER_NO) => (int)Scalar(16, STUD_NO, SURVEY_TYPE_ID, SURVEY_DATE, COMMENTS, USER_NO);
        /// <summary>
        /// Returns NonQuery's result; no number for the new visa comes back.
        /// </summary>
        public virtual int P_INSERT_STUDENT_VISA(int? STUD_NO, int? VISA_TYPE, string VISA_NO, DateTime? FROM_DATE, DateTime? TO_DATE, int? USER_NO) => NonQuery(17, STUD_NO, VISA_TYPE, VISA_NO, FROM_DATE, TO_DATE, USER_NO);
        /// <summary>
        /// The availability result comes back as an untyped object for the caller to convert.
        /// </summary>
        public virtual object P_IS_STUDENT_NO_AVAILABLE(string EXT_STN) => Scalar(18, EXT_STN);
        public virtual int P_UPDATE_HOMESTAY_NOTES(int? HOMESTAY_NO, string NOTES) => NonQuery(19, HOMESTAY_NO, NOTES);
        /// <summary>
        /// FAMILY_NO and FAM_BED_NO are sent together, the same pair HOMESTAYRow can clear to
        /// DBNull.
        /// </summary>
        public virtual int P_UPDATE_HOMESTAY_PLACEMENT(int? HOMESTAY_NO, int? FAMILY_NO, int? FAM_BED_NO) => NonQuery(20, HOMESTAY_NO, FAMILY_NO, FAM_BED_NO);
        public virtual int P_UPDATE_INSURANCE(int? CUSTOMER_INSURANCE_NO, DateTime? FROM_DATE, DateTime? TO_DATE, string NOTES) => NonQuery(21, CUSTOMER_INSURANCE_NO, FROM_DATE, TO_DATE, NOTES);
        /// <summary>
        /// Same order as P_INSERT_STUDENT, but STUD_NO is an ordinary first input and PHOTO and
        /// PHOTO_BLOB_ID are absent, so photo changes go through UpdateStudentPhoto and
        /// UpdateStudentPhotoBlobId; USER_NO follows EMAIL in both lists.
        /// </summary>
        public virtual int P_UPDATE_STUDENT(int? STUD_NO, string EXT_STN, string TITLE, string LNAME, string FNAME, string MNAME, short? OS, string GENDER, int? COUNTRY_NO, DateTime? DOB, short? POST_TO, string LADDR1, string LADDR2, string LADDR3, string LSUB, string LSTATE, string LPCODE, string L_PH, string L_FAX, string OADDR1, string OADDR2, string OADDR3, string OSUB, string OSTATE, string OPCODE, string O_PH, string O_FAX, string MOBILE, string EMAIL, int? USER_NO, int? LANGUAGE_NO, string NOTES, string CUSTOM_1, string CUSTOM_2, string CUSTOM_3, string CUSTOM_4, string CUSTOM_5, string CUSTOM_6, string CUSTOM_7, string CUSTOM_8, string CUSTOM_9, string CUSTOM_10, int? O_COUNTRY_NO, short? AVETMISS_HIGHEST_SCHOOL, short? AVETMISS_HIGHEST_SCHOOL_YEAR, short? AVETMISS_INDIGENOUS_STATUS, short? AVETMISS_LABOUR_FORCE_STATUS, string AVETMISS_COUNTRY_OF_BIRTH, short? AVETMISS_DISABILITIES, short? AVETMISS_PRIOR_EDUCATIONS, bool? AVETMISS_AT_SCHOOL_FLAG, short? AVETMISS_PROFICIENCY_IN_ENG, short? AVETMISS_STATE, string AVETMISS_STREETNUMBER, string AVETMISS_STREETNAME, string AVETMISS_BUILDINGPROPERTYNAME, string AVETMISS_FLATUNITDETAILS, string AVETMISS_POSTALDELIVERYBOX, string AVETMISS_USI, string NZQA_NSN, short? AVETMISS_SURVEY_CONTACT_STATUS) => NonQuery(22, STUD_NO, EXT_STN, TITLE, LNAME, FNAME, MNAME, OS, GENDER, COUNTRY_NO, DOB, POST_TO, LADDR1, LADDR2, LADDR3, LSUB, LSTATE, LPCODE, L_PH, L_FAX, OADDR1, OADDR2, OADDR3, OSUB, OSTATE, OPCODE, O_PH, O_FAX, MOBILE, EMAIL, USER_NO, LANGUAGE_NO, NOTES, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, CUSTOM_10, O_COUNTRY_NO, AVETMISS_HIGHEST_SCHOOL, AVETMISS_HIGHEST_SCHOOL_YEAR, AVETMISS_INDIGENOUS_STATUS, AVETMISS_LABOUR_FORCE_STATUS, AVETMISS_COUNTRY_OF_BIRTH, AVETMISS_DISABILITIES, AVETMISS_PRIOR_EDUCATIONS, AVETMISS_AT_SCHOOL_FLAG, AVETMISS_PROFICIENCY_IN_ENG, AVETMISS_STATE, AVETMISS_STREETNUMBER, AVETMISS_STREETNAME, AVETMISS_BUILDINGPROPERTYNAME, AVETMISS_FLATUNITDETAILS, AVETMISS_POSTALDELIVERYBOX, AVETMISS_USI, NZQA_NSN, AVETMISS_SURVEY_CONTACT_STATUS);
        /// <summary>
        /// Survey updates change only the date and comments, with a USER_NO; the survey type is set
        /// only at insert.
        /// </summary>
        public virtual int P_UPDATE_STUDENT_SURVEY(int? STUDENT_SURVEY_ID, DateTime? SURVEY_DATE, string COMMENTS, int? USER_NO) => NonQuery(23, STUDENT_SURVEY_ID, SURVEY_DATE, COMMENTS, USER_NO);
        /// <summary>
        /// Takes the same values as P_INSERT_STUDENT_VISA but keyed by CUSTOMER_VISA_NO instead of
        /// STUD_NO.
        /// </summary>
        public virtual int P_UPDATE_STUDENT_VISA(int? CUSTOMER_VISA_NO, int? VISA_TYPE, string VISA_NO, DateTime? FROM_DATE, DateTime? TO_DATE, int? USER_NO) => NonQuery(24, CUSTOMER_VISA_NO, VISA_TYPE, VISA_NO, FROM_DATE, TO_DATE, USER_NO);
        /// <summary>
        /// RESYNC_ACCOMMODATION is sent as a Bit, so true and false arrive as 1 and 0.
        /// </summary>
        public virtual int QB_RESET_STUD_TRANS(int? STUD_NO, DateTime? FROM_DATE, bool? RESYNC_ACCOMMODATION) => NonQuery(25, STUD_NO, FROM_DATE, RESYNC_ACCOMMODATION);
        /// <summary>
        /// The two photo writes are plain UPDATE statements, not procedures; each changes every
        /// STUDENT row with that STUD_NO and nothing when the number matches no student.
        /// </summary>
        public virtual int UpdateStudentPhoto(int? STUD_NO, byte[] PHOTO) => NonQuery(26, STUD_NO, PHOTO);
        public virtual int UpdateStudentPhotoBlobId(int? STUD_NO, Guid? PHOTO_BLOB_ID) => NonQuery(27, STUD_NO, PHOTO_BLOB_ID);

        // The document list of the student's documents window (Documents.DocumentRepositoryBase).
        public void Add(int entityId, string fileName, byte[] data) => P_ADD_STUDENT_DOCUMENT(entityId, fileName, data);
        /// <summary>
        /// The interface overloads adapt to the methods above: entityId becomes STUD_NO and length
        /// becomes FILE_SIZE, each converting implicitly to its nullable parameter type.
        /// </summary>
        public void Add(int entityId, string fileName, Guid blobId, int length) => P_ADD_STUDENT_DOCUMENT(entityId, fileName, blobId, length);
        /// <summary>
        /// The NonQuery result is discarded, so callers of Delete cannot tell whether a row was
        /// removed.
        /// </summary>
        public void Delete(int id) => P_DELETE_STUDENT_DOCUMENT(id);
        /// <summary>
        /// The (byte[]) cast yields null for a null reference and throws InvalidCastException for
        /// DBNull.Value or any non-array result.
        /// </summary>
        public void Get(int id, out byte[] data) => data = (byte[])P_GET_STUDENT_DOCUMENT(id);
    }
}
