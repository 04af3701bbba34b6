/*
 * An empty user control with no members beyond UserControl.
 */
using System.Windows.Forms;

namespace NorvoZoWords
{
    public class MyTxWord : UserControl { }
}
