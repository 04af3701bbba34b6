/*
 * Holds the state of a dockable window (a WeifenLuo DockContent) made of a toolbar, two split
 * containers, two C1 flex grids, a tab control with two pages and a TiWenDan control. It keeps
 * three DataTable/BindingSource pairs and one RunSqlCommon instance. Two of the pairs are tied by
 * name to the constant table names below. The readonly fields are assigned only once, during
 * construction, while every DataTable field stays reassignable.
 */
using System.Data;
using System.Windows.Forms;
using ZnCommon;
using ZnCommon.MyControl;
using C1.Win.C1FlexGrid;
using WeifenLuo.WinFormsUI.Docking;

using znproc.MyClass;
using ZnDatabaseConnection;
using ZnCommon.TiWenDan;

namespace DaldeLin.B护理记录
{
    public class Frm护理体温单浏览 : DockContent
    { 

        /// <summary>
        /// Readonly, so it is assigned only in an initializer or constructor and the form keeps the
        /// same instance for its whole life.
        /// </summary>
        private readonly RunSqlCommon _runsqlcommon;

        /// <summary>
        /// Not readonly, so this table can be replaced later. The readonly BindingSource below
        /// keeps its identity, so after a replacement its DataSource has to point at the new table
        /// or bound grids keep showing the old one.
        /// </summary>
        private DataTable _dtHLTWD1;
        private readonly BindingSource _bsHLTWD1;

        /// <summary>
        /// Paired with _bsHLTWD2 the same way _dtHLTWD1 is paired with _bsHLTWD1.
        /// </summary>
        private DataTable _dtHLTWD2;
        private readonly BindingSource _bsHLTWD2;

        /// <summary>
        /// Compile-time constants, so every instance of the form names the same two tables.
        /// </summary>
        private const string _strTable1 = "HL_TWD1";
        private const string _strTable2 = "HL_TWD2";

        private int _intSj;  //时间间隔

        /// <summary>
        /// Unlike the two pairs above, this BindingSource is not readonly, so the binding object
        /// itself can be swapped after construction.
        /// </summary>
        private DataTable _dtBlfzxx1;
        private BindingSource _bsBlfzxx1;

        /// <summary>
        /// Standard WinForms designer container for the form's non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStripButton buteidtgrid;
        private ToolStrip toolStrip1;
        private ToolStripButton B体温单编辑;
        private ToolStripButton B删除;
        private ToolStripButton B返回;
        private MyC1FlexGrid myC1FlexGrid1;
        private SplitContainer splitContainer1;
        private MyPanel panel2;
        private MyPanel panel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel4;
        private Panel panel5;
        private ZnCommon.TiWenDan.TiWenDan tiWenDan1;
        private SplitContainer splitContainer2;
        private MyC1FlexGrid myC1FlexGrid2;
        private Panel panel6;
        private Panel panel7;
        private Label label1;
        /// <summary>
        /// Six ButtonLabel controls share this type, separate from the ToolStrip buttons at the
        /// top.
        /// </summary>
        private ButtonLabel B打印;
        private ButtonLabel B预览;
        private ButtonLabel B尾页;
        private ButtonLabel B下页;
        private ButtonLabel B上页;
        private ButtonLabel B首页;
        private Label label3;
        private ButtonLabel B另存为图片;
        private ToolStripButton B帮助;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Drop-down whose two menu items are split by the separator toolStripMenuItem1.
        /// </summary>
        private ToolStripDropDownButton toolStripButton2;
        private ToolStripMenuItem B表列1;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem B表列2;
        private Label L患者信息;
        private MyPanel myPanel2;
        private MyC1FlexGrid GridZb;
        private MyPanel myPanel3;
        private MyTextBoxButtonBsQuery myTextBoxButtonBsQuery1;
        private Label label2;
        private MyPanel myPanel4;
        private MyComboBox c科室;
        private Label label5;
        private ToolStripButton B刷新在院患者;
        private ToolStripButton B获取出院患者;
        private ToolStripSeparator toolStripSeparator3;
    }
}
