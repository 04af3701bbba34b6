/*
 * Declares a dockable query window built around a DataTable, _dtBlfzxx1, bound through _bsBlfzxx1
 * to a MyDataGridView, with a query text box, two radio buttons, a ButtonFrame and a toolbar whose
 * drop-down holds two menu items split by a separator. The table name tb_blfzxx1 is a constant.
 */
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using ZnCommon.Interface;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;

namespace DaldeLin.Frm查询
{
	public partial class Frm病历封存查询 : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Each instance gets a RunSqlCommon for this assembly's location and its own MyCommon.
        /// </summary>
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        readonly znproc.MyClass.MyCommon _mycommon = new znproc.MyClass.MyCommon();
        private DataTable _dtBlfzxx1;
        /// <summary>
        /// _bsBlfzxx1 is readonly, so the grid can keep the same BindingSource while only its
        /// DataSource is swapped.
        /// </summary>
        readonly BindingSource _bsBlfzxx1 = new BindingSource();

        /// <summary>
        /// The same table name, tb_blfzxx1, is also a constant in Frm病案基本报表.
        /// </summary>
        const string strTable = "tb_blfzxx1";

        private System.ComponentModel.IContainer components;
        private ZnCommon.MyControl.MyTextBox textQuvalue;
        private System.Windows.Forms.Label label1;
        private ZnCommon.MyControl.MyPanel panelEx1;
        private ZnCommon.MyControl.MyDataGridView dgvBlfzxx1;
        private ZnCommon.MyControl.MyPanel panelEx2;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton B获取数据;
        private System.Windows.Forms.ToolStripButton B查看病历;
        private System.Windows.Forms.ToolStripButton B打印;
        private System.Windows.Forms.ToolStripButton B返回;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton4;
        private System.Windows.Forms.ToolStripMenuItem B保存表格列设置;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem B修改表格列设置;
        private ZnCommon.MyControl.ButtonFrame B全部显示;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
