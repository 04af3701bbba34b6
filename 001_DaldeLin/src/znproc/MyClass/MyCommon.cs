using System.Data;
using System.Media;
using System.Windows.Forms;
using ZnDatabaseConnection;

namespace znproc.MyClass
{
    public class MyCommon
    {
        /// <summary>
        /// The table's rows with its columns and primary key, as unchanged rows ready to edit and
        /// hand to RunSqlCommon.SqLupdate.
        /// </summary>
        public DataTable GetTableSchema(string table)
        {
            var runsqlcommon = new RunSqlCommon();
            try
            {
                return runsqlcommon.GsqlSelect($"select * from [{table}]");
            }
            finally
            {
                runsqlcommon.Close();
            }
        }

        /// <summary>
        /// A value the grid cannot show or take is reported on its row instead of in a dialog.
        /// </summary>
        public void MyDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.RowIndex >= 0) ((DataGridView)sender).Rows[e.RowIndex].ErrorText = e.Exception.Message;
        }

        public void BeepOk()
        {
            SystemSounds.Asterisk.Play();
        }

        public void BeepError()
        {
            SystemSounds.Hand.Play();
        }
    }
}
