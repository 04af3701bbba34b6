/*
 * Holds the state of an editing dialog for one row in _drMain. Its inputs are free-text boxes,
 * three date pickers and a CheckBox. A plain TextBox with a ButtonLabel beside it is used for
 * looking up the row. The readonly _strAe is fixed at construction.
 */
using System.Data;
using System.Windows.Forms;

using ZnCommon;
using ZnCommon.MyControl;
using ZnDatabaseConnection;
namespace DaldeLin.FrmBagl
{
    public class Frm档案借阅Edit : Form
    {
        private readonly RunSqlCommon _runsqlcommon;
        /// <summary>
        /// Not readonly, so the row being edited can be swapped after construction.
        /// </summary>
        private DataRow _drMain;
        private readonly string _strAe;
        private System.ComponentModel.IContainer components;
        private MyPanel myPanel1;
        private Button B返回;
        private Button B保存;
        private Label label6;
        private Label label13;
        private MyTextBox T联系电话;
        private MyTextBox T借阅原由;
        private Label label3;
        private Label label2;
        private Label label16;
        private MyTextBox T借阅人;
        private MyDateTimePicker T借阅时间;
        private Label labelX6;
        private MyDateTimePicker T承还时间;
        private Label label7;
        /// <summary>
        /// The check box and T归还时间 are separate controls, so the check state and the date are held
        /// independently.
        /// </summary>
        private CheckBox T归还;
        private MyDateTimePicker T归还时间;
        /// <summary>
        /// A plain TextBox, unlike the MyTextBox inputs around it.
        /// </summary>
        private TextBox T住院号;
        private ButtonLabel B查询;
        private Label label1;
        private MyTextBox T患者姓名;
        private Label label4;
    }
}
