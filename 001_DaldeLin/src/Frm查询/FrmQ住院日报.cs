/*
 * Declares a dockable DockContent window built around one DataTable, _dtMain, shown through
 * _bsMain, with a MyC1FlexGrid, a year DateTimePicker, a ListBox and a toolbar of buttons and
 * separators. The table name TB_BLQZYRB is a constant, and each instance gets a RunSqlCommon for
 * this assembly's location and its own MyCommon helper.
 */
using System.Data;
using System.Windows.Forms;
using ZnDatabaseConnection;
using System.Reflection;
using znproc.MyClass;
using ZnDatabaseConnection.SqlRun;
using ZnCommon.MyGridView;
using ZnCommon.Interface;



namespace DaldeLin.Frm查询
{
    public partial class FrmQ住院日报 : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        private DataTable _dtMain;
        /// <summary>
        /// _bsMain is created with the form, so it exists before _dtMain holds any table.
        /// </summary>
        BindingSource _bsMain = new BindingSource();

        /// <summary>
        /// As a const, the name is fixed at compile time and is the same for every instance.
        /// </summary>
        const string _strTable = "TB_BLQZYRB";
        
        /// <summary>
        /// strSum has no initializer and stays null until assigned.
        /// </summary>
        private string[] strSum;

        private System.ComponentModel.IContainer components;
        readonly MyCommon _mycommon = new MyCommon();
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton B返回;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.ToolStripButton B表列;
        private ZnCommon.MyControl.MyPanel myPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker d年份;
        private System.Windows.Forms.ListBox L日报日期;
        private System.Windows.Forms.ToolStripButton B新增日报;
        private System.Windows.Forms.ToolStripButton B删除行;
        private System.Windows.Forms.ToolStripButton B打印;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton B保存修改;
        private System.Windows.Forms.ToolStripButton B删除日报;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
