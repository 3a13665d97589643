// STAND-IN for System.Data.OleDb with the Access database engine (Microsoft.ACE.OLEDB.12.0), which Mono does
// not implement. It gives BridgeScorer the members it calls and opens the interface database that
// 002_DatabaseCreator made through stubs/ADOX.cs: the SQLite file named by the connection string's Data Source.
// As in OleDb, ? marks take the parameters by position, whatever their names. The file name's backslashes become
// this system's separator, as the native SQLite library opens it.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Date = 7 }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Connection;
        public string ConnectionString { get; set; }
        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public void Open()
        {
            string file = Regex.Match(ConnectionString, "Data Source=([^;]*)").Groups[1].Value.Trim().Replace('\\', Path.DirectorySeparatorChar);
            Connection = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
            Connection.Open();
        }

        public void Close() => Connection?.Close();
        public void Dispose() => Connection?.Dispose();
    }

    public class OleDbParameter
    {
        internal readonly SqliteParameter Parameter;
        private OleDbType type;
        internal OleDbParameter(object value) { Parameter = new SqliteParameter { Value = value }; }
        public OleDbType OleDbType { get => type; set { type = value; Parameter.DbType = DbType.DateTime; } }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;
        internal OleDbParameterCollection(SqliteCommand command) { this.command = command; }

        /// <summary>The name is ignored: the parameter takes the next ? mark.</summary>
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new(value);
            command.Parameters.Add(parameter.Parameter);
            return parameter;
        }
    }

    public class OleDbCommand
    {
        private readonly SqliteCommand command;
        public OleDbParameterCollection Parameters { get; }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            command = new SqliteCommand(cmdText, connection.Connection);
            Parameters = new OleDbParameterCollection(command);
        }

        public int ExecuteNonQuery() => command.ExecuteNonQuery();
        public object ExecuteScalar() => command.ExecuteScalar();
        public OleDbDataReader ExecuteReader() => new(command.ExecuteReader());
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;
        internal OleDbDataReader(SqliteDataReader reader) { this.reader = reader; }
        public int FieldCount => reader.FieldCount;
        public object this[int i] => reader[i];
        public object this[string name] => reader[name];
        public bool Read() => reader.Read();
        public string GetName(int i) => reader.GetName(i);
        public void Dispose() => reader.Dispose();
    }
}
