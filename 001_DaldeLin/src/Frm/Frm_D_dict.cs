/*
 * Declares a lookup dialog with a query text box, a MyDataGridView, OK and NO buttons and a panel,
 * plus a RunSqlCommon, a MyCommon helper and a readonly field name string.
 */
using System.Windows.Forms;
using System.Reflection;
using ZnCommon.Interface;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;
using znproc.MyClass;

namespace DaldeLin.Frm
{
	public partial class Frm_D_dict : System.Windows.Forms.Form
	{
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        readonly MyCommon _mycommon = new MyCommon();
        readonly string _fielname;
        /// <summary>
        /// _bsDictmx is created with the form and is readonly, so a grid can stay bound to the same
        /// BindingSource while only its DataSource changes.
        /// </summary>
        readonly BindingSource _bsDictmx = new BindingSource();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button ButOK;
        private System.Windows.Forms.Button ButNO;
        private ZnCommon.MyControl.MyTextBox TxtCx;
        private System.Windows.Forms.Label label1;
        private ZnCommon.MyControl.MyDataGridView myDataGridView1;
        private ZnCommon.MyControl.MyPanel myPanel1;
    }
}
