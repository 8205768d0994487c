using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DataSets.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ReportDataSets.Tests")]

namespace SelnoVel.Stars.DataSets
{
    // The plumbing Visual Studio's typed DataSet generator repeats in every table, row and adapter,
    // written once. The DataSet files beside this one hold the typed members the windows use.

    /// <summary>Base of the typed DataSets: the DataSet with its typed tables and relations.</summary>
    public abstract class TypedDataSet : DataSet
    {
        protected TypedDataSet(string name, params DataTable[] tables)
        {
            DataSetName = name;
            Namespace = "http://tempuri.org/" + name + ".xsd";
            Tables.AddRange(tables);
        }

        protected void Relate(string name, DataColumn parent, DataColumn child) =>
            Relations.Add(new DataRelation(name, new[] { parent }, new[] { child }, false));
    }

    /// <summary>Base of the typed tables: typed rows, row count and enumeration (the LINQ to DataSet queries of TypedTableBase).</summary>
    public abstract class TypedDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        protected TypedDataTable(string name)
        {
            TableName = name;
            BeginInit();
            InitClass();
            EndInit();
        }

        /// <summary>Adds the table's columns and key.</summary>
        protected abstract void InitClass();

        public int Count => Rows.Count;

        public TRow this[int index] => (TRow)Rows[index];

        protected DataColumn Column(string name, Type type)
        {
            DataColumn column = new DataColumn(name, type);
            Columns.Add(column);
            return column;
        }

        /// <summary>The primary key; an identity key counts down from -1 in new rows until the database assigns it.</summary>
        protected void Key(bool identity, params DataColumn[] columns)
        {
            foreach (DataColumn column in columns)
            {
                column.AllowDBNull = false;
                if (identity)
                {
                    column.AutoIncrement = true;
                    column.AutoIncrementSeed = -1;
                    column.AutoIncrementStep = -1;
                }
            }
            Constraints.Add(new UniqueConstraint("Constraint1", columns, true));
        }

        protected TRow AddRow(params object[] values) => (TRow)Rows.Add(values);

        protected override Type GetRowType() => typeof(TRow);
    }

    /// <summary>Base of the typed rows: a column read throws StrongTypingException on DBNull, as generated.</summary>
    public abstract class TypedDataRow : DataRow
    {
        protected TypedDataRow(DataRowBuilder builder) : base(builder) { }

        protected T GetValue<T>(string column)
        {
            object value = this[column];
            if (value is DBNull && Nullable.GetUnderlyingType(typeof(T)) != null)
                return default(T);
            if (value is DBNull)
                throw new StrongTypingException("The value for column '" + column + "' in table '" + Table.TableName + "' is DBNull.", new InvalidCastException());
            return (T)value;
        }

        protected T ParentRow<T>(string relation) where T : DataRow =>
            (T)GetParentRow(Table.ParentRelations[relation]);

        protected T[] ChildRows<T>(string relation) where T : DataRow =>
            (T[])GetChildRows(Table.ChildRelations[relation]);
    }

    /// <summary>
    /// Base of the table adapters and QueriesTableAdapters: connection, transaction, the command
    /// collection (selects and stored procedures) and the data adapter whose insert, update and
    /// delete commands write a table back.
    /// </summary>
    public abstract class TypedTableAdapter : ExtendedTableAdapter
    {
        private SqlDataAdapter _adapter;
        private SqlConnection _connection;
        private SqlTransaction _transaction;
        private SqlCommand[] _commandCollection;

        public bool ClearBeforeFill { get; set; } = true;

        protected internal SqlDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                {
                    _adapter = new SqlDataAdapter();
                    InitAdapter(_adapter);
                    SetConnection(_adapter.InsertCommand, _adapter.UpdateCommand, _adapter.DeleteCommand);
                }
                return _adapter;
            }
        }

        internal SqlConnection Connection
        {
            get
            {
                if (_connection == null)
                    _connection = new SqlConnection(ConnectionString);
                return _connection;
            }
            set
            {
                _connection = value;
                SetConnection(CommandCollection);
                if (_adapter != null)
                    SetConnection(_adapter.InsertCommand, _adapter.UpdateCommand, _adapter.DeleteCommand);
            }
        }

        internal SqlTransaction Transaction
        {
            get => _transaction;
            set
            {
                _transaction = value;
                foreach (SqlCommand command in CommandCollection)
                    command.Transaction = value;
                foreach (SqlCommand command in new[] { Adapter.InsertCommand, Adapter.UpdateCommand, Adapter.DeleteCommand })
                    if (command != null)
                        command.Transaction = value;
            }
        }

        protected SqlCommand[] CommandCollection
        {
            get
            {
                if (_commandCollection == null)
                {
                    _commandCollection = InitCommandCollection();
                    SetConnection(_commandCollection);
                }
                return _commandCollection;
            }
        }

        /// <summary>The connection string every generated adapter reads: Settings.Default.ConnectionString.</summary>
        internal static string ConnectionString
        {
            get
            {
                // Read late, so that this folder builds before Properties/Settings.cs comes into the build.
                object settings = typeof(TypedTableAdapter).Assembly.GetType("SelnoVel.Stars.Properties.Settings")?.GetProperty("Default")?.GetValue(null);
                return (string)settings?.GetType().GetProperty("ConnectionString").GetValue(settings);
            }
        }

        protected abstract SqlCommand[] InitCommandCollection();

        /// <summary>Sets the insert, update and delete commands of adapters that write their table back.</summary>
        protected virtual void InitAdapter(SqlDataAdapter adapter) { }

        private void SetConnection(params SqlCommand[] commands)
        {
            foreach (SqlCommand command in commands)
                if (command != null)
                    command.Connection = Connection;
        }

        protected static SqlCommand Text(string sql, params SqlParameter[] parameters) =>
            Command(sql, CommandType.Text, parameters);

        /// <summary>A stored procedure; its first parameter is @RETURN_VALUE, as generated.</summary>
        protected static SqlCommand Procedure(string name, params SqlParameter[] parameters)
        {
            SqlCommand command = Command(name, CommandType.StoredProcedure, parameters);
            command.Parameters.Insert(0, new SqlParameter("@RETURN_VALUE", SqlDbType.Int) { Direction = ParameterDirection.ReturnValue });
            return command;
        }

        private static SqlCommand Command(string text, CommandType type, SqlParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(text) { CommandType = type };
            command.Parameters.AddRange(parameters);
            return command;
        }

        protected static SqlParameter P(string name, SqlDbType type, string sourceColumn = "", DataRowVersion version = DataRowVersion.Current) =>
            new SqlParameter(name, type) { SourceColumn = sourceColumn, SourceVersion = version };

        protected static SqlParameter Out(string name, SqlDbType type, ParameterDirection direction = ParameterDirection.InputOutput) =>
            new SqlParameter(name, type) { Direction = direction };

        /// <summary>
        /// Insert, update and delete of one table by its key (one column, or several separated by
        /// spaces), each value a parameter bound to its column; an identity key is read back after
        /// the insert.
        /// </summary>
        protected static void TableCommands(SqlDataAdapter adapter, string table, string key, bool identity, params (string Column, SqlDbType Type)[] columns)
        {
            string[] keys = key.Split(' ');
            List<string> written = new List<string>();
            foreach (var column in columns)
                if (!(identity && column.Column == key))
                    written.Add(column.Column);
            string select = "SELECT " + string.Join(", ", Array.ConvertAll(columns, c => c.Column)) + " FROM " + table + " WHERE (";
            string byKey = string.Join(" AND ", Array.ConvertAll(keys, k => "[" + k + "] = @Original_" + k));

            adapter.InsertCommand = Text("INSERT INTO [" + table + "] (" + string.Join(", ", written.ConvertAll(c => "[" + c + "]")) + ") VALUES (" + string.Join(", ", written.ConvertAll(c => "@" + c)) + ");\r\n" +
                select + (identity ? key + " = SCOPE_IDENTITY()" : string.Join(" AND ", Array.ConvertAll(keys, k => k + " = @" + k))) + ")");
            adapter.UpdateCommand = Text("UPDATE [" + table + "] SET " + string.Join(", ", written.ConvertAll(c => "[" + c + "] = @" + c)) + " WHERE (" + byKey + ");\r\n" +
                select + string.Join(" AND ", Array.ConvertAll(keys, k => k + " = @" + k)) + ")");
            adapter.DeleteCommand = Text("DELETE FROM [" + table + "] WHERE (" + byKey + ")");
            foreach (var column in columns)
                if (written.Contains(column.Column))
                {
                    adapter.InsertCommand.Parameters.Add(P("@" + column.Column, column.Type, column.Column));
                    adapter.UpdateCommand.Parameters.Add(P("@" + column.Column, column.Type, column.Column));
                }
            foreach (string k in keys)
            {
                SqlDbType keyType = Array.Find(columns, c => c.Column == k).Type;
                adapter.UpdateCommand.Parameters.Add(P("@Original_" + k, keyType, k, DataRowVersion.Original));
                adapter.DeleteCommand.Parameters.Add(P("@Original_" + k, keyType, k, DataRowVersion.Original));
                if (identity)
                    adapter.UpdateCommand.Parameters.Add(P("@" + k, keyType, k));
            }
        }

        /// <summary>Runs a select of the command collection into the table; null arguments go as DBNull.</summary>
        protected int FillWith(int command, DataTable dataTable, params object[] values)
        {
            Adapter.SelectCommand = SetValues(command, values);
            if (ClearBeforeFill)
                dataTable.Clear();
            return Adapter.Fill(dataTable);
        }

        protected T GetDataWith<T>(int command, params object[] values) where T : DataTable, new()
        {
            Adapter.SelectCommand = SetValues(command, values);
            T dataTable = new T();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        protected internal int UpdateRows(DataTable dataTable) => Adapter.Update(dataTable);

        protected internal int UpdateRows(DataRow[] dataRows) => Adapter.Update(dataRows);

        /// <summary>Runs a stored procedure or statement of the command collection without a result set.</summary>
        protected int NonQuery(int command, params object[] values) =>
            Execute(SetValues(command, values), c => c.ExecuteNonQuery());

        /// <summary>Runs a command of the command collection for its first value; DBNull comes back as null.</summary>
        protected object Scalar(int command, params object[] values)
        {
            object value = Execute(SetValues(command, values), c => c.ExecuteScalar());
            return value is DBNull ? null : value;
        }

        /// <summary>The value a stored procedure left in a parameter (output or return value).</summary>
        protected object ParameterValue(int command, string name)
        {
            object value = CommandCollection[command].Parameters[name].Value;
            return value is DBNull ? null : value;
        }

        private SqlCommand SetValues(int index, object[] values)
        {
            SqlCommand command = CommandCollection[index];
            int value = 0;
            foreach (SqlParameter parameter in command.Parameters)
                if (parameter.Direction != ParameterDirection.ReturnValue && parameter.Direction != ParameterDirection.Output && value < values.Length)
                    parameter.Value = values[value++] ?? DBNull.Value;
            return command;
        }

        private static T Execute<T>(SqlCommand command, Func<SqlCommand, T> run)
        {
            ConnectionState previousState = command.Connection.State;
            if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
                command.Connection.Open();
            try
            {
                return run(command);
            }
            finally
            {
                if (previousState == ConnectionState.Closed)
                    command.Connection.Close();
            }
        }
    }

    /// <summary>
    /// Base of the TableAdapterManagers: writes the changes of several tables in one transaction,
    /// inserts and updates in the order given (parents first), deletes in the reverse order.
    /// </summary>
    public abstract class TypedTableAdapterManager : Component
    {
        /// <summary>One adapter of the manager and the table it writes back.</summary>
        protected sealed class ManagedTable
        {
            internal Func<SqlConnection> GetConnection;
            internal Action<SqlConnection> SetConnection;
            internal Action<SqlTransaction> SetTransaction;
            internal Func<DataRow[], int> Update;
            internal DataTable Table;
        }

        protected static ManagedTable Managed(TypedTableAdapter adapter, DataTable table) =>
            adapter == null ? null : Managed(() => adapter.Connection, c => adapter.Connection = c, t => adapter.Transaction = t, adapter.UpdateRows, table);

        protected static ManagedTable Managed(Func<SqlConnection> getConnection, Action<SqlConnection> setConnection, Action<SqlTransaction> setTransaction, Func<DataRow[], int> update, DataTable table) =>
            new ManagedTable { GetConnection = getConnection, SetConnection = setConnection, SetTransaction = setTransaction, Update = update, Table = table };

        protected int UpdateAll(params ManagedTable[] tables)
        {
            tables = Array.FindAll(tables, t => t != null);
            if (tables.Length == 0)
                return 0;
            SqlConnection connection = tables[0].GetConnection();
            bool opened = connection.State == ConnectionState.Closed;
            if (opened)
                connection.Open();
            SqlConnection[] previous = Array.ConvertAll(tables, t => t.GetConnection());
            SqlTransaction transaction = connection.BeginTransaction();
            int result = 0;
            try
            {
                foreach (ManagedTable t in tables)
                {
                    t.SetConnection(connection);
                    t.SetTransaction(transaction);
                }
                foreach (ManagedTable t in tables)
                    result += t.Update(t.Table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent));
                for (int i = tables.Length - 1; i >= 0; i--)
                    result += tables[i].Update(tables[i].Table.Select(null, null, DataViewRowState.Deleted));
                transaction.Commit();
                return result;
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                for (int i = 0; i < tables.Length; i++)
                {
                    tables[i].SetTransaction(null);
                    tables[i].SetConnection(previous[i]);
                }
                if (opened)
                    connection.Close();
            }
        }
    }
}
