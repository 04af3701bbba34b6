/*
 * Declares a Windows Forms query screen with a key combo box, a value text box, fuzzy and precise
 * match radio buttons, a MyDateTime19 control, query, print and exit buttons, and a data grid. Its
 * fields keep a RunSqlCommon helper, a MyCommon instance, one DataTable with its BindingSource,
 * and SQL text in csql.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using ZnCommon.MyClass;
using ZnCommon.MyControl;
using ZnDatabaseConnection;
using znproc.MyClass;

namespace DaldeLin.Frm;

public class Frm2QueryInfo : Form
{
    private readonly RunSqlCommon _runsqlcommon;
    private MyCommon mycommon;
    private DataTable dt_blfzxx1;
    private BindingSource bs_blfzxx1;
    private string csql;

    private IContainer components;
    private MyComboBox comQukey;
    private MyTextBox textQuvalue;
    private Label label1;
    private Button butQuery;
    private Button butPrint;
    private Button butExit;
    private RadioButton radFuzzy;
    private RadioButton radPrecise;
    private GroupBox groupBox1;
    private Label label2;
    private Label labTs;
    private MyDataGridView dgvBlfzxx1;
    private MyPanel panelEx3;
    private MyPanel panelEx1;
    private MyPanel panelEx2;
    private MyPanel myPanel1;
    private MyDateTime19 myDateTime191;

    private void prttools(string pname, DataTable dt, string mtext)
{
}

}
