/*
 * Builds a bordered single-line text field with a square icon on the left or right, plus a grey
 * hint text shown while the box is empty and unfocused. Properties only store values and call
 * Invalidate. OnPaint then copies every stored value into the inner panel, text box, hint label
 * and icon and recomputes their positions, so layout follows each repaint. The text lives both in
 * the inner box and in _text, and TextChanged keeps the two equal. Clicks, Enter and EditFocus
 * move focus into the box and hide the hint, while ShowMsg decides its visibility otherwise.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace DiskRecovery
{
    public partial class UserEditEx : UserControl
    {
        Image _icon = null;
        int _iconWidth = 28;
        Font _textFont = DefaultFont;
        /// <summary>
        /// Copy of the text that OnPaint writes back into txtEdit on every repaint;
        /// txtEdit_TextChanged refreshes it so typed input is not overwritten.
        /// </summary>
        string _text = string.Empty;
        string _msgText = string.Empty;
        /// <summary>
        /// '\0' leaves the text unmasked; any other character is shown in place of each typed one.
        /// </summary>
        char _textPasswordChar = '\0';
        Color _iconBackColor = Color.LightGray;
        Color _textBorderColor = Color.Black;
        Color _textBackColor = Color.White;
        Color _textColor = Color.Black;
        Color _msgTextColor = Color.LightGray;
        bool _iconRight = false;
        public event MouseEventHandler IconMouseClick;
        public event EventHandler TextTextChanged;

        public bool IconRight
        {
            set 
            {
                _iconRight = value;
                this.Invalidate();
            }
            get { return _iconRight; }
        }
        public int IconWidth
        {
            // Never smaller than the control height: with the designer height of 48 and the
            // default 28 the getter yields 48, so the left icon strip is always wide enough for
            // the Height-square icon drawn there.
            get { return (this.Height > _iconWidth) ? this.Height : _iconWidth; }
            set { _iconWidth = value; this.Invalidate(); }
        }
        public Image Icon
        {
            set { _icon = value; this.Invalidate(); }
            get { return _icon; }
        }

        public Color IconBackColor
        {
            set { _iconBackColor = value; this.Invalidate(); }
            get { return _iconBackColor; }
        }
        public Color TextBorderColor
        {
            set { _textBorderColor = value; this.Invalidate(); }
            get { return _textBorderColor; }
        }
        public Color TextBackColor
        {
            set { _textBackColor = value; this.Invalidate(); }
            get { return _textBackColor; }
        }
        public Color TextColor
        {
            set { _textColor = value; this.Invalidate(); }
            get { return _textColor; }
        }
        public Color MsgTextColor
        {
            set { _msgTextColor = value; this.Invalidate(); }
            get { return _msgTextColor; }
        }
        public Font TextFont
        {
            set { _textFont = value; this.Invalidate(); }
            get { return _textFont; }
        }
        public string TextText
        {
            set 
            {
                txtEdit.Text = value; _text = value;
                this.Invalidate();
            }
            // Reads the live box, so text typed since the last paint is included.
            get { return txtEdit.Text; }
        }
        public string MsgText
        {
            set { _msgText = value; this.Invalidate(); }
            get { return _msgText; }
        }
        public char TextPasswordChar
        {
            set { _textPasswordChar = value; this.Invalidate(); }
            get { return _textPasswordChar; }
        }

        public void EditFocus()
        {
            txtEdit.Focus();
            // The hint label lies over the text box inside the same panel, so it is hidden at once
            // instead of waiting for the next ShowMsg.
            lblEdit.Visible = false;
        }

        public UserEditEx()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_iconRight)
            {
                txtPanel.Top = 1; txtPanel.Left = 1;
                txtPanel.BackColor = _textBackColor;
                // Right-icon layout: the panel takes all the width left of a Height-wide strip,
                // and both panel and icon are inset by 1 px so the border drawn below stays
                // visible.
                txtPanel.Width = this.Width - this.Height;
                txtPanel.Height = this.Height - 2;
                txtEdit.Font = TextFont;
                txtEdit.Text = _text;
                txtEdit.PasswordChar = _textPasswordChar;
                txtEdit.BackColor = _textBackColor;
                txtEdit.ForeColor = _textColor;
                txtEdit.Width = txtPanel.Width - 6;
                txtEdit.Left = 3;
                // Centres the box vertically, so a 46 px panel and a 16 px box give Top 15; the
                // hint label below is centred the same way at the same Left, so it sits where the
                // text would appear.
                txtEdit.Top = (txtPanel.Height - txtEdit.Height) / 2;
                lblEdit.Font = TextFont;
                lblEdit.Text = _msgText;
                lblEdit.BackColor = _textBackColor;
                lblEdit.ForeColor = _msgTextColor;
                lblEdit.Left = txtEdit.Left;
                lblEdit.Top = (txtPanel.Height - lblEdit.Height) / 2;
                pbIcon.Height = this.Height - 2;
                pbIcon.Width = this.Height - 2;
                pbIcon.Top = 1;
                // The icon sits flush right inside the 1 px border: Width 199, Height 48 gives a
                // 46 px square at Left 152, and the text panel from Left 1 ends there, 151 wide.
                pbIcon.Left = this.Width - pbIcon.Width - 1;
                pbIcon.BackgroundImage = _icon;
                pbIcon.BackColor = _iconBackColor;
                // The control's own background shows in the 1 px gaps around the panel and icon,
                // so it takes the icon colour.
                this.BackColor = _iconBackColor;
                Pen pen = new Pen(_textBorderColor, 1.0f);
                Graphics g = e.Graphics;
                g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                pen.Dispose();
                // Runs after the text has been restored, so the hint visibility reflects the
                // current content.
                ShowMsg();
            }
            else
            {
                pbIcon.Height = this.Height;
                pbIcon.Width = this.Height;
                pbIcon.Top = 0;
                // Left-icon layout: the Height-square icon is centred in the IconWidth strip, at
                // Left 0 when IconWidth equals Height, and the bordered text area starts 1 px past
                // the strip; with Width 199 and Height 48 the border runs from x 49 to 198 and the
                // panel fills x 50 to 197.
                pbIcon.Left = (IconWidth - pbIcon.Width) / 2;
                txtPanel.Top = 1; txtPanel.Left = IconWidth + 2;
                txtPanel.BackColor = _textBackColor;
                txtPanel.Width = this.Width - IconWidth - 3;
                txtPanel.Height = this.Height - 2;
                txtEdit.Font = TextFont;
                txtEdit.Text = _text;
                txtEdit.PasswordChar = _textPasswordChar;
                txtEdit.BackColor = _textBackColor;
                txtEdit.ForeColor = _textColor;
                txtEdit.Width = txtPanel.Width - 6;
                txtEdit.Left = 3;
                txtEdit.Top = (txtPanel.Height - txtEdit.Height) / 2;
                lblEdit.Font = TextFont;
                lblEdit.Text = _msgText;
                lblEdit.BackColor = _textBackColor;
                lblEdit.ForeColor = _msgTextColor;
                lblEdit.Left = txtEdit.Left;
                lblEdit.Top = (txtPanel.Height - lblEdit.Height) / 2;
                pbIcon.BackgroundImage = _icon;
                pbIcon.BackColor = _iconBackColor;
                this.BackColor = _iconBackColor;
                Pen pen = new Pen(_textBorderColor, 1.0f);
                Graphics g = e.Graphics;
                g.DrawRectangle(pen, IconWidth + 1, 0, this.Width - IconWidth - 2, this.Height - 1);
                pen.Dispose();
                ShowMsg();
            }
            base.OnPaint(e);
        }

        private void lblEdit_MouseDown(object sender, MouseEventArgs e)
        {
            txtEdit.Focus();
            lblEdit.Visible = false;
        }

        private void txtPanel_MouseDown(object sender, MouseEventArgs e)
        {
            txtEdit.Focus();
            lblEdit.Visible = false;
        }

        private void txtEdit_MouseDown(object sender, MouseEventArgs e)
        {
            // Re-evaluates the hint after a click in the box; once the box has focus the hint is
            // hidden.
            ShowMsg();
        }

        private void txtEdit_Validated(object sender, EventArgs e)
        {
            // Validated follows focus leaving the box, so an empty box shows the hint again.
            ShowMsg();
        }
        /// <summary>
        /// Shows the hint label only when the box is both unfocused and empty; any text or focus
        /// hides it.
        /// </summary>
        private void ShowMsg()
        {
            lblEdit.Visible = true;
            if (txtEdit.Focused || txtEdit.Text != "")
            {
                lblEdit.Visible = false;
            }
            else
            { }
        }

        private void pbIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Re-raises an icon click as IconMouseClick with this control as sender and the
            // original mouse arguments.
            IconMouseClick?.Invoke(this, e);
        }

        private void txtEdit_TextChanged(object sender, EventArgs e)
        {
            // Keeps _text in step with typed input; without this the next OnPaint would restore
            // the old value.
            _text = (sender as TextBox).Text;
            TextTextChanged?.Invoke(this, e);
        }

        private void UserEditEx_Enter(object sender, EventArgs e)
        {
            txtEdit.Focus();
            lblEdit.Visible = false;
        }

        private void txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards keys typed in the inner box as this control's own KeyDown and KeyPress
            // events, passing the same argument objects on.
            base.OnKeyDown(e);
        }

        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }
    }
}
