/*
 * Holds the state of an editing dialog for one row, _drMb, drawn from a readonly DataTable _dtMb.
 * Its inputs are three MyComboBox fields, name and text boxes, a MyNumericUpDown and two
 * ButtonLabels. Saving and leaving are MyButtonRzz buttons rather than plain Buttons.
 */
using System.Data;
using System.Windows.Forms;
using ZnCommon;
using ZnCommon.MyControl;
using znproc.MyClass;
using ZnDatabaseConnection;

namespace DaldeLin.FrmBl
{
    public class FrmMbLbEdit : Form
    {
        private readonly RunSqlCommon _runsqlcommon;
        /// <summary>
        /// Readonly, so this field keeps referring to the same table, while its rows can still be
        /// added, changed or removed.
        /// </summary>
        private readonly DataTable _dtMb;
        /// <summary>
        /// Reassignable, so it can be pointed at an existing row of _dtMb or at a new one after
        /// construction.
        /// </summary>
        private DataRow _drMb;
        /// <summary>
        /// Fixed at construction and unchanged for the dialog's life.
        /// </summary>
        private readonly string _strAe;
        private readonly MyCommon _mycommon;
        private System.ComponentModel.IContainer components;
        private MyPanel myPanel1;
        private MyButtonRzz ButExit;
        private MyButtonRzz ButSave;
        private Label label1;
        /// <summary>
        /// TxtMblb1, TxtMblb2 and TxtMblb3 are three separate combo boxes, each with its own label.
        /// </summary>
        private MyComboBox TxtMblb1;
        private MyComboBox TxtMblb2;
        private Label label2;
        private MyComboBox TxtMblb3;
        private Label label3;
        private MyTextBox TxtMbmc;
        private Label label4;
        private ButtonLabel buttonLabel1;
        private MyTextBox T所属科室;
        private Label label6;
        /// <summary>
        /// A numeric up-down, so its value stays within the control's configured minimum and
        /// maximum.
        /// </summary>
        private MyNumericUpDown myNumericUpDown1;
        private Label label5;
        private ButtonLabel buttonLabel2;
    }
}
