using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZnCommon.MyControl
{
    public class MyDataGridView : DataGridView
    {
        /// <summary>
        /// The drop-down columns: column ChooseValueCol of each row names one. Their items are the
        /// form's to fill.
        /// </summary>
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

        // The columns made for the data are in place now: those ChooseValue names become
        // drop-down columns bound to the same data, in the same place.
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (ChooseValue == null) return;
            foreach (DataRow row in ChooseValue.Rows)
            {
                var column = Columns[row[ChooseValueCol].ToString()];
                if (column == null || column is DataGridViewComboBoxColumn) continue;
                var index = column.Index;
                Columns.Remove(column);
                Columns.Insert(index, new DataGridViewComboBoxColumn
                {
                    Name = column.Name,
                    DataPropertyName = column.DataPropertyName,
                    HeaderText = column.HeaderText
                });
            }
        }

        // A value picked in a drop-down goes to its data row at once, so the row counts as edited
        // even while the grid has not been left.
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            if (!(e.Control is ComboBox combo)) return;
            combo.SelectionChangeCommitted -= Picked;
            combo.SelectionChangeCommitted += Picked;
        }

        private void Picked(object sender, EventArgs e)
        {
            EndEdit();
            (CurrentRow.DataBoundItem as DataRowView)?.EndEdit();
        }
    }
}
