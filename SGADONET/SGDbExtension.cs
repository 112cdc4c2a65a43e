/*
 * Exposes ADO.NET data access to COM clients through a set of interfaces, with SGDbConnection as
 * the only public class. Its Connect method picks a provider factory (OLE DB, SQL Server or
 * Npgsql) and opens a connection. It then hands out commands that either execute directly or fill
 * DataTables, which are wrapped as row and column objects. Connect has to succeed before commands
 * or schema queries are made, because every command, parameter, adapter and builder comes from the
 * factory and connection it stores. Spatial SqlGeometry values cross the COM boundary as WKB byte
 * arrays in both directions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Runtime.InteropServices;

namespace SGADONET
{
    [Guid("EBEA2319-E60E-4e04-B3AD-ADC9535AA95E")]
    [ComVisible(true)]
    public interface ISGDataColumn
    {
        bool AllowDBNull { get; set; }
        bool AutoIncrement { get; set; }
        string Caption { get; set; }
        string ColumnName { get; set; }
        /// <summary>
        /// The column type is exchanged as the GUID of its .NET type, since COM callers cannot pass
        /// a Type object.
        /// </summary>
        Guid DataType { get; set; }
        object DefaultValue { get; set; }
        int MaxLength { get; set; }
        bool ReadOnly { get; set; }
        bool Unique { get; set; }
    }
    [Guid("EBEA2318-E60E-4e04-B3AD-ADC9535AA95E")]
    [ComVisible(true)]
    public interface ISGDataRow
    {
        /// <summary>
        /// The key is either a column name or a zero-based Int32 index; geometry columns read and
        /// write WKB byte arrays.
        /// </summary>
        Object this[Object column] { get; set; }
        void Delete();
        void CancelEdit();
        /// <summary>
        /// Commits the row's pending edit to the local table and returns 1 on success or 0 on
        /// failure; the database is written only by the table's UpdateTable.
        /// </summary>
        Int32 Update();
    }
    [Guid("EBEA2317-E60E-4e04-B3AD-ADC9535AA95E")]
    [ComVisible(true)]
    public interface ISGDataTable
    {
        /// <summary>
        /// Returns null for a row marked deleted, and Count still includes such rows, so a loop
        /// from 0 to Count - 1 has to check for null.
        /// </summary>
        ISGDataRow this[Int32 index] { get; }
        int Count { get; }
        int ColumnCount { get; }
        ISGDataColumn Column(Int32 index);
        ISGDataRow NewRow();
        void UpdateTable();
        /// <summary>
        /// True only when the insert, update and delete commands were all generated for the table.
        /// </summary>
        bool Updatable { get; }
    }
    [Guid("EBEA2320-E60E-4e04-B3AD-ADC9535AA95E")]
    [ComVisible(true)]
    public interface ISGDbCommand
    {
        String CommandText { get; set; }
        /// <summary>
        /// Returns the position of the new parameter in the command's parameter collection.
        /// </summary>
        Int32 AddParameter(String sName, Object oValue);
        /// <summary>
        /// The name must match a parameter already added with AddParameter.
        /// </summary>
        void SetParameter(String sName, Object oValue);
        Int32 ExecuteNonQuery();
        Object ExecuteScalar();
        ISGDbDataReader ExecuteReader();
        ISGDataTable FillDataTable();
        ISGDataTable FillSchema();
    }
    [Guid("EBEA2321-E60E-4e04-B3AD-ADC9535AA95E")]
    [ComVisible(true)]
    public interface ISGDbDataReader
    {
        Object this[Object column] { get; }
        bool Read();
        void Close();
    }
    [Guid("EBEA2316-E60E-4e04-B3AD-ADC9535AA95E")]
    [ComVisible(true)]
    public interface ISGDbConnection
    {
        /// <summary>
        /// Returns true only when the connection ends in the Open state; every failure is reported
        /// as false instead of an exception.
        /// </summary>
        bool Connect(ConnectionType ConnType, String connectionString);
        ISGDbCommand CreateCommand(String cmdText);
        ISGDataTable GetSchema(String collectionName, String[] restrictionValues);
    }

    /// <summary>
    /// Wraps a live DataColumn, so each setter changes the schema of the table that owns it.
    /// </summary>
    class SGDataColumn : ISGDataColumn
    {
        DataColumn m_DataColumn;

        public SGDataColumn(DataColumn dc)
        {
            m_DataColumn = dc;
        }
        public bool AllowDBNull
        {
            get{return m_DataColumn.AllowDBNull;}
            set { m_DataColumn.AllowDBNull = value; }
        }
        public bool AutoIncrement 
        { 
            get{return m_DataColumn.AutoIncrement;}
            set { m_DataColumn.AutoIncrement = value; }
        }
        public string Caption 
        { 
            get{return m_DataColumn.Caption;}
            set { m_DataColumn.Caption = value; }
        }
        public string ColumnName 
        {
            get { return m_DataColumn.ColumnName; }
            set { m_DataColumn.ColumnName = value; }
        }

        public Guid DataType
        {
            // The getter hands out the GUID of the column's .NET type.
            get { return m_DataColumn.DataType.GUID; }
            set { m_DataColumn.DataType = Type.GetTypeFromCLSID(value); }
        }

        public object DefaultValue
        {
            get { return m_DataColumn.DefaultValue; }
            set { m_DataColumn.DefaultValue = value; }
        }

        public int MaxLength
        {
            get { return m_DataColumn.MaxLength; }
            set { m_DataColumn.MaxLength = value; }
        }
        public bool ReadOnly
        {
            get { return m_DataColumn.ReadOnly; }
            set { m_DataColumn.ReadOnly = value; }
        }
        public bool Unique
        {
            get { return m_DataColumn.Unique; }
            set { m_DataColumn.Unique = value; }
        }
    }
    class SGDbDataReader : ISGDbDataReader
    {
        DbDataReader m_DataReader;

        public SGDbDataReader(DbDataReader Rdr)
        {
            m_DataReader = Rdr;
        }

        /// <summary>
        /// A key that is neither a String nor an Int32 reads nothing and yields null. A SqlGeometry
        /// value is turned into its WKB bytes so the COM caller gets a plain byte array.
        /// </summary>
        public Object this[Object column]
        {
            get
            {
                Object val = null;
                if (column is String)
                {
                    val = m_DataReader[column  as String];
                }
                else if (column is Int32)
                {
                    val = m_DataReader[(Int32)column];
                }

                if (val is Microsoft.SqlServer.Types.SqlGeometry)
                {
                    return (val as Microsoft.SqlServer.Types.SqlGeometry).STAsBinary().Value;
                }
                return val;
            }
        }

        public bool Read()
        {
            return m_DataReader.Read();
        }

        public void Close()
        {
            m_DataReader.Close();
        }
    }
    class SGDataTable : ISGDataTable
    {
        DataTable m_DataTable;
        /// <summary>
        /// This is null for tables from GetSchema, or from a FillSchema whose command generation
        /// failed; such tables stay read-only.
        /// </summary>
        DbDataAdapter m_DataAdapter;
        bool m_Updatable;
        List<DataRow> m_UpdateDataRows = new List<DataRow>();

        public SGDataTable(DataTable dt, DbDataAdapter da)
        {
            m_DataTable = dt;
            m_DataAdapter = da;
            m_Updatable = false;

            if (m_DataAdapter != null)
            {
                // Only a full set counts. For example, if the builder produced a delete command
                // and then failed on insert, InsertCommand and UpdateCommand stay null and the
                // table is not updatable.
                m_Updatable = ((m_DataAdapter.UpdateCommand != null) && (m_DataAdapter.DeleteCommand != null) &&
                    (m_DataAdapter.InsertCommand != null));
            }
        }

        public ISGDataRow this[Int32 index]
        {
            get 
            {
                DataRow row = m_DataTable.Rows[index];
                if (row.RowState == DataRowState.Deleted)
                {
                    return null;
                }

                // An existing row is wrapped with isNew false, so its Update only ends the edit
                // and does not add it again.
                return new SGDataRow(row, false); 
            }
        }

        public int Count
        {
            get { return m_DataTable.Rows.Count; }
        }
        public int ColumnCount
        {
            get { return m_DataTable.Columns.Count; }
        }
        public ISGDataColumn Column(Int32 index)
        {
            return new SGDataColumn(m_DataTable.Columns[index]);
        }
        /// <summary>
        /// The new row stays detached from the table until its Update adds it, and it is never
        /// created for a read-only table.
        /// </summary>
        public ISGDataRow NewRow()
        {
            if (!m_Updatable)
            {
                return null;
            }
            return new SGDataRow(m_DataTable.NewRow(), true);
        }

        public void UpdateTable()
        {
            if (m_Updatable)
            {
                // Sends every pending insert, update and delete in the table through the adapter's
                // generated commands; for a read-only table nothing is sent.
                m_DataAdapter.Update(m_DataTable);
            }
        }

        public bool Updatable
        {
            get { return m_Updatable; }
        }
    }
    class SGDbCommand : ISGDbCommand
    {
        DbCommand m_Command;
        SGDbConnection m_Connection;

        public SGDbCommand(String cmdText, SGDbConnection connection)
        {
            m_Connection = connection;
            // A factory must already be set by Connect; otherwise CreateCommand returns null and
            // the next line throws.
            m_Command = m_Connection.CreateCommand();
            m_Command.Connection = connection.m_Connection;
            m_Command.CommandText = cmdText;
        }

        public String CommandText
        {
            get { return m_Command.CommandText; }
            set { m_Command.CommandText = value; }
        }

        public Int32 AddParameter(String sName, Object oValue)
        {
            DbParameter param = m_Connection.CreateParameter();
            param.ParameterName = sName;
            param.Value = oValue;

            return m_Command.Parameters.Add(param);
        }

        public void SetParameter(String sName, Object oValue)
        {
            m_Command.Parameters[sName].Value = oValue;
        }

        public Int32 ExecuteNonQuery()
        {
            return m_Command.ExecuteNonQuery();
        }
        public Object ExecuteScalar()
        {
            return m_Command.ExecuteScalar();
        }
        public ISGDbDataReader ExecuteReader()
        {
            // The reader is wrapped so that geometry values come back as WKB bytes.
            return new SGDbDataReader(m_Command.ExecuteReader());
        }

        public ISGDataTable FillDataTable()
        {
            DataTable dt = new DataTable();

            DbDataAdapter da = m_Connection.CreateDataAdapter();
            da.SelectCommand = m_Command;

            // The builder derives its SQL from the adapter's SelectCommand, quoting identifiers in
            // square brackets.
            DbCommandBuilder builder = m_Connection.CreateCommandBuilder();
            builder.QuotePrefix = "[";
            builder.QuoteSuffix = "]";
            builder.DataAdapter = da;
            
            try
            {
                // These run in order, so when one throws, the later ones are not attempted and the
                // table ends up non-updatable. The query is still filled.
                da.DeleteCommand = builder.GetDeleteCommand();
                da.InsertCommand = builder.GetInsertCommand();
                da.UpdateCommand = builder.GetUpdateCommand();
            }
            catch(Exception expt)
            {
                
            }

            // Runs the select and loads both the columns and the rows into the new table.
            da.Fill(dt);

            return new SGDataTable(dt, da);
        }
        public ISGDataTable FillSchema()
        {
            DataTable dt = new DataTable();
            DbDataAdapter da = m_Connection.CreateDataAdapter();
            da.SelectCommand = m_Command;

            DbCommandBuilder builder = m_Connection.CreateCommandBuilder();
            builder.QuotePrefix = "[";
            builder.QuoteSuffix = "]";
            builder.DataAdapter = da;

            // Starts as true and is cleared when any of the three commands cannot be built; only
            // then is the adapter withheld from the table.
            bool updatable = true;
            try
            {
                da.DeleteCommand = builder.GetDeleteCommand();
                da.InsertCommand = builder.GetInsertCommand();
                da.UpdateCommand = builder.GetUpdateCommand();
            }
            catch (Exception expt)
            {
                updatable = false;
            }

            // Loads only the column definitions from the source, so the table has no rows. With an
            // adapter it can still take new rows through NewRow and UpdateTable.
            da.FillSchema(dt, SchemaType.Source);

            return new SGDataTable(dt, updatable ? da : null);
        }
    }
    [ComVisible(true)]
    [Guid(GUID)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SGDbConnection : ISGDbConnection
    {
        private const string GUID = "EBEA2316-E60D-4e04-B3AD-ADC9535AA95E";

        internal DbConnection m_Connection;
        internal DbProviderFactory m_Factory;

        public SGDbConnection()
        {
        }

        public bool Connect(ConnectionType ConnType, String connectionString)
        {
            // An earlier connection is closed and cleared first so a failed reconnect leaves no
            // half-open connection behind; m_Factory keeps the last factory set.
            if (m_Connection != null)
            {
                m_Connection.Close();
            }
            m_Connection = null;
            // The factory decides the concrete type of the connection, commands, parameters,
            // adapters and builders made later.
            if (ConnType == ConnectionType.SGOleDbConnection)
            {
                m_Factory = System.Data.OleDb.OleDbFactory.Instance;
            }
            else if (ConnType == ConnectionType.SGMSSQLConnection)
            {
                m_Factory = System.Data.SqlClient.SqlClientFactory.Instance;
            }
            else if (ConnType == ConnectionType.SGPGSQLConnection)
            {
                m_Factory = Npgsql.NpgsqlFactory.Instance;
            }

            if (m_Factory != null)
            {
                m_Connection = m_Factory.CreateConnection();
            }
            if (m_Connection == null)
            {
                return false;
            }

            try
            {
                m_Connection.ConnectionString = connectionString;
                m_Connection.Open();
                // Open may complete without throwing, so the state is checked explicitly before
                // success is reported.
                if (m_Connection.State == System.Data.ConnectionState.Open)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                return false;
            }
        }
        public ISGDbCommand CreateCommand(String cmdText)
        {
            return new SGDbCommand(cmdText, this);
        }
        public ISGDataTable GetSchema(String collectionName, String[] restrictionValues)
        {
            // Needs a connection opened by Connect. The result is wrapped without an adapter, so
            // it is read-only.
            DataTable dt = m_Connection.GetSchema(collectionName, restrictionValues);
            return new SGDataTable(dt, null);
        }

        /// <summary>
        /// Each of these factory helpers returns null when Connect has never set a factory.
        /// </summary>
        internal DbCommand CreateCommand()
        {
            if (m_Factory != null)
            {
                return m_Factory.CreateCommand();
            }

            return null;
        }

        internal DbParameter CreateParameter()
        {
            if (m_Factory != null)
            {
                return m_Factory.CreateParameter();
            }
            return null;
        }

        internal DbDataAdapter CreateDataAdapter()
        {
            if (m_Factory != null)
            {
                return m_Factory.CreateDataAdapter();
            }
            return null;
        }

        internal DbCommandBuilder CreateCommandBuilder()
        {
            if (m_Factory != null)
            {
                return m_Factory.CreateCommandBuilder();
            }
            return null;
        }
    }

    class SGDataRow : ISGDataRow
    {
        DataRow m_DataRow;
        /// <summary>
        /// True only for rows made by SGDataTable.NewRow, which still have to be added to their
        /// table.
        /// </summary>
        bool m_IsNew;

        public SGDataRow(DataRow dr, bool isNew)
        {
            m_DataRow = dr;
            m_IsNew = isNew;
        }

        public Object this[Object column]
        {
            set
            {
                // Every failure here, including an unknown column or bytes that are not valid WKB,
                // reaches the caller and the value is not set.
                Type colType = null;
                if (column is String)
                {
                    colType = m_DataRow.Table.Columns[column as String].DataType;

                }
                else if (column is Int32)
                {
                    colType = m_DataRow.Table.Columns[(Int32)column].DataType;
                }

                Object val = value;

                // Geometry columns expect WKB bytes from the caller; they are parsed with SRID 0
                // before being stored.
                if (colType == typeof(Microsoft.SqlServer.Types.SqlGeometry))
                {
                    System.Data.SqlTypes.SqlBytes sqlBytes = new System.Data.SqlTypes.SqlBytes(value as byte[]);
                    val = Microsoft.SqlServer.Types.SqlGeometry.STGeomFromWKB(sqlBytes, 0);
                }

                // The edit stays pending until Update calls EndEdit, or until CancelEdit reverts
                // every value set since then.
                m_DataRow.BeginEdit();
                if (column is String)
                {
                    m_DataRow[column as String] = val;
                }
                else if (column is Int32)
                {
                    m_DataRow[(Int32)column] = val;
                }
            }

            get
            {
                // Any read failure is turned into null, for example reading a column after Delete
                // has marked the row deleted, or using an unknown column name.
                try
                {
                    Object val = null;
                    if (column is String)
                    {
                        val = m_DataRow[column as String];

                    }
                    else if (column is Int32)
                    {
                        val = m_DataRow[(Int32)column];
                    }

                    if (val is Microsoft.SqlServer.Types.SqlGeometry)
                    {
                        return (val as Microsoft.SqlServer.Types.SqlGeometry).STAsBinary().Value;
                    }
                    return val;
                }
                catch (Exception ex)
                {
                }
                return null;
            }
        }

        public void Delete()
        {
            try
            {
                // The row is only marked deleted here; it is removed from the database when the
                // table's UpdateTable runs.
                m_DataRow.Delete();
                m_DataRow.EndEdit();
            }
            catch (Exception e)
            {
            }
        }

        public void CancelEdit()
        {
            m_DataRow.CancelEdit();
        }

        public Int32 Update()
        {
            try
            {
                m_DataRow.EndEdit();

                if (m_IsNew)
                {
                    // Adding is done once per Update call. A second Update on the same new row
                    // fails in Rows.Add because the row already belongs to the table; the
                    // exception is caught and 0 is returned, after EndEdit has already run.
                    m_DataRow.Table.Rows.Add(m_DataRow);
                }

                return 1;
            }
            catch (Exception ex)
            {
            }
            return 0;
        }
    }

    /// <summary>
    /// The values are the implicit 0, 1 and 2 that COM callers pass as integers, so reordering the
    /// members changes which provider a caller gets.
    /// </summary>
    [ComVisible(true)]
    public enum ConnectionType
    {
        SGOleDbConnection,
        SGMSSQLConnection,
        SGPGSQLConnection
    }
}
