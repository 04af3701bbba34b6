// Stand-in for SQL Server, which cannot be had here: an ADO.NET provider (invariant name "SqlServer",
// registered in App.config) that hands the SQL on to SQLite through Mono.Data.Sqlite.
// `exec NAME 'a', 'b'` runs the procedure NAME: SQLite has none, so the database keeps each
// procedure's parameter names and body as SQL text in the table procedures, and the arguments are
// bound to those parameters. A new (empty) database is filled by running the script that the
// connection string's Schema key names.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() => new SqlServerConnection();

        public override DbCommand CreateCommand() => new SqlServerCommand();

        public override DbParameter CreateParameter() => new SqliteParameter();
    }

    public sealed class SqlServerConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString { get; set; } = "";
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public override void Open()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            var schema = builder.TryGetValue("Schema", out var value) ? (string)value : null;
            builder.Remove("Schema");
            Inner.ConnectionString = builder.ConnectionString;
            Inner.Open();
            // In a transaction, so that of two connections opening a new database only one fills it.
            using (var transaction = Inner.BeginTransaction())
            using (var command = new SqliteCommand("select count(*) from sqlite_master", Inner, transaction))
            {
                if (schema != null && (long)command.ExecuteScalar() == 0)
                {
                    // |DataDirectory| as SQLite reads it in Data Source: the AppDomain's DataDirectory,
                    // else the program's folder.
                    var directory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                    command.CommandText = File.ReadAllText(schema.Replace("|DataDirectory|", directory));
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        public override void Close() => Inner.Close();

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            Inner.BeginTransaction(isolationLevel);

        protected override DbCommand CreateDbCommand() => new SqlServerCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlServerCommand : DbCommand
    {
        private static readonly Regex Exec = new Regex(@"^\s*exec(?:ute)?\s+([^\s;]+)(.*?)[\s;]*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Argument = new Regex(@"N?'((?:[^']|'')*)'|[^,\s]+");

        private readonly SqliteCommand _inner = new SqliteCommand();
        private SqlServerConnection _connection;

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get => _inner.CommandTimeout; set => _inner.CommandTimeout = value; }
        public override CommandType CommandType { get => _inner.CommandType; set => _inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource
        {
            get => _inner.UpdatedRowSource;
            set => _inner.UpdatedRowSource = value;
        }

        protected override DbConnection DbConnection
        {
            get => _connection;
            set
            {
                _connection = (SqlServerConnection)value;
                _inner.Connection = _connection?.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection => _inner.Parameters;

        protected override DbTransaction DbTransaction
        {
            get => _inner.Transaction;
            set => _inner.Transaction = (SqliteTransaction)value;
        }

        public override int ExecuteNonQuery() => Resolve().ExecuteNonQuery();

        public override object ExecuteScalar() => Resolve().ExecuteScalar();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) =>
            Resolve().ExecuteReader(behavior);

        public override void Prepare() => Resolve().Prepare();

        public override void Cancel() => _inner.Cancel();

        protected override DbParameter CreateDbParameter() => _inner.CreateParameter();

        protected override void Dispose(bool disposing)
        {
            if (disposing) _inner.Dispose();
            base.Dispose(disposing);
        }

        // Plain SQL goes to SQLite as it is; `exec NAME args` becomes NAME's body with the args bound.
        private SqliteCommand Resolve()
        {
            _inner.CommandText = CommandText;
            var exec = Exec.Match(CommandText);
            if (!exec.Success) return _inner;
            string[] names;
            using (var find = new SqliteCommand("select params, body from procedures where name = @name",
                       _inner.Connection, _inner.Transaction))
            {
                find.Parameters.AddWithValue("@name", exec.Groups[1].Value);
                using (var reader = find.ExecuteReader())
                {
                    if (!reader.Read())
                        throw new InvalidOperationException($"Could not find stored procedure '{exec.Groups[1].Value}'.");
                    names = reader.GetString(0).Split(',');
                    _inner.CommandText = reader.GetString(1);
                }
            }
            _inner.Parameters.Clear();
            var arguments = Argument.Matches(exec.Groups[2].Value);
            for (var i = 0; i < arguments.Count; i++)
            {
                var argument = arguments[i];
                _inner.Parameters.AddWithValue(names[i].Trim(), argument.Groups[1].Success
                    ? argument.Groups[1].Value.Replace("''", "'")
                    : argument.Value.Equals("null", StringComparison.OrdinalIgnoreCase) ? (object)DBNull.Value : argument.Value);
            }
            return _inner;
        }
    }
}
