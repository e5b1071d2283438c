namespace DiskRecovery
{
    partial class WizardModeForm1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// Windows 窗体设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.pbArrow2 = new System.Windows.Forms.PictureBox();
            this.pbArrow3 = new System.Windows.Forms.PictureBox();
            this.pbArrow1 = new System.Windows.Forms.PictureBox();
            this.zoomControlEx1 = new DiskRecovery.ZoomControlEx();
            this.headItem = new DiskRecovery.ListItemEx();
            this.lblArrow3 = new DiskRecovery.UserLabelEx();
            this.lblArrow2 = new DiskRecovery.UserLabelEx();
            this.lblArrow1 = new DiskRecovery.UserLabelEx();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow1)).BeginInit();
            this.SuspendLayout();
            // 
            // pbArrow2
            // 
            this.pbArrow2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbArrow2.Location = new System.Drawing.Point(304, 20);
            this.pbArrow2.Name = "pbArrow2";
            this.pbArrow2.Size = new System.Drawing.Size(282, 35);
            this.pbArrow2.TabIndex = 12;
            this.pbArrow2.TabStop = false;
            // 
            // pbArrow3
            // 
            this.pbArrow3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbArrow3.Location = new System.Drawing.Point(588, 20);
            this.pbArrow3.Name = "pbArrow3";
            this.pbArrow3.Size = new System.Drawing.Size(282, 35);
            this.pbArrow3.TabIndex = 11;
            this.pbArrow3.TabStop = false;
            // 
            // pbArrow1
            // 
            this.pbArrow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbArrow1.Location = new System.Drawing.Point(20, 20);
            this.pbArrow1.Name = "pbArrow1";
            this.pbArrow1.Size = new System.Drawing.Size(282, 35);
            this.pbArrow1.TabIndex = 10;
            this.pbArrow1.TabStop = false;
            // 
            // zoomControlEx1
            // 
            this.zoomControlEx1.Checked = true;
            this.zoomControlEx1.CheckedIcon = null;
            this.zoomControlEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zoomControlEx1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zoomControlEx1.IconWidth = 16;
            this.zoomControlEx1.ItemCheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(200)))), ((int)(((byte)(230)))));
            this.zoomControlEx1.ItemCheckedIcon = null;
            this.zoomControlEx1.ItemEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
            this.zoomControlEx1.ItemHeight = 40;
            this.zoomControlEx1.ItemLeaveColor = System.Drawing.Color.Transparent;
            this.zoomControlEx1.ItemTextColor = System.Drawing.Color.Black;
            this.zoomControlEx1.ItemTextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zoomControlEx1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.zoomControlEx1.Location = new System.Drawing.Point(20, 125);
            this.zoomControlEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.zoomControlEx1.Name = "zoomControlEx1";
            this.zoomControlEx1.Size = new System.Drawing.Size(850, 355);
            this.zoomControlEx1.TabIndex = 17;
            this.zoomControlEx1.TextColor = System.Drawing.Color.Black;
            this.zoomControlEx1.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zoomControlEx1.TextText = "分区与设备";
            this.zoomControlEx1.CollapseHeightHeight = 30;
            this.zoomControlEx1.UncheckIcon = null;
            this.zoomControlEx1.ItemDoubleClick += new System.Windows.Forms.MouseEventHandler(this.zoomControlEx1_ItemDoubleClick);
            this.zoomControlEx1.ItemClick += new System.Windows.Forms.MouseEventHandler(this.zoomControlEx1_ItemClick);
            this.zoomControlEx1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.zoomControlEx1_MouseDoubleClick);
            this.zoomControlEx1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.zoomControlEx1_MouseUp);
            // 
            // headItem
            // 
            this.headItem.BackColor = System.Drawing.Color.Transparent;
            this.headItem.Checked = false;
            this.headItem.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(200)))), ((int)(((byte)(230)))));
            this.headItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.headItem.Icon1 = null;
            this.headItem.Icon2 = null;
            this.headItem.Icon3 = null;
            this.headItem.IconWidth = 25;
            this.headItem.IsRootItem = true;
            this.headItem.LeftIcon1 = 15;
            this.headItem.LeftIcon2 = 300;
            this.headItem.LeftIcon3 = 790;
            this.headItem.LeftText1 = 80;
            this.headItem.LeftText2 = 450;
            this.headItem.LeftText3 = 585;
            this.headItem.LeftText4 = 720;
            this.headItem.Location = new System.Drawing.Point(20, 75);
            this.headItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.headItem.Name = "headItem";
            this.headItem.Size = new System.Drawing.Size(850, 40);
            this.headItem.TabIndex = 16;
            this.headItem.Text1 = "名称";
            this.headItem.Text2 = "类型";
            this.headItem.Text3 = "总空间";
            this.headItem.Text4 = "可用空间";
            this.headItem.TextColor = System.Drawing.Color.Black;
            this.headItem.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // lblArrow3
            // 
            this.lblArrow3.Icon = null;
            this.lblArrow3.IconRight = false;
            this.lblArrow3.LeftSpace = 0;
            this.lblArrow3.Location = new System.Drawing.Point(687, 20);
            this.lblArrow3.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.lblArrow3.Name = "lblArrow3";
            this.lblArrow3.Size = new System.Drawing.Size(173, 35);
            this.lblArrow3.Space = 10;
            this.lblArrow3.TabIndex = 15;
            this.lblArrow3.TextColor = System.Drawing.Color.White;
            this.lblArrow3.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblArrow3.TextText = "请选择丢失的文件类型";
            // 
            // lblArrow2
            // 
            this.lblArrow2.Icon = null;
            this.lblArrow2.IconRight = false;
            this.lblArrow2.LeftSpace = 0;
            this.lblArrow2.Location = new System.Drawing.Point(421, 20);
            this.lblArrow2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.lblArrow2.Name = "lblArrow2";
            this.lblArrow2.Size = new System.Drawing.Size(137, 35);
            this.lblArrow2.Space = 10;
            this.lblArrow2.TabIndex = 14;
            this.lblArrow2.TextColor = System.Drawing.Color.White;
            this.lblArrow2.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblArrow2.TextText = "请选择扫描模式";
            // 
            // lblArrow1
            // 
            this.lblArrow1.Icon = null;
            this.lblArrow1.IconRight = false;
            this.lblArrow1.LeftSpace = 0;
            this.lblArrow1.Location = new System.Drawing.Point(112, 20);
            this.lblArrow1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(161, 35);
            this.lblArrow1.Space = 10;
            this.lblArrow1.TabIndex = 13;
            this.lblArrow1.TextColor = System.Drawing.Color.White;
            this.lblArrow1.TextFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblArrow1.TextText = "选择恢复文件的位置";
            // 
            // WizardModeForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(890, 500);
            this.Controls.Add(this.zoomControlEx1);
            this.Controls.Add(this.headItem);
            this.Controls.Add(this.lblArrow3);
            this.Controls.Add(this.lblArrow2);
            this.Controls.Add(this.lblArrow1);
            this.Controls.Add(this.pbArrow2);
            this.Controls.Add(this.pbArrow3);
            this.Controls.Add(this.pbArrow1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "WizardModeForm1";
            this.Text = "WizardModeForm1";
            this.SizeChanged += new System.EventHandler(this.WizardModeForm1_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UserLabelEx lblArrow1;
        private UserLabelEx lblArrow3;
        private UserLabelEx lblArrow2;
        private System.Windows.Forms.PictureBox pbArrow2;
        private System.Windows.Forms.PictureBox pbArrow3;
        private System.Windows.Forms.PictureBox pbArrow1;
        private ZoomControlEx zoomControlEx1;
        private ListItemEx headItem;
    }
}
