/*
 * Holds the state of a dockable window (a DockContent) that shows a grid, a query text box and a
 * toolbar of buttons. It keeps a BindingSource and a DataTable as fields, next to a table name and
 * a fixed list of column names.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using ZnCommon;
using ZnCommon.MyControl;
using ZnCommon.WinControl;
using ZnDatabaseConnection;
using ZnHisInterface;
using WeifenLuo.WinFormsUI.Docking;
using ZnCommon.ExpandControl;
using DaldeLin.CommonHelper;

namespace DaldeLin.Frm病历管理
{
    public class FrmA02Icd10 : DockContent
    {
        private readonly RunSqlCommon _runsqlcommon;
        /// <summary>
        /// Being readonly, this BindingSource keeps the same instance for the form's life, even
        /// when the DataTable field below is given a new table.
        /// </summary>
        private readonly BindingSource _bsIcd10Mc;
        private DataTable _dtIcd10Mc;
        private readonly string _tableName;
        /// <summary>
        /// Six column names in a fixed order; the edit form lists the same six, but with zjm before
        /// zfl.
        /// </summary>
        private readonly string[] _fiels = { "bm", "mc", "zfl", "zjm", "xgry", "xgsj" };
        private IContainer components;
        private Label label3;
        private MyPanel panelEx1;
        private MyPanel panelEx2;
        private MyC1FlexGrid myC1FlexGrid1;
        private MyTextBoxButtonBsQuery myTextBoxButtonBsQuery1;
        private ToolStrip toolStrip1;
        private ToolStripButton B刷新;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton B新增;
        private ToolStripButton B编辑;
        private ToolStripButton B删除;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton B表列;
        private ToolStripButton B生成拼音码;
        private ToolStripButton B返回;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton B导入EXCEL;
        private ToolStripButton B删除所有数据;
    }
}
