using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// Tab label painted in OnPaint: the text centred in a box filled with TextBackColor and
    /// outlined in TextBorderColor, above a line LineHeight tall in LineColor along the bottom
    /// edge. A Transparent LineColor hides the line, which is how the unselected tabs look.
    /// The text is drawn in ForeColor.
    /// </summary>
    public class UnderlinedLabelEx : UserControl
    {
        string _text = string.Empty;
        Font _textFont = DefaultFont;
        Color _textBackColor = Color.Transparent;
        Color _textBorderColor = Color.Transparent;
        Color _lineColor = Color.Turquoise;
        int _lineHeight = 2;

        public string TextText
        {
            set { _text = value ?? string.Empty; this.Invalidate(); }
            get { return _text; }
        }
        public Font TextFont
        {
            set { _textFont = value; this.Invalidate(); }
            get { return _textFont; }
        }
        public Color TextBackColor
        {
            set { _textBackColor = value; this.Invalidate(); }
            get { return _textBackColor; }
        }
        public Color TextBorderColor
        {
            set { _textBorderColor = value; this.Invalidate(); }
            get { return _textBorderColor; }
        }
        public Color LineColor
        {
            set { _lineColor = value; this.Invalidate(); }
            get { return _lineColor; }
        }
        public int LineHeight
        {
            set { _lineHeight = value; this.Invalidate(); }
            get { return _lineHeight; }
        }

        public UnderlinedLabelEx()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// With Height 26 and LineHeight 2 the text box is rows 0-23 and the line rows 24-25.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle textRect = new Rectangle(0, 0, this.Width, this.Height - _lineHeight);

            using (SolidBrush brush = new SolidBrush(_textBackColor))
            {
                g.FillRectangle(brush, textRect);
            }
            using (Pen pen = new Pen(_textBorderColor, 1.0f))
            {
                g.DrawRectangle(pen, 0, 0, textRect.Width - 1, textRect.Height - 1);
            }
            TextRenderer.DrawText(g, _text, _textFont, textRect, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);

            using (SolidBrush brush = new SolidBrush(_lineColor))
            {
                g.FillRectangle(brush, 0, this.Height - _lineHeight, this.Width, _lineHeight);
            }
        }
    }
}
