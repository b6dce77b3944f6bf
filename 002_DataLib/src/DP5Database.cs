using System.Data;
using System.Data.OleDb;
using System;

namespace DataLib
{
    /// <summary>
    /// Holds a Jet OLE DB connection to one database file and a DataSet of its tables.
    /// </summary>
    public class DP5Database
    {
        #region string constants
        public const string strDBaseInfoTableName = "DBaseInfo";
        public const string strTreeTableName = "Tree";
        public const string strColTableName = "Table Name";
        public const string strColLabel = "Label";
        public const string strDescTablePropertyName = "DescTable";
        public const string strSelectAllFormat = "SELECT * FROM [{0}]";
        #endregion

        #region public API

        // make sure the connection is closed
        ~DP5Database()
        {
            // Closes only if the connection is open.
            Close();
        }

        public DataSet dataSet {get; protected set;}

        public OleDbConnection Connection { get; protected set; }

        public DataTable GetTable(string TableName)
        {
            return dataSet.Tables[TableName];
        }

        // tables by convention need to have a 'Table Name' column defining the name of the table being described
        public bool IsDescriptionTable(string strTableName)
        {
            // strTableName must name a loaded table.
            return GetTable(strTableName).Columns[strColTableName] != null;
        }

        // The Tree table contains references back to all the description and fixed tables in the database
        // this function will allow you to determine if the passed in table name is couched in the Tree table, or not
        public bool IsTreeNodeTable(string strTableName)
        {
            // Tree has rows only after a writable Open, or after Fill.
            return GetTable(strTreeTableName).Select(string.Format("[{0}] = '{1}'", strColTableName, strTableName)).Length != 0;
        }

        public string DatabaseName
        {
            get
            {
                DataTable table = dataSet.Tables[strDBaseInfoTableName];
                DataRow row = table.Rows[0];
                // Reads the second field of DBaseInfo's first row. The table needs at least one
                // row and a string there.
                return (string)row[1];
            }
        }

        public bool Close()
        {
            if( IsOpen )
                Connection.Close();
            return true;
        }

        public bool IsOpen
        {
            get
            {
                return Connection != null && Connection.State == ConnectionState.Open;
            }
        }

        public bool Open(string strFilePath, bool ReadOnly)
        {
            // The path is quoted so spaces in it work.
            string strOleDb = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"", strFilePath);

            // Create and open connection
            Connection = new OleDbConnection(strOleDb);
            Connection.Open();

            // Validate file by looking for certain tables
            string[] TableRestrictions = new string[3];
            // Index 2 of the Tables restrictions is TABLE_NAME.
            TableRestrictions[2] = strDBaseInfoTableName; // TABLE_NAME restriction to be this 
            DataTable Tables = Connection.GetSchema(OleDbMetaDataCollectionNames.Tables, TableRestrictions);
            int NumTables = Tables.Rows.Count; // Should be 1
            TableRestrictions[2] = strTreeTableName;
            Tables = Connection.GetSchema(OleDbMetaDataCollectionNames.Tables, TableRestrictions);
            NumTables += Tables.Rows.Count;    // Add to existing
            // Valid only when DBaseInfo and Tree both exist (1 + 1). Otherwise the connection is
            // closed and false is returned.
            if (NumTables != 2) // we expected 2 tables
            {
                Connection.Close();
                return false; // Note: leave it to calling function to throw exception
            }

            // Begin Query to build DataSet
            Tables = Connection.GetSchema(OleDbMetaDataCollectionNames.Tables);
            // The unrestricted schema also lists views and system tables, so the loop keeps only
            // "TABLE" entries without "~TMP".
            OleDbDataAdapter oleDa = new OleDbDataAdapter();
            oleDa.SelectCommand = new OleDbCommand("", Connection);
            dataSet = new DataSet();

            // For each table in the database, search for tables then fill the schema 
            foreach (DataRow row in Tables.Rows)
            {
                string TableName = (string)row["TABLE_NAME"];
                string TableType = (string)row["TABLE_TYPE"];
                if ((TableType == "TABLE") && !TableName.Contains("~TMP"))
                {
                    oleDa.SelectCommand.CommandText = string.Format(strSelectAllFormat, TableName);
                    try
                    {
                        // Every table gets columns and keys. The keys let Lookup use Rows.Find.
                        // Only DBaseInfo and Tree get rows here.
                        oleDa.FillSchema(dataSet, SchemaType.Source, TableName);
                        if( !ReadOnly && ( TableName == strDBaseInfoTableName || TableName == strTreeTableName ))
                            oleDa.Fill(dataSet, TableName);
                    }
                    catch (Exception e)
                    {
                        Connection.Close();
                        throw e;
                    }
                }
            }
            // Read-only opens stop at schema, with no rows, relations or description links.
            if (ReadOnly)
                return true;

            // Fill in the relations by using the system table
            oleDa.SelectCommand.CommandText = "SELECT [szColumn], [szObject], [szReferencedColumn], [szReferencedObject]  FROM [MSysRelationships]";
            // Fields are: child column, child table, parent column, parent table.
            DataTable dataTable = new DataTable("MSysRelationships");
            try
            {
                oleDa.Fill(dataTable);
            }
            catch (Exception e)
            {
                Connection.Close();
                throw e;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                // Both tables must already be in the DataSet or this throws. Relations.Add also
                // adds unique and foreign-key constraints by default.
                DataColumn parentColumn = dataSet.Tables[(string)row[3]].Columns[(string)row[2]];
                DataColumn childColumn = dataSet.Tables[(string)row[1]].Columns[(string)row[0]];
                // make a new data relationship between the 2 known columns
                // should throw if any anomolies are found
                dataSet.Relations.Add(parentColumn, childColumn);
            }

            // For each table in the Tree table, insertinto the dataset then link up any description tables
            dataTable = dataSet.Tables[strTreeTableName];
            foreach (DataRow row in dataTable.Rows)
            {
                // The first field of each Tree row names a table to fill.
                string NodeTableName = (string)row[0];
                oleDa.SelectCommand.CommandText = string.Format(strSelectAllFormat, NodeTableName);
                try
                {
                    oleDa.Fill(dataSet, NodeTableName);
                }
                catch (Exception e)
                {
                    Connection.Close();
                    throw e;
                }
                // If it's a description table, link it to all table it describes
                if (IsDescriptionTable(NodeTableName))
                {
                    DataTable descriptionTable = GetTable(NodeTableName);
                    foreach (DataRow descriptionRow in descriptionTable.Rows)
                    {
                        DataTable refTable = GetTable((string)descriptionRow[strColTableName]);
                        // The Add throws if a table is named twice across description tables, and
                        // Open fails then.
                        refTable.ExtendedProperties.Add(strDescTablePropertyName, descriptionTable);
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Appends rows. Rows whose key already exists are refreshed instead.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            OleDbDataAdapter oleDa = new OleDbDataAdapter(string.Format(strSelectAllFormat, dataTable.TableName), Connection);
            return oleDa.Fill(dataTable);
        }

        public int Fill(string strTableName)
        {
            OleDbDataAdapter oleDa = new OleDbDataAdapter(string.Format(strSelectAllFormat, strTableName), Connection);
            return oleDa.Fill(dataSet, strTableName);
        }

        public int Save(string strTableName) { return Save(GetTable(strTableName)); }
        /// <summary>
        /// The command builder needs a primary key in the SELECT * result. Brackets allow names
        /// with spaces.
        /// </summary>
        public int Save(DataTable table)
        {
            OleDbDataAdapter oleDa = new OleDbDataAdapter(string.Format(strSelectAllFormat, table.TableName), Connection);
            OleDbCommandBuilder builder = new OleDbCommandBuilder(oleDa);
            builder.QuotePrefix = "[";
            builder.QuoteSuffix = "]";
            oleDa.UpdateCommand = builder.GetUpdateCommand();
            oleDa.InsertCommand = builder.GetInsertCommand();
            oleDa.DeleteCommand = builder.GetDeleteCommand();
            int i = oleDa.Update(table);
            // Update throws on a failed row, so this runs only after every row has been written.
            table.AcceptChanges();
            return i;
        }

        /// <summary>
        /// Stops at the first table that fails. Tables before it are already written.
        /// </summary>
        public void SaveAll()
        {
            // will throw if save doesn't succeed for some other reason
            foreach (DataTable table in dataSet.Tables)
                Save(table);
            dataSet.AcceptChanges();
        }

        public DataTable Select(string strSelect, string strTableName = null)
        {
            if (strTableName != null)
            {
                if (GetTable(strTableName) == null)
                    return null;
                // With a table name, strSelect is only the column list, e.g. ("[Label]", "Tree")
                // gives "SELECT [Label] FROM [Tree]". Returns null if that table is not loaded.
                strSelect = String.Format("SELECT {0} FROM [{1}]", strSelect, strTableName );
            }
            OleDbDataAdapter oleDa = new OleDbDataAdapter(strSelect, Connection);
            DataTable dataTable = new DataTable(strTableName);
            dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
            oleDa.Fill(dataTable);
            return dataTable;
        }

        // Used for verifying loaded stuff, not worrying about case only matches etc...
        public bool Lookup(string TableName, string PrimaryKeyValue)
        {
            DataTable table = GetTable(TableName);
            if (table == null)
                return false;

            if (table.Rows.Count == 0)
                Fill(table);

            // Find needs a single-column primary key. An empty table is queried again on every
            // call.
            return table.Rows.Find(PrimaryKeyValue) != null;
        }
        #endregion
    }
}
