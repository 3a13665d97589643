// STAND-IN for the ADOX and ADODB COM libraries (Microsoft ADO Ext. for DDL and Security / ActiveX Data
// Objects), which do not exist on this machine. It gives 002_DatabaseCreator the members it calls and does
// the real work on an SQLite file (Mono.Data.Sqlite over the system's SQLite) instead of an Access .bws:
// the same tables, columns, types, nullability, auto-increment keys and defaults.
// "Jet OLEDB:Allow Zero Length" is kept as a column property only; SQLite has no such rule.
// The file name's backslashes become this system's separator, as the native SQLite library opens it.
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace ADOX
{
    public enum DataTypeEnum { adSmallInt = 2, adInteger = 3, adDate = 7, adBoolean = 11, adVarWChar = 202 }

    public class Property { internal Column Owner; private object value; public object Value { get => value; set { this.value = value; Owner.Changed(); } } }

    public class Column
    {
        public string Name; public DataTypeEnum Type; public int DefinedSize; internal Table Table;
        public Catalog ParentCatalog { get; set; }
        private readonly Dictionary<string, Property> properties = new();
        public Dictionary<string, Property> Properties => properties;
        public Column() { foreach (string p in new[] { "Nullable", "AutoIncrement", "Default", "Jet OLEDB:Allow Zero Length" }) properties[p] = new Property { Owner = this }; }
        internal void Changed() => Table?.Catalog?.Rebuild(Table);

        internal string Definition()
        {
            if (Properties["AutoIncrement"].Value is true) return $"[{Name}] INTEGER PRIMARY KEY AUTOINCREMENT";
            string sql = $"[{Name}] " + Type switch
            {
                DataTypeEnum.adSmallInt => "SMALLINT", DataTypeEnum.adInteger => "INTEGER", DataTypeEnum.adDate => "DATETIME",
                DataTypeEnum.adBoolean => "BIT", _ => $"VARCHAR({DefinedSize})"
            };
            // An Access Yes/No field is never null and is No unless a default says otherwise.
            if (Type == DataTypeEnum.adBoolean) sql += " NOT NULL DEFAULT " + (Properties["Default"].Value is true ? 1 : 0);
            else
            {
                if (Properties["Nullable"].Value is false) sql += " NOT NULL";
                object d = Properties["Default"].Value;
                if (d != null) sql += " DEFAULT " + (d is string s ? "'" + s.Replace("'", "''") + "'" : Convert.ToString(d is bool b ? (b ? 1 : 0) : d, System.Globalization.CultureInfo.InvariantCulture));
            }
            return sql;
        }
    }

    public class Columns : List<Column>
    {
        private readonly Table table;
        internal Columns(Table table) { this.table = table; }
        public Column this[string name] => this.First(c => c.Name == name);
        public void Append(string name, DataTypeEnum type, int definedSize) => Add(new Column { Name = name, Type = type, DefinedSize = definedSize, Table = table });
    }

    public class Table
    {
        public string Name;
        internal Catalog Catalog;
        public Columns Columns { get; }
        public Table() { Columns = new Columns(this); }
        internal string Create(string name) => $"CREATE TABLE [{name}] ({string.Join(", ", Columns.Select(c => c.Definition()))})";
    }

    public class Tables : List<Table>
    {
        private readonly Catalog catalog;
        internal Tables(Catalog catalog) { this.catalog = catalog; }
        public void Append(Table table)
        {
            catalog.Connection.Execute(table.Create(table.Name), out _);
            table.Catalog = catalog;
            Add(table);
        }
    }

    public class Catalog
    {
        internal ADODB.Connection Connection;
        public object ActiveConnection => Connection;
        public Tables Tables { get; }
        public Catalog() { Tables = new Tables(this); }

        /// <summary>Creates the database file named by the connection string's Data Source.</summary>
        public void Create(string connectionString)
        {
            string file = connectionString.Split(';').Select(p => p.Split(new[] { '=' }, 2)).First(p => p[0].Trim() == "Data Source")[1].Trim().Replace('\\', System.IO.Path.DirectorySeparatorChar);
            SqliteConnection.CreateFile(file);
            Connection = new ADODB.Connection(new SqliteConnection("Data Source=" + file));
        }

        /// <summary>A column property set after its table was appended: the table is made again with it, keeping its rows.</summary>
        internal void Rebuild(Table table)
        {
            Connection.Execute(table.Create(table.Name + "_new"), out _);
            Connection.Execute($"INSERT INTO [{table.Name}_new] SELECT * FROM [{table.Name}]", out _);
            Connection.Execute($"DROP TABLE [{table.Name}]", out _);
            Connection.Execute($"ALTER TABLE [{table.Name}_new] RENAME TO [{table.Name}]", out _);
        }
    }
}

namespace ADODB
{
    public class Connection
    {
        private readonly SqliteConnection connection;
        public Connection(SqliteConnection connection) { this.connection = connection; connection.Open(); }
        public void Execute(string sql, out object recordsAffected)
        {
            using SqliteCommand command = new(sql, connection);
            recordsAffected = command.ExecuteNonQuery();
        }
        public void Close() => connection.Close();
    }
}
