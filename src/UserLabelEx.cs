/*
 * Shows an icon and a text label side by side, with the icon either before the text or after it.
 * Properties store values and invalidate. OnPaint then sizes the icon from the control height,
 * copies font, text and colour into the label and places both; in icon-left mode it also resizes
 * the control to fit its content. Mouse events on the icon or the label are forwarded as the
 * control's own events, so handlers attached to the control fire wherever the pointer is.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace DiskRecovery
{
    public partial class UserLabelEx : UserControl
    {
        Image _icon = null;
        string _text = string.Empty;
        Font _textFont = DefaultFont;
        Color _textColor = Color.LightGray;
        bool _iconRight = false;
        /// <summary>
        /// _space is the gap in pixels between icon and text; _leftSpace shifts the whole group to
        /// the right.
        /// </summary>
        int _space = 0;
        int _leftSpace = 0;
        public int LeftSpace
        {
            set { _leftSpace = value; this.Invalidate(); }
            get { return _leftSpace; }
        }
        public int Space
        {
            set { _space = value; this.Invalidate(); }
            get { return _space; }
        }

        public bool IconRight
        {
            set 
            {
                _iconRight = value;
                this.Invalidate();
            }
            get { return _iconRight; }
        }
        public Image Icon
        {
            set { _icon = value; this.Invalidate(); }
            get { return _icon; }
        }
        public string TextText
        {
            set
            {
                _text = value; 
                if (_iconRight == false)
                {
                    label1.Text = _text;
                    // The label auto-sizes, so its width already reflects the new text; in
                    // icon-left mode this widens the control right away rather than at the next
                    // paint.
                    this.Width = pbIcon.Width + label1.Width + 15;
                }
                this.Invalidate();
            }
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

        public UserLabelEx()
        {
            InitializeComponent();
        }
    

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_iconRight == true)
            {
                if (_icon == null)
                {
                    pbIcon.BackgroundImage = null;
                    label1.Font = TextFont; label1.Text = _text; label1.ForeColor = _textColor;
                    label1.Top = (this.Height - label1.Height) / 2;
                    // Without an icon the text is centred in both directions.
                    label1.Left = (this.Width - label1.Width) / 2;
                }
                else
                {
                    // The icon box is as tall as the control and 10 px narrower than its height.
                    pbIcon.Height = this.Height; pbIcon.Width = this.Height - 10; pbIcon.BackgroundImage = _icon;
                    label1.Font = TextFont; label1.Text = _text; label1.ForeColor = _textColor;
                    label1.Top = (this.Height - label1.Height) / 2;
                    pbIcon.Top = 0;
                    // Centres text, gap and icon as one group, then adds _leftSpace: width 110,
                    // height 42, a 41 px label and no spacing give a 32 px icon, label Left 18 and
                    // icon Left 59.
                    label1.Left = _leftSpace + (this.Width - label1.Width - pbIcon.Width - _space) / 2;
                    pbIcon.Left = label1.Left + label1.Width + _space;
                }
            }
            else
            {
                pbIcon.Height = this.Height; pbIcon.Width = this.Height - 10; pbIcon.BackgroundImage = _icon;
                label1.Font = TextFont; label1.Text = _text; label1.ForeColor = _textColor;
                pbIcon.Top = 0;
                pbIcon.Left = _leftSpace;
                label1.Left = _leftSpace + pbIcon.Width + _space;
                label1.Top = (this.Height - label1.Height) / 2;
                // Fits the control to its content, leaving 10 px after the label in addition to
                // both spacings.
                this.Width = pbIcon.Width + label1.Width + _leftSpace + _space + 10;
            }
        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {
            // Reports the pointer leaving the label as the control's own MouseLeave.
            base.OnMouseLeave(e);
        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Clicks on the label reach subscribers of the control's MouseClick.
        /// </summary>
        private void label1_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        private void pbIcon_MouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        private void pbIcon_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        private void pbIcon_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Same forwarding for the icon, so the whole control acts as one clickable area.
        /// </summary>
        private void pbIcon_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }
    }
}
