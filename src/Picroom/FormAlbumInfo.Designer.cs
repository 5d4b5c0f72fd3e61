namespace Picroom {
    partial class FormAlbumInfo {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent() {
            this.labFileNameTitle = new System.Windows.Forms.Label();
            this.labFileName = new System.Windows.Forms.Label();
            this.labFileSizeTitle = new System.Windows.Forms.Label();
            this.labFileSize = new System.Windows.Forms.Label();
            this.labFileCountTitle = new System.Windows.Forms.Label();
            this.labFileCount = new System.Windows.Forms.Label();
            this.labUsageRateTitle = new System.Windows.Forms.Label();
            this.labUsageRate = new System.Windows.Forms.Label();
            this.labVersionTitle = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.labPasswordTitle = new System.Windows.Forms.Label();
            this.labPassword = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labFileNameTitle
            // 
            this.labFileNameTitle.Location = new System.Drawing.Point(12, 12);
            this.labFileNameTitle.Name = "labFileNameTitle";
            this.labFileNameTitle.Size = new System.Drawing.Size(80, 20);
            this.labFileNameTitle.Text = "文件：";
            this.labFileNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labFileName
            // 
            this.labFileName.AutoEllipsis = true;
            this.labFileName.Location = new System.Drawing.Point(96, 12);
            this.labFileName.Name = "labFileName";
            this.labFileName.Size = new System.Drawing.Size(292, 20);
            this.labFileName.Text = "-";
            this.labFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labFileSizeTitle
            // 
            this.labFileSizeTitle.Location = new System.Drawing.Point(12, 36);
            this.labFileSizeTitle.Name = "labFileSizeTitle";
            this.labFileSizeTitle.Size = new System.Drawing.Size(80, 20);
            this.labFileSizeTitle.Text = "大小：";
            this.labFileSizeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labFileSize
            // 
            this.labFileSize.AutoEllipsis = true;
            this.labFileSize.Location = new System.Drawing.Point(96, 36);
            this.labFileSize.Name = "labFileSize";
            this.labFileSize.Size = new System.Drawing.Size(292, 20);
            this.labFileSize.Text = "-";
            this.labFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labFileCountTitle
            // 
            this.labFileCountTitle.Location = new System.Drawing.Point(12, 60);
            this.labFileCountTitle.Name = "labFileCountTitle";
            this.labFileCountTitle.Size = new System.Drawing.Size(80, 20);
            this.labFileCountTitle.Text = "图片数：";
            this.labFileCountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labFileCount
            // 
            this.labFileCount.AutoEllipsis = true;
            this.labFileCount.Location = new System.Drawing.Point(96, 60);
            this.labFileCount.Name = "labFileCount";
            this.labFileCount.Size = new System.Drawing.Size(292, 20);
            this.labFileCount.Text = "-";
            this.labFileCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labUsageRateTitle
            // 
            this.labUsageRateTitle.Location = new System.Drawing.Point(12, 84);
            this.labUsageRateTitle.Name = "labUsageRateTitle";
            this.labUsageRateTitle.Size = new System.Drawing.Size(80, 20);
            this.labUsageRateTitle.Text = "使用率：";
            this.labUsageRateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labUsageRate
            // 
            this.labUsageRate.AutoEllipsis = true;
            this.labUsageRate.Location = new System.Drawing.Point(96, 84);
            this.labUsageRate.Name = "labUsageRate";
            this.labUsageRate.Size = new System.Drawing.Size(292, 20);
            this.labUsageRate.Text = "-";
            this.labUsageRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labVersionTitle
            // 
            this.labVersionTitle.Location = new System.Drawing.Point(12, 108);
            this.labVersionTitle.Name = "labVersionTitle";
            this.labVersionTitle.Size = new System.Drawing.Size(80, 20);
            this.labVersionTitle.Text = "版本：";
            this.labVersionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labVersion
            // 
            this.labVersion.AutoEllipsis = true;
            this.labVersion.Location = new System.Drawing.Point(96, 108);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(292, 20);
            this.labVersion.Text = "-";
            this.labVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPasswordTitle
            // 
            this.labPasswordTitle.Location = new System.Drawing.Point(12, 132);
            this.labPasswordTitle.Name = "labPasswordTitle";
            this.labPasswordTitle.Size = new System.Drawing.Size(80, 20);
            this.labPasswordTitle.Text = "密码保护：";
            this.labPasswordTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPassword
            // 
            this.labPassword.AutoEllipsis = true;
            this.labPassword.Location = new System.Drawing.Point(96, 132);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(292, 20);
            this.labPassword.Text = "-";
            this.labPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(313, 164);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // FormAlbumInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(400, 199);
            this.Controls.Add(this.labFileNameTitle);
            this.Controls.Add(this.labFileName);
            this.Controls.Add(this.labFileSizeTitle);
            this.Controls.Add(this.labFileSize);
            this.Controls.Add(this.labFileCountTitle);
            this.Controls.Add(this.labFileCount);
            this.Controls.Add(this.labUsageRateTitle);
            this.Controls.Add(this.labUsageRate);
            this.Controls.Add(this.labVersionTitle);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.labPasswordTitle);
            this.Controls.Add(this.labPassword);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAlbumInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "图库属性";
            this.Load += new System.EventHandler(this.FormAlbumInfo_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labFileNameTitle;
        private System.Windows.Forms.Label labFileName;
        private System.Windows.Forms.Label labFileSizeTitle;
        private System.Windows.Forms.Label labFileSize;
        private System.Windows.Forms.Label labFileCountTitle;
        private System.Windows.Forms.Label labFileCount;
        private System.Windows.Forms.Label labUsageRateTitle;
        private System.Windows.Forms.Label labUsageRate;
        private System.Windows.Forms.Label labVersionTitle;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Label labPasswordTitle;
        private System.Windows.Forms.Label labPassword;
        private System.Windows.Forms.Button btnOK;
    }
}
