/*
 * Declares a small entry dialog with a type combo box, a name text box, OK and cancel buttons, two
 * panels and a RunSqlCommon obtained for this assembly's location.
 */
using System.Windows.Forms;
using System.Reflection;
using ZnCommon.Interface;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;

namespace DaldeLin.Frm
{
	public partial class FrmWsDict : System.Windows.Forms.Form
	{
		/// <summary>
		/// _sarray is readonly, so only a field initializer or constructor can assign it; its
		/// elements can still be changed.
		/// </summary>
		private readonly string[] _sarray;
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private ZnCommon.MyControl.MyComboBox comType;
        private System.Windows.Forms.Label label2;
        private ZnCommon.MyControl.MyTextBox txtName;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private ZnCommon.MyControl.MyPanel myPanel1;
        private ZnCommon.MyControl.MyPanel panelEx1;
    }
}
