/*
 * Declares a subclass with no members of its own, so all of its behavior comes unchanged from the
 * inherited base class.
 */
using Ipublic.Izy;
using System.Windows.Forms;
using ZnybInterface;
namespace ZnybInhGarriVan.MyFrm
{
    public class Frm5_1住院医保结算管理 : Frm_public住院医保结算管理系统
    {
    }
}
