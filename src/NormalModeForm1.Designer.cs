namespace DiskRecovery
{
    partial class NormalModeForm1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormalModeForm1));
            this.lblMagicUneraser = new FunctionLabelEx();
            this.lblHDDRegenerator = new FunctionLabelEx();
            this.lblRecycleBin = new FunctionLabelEx();
            this.lblMobile = new FunctionLabelEx();
            this.lblFormat = new FunctionLabelEx();
            this.lblRemoveFile = new FunctionLabelEx();
            this.SuspendLayout();
            // 
            // lblMagicUneraser
            // 
            this.lblMagicUneraser.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(212)))), ((int)(((byte)(238)))));
            this.lblMagicUneraser.BorderWidth = 3;
            this.lblMagicUneraser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMagicUneraser.Icon = null;
            this.lblMagicUneraser.IconWidth = 140;
            this.lblMagicUneraser.Location = new System.Drawing.Point(605, 272);
            this.lblMagicUneraser.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.lblMagicUneraser.Name = "lblMagicUneraser";
            this.lblMagicUneraser.Size = new System.Drawing.Size(160, 198);
            this.lblMagicUneraser.Space = 0;
            this.lblMagicUneraser.TabIndex = 19;
            this.lblMagicUneraser.TextColor = System.Drawing.Color.Black;
            this.lblMagicUneraser.TextFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMagicUneraser.TextText = "深度恢复";
            this.lblMagicUneraser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblMagicUneraser_MouseClick);
            this.lblMagicUneraser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMagicUneraser_MouseDown);
            this.lblMagicUneraser.MouseEnter += new System.EventHandler(this.lblMagicUneraser_MouseEnter);
            this.lblMagicUneraser.MouseLeave += new System.EventHandler(this.lblMagicUneraser_MouseLeave);
            // 
            // lblHDDRegenerator
            // 
            this.lblHDDRegenerator.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(212)))), ((int)(((byte)(238)))));
            this.lblHDDRegenerator.BorderWidth = 3;
            this.lblHDDRegenerator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHDDRegenerator.Icon = null;
            this.lblHDDRegenerator.IconWidth = 140;
            this.lblHDDRegenerator.Location = new System.Drawing.Point(365, 272);
            this.lblHDDRegenerator.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.lblHDDRegenerator.Name = "lblHDDRegenerator";
            this.lblHDDRegenerator.Size = new System.Drawing.Size(160, 198);
            this.lblHDDRegenerator.Space = 0;
            this.lblHDDRegenerator.TabIndex = 18;
            this.lblHDDRegenerator.TextColor = System.Drawing.Color.Black;
            this.lblHDDRegenerator.TextFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHDDRegenerator.TextText = "硬盘坏道检测";
            this.lblHDDRegenerator.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblHDDRegenerator_MouseClick);
            this.lblHDDRegenerator.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblHDDRegenerator_MouseDown);
            this.lblHDDRegenerator.MouseEnter += new System.EventHandler(this.lblHDDRegenerator_MouseEnter);
            this.lblHDDRegenerator.MouseLeave += new System.EventHandler(this.lblHDDRegenerator_MouseLeave);
            // 
            // lblRecycleBin
            // 
            this.lblRecycleBin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(212)))), ((int)(((byte)(238)))));
            this.lblRecycleBin.BorderWidth = 3;
            this.lblRecycleBin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRecycleBin.Icon = null;
            this.lblRecycleBin.IconWidth = 140;
            this.lblRecycleBin.Location = new System.Drawing.Point(125, 272);
            this.lblRecycleBin.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.lblRecycleBin.Name = "lblRecycleBin";
            this.lblRecycleBin.Size = new System.Drawing.Size(160, 198);
            this.lblRecycleBin.Space = 0;
            this.lblRecycleBin.TabIndex = 17;
            this.lblRecycleBin.TextColor = System.Drawing.Color.Black;
            this.lblRecycleBin.TextFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecycleBin.TextText = "误清空回收站";
            this.lblRecycleBin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblRecycleBin_MouseClick);
            this.lblRecycleBin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblRecycleBin_MouseDown);
            this.lblRecycleBin.MouseEnter += new System.EventHandler(this.lblRecycleBin_MouseEnter);
            this.lblRecycleBin.MouseLeave += new System.EventHandler(this.lblRecycleBin_MouseLeave);
            // 
            // lblMobile
            // 
            this.lblMobile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(212)))), ((int)(((byte)(238)))));
            this.lblMobile.BorderWidth = 3;
            this.lblMobile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMobile.Icon = null;
            this.lblMobile.IconWidth = 140;
            this.lblMobile.Location = new System.Drawing.Point(605, 36);
            this.lblMobile.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(160, 198);
            this.lblMobile.Space = 0;
            this.lblMobile.TabIndex = 16;
            this.lblMobile.TextColor = System.Drawing.Color.Black;
            this.lblMobile.TextFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMobile.TextText = "U盘/存储卡";
            this.lblMobile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblMobile_MouseClick);
            this.lblMobile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMobile_MouseDown);
            this.lblMobile.MouseEnter += new System.EventHandler(this.lblMobile_MouseEnter);
            this.lblMobile.MouseLeave += new System.EventHandler(this.lblMobile_MouseLeave);
            // 
            // lblFormat
            // 
            this.lblFormat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(212)))), ((int)(((byte)(238)))));
            this.lblFormat.BorderWidth = 3;
            this.lblFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFormat.Icon = null;
            this.lblFormat.IconWidth = 140;
            this.lblFormat.Location = new System.Drawing.Point(365, 36);
            this.lblFormat.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(160, 198);
            this.lblFormat.Space = 0;
            this.lblFormat.TabIndex = 15;
            this.lblFormat.TextColor = System.Drawing.Color.Black;
            this.lblFormat.TextFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFormat.TextText = "误格式化磁盘";
            this.lblFormat.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblFormat_MouseClick);
            this.lblFormat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblFormat_MouseDown);
            this.lblFormat.MouseEnter += new System.EventHandler(this.lblFormat_MouseEnter);
            this.lblFormat.MouseLeave += new System.EventHandler(this.lblFormat_MouseLeave);
            // 
            // lblRemoveFile
            // 
            this.lblRemoveFile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(212)))), ((int)(((byte)(238)))));
            this.lblRemoveFile.BorderWidth = 3;
            this.lblRemoveFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRemoveFile.Icon = null;
            this.lblRemoveFile.IconWidth = 140;
            this.lblRemoveFile.Location = new System.Drawing.Point(125, 36);
            this.lblRemoveFile.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblRemoveFile.Name = "lblRemoveFile";
            this.lblRemoveFile.Size = new System.Drawing.Size(160, 198);
            this.lblRemoveFile.Space = 0;
            this.lblRemoveFile.TabIndex = 14;
            this.lblRemoveFile.TextColor = System.Drawing.Color.Black;
            this.lblRemoveFile.TextFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRemoveFile.TextText = "误删除文件";
            this.lblRemoveFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblRemoveFile_MouseClick);
            this.lblRemoveFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblRemoveFile_MouseDown);
            this.lblRemoveFile.MouseEnter += new System.EventHandler(this.lblRemoveFile_MouseEnter);
            this.lblRemoveFile.MouseLeave += new System.EventHandler(this.lblRemoveFile_MouseLeave);
            // 
            // NormalModeForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 500);
            this.Controls.Add(this.lblMagicUneraser);
            this.Controls.Add(this.lblHDDRegenerator);
            this.Controls.Add(this.lblRecycleBin);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.lblRemoveFile);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "NormalModeForm1";
            this.Text = "NormalModeForm1";
            this.ResumeLayout(false);

        }

        #endregion

        private FunctionLabelEx lblRemoveFile;
        private FunctionLabelEx lblFormat;
        private FunctionLabelEx lblMobile;
        private FunctionLabelEx lblRecycleBin;
        private FunctionLabelEx lblHDDRegenerator;
        private FunctionLabelEx lblMagicUneraser;

    }
}
