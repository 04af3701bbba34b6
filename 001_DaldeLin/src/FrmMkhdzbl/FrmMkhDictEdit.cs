/*
 * Lets the user fill in one tb_MkhDict row and store it. The load handler copies the row's columns
 * into the fields. The save handler writes the fields back, adds a new row to its table, and sends
 * the table's pending changes to the server in one transaction. The dialog closes with OK only
 * when the database reports at least one affected row; otherwise it stays open and shows a
 * warning.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldeLin.FrmMkhdzbl
{
    public partial class FrmMkhDictEdit
    {
        /// <summary>
        /// Edits drMain, a row of the tb_MkhDict table it belongs to: strAe "A" adds it (a new row),
        /// "E" edits it.
        /// </summary>
        public FrmMkhDictEdit(string caption, DataRow drMain, string strAe)
        {
            InitializeComponent();
            _caption = caption;
            _drMain = drMain;
            _strAe = strAe;
        }

        private void FrmMkhDictEdit_Load(object sender, EventArgs e)
        {
            Text = _caption;
            T打印模式.Items.AddRange(new object[] { "预览", "直接打印" });
            T编码.Text = _drMain["编码"].ToString();
            T名称.Text = _drMain["名称"].ToString();
            T表名.Text = _drMain["表名"].ToString();
            T关联字段.Text = _drMain["关联字段"].ToString();
            T编辑表单.Text = _drMain["编辑表单"].ToString();
            // A null 序号 shows as 0 and a null 是否使用 as unchecked; other null columns show as empty
            // text.
            T序号.Value = _drMain["序号"] == DBNull.Value ? 0 : Convert.ToDecimal(_drMain["序号"]);
            T打印模式.Text = _drMain["打印模式"].ToString();
            T是否使用.Checked = _drMain["是否使用"] != DBNull.Value && Convert.ToBoolean(_drMain["是否使用"]);
        }

        private void B保存_Click(object sender, EventArgs e)
        {
            int rows;
            try
            {
                _drMain["编码"] = T编码.Text;
                _drMain["名称"] = T名称.Text;
                _drMain["表名"] = T表名.Text;
                _drMain["关联字段"] = T关联字段.Text;
                _drMain["编辑表单"] = T编辑表单.Text;
                _drMain["序号"] = T序号.Value;
                _drMain["打印模式"] = T打印模式.Text;
                _drMain["是否使用"] = T是否使用.Checked;
                // Only a row that is still detached is added. After a save that failed in the
                // database, the row already belongs to the table, and adding it again would throw.
                if (_strAe == "A" && _drMain.RowState == DataRowState.Detached) _drMain.Table.Rows.Add(_drMain);
                var columns = _drMain.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                // SqLupdate builds a command for every row of the table that is not unchanged, not
                // only for this one, and each command writes every column.
                rows = _runsqlcommon.OraComm(_runsqlcommon.SqLupdate(columns, _drMain.Table, "tb_MkhDict"));
            }
            catch (ConstraintException)
            {
                // Another row of the table has this 编码 already.
                rows = 0;
            }
            if (rows > 0)
            {
                // The row is marked unchanged only after the store succeeds. After a failed save
                // it stays pending, so it is sent again on the next save.
                _drMain.AcceptChanges();
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("保存错误", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void B返回_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
