using Xunit;
using ZnybInhGarriVan.MyFrm;

public class InsuranceFormTests
{
    [Fact]
    public void BothInsuranceScreensAreForms()
    {
        using (var settle = new Frm5_1住院医保结算管理())
        using (var upload = new Frm6_3住院费用上传())
        {
            Assert.IsAssignableFrom<System.Windows.Forms.Form>(settle);
            Assert.IsAssignableFrom<System.Windows.Forms.Form>(upload);
        }
    }
}
