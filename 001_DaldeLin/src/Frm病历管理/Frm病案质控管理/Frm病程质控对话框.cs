/*
 * Declares Frm病程质控对话框, a Windows Forms form with no members here.
 */
using System.Windows.Forms;
using ZnCommon.MyControl;

namespace DaldeLin.Frm病历管理.Frm病案质控管理;

public class Frm病程质控对话框 : Form
{
}
