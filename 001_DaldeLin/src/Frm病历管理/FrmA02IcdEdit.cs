/*
 * Holds the state of a plain WinForms dialog with text boxes, a combo box, and save and exit
 * buttons, kept next to a DataRow and a readonly string that is set only at construction.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZnCommon;
using ZnCommon.ExpandControl;
using ZnCommon.MyControl;
using ZnDatabaseConnection;
using ZnHisInterface;

namespace DaldeLin.Frm病历管理
{
    public class FrmA02IcdEdit : Form
    {
        private readonly RunSqlCommon _runsqlcommon;
        private DataTable _dtPywb;
        private readonly string _strAe;
        private DataRow _dr;
        /// <summary>
        /// These are the same six names as the grid form's list, but here zjm comes before zfl.
        /// </summary>
        private readonly string[] _fiels = { "bm", "mc", "zjm", "zfl", "xgry", "xgsj" };
        private IContainer components;
        private MyTextBox TxtZjm;
        private Button ButSave;
        private Button ButExit;
        private MyTextBox TxtMc;
        private Label label4;
        private MyTextBox Tbm;
        private MyPanel panelEx1;
        private MyComboBox Tfl;
    }
}
