/*
 * Declares a dockable window with two MyC1FlexGrid controls in splitContainer2 for a main
 * DataTable and a detail DataTable, each bound through its own BindingSource, plus a combo box and
 * toolbars with text boxes and paired buttons. The table name TB_BLQBZZLFX is constant; a MyCommon
 * helper is kept but no RunSqlCommon field.
 */
using System.Data;
using System.Windows.Forms;
using ZnDatabaseConnection;
using znproc.MyClass;
using ZnDatabaseConnection.SqlRun;
using ZnCommon.MyGridView;
using ZnCommon.Interface;
using ZnDatabaseConnection.Sql;

namespace DaldeLin.Frm查询
{
    public partial class FrmQ病种质量分析 : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private DataTable _dtMain;
        /// <summary>
        /// _bsMain is not readonly, so the object can be replaced; _bsMx below is readonly, and
        /// only its DataSource can change.
        /// </summary>
        private BindingSource _bsMain = new BindingSource();

        /// <summary>
        /// As a const, the table name is fixed at compile time.
        /// </summary>
        private const string _strTable = "TB_BLQBZZLFX";
        private DataTable _dtMx;
        private readonly BindingSource _bsMx = new BindingSource();
        /// <summary>
        /// _dtBakMx is a second DataTable reference next to _dtMx; both start null.
        /// </summary>
        private DataTable _dtBakMx;

        private System.ComponentModel.IContainer components;
        private readonly MyCommon _mycommon = new MyCommon();
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.Panel panel1;
        private ZnCommon.MyControl.MyPanel myPanel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton B开始统计;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton B打印;
        private System.Windows.Forms.ToolStripButton B表列;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton B返回;
        private System.Windows.Forms.ToolStripButton B帮助;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton B修改病历首页;
        private System.Windows.Forms.ToolStripButton B导出明细表;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripButton B全部显示;
        private ZnCommon.MyControl.MyComboBox myComboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox Tquery;
        private System.Windows.Forms.ToolStripButton B全部显示Main;
    }
}
