/*
 * Holds the state of a dockable list window whose grid data flows through _dt复印 and the readonly
 * _bs复印. Those are tied to the table named by _strTable, with a toolbar for add, edit, delete,
 * query and column actions. Two print actions sit in a drop-down. Its fields match Frm病案复印 one for
 * one, except for the table name and the print item names.
 */
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZnCommon;
using ZnCommon.MyControl;
using ZnDatabaseConnection;

using C1.Win.C1FlexGrid;
using znproc.MyClass;

namespace DaldeLin.FrmBagl
{
    public class Frm病案借阅 : DockContent
    {
        /// <summary>
        /// Readonly with no initializer, so it holds whatever the constructor assigns and never
        /// changes afterward.
        /// </summary>
        private readonly RunSqlCommon _runsqlcommon;
        /// <summary>
        /// Reassignable. Replacing it requires rebinding _bs复印, whose own reference is readonly.
        /// </summary>
        private DataTable _dt复印;
        private readonly BindingSource _bs复印;
        /// <summary>
        /// Compile-time constant, so every instance works against the same table name.
        /// </summary>
        private const string _strTable = "tb_bajyjlb";
        private readonly MyCommon _mycommon;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip2;
        private ToolStripButton B新增;
        private ToolStripButton B修改;
        private ToolStripButton B删除;
        private ToolStripButton B返回;
        private MyC1FlexGrid myC1FlexGrid1;
        private ToolStripButton B开始查询;
        private ToolStripButton B表列;
        private Panel panel1;
        private Label label1;
        private Panel panel2;
        /// <summary>
        /// Drop-down grouping B打印借阅条 and B打印汇总表, with toolStripMenuItem1 as the separator between
        /// them.
        /// </summary>
        private ToolStripDropDownButton toolStripButton1;
        private ToolStripMenuItem B打印借阅条;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem B打印汇总表;
    }
}
