using System;
using System.Data;
using System.Windows.Forms;

namespace znproc.MyClass
{
    public class MyCommon
    {
        public DataTable GetTableSchema(string table)
        {
            throw new NotImplementedException();
        }

        public void MyDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            throw new NotImplementedException();
        }

        public void BeepOk()
        {
            throw new NotImplementedException();
        }

        public void BeepError()
        {
            throw new NotImplementedException();
        }
    }
}
