/*
 * Declares a subclass with no members of its own, so all of its behavior comes unchanged from the
 * inherited base class.
 */
using Ipublic.Izy;
using System.Windows.Forms;
using ZnybInterface;
namespace ZnybInhGarriVan.MyFrm
{
    public class Frm6_3住院费用上传 : Frm_Public住院费用上传
    {
    }
}
