/*
 * Holds the state of a WinForms settings dialog: a DataTable field, a RunSqlCommon obtained for
 * this assembly's file location, and the designer-owned controls, namely a combo box with its
 * label, two NumericUpDown boxes with a label, save and exit buttons, and two panels.
 */
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using ZnCommon.Interface;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;

namespace DaldeLin.Frm
{
	public partial class FrmBasicSet : System.Windows.Forms.Form
    {
        /// <summary>
        /// _dtSySet has no initializer, so it is null until a table is assigned.
        /// </summary>
        DataTable _dtSySet;
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);

        private System.ComponentModel.IContainer components;
        private ZnCommon.MyControl.MyPanel panelEx2;
        private System.Windows.Forms.Button butExit;
        private System.Windows.Forms.Button butSave;
        private ZnCommon.MyControl.MyComboBox comSysZjmSet;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numWhight;
        private System.Windows.Forms.NumericUpDown numWwith;
        private System.Windows.Forms.Label label23;
        private ZnCommon.MyControl.MyPanel panelEx3;
    }
}
