using System.Drawing;

namespace DiskRecovery
{
    /// <summary>
    /// File-kind choice: a RadioButtonEx with the kind's Icon, centred vertically, between the
    /// check icon and the texts. The control never toggles itself; the form flips Checked in its
    /// MouseUp handler, and setting Checked only repaints.
    /// </summary>
    public class CheckBoxEx : RadioButtonEx
    {
        Image _icon = null;
        int _iconWidth = 48;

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
        /// With CheckSpace 10, CheckIconWidth 20 and IconWidth 48 the check icon is at x 10, the
        /// icon at x 40 and the texts start at x 98.
        /// </summary>
        protected override int PaintIcon(Graphics g, int left, int space)
        {
            if (_icon != null)
            {
                g.DrawImage(_icon, new Rectangle(left, (this.Height - _iconWidth) / 2, _iconWidth, _iconWidth));
            }
            return left + _iconWidth + space;
        }
    }
}
