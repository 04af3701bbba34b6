/*
 * Declares a dockable WeifenLuo DockContent panel with a toolbar holding a 科室 combo box, a query
 * text box with a show-all button, and two MyC1FlexGrid grids. Two DataTable and BindingSource
 * pairs sit beside a table name fixed in _strTable.
 */
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using WeifenLuo.WinFormsUI.Docking;
using ZnCommon.MyClass;
using ZnCommon.MyControl;

namespace DaldeLin.Frm查询;

public class FrmQ病案质控登记表 : DockContent
{
    private const string _strTable = "tb_blfzxx1";
    private DataTable _dtFzxx1;
    private readonly BindingSource _bsFzxx1;
    private DataTable _dtMxb;
    private readonly BindingSource _bsMxb;
    /// <summary>
    /// Hashtable is untyped, so every key and value read from _hsCol comes back as object and needs
    /// a cast.
    /// </summary>
    private Hashtable _hsCol;

    private IContainer components;
    private MyPanel panelEx3;
    private Label label1;
    private TTextBoxEx TxtQuery;
    private MyButtonRzz ButShowAll;
    private MyPanel myPanel4;
    private ToolStrip toolStrip1;
    private ToolStripButton toolStripButton1;
    private ToolStripButton toolStripButton3;
    private ToolStripButton toolStripButton10;
    private ToolStripComboBox c科室;
    private ToolStripLabel toolStripLabel1;
    private MyC1FlexGrid myC1FlexGrid1;
    private ToolStripSeparator toolStripSeparator1;
    private MyC1FlexGrid myC1FlexGrid2;
    private Panel panel1;
    private Panel panel2;
    private Label label2;

    private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
    }
}
