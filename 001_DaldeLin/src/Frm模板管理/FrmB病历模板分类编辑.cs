/*
 * Declares an editing form with text boxes TxtMc and TxtPy, four combo boxes from TxtLb0 to
 * TxtLb3, and save and cancel buttons. It holds a RunSqlCommon helper, four DataTable fields and a
 * string array.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZnCommon.MyClass;
using ZnCommon.MyControl;
using ZnDatabaseConnection;

namespace DaldeLin.Frm模板管理;

public class FrmB病历模板分类编辑 : Form
{
    private readonly RunSqlCommon _runsqlcommon;
    private DataTable _dttemp1;
    private DataTable _dttemp2;
    private DataTable _dttemp3;
    private DataTable _dtPywb;
    private string[] skbtype;

    private IContainer components;
    private MyPanel panelEx1;
    private MyPanel myPanel1;
    private Label label5;
    private Label label6;
    private Label label3;
    private Label label4;
    private Label label2;
    private Label label1;
    private MyComboBox TxtLb3;
    private MyComboBox TxtLb2;
    private MyComboBox TxtLb1;
    private MyComboBox TxtLb0;
    private MyTextBox TxtPy;
    private MyTextBox TxtMc;
    private MyPanel myPanel2;
    private Button butCancel;
    private Button butSave;

    /// <summary>
    /// An auto-property with its own storage, separate from the private skbtype field; writing one
    /// leaves the other unchanged.
    /// </summary>
    public string[] sKbType { get; set; }
}
