/*
 * Reads and writes two databases whose connection strings and providers come from a settings file
 * next to an assembly. Queries go to the server connection. Changed DataTable rows become
 * parameterised insert, update and delete commands that run inside one transaction. Connections
 * open on the first query or run and stay open until Close, so a caller builds an instance, uses
 * it, then closes it. From2Local copies a filtered set of server rows into the same table of the
 * local database, replacing the local rows the filter matches.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Xml.Linq;

namespace ZnDatabaseConnection
{
    /// <summary>
    /// The module's database helper: the server database and the local one, as the settings file
    /// of the assembly names them.
    /// </summary>
    public class RunSqlCommon
    {
        private readonly DbConnection _server;
        private readonly DbConnection _local;

        /// <summary>
        /// The parameterless form reads the settings file beside this library's own assembly, not
        /// beside the caller's.
        /// </summary>
        public RunSqlCommon() : this(typeof(RunSqlCommon).Assembly.Location)
        {
        }

        /// <summary>
        /// The connection strings Server and Local of &lt;assemblyLocation&gt;.config, each with its
        /// provider. The connections open on first use.
        /// </summary>
        private RunSqlCommon(string assemblyLocation)
        {
            // For example, an assembly X.dll reads X.dll.config in the same folder.
            var file = assemblyLocation + ".config";
            var settings = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = file }, ConfigurationUserLevel.None).ConnectionStrings;
            // A missing Server or Local entry gives null settings, and Connect then throws when it
            // reads the provider name.
            _server = Connect(settings.ConnectionStrings["Server"], file);
            _local = Connect(settings.ConnectionStrings["Local"], file);
        }

        public static RunSqlCommon GetRunSqlCommon(string assemblyLocation)
        {
            return new RunSqlCommon(assemblyLocation);
        }

        public DataTable GsqlSelect(string sql)
        {
            var dt = new DataTable();
            // The reader is closed before the command is disposed; the connection stays open for
            // later calls.
            using (var command = Command(_server, sql))
            {
                Open(_server);
                using (var reader = command.ExecuteReader())
                    dt.Load(reader);
            }
            return dt;
        }

        /// <summary>
        /// One command per added, changed or deleted row of dt; changed and deleted rows are found by
        /// the original values of dt's primary key.
        /// </summary>
        public List<DbCommand> SqLupdate(string[] columns, DataTable dt, string table)
        {
            // The commands are only built here; OraComm runs them. Unchanged rows are skipped, so
            // AcceptChanges must not run before this call.
            return Commands(_server, columns, dt, table);
        }

        /// <summary>
        /// Runs the commands in one transaction: the rows they affect, or 0 when one fails and
        /// nothing is stored.
        /// </summary>
        public int OraComm(List<DbCommand> commands)
        {
            try
            {
                // A DbException from any command leaves the loop before Commit. The transaction is
                // then disposed uncommitted and nothing is stored. Exceptions of other types still
                // propagate.
                return Run(_server, commands);
            }
            catch (DbException)
            {
                return 0;
            }
        }

        public void From2Local(string table, string where)
        {
            // The same condition text selects on the server and deletes locally, so both sides
            // cover the same rows.
            var dt = GsqlSelect($"select * from [{table}] where {where}");
            // The loaded rows arrive unchanged; SetAdded turns each of them into an insert for
            // Commands.
            foreach (DataRow row in dt.Rows) row.SetAdded();
            var commands = Commands(_local, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray(), dt, table);
            // The delete runs first in the same transaction. The matching local rows are replaced
            // rather than duplicated, and a failed insert leaves the old rows in place.
            commands.Insert(0, Command(_local, $"delete from [{table}] where {where}"));
            Run(_local, commands);
        }

        public void Close()
        {
            _server.Close();
            _local.Close();
        }

        private static DbConnection Connect(ConnectionStringSettings settings, string file)
        {
            // The provider's invariant name picks the factory; the connection is created but not
            // opened.
            var connection = Factory(settings.ProviderName, file).CreateConnection();
            connection.ConnectionString = settings.ConnectionString;
            return connection;
        }

        // A provider that the running program's settings do not register (in a test run, say) is
        // taken from the system.data section of the assembly's settings file.
        private static DbProviderFactory Factory(string provider, string file)
        {
            var providers = DbProviderFactories.GetFactoryClasses();
            // A provider the program already registers is used directly; otherwise its type is
            // read from the settings file.
            if (providers.Rows.Find(provider) != null) return DbProviderFactories.GetFactory(provider);
            // First throws when the file has no add element with this invariant name.
            var add = XDocument.Load(file).Descendants("DbProviderFactories").Elements("add")
                .First(e => (string)e.Attribute("invariant") == provider);
            var row = providers.NewRow();
            // GetFactory(DataRow) loads the factory type named in the row; the row is never added
            // to the table.
            row["InvariantName"] = provider;
            row["AssemblyQualifiedName"] = (string)add.Attribute("type");
            return DbProviderFactories.GetFactory(row);
        }

        private static void Open(DbConnection connection)
        {
            // Every call shares the one connection and opens it only if it is not already open.
            if (connection.State != ConnectionState.Open) connection.Open();
        }

        private static DbCommand Command(DbConnection connection, string sql)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        private static string Parameter(DbCommand command, object value)
        {
            var parameter = command.CreateParameter();
            // Names follow the count of parameters already on the command, @p0, @p1 and so on, so
            // each name is unique within one command.
            parameter.ParameterName = "@p" + command.Parameters.Count;
            parameter.Value = value;
            command.Parameters.Add(parameter);
            return parameter.ParameterName;
        }

        private static List<DbCommand> Commands(DbConnection connection, string[] columns, DataTable dt, string table)
        {
            var commands = new List<DbCommand>();
            foreach (DataRow row in dt.Rows)
            {
                // A table with no pending change gives an empty list, which Run commits as 0
                // affected rows.
                if (row.RowState == DataRowState.Unchanged) continue;
                var command = Command(connection, null);
                if (row.RowState == DataRowState.Added)
                {
                    // For an added row with columns a and b, the text becomes insert into [t]
                    // ([a], [b]) values (@p0, @p1).
                    command.CommandText = $"insert into [{table}] ([{string.Join("], [", columns)}]) " +
                                          $"values ({string.Join(", ", columns.Select(c => Parameter(command, row[c])))})";
                }
                else
                {
                    // A deleted row has no current values to read, so set is built only for
                    // modified rows, and a null set means delete.
                    var set = row.RowState == DataRowState.Modified
                        ? string.Join(", ", columns.Select(c => $"[{c}] = {Parameter(command, row[c])}"))
                        : null;
                    // Set parameters are numbered first. A modified row with columns a and b and
                    // key id gives update [t] set [a] = @p0, [b] = @p1 where [id] = @p2, with @p2
                    // the original id, so an edited key still finds the stored row.
                    var where = string.Join(" and ", dt.PrimaryKey.Select(c =>
                        $"[{c.ColumnName}] = {Parameter(command, row[c, DataRowVersion.Original])}"));
                    command.CommandText = set == null
                        ? $"delete from [{table}] where {where}"
                        : $"update [{table}] set {set} where {where}";
                }
                commands.Add(command);
            }
            return commands;
        }

        private static int Run(DbConnection connection, List<DbCommand> commands)
        {
            Open(connection);
            var count = 0;
            // All commands share one transaction. The count adds up the rows each command reports
            // and is returned only after Commit.
            using (var transaction = connection.BeginTransaction())
            {
                foreach (var command in commands)
                {
                    command.Transaction = transaction;
                    count += command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
            return count;
        }
    }
}
