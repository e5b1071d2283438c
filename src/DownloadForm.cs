/*
 * Downloads the file at the given URL into the temporary folder under the file name taken from the
 * URL path, and shows percent progress. The download starts only when the form is shown. On
 * completion the client is disposed. An error or cancellation sets DialogResult to Retry.
 * Otherwise the downloaded file is launched with Process.Start and DialogResult becomes OK.
 * Setting DialogResult closes the modal form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// 下载新版本安装包到临时文件夹并启动它；下载失败时以 Retry 关闭
    /// </summary>
    public class DownloadForm : SkinMain
    {
        private string _url = string.Empty;
        private string _fileName = string.Empty;
        private WebClient _client = null;
        private Color _bottomColor = Color.FromArgb(79, 213, 238);
        private Color _backColor = Color.White;

        private Label lblCaption;
        private ProgressBar progressBar;
        private Label lblPercent;

        public DownloadForm(string url)
        {
            _url = url;
            // Only the last segment of the URL path is used, so a URL whose path ends in setup.exe
            // saves setup.exe in the temp folder, and any query string is dropped.
            _fileName = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
            InitializeComponent();

            this.Width = 380;
            this.Height = 120;
            this.BackColor = _backColor;
            lblCaption.BackColor = _bottomColor;
            lblCaption.Width = this.Width;
        }

        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.progressBar = new ProgressBar();
            this.lblPercent = new Label();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.ForeColor = Color.White;
            this.lblCaption.Location = new Point(0, 0);
            this.lblCaption.Padding = new Padding(15, 0, 0, 0);
            this.lblCaption.Size = new Size(380, 35);
            this.lblCaption.Text = "正在下载新版本...";
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(25, 60);
            this.progressBar.Maximum = 100;
            this.progressBar.Size = new Size(275, 20);
            // 
            // lblPercent
            // 
            this.lblPercent.Location = new Point(305, 60);
            this.lblPercent.Size = new Size(50, 20);
            this.lblPercent.Text = "0%";
            this.lblPercent.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DownloadForm
            // 
            this.ClientSize = new Size(380, 120);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblPercent);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "更新";
            this.Shown += new EventHandler(this.DownloadForm_Shown);
            this.ResumeLayout(false);
        }

        // 窗口显示后开始下载，进度和完成事件回到界面线程
        private void DownloadForm_Shown(object sender, EventArgs e)
        {
            _client = new WebClient();
            _client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Client_DownloadProgressChanged);
            _client.DownloadFileCompleted += new AsyncCompletedEventHandler(Client_DownloadFileCompleted);
            // Asynchronous: the method returns at once, and the progress and completion handlers
            // carry on the work.
            _client.DownloadFileAsync(new Uri(_url), _fileName);
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
            lblPercent.Text = e.ProgressPercentage + "%";
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _client.Dispose();
            // Retry tells the caller that no installer was started and that the download can be
            // attempted again.
            if (e.Error != null || e.Cancelled)
            {
                this.DialogResult = DialogResult.Retry;
                return;
            }
            progressBar.Value = 100;
            lblPercent.Text = "100%";
            // 启动安装程序
            Process.Start(_fileName);
            // OK is set only after Process.Start returns without throwing.
            this.DialogResult = DialogResult.OK;
        }
    }
}
