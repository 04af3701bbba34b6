/*
 * Holds the state of an editing dialog laid out like Frm档案借阅Edit. It has a reassignable _drMain, a
 * readonly _strAe, text inputs, one date picker, and a TextBox with a ButtonLabel for lookup.
 */
using System.Data;
using System.Windows.Forms;

using ZnCommon;
using ZnCommon.MyControl;
using ZnDatabaseConnection;
namespace DaldeLin.FrmBagl
{
    public class Frm档案复印Edit : Form
    {
        private readonly RunSqlCommon _runsqlcommon;
        /// <summary>
        /// Reassignable, while _strAe stays fixed from construction on.
        /// </summary>
        private DataRow _drMain;
        private readonly string _strAe;
        private System.ComponentModel.IContainer components;
        private MyPanel myPanel1;
        private Button B返回;
        private Button B保存;
        private Label label6;
        private MyTextBox T复印内容;
        private Label label3;
        private Label label16;
        private MyTextBox T复印人;
        private MyDateTimePicker T复印时间;
        private Label label7;
        private Label label2;
        private MyTextBox T姓名;
        private Label label1;
        private ButtonLabel B查询;
        /// <summary>
        /// A plain TextBox paired with the B查询 ButtonLabel, unlike the MyTextBox fields above.
        /// </summary>
        private TextBox T住院号;
    }
}
