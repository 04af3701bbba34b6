/*
 * Declares a dialog around one DataRowView with nine labels, a combo box and two buttons, plus a
 * RunSqlCommon for this assembly's location.
 */
using System.Data;
using System.Windows.Forms;
using ZnDatabaseConnection;
using System.Reflection;
using ZnCommon.Interface;
using znproc.MyClass;
using ZnDatabaseConnection.SqlRun;

namespace DaldeLin.Frm查询
{
	public partial class Frm修改基本字段 : Form
    {
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
		/// <summary>
		/// _drFzbl is readonly: the DataRowView reference is fixed after construction, though edits
		/// made through it still reach the underlying row.
		/// </summary>
		private readonly DataRowView _drFzbl;
		/// <summary>
		/// _strFielName starts null and can be reassigned.
		/// </summary>
		private string _strFielName;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private ZnCommon.MyControl.MyComboBox myComboBox1;
    }
}
