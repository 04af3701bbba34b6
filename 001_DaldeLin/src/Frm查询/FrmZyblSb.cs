/*
 * Declares a dockable window with a MyC1FlexGrid over a query DataTable bound through _bsQuery, a
 * toolbar of four buttons, a combo box, a date picker, two radio buttons and a context menu with
 * two items split by a separator. Each instance gets a RunSqlCommon built from this assembly's
 * location.
 */
using System.Windows.Forms;
using ZnCommon.MyGridView;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;
using System.Reflection;
using ZnCommon.Interface;
using System.Data;
using znproc.MyClass;
using znproc;
using ZnCommon.MyControl;
using ZnDatabaseConnection.Sql;

namespace DaldeLin.Frm查询
{
    public partial class FrmZyblSb : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// _strTable is a mutable field, null until assigned.
        /// </summary>
        private string _strTable;

        
        private DataTable _dtQuery;
        readonly BindingSource _bsQuery = new BindingSource();

        /// <summary>
        /// _str41_42 is readonly, so only a constructor or initializer can set it; _strFile below
        /// can change at any time.
        /// </summary>
        private readonly string _str41_42;
        private string _strFile;

        private System.ComponentModel.IContainer components;
        private ZnCommon.MyControl.MyPanel panelEx1;
        private System.Windows.Forms.ContextMenuStrip menuMx;
        private System.Windows.Forms.ToolStripMenuItem itemYp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem itemFy;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn生成上报数据;
        private System.Windows.Forms.ToolStripButton btn导出为DBF;
        private System.Windows.Forms.ToolStripButton btn返回;
        private System.Windows.Forms.ToolStripButton btnGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.RadioButton r月;
        private System.Windows.Forms.RadioButton r季;
    }
}
