namespace DiskRecovery
{
    partial class NormalModeForm3
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ckbOther = new DiskRecovery.CheckBoxEx();
            this.ckbVideo = new DiskRecovery.CheckBoxEx();
            this.ckbAudio = new DiskRecovery.CheckBoxEx();
            this.ckbRAR = new DiskRecovery.CheckBoxEx();
            this.ckbDocument = new DiskRecovery.CheckBoxEx();
            this.ckbPicture = new DiskRecovery.CheckBoxEx();
            this.ckbAllFile = new DiskRecovery.CheckBoxEx();
            this.SuspendLayout();
            // 
            // ckbOther
            // 
            this.ckbOther.Checked = true;
            this.ckbOther.CheckedIcon = null;
            this.ckbOther.CheckIconWidth = 20;
            this.ckbOther.CheckSpace = 10;
            this.ckbOther.CheckTop = 15;
            this.ckbOther.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbOther.DescriptionColor = System.Drawing.Color.DimGray;
            this.ckbOther.DescriptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbOther.DescriptionText = "常用的图片文件和图片";
            this.ckbOther.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckbOther.Icon = null;
            this.ckbOther.IconWidth = 48;
            this.ckbOther.Location = new System.Drawing.Point(460, 310);
            this.ckbOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbOther.Name = "ckbOther";
            this.ckbOther.Size = new System.Drawing.Size(360, 57);
            this.ckbOther.TabIndex = 22;
            this.ckbOther.TitleColor = System.Drawing.Color.Black;
            this.ckbOther.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbOther.TitleText = "其它";
            this.ckbOther.TitleTop = 2;
            this.ckbOther.UncheckIcon = null;
            this.ckbOther.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ckbOther_MouseUp);
            // 
            // ckbVideo
            // 
            this.ckbVideo.Checked = true;
            this.ckbVideo.CheckedIcon = null;
            this.ckbVideo.CheckIconWidth = 20;
            this.ckbVideo.CheckSpace = 10;
            this.ckbVideo.CheckTop = 15;
            this.ckbVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbVideo.DescriptionColor = System.Drawing.Color.DimGray;
            this.ckbVideo.DescriptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbVideo.DescriptionText = "常用的图片文件和图片";
            this.ckbVideo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckbVideo.Icon = null;
            this.ckbVideo.IconWidth = 48;
            this.ckbVideo.Location = new System.Drawing.Point(460, 230);
            this.ckbVideo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbVideo.Name = "ckbVideo";
            this.ckbVideo.Size = new System.Drawing.Size(360, 57);
            this.ckbVideo.TabIndex = 21;
            this.ckbVideo.TitleColor = System.Drawing.Color.Black;
            this.ckbVideo.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbVideo.TitleText = "视频";
            this.ckbVideo.TitleTop = 2;
            this.ckbVideo.UncheckIcon = null;
            this.ckbVideo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ckbVideo_MouseUp);
            // 
            // ckbAudio
            // 
            this.ckbAudio.Checked = true;
            this.ckbAudio.CheckedIcon = null;
            this.ckbAudio.CheckIconWidth = 20;
            this.ckbAudio.CheckSpace = 10;
            this.ckbAudio.CheckTop = 15;
            this.ckbAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbAudio.DescriptionColor = System.Drawing.Color.DimGray;
            this.ckbAudio.DescriptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAudio.DescriptionText = "常用的图片文件和图片";
            this.ckbAudio.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckbAudio.Icon = null;
            this.ckbAudio.IconWidth = 48;
            this.ckbAudio.Location = new System.Drawing.Point(460, 150);
            this.ckbAudio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbAudio.Name = "ckbAudio";
            this.ckbAudio.Size = new System.Drawing.Size(360, 57);
            this.ckbAudio.TabIndex = 20;
            this.ckbAudio.TitleColor = System.Drawing.Color.Black;
            this.ckbAudio.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAudio.TitleText = "音频";
            this.ckbAudio.TitleTop = 2;
            this.ckbAudio.UncheckIcon = null;
            this.ckbAudio.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ckbAudio_MouseUp);
            // 
            // ckbRAR
            // 
            this.ckbRAR.Checked = true;
            this.ckbRAR.CheckedIcon = null;
            this.ckbRAR.CheckIconWidth = 20;
            this.ckbRAR.CheckSpace = 10;
            this.ckbRAR.CheckTop = 15;
            this.ckbRAR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbRAR.DescriptionColor = System.Drawing.Color.DimGray;
            this.ckbRAR.DescriptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbRAR.DescriptionText = "常用的图片文件和图片";
            this.ckbRAR.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckbRAR.Icon = null;
            this.ckbRAR.IconWidth = 48;
            this.ckbRAR.Location = new System.Drawing.Point(40, 310);
            this.ckbRAR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbRAR.Name = "ckbRAR";
            this.ckbRAR.Size = new System.Drawing.Size(360, 57);
            this.ckbRAR.TabIndex = 19;
            this.ckbRAR.TitleColor = System.Drawing.Color.Black;
            this.ckbRAR.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbRAR.TitleText = "压缩";
            this.ckbRAR.TitleTop = 2;
            this.ckbRAR.UncheckIcon = null;
            this.ckbRAR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ckbRAR_MouseUp);
            // 
            // ckbDocument
            // 
            this.ckbDocument.Checked = true;
            this.ckbDocument.CheckedIcon = null;
            this.ckbDocument.CheckIconWidth = 20;
            this.ckbDocument.CheckSpace = 10;
            this.ckbDocument.CheckTop = 15;
            this.ckbDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbDocument.DescriptionColor = System.Drawing.Color.DimGray;
            this.ckbDocument.DescriptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbDocument.DescriptionText = "常用的图片文件和图片";
            this.ckbDocument.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckbDocument.Icon = null;
            this.ckbDocument.IconWidth = 48;
            this.ckbDocument.Location = new System.Drawing.Point(40, 230);
            this.ckbDocument.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbDocument.Name = "ckbDocument";
            this.ckbDocument.Size = new System.Drawing.Size(360, 57);
            this.ckbDocument.TabIndex = 18;
            this.ckbDocument.TitleColor = System.Drawing.Color.Black;
            this.ckbDocument.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbDocument.TitleText = "文档";
            this.ckbDocument.TitleTop = 2;
            this.ckbDocument.UncheckIcon = null;
            this.ckbDocument.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ckbDocument_MouseUp);
            // 
            // ckbPicture
            // 
            this.ckbPicture.Checked = true;
            this.ckbPicture.CheckedIcon = null;
            this.ckbPicture.CheckIconWidth = 20;
            this.ckbPicture.CheckSpace = 10;
            this.ckbPicture.CheckTop = 15;
            this.ckbPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbPicture.DescriptionColor = System.Drawing.Color.DimGray;
            this.ckbPicture.DescriptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbPicture.DescriptionText = "常用的图片文件和图片";
            this.ckbPicture.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckbPicture.Icon = null;
            this.ckbPicture.IconWidth = 48;
            this.ckbPicture.Location = new System.Drawing.Point(40, 150);
            this.ckbPicture.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbPicture.Name = "ckbPicture";
            this.ckbPicture.Size = new System.Drawing.Size(360, 57);
            this.ckbPicture.TabIndex = 17;
            this.ckbPicture.TitleColor = System.Drawing.Color.Black;
            this.ckbPicture.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbPicture.TitleText = "图片";
            this.ckbPicture.TitleTop = 2;
            this.ckbPicture.UncheckIcon = null;
            this.ckbPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ckbPicture_MouseUp);
            // 
            // ckbAllFile
            // 
            this.ckbAllFile.Checked = true;
            this.ckbAllFile.CheckedIcon = null;
            this.ckbAllFile.CheckIconWidth = 20;
            this.ckbAllFile.CheckSpace = 10;
            this.ckbAllFile.CheckTop = 15;
            this.ckbAllFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbAllFile.DescriptionColor = System.Drawing.Color.DimGray;
            this.ckbAllFile.DescriptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAllFile.DescriptionText = "扫描所有类型文件，如不清楚找回文件的类型，请勾选此项选项";
            this.ckbAllFile.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckbAllFile.Icon = null;
            this.ckbAllFile.IconWidth = 48;
            this.ckbAllFile.Location = new System.Drawing.Point(40, 60);
            this.ckbAllFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbAllFile.Name = "ckbAllFile";
            this.ckbAllFile.Size = new System.Drawing.Size(500, 60);
            this.ckbAllFile.TabIndex = 16;
            this.ckbAllFile.TitleColor = System.Drawing.Color.Black;
            this.ckbAllFile.TitleFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAllFile.TitleText = "选择所有类型";
            this.ckbAllFile.TitleTop = 5;
            this.ckbAllFile.UncheckIcon = null;
            this.ckbAllFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ckbAllFile_MouseUp);
            // 
            // NormalModeForm3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 500);
            this.Controls.Add(this.ckbOther);
            this.Controls.Add(this.ckbVideo);
            this.Controls.Add(this.ckbAudio);
            this.Controls.Add(this.ckbRAR);
            this.Controls.Add(this.ckbDocument);
            this.Controls.Add(this.ckbPicture);
            this.Controls.Add(this.ckbAllFile);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "NormalModeForm3";
            this.Text = "NormalModeForm3";
            this.ResumeLayout(false);

        }

        #endregion

        private CheckBoxEx ckbAllFile;
        private CheckBoxEx ckbPicture;
        private CheckBoxEx ckbDocument;
        private CheckBoxEx ckbRAR;
        private CheckBoxEx ckbAudio;
        private CheckBoxEx ckbVideo;
        private CheckBoxEx ckbOther;
    }
}
