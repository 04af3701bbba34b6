/*
 * Empty subclasses of TabControl and TreeView that behave as their bases.
 */
using System.Windows.Forms;

namespace znproc.MyContral
{
    public class MyTabControl : TabControl { }
    public class MyTree : TreeView { }
}
