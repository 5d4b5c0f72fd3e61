/*
 * Progress window for adding pictures: a message list plus a stop button. Clicking stop only sets
 * ShouldStop, which the caller reads, and disables the button so stopping is requested once.
 */
using System;
using System.Windows.Forms;

namespace Picroom {
    /// <summary>
    /// 添加图片的进度窗口
    /// </summary>
    public partial class AddProcess : Form {
        public AddProcess() {
            InitializeComponent();
        }

        /// <summary>
        /// 用户是否要求停止
        /// </summary>
        public bool ShouldStop { get; private set; }

        /// <summary>
        /// 处理完成后禁用停止按钮
        /// </summary>
        public void DisableButton() {
            btnStop.Enabled = false;
        }

        private void btnStop_Click(object sender, EventArgs e) {
            ShouldStop = true;
            btnStop.Enabled = false;
            btnStop.Text = "正在停止...";
        }
    }
}
