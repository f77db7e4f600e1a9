// Stand-in for System.Data.OleDb and the MS Access engine, which Mono does not implement
// ("OleDb is not implemented"). Compiled into the program in place of Mono's types, it hands the
// work on to Mono.Data.Sqlite on an SQLite file at the connection string's Data Source. When that
// file is missing it is created from WeighBill.sql beside it. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;
        readonly string file;

        public OleDbConnection(string connectionString)
        {
            file = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase)
                .Groups[1].Value.Replace('\\', '/');
            Inner = new SqliteConnection("Data Source=" + file);
        }

        public void Open()
        {
            bool create = !File.Exists(file);
            Inner.Open();
            if (!create)
                return;
            using (var command = new SqliteCommand(
                File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "WeighBill.sql")), Inner))
                command.ExecuteNonQuery();
        }

        public OleDbTransaction BeginTransaction() => new OleDbTransaction(Inner.BeginTransaction());

        public void Dispose() => Inner.Dispose();
    }

    public class OleDbTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner) { Inner = inner; }

        public void Commit() => Inner.Commit();

        public void Rollback() => Inner.Rollback();

        public void Dispose() => Inner.Dispose();
    }

    public class OleDbParameter
    {
        /// <summary>The name is not kept: markers are bound by position.</summary>
        public OleDbParameter(string name, object value) { Value = value; }

        public object Value { get; }
    }

    public class OleDbCommand : IDisposable
    {
        readonly string sql;
        readonly OleDbConnection connection;
        readonly OleDbTransaction transaction;

        public OleDbCommand(string sql, OleDbConnection connection) : this(sql, connection, null) { }

        public OleDbCommand(string sql, OleDbConnection connection, OleDbTransaction transaction)
        {
            this.sql = sql;
            this.connection = connection;
            this.transaction = transaction;
        }

        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        public CommandType CommandType { get; set; } = CommandType.Text;

        public int ExecuteNonQuery()
        {
            using (var command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader() => new OleDbDataReader(ToSqlite().ExecuteReader());

        /// <summary>
        /// Access SQL to SQLite: "select top N" becomes a LIMIT, and every marker ("?", "@name")
        /// is bound by position, as OLE DB does.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            string text = Regex.Replace(sql, @"@\w+", "?");
            Match top = Regex.Match(text, @"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                text = "select " + text.Substring(top.Length) + " limit " + top.Groups[1].Value;
            var command = new SqliteCommand(text, connection.Inner, transaction?.Inner);
            foreach (OleDbParameter parameter in Parameters)
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value ?? DBNull.Value });
            return command;
        }

        public void Dispose() { }
    }

    public class OleDbDataReader
    {
        readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner) { this.inner = inner; }

        public bool Read() => inner.Read();

        public object this[string name] => inner[name];
    }

    public class OleDbDataAdapter
    {
        readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand command) { this.command = command; }

        public int Fill(DataTable table)
        {
            using (var adapter = new SqliteDataAdapter(command.ToSqlite()))
                return adapter.Fill(table);
        }
    }
}
