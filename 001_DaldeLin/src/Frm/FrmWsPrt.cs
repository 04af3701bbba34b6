/*
 * Declares the state of a form that sets a MyTree tree view, with an ImageList for node images,
 * against a set of labels inside a SplitContainer, plus a ToolStrip of five buttons. It keeps a
 * RunSqlCommon for this assembly's location, a MyCommon helper, a fixed DataRow, a string array, a
 * Hashtable and two mutable strings, _sKey and _sValue.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using ZnDatabaseConnection;
using ZnDatabaseConnection.SqlRun;

namespace DaldeLin.Frm
{
	public partial class FrmWsPrt : System.Windows.Forms.Form
	{
        readonly RunSqlCommon _runsqlcommon = RunSqlCommon.GetRunSqlCommon(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// A fresh MyCommon is created for each form instance.
        /// </summary>
        readonly znproc.MyClass.MyCommon _mycommon = new znproc.MyClass.MyCommon();
        /// <summary>
        /// The three readonly fields can only be set in a constructor or initializer; their
        /// references stay fixed afterwards, but the row's values and the Hashtable's entries
        /// remain changeable.
        /// </summary>
        readonly DataRow _drblfzxx;
        readonly string[] _strarray;
        /// <summary>
        /// Hashtable is non-generic: keys and values are object, so reads need a cast, and reading
        /// a missing key returns null instead of throwing.
        /// </summary>
        readonly Hashtable _hsPrt;
        /// <summary>
        /// _sKey and _sValue are not readonly and start null, so they can change during the form's
        /// life.
        /// </summary>
        string _sKey;
        string _sValue;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList imageList1;
        private znproc.MyContral.MyTree treeView1;
        private System.Windows.Forms.Label labNl;
        private System.Windows.Forms.Label labZyh;
        private System.Windows.Forms.Label labXb;
        private System.Windows.Forms.Label labBah;
        private System.Windows.Forms.Label labXm;
        private System.Windows.Forms.Label labCh;
        private System.Windows.Forms.Label labBs;
        private System.Windows.Forms.Label labKb;
        private System.Windows.Forms.Label labZd;
        private System.Windows.Forms.Label labSj;
        private System.Windows.Forms.Label labPrtName;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZnCommon.MyControl.MyPanel myPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.Label labid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private ZnCommon.MyControl.MyPanel panelEx2;
        private ZnCommon.MyControl.MyPanel panelEx1;
        private System.Windows.Forms.ToolStrip bar1;
        private System.Windows.Forms.ToolStripButton buttonItem1;
        private System.Windows.Forms.ToolStripButton buttonItem2;
        private System.Windows.Forms.ToolStripButton buttonItem3;
        private System.Windows.Forms.ToolStripButton buttonItem4;
        private System.Windows.Forms.ToolStripButton buttonItem5;
        private ZnCommon.MyControl.MyPanel panelEx3;
        private ZnCommon.MyControl.MyPanel panelEx4;
    }
}
