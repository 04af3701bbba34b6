using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZnCommon.MyControl
{
    public class MyDataGridView : DataGridView
    {
        public DataTable ChooseValue { get; set; }
        public int ChooseValueCol { get; set; }
        public string ColNotBindCol { get; set; }
        public string ColNotReadOnlyCol { get; set; }
        public string NotBindCol { get; set; }
        public int PidCol { get; set; }

        /// <summary>
        /// The names of the data columns the grid shows, comma-separated.
        /// </summary>
        public string ColName =>
            string.Join(",", Columns.Cast<DataGridViewColumn>()
                .Where(c => !string.IsNullOrEmpty(c.DataPropertyName))
                .Select(c => c.DataPropertyName));
    }
}
