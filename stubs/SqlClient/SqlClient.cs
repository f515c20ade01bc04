// Stand-in for System.Data.SqlClient (SQL Server can't be had here): compiled into the exe, it
// wins over System.Data's types of the same name, so no `using` line changes. The work is handed
// on to SQLite through Mono.Data.Sqlite: Server= names the folder that holds the databases and
// Database= the file <name>.db in it; no user or password is checked. T-SQL is rewritten only
// where SQLite reads it otherwise, and SQLite's errors come back as SqlException.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlException : Exception
    {
        public int Number { get; private set; }

        public SqlException(int number, string message, Exception inner) : base(message, inner)
        {
            Number = number;
        }

        internal static SqlException From(SqliteException ex)
        {
            // Number holds the error code SQLite reports, not a SQL Server error number as in
            // System.Data.SqlClient.
            return new SqlException((int)ex.ErrorCode, ex.Message, ex);
        }
    }

    public class SqlConnection
    {
        internal SqliteConnection Inner;

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public void Open()
        {
            var parts = ConnectionString.Split(';').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2)
                .ToDictionary(p => p[0].Trim().ToLowerInvariant(), p => p[1].Trim());
            string folder = parts.ContainsKey("server") ? parts["server"] : "";
            string database = parts.ContainsKey("database") ? parts["database"] : "";
            // SQLite error 14 (cannot open) stands for a server that can't be reached.
            if (!Directory.Exists(folder) || database == "")
                throw new SqlException(14, "Sunucuya erişilemiyor: " + folder, null);
            Inner = new SqliteConnection("Data Source=" + Path.Combine(folder, database + ".db"));
            try
            {
                Inner.Open();
            }
            catch (SqliteException ex)
            {
                throw SqlException.From(ex);
            }
        }

        public void Close()
        {
            if (Inner != null)
                Inner.Close();
        }
    }

    public class SqlParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public void AddWithValue(string parameterName, object value)
        {
            // Decimals go to SQLite as REAL so no culture touches them on the way.
            Items.Add(new KeyValuePair<string, object>(parameterName, value is decimal ? (object)Convert.ToDouble(value) : value));
        }
    }

    public class SqlCommand
    {
        public SqlConnection Connection { get; set; }
        public string CommandText { get; set; }
        public SqlParameterCollection Parameters { get; private set; }

        public SqlCommand()
        {
            Parameters = new SqlParameterCollection();
        }

        internal SqliteCommand Build()
        {
            var command = Connection.Inner.CreateCommand();
            command.CommandText = Translate(CommandText);
            foreach (var p in Parameters.Items)
                command.Parameters.AddWithValue(p.Key, p.Value);
            return command;
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return Build().ExecuteNonQuery();
            }
            catch (SqliteException ex)
            {
                throw SqlException.From(ex);
            }
        }

        public SqlDataReader ExecuteReader()
        {
            try
            {
                return new SqlDataReader(Build().ExecuteReader());
            }
            catch (SqliteException ex)
            {
                throw SqlException.From(ex);
            }
        }

        private const RegexOptions I = RegexOptions.IgnoreCase;

        /// <summary>Rewrites the T-SQL that SQLite reads otherwise; the rest stays as written.</summary>
        internal static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"\[dbo\]\.", "", I);
            sql = Regex.Replace(sql, @"\bNONCLUSTERED\s+", "", I);
            sql = Regex.Replace(sql, @"\s+INCLUDE\s*\([^)]*\)", "", I);
            sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+NOT\s+NULL\s+CONSTRAINT\s+\w+\s+PRIMARY\s+KEY\s+CLUSTERED", "INTEGER PRIMARY KEY", I);
            sql = Regex.Replace(sql, @",\s*\)", ")");
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", I);
            sql = Regex.Replace(sql, @"\bgetdate\s*\(\s*\)", "CURRENT_TIMESTAMP", I);
            sql = Regex.Replace(sql, @"^\s*TRUNCATE\s+TABLE\s+", "DELETE FROM ", I);
            var top = Regex.Match(sql, @"\bTOP\s+(\d+)\s+", I);
            if (top.Success)
                sql = sql.Remove(top.Index, top.Length) + " LIMIT " + top.Groups[1].Value;
            var alter = Regex.Match(sql, @"^\s*ALTER\s+TABLE\s+(\S+)\s+ADD\s+(.*)$", I | RegexOptions.Singleline);
            if (alter.Success)
                sql = string.Join(";", Regex.Split(alter.Groups[2].Value, @",(?![^(]*\))")
                    .Select(column => "ALTER TABLE " + alter.Groups[1].Value + " ADD COLUMN " + column.Trim()));
            return sql;
        }
    }

    public class SqlDataReader
    {
        private readonly SqliteDataReader inner;

        internal SqlDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public bool HasRows { get { return inner.HasRows; } }

        public object this[string name] { get { return inner[name]; } }

        public bool Read()
        {
            try
            {
                return inner.Read();
            }
            catch (SqliteException ex)
            {
                throw SqlException.From(ex);
            }
        }

        public void Close()
        {
            inner.Close();
        }
    }

    public class SqlDataAdapter
    {
        private readonly SqlCommand command;

        public SqlDataAdapter(SqlCommand command)
        {
            this.command = command;
        }

        public int Fill(DataTable table)
        {
            try
            {
                // SqlDataAdapter.Fill in System.Data opens a closed connection itself and closes
                // it again afterwards; this Fill needs Open to have been called on the connection
                // first, because Build reads Connection.Inner, which stays null until then.
                return new SqliteDataAdapter(command.Build()).Fill(table);
            }
            catch (SqliteException ex)
            {
                throw SqlException.From(ex);
            }
        }
    }
}
