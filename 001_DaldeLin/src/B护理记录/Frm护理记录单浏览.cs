/*
 * Holds the state of a dockable window with a toolbar, two flex grids (GridMx and GridZb), a
 * department combo box and a query box. The rows shown in GridMx come through _dtMx and _bsMx.
 * Three readonly strings, _strTable, _assemblyFormEdit and _keyFiel, can only be set during
 * construction, so each instance stays tied to one set of these values.
 */
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZnCommon;
using ZnCommon.MyControl;
using C1.Win.C1FlexGrid;
using znproc.MyClass;
using ZnDatabaseConnection;


namespace DaldeLin.B护理记录
{
    public class Frm护理记录单浏览 : DockContent
    {
        /// <summary>
        /// Readonly without an initializer, so it is null unless a constructor assigns it.
        /// </summary>
        private readonly RunSqlCommon _runsqlcommon;
        private readonly MyCommon _mycommon;
        /// <summary>
        /// Reassignable, unlike its readonly BindingSource. If this table is replaced, _bsMx must
        /// be rebound to keep GridMx in step.
        /// </summary>
        private DataTable _dtMx;
        private readonly BindingSource _bsMx;
        /// <summary>
        /// Together with _assemblyFormEdit and _keyFiel, fixed once construction ends. A given
        /// instance cannot be pointed at another table or key field afterward.
        /// </summary>
        private readonly string _strTable;
        /// <summary>
        /// Same field pair as in Frm护理体温单浏览, and here too the BindingSource is not readonly.
        /// </summary>
        private DataTable _dtBlfzxx1;
        private BindingSource _bsBlfzxx1;
        private readonly string _assemblyFormEdit;
        private readonly string _keyFiel;
        private System.ComponentModel.IContainer components;
        private ToolStripButton buteidtgrid;
        private ToolStrip toolStrip1;
        private ToolStripButton B新增;
        private ToolStripButton B修改;
        private ToolStripButton B删除;
        private ToolStripButton B表列;
        private ToolStripButton B返回;
        private MyC1FlexGrid GridMx;
        private ToolStripButton B打印;
        private MyPanel myPanel1;
        private Label L患者信息;
        private SplitContainer splitContainer1;
        private MyPanel panel2;
        private MyPanel panel1;
        private MyComboBox c科室;
        private Label label2;
        private ToolStripButton B获取在院患者;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private MyC1FlexGrid GridZb;
        private MyPanel myPanel2;
        private MyPanel myPanel3;
        private MyTextBoxButtonBsQuery myTextBoxButtonBsQuery1;
        private Label label3;
        private ToolStripButton B获取出院患者;
    }
}
