/*
 * Sixteen subclasses of standard WinForms controls, each declaring no member, so each behaves
 * exactly like its base.
 */
using System.Windows.Forms;

namespace ZnCommon.MyControl
{
    // Controls the screens only declare or set through the plain control's own members.
    public class MyPanel : Panel { }
    public class MyComboBox : ComboBox { }
    public class MyNumericUpDown : NumericUpDown { }
    public class MyTextNumBox : TextBox { }
    public class TTextBoxEx : TextBox { }
    public class MyDateTimePicker : DateTimePicker { }
    public class MyDateTime19 : DateTimePicker { }
    public class ButtonLabel : Label { }
    public class MyButtonRzz : Button { }
    public class ButtonFrame : Button { }
    public class MyTreeView1 : TreeView { }
    public class MyC1FlexGrid : DataGridView { }
    public class MyTextBoxButtonBsQuery : UserControl { }
    /// <summary>
    /// These three are bare user controls with neither an entry box nor an underline, unlike the
    /// LineControl subclasses.
    /// </summary>
    public class LineMaskedTextBox : UserControl { }
    public class LineDateTimePicker : UserControl { }
    public class LineNumericUpDown : UserControl { }
}
