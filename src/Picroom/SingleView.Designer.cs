namespace Picroom {
    partial class SingleView {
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
            this.picPhoto = new Picroom.Ctrls.AutoPictureBox();
            this.SuspendLayout();
            // 
            // picPhoto
            // 
            this.picPhoto.BackColor = System.Drawing.Color.Black;
            this.picPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPhoto.Location = new System.Drawing.Point(0, 0);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.ScaleMode = Picroom.Ctrls.AutoPictureBox.ScaleModeType.Auto;
            this.picPhoto.Size = new System.Drawing.Size(800, 600);
            this.picPhoto.TabIndex = 0;
            // 
            // SingleView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.picPhoto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "SingleView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Picroom";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SingleView_Load);
            this.Shown += new System.EventHandler(this.SingleView_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SingleView_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SingleView_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private Picroom.Ctrls.AutoPictureBox picPhoto;
    }
}
