/*
 * Previews one scanned file. A picture is restored through the scan form into a fresh temporary
 * folder and shown zoomed. Any other file, or a picture that fails to load, gets a smaller panel
 * with its name, size and modification time. The constructor picks one of these two layouts, then
 * places the close icon and the caption from the final width. The folder is deleted when the form
 * closes, which is why the image is held in memory rather than read from the file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// 文件预览：图片恢复到一个新的临时文件夹后显示，其它文件只显示名称、大小和修改时间
    /// </summary>
    public class PreviewForm : SkinMain
    {
        private string _pathicon = string.Empty;
        /// <summary>
        /// A new GUID in N format (32 hex digits, no dashes) gives each preview its own folder, so
        /// two previews never share or delete each other's files. The folder is created only for
        /// pictures.
        /// </summary>
        private string _folder;

        #region 控件声明
        private Label lblCaption;
        private PictureBox pbClose;
        private PictureBox pbImage;
        private Label lblName;
        private Label lblSize;
        private Label lblTime;
        #endregion

        public PreviewForm(OnScanForm scanForm, FileParameter file)
        {
            InitializeComponent();
            _pathicon = Application.StartupPath + "/images/";
            pbClose.BackgroundImage = Image.FromFile(_pathicon + "childForm/close_01.png");

            _folder = Path.Combine(Path.GetTempPath(), "DiskRecovery_" + Guid.NewGuid().ToString("N"));

            lblCaption.Text = "预览：" + file.Name;
            Image image = null;
            if (file.FileType == EnumFileType.Pic)
            {
                Directory.CreateDirectory(_folder);
                scanForm.RestoreFile(file.Num, _folder, file.Name);
                // LoadImage returns null on any failure, so a restore that wrote nothing or wrote
                // an unreadable file falls through to the information panel below.
                image = LoadImage(Path.Combine(_folder, file.Name));
            }
            // 大小在字体缩放之后设定，位置由它计算
            if (image != null)
            {
                this.Width = 600;
                this.Height = 480;
                pbImage.SetBounds(10, 45, this.Width - 20, this.Height - 55);
                pbImage.Image = image;
                pbImage.Visible = true;
            }
            else
            {
                // 不是图片或图片读不出来：显示文件信息
                this.Width = 380;
                this.Height = 180;
                lblName.Width = this.Width - 50;
                lblSize.Width = this.Width - 50;
                lblTime.Width = this.Width - 50;
                lblName.Text = "文件名：" + file.Name;
                lblSize.Text = "大小：" + MainForm.GetSizeString(file.Size, 2, "");
                lblTime.Text = "修改时间：" + file.Modifytime;
                lblName.Visible = true;
                lblSize.Visible = true;
                lblTime.Visible = true;
            }
            pbClose.Top = 0;
            // This runs after the layout choice so the icon follows the right edge. A width of 600
            // puts it at x 565 and a width of 380 at x 345; the caption then spans 540 or 320
            // pixels from x 25.
            pbClose.Left = this.Width - pbClose.Width;
            lblCaption.Width = pbClose.Left - lblCaption.Left;
        }

        // 从内存读取图片，不占用文件
        private static Image LoadImage(string path)
        {
            try
            {
                // An image from FromStream needs its stream kept open, so it is cloned into a new
                // Bitmap. After both usings end, the returned Bitmap holds no handle on the file,
                // and the temporary folder can be deleted.
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
                using (Image image = Image.FromStream(ms))
                {
                    return new Bitmap(image);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 删除临时文件夹
            try
            {
                // For a non-picture the folder was never created, so Delete throws
                // DirectoryNotFoundException. That exception derives from IOException and is
                // swallowed here, as a locked file would be.
                Directory.Delete(_folder, true);
            }
            catch (IOException)
            {
            }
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
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion

        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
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
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoEllipsis = true;
            this.lblCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(25, 10);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(500, 30);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "预览";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(565, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(35, 35);
            this.pbClose.TabIndex = 1;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(10, 45);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(580, 425);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImage.TabIndex = 2;
            this.pbImage.TabStop = false;
            this.pbImage.Visible = false;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Location = new System.Drawing.Point(25, 55);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(330, 25);
            this.lblName.TabIndex = 3;
            this.lblName.Visible = false;
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(25, 85);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(330, 25);
            this.lblSize.TabIndex = 4;
            this.lblSize.Visible = false;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(25, 115);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(330, 25);
            this.lblTime.TabIndex = 5;
            this.lblTime.Visible = false;
            // 
            // PreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 480);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.lblCaption);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PreviewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "预览";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PreviewForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
