/*
 * Declares an edit dialog for a single DataRow: fifteen MyComboBox controls, each with a matching
 * label, and save and back buttons, with a RunSqlCommon obtained for this assembly's location.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;

namespace DaldeLin.Frm查询
{
	public partial class FrmQ病案质控登记表Edit : Form
	{
        /// <summary>
        /// The RunSqlCommon comes from a static factory given this assembly's file path, not from a
        /// constructor.
        /// </summary>
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// _drMain is readonly, so the form keeps one DataRow reference for its whole life, set in
        /// a constructor or initializer; the row's field values can still be edited through it.
        /// </summary>
        readonly DataRow _drMain;

        private System.ComponentModel.IContainer components;
        private ZnCommon.MyControl.MyComboBox T抢救;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ZnCommon.MyControl.MyComboBox T院内感染;
        private System.Windows.Forms.Label label3;
        private ZnCommon.MyControl.MyComboBox T入院与出院诊断;
        private System.Windows.Forms.Label label4;
        private ZnCommon.MyControl.MyComboBox T术前与术后诊断;
        private System.Windows.Forms.Label label5;
        private ZnCommon.MyControl.MyComboBox T临床与病理诊断;
        private System.Windows.Forms.Label label6;
        private ZnCommon.MyControl.MyComboBox T出院时诊断;
        private System.Windows.Forms.Label label7;
        private ZnCommon.MyControl.MyComboBox T住院三日内确诊;
        private System.Windows.Forms.Label label8;
        private ZnCommon.MyControl.MyComboBox T住院产妇死亡;
        private System.Windows.Forms.Label label9;
        private ZnCommon.MyControl.MyComboBox T活产新生儿;
        private System.Windows.Forms.Label label10;
        private ZnCommon.MyControl.MyComboBox TB超检查阳性;
        private System.Windows.Forms.Label label11;
        private ZnCommon.MyControl.MyComboBox T活产新生儿死亡;
        private System.Windows.Forms.Label label12;
        private ZnCommon.MyControl.MyComboBox T大型X光机检查阳性;
        private System.Windows.Forms.Label label13;
        private ZnCommon.MyControl.MyComboBox T中医参与治疗;
        private System.Windows.Forms.Label label14;
        private ZnCommon.MyControl.MyComboBox T疾病程度;
        private System.Windows.Forms.Label label15;
        private ZnCommon.MyControl.MyComboBox T住院产妇;
        private System.Windows.Forms.Button B保存;
        private System.Windows.Forms.Button B返回;
    }
}
