/*
 * Builds a form titled 病历书写 for the case number passed to the constructor, with a toolbar that
 * holds a single 病程质控 button. The constructor gets a RunSqlCommon helper keyed by this assembly's
 * file path before it builds the controls. The button runs a stored procedure for
 * PublicVar.StrCaseNo. Closing the form copies two tables filtered by strZyh through From2Local
 * and then closes the helper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using NorvoZoWords;
using ZnCommon.MyClass;
using ZnCommon.MyControl;
using ZnDatabaseConnection;
using znproc.MyClass;

namespace DaldeLin.FrmBl;

public class FrmBlMain : Form
{
    private DataTable? _dtBlfzxx;
    private DataTable? _dtTbbl;
    private DataTable? _dtTbmb;

    private string _strWrodFiel = string.Empty;

    private readonly RunSqlCommon _runsqlcommon;
    private readonly BindingSource _bsBlfzxx;
    private readonly BindingSource _bsTbbl;

    /// <summary>
    /// Set once in the constructor; the close handler filters 病案号 by this value, not by
    /// PublicVar.StrCaseNo.
    /// </summary>
    public string strZyh { get; }

    private readonly MyCommon _mycommon;
    private bool _isEdit;
    private readonly string _strRcb;

    private IContainer components;
    private SplitContainer splitContainer1;
    private SplitContainer splitContainer2;
    private MyPanel panelEx2;
    private MyPanel panelEx3;
    private ImageList imageList1;
    private Label labelX12;
    private MyComboBox comboBox2;
    private ToolStrip bar1;
    private ToolStripButton butDelete;
    private ToolStripButton buttonItem10;
    private ToolStripButton B修改标题;
    private MyPanel myPanel1;
    private Label label2;
    private ToolStripButton B新增病历;
    private ToolStripButton ButRef;
    private ToolStripButton B新增病历首页;
    private ToolStripButton B修改病历首页;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton B病案封存;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripButton toolStripButton1;
    private Label Tts;
    private Panel panel1;
    private MyPanel myPanel2;
    private Label label3;
    private MyC1FlexGrid myC1FlexGrid1;
    private MyC1FlexGrid myC1FlexGrid2;
    private ToolStripButton B调病历;
    private Panel panel3;
    private Panel panel2;
    private MyComboBox comboBox1;
    private MyTextBoxButtonBsQuery myTextBoxButtonBsQuery1;
    private MyTxWord myTxWord1;
    private Button B本医师;
    private Button B全部;

    public FrmBlMain(string strZyh)
    {
        this.strZyh = strZyh;
        // Obtained before InitializeComponent, so the helper exists by the time any handler wired
        // there can run.
        _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.bar1 = new System.Windows.Forms.ToolStrip();
        this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
        this.bar1.SuspendLayout();
        this.SuspendLayout();
        // 
        // bar1
        // 
        this.bar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripButton1});
        this.bar1.Location = new System.Drawing.Point(0, 0);
        this.bar1.Name = "bar1";
        this.bar1.Size = new System.Drawing.Size(800, 25);
        this.bar1.TabIndex = 0;
        // 
        // toolStripButton1
        // 
        this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.toolStripButton1.Name = "toolStripButton1";
        this.toolStripButton1.Size = new System.Drawing.Size(60, 22);
        this.toolStripButton1.Text = "病程质控";
        this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
        // 
        // FrmBlMain
        // 
        this.ClientSize = new System.Drawing.Size(800, 450);
        this.Controls.Add(this.bar1);
        this.Name = "FrmBlMain";
        this.Text = "病历书写";
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBlMain_FormClosed);
        this.bar1.ResumeLayout(false);
        this.bar1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void toolStripButton1_Click(object sender, EventArgs e)
    {
        // Single quotes are doubled so the case number stays one SQL string literal; a null
        // StrCaseNo gives ''.
        var dt = _runsqlcommon.GsqlSelect(
            $"exec p_病案书写质控_病程记录 '{PublicVar.StrCaseNo?.Replace("'", "''")}'");
    }

    private void FrmBlMain_FormClosed(object? sender, FormClosedEventArgs e)
    {
        // Doubling quotes keeps the value inside the literal: a strZyh of A'1 yields 病案号 = 'A''1'.
        string strwhere = $"病案号 = '{strZyh?.Replace("'", "''")}'";

        _runsqlcommon.From2Local("tb_病历书写质控记录", strwhere);
        _runsqlcommon.From2Local("tb_病历书写质控项目", strwhere);

        // Runs after both From2Local calls, which go through this same helper.
        _runsqlcommon.Close();
    }
}
