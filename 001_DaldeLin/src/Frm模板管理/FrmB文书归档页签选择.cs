/*
 * Declares FrmB文书归档页签选择, a Windows Forms form with no members here.
 */
using System.Windows.Forms;
using ZnCommon.MyControl;
using ZnDatabaseConnection;

namespace DaldeLin.Frm模板管理;

public class FrmB文书归档页签选择 : Form
{
}
