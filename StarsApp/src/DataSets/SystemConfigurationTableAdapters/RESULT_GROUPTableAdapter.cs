using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using CodeDom = System.CodeDom;
using Design = System.ComponentModel.Design;

namespace SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [DataObject(true)]
    [DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [Design.HelpKeyword("vs.data.TableAdapter")]
    public class RESULT_GROUPTableAdapter : Component
    {
        private SqlDataAdapter _adapter;
        private SqlConnection _connection;
        private SqlTransaction _transaction;
        private SqlCommand[] _commandCollection;
        private bool _clearBeforeFill;

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        public RESULT_GROUPTableAdapter()
        {
            ClearBeforeFill = true;
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        protected internal SqlDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                {
                    InitAdapter();
                }
                return _adapter;
            }
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        internal SqlConnection Connection
        {
            get
            {
                if (_connection == null)
                {
                    InitConnection();
                }
                return _connection;
            }
            set
            {
                _connection = value;
                if (Adapter.InsertCommand != null)
                {
                    Adapter.InsertCommand.Connection = value;
                }
                if (Adapter != null && Adapter.DeleteCommand != null) {
                    Adapter.DeleteCommand.Connection = value;
                }
                if (Adapter != null && Adapter.UpdateCommand != null) {
                    Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < CommandCollection.Length); i = (i + 1))
                {
                    if ((CommandCollection[i] != null))
                    {
                        CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        internal SqlTransaction Transaction
        {
            get { return _transaction; }
            set
            {
                _transaction = value;
                for (int i = 0; (i < CommandCollection.Length); i = (i + 1))
                {
                    CommandCollection[i].Transaction = _transaction;
                }
                if (Adapter != null && Adapter.DeleteCommand != null) {
                    Adapter.DeleteCommand.Transaction = _transaction;
                }
                if (Adapter != null && Adapter.InsertCommand != null) {
                    Adapter.InsertCommand.Transaction = _transaction;
                }
                if (Adapter != null && Adapter.UpdateCommand != null) {
                    Adapter.UpdateCommand.Transaction = _transaction;
                }
            }
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        protected SqlCommand[] CommandCollection
        {
            get
            {
                if ((_commandCollection == null))
                {
                    InitCommandCollection();
                }
                return _commandCollection;
            }
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        private void InitAdapter()
        {
            _adapter = new SqlDataAdapter();
            DataTableMapping tableMapping = new DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "RESULT_GROUP";
            tableMapping.ColumnMappings.Add("RESULT_GROUP_NO", "RESULT_GROUP_NO");
            tableMapping.ColumnMappings.Add("RESULT_GROUP_DESC", "RESULT_GROUP_DESC");
            tableMapping.ColumnMappings.Add("STATUS", "STATUS");
            _adapter.TableMappings.Add(tableMapping);
            _adapter.DeleteCommand = new SqlCommand();
            _adapter.DeleteCommand.Connection = Connection;
            _adapter.DeleteCommand.CommandText = @"DELETE FROM [RESULT_GROUP] WHERE (([RESULT_GROUP_NO] = @Original_RESULT_GROUP_NO) AND ([RESULT_GROUP_DESC] = @Original_RESULT_GROUP_DESC) AND ((@IsNull_STATUS = 1 AND [STATUS] IS NULL) OR ([STATUS] = @Original_STATUS)))";
            _adapter.DeleteCommand.CommandType = CommandType.Text;
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_RESULT_GROUP_NO", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "RESULT_GROUP_NO", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_RESULT_GROUP_DESC", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "RESULT_GROUP_DESC", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@IsNull_STATUS", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "STATUS", DataRowVersion.Original, true, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_STATUS", SqlDbType.SmallInt, 0, ParameterDirection.Input, 0, 0, "STATUS", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.InsertCommand = new SqlCommand();
            _adapter.InsertCommand.Connection = Connection;
            _adapter.InsertCommand.CommandText = "INSERT INTO [RESULT_GROUP] ([RESULT_GROUP_DESC], [STATUS]) VALUES (@RESULT_GROUP_DESC, @STATUS);\r\nSELECT RESULT_GROUP_NO, RESULT_GROUP_DESC, STATUS FROM RESULT_GROUP WHERE (RESULT_GROUP_NO = SCOPE_IDENTITY()) ORDER BY RESULT_GROUP_NO, " +
                    "RESULT_GROUP_DESC";
            _adapter.InsertCommand.CommandType = CommandType.Text;
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@RESULT_GROUP_DESC", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "RESULT_GROUP_DESC", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@STATUS", SqlDbType.SmallInt, 0, ParameterDirection.Input, 0, 0, "STATUS", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand = new SqlCommand();
            _adapter.UpdateCommand.Connection = Connection;
            _adapter.UpdateCommand.CommandText = "UPDATE [RESULT_GROUP] SET [RESULT_GROUP_DESC] = @RESULT_GROUP_DESC, [STATUS] = @STATUS WHERE (([RESULT_GROUP_NO] = @Original_RESULT_GROUP_NO) AND ([RESULT_GROUP_DESC] = @Original_RESULT_GROUP_DESC) AND ((@IsNull_STATUS = 1 AND [STATUS] IS NULL) OR ([STATUS] = @Original_STATUS)));\r\n" +
                    "SELECT RESULT_GROUP_NO, RESULT_GROUP_DESC, STATUS FROM RESULT_GROUP WHERE (RESULT_GROUP_NO = @RESULT_GROUP_NO) ORDER BY RESULT_GROUP_NO, RESULT_GROUP_DESC";
            _adapter.UpdateCommand.CommandType = CommandType.Text;
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@RESULT_GROUP_DESC", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "RESULT_GROUP_DESC", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@STATUS", SqlDbType.SmallInt, 0, ParameterDirection.Input, 0, 0, "STATUS", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_RESULT_GROUP_NO", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "RESULT_GROUP_NO", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_RESULT_GROUP_DESC", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "RESULT_GROUP_DESC", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@IsNull_STATUS", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "STATUS", DataRowVersion.Original, true, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_STATUS", SqlDbType.SmallInt, 0, ParameterDirection.Input, 0, 0, "STATUS", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@RESULT_GROUP_NO", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "RESULT_GROUP_NO", DataRowVersion.Current, false, null, "", "", ""));
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        private void InitConnection()
        {
            _connection = new SqlConnection();
            _connection.ConnectionString = SelnoVel.Stars.Properties.Settings.Default.ConnectionString;
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        private void InitCommandCollection()
        {
            _commandCollection = new SqlCommand[1];
            _commandCollection[0] = new SqlCommand();
            _commandCollection[0].Connection = Connection;
            _commandCollection[0].CommandText = "SELECT \"RESULT_GROUP_NO\", \"RESULT_GROUP_DESC\", \"STATUS\" FROM \"RESULT_GROUP\" " +
                    "ORDER BY RESULT_GROUP_NO, RESULT_GROUP_DESC";
            _commandCollection[0].CommandType = CommandType.Text;
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(SystemConfiguration.RESULT_GROUPDataTable dataTable)
        {
            Adapter.SelectCommand = CommandCollection[0];
            if ((ClearBeforeFill == true))
            {
                dataTable.Clear();
            }
            int returnValue = Adapter.Fill(dataTable);
            return returnValue;
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public virtual SystemConfiguration.RESULT_GROUPDataTable GetData()
        {
            Adapter.SelectCommand = CommandCollection[0];
            SystemConfiguration.RESULT_GROUPDataTable dataTable = new SystemConfiguration.RESULT_GROUPDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(SystemConfiguration.RESULT_GROUPDataTable dataTable)
        {
            return Adapter.Update(dataTable);
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(SystemConfiguration dataSet)
        {
            return Adapter.Update(dataSet, "RESULT_GROUP");
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow dataRow)
        {
            return Adapter.Update(new DataRow[] {
                        dataRow});
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [Design.HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow[] dataRows)
        {
            return Adapter.Update(dataRows);
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_RESULT_GROUP_NO, string Original_RESULT_GROUP_DESC, System.Nullable<short> Original_STATUS)
        {
            Adapter.DeleteCommand.Parameters[0].Value = ((int)(Original_RESULT_GROUP_NO));
            if ((Original_RESULT_GROUP_DESC == null))
            {
                throw new System.ArgumentNullException("Original_RESULT_GROUP_DESC");
            }
            else
            {
                Adapter.DeleteCommand.Parameters[1].Value = ((string)(Original_RESULT_GROUP_DESC));
            }
            if ((Original_STATUS.HasValue == true))
            {
                Adapter.DeleteCommand.Parameters[2].Value = ((object)(0));
                Adapter.DeleteCommand.Parameters[3].Value = ((short)(Original_STATUS.Value));
            }
            else
            {
                Adapter.DeleteCommand.Parameters[2].Value = ((object)(1));
                Adapter.DeleteCommand.Parameters[3].Value = System.DBNull.Value;
            }
            ConnectionState previousConnectionState = Adapter.DeleteCommand.Connection.State;
            if (((Adapter.DeleteCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual int Insert(string RESULT_GROUP_DESC, System.Nullable<short> STATUS)
        {
            if ((RESULT_GROUP_DESC == null))
            {
                throw new System.ArgumentNullException("RESULT_GROUP_DESC");
            }
            else
            {
                Adapter.InsertCommand.Parameters[0].Value = ((string)(RESULT_GROUP_DESC));
            }
            if ((STATUS.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[1].Value = ((short)(STATUS.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[1].Value = System.DBNull.Value;
            }
            ConnectionState previousConnectionState = Adapter.InsertCommand.Connection.State;
            if (((Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(string RESULT_GROUP_DESC, System.Nullable<short> STATUS, int Original_RESULT_GROUP_NO, string Original_RESULT_GROUP_DESC, System.Nullable<short> Original_STATUS, int RESULT_GROUP_NO)
        {
            if ((RESULT_GROUP_DESC == null))
            {
                throw new System.ArgumentNullException("RESULT_GROUP_DESC");
            }
            else
            {
                Adapter.UpdateCommand.Parameters[0].Value = ((string)(RESULT_GROUP_DESC));
            }
            if ((STATUS.HasValue == true))
            {
                Adapter.UpdateCommand.Parameters[1].Value = ((short)(STATUS.Value));
            }
            else
            {
                Adapter.UpdateCommand.Parameters[1].Value = System.DBNull.Value;
            }
            Adapter.UpdateCommand.Parameters[2].Value = ((int)(Original_RESULT_GROUP_NO));
            if ((Original_RESULT_GROUP_DESC == null))
            {
                throw new System.ArgumentNullException("Original_RESULT_GROUP_DESC");
            }
            else
            {
                Adapter.UpdateCommand.Parameters[3].Value = ((string)(Original_RESULT_GROUP_DESC));
            }
            if ((Original_STATUS.HasValue == true))
            {
                Adapter.UpdateCommand.Parameters[4].Value = ((object)(0));
                Adapter.UpdateCommand.Parameters[5].Value = ((short)(Original_STATUS.Value));
            }
            else
            {
                Adapter.UpdateCommand.Parameters[4].Value = ((object)(1));
                Adapter.UpdateCommand.Parameters[5].Value = System.DBNull.Value;
            }
            Adapter.UpdateCommand.Parameters[6].Value = ((int)(RESULT_GROUP_NO));
            ConnectionState previousConnectionState = Adapter.UpdateCommand.Connection.State;
            if (((Adapter.UpdateCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }

        [DebuggerNonUserCode]
        [CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(string RESULT_GROUP_DESC, System.Nullable<short> STATUS, int Original_RESULT_GROUP_NO, string Original_RESULT_GROUP_DESC, System.Nullable<short> Original_STATUS)
        {
            return Update(RESULT_GROUP_DESC, STATUS, Original_RESULT_GROUP_NO, Original_RESULT_GROUP_DESC, Original_STATUS, Original_RESULT_GROUP_NO);
        }
    }
}
