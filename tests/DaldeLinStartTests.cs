/*
 * Opens each Form subclass found in the program's assembly and in the assembly of Frm5_1住院医保结算管理
 * through Program.Start, and checks that it becomes visible and leaves its key in
 * PublicVar.StrCaseNo. Two more tests expect ArgumentException: one from Program.Start for a key
 * that has no row, and one from Program.CreateScreen for an unknown screen name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaldeLin;
using Xunit;
using ZnCommon.MyClass;
using ZnybInhGarriVan.MyFrm;

// Mono's WinForms is not thread-safe: form tests running in parallel crash the test host.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DaldeLinStartTests
{
    /// <summary>
    /// Each form type's Name becomes one theory case. A name found in both assemblies gives two
    /// cases with the same argument.
    /// </summary>
    public static IEnumerable<object[]> Screens() =>
        new[] { typeof(Program).Assembly, typeof(Frm5_1住院医保结算管理).Assembly }
            .SelectMany(a => a.GetTypes())
            .Where(t => typeof(Form).IsAssignableFrom(t))
            .Select(t => new object[] { t.Name });

    [Theory]
    [MemberData(nameof(Screens))]
    public void EveryScreenOpensFromTheStart(string screen)
    {
        // FrmMkhDictEdit's key is the 编码 of a dictionary row, the others' a case.
        string key = screen == "FrmMkhDictEdit" ? "01" : "0001";
        using (Form form = Program.Start(screen, key))
        {
            form.Show();
            // DoEvents runs the queued show and load messages before Visible is read.
            Application.DoEvents();
            Assert.True(form.Visible);
            Assert.Equal(key, PublicVar.StrCaseNo);
            form.Close();
        }
    }

    [Theory]
    [InlineData("FrmMkhDictEdit", "77")]
    [InlineData("FrmB病案首页", "7777")]
    public void AKeyWithoutItsRowIsRefused(string screen, string key)
    {
        Assert.Throws<ArgumentException>(() => Program.Start(screen, key));
    }

    [Fact]
    public void AnUnknownScreenIsRefused()
    {
        Assert.Throws<ArgumentException>(() => Program.CreateScreen("FrmNoSuchScreen"));
    }
}
