using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// Tile or bottom-bar button painted in OnPaint: an IconWidth square icon centred above its
    /// text, the pair centred in the control, and a border of BorderWidth in BorderColor.
    /// Without an icon only the text is drawn, centred. Having no child controls, the control
    /// itself raises the mouse events wherever the pointer is over it.
    /// </summary>
    public class FunctionLabelEx : UserControl
    {
        Image _icon = null;
        int _iconWidth = 32;
        int _space = 0;
        string _text = string.Empty;
        Font _textFont = DefaultFont;
        Color _textColor = Color.Black;
        Color _borderColor = Color.Transparent;
        int _borderWidth = 0;

        public Image Icon
        {
            set { _icon = value; this.Invalidate(); }
            get { return _icon; }
        }
        public int IconWidth
        {
            set { _iconWidth = value; this.Invalidate(); }
            get { return _iconWidth; }
        }
        /// <summary>
        /// 图标与文字的间距
        /// </summary>
        public int Space
        {
            set { _space = value; this.Invalidate(); }
            get { return _space; }
        }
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
        public Color TextColor
        {
            set { _textColor = value; this.Invalidate(); }
            get { return _textColor; }
        }
        public Color BorderColor
        {
            set { _borderColor = value; this.Invalidate(); }
            get { return _borderColor; }
        }
        /// <summary>
        /// 边框宽度，0 为无边框
        /// </summary>
        public int BorderWidth
        {
            set { _borderWidth = value; this.Invalidate(); }
            get { return _borderWidth; }
        }

        public FunctionLabelEx()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// A tile of 160 x 198 with a 140 icon, a 25 px text line and Space 0 puts the icon at
        /// (10, 16) and the text line at 156.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Size textSize = TextRenderer.MeasureText(g, _text, _textFont);
            int textTop;
            if (_icon != null)
            {
                // The icon shrinks when the control is too small for IconWidth (for example after
                // the form scaled it down), so the text below stays inside.
                int side = Math.Min(_iconWidth, Math.Min(this.Width - 2 * _borderWidth,
                    this.Height - 2 * _borderWidth - _space - textSize.Height));
                side = Math.Max(0, side);
                int top = (this.Height - side - _space - textSize.Height) / 2;
                g.DrawImage(_icon, new Rectangle((this.Width - side) / 2, top, side, side));
                textTop = top + side + _space;
            }
            else
            {
                textTop = (this.Height - textSize.Height) / 2;
            }
            Rectangle textRect = new Rectangle(0, textTop, this.Width, textSize.Height);
            TextRenderer.DrawText(g, _text, _textFont, textRect, _textColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.SingleLine);

            if (_borderWidth > 0 && _borderColor.A > 0)
            {
                // The pen is centred on its path, so the path is inset by half the width to keep
                // the whole border inside the control.
                using (Pen pen = new Pen(_borderColor, _borderWidth))
                {
                    float half = _borderWidth / 2f;
                    g.DrawRectangle(pen, half, half, this.Width - _borderWidth, this.Height - _borderWidth);
                }
            }
        }
    }
}
