using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// One row of the partition list, painted in OnPaint: Icon1 and Icon2 and the four texts at
    /// their Left* columns, all centred vertically. A checked row is filled with
    /// CheckedBackColor and shows Icon3 (the arrow); an unchecked one shows BackColor. A root row
    /// (a disk, or the column header) draws Text1 in bold. The defaults are the header's columns,
    /// so rows built in code line up under it.
    /// </summary>
    public class ListItemEx : UserControl
    {
        Image _icon1 = null;
        Image _icon2 = null;
        Image _icon3 = null;
        int _iconWidth = 25;
        int _leftIcon1 = 15;
        int _leftIcon2 = 300;
        int _leftIcon3 = 790;
        string _text1 = string.Empty;
        string _text2 = string.Empty;
        string _text3 = string.Empty;
        string _text4 = string.Empty;
        int _leftText1 = 80;
        int _leftText2 = 450;
        int _leftText3 = 585;
        int _leftText4 = 720;
        Font _textFont = DefaultFont;
        Color _textColor = Color.Black;
        bool _checked = false;
        Color _checkedBackColor = Color.FromArgb(110, 200, 230);
        bool _isRootItem = false;

        public Image Icon1
        {
            set { _icon1 = value; this.Invalidate(); }
            get { return _icon1; }
        }
        public Image Icon2
        {
            set { _icon2 = value; this.Invalidate(); }
            get { return _icon2; }
        }
        /// <summary>
        /// 选中时显示的图标
        /// </summary>
        public Image Icon3
        {
            set { _icon3 = value; this.Invalidate(); }
            get { return _icon3; }
        }
        public int IconWidth
        {
            set { _iconWidth = value; this.Invalidate(); }
            get { return _iconWidth; }
        }
        public int LeftIcon1
        {
            set { _leftIcon1 = value; this.Invalidate(); }
            get { return _leftIcon1; }
        }
        public int LeftIcon2
        {
            set { _leftIcon2 = value; this.Invalidate(); }
            get { return _leftIcon2; }
        }
        public int LeftIcon3
        {
            set { _leftIcon3 = value; this.Invalidate(); }
            get { return _leftIcon3; }
        }
        public string Text1
        {
            set { _text1 = value ?? string.Empty; this.Invalidate(); }
            get { return _text1; }
        }
        public string Text2
        {
            set { _text2 = value ?? string.Empty; this.Invalidate(); }
            get { return _text2; }
        }
        public string Text3
        {
            set { _text3 = value ?? string.Empty; this.Invalidate(); }
            get { return _text3; }
        }
        public string Text4
        {
            set { _text4 = value ?? string.Empty; this.Invalidate(); }
            get { return _text4; }
        }
        public int LeftText1
        {
            set { _leftText1 = value; this.Invalidate(); }
            get { return _leftText1; }
        }
        public int LeftText2
        {
            set { _leftText2 = value; this.Invalidate(); }
            get { return _leftText2; }
        }
        public int LeftText3
        {
            set { _leftText3 = value; this.Invalidate(); }
            get { return _leftText3; }
        }
        public int LeftText4
        {
            set { _leftText4 = value; this.Invalidate(); }
            get { return _leftText4; }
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
        public bool Checked
        {
            set { _checked = value; this.Invalidate(); }
            get { return _checked; }
        }
        public Color CheckedBackColor
        {
            set { _checkedBackColor = value; this.Invalidate(); }
            get { return _checkedBackColor; }
        }
        /// <summary>
        /// 是否为根节点(磁盘行)
        /// </summary>
        public bool IsRootItem
        {
            set { _isRootItem = value; this.Invalidate(); }
            get { return _isRootItem; }
        }

        public ListItemEx()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (_checked)
            {
                using (SolidBrush brush = new SolidBrush(_checkedBackColor))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            else
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int iconTop = (this.Height - _iconWidth) / 2;

            if (_icon1 != null)
            {
                g.DrawImage(_icon1, new Rectangle(_leftIcon1, iconTop, _iconWidth, _iconWidth));
            }
            if (_icon2 != null)
            {
                g.DrawImage(_icon2, new Rectangle(_leftIcon2, iconTop, _iconWidth, _iconWidth));
            }

            // Each text is cut with an ellipsis where the next column starts; Text4 runs to the
            // right edge.
            if (_isRootItem)
            {
                using (Font bold = new Font(_textFont, FontStyle.Bold))
                {
                    DrawColumn(g, _text1, bold, _leftText1, _leftText2);
                }
            }
            else
            {
                DrawColumn(g, _text1, _textFont, _leftText1, _leftText2);
            }
            DrawColumn(g, _text2, _textFont, _leftText2, _leftText3);
            DrawColumn(g, _text3, _textFont, _leftText3, _leftText4);
            DrawColumn(g, _text4, _textFont, _leftText4, this.Width);

            if (_checked && _icon3 != null)
            {
                g.DrawImage(_icon3, new Rectangle(_leftIcon3, iconTop, _iconWidth, _iconWidth));
            }
        }

        private void DrawColumn(Graphics g, string text, Font font, int left, int right)
        {
            if (text.Length == 0)
            {
                return;
            }
            // When the next column does not lie to the right, the text may run to the right edge.
            if (right <= left)
            {
                right = this.Width;
            }
            Rectangle rect = new Rectangle(left, 0, right - left, this.Height);
            TextRenderer.DrawText(g, text, font, rect, _textColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }
}
