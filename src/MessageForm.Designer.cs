namespace DiskRecovery
{
    partial class MessageForm
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.checkPanel = new System.Windows.Forms.Panel();
            this.rbBack = new System.Windows.Forms.RadioButton();
            this.rbContinue = new System.Windows.Forms.RadioButton();
            this.rbSaveAndBack = new System.Windows.Forms.RadioButton();
            this.lblPay = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.checkPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbClose.Location = new System.Drawing.Point(392, 17);
            this.pbClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(35, 35);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 1;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.lblCancel);
            this.bottomPanel.Controls.Add(this.lblConfirm);
            this.bottomPanel.Location = new System.Drawing.Point(64, 291);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(334, 50);
            this.bottomPanel.TabIndex = 2;
            this.bottomPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bottomPanel_MouseDown);
            // 
            // lblCancel
            // 
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.ForeColor = System.Drawing.Color.Black;
            this.lblCancel.Location = new System.Drawing.Point(191, 9);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(56, 28);
            this.lblCancel.TabIndex = 4;
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblCancel_MouseClick);
            this.lblCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCancel_MouseDown);
            this.lblCancel.MouseEnter += new System.EventHandler(this.lblCancel_MouseEnter);
            this.lblCancel.MouseLeave += new System.EventHandler(this.lblCancel_MouseLeave);
            // 
            // lblConfirm
            // 
            this.lblConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConfirm.ForeColor = System.Drawing.Color.Black;
            this.lblConfirm.Location = new System.Drawing.Point(271, 9);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(56, 28);
            this.lblConfirm.TabIndex = 3;
            this.lblConfirm.Text = "确定";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseClick);
            this.lblConfirm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseDown);
            this.lblConfirm.MouseEnter += new System.EventHandler(this.lblConfirm_MouseEnter);
            this.lblConfirm.MouseLeave += new System.EventHandler(this.lblConfirm_MouseLeave);
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(45, 45);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(40, 40);
            this.pbIcon.TabIndex = 3;
            this.pbIcon.TabStop = false;
            this.pbIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbIcon_MouseDown);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(90, 45);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(59, 40);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "提示";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(51, 88);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(317, 40);
            this.lblText.TabIndex = 5;
            this.lblText.Text = "退出以后您需要重新登录才能使用恢复功能，您确定要退出当前用户吗？";
            this.lblText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblText_MouseDown);
            // 
            // checkPanel
            // 
            this.checkPanel.Controls.Add(this.rbBack);
            this.checkPanel.Controls.Add(this.rbContinue);
            this.checkPanel.Controls.Add(this.rbSaveAndBack);
            this.checkPanel.Location = new System.Drawing.Point(0, 151);
            this.checkPanel.Name = "checkPanel";
            this.checkPanel.Size = new System.Drawing.Size(353, 100);
            this.checkPanel.TabIndex = 6;
            this.checkPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkPanel_MouseDown);
            // 
            // rbBack
            // 
            this.rbBack.AutoSize = true;
            this.rbBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbBack.Location = new System.Drawing.Point(50, 70);
            this.rbBack.Name = "rbBack";
            this.rbBack.Size = new System.Drawing.Size(74, 21);
            this.rbBack.TabIndex = 2;
            this.rbBack.TabStop = true;
            this.rbBack.Text = "返回首页";
            this.rbBack.UseVisualStyleBackColor = true;
            // 
            // rbContinue
            // 
            this.rbContinue.AutoSize = true;
            this.rbContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbContinue.Location = new System.Drawing.Point(50, 40);
            this.rbContinue.Name = "rbContinue";
            this.rbContinue.Size = new System.Drawing.Size(122, 21);
            this.rbContinue.TabIndex = 1;
            this.rbContinue.TabStop = true;
            this.rbContinue.Text = "继续查看扫描结果";
            this.rbContinue.UseVisualStyleBackColor = true;
            // 
            // rbSaveAndBack
            // 
            this.rbSaveAndBack.AutoSize = true;
            this.rbSaveAndBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbSaveAndBack.ForeColor = System.Drawing.Color.SkyBlue;
            this.rbSaveAndBack.Location = new System.Drawing.Point(50, 10);
            this.rbSaveAndBack.Name = "rbSaveAndBack";
            this.rbSaveAndBack.Size = new System.Drawing.Size(158, 21);
            this.rbSaveAndBack.TabIndex = 0;
            this.rbSaveAndBack.TabStop = true;
            this.rbSaveAndBack.Text = "保存扫描记录并返回首页";
            this.rbSaveAndBack.UseVisualStyleBackColor = true;
            // 
            // lblPay
            // 
            this.lblPay.BackColor = System.Drawing.Color.Transparent;
            this.lblPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPay.ForeColor = System.Drawing.Color.LimeGreen;
            this.lblPay.Location = new System.Drawing.Point(50, 127);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(218, 21);
            this.lblPay.TabIndex = 34;
            this.lblPay.Text = "已支付？立即刷新";
            this.lblPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblPay_MouseClick);
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 354);
            this.Controls.Add(this.lblPay);
            this.Controls.Add(this.checkPanel);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.pbClose);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.checkPanel.ResumeLayout(false);
            this.checkPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Panel checkPanel;
        private System.Windows.Forms.RadioButton rbBack;
        private System.Windows.Forms.RadioButton rbContinue;
        private System.Windows.Forms.RadioButton rbSaveAndBack;
        private System.Windows.Forms.Label lblPay;
    }
}
