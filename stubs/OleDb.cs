// Stand-in for System.Data.OleDb with the Jet provider, which Mono does not implement: it hands the
// SQL to SQLite (Mono.Data.Sqlite), reading the file that "data source" names as a SQLite database.
// SQLite has no database password, so the "Jet OLEDB:Database Password" key is ignored.
namespace System.Data.OleDb
{
    using System.Data.Common;
    using Mono.Data.Sqlite;

    public class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            var keys = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Sqlite = new SqliteConnection("Data Source=" + keys["data source"] + ";FailIfMissing=True");
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new SqliteCommand(selectCommandText, selectConnection.Sqlite);
        }

        public SqliteCommand SelectCommand { get; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            // OLE DB binds each ? by position and ignores the names: unnamed, SQLite does the same.
            foreach (SqliteParameter parameter in SelectCommand.Parameters)
            {
                parameter.ParameterName = null;
            }
            return new SqliteDataAdapter(SelectCommand).Fill(dataSet, srcTable);
        }
    }
}
