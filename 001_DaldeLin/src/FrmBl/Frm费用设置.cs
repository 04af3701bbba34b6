/*
 * Lets a user edit TB_D_费用项目 in a grid and save it back. On load the table comes from
 * MyCommon.GetTableSchema and is bound to the grid, and three combo columns get their choices from
 * Variable arrays; slot 114 of Variable.BoQx gates both editing and saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ZnCommon.Interface;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;
using znproc.MyClass;

namespace DaldeLin.FrmBl
{
    public partial class Frm费用设置 : Form
    {
        private readonly RunSqlCommon _runsqlcommon =
            RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        private readonly MyCommon _myCommon = new MyCommon();

        private DataTable _dt;
        private BindingSource _bs = new BindingSource();
        private string[] strA2;

        public Frm费用设置()
        {
            InitializeComponent();
        }

        private void Frm费用设置_Load(object sender, EventArgs e)
        {
            _dt = _myCommon.GetTableSchema("TB_D_费用项目");
            // AcceptChanges right after loading sets every row to Unchanged, so RowState reflects
            // only edits made in the grid from then on.
            _dt.AcceptChanges();
            myDataGridView1.DataSource = _dt;
            // Only an explicit false locks the grid; the save handler repeats the same check
            // before writing.
            if (Variable.BoQx[114] == false) myDataGridView1.ReadOnly = true;
            ((DataGridViewComboBoxColumn)myDataGridView1.Columns["费用项目"]).Items.AddRange(Variable.Str费用项目);
            ((DataGridViewComboBoxColumn)myDataGridView1.Columns["统计类别"]).Items.AddRange(Variable.Str费用统计);
            ((DataGridViewComboBoxColumn)myDataGridView1.Columns["手麻统计类别"]).Items.AddRange(Variable.Str费用统计);
            // MyCommon's handler takes the grid's DataError events, which fire for example when a
            // cell's stored value is not in its combo column's list.
            myDataGridView1.DataError += _myCommon.MyDataGridView_DataError;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (Variable.BoQx[114] == false)
            {
                _myCommon.BeepError();
                MessageBox.Show("你没有该权限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The SQL is built from the grid's ColName string split on commas, the bound table and
            // the table name.
            var sql = _runsqlcommon.SqLupdate(myDataGridView1.ColName.Split(','), _dt, "TB_D_费用项目");
            // A count above zero counts as success; otherwise the rows keep their pending changes,
            // so a later save tries them again.
            if (_runsqlcommon.OraComm(sql) > 0)
            {
                _myCommon.BeepOk();
                // Accepting after success makes the saved state the baseline for the next save.
                _dt.AcceptChanges();
            }
            else
            {
                MessageBox.Show("保存错误", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _myCommon.BeepError();
            }
        }
    }
}
