/*
 * Holds the fields of a small dialog: a RunSqlCommon built from this assembly's location, the
 * string strtype, a text box, the ButON and ButOK buttons and two panels.
 */
using System.Reflection;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;

namespace DaldeLin.Frm
{
	public partial class FrmCommbox : System.Windows.Forms.Form
	{
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// strtype starts null and is not readonly, so it can be set after construction.
        /// </summary>
        private string strtype;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox myTextStrAll1;
        private System.Windows.Forms.Button ButON;
        private System.Windows.Forms.Button ButOK;
        private ZnCommon.MyControl.MyPanel panelEx1;
        private System.Windows.Forms.Panel myPanel1;
    }
}
