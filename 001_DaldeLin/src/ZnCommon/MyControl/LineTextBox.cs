/*
 * Entry controls drawn as a bare box with a line along the bottom. The abstract base docks the
 * inner control it is given at its top and passes Content through to that control's text. It
 * repaints the line whenever LineColor is set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZnCommon.MyControl
{
    /// <summary>
    /// A borderless entry box over a coloured underline; Content is the box's text.
    /// </summary>
    public abstract class LineControl : UserControl
    {
        private readonly Control _box;
        private Color _lineColor = Color.Black;

        /// <summary>
        /// The subclass builds the inner control. The base only docks it and adds it to its own
        /// controls.
        /// </summary>
        protected LineControl(Control box)
        {
            _box = box;
            _box.Dock = DockStyle.Top;
            Controls.Add(_box);
        }

        public string Content
        {
            get => _box.Text;
            set => _box.Text = value;
        }

        public string Label { get; set; }
        public string LineButtonText { get; set; }

        public Color LineColor
        {
            get => _lineColor;
            set { _lineColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The line spans the full width on the control's last pixel row.
            using (var pen = new Pen(_lineColor))
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
        }
    }

    public class LineTextBox : LineControl
    {
        public LineTextBox() : base(new TextBox { BorderStyle = BorderStyle.None })
        {
        }

        public bool NumericUpDownContral { get; set; }
    }

    public class LineComboBox : LineControl
    {
        public LineComboBox() : base(new ComboBox { FlatStyle = FlatStyle.Flat })
        {
        }
    }
}
