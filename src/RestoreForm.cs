/*
 * Shows progress while the checked result rows are restored one at a time into a chosen folder.
 * The constructor stores the folder and rows and lays out the window. The Shown handler starts a
 * background task that calls ImportDll.OnRestoreFile for each row and counts successes in
 * _completed. It posts label and progress-bar updates to the UI thread with BeginInvoke. After the
 * last row it sets DialogResult.OK and closes the form, so a caller using ShowDialog can read
 * Completed when it returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// 恢复进度窗口：打开后在后台把勾选的文件逐个恢复到目标文件夹，结束后以 OK 关闭
    /// </summary>
    public class RestoreForm : SkinMain
    {
        private string _folder;
        private List<ListViewItem> _rows;
        private Color _bottomColor = Color.FromArgb(79, 213, 238);
        private int _completed = 0;

        #region 控件声明
        private Label lblCaption;
        private Label lblText;
        private ProgressBarEx progressBar1;
        private Panel bottomPanel;
        private Label lblCount;
        #endregion

        /// <summary>
        /// Each row's Tag must hold a FileParameter. An empty list gives MaxValue 0 and the text
        /// "0/0", and the task then closes the form at once with OK and Completed 0.
        /// </summary>
        public RestoreForm(string folder, List<ListViewItem> checkedRows)
        {
            InitializeComponent();
            _folder = folder;
            _rows = checkedRows;

            // 大小在字体缩放之后设定，位置由它计算
            this.Width = 380;
            this.Height = 180;
            lblCaption.Width = this.Width - 50;
            lblText.Width = this.Width - 50;
            progressBar1.Width = this.Width - 50;
            bottomPanel.Height = 38;
            bottomPanel.Width = this.Width;
            // With Height 180 and the panel 38 tall, Top is 142, so the panel sits flush on the
            // bottom edge.
            bottomPanel.Top = this.Height - bottomPanel.Height;
            bottomPanel.Left = 0;
            bottomPanel.BackColor = _bottomColor;
            lblCount.Width = bottomPanel.Width - 50;
            // With the designer height of 28, this centres the label at Top (38 - 28) / 2 = 5.
            lblCount.Top = (bottomPanel.Height - lblCount.Height) / 2;
            // One bar step per row, so after row n the bar's Value is n out of the row count.
            progressBar1.MaxValue = _rows.Count;
            lblCount.Text = string.Format("0/{0}", _rows.Count);
        }

        /// <summary>
        /// 恢复成功的文件数
        /// </summary>
        public int Completed
        {
            get { return _completed; }
        }

        private void RestoreForm_Shown(object sender, EventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                int total = _rows.Count;
                for (int i = 0; i < total; i++)
                {
                    // The FileParameter supplies the engine number (Num) and the file name, which
                    // is used both as the target file name and as the name argument.
                    FileParameter fp = _rows[i].Tag as FileParameter;
                    // The for-loop variable i is shared by all iterations, so its value is copied
                    // into n. Each posted lambda then shows its own row; for row index 2 of 5 it
                    // shows "3/5".
                    int n = i + 1;
                    this.BeginInvoke(new Action(() =>
                    {
                        lblText.Text = "正在恢复：" + fp.Name;
                        lblCount.Text = string.Format("{0}/{1}", n, total);
                    }));

                    // 引擎使用 Windows 路径
                    IntPtr path = Marshal.StringToHGlobalUni(_folder + "\\" + fp.Name);
                    IntPtr name = Marshal.StringToHGlobalUni(fp.Name);
                    if (ImportDll.OnRestoreFile(fp.Num, path, name))
                    {
                        // _completed is only changed on this task's thread. The closing message is
                        // posted after the last increment, so Completed is final by the time the
                        // dialog returns.
                        _completed++;
                    }
                    // The unmanaged UTF-16 copies are released only after OnRestoreFile has
                    // returned. The engine can therefore read them for the whole call.
                    Marshal.FreeHGlobal(path);
                    Marshal.FreeHGlobal(name);

                    this.BeginInvoke(new Action(() =>
                    {
                        progressBar1.Value = n;
                    }));
                }
                // This is posted after every row's updates, so the UI thread runs it last. The
                // dialog ends with OK however many restores failed; only Completed tells the
                // outcomes apart.
                this.BeginInvoke(new Action(() =>
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            });
        }

        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no system title bar, so a press on the caption label is handed to
            // MessageForm.MoveForm.
            MessageForm.MoveForm(this);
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.progressBar1 = new DiskRecovery.ProgressBarEx();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(25, 15);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(330, 35);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "恢复文件";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            // 
            // lblText
            // 
            this.lblText.AutoEllipsis = true;
            this.lblText.Location = new System.Drawing.Point(25, 60);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(330, 22);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "正在恢复：";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.ContinueIcon1 = null;
            this.progressBar1.ContinueIcon2 = null;
            this.progressBar1.IsPause = false;
            this.progressBar1.LeftText1 = 10;
            this.progressBar1.LeftText2 = 200;
            this.progressBar1.Location = new System.Drawing.Point(25, 90);
            this.progressBar1.MaxValue = 10000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.PauseIcon1 = null;
            this.progressBar1.PauseIcon2 = null;
            this.progressBar1.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(246)))), ((int)(((byte)(250)))));
            this.progressBar1.RemainingTime = ((ulong)(0ul));
            this.progressBar1.Size = new System.Drawing.Size(330, 30);
            this.progressBar1.StopIcon1 = null;
            this.progressBar1.StopIcon2 = null;
            this.progressBar1.TabIndex = 2;
            this.progressBar1.Text1 = "恢复进度：{0}%";
            this.progressBar1.Text1Color = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(190)))), ((int)(((byte)(220)))));
            this.progressBar1.Text2 = "";
            this.progressBar1.Text2Color = System.Drawing.Color.Black;
            this.progressBar1.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressBar1.Value = 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.lblCount);
            this.bottomPanel.Location = new System.Drawing.Point(0, 142);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(380, 38);
            this.bottomPanel.TabIndex = 3;
            // 
            // lblCount
            // 
            this.lblCount.ForeColor = System.Drawing.Color.White;
            this.lblCount.Location = new System.Drawing.Point(25, 5);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(330, 28);
            this.lblCount.TabIndex = 0;
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RestoreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 180);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblCaption);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "RestoreForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "恢复文件";
            this.Shown += new System.EventHandler(this.RestoreForm_Shown);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
