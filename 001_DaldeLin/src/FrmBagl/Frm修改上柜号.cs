/*
 * Holds the state of a small dialog with two text boxes, T上柜号 and T病案号, two buttons, a
 * RunSqlCommon instance and a fixed DataRow.
 */
using System.Data;
using System.Windows.Forms;
using ZnCommon.MyControl;
using ZnDatabaseConnection;

namespace DaldeLin.FrmBagl
{
    public class Frm修改上柜号 : Form
    {
        private readonly RunSqlCommon _runsqlcommon;
        /// <summary>
        /// Readonly, so this field always refers to the same row, though that row's column values
        /// can still be changed.
        /// </summary>
        private readonly DataRow _drFzbl;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private MyTextBox T上柜号;
        private Button button1;
        private Button button2;
        private MyTextBox T病案号;
        private Label label10;
    }
}
