/*
 * Declares a dockable window with two MyC1FlexGrid controls in splitContainer2, serving a main
 * DataTable and a second table, _dtBlfzxx1, each with its own BindingSource, plus a combo box and
 * toolbars holding text boxes and paired buttons. It keeps a RunSqlCommon for this assembly's
 * location and a MyCommon helper.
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
    public partial class FrmQ疾病分类报表 : WeifenLuo.WinFormsUI.Docking.DockContent
	{
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
		private DataTable _dtMain;
		private BindingSource _bsMain = new BindingSource();
		/// <summary>
		/// Unlike the constant table names in the neighbouring query forms, _strTable here is a
		/// mutable field, null until assigned.
		/// </summary>
		private string _strTable;

		private DataTable _dtBlfzxx1;
	    /// <summary>
	    /// _bsBlfzxx1 is readonly but _bsMain is not, so only the main BindingSource object can be
	    /// replaced.
	    /// </summary>
	    readonly BindingSource _bsBlfzxx1 = new BindingSource();
		
		
		/// <summary>
		/// strSum starts null.
		/// </summary>
		private string[] strSum;
		
		
		/// <summary>
		/// _strFl is readonly, so only a constructor or initializer can set it.
		/// </summary>
		private readonly string _strFl;
	    /// <summary>
	    /// _strBsFilterA starts null and, as a plain array field, can be reassigned at any time.
	    /// </summary>
	    private string[] _strBsFilterA;

        private System.ComponentModel.IContainer components;
        private readonly MyCommon _mycommon = new MyCommon();
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton B修改病历首页;
        private System.Windows.Forms.ToolStripButton B导出明细表;
        private System.Windows.Forms.Panel panel1;
        private ZnCommon.MyControl.MyPanel myPanel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton B开始统计;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton B打印;
        private System.Windows.Forms.ToolStripButton B表列;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton B返回;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripButton B全部显示;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox Tquery;
        private System.Windows.Forms.ToolStripButton B全部显示Main;
        private ZnCommon.MyControl.MyComboBox myComboBox1;
        private System.Windows.Forms.Label label1;
    }
}
