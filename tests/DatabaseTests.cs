/*
 * Runs RunSqlCommon against databases built for one test instance. The constructor copies
 * RunSqlCommon's assembly, Schema.sql and a rewritten .config into a fresh temporary folder, and
 * Dispose closes the object and deletes the folder. The tests check four things: a repeated
 * course-record check replaces its earlier result; SqLupdate plus OraComm saves edits, inserts and
 * deletes; nothing is stored when nothing changed or one row cannot be stored; and From2Local
 * rewrites only the filtered local rows, which Local reads straight from the SQLite file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using Xunit;
using ZnDatabaseConnection;

// Each test runs on databases of its own: a copy of the program whose settings put its database
// files in a temporary folder.
public class DatabaseTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so the Guid, written as 32 hex digits with no
    /// dashes, gives each test its own folder.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "DaldeLinDb" + Guid.NewGuid().ToString("N"));
    private readonly string _exe;
    private readonly RunSqlCommon _run;

    public DatabaseTests()
    {
        var exe = typeof(RunSqlCommon).Assembly.Location;
        _exe = Path.Combine(_dir, Path.GetFileName(exe));
        Directory.CreateDirectory(_dir);
        File.Copy(exe, _exe);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql"), Path.Combine(_dir, "Schema.sql"));
        // Each |DataDirectory| in the original config becomes the temp folder, and the new config
        // sits beside the copy as its .config, so the copy's database files land in the folder.
        File.WriteAllText(_exe + ".config", File.ReadAllText(exe + ".config").Replace("|DataDirectory|", _dir));
        // The copy's path is passed so that the copy's settings, not the test runner's, decide
        // where the databases are.
        _run = RunSqlCommon.GetRunSqlCommon(_exe);
    }

    public void Dispose()
    {
        // The object is closed before the folder and its database files are deleted.
        _run.Close();
        Directory.Delete(_dir, true);
    }

    private DataTable Local(string sql)
    {
        // Opens the local file directly, without RunSqlCommon, so the test sees exactly what
        // From2Local wrote.
        using (var connection = new SqliteConnection($"Data Source={Path.Combine(_dir, "DaldeLin.local.db")}"))
        using (var command = new SqliteCommand(sql, connection))
        {
            connection.Open();
            var dt = new DataTable();
            using (var reader = command.ExecuteReader()) dt.Load(reader);
            return dt;
        }
    }

    [Fact]
    public void TheCourseRecordCheckRecordsTheCaseDefects()
    {
        _run.GsqlSelect("exec p_病案书写质控_病程记录 '0001'");
        // A second check replaces the first.
        var dt = _run.GsqlSelect("exec p_病案书写质控_病程记录 '0001'");

        var row = dt.Rows.Cast<DataRow>().Single();
        Assert.Equal("0001", row["病案号"]);
        // SQLite returns integers as Int64, so the expected value must be a long; an int 2 would
        // not equal a boxed long 2.
        Assert.Equal(2L, row["项目数"]);
        Assert.Equal(5.0, row["扣分"]);
    }

    [Fact]
    public void TheTableSchemaIsEditedAndSavedAndStaysAfterARestart()
    {
        // MyCommon and the parameterless RunSqlCommon read the settings of the copy they come from.
        var common = Assembly.LoadFile(_exe).CreateInstance("znproc.MyClass.MyCommon");
        var dt = (DataTable)common.GetType().GetMethod("GetTableSchema").Invoke(common, new object[] { "TB_D_费用项目" });
        // Because MyCommon comes from the copied file, its call creates DaldeLin.db in the temp
        // folder.
        Assert.True(File.Exists(Path.Combine(_dir, "DaldeLin.db")));
        Assert.Equal("编码", dt.PrimaryKey.Single().ColumnName);

        dt.Rows.Find("01")["统计类别"] = "其他费";
        dt.Rows.Find("01")["编码"] = "11";
        dt.Rows.Find("02").Delete();
        dt.Rows.Add("07", "护理费", "医疗服务费", "医疗服务费");
        var columns = new[] { "编码", "费用项目", "统计类别", "手麻统计类别" };
        // 3 counts the changed rows: 01 updated, with its key renamed to 11; 02 deleted; 07 added.
        Assert.Equal(3, _run.OraComm(_run.SqLupdate(columns, dt, "TB_D_费用项目")));

        // A second RunSqlCommon on the same copy acts as a restart, so the values come back from
        // the file.
        var saved = RunSqlCommon.GetRunSqlCommon(_exe).GsqlSelect("select * from TB_D_费用项目");
        Assert.Equal("其他费", saved.Rows.Find("11")["统计类别"]);
        Assert.Null(saved.Rows.Find("01"));
        Assert.Null(saved.Rows.Find("02"));
        Assert.Equal("护理费", saved.Rows.Find("07")["费用项目"]);
    }

    [Fact]
    public void NothingIsStoredWhenNothingChangedOrOneRowFails()
    {
        var dt = _run.GsqlSelect("select * from TB_D_费用项目");
        var columns = new[] { "编码", "费用项目", "统计类别", "手麻统计类别" };
        // A table just read has no changed rows, so the count is 0.
        Assert.Equal(0, _run.OraComm(_run.SqLupdate(columns, dt, "TB_D_费用项目")));

        // Inserting 07 first makes the later added row 07 clash. The 药品费 check below shows that
        // the edit to 01 in the same batch is not kept either.
        _run.GsqlSelect("insert into TB_D_费用项目 (编码) values ('07')");
        dt.Rows.Find("01")["统计类别"] = "其他费";
        dt.Rows.Add("07", "护理费", "医疗服务费", "医疗服务费");
        Assert.Equal(0, _run.OraComm(_run.SqLupdate(columns, dt, "TB_D_费用项目")));
        Assert.Equal("药品费", _run.GsqlSelect("select * from TB_D_费用项目").Rows.Find("01")["统计类别"]);
    }

    [Fact]
    public void From2LocalReplacesTheLocalRowsOfTheCaseOnly()
    {
        // The local database starts with the schema's seed rows.
        _run.GsqlSelect("update tb_病历书写质控项目 set 扣分 = 扣分 + 10");
        _run.GsqlSelect("delete from tb_病历书写质控项目 where 项目 = '缺上级医师查房记录'");

        // The expected list traces the filter: the local rows of 0001 take the server's values
        // (seed 扣分 2 and 1 plus 10 give 12 and 11, with the deleted item gone), while 0002's local
        // row keeps its seed 1 although the server's became 11.
        _run.From2Local("tb_病历书写质控项目", "病案号 = '0001'");

        var local = Local("select 病案号, 扣分 from tb_病历书写质控项目 order by ID").Rows.Cast<DataRow>()
            .Select(r => $"{r[0]} {r[1]}");
        Assert.Equal(new[] { "0001 12", "0001 11", "0002 1" }, local);
    }
}
