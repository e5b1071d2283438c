/*
 * Shows the machine code in a read-only box and sends it, with the activation key the user types,
 * to the server address in Program.Activation. The form closes with DialogResult.OK only when the
 * server's trimmed reply is "1". A left click on the activate label calls Activate on the UI
 * thread. Activate sets _connectFailed so the click handler can tell a network failure from a
 * rejected key. The close picture box closes with Cancel. Pressing the mouse on the caption, the
 * empty form area or the bottom bar starts a system window move.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// 激活窗口：显示机器码，输入激活码后由激活服务器(Program.Activation)验证
    /// </summary>
    public class ActivationForm : SkinMain
    {
        /// <summary>
        /// WM_SYSCOMMAND with SC_MOVE + HTCAPTION makes the window begin a move as if its title bar
        /// were dragged; Caption_MouseDown sends it.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        private string _pathicon = string.Empty;
        private string _code = string.Empty;
        /// <summary>
        /// Set only by Activate and reset at the start of each call, so it describes the most
        /// recent attempt only.
        /// </summary>
        private bool _connectFailed = false;
        private Color _bottomColor = Color.FromArgb(79, 213, 238);
        private Color _backColor = Color.White;
        private Color _buttonColor1 = Color.White;                                  // 普通状态
        private Color _buttonTextColor1 = Color.Black;
        private Color _buttonColor2 = Color.FromArgb(255, 190, 0);                  // 鼠标放上
        private Color _buttonTextColor2 = Color.White;

        private PictureBox pbClose;
        private Label lblCaption;
        private Label lblCode;
        private TextBox txtCode;
        private UserEditEx editKey;
        private Panel bottomPanel;
        private Label lblActivate;

        public ActivationForm(string code)
        {
            _code = code;
            // The close button images and the key icon are loaded from files under this folder.
            _pathicon = Application.StartupPath + "/images/";
            InitializeComponent();

            // The size is set before the positions below because they are computed from Width and
            // Height.
            this.Width = 380;
            this.Height = 220;
            this.BackColor = _backColor;

            // 标题栏
            pbClose.Top = 0;
            // Pins the close button to the top-right corner: 380 - 35 = 345.
            pbClose.Left = this.Width - pbClose.Width;
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "childForm/close_01.png");
            pbClose.BackColor = Color.Transparent;

            // 机器码可选中复制
            txtCode.Text = _code;
            editKey.Icon = Image.FromFile(_pathicon + "childForm/key.png");

            // 下方条
            bottomPanel.Height = 38;
            bottomPanel.Width = this.Width;
            // Places the bar at the bottom edge: 220 - 38 = 182.
            bottomPanel.Top = this.Height - bottomPanel.Height;
            bottomPanel.Left = 0;
            bottomPanel.BackColor = _bottomColor;
            lblActivate.BackColor = _buttonColor1;
            lblActivate.ForeColor = _buttonTextColor1;
            // Centres the 28-high label in the 38-high bar, (38 - 28) / 2 = 5, and keeps it 20
            // pixels from the right edge: 380 - 56 - 20 = 304.
            lblActivate.Top = (bottomPanel.Height - lblActivate.Height) / 2;
            lblActivate.Left = bottomPanel.Width - lblActivate.Width - 20;
        }

        private void InitializeComponent()
        {
            this.pbClose = new PictureBox();
            this.lblCaption = new Label();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.editKey = new UserEditEx();
            this.bottomPanel = new Panel();
            this.lblActivate = new Label();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbClose
            // 
            this.pbClose.BackgroundImageLayout = ImageLayout.Center;
            this.pbClose.Cursor = Cursors.Hand;
            this.pbClose.Size = new Size(35, 35);
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new EventHandler(this.pbClose_MouseLeave);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new Point(20, 0);
            this.lblCaption.Size = new Size(200, 35);
            this.lblCaption.Text = "软件激活";
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCaption.MouseDown += new MouseEventHandler(this.Caption_MouseDown);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(25, 63);
            this.lblCode.Text = "机器码：";
            // 
            // txtCode
            // 
            this.txtCode.BackColor = Color.White;
            this.txtCode.BorderStyle = BorderStyle.FixedSingle;
            this.txtCode.Location = new Point(90, 60);
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new Size(265, 23);
            this.txtCode.TabIndex = 1;
            // 
            // editKey
            // 
            this.editKey.IconBackColor = Color.White;
            this.editKey.Location = new Point(25, 105);
            this.editKey.MsgText = "请输入激活码";
            this.editKey.Size = new Size(330, 36);
            this.editKey.TabIndex = 0;
            this.editKey.TextBorderColor = Color.LightGray;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.lblActivate);
            this.bottomPanel.MouseDown += new MouseEventHandler(this.Caption_MouseDown);
            // 
            // lblActivate
            // 
            this.lblActivate.Cursor = Cursors.Hand;
            this.lblActivate.Size = new Size(56, 28);
            this.lblActivate.Text = "激活";
            this.lblActivate.TextAlign = ContentAlignment.MiddleCenter;
            this.lblActivate.MouseClick += new MouseEventHandler(this.lblActivate_MouseClick);
            this.lblActivate.MouseEnter += new EventHandler(this.lblActivate_MouseEnter);
            this.lblActivate.MouseLeave += new EventHandler(this.lblActivate_MouseLeave);
            // 
            // ActivationForm
            // 
            this.ClientSize = new Size(380, 220);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.editKey);
            this.Controls.Add(this.bottomPanel);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "软件激活";
            this.MouseDown += new MouseEventHandler(this.Caption_MouseDown);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 向激活服务器提交机器码和激活码，服务器回答 "1" 才算激活成功
        /// </summary>
        public bool Activate(string code, string key)
        {
            // Cleared first so that a failure from an earlier click is not reported after this
            // attempt succeeds or is rejected.
            _connectFailed = false;
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection values = new NameValueCollection();
                    values.Add("code", code);
                    values.Add("key", key);
                    // Posts the form fields "code" and "key" and blocks until the server answers,
                    // so the UI is unresponsive while the request runs.
                    byte[] answer = client.UploadValues(Program.Activation, "POST", values);
                    // Any reply other than "1" after trimming, including an empty one, counts as a
                    // rejected key.
                    return Encoding.UTF8.GetString(answer).Trim() == "1";
                }
            }
            catch (WebException)
            {
                // Only a WebException is treated as a connection failure; other exceptions
                // propagate to the caller.
                _connectFailed = true;
                return false;
            }
        }

        private void ShowMessage(string text)
        {
            MessageForm mf = new MessageForm(text, "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
            mf.ShowDialog();
        }

        private void lblActivate_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // The key is trimmed, so input made only of whitespace is handled as empty and no
            // request is sent.
            string key = editKey.TextText.Trim();
            if (key == "")
            {
                ShowMessage("请输入激活码！");
            }
            else if (Activate(_code, key))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (_connectFailed)
            {
                ShowMessage("连接失败，请检查网络！");
            }
            else
            {
                ShowMessage("激活码无效，激活失败！");
            }
        }

        private void lblActivate_MouseEnter(object sender, EventArgs e)
        {
            lblActivate.BackColor = _buttonColor2;
            lblActivate.ForeColor = _buttonTextColor2;
        }

        private void lblActivate_MouseLeave(object sender, EventArgs e)
        {
            lblActivate.BackColor = _buttonColor1;
            lblActivate.ForeColor = _buttonTextColor1;
        }

        #region Close按钮事件
        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "childForm/close_01.png");
            pbClose.BackColor = Color.Transparent;
        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "childForm/close_02.png");
            pbClose.BackColor = Color.Red;
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "childForm/close_03.png");
            pbClose.BackColor = Color.FromArgb(255, 128, 128);
        }

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Cancel lets the caller tell a closed dialog apart from a successful activation.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion

        // 拖动标题栏、空白处或下方条移动窗口
        private void Caption_MouseDown(object sender, MouseEventArgs e)
        {
            // Releases the mouse capture the control took on mouse down, so the move command can
            // take over the drag.
            Win32.ReleaseCapture();
            Win32.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
    }
}
