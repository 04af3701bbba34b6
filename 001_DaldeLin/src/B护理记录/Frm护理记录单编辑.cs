/*
 * Holds the state of a modal editing form, a plain WinForms Form rather than a dockable window,
 * for one DataRow held in _drMain. The inputs mix MyTextNumBox for numeric values, MyComboBox for
 * pick-or-type values, MyTextBox for free text and a MyDateTimePicker. Two OK-style buttons, B保存
 * and B返回, sit on myPanel1. The mode string _strAe and the stored _zyh are readonly, so they are
 * fixed for the life of each dialog.
 */
using System.Data;
using System.Windows.Forms;


using ZnCommon;
using ZnCommon.MyControl;
using znproc.MyClass;
using ZnDatabaseConnection;
using ZnDatabaseConnection.Bus;

namespace DaldeLin.B护理记录
{
    public class Frm护理记录单编辑 : Form
    {

        /// <summary>
        /// The field initializer runs before any constructor body, so this instance already exists
        /// when constructor code uses it.
        /// </summary>
        private readonly RunSqlCommon _runsqlcommon = new RunSqlCommon();
        /// <summary>
        /// Not readonly, so the row under edit can be replaced after construction, for example by a
        /// fresh row.
        /// </summary>
        private DataRow _drMain;

        /// <summary>
        /// Readonly, so any branching on it sees one value for the whole life of the dialog.
        /// </summary>
        private readonly string _strAe;

        /// <summary>
        /// Readonly with no initializer, so it stays null unless a constructor sets it.
        /// </summary>
        private readonly MyCommon _mycommon;
        private readonly string _zyh;  //原来的住院号
        private System.ComponentModel.IContainer components;
        private MyPanel myPanel1;
        private Button B返回;
        private Button B保存;
        private Label label6;
        private Label label14;
        private Label label3;
        private Label label10;
        private Label label9;
        private Label label8;
        private MyComboBox T皮肤情况;
        private Label label7;
        private MyTextNumBox T出量;
        private MyTextNumBox T入量;
        /// <summary>
        /// T血压1 and T血压2 are two separate numeric boxes, so the value they hold together is entered
        /// as two numbers.
        /// </summary>
        private MyTextNumBox T血压2;
        private MyTextNumBox T血压1;
        private MyTextNumBox T呼吸;
        private MyComboBox T出量名称;
        private Label label4;
        private MyComboBox T入量名称;
        private Label label1;
        private Label label23;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label19;
        private MyComboBox T意识;
        private Label label5;
        private Label label2;
        private MyDateTimePicker T发生时间;
        private MyTextBox T其他;
        private Label label18;
        private Label label17;
        private MyTextNumBox T脉搏;
        private MyTextNumBox T体温;
        private Label label25;
        private MyTextBox T吸氧;
        private Label label26;
        private MyTextBox T血氧饱和度;
        private Label label24;
        /// <summary>
        /// T瞳孔_对光反射, T瞳孔_左 and T瞳孔_右 are three separate free-text boxes, not numeric ones.
        /// </summary>
        private MyTextBox T瞳孔_对光反射;
        private MyComboBox T管路_护理;
        private Label label31;
        private MyComboBox T管路_颜色性状;
        private Label label30;
        private Label label29;
        private MyComboBox T管路_名称;
        private Label label28;
        private MyComboBox T出量颜色性状;
        private Label label27;
        private MyTextNumBox T管路_量;
        private MyComboBox T护理类型;
        private Label LABEL111;
        private MyComboBox T护理等级;
        private Label label11;
        private MyTextBox T瞳孔_右;
        private MyTextBox T瞳孔_左;
        private Label label15;
        private Label label13;
        private Label label12;
        private Label label16;
        private Label label32;
        private Label label33;
        private MyPanel myPanel2;
        private Label L患者信息;
        private MyTextBox T病情观察及措施;
        private MyTextBox myTextBox1;
        private Label label34;
        private Label label36;
        private Label label35;
        private MyComboBox T中医护理;
        private MyComboBox T基础护理;
        private MyTextBox T护士签名;
        private MyComboBox T安全护理;
        private MyComboBox T营养护理;
        private MyComboBox T心理护理;
        private MyComboBox T体位护理;
        private MyComboBox T饮食指导;
        private MyComboBox T气管护理;
        /// <summary>
        /// Both B日间小结 and B24小时总结 are MyTextBox inputs, not buttons, despite the B prefix used for
        /// buttons elsewhere.
        /// </summary>
        private MyTextBox B日间小结;
        private MyTextBox B24小时总结;
        private Label label38;
        private Label label37;
    }
}
