/*
 * Draws a scan progress strip entirely in OnPaint and turns clicks on its two right-hand icons
 * into StartClick and StopClick events. Every property setter stores its value and calls
 * Invalidate, so any change shows on the next paint. The icon rectangles are recomputed from the
 * current size on each paint and each mouse event, which keeps the drawn icons and their hit areas
 * in step after a resize. _hover links the two paths: the mouse handlers set it, and OnPaint uses
 * it to pick the hover images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// Scan progress strip painted in OnPaint: a ProgressColor fill for Value / MaxValue, Text1
    /// with the per cent at LeftText1, Text2 with the remaining time at LeftText2, and at the right
    /// end the pause-or-continue icon and the stop icon. Clicking them raises StartClick and
    /// StopClick; the pointer over one shows its *2 image. Value may exceed MaxValue (20000 once a
    /// scan ends); it is clamped when painted.
    /// </summary>
    public class ProgressBarEx : UserControl
    {
        int _value = 0;
        /// <summary>
        /// With the default 10000 steps, one step is 0.01 per cent, which is finer than the one
        /// decimal that is shown.
        /// </summary>
        int _maxValue = 10000;
        ulong _remainingTime = 0;
        bool _isPause = false;
        Color _progressColor = Color.FromArgb(218, 246, 250);
        string _text1 = "{0}%";
        string _text2 = "{0}";
        Color _text1Color = Color.Black;
        Color _text2Color = Color.Black;
        Font _textFont = DefaultFont;
        int _leftText1 = 50;
        int _leftText2 = 400;
        Image _pauseIcon1 = null;
        Image _pauseIcon2 = null;
        Image _continueIcon1 = null;
        Image _continueIcon2 = null;
        Image _stopIcon1 = null;
        Image _stopIcon2 = null;
        // 0 无，1 暂停/继续图标，2 停止图标
        int _hover = 0;
        const int IconSpace = 15;

        public event MouseEventHandler StartClick;
        public event MouseEventHandler StopClick;

        public int Value
        {
            set { _value = value; this.Invalidate(); }
            get { return _value; }
        }
        public int MaxValue
        {
            set { _maxValue = value; this.Invalidate(); }
            get { return _maxValue; }
        }
        /// <summary>
        /// 剩余时间(秒)
        /// </summary>
        public ulong RemainingTime
        {
            set { _remainingTime = value; this.Invalidate(); }
            get { return _remainingTime; }
        }
        /// <summary>
        /// 为 true 时第一个图标显示“继续”，否则显示“暂停”
        /// </summary>
        public bool IsPause
        {
            set { _isPause = value; this.Invalidate(); }
            get { return _isPause; }
        }
        public Color ProgressColor
        {
            set { _progressColor = value; this.Invalidate(); }
            get { return _progressColor; }
        }
        /// <summary>
        /// 格式串，{0} 为百分比
        /// </summary>
        public string Text1
        {
            set { _text1 = value ?? string.Empty; this.Invalidate(); }
            get { return _text1; }
        }
        /// <summary>
        /// 格式串，{0} 为 hh:mm:ss 形式的剩余时间
        /// </summary>
        public string Text2
        {
            set { _text2 = value ?? string.Empty; this.Invalidate(); }
            get { return _text2; }
        }
        public Color Text1Color
        {
            set { _text1Color = value; this.Invalidate(); }
            get { return _text1Color; }
        }
        public Color Text2Color
        {
            set { _text2Color = value; this.Invalidate(); }
            get { return _text2Color; }
        }
        public Font TextFont
        {
            set { _textFont = value; this.Invalidate(); }
            get { return _textFont; }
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
        public Image PauseIcon1
        {
            set { _pauseIcon1 = value; this.Invalidate(); }
            get { return _pauseIcon1; }
        }
        public Image PauseIcon2
        {
            set { _pauseIcon2 = value; this.Invalidate(); }
            get { return _pauseIcon2; }
        }
        public Image ContinueIcon1
        {
            set { _continueIcon1 = value; this.Invalidate(); }
            get { return _continueIcon1; }
        }
        public Image ContinueIcon2
        {
            set { _continueIcon2 = value; this.Invalidate(); }
            get { return _continueIcon2; }
        }
        public Image StopIcon1
        {
            set { _stopIcon1 = value; this.Invalidate(); }
            get { return _stopIcon1; }
        }
        public Image StopIcon2
        {
            set { _stopIcon2 = value; this.Invalidate(); }
            get { return _stopIcon2; }
        }

        public ProgressBarEx()
        {
            // Double buffering matters because every setter repaints the whole strip. ResizeRedraw
            // is needed because the fill width and the icon positions both depend on the size.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// The icons are squares two thirds of the height, IconSpace apart and from the right
        /// edge. Height 30 and Width 890 give the stop icon (855, 5) and the first icon (820, 5).
        /// </summary>
        private Rectangle StopRect
        {
            get
            {
                int size = this.Height * 2 / 3;
                return new Rectangle(this.Width - IconSpace - size, (this.Height - size) / 2, size, size);
            }
        }
        private Rectangle StartRect
        {
            get
            {
                Rectangle stop = StopRect;
                return new Rectangle(stop.Left - IconSpace - stop.Width, stop.Top, stop.Width, stop.Height);
            }
        }

        /// <summary>
        /// The per cent has one decimal and stops at 100: Value 4321 of 10000 gives 43.2.
        /// </summary>
        private double Percent
        {
            get
            {
                // A zero or negative maximum yields 0 instead of dividing by it, which would give
                // infinity or NaN.
                if (_maxValue <= 0)
                {
                    return 0;
                }
                return Math.Min(100.0, Math.Max(0.0, _value * 100.0 / _maxValue));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            double percent = Percent;

            // The cast truncates. For example, 43.2 per cent of a width of 890 is 384.48, which
            // fills 384 pixels; the rest of the strip is left unfilled.
            int fillWidth = (int)(this.Width * percent / 100.0);
            using (SolidBrush brush = new SolidBrush(_progressColor))
            {
                g.FillRectangle(brush, 0, 0, fillWidth, this.Height);
            }

            // 3725 seconds read 01:02:05.
            ulong seconds = _remainingTime;
            // The hour field does not wrap, so more than 99 hours shows extra digits: 360000
            // seconds reads 100:00:00.
            string time = string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            // Each text is clipped to its own band: Text1 runs from LeftText1 to LeftText2, and
            // Text2 from LeftText2 to the first icon. With the default positions and a size of 890
            // by 30, the bands are 350 and 420 pixels wide. A negative band width is clamped to 0.
            TextRenderer.DrawText(g, string.Format(_text1, percent.ToString("0.0")), _textFont,
                new Rectangle(_leftText1, 0, Math.Max(0, _leftText2 - _leftText1), this.Height), _text1Color, flags);
            TextRenderer.DrawText(g, string.Format(_text2, time), _textFont,
                new Rectangle(_leftText2, 0, Math.Max(0, StartRect.Left - _leftText2), this.Height), _text2Color, flags);

            Image start;
            if (_isPause)
            {
                // The hover image is used only when it is set; otherwise the normal image stays. A
                // null normal image means that icon is not drawn at all.
                start = _hover == 1 && _continueIcon2 != null ? _continueIcon2 : _continueIcon1;
            }
            else
            {
                start = _hover == 1 && _pauseIcon2 != null ? _pauseIcon2 : _pauseIcon1;
            }
            Image stop = _hover == 2 && _stopIcon2 != null ? _stopIcon2 : _stopIcon1;
            if (start != null)
            {
                g.DrawImage(start, StartRect);
            }
            if (stop != null)
            {
                g.DrawImage(stop, StopRect);
            }
        }

        private int HitIcon(Point p)
        {
            // With IconSpace positive the two rectangles never overlap, so testing the first icon
            // before the second does not change the result.
            if (StartRect.Contains(p)) return 1;
            if (StopRect.Contains(p)) return 2;
            return 0;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            int hover = HitIcon(e.Location);
            // The cursor change and the repaint happen only when the pointer moves onto or off an
            // icon, not on every move.
            if (hover != _hover)
            {
                _hover = hover;
                this.Cursor = hover == 0 ? Cursors.Default : Cursors.Hand;
                this.Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // The pointer can leave the control straight from an icon, and no further move event
            // reaches the control then. This clears the hover image in that case.
            if (_hover != 0)
            {
                _hover = 0;
                this.Cursor = Cursors.Default;
                this.Invalidate();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The base call comes first, so MouseClick subscribers run before StartClick or
            // StopClick. A non-left button, or a click outside the icons, raises neither event.
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int hit = HitIcon(e.Location);
            if (hit == 1)
            {
                StartClick?.Invoke(this, e);
            }
            else if (hit == 2)
            {
                StopClick?.Invoke(this, e);
            }
        }
    }
}
