// Stands in for the Jet OLE DB provider (System.Data.OleDb), which Mono lacks: the members DataLib calls,
// handed to Mono.Data.Sqlite. The Data Source of the Jet connection string is a SQLite file.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbMetaDataCollectionNames
    {
        public static readonly string Tables = "Tables";
    }

    public sealed class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            // Jet's Data Source may be quoted; a missing file fails to open, as in Jet, instead of being made.
            var jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var sqlite = new SqliteConnectionStringBuilder { DataSource = (string)jet["Data Source"], FailIfMissing = true };
            Sqlite = new SqliteConnection(sqlite.ConnectionString);
        }

        public ConnectionState State { get { return Sqlite.State; } }

        public void Open() { Sqlite.Open(); }

        public void Close() { Sqlite.Close(); }

        public DataTable GetSchema(string collectionName) { return GetSchema(collectionName, new string[3]); }

        /// <summary>
        /// Only "Tables", answered as Jet does: TABLE_TYPE is TABLE, SYSTEM TABLE (MSys*) or VIEW.
        /// Restriction 2 is TABLE_NAME, matched without case as Jet names are.
        /// </summary>
        public DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            // Any collection other than Tables throws here, whereas OleDbConnection also answers
            // collections such as Columns and Indexes, and its Tables result has more columns than
            // TABLE_NAME and TABLE_TYPE.
            if (collectionName != OleDbMetaDataCollectionNames.Tables)
                throw new NotSupportedException(collectionName);
            var command = new SqliteCommand("SELECT name AS TABLE_NAME, CASE WHEN type = 'view' THEN 'VIEW' " +
                "WHEN name GLOB 'MSys*' OR name GLOB 'sqlite_*' THEN 'SYSTEM TABLE' ELSE 'TABLE' END AS TABLE_TYPE " +
                "FROM sqlite_master WHERE type IN ('table', 'view') AND (@name IS NULL OR name = @name COLLATE NOCASE) " +
                "ORDER BY name", Sqlite);
            // Only the TABLE_NAME restriction is read: a TABLE_TYPE at index 3, which OleDb
            // filters on, is ignored, and an array shorter than three throws.
            command.Parameters.AddWithValue("@name", (object)restrictionValues[2] ?? DBNull.Value);
            var table = new DataTable(collectionName);
            new SqliteDataAdapter(command).Fill(table);
            return table;
        }
    }

    public sealed class OleDbCommand
    {
        internal readonly SqliteCommand Sqlite;

        internal OleDbCommand(SqliteCommand command) { Sqlite = command; }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this(new SqliteCommand(cmdText, connection.Sqlite)) { }

        public string CommandText { get { return Sqlite.CommandText; } set { Sqlite.CommandText = value; } }
    }

    public sealed class OleDbDataAdapter
    {
        internal readonly SqliteDataAdapter Sqlite = new SqliteDataAdapter();
        OleDbCommand select, insert, update, delete;

        public OleDbDataAdapter() { }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        /// <summary>
        /// Setting any of these four properties to null throws NullReferenceException in this stub,
        /// whereas OleDbDataAdapter accepts null.
        /// </summary>
        public OleDbCommand SelectCommand { get { return select; } set { Sqlite.SelectCommand = (select = value).Sqlite; } }
        public OleDbCommand InsertCommand { get { return insert; } set { Sqlite.InsertCommand = (insert = value).Sqlite; } }
        public OleDbCommand UpdateCommand { get { return update; } set { Sqlite.UpdateCommand = (update = value).Sqlite; } }
        public OleDbCommand DeleteCommand { get { return delete; } set { Sqlite.DeleteCommand = (delete = value).Sqlite; } }

        public int Fill(DataSet dataSet, string srcTable) { return Sqlite.Fill(dataSet, srcTable); }

        public int Fill(DataTable dataTable) { return Sqlite.Fill(dataTable); }

        public DataTable[] FillSchema(DataSet dataSet, SchemaType schemaType, string srcTable)
        {
            return Sqlite.FillSchema(dataSet, schemaType, srcTable);
        }

        public int Update(DataTable dataTable) { return Sqlite.Update(dataTable); }
    }

    public sealed class OleDbCommandBuilder
    {
        readonly SqliteCommandBuilder sqlite;

        public OleDbCommandBuilder(OleDbDataAdapter adapter) { sqlite = new SqliteCommandBuilder(adapter.Sqlite); }

        public string QuotePrefix { get { return sqlite.QuotePrefix; } set { sqlite.QuotePrefix = value; } }
        public string QuoteSuffix { get { return sqlite.QuoteSuffix; } set { sqlite.QuoteSuffix = value; } }

        public OleDbCommand GetUpdateCommand() { return new OleDbCommand(sqlite.GetUpdateCommand()); }
        public OleDbCommand GetInsertCommand() { return new OleDbCommand(sqlite.GetInsertCommand()); }
        public OleDbCommand GetDeleteCommand() { return new OleDbCommand(sqlite.GetDeleteCommand()); }
    }
}
