/*
 * An empty user control with no members beyond UserControl.
 */
using System.Windows.Forms;

namespace ZnCommon.TiWenDan
{
    public class TiWenDan : UserControl { }
}
