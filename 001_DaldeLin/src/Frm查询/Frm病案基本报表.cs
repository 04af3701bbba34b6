/*
 * Declares a dockable report window: a MyTreeView1 in splitContainer1 sits beside splitContainer2,
 * which holds two MyC1FlexGrid controls serving a main DataTable and _dtBlfzxx1, each through a
 * readonly BindingSource. Toolbars carry two combo boxes, a text box, separators and buttons, and
 * two radio buttons sit alongside. The table name tb_blfzxx1 is constant; a MyCommon helper is
 * kept but no RunSqlCommon field.
 */
using System.Data;
using System.Windows.Forms;
using ZnDatabaseConnection;
using znproc.MyClass;
using ZnDatabaseConnection.SqlRun;
using znproc;

namespace DaldeLin.Frm查询
{
	public partial class Frm病案基本报表 : WeifenLuo.WinFormsUI.Docking.DockContent
	{
        /// <summary>
        /// _dtMain has no access modifier, so it is private by default; it starts null.
        /// </summary>
        DataTable _dtMain;
        /// <summary>
        /// Both BindingSource fields are readonly and created with the form, so bound grids keep
        /// the same objects and only their DataSource changes.
        /// </summary>
        readonly BindingSource _bsMain = new BindingSource();
		private DataTable _dtBlfzxx1;
        readonly BindingSource _bsBlfzxx1 = new BindingSource();

        /// <summary>
        /// As a const, tb_blfzxx1 is fixed at compile time; Frm病历封存查询 uses the same table name.
        /// </summary>
        const string _strTable = "tb_blfzxx1";

        private System.ComponentModel.IContainer components;
        readonly MyCommon _mycommon = new MyCommon();
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZnCommon.MyControl.MyTreeView1 myTreeView11;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton B修改;
        private ZnCommon.MyControl.MyPanel myPanel1;
        private ZnCommon.MyControl.MyPanel myPanel2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton B获取数据;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton B返回;
        private System.Windows.Forms.RadioButton r医生;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton B修改病历首页;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripButton B导出汇总表;
        private System.Windows.Forms.ToolStripButton B导出明细表;
        private System.Windows.Forms.ToolStripButton B表列;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripButton B全部显示;
    }
}
