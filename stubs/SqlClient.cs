// Stand-in for System.Data.SqlClient, which needs a SQL Server that cannot run here. It has only
// the members the forms call and hands the work to SQLite through Mono.Data.Sqlite. The database
// is the file <Initial Catalog>.db beside the program, made from Schema.sql when it is new. The
// T-SQL the forms send is turned into SQLite's where the two differ (see Translate). The build
// compiles this file in only where the real client is not used (not on Windows).
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal SqliteConnection Inner;

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectionString;
            string folder = System.Windows.Forms.Application.StartupPath;
            string path = Path.Combine(folder, builder["Initial Catalog"] + ".db");
            bool isNew = !File.Exists(path);
            Inner = new SqliteConnection("Data Source=" + path);
            Inner.Open();
            if (isNew)
            {
                using (SqliteCommand command = new SqliteCommand(SqlCommand.Translate(File.ReadAllText(Path.Combine(folder, "Schema.sql"))), Inner))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Close()
        {
            if (Inner != null)
            {
                Inner.Close();
                Inner = null;
            }
        }

        /// <summary>
        /// As with SQL Server's client, a disposed connection loses its connection string.
        /// </summary>
        public void Dispose()
        {
            Close();
            ConnectionString = string.Empty;
        }
    }

    public sealed class SqlCommand : IDisposable
    {
        private readonly SqliteCommand inner = new SqliteCommand();

        public SqlCommand(string commandText, SqlConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public SqlConnection Connection { get; set; }

        public SqliteParameterCollection Parameters
        {
            get { return inner.Parameters; }
        }

        /// <summary>
        /// The rows are read at once, so the reader holds no lock on the file while the caller
        /// writes through other connections, which SQL Server allows.
        /// </summary>
        public SqlDataReader ExecuteReader()
        {
            using (SqliteDataReader reader = Prepare().ExecuteReader())
            {
                return new SqlDataReader(reader);
            }
        }

        public int ExecuteNonQuery()
        {
            return Prepare().ExecuteNonQuery();
        }

        /// <summary>
        /// As with SQL Server's client, the command can still be used after Dispose.
        /// </summary>
        public void Dispose()
        {
            inner.Connection = null;
        }

        internal SqliteCommand Prepare()
        {
            inner.Connection = Connection.Inner;
            inner.CommandText = Translate(CommandText);
            return inner;
        }

        /// <summary>
        /// TOP n becomes LIMIT n, CAST(x AS date) becomes date(x), + beside a string literal
        /// becomes ||, and an int IDENTITY primary key becomes an autoincrement one.
        /// </summary>
        internal static string Translate(string sql)
        {
            Match top = Regex.Match(sql, @"\btop\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = sql.Remove(top.Index, top.Length) + " LIMIT " + top.Groups[1].Value;
            }
            sql = Regex.Replace(sql, @"\bcast\s*\(\s*((?:[^()]|\([^()]*\))+?)\s+as\s+date\s*\)", "date($1)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"'\s*\+|\+\s*'", m => m.Value.Replace("+", "||"));
            return Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        }
    }

    public sealed class SqlDataReader
    {
        private readonly DataTable rows = new DataTable();
        private int position = -1;

        internal SqlDataReader(IDataReader reader)
        {
            rows.Load(reader);
        }

        public bool Read()
        {
            position++;
            return position < rows.Rows.Count;
        }

        public object this[string name]
        {
            get { return rows.Rows[position][name]; }
        }
    }

    public sealed class SqlDataAdapter
    {
        public SqlDataAdapter()
        {
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection connection)
        {
            SelectCommand = new SqlCommand(selectCommandText, connection);
        }

        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            return Fill(adapter => adapter.Fill(dataTable));
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(adapter => adapter.Fill(dataSet, srcTable));
        }

        /// <summary>
        /// Like SQL Server's adapter, it opens a closed connection for the fill and closes it again.
        /// </summary>
        private int Fill(Func<SqliteDataAdapter, int> fill)
        {
            SqlConnection connection = SelectCommand.Connection;
            bool wasClosed = connection.Inner == null;
            if (wasClosed)
            {
                connection.Open();
            }
            try
            {
                return fill(new SqliteDataAdapter(SelectCommand.Prepare()));
            }
            finally
            {
                if (wasClosed)
                {
                    connection.Close();
                }
            }
        }
    }
}
