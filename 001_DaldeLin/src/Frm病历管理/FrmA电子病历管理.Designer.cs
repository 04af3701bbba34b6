using System.Windows.Forms;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;
using System.Reflection;
using System.Data;
using ZnHisInterface;

using ZnCommon.MyGridView;
using ZnCommon.Interface;
using znproc.Frm病历浏览;
using znproc.MyClass;
using DaldeLin.FrmBl;

namespace DaldeLin.Frm病历管理
{
    public partial class FrmA电子病历管理 : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        private readonly MyCommon _mycommon = new MyCommon();
        private readonly BindingSource _bsBlfzxx1 = new BindingSource();
        private DataTable _dtBlfzxx1;


        private readonly string _strTable;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private ZnCommon.MyControl.MyPanel panelEx1;
        private System.Windows.Forms.Label labelX1;
        private System.Windows.Forms.ToolStrip bar1;
        private System.Windows.Forms.ToolStripButton B新增病历首页;
        private System.Windows.Forms.ToolStripButton B删除病历;
        private ZnCommon.MyControl.MyTextBox TxtCx;
        private System.Windows.Forms.Label label231;
        private ZnCommon.MyControl.MyPanel panelEx3;
        private System.Windows.Forms.ImageList imageList1;
        private ZnCommon.MyControl.MyPanel myPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton B病历封存;
        private ZnCommon.MyControl.ButtonFrame B全部显示;
        private System.Windows.Forms.ToolStripButton B刷新;
        private ZnCommon.MyControl.MyPanel myPanel2;
        private ZnCommon.MyControl.MyPanel myPanel3;
        private System.Windows.Forms.ToolStripButton B编辑病历;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid1;
        private System.Windows.Forms.ToolStripButton B表列;
        private System.Windows.Forms.ToolStripButton B返回;
        private System.Windows.Forms.ToolStripDropDownButton B常用文书;
        private System.Windows.Forms.ToolStripMenuItem 病历首页打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 常用文件打印ToolStripMenuItem;
    }
}
