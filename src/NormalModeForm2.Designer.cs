namespace DiskRecovery
{
    partial class NormalModeForm2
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
            this.zoomControlEx1 = new DiskRecovery.ZoomControlEx();
            this.headItem = new DiskRecovery.ListItemEx();
            this.SuspendLayout();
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
            this.zoomControlEx1.Location = new System.Drawing.Point(20, 65);
            this.zoomControlEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.zoomControlEx1.Name = "zoomControlEx1";
            this.zoomControlEx1.Size = new System.Drawing.Size(850, 355);
            this.zoomControlEx1.TabIndex = 1;
            this.zoomControlEx1.TextColor = System.Drawing.Color.Black;
            this.zoomControlEx1.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zoomControlEx1.TextText = "分区与设备";
            this.zoomControlEx1.CollapseHeightHeight = 30;
            this.zoomControlEx1.UncheckIcon = null;
            this.zoomControlEx1.ItemDoubleClick += new System.Windows.Forms.MouseEventHandler(this.zoomControlEx1_ItemDoubleClick);
            this.zoomControlEx1.ItemClick += new System.Windows.Forms.MouseEventHandler(this.zoomControlEx1_ItemClick);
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
            this.headItem.Location = new System.Drawing.Point(20, 15);
            this.headItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.headItem.Name = "headItem";
            this.headItem.Size = new System.Drawing.Size(850, 40);
            this.headItem.TabIndex = 0;
            this.headItem.Text1 = "名称";
            this.headItem.Text2 = "类型";
            this.headItem.Text3 = "总空间";
            this.headItem.Text4 = "可用空间";
            this.headItem.TextColor = System.Drawing.Color.Black;
            this.headItem.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // NormalModeForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(890, 500);
            this.Controls.Add(this.zoomControlEx1);
            this.Controls.Add(this.headItem);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "NormalModeForm2";
            this.Text = "NormalModeForm2";
            this.SizeChanged += new System.EventHandler(this.NormalModeForm2_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
