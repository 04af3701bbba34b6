/*
 * Binds the front page's line controls to one tb_blfzxx1 row. On load, each control whose name
 * without its first character is a column of the row shows that column's text. On closing, changed
 * texts go back into the row, are stored on the server, and then the connections close. The
 * database helper is built in the constructor from the settings file of the running assembly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZnCommon.MyControl;
using ZnDatabaseConnection;

namespace DaldeLin.Frm病历管理
{
    public partial class FrmB病案首页
    {
        /// <summary>
        /// The front page of one case: drBlfzxx1 is its row of tb_blfzxx1.
        /// </summary>
        public FrmB病案首页(DataRow drBlfzxx1)
        {
            InitializeComponent();
            _drBlfzxx1 = drBlfzxx1;
            _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// The front page's entry controls, each named T and the tb_blfzxx1 column it shows.
        /// </summary>
        private IEnumerable<LineControl> RowControls() =>
            panel74.Controls.OfType<LineControl>().Where(c => _drBlfzxx1.Table.Columns.Contains(c.Name.Substring(1)));

        private void FrmBaShouyeAdd_Load(object sender, EventArgs e)
        {
            foreach (var control in RowControls())
                control.Content = _drBlfzxx1[control.Name.Substring(1)].ToString();
        }

        private void FrmBaShouyeAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (var control in RowControls())
                if (_drBlfzxx1[control.Name.Substring(1)].ToString() != control.Content)
                    _drBlfzxx1[control.Name.Substring(1)] = control.Content;
            var columns = RowControls().Select(c => c.Name.Substring(1)).ToArray();
            _runsqlcommon.OraComm(_runsqlcommon.SqLupdate(columns, _drBlfzxx1.Table, "tb_blfzxx1"));
            _runsqlcommon.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
