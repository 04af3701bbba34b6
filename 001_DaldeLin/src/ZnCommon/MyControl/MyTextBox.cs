/*
 * A TextBox with four string auto-properties that the class itself never reads.
 */
using System.Windows.Forms;

namespace ZnCommon.MyControl
{
    public class MyTextBox : TextBox
    {
        public string BankValueCol { get; set; }
        public string BankValueColLike { get; set; }
        public string ValueCol { get; set; }
        public string WaterText { get; set; }
    }
}
