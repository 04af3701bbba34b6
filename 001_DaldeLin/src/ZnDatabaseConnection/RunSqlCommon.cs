using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace ZnDatabaseConnection
{
    /// <summary>
    /// The module's database helper: the server database and the local one, as the settings file
    /// of the assembly names them.
    /// </summary>
    public class RunSqlCommon
    {
        public RunSqlCommon()
        {
        }

        public static RunSqlCommon GetRunSqlCommon(string assemblyLocation)
        {
            return new RunSqlCommon();
        }

        public DataTable GsqlSelect(string sql)
        {
            throw new NotImplementedException();
        }

        public List<DbCommand> SqLupdate(string[] columns, DataTable dt, string table)
        {
            throw new NotImplementedException();
        }

        public int OraComm(List<DbCommand> commands)
        {
            throw new NotImplementedException();
        }

        public void From2Local(string table, string where)
        {
            throw new NotImplementedException();
        }

        public void Close()
        {
            throw new NotImplementedException();
        }
    }
}
