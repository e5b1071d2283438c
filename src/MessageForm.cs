/*
 * Shows a prompt dialog with a caption, an optional icon and text, an optional panel of three
 * radio choices, and Confirm/Cancel labels that act as buttons. Both constructors run the designer
 * setup first and then FormInit, which resizes the form, places each control by hand for the
 * chosen MsgFormIcon, and shows the buttons that MsgFormButtons asks for. Mouse handlers swap the
 * close-button image and the label colours on hover and press, and a press on most non-button
 * areas drags the window through MoveForm. Callers read DialogResult and, for CheckInformation,
 * SelectCheck once the dialog ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    public partial class MessageForm : SkinMain
    {
        /// <summary>
        /// Standard Win32 values used by MoveForm; SC_MOVE + HTCAPTION gives 0xF012, the system
        /// command that moves a window as if its caption bar were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Base folder for image files, set in FormInit and reused by the close-button handlers, so
        /// those handlers depend on FormInit having run.
        /// </summary>
        string _pathicon = string.Empty;
        /// <summary>
        /// Colour of the bottom strip; it is applied only inside FormInit, which runs in the
        /// constructor.
        /// </summary>
        private Color _bottomColor = Color.FromArgb(79, 213, 238); 
        private Color _backColor = Color.White;
        private Color _checkColor = Color.SkyBlue;
        /// <summary>
        /// The button colours come in three background/text pairs: normal (1), hover (2) and
        /// pressed (3). MouseEnter and MouseDown apply pairs 2 and 3, and only MouseLeave brings
        /// back pair 1.
        /// </summary>
        private Color _buttonColor1 = Color.White;                                  // 普通状态
        private Color _buttonTextColor1 = Color.Black;
        private Color _buttonColor2 = Color.FromArgb(255, 190, 0);                  // 鼠标放上
        private Color _buttonTextColor2 =  Color.White;
        private Color _buttonColor3 = Color.FromArgb(255, 190, 0);                  // 按下
        private Color _buttonTextColor3 = Color.White;

        public Color BottomColor
        {
            get
            {
                return _bottomColor;
            }
            // Changing this after construction does not recolour bottomPanel, because FormInit has
            // already copied the old value.
            set
            { 
                _bottomColor = value;
            }
        }
        public MsgCheckType SelectCheck
        {
            get 
            {
                // The radio panel is visible only in CheckInformation mode, so every other icon
                // type reports None whatever the hidden buttons hold.
                if (IconType == MsgFormIcon.CheckInformation)
                {
                    // Checked in panel order from top to bottom; since the buttons share one
                    // panel, at most one is checked, and None means the user picked nothing.
                    if (rbSaveAndBack.Checked) return MsgCheckType.SaveAndBack;
                    else if (rbContinue.Checked) return MsgCheckType.Continue;
                    else if (rbBack.Checked) return MsgCheckType.Back;
                    else return MsgCheckType.None;
                }
                else
                {
                    return MsgCheckType.None;
                }
            }
        }
        public MsgFormButtons ButtonsType
        {
            get;
            set;
        }
        public MsgFormIcon IconType
        {
            get;
            set;
        }
        /// <summary>
        /// The parameterless form is preset as the save-scan prompt: CheckInformation with
        /// OK/Cancel and no retry link.
        /// </summary>
        public MessageForm()
        {
            InitializeComponent();

            FormInit("您想要保存当前扫描状态以稍后进行恢复吗？",
                "提示",
                MsgFormButtons.OKCancel, 
                MsgFormIcon.CheckInformation,
                false);
        }
        /// <summary>
        /// 定制化提示框
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">按钮个数</param>
        /// <param name="icon">窗口类型</param>
        public MessageForm(string text, string caption, MsgFormButtons buttons,  MsgFormIcon icon, bool isRetry = false)
        {
            // Controls must exist before FormInit moves and styles them, so this call has to come
            // first.
            InitializeComponent();

            FormInit(text, caption, buttons, icon, isRetry);
        }
        /// <summary>
        /// Every position set here overrides the designer layout. Images are read from the
        /// images/childForm folder under the startup path, and Image.FromFile throws if a file is
        /// absent.
        /// </summary>
        private void FormInit(string text, string caption, MsgFormButtons buttons, MsgFormIcon icon, bool isRetry)
        {
            _pathicon = Application.StartupPath + @"/images/";

            this.Text = caption;

            // Worked layout at this width: the bottom strip is 380 wide with Top = 180 - 38 = 142.
            // With the designer's 56x28 labels, Confirm sits at Top (38 - 28) / 2 = 5 and Left 380
            // - 56 - 20 = 304, and Cancel sits at Left 380 - 56 - 56 - 30 = 238.
            this.Width = 380;
            this.Height = 180;

            this.BackColor = _backColor;


            // 关闭按钮
            pbClose.Top = 0;
            pbClose.Left = this.Width - pbClose.Width;
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "childForm/close_01.png");
            pbClose.BackColor = Color.Transparent;

            // 下方条
            bottomPanel.Height = 38;
            bottomPanel.Width = this.Width;
            bottomPanel.Top = this.Height - bottomPanel.Height;
            bottomPanel.Left = 0;
            bottomPanel.BackColor = _bottomColor;

            lblConfirm.BackColor = _buttonColor1;
            lblConfirm.ForeColor = _buttonTextColor1;
            lblCancel.BackColor = _buttonColor1;
            lblCancel.ForeColor = _buttonTextColor1;

            lblConfirm.Top = (bottomPanel.Height - lblConfirm.Height) / 2;
            lblConfirm.Left = bottomPanel.Width - lblConfirm.Width - 20;
            lblCancel.Top = (bottomPanel.Height - lblCancel.Height) / 2;
            lblCancel.Left = bottomPanel.Width - lblConfirm.Width - lblCancel.Width - 30;

            // These two properties are stored here so that SelectCheck and the button block at the
            // end can read them.
            IconType = icon;
            ButtonsType = buttons;
            if (IconType == MsgFormIcon.Information)
            {
                pbIcon.Top = 25;
                pbIcon.Left = 25;
                lblCaption.Top = pbIcon.Top;
                lblCaption.Left = pbIcon.Left + 45;
                lblCaption.Width = 60;

                lblText.Top = 75;
                lblText.Left = 25;
                // The text spans the form less 25 pixels on each side: 380 - 25 - 25 = 330.
                lblText.Width = this.Width - lblText.Left - 25;

                lblPay.Top = 100;
                lblPay.Left = lblText.Left;
                lblPay.Width = lblText.Width;

                // The "paid? refresh" link appears only for Information prompts built with isRetry
                // set to true.
                lblPay.Visible = isRetry;

                lblText.Visible = true;
                pbIcon.Visible = true;
                lblCaption.Visible = true;
                checkPanel.Visible = false;

                pbIcon.BackgroundImage = Image.FromFile(_pathicon + "childForm/information.png");
                lblText.Text = text;
                lblCaption.Text = caption;
            }
            else if(IconType == MsgFormIcon.CheckInformation)
            {
                // The taller form makes room for the radio panel at Top 95. The bottom strip and
                // buttons are laid out again below because they depend on Height, and the strip
                // moves to 240 - 38 = 202.
                this.Height = 240;

                // 关闭按钮
                pbClose.Top = 0;
                pbClose.Left = this.Width - pbClose.Width;
                pbClose.BackgroundImage = Image.FromFile(_pathicon + "childForm/close_01.png");
                pbClose.BackColor = Color.Transparent;

                // 下方条
                bottomPanel.Height = 38;
                bottomPanel.Width = this.Width;
                bottomPanel.Top = this.Height - bottomPanel.Height;
                bottomPanel.Left = 0;
                bottomPanel.BackColor = _bottomColor;

                lblConfirm.BackColor = _buttonColor1;
                lblConfirm.ForeColor = _buttonTextColor1;
                lblCancel.BackColor = _buttonColor1;
                lblCancel.ForeColor = _buttonTextColor1;

                lblConfirm.Top = (bottomPanel.Height - lblConfirm.Height) / 2;
                lblConfirm.Left = bottomPanel.Width - lblConfirm.Width - 20;
                lblCancel.Top = (bottomPanel.Height - lblCancel.Height) / 2;
                lblCancel.Left = bottomPanel.Width - lblConfirm.Width - lblCancel.Width - 30;

                // BackColor here is the form's own colour, which was set to _backColor above, so
                // the panel blends with the form.
                checkPanel.BackColor = BackColor;
                checkPanel.Width = this.Width;
                checkPanel.Top = 95;
                checkPanel.Left = 0;
                rbSaveAndBack.ForeColor = _checkColor;
                rbContinue.ForeColor = _checkColor;
                rbBack.ForeColor = _checkColor;

                pbIcon.Top = 25;
                pbIcon.Left = 25;
                lblCaption.Top = pbIcon.Top;
                lblCaption.Left = pbIcon.Left + 45;
                lblCaption.Width = 60;

                lblText.Top = 75;
                lblText.Left = 25;
                lblText.Width = this.Width - lblText.Left - 25;

                lblText.Visible = true;
                pbIcon.Visible = true;
                lblCaption.Visible = true;
                checkPanel.Visible = true;

                pbIcon.BackgroundImage = Image.FromFile(_pathicon + "childForm/information.png");
                lblText.Text = text;
                lblCaption.Text = caption;
            }
            else if (IconType == MsgFormIcon.Warning)
            {
                // In Warning mode the caption alone carries the message: lblText is hidden and the
                // caption widens to 160 to hold it.
                pbIcon.Top = 50;
                pbIcon.Left = 25;
                lblCaption.Top = pbIcon.Top;
                lblCaption.Left = pbIcon.Left + 45;
                lblCaption.Width = 160;

                lblText.Visible = false;
                pbIcon.Visible = true;
                lblCaption.Visible = true;
                checkPanel.Visible = false;

                pbIcon.BackgroundImage = Image.FromFile(_pathicon + "childForm/warning.png");
                lblCaption.Text = caption;
            }
            else if(IconType == MsgFormIcon.None)
            {
                // With None, the icon, caption, text and radio panel are all hidden, leaving the
                // window and buttons.
                lblText.Visible = false;
                pbIcon.Visible = false;
                
                lblCaption.Visible = false;
                checkPanel.Visible = false;
            }
            // 按钮个数
            if (ButtonsType == MsgFormButtons.OK)
            {
                lblConfirm.Visible = true;
                lblCancel.Visible = false;
            }
            else if (ButtonsType == MsgFormButtons.OKCancel)
            {
                lblConfirm.Visible = true;
                lblCancel.Visible = true;
            }
        }
        // 关闭按钮
        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            // The old image is kept so it can be disposed after the new one is assigned. An Image
            // from Image.FromFile holds GDI resources and keeps its file open until it is
            // disposed.
            Image old = pbClose.BackgroundImage;
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "childForm/close_01.png");
            old.Dispose();
            pbClose.BackColor = Color.Transparent;
        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            Image old = pbClose.BackgroundImage;
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "childForm/close_02.png");
            old.Dispose();
            // Red backs the hover image; MouseDown switches to a lighter red, and MouseLeave goes
            // back to transparent.
            pbClose.BackColor = Color.Red;
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            Image old = pbClose.BackgroundImage;
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "childForm/close_03.png");
            old.Dispose();
            pbClose.BackColor = Color.FromArgb(255, 128, 128);
        }

        // 确定和取消按钮
        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            lblConfirm.BackColor = _buttonColor1;
            lblConfirm.ForeColor = _buttonTextColor1;
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            lblConfirm.BackColor = _buttonColor2;
            lblConfirm.ForeColor = _buttonTextColor2;
        }

        private void lblConfirm_MouseDown(object sender, MouseEventArgs e)
        {
            lblConfirm.BackColor = _buttonColor3;
            lblConfirm.ForeColor = _buttonTextColor3;
        }

        private void lblCancel_MouseLeave(object sender, EventArgs e)
        {
            lblCancel.BackColor = _buttonColor1;
            lblCancel.ForeColor = _buttonTextColor1;
        }

        private void lblCancel_MouseEnter(object sender, EventArgs e)
        {
            lblCancel.BackColor = _buttonColor2;
            lblCancel.ForeColor = _buttonTextColor2;
        }

        private void lblCancel_MouseDown(object sender, MouseEventArgs e)
        {
            lblCancel.BackColor = _buttonColor3;
            lblCancel.ForeColor = _buttonTextColor3;
        }

        // 窗口移动事件
        public static void MoveForm(System.Windows.Forms.Form form1)
        {
            // Releasing mouse capture first lets Windows take over the drag that the posted system
            // command starts; the call returns once the move ends.
            Win32.ReleaseCapture();
            Win32.SendMessage(form1.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        // 下方条
        private void bottomPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // The bottom strip, text, caption, icon and radio panel all forward presses here, so
            // dragging any of them moves the dialog.
            MoveForm(this);
        }

        private void lblText_MouseDown(object sender, MouseEventArgs e)
        {
            MoveForm(this);
        }

        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            MoveForm(this);
        }

        private void pbIcon_MouseDown(object sender, MouseEventArgs e)
        {
            MoveForm(this);
        }

        private void checkPanel_MouseDown(object sender, MouseEventArgs e)
        {
            MoveForm(this);
        }

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click closes. Right or middle clicks still fire MouseDown, which changes
            // the look, but they leave the dialog open.
            if (e.Button == MouseButtons.Left)
            {
                // Closing with the X reports the same result as the Cancel label, so callers
                // cannot tell the two apart.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void lblCancel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            { 
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void lblPay_MouseClick(object sender, MouseEventArgs e)
        {
            // For a dialog shown with ShowDialog, setting DialogResult alone ends the modal loop,
            // so the Retry result reaches the caller without a Close call. This handler reacts to
            // any mouse button.
            this.DialogResult = DialogResult.Retry;
        }
    }
}
