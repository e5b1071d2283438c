namespace DiskRecovery
{
    partial class UserEditEx
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.TextBox txtEdit;
        private System.Windows.Forms.Panel txtPanel;
        private System.Windows.Forms.Label lblEdit;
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.txtEdit = new System.Windows.Forms.TextBox();
            this.txtPanel = new System.Windows.Forms.Panel();
            this.lblEdit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.txtPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbIcon.Location = new System.Drawing.Point(3, 4);
            this.pbIcon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(28, 28);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbIcon.TabIndex = 1;
            this.pbIcon.TabStop = false;
            this.pbIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbIcon_MouseClick);
            // 
            // txtEdit
            // 
            this.txtEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEdit.Location = new System.Drawing.Point(3, 3);
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new System.Drawing.Size(100, 16);
            this.txtEdit.TabIndex = 2;
            this.txtEdit.TextChanged += new System.EventHandler(this.txtEdit_TextChanged);
            this.txtEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEdit_KeyDown);
            this.txtEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEdit_KeyPress);
            this.txtEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEdit_MouseDown);
            this.txtEdit.Validated += new System.EventHandler(this.txtEdit_Validated);
            // 
            // txtPanel
            // 
            this.txtPanel.Controls.Add(this.lblEdit);
            this.txtPanel.Controls.Add(this.txtEdit);
            this.txtPanel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPanel.Location = new System.Drawing.Point(37, 4);
            this.txtPanel.Name = "txtPanel";
            this.txtPanel.Size = new System.Drawing.Size(119, 35);
            this.txtPanel.TabIndex = 3;
            this.txtPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPanel_MouseDown);
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new System.Drawing.Point(30, 13);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(43, 17);
            this.lblEdit.TabIndex = 3;
            this.lblEdit.Text = "label1";
            this.lblEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblEdit_MouseDown);
            // 
            // UserEditEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.txtPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserEditEx";
            this.Size = new System.Drawing.Size(199, 48);
            this.Enter += new System.EventHandler(this.UserEditEx_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.txtPanel.ResumeLayout(false);
            this.txtPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
