/*
 * Declares a dockable window with a MyC1FlexGrid, a combo box with its label and a toolbar of four
 * buttons, backed by _dtMain through _bsMain and a MyCommon helper. It keeps no RunSqlCommon
 * field.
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
    public partial class FrmQ出院质量分析 : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private DataTable _dtMain;
        /// <summary>
        /// _bsMain is not readonly, so the BindingSource object itself may be replaced, not only
        /// its DataSource.
        /// </summary>
        BindingSource _bsMain = new BindingSource();
        /// <summary>
        /// The table name TB_BLQZDZLFXB is a compile-time constant.
        /// </summary>
        const string _strTable = "TB_BLQZDZLFXB";

        private System.ComponentModel.IContainer components;
        readonly MyCommon _mycommon = new MyCommon();
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid1;
        private System.Windows.Forms.Panel panel1;
        private ZnCommon.MyControl.MyPanel myPanel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton B开始统计;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton B打印;
        private System.Windows.Forms.ToolStripButton B表列;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton B返回;
        private ZnCommon.MyControl.MyComboBox myComboBox1;
        private System.Windows.Forms.Label label1;
    }
}
