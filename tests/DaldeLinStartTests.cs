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
    // Frm费用设置 needs its resources file and the database helper's bodies, which come later.
    public static IEnumerable<object[]> Screens() =>
        new[] { typeof(Program).Assembly, typeof(Frm5_1住院医保结算管理).Assembly }
            .SelectMany(a => a.GetTypes())
            .Where(t => typeof(Form).IsAssignableFrom(t) && t.Name != "Frm费用设置")
            .Select(t => new object[] { t.Name });

    [Theory]
    [MemberData(nameof(Screens))]
    public void EveryScreenOpensFromTheStart(string screen)
    {
        using (Form form = Program.Start(screen, "0001"))
        {
            form.Show();
            Application.DoEvents();
            Assert.True(form.Visible);
            Assert.Equal("0001", PublicVar.StrCaseNo);
            form.Close();
        }
    }

    [Fact]
    public void AnUnknownScreenIsRefused()
    {
        Assert.Throws<ArgumentException>(() => Program.CreateScreen("FrmNoSuchScreen"));
    }
}
