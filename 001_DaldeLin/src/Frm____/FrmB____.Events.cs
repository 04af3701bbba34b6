using System;
using System.Windows.Forms;

namespace DaldeLin.Frm病历管理
{
    public partial class FrmB病案首页
    {
        private void FrmBaShouyeAdd_Load(object sender, EventArgs e)
        {
        }

        private void FrmBaShouyeAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
