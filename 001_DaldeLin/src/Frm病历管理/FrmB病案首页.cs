/*
 * Holds the form's non-designer state as fields; the readonly ones can be set only in a
 * constructor or initializer, while the rows, table and hashtables stay reassignable.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ZnDatabaseConnection;
using znproc.MyClass;

namespace DaldeLin.Frm病历管理
{
    public partial class FrmB病案首页 : Form
    {
        private readonly RunSqlCommon _runsqlcommon;
        private readonly string _strAddEdit;
        private DataRow _drBlfzxx1;
        private DataRow _drBlfzxx2;
        private DataRow _drBlfzxx3;
        private DataTable _dtPywb;
        private string strAddEdit2;
        private string strAddEdit3;
        /// <summary>
        /// Hashtable is untyped, so any value read back from these two needs a cast to its real
        /// type.
        /// </summary>
        private Hashtable _hsDictEdit;
        private Hashtable _hsCombox;
        private readonly MyCommon _myCommon;
        private readonly string _strZnYb;
        private FkfssetClass _fkfssetClass;
    }
}
