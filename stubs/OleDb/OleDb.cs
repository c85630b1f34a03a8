// Access engine stand-in: Mono has no OleDb, so these are the System.Data.OleDb members that the
// program calls, handing the SQL on to SQLite through Mono.Data.Sqlite. The Data Source of the
// connection string names the SQLite file. Compiled only when not building on Windows.
using System;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection conn;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // Access lets one connection write while another still reads; SQLite does so in WAL mode.
            conn = new SqliteConnection("Data Source=" + builder["Data Source"] + ";Journal Mode=Wal");
        }

        public void Open()
        {
            conn.Open();
        }

        public void Dispose()
        {
            conn.Dispose();
        }
    }

    public class OleDbCommand : IDisposable
    {
        SqliteCommand cmd;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            // Access writes the boolean true of a Yes/No column as Yes; SQLite stores it as 1.
            cmd = new SqliteCommand(Regex.Replace(sql, @"=\s*Yes\b", "= 1", RegexOptions.IgnoreCase), connection.conn);
        }

        public SqliteParameterCollection Parameters
        {
            get { return cmd.Parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(cmd.ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            return cmd.ExecuteNonQuery();
        }

        public void Dispose()
        {
            cmd.Dispose();
        }
    }

    public class OleDbDataReader : IDisposable
    {
        SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
