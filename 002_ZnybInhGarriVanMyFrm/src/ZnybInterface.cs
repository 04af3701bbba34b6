using System.Windows.Forms;

namespace Ipublic.Izy
{
}

namespace ZnybInterface
{
    /// <summary>
    /// Base of the inpatient settlement screen; the subclass uses nothing beyond a form.
    /// </summary>
    public class Frm_public住院医保结算管理系统 : Form
    {
    }

    /// <summary>
    /// Base of the inpatient fee upload screen; the subclass uses nothing beyond a form.
    /// </summary>
    public class Frm_Public住院费用上传 : Form
    {
    }
}
