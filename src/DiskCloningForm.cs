/*
 * Lists every disk twice, once as possible sources and once as possible targets, and clones the
 * chosen source onto the chosen target with ImportDll.OnDiskCloning on a background task. Start
 * checks that both disks are selected and different, and that the target is not smaller than the
 * source. After the user confirms, it sets _running, resets the shared progress in OnScanForm,
 * starts the task and starts a 500 ms timer. Each tick copies OnScanForm's percent and remaining
 * time into the progress bar. When the task is done, the tick stops the timer, clears _running and
 * reports the result. While _running is set, Start and CanClose refuse with a message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// 磁盘克隆
    /// </summary>
    public class DiskCloningForm : Form
    {
        private string _pathicon = string.Empty;
        /// <summary>
        /// Read and written only on the UI thread, in Start and timer1_Tick. It blocks a second
        /// clone and leaving the page.
        /// </summary>
        private bool _running = false;
        /// <summary>
        /// A result of true means the clone succeeded; timer1_Tick reads it only once the task has
        /// completed.
        /// </summary>
        private Task<bool> _task = null;

        #region 控件声明
        private ZoomControlEx zoomSource;
        private ZoomControlEx zoomTarget;
        private ProgressBarEx progressBar1;
        private Label lblResult;
        private Timer timer1;
        #endregion

        public DiskCloningForm(List<DiskInfo> disks)
        {
            InitializeComponent();
            _pathicon = Application.StartupPath + "/images/";
            // Both lists get the same disks. Each item's Tag holds its DiskInfo, which Start reads
            // back.
            foreach (ZoomControlEx zoom in new ZoomControlEx[] { zoomSource, zoomTarget })
            {
                zoom.CheckedIcon = Image.FromFile(_pathicon + "normalMode/right_down.png");
                zoom.ItemCheckedIcon = Image.FromFile(_pathicon + "normalMode/checked_arrow.png");
                foreach (DiskInfo disk in disks)
                {
                    MainForm.ListItemEx_Add(zoom, disk.Name, "", MainForm.GetSizeString(disk.Size, 2, ""), "",
                        disk, false, -1);
                }
                // Called once after all items are added to refresh the list.
                zoom.UpdateItem();
            }
            // MainForm may give the page the designer size, in which case SizeChanged never fires.
            DiskCloningForm_SizeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 把源磁盘克隆到目标磁盘
        /// </summary>
        public void Start()
        {
            if (_running)
            {
                ShowMessage("正在克隆磁盘，请等待克隆结束！");
                return;
            }
            // A selected item whose Tag is not a DiskInfo is treated the same as no selection.
            DiskInfo source = zoomSource.SelectedItem == null ? null : zoomSource.SelectedItem.Tag as DiskInfo;
            DiskInfo target = zoomTarget.SelectedItem == null ? null : zoomTarget.SelectedItem.Tag as DiskInfo;
            if (source == null || target == null)
            {
                ShowMessage("请选择源磁盘和目标磁盘！");
                return;
            }
            // Disks are compared by Number, so two entries for the same physical disk are rejected
            // even if they are different objects.
            if (source.Number == target.Number)
            {
                ShowMessage("源磁盘和目标磁盘不能相同！");
                return;
            }
            // Equal sizes are allowed; only a strictly smaller target is refused.
            if (target.Size < source.Size)
            {
                ShowMessage("目标磁盘容量小于源磁盘，无法克隆！");
                return;
            }
            MessageForm mf = new MessageForm("目标磁盘上的数据将被覆盖，是否继续？", "提示",
                MsgFormButtons.OKCancel, MsgFormIcon.Information, false);
            // Any answer other than OK returns before any state changes.
            if (mf.ShowDialog() != DialogResult.OK)
                return;

            _running = true;
            lblResult.Text = "正在克隆：" + source.Name + " → " + target.Name;
            progressBar1.Value = 0;
            progressBar1.RemainingTime = 0;
            // Resets the shared counter so the first tick does not show progress left over from an
            // earlier run.
            OnScanForm.InitPercent(0);
            // Copies the numbers to locals so the background lambda captures only two ints.
            int sourceNumber = source.Number;
            int targetNumber = target.Number;
            _task = Task.Factory.StartNew(() => ImportDll.OnDiskCloning(sourceNumber, targetNumber));
            timer1.Start();
        }

        /// <summary>
        /// 克隆进行中不能离开本页
        /// </summary>
        public bool CanClose()
        {
            if (_running)
            {
                ShowMessage("正在克隆磁盘，请等待克隆结束！");
                return false;
            }
            return true;
        }

        private static void ShowMessage(string text)
        {
            MessageForm mf = new MessageForm(text, "提示", MsgFormButtons.OK, MsgFormIcon.Information, false);
            mf.ShowDialog();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // 结束时进度为 20000，进度条画到 100% 为止
            progressBar1.Value = OnScanForm.GetPercent();
            progressBar1.RemainingTime = OnScanForm.GetRemainTime();
            // While the task is still running, the tick only refreshes progress and keeps polling.
            if (!_task.IsCompleted)
                return;

            timer1.Stop();
            _running = false;
            string text;
            // Result is read only after RanToCompletion, so a faulted task is reported as a
            // failure instead of rethrowing its exception here.
            if (_task.Status == TaskStatus.RanToCompletion && _task.Result)
            {
                // 10000 equals the bar's MaxValue, which forces the bar to 100% on success.
                progressBar1.Value = 10000;
                progressBar1.RemainingTime = 0;
                text = "磁盘克隆完成！";
            }
            else
            {
                text = "磁盘克隆失败！";
            }
            lblResult.Text = text;
            ShowMessage(text);
        }

        private void DiskCloningForm_SizeChanged(object sender, EventArgs e)
        {
            // 两个列表平分进度条上方的空间
            int h = (this.Height - 115) / 2;
            zoomSource.ParentHeight = zoomSource.Top + h + 20;
            zoomTarget.Top = zoomSource.Top + h + 10;
            zoomTarget.ParentHeight = zoomTarget.Top + h + 20;
        }

        #region 界面初始化
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zoomSource = new DiskRecovery.ZoomControlEx();
            this.zoomTarget = new DiskRecovery.ZoomControlEx();
            this.progressBar1 = new DiskRecovery.ProgressBarEx();
            this.lblResult = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // zoomSource
            // 
            this.zoomSource.Checked = true;
            this.zoomSource.CheckedIcon = null;
            this.zoomSource.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zoomSource.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zoomSource.IconWidth = 16;
            this.zoomSource.ItemCheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(200)))), ((int)(((byte)(230)))));
            this.zoomSource.ItemCheckedIcon = null;
            this.zoomSource.ItemEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this.zoomSource.ItemHeight = 40;
            this.zoomSource.ItemLeaveColor = System.Drawing.Color.Transparent;
            this.zoomSource.ItemTextColor = System.Drawing.Color.Black;
            this.zoomSource.ItemTextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zoomSource.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.zoomSource.Location = new System.Drawing.Point(20, 15);
            this.zoomSource.Name = "zoomSource";
            this.zoomSource.Size = new System.Drawing.Size(850, 192);
            this.zoomSource.TabIndex = 0;
            this.zoomSource.TextColor = System.Drawing.Color.Black;
            this.zoomSource.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zoomSource.TextText = "源磁盘";
            this.zoomSource.CollapseHeightHeight = 30;
            this.zoomSource.UncheckIcon = null;
            // 
            // zoomTarget
            // 
            this.zoomTarget.Checked = true;
            this.zoomTarget.CheckedIcon = null;
            this.zoomTarget.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zoomTarget.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zoomTarget.IconWidth = 16;
            this.zoomTarget.ItemCheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(200)))), ((int)(((byte)(230)))));
            this.zoomTarget.ItemCheckedIcon = null;
            this.zoomTarget.ItemEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this.zoomTarget.ItemHeight = 40;
            this.zoomTarget.ItemLeaveColor = System.Drawing.Color.Transparent;
            this.zoomTarget.ItemTextColor = System.Drawing.Color.Black;
            this.zoomTarget.ItemTextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zoomTarget.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.zoomTarget.Location = new System.Drawing.Point(20, 217);
            this.zoomTarget.Name = "zoomTarget";
            this.zoomTarget.Size = new System.Drawing.Size(850, 192);
            this.zoomTarget.TabIndex = 1;
            this.zoomTarget.TextColor = System.Drawing.Color.Black;
            this.zoomTarget.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zoomTarget.TextText = "目标磁盘";
            this.zoomTarget.CollapseHeightHeight = 30;
            this.zoomTarget.UncheckIcon = null;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBar1.ContinueIcon1 = null;
            this.progressBar1.ContinueIcon2 = null;
            this.progressBar1.IsPause = false;
            this.progressBar1.LeftText1 = 50;
            this.progressBar1.LeftText2 = 400;
            this.progressBar1.Location = new System.Drawing.Point(20, 425);
            this.progressBar1.MaxValue = 10000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.PauseIcon1 = null;
            this.progressBar1.PauseIcon2 = null;
            this.progressBar1.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(246)))), ((int)(((byte)(250)))));
            this.progressBar1.RemainingTime = ((ulong)(0ul));
            this.progressBar1.Size = new System.Drawing.Size(850, 30);
            this.progressBar1.StopIcon1 = null;
            this.progressBar1.StopIcon2 = null;
            this.progressBar1.TabIndex = 2;
            this.progressBar1.Text1 = "克隆进度：{0}%";
            this.progressBar1.Text1Color = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(190)))), ((int)(((byte)(220)))));
            this.progressBar1.Text2 = "预计剩余时间：{0}";
            this.progressBar1.Text2Color = System.Drawing.Color.Black;
            this.progressBar1.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressBar1.Value = 0;
            // 
            // lblResult
            // 
            this.lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResult.Location = new System.Drawing.Point(20, 460);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(850, 25);
            this.lblResult.TabIndex = 3;
            this.lblResult.Text = "请选择源磁盘和目标磁盘，然后点击“硬盘克隆”";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DiskCloningForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(890, 500);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.zoomTarget);
            this.Controls.Add(this.zoomSource);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DiskCloningForm";
            this.Text = "DiskCloningForm";
            this.SizeChanged += new System.EventHandler(this.DiskCloningForm_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
