using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// Scan-mode choice (and base of CheckBoxEx) painted in OnPaint over BackColor: the radio icon (CheckedIcon or
    /// UncheckIcon) at CheckSpace / CheckTop, then the title at TitleTop with the wrapped
    /// description below it. The control never changes Checked itself; the form sets the three
    /// options in its MouseUp handlers, and setting Checked only repaints.
    /// </summary>
    public class RadioButtonEx : UserControl
    {
        bool _checked = false;
        Image _checkedIcon = null;
        Image _uncheckIcon = null;
        int _checkIconWidth = 20;
        uint _checkSpace = 10;
        int _checkTop = 20;
        string _titleText = string.Empty;
        Font _titleFont = DefaultFont;
        Color _titleColor = Color.Black;
        int _titleTop = 15;
        string _descriptionText = string.Empty;
        Font _descriptionFont = DefaultFont;
        Color _descriptionColor = Color.DimGray;

        public bool Checked
        {
            set { _checked = value; this.Invalidate(); }
            get { return _checked; }
        }
        public Image CheckedIcon
        {
            set { _checkedIcon = value; this.Invalidate(); }
            get { return _checkedIcon; }
        }
        public Image UncheckIcon
        {
            set { _uncheckIcon = value; this.Invalidate(); }
            get { return _uncheckIcon; }
        }
        public int CheckIconWidth
        {
            set { _checkIconWidth = value; this.Invalidate(); }
            get { return _checkIconWidth; }
        }
        /// <summary>
        /// 左边距，也是图标与文字之间的间距
        /// </summary>
        public uint CheckSpace
        {
            set { _checkSpace = value; this.Invalidate(); }
            get { return _checkSpace; }
        }
        public int CheckTop
        {
            set { _checkTop = value; this.Invalidate(); }
            get { return _checkTop; }
        }
        public string TitleText
        {
            set { _titleText = value ?? string.Empty; this.Invalidate(); }
            get { return _titleText; }
        }
        public Font TitleFont
        {
            set { _titleFont = value; this.Invalidate(); }
            get { return _titleFont; }
        }
        public Color TitleColor
        {
            set { _titleColor = value; this.Invalidate(); }
            get { return _titleColor; }
        }
        public int TitleTop
        {
            set { _titleTop = value; this.Invalidate(); }
            get { return _titleTop; }
        }
        public string DescriptionText
        {
            set { _descriptionText = value ?? string.Empty; this.Invalidate(); }
            get { return _descriptionText; }
        }
        public Font DescriptionFont
        {
            set { _descriptionFont = value; this.Invalidate(); }
            get { return _descriptionFont; }
        }
        public Color DescriptionColor
        {
            set { _descriptionColor = value; this.Invalidate(); }
            get { return _descriptionColor; }
        }

        public RadioButtonEx()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Paints what stands between the check icon and the texts; returns where the texts start.
        /// </summary>
        protected virtual int PaintIcon(Graphics g, int left, int space)
        {
            return left;
        }

        /// <summary>
        /// With CheckSpace 10 and CheckIconWidth 20 the radio icon is at x 10 and the texts start
        /// at x 40.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int space = (int)_checkSpace;

            Image checkIcon = _checked ? _checkedIcon : _uncheckIcon;
            if (checkIcon != null)
            {
                g.DrawImage(checkIcon, new Rectangle(space, _checkTop, _checkIconWidth, _checkIconWidth));
            }

            int left = PaintIcon(g, space + _checkIconWidth + space, space);
            int width = this.Width - left - space;
            Size titleSize = TextRenderer.MeasureText(g, _titleText, _titleFont);
            TextRenderer.DrawText(g, _titleText, _titleFont, new Rectangle(left, _titleTop, width, titleSize.Height),
                _titleColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            int descTop = _titleTop + titleSize.Height;
            TextRenderer.DrawText(g, _descriptionText, _descriptionFont,
                new Rectangle(left, descTop, width, this.Height - descTop), _descriptionColor,
                TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }
    }
}
