/*
 * Holds the state of a dockable list window built around one grid, myC1FlexGrid1. Its data comes
 * through _dtBlfzxx1 and the readonly _bsBlfzxx1, tied to the table named by _strTable. A text box
 * and two check boxes sit alongside a toolbar of action buttons, including B修改上柜号, B病案封存 and
 * B病案解封.
 */
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZnCommon;
using ZnCommon.MyControl;
using znproc.MyClass;
using ZnDatabaseConnection;

namespace DaldeLin.FrmBagl
{
    public class Frm病案管理 : DockContent
    {
        /// <summary>
        /// Readonly, as is _mycommon below, so both are set only during construction.
        /// </summary>
        private readonly RunSqlCommon _runsqlcommon;
        /// <summary>
        /// The same field name appears in the nursing forms, but here the paired BindingSource is
        /// readonly.
        /// </summary>
        private DataTable _dtBlfzxx1;
        private readonly BindingSource _bsBlfzxx1;
        /// <summary>
        /// Compile-time constant, so every instance of the form uses this table name.
        /// </summary>
        private  const string _strTable= "tb_blfzxx1";
        private System.ComponentModel.IContainer components;
        private MyTextBox textQuvalue;
        private Label label1;
        private readonly MyCommon _mycommon;
        private MyPanel panelEx2;
        private Panel panel1;
        private ToolStrip toolStrip1;
        private Panel panel2;
        private Label label2;
        private ToolStripButton B获取数据;
        private ToolStripButton B查看病历;
        private ToolStripButton B修改上柜号;
        private ToolStripButton B返回;
        /// <summary>
        /// A ButtonFrame control, separate from the ToolStrip buttons.
        /// </summary>
        private ButtonFrame B全部显示;
        private ToolStripButton B表列;
        private MyC1FlexGrid myC1FlexGrid1;
        private ToolStripButton B病案封存;
        private ToolStripButton B病案解封;
        /// <summary>
        /// checkBox1 and checkBox2 are independent CheckBox controls, so either, both or neither
        /// can be checked at once.
        /// </summary>
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private ToolStripSeparator toolStripSeparator1;
    }
}
