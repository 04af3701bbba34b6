using System;

namespace DaldeLin.FrmMkhdzbl
{
    public partial class FrmMkhDictEdit
    {
        private void FrmMkhDictEdit_Load(object sender, EventArgs e)
        {
        }

        private void B保存_Click(object sender, EventArgs e)
        {
        }

        private void B返回_Click(object sender, EventArgs e)
        {
        }
    }
}
