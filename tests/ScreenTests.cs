/*
 * Opens real screens through Program.Start against the database files in the test output folder
 * and checks what they store. Sql reaches those files through SqlServerConnection, passing
 * Schema.sql in the connection string, and Find looks up a control by name at any depth. The files
 * are shared by every test, so each test first resets the rows it checks. The tests cover
 * FrmBlMain's course-record check and its copy to the local file on close, FrmMkhDictEdit saving,
 * discarding, inserting and refusing a code in use, and FrmB病案首页 showing and storing a case.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldeLin;
using SqlServer;
using Xunit;
using ZnCommon.MyControl;

public class ScreenTests
{
    // Runs sql on the program's server database (or the local one) and returns the first value.
    private static object Sql(string sql, string database = "DaldeLin.db")
    {
        var directory = AppDomain.CurrentDomain.BaseDirectory;
        using (var connection = new SqlServerConnection
               {
                   ConnectionString = $"Data Source={Path.Combine(directory, database)};Schema={Path.Combine(directory, "Schema.sql")}"
               })
        {
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = sql;
            return command.ExecuteScalar();
        }
    }

    /// <summary>
    /// Searches nested controls too and takes the first match. With no match the [0] index throws
    /// IndexOutOfRangeException.
    /// </summary>
    private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    [Fact]
    public void BlMainChecksTheCourseRecordsAndClosingCopiesTheCaseToTheLocalDatabase()
    {
        // Old records of case 0002 are removed from both files so the counts below come from this
        // run alone.
        Sql("delete from tb_病历书写质控记录 where 病案号 = '0002'");
        Sql("delete from tb_病历书写质控记录 where 病案号 = '0002'", "DaldeLin.local.db");
        using (Form form = Program.Start("FrmBlMain", "0002"))
        {
            form.Show();
            Find<ToolStrip>(form, "bar1").Items["toolStripButton1"].PerformClick();
            form.Close();
        }
        // 1L because SQLite returns integers as Int64.
        Assert.Equal(1L, Sql("select 项目数 from tb_病历书写质控记录 where 病案号 = '0002' and 类别 = '病程记录'", "DaldeLin.local.db"));
        Assert.Equal(1L, Sql("select count(*) from tb_病历书写质控项目 where 病案号 = '0002'", "DaldeLin.local.db"));
    }

    [Theory]
    [InlineData("B保存", "体温单")]
    [InlineData("B返回", "护理体温单")]
    public void DictEditStoresTheRowOnlyWhenSaved(string button, string stored)
    {
        // Resetting the name first means B返回 leaves 护理体温单 stored and B保存 replaces it with 体温单.
        Sql("update tb_MkhDict set 名称 = '护理体温单' where 编码 = '03'");
        using (Form form = Program.Start("FrmMkhDictEdit", "03"))
        {
            form.Show();
            // HL_TWD1 in T表名 shows the row with 编码 03 was loaded.
            Assert.Equal("HL_TWD1", Find<MyTextBox>(form, "T表名").Text);
            Find<MyTextBox>(form, "T名称").Text = "体温单";
            Find<Button>(form, button).PerformClick();
            // Both buttons hide the form.
            Assert.False(form.Visible);
        }
        Assert.Equal(stored, Sql("select 名称 from tb_MkhDict where 编码 = '03'"));
    }

    [Fact]
    public void DictEditWithoutKeyInsertsANewRow()
    {
        Sql("delete from tb_MkhDict where 编码 = '99'");
        // A null key opens the screen for a new row, titled 字典新增.
        using (Form form = Program.Start("FrmMkhDictEdit", null))
        {
            form.Show();
            Assert.Equal("字典新增", form.Text);
            Find<MyTextBox>(form, "T编码").Text = "99";
            Find<MyNumericUpDown>(form, "T序号").Value = 9;
            Find<CheckBox>(form, "T是否使用").Checked = true;
            Find<Button>(form, "B保存").PerformClick();
        }
        // Matching on 是否使用 = 1 and reading 序号 checks that the checkbox and the number were both
        // stored.
        Assert.Equal(9L, Sql("select 序号 from tb_MkhDict where 编码 = '99' and 是否使用 = 1"));
    }

    [Fact]
    public void DictEditAnswersACodeInUseWithASaveError()
    {
        using (Form form = Program.Start("FrmMkhDictEdit", null))
        {
            form.Show();
            // 01 is a code already in tb_MkhDict.
            Find<MyTextBox>(form, "T编码").Text = "01";
            var shown = MessageBoxes.Answer(() => Find<Button>(form, "B保存").PerformClick());
            Assert.Equal("提示", shown.Text);
            Assert.Equal("保存错误", MessageBoxes.Message(shown));
            // After the error the form stays visible.
            Assert.True(form.Visible);
        }
    }

    [Fact]
    public void FrontPageShowsTheCaseAndClosingStoresTheEdits()
    {
        // Resetting to 3120.00 keeps the display check true after an earlier run stored 3300.00.
        Sql("update tb_blfzxx1 set 总费用1 = '3120.00' where 病案号 = '0002'");
        using (Form form = Program.Start("FrmB病案首页", "0002"))
        {
            form.Show();
            Assert.Equal("医嘱转院", Find<LineComboBox>(form, "T离院方式").Content);
            Assert.Equal("3120.00", Find<LineTextBox>(form, "T总费用1").Content);
            // No field lies wholly under another, where it could not be seen or used.
            var fields = Find<Panel>(form, "panel74").Controls.OfType<LineControl>().ToList();
            Assert.DoesNotContain(fields, a => fields.Any(b => b != a && b.Bounds.Contains(a.Bounds)));
            Find<LineTextBox>(form, "T总费用1").Content = "3300.00";
            form.Close();
        }
        // Only closing happened, with no save click, yet the edited value is stored.
        Assert.Equal("3300.00", Sql("select 总费用1 from tb_blfzxx1 where 病案号 = '0002'"));
    }
}
