/*
 * Builds an about dialog. The constructor sizes the window, lays out the controls created in
 * InitializeComponent and fills them with Program's name, version, website and company values. The
 * close picture box swaps among three images from disk for its normal, hover and pressed states,
 * and a left click closes the dialog. Pressing on the logo, caption or bottom panel calls MoveForm
 * so the window can be dragged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    public partial class AboutUsForm : SkinMain
    {
        /// <summary>
        /// MoveForm combines these values, so SC_MOVE + HTCAPTION is 0xF010 + 0x0002 = 0xF012.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;     

        private string _pathicon = string.Empty;
        private string _text = Program.Name;
        private string _info1 = "主程序版本：" +Program.Versions;
        private string _info2 = "官方网站：" +Program.Web;
        private string _info3 = Program.Company;
        private Color _bottomColor = Color.FromArgb(79, 213, 238);   //底部颜色
        private Color _backColor = Color.White;       //窗口颜色
        private Color _infoColor = Color.White;      //版本文字颜色

        public AboutUsForm()
        {

            // All five image loads build their path from this folder plus "childForm/", and
            // Image.FromFile throws if a file is missing, so both the constructor and the
            // close-button handlers need those files beside the executable.
            _pathicon = Application.StartupPath + @"/images/";
            InitializeComponent();

            // These sizes override the size set in InitializeComponent. They come before the close
            // button and bottom panel are placed because both read Width and Height.
            this.Width = 380;
            this.Height = 300;
            this.BackColor = _backColor;
            //设置关闭按钮
            pbClose.Top = 0;
            pbClose.Left = this.Width - pbClose.Width;
            pbClose.BackgroundImage = Image.FromFile(_pathicon + @"childForm/close_01.png");
            pbClose.BackColor = Color.Transparent;

            //底部
            bottomPanel.Height = 120;
            bottomPanel.Width = this.Width;
            // With a height of 300 and a 120-pixel panel, the panel's Top is 180, so it sits flush
            // with the bottom edge.
            bottomPanel.Top = this.Height - bottomPanel.Height;
            bottomPanel.Left = 0;
            bottomPanel.BackColor = _bottomColor;

            //logo
            pbIcon.Top = 50;
            pbIcon.Left = 25;
            pbIcon.BackgroundImage = Image.FromFile(_pathicon + @"childForm/logo.png");

            //标题
            lblCaption.Top = pbIcon.Top;
            // pbIcon sits at Left 25 and is 97 pixels wide, so the caption starts at 125 and
            // leaves a 3-pixel gap.
            lblCaption.Left = pbIcon.Left + 100;
            lblCaption.Width = 180;
            lblCaption.Text = _text;

            //信息
            lblInfo1.Text = _info1;
            lblInfo2.Text = _info2;
            lblInfo3.Text = _info3;
            lblInfo1.ForeColor = _infoColor;
            lblInfo2.ForeColor = _infoColor;
            lblInfo3.ForeColor = _infoColor;
        }

        #region Close按钮事件
        /// <summary>
        /// 鼠标离开的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            // The new image is assigned before the old one is disposed, so the control never shows
            // a disposed image. MouseEnter and MouseDown keep the same order.
            Image old = pbClose.BackgroundImage;
            pbClose.BackgroundImage = Image.FromFile(_pathicon + @"childForm/close_01.png");
            old.Dispose();
            pbClose.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 鼠标进入的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            Image old = pbClose.BackgroundImage;
            pbClose.BackgroundImage = Image.FromFile(_pathicon + @"childForm/close_02.png");
            old.Dispose();
            pbClose.BackColor = Color.Red;
        }

        /// <summary>
        /// 鼠标按住事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            Image old = pbClose.BackgroundImage;
            pbClose.BackgroundImage = Image.FromFile(_pathicon + @"childForm/close_03.png");
            old.Dispose();
            pbClose.BackColor = Color.FromArgb(255, 128, 128);
        }

        /// <summary>
        /// 鼠标点击关闭
        /// </summary>
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button closes the dialog, and ShowDialog then returns Cancel to the
            // caller.
            if (e.Button == MouseButtons.Left)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion

        #region 移动窗体
        /// <summary>
        /// 移动窗体
        /// </summary>
        /// <param name="form1"></param>
        public static void MoveForm(Form form1)
        {
            // Releasing mouse capture and then sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION
            // makes the system treat the press as a title-bar drag, so the window follows the
            // mouse until the button is released.
            Win32.ReleaseCapture();
            Win32.SendMessage(form1.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void pbIcon_MouseDown(object sender, MouseEventArgs e)
        {
            AboutUsForm.MoveForm(this);
        }

        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            AboutUsForm.MoveForm(this);
        }

        private void bottomPanel_MouseDown(object sender, MouseEventArgs e)
        {
            AboutUsForm.MoveForm(this);
        }
        #endregion
    }
}
