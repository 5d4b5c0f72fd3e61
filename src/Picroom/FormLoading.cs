/*
 * Modeless waiting window whose text comes from Message. Its start position is manual, so each
 * time it becomes visible with an owner set, it centres itself over that owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Picroom {
    /// <summary>
    /// 等待窗口：后台工作进行时，无模式地显示在主窗口上方
    /// </summary>
    public partial class FormLoading : Form {
        public FormLoading() {
            InitializeComponent();
        }

        /// <summary>
        /// 显示的提示信息
        /// </summary>
        public string Message {
            get { return labMessage.Text; }
            set { labMessage.Text = value; }
        }

        /// <summary>
        /// 显示时居中于所属窗口
        /// </summary>
        private void FormLoading_VisibleChanged(object sender, EventArgs e) {
            // Hiding also raises VisibleChanged, and the Visible check skips that case. Example:
            // with the owner at (100,50) sized 800x600 and this form 320x80, the form is placed at
            // (340,310).
            if (this.Visible && this.Owner != null) {
                Rectangle bounds = this.Owner.Bounds;
                this.Location = new Point(
                    bounds.Left + (bounds.Width - this.Width) / 2,
                    bounds.Top + (bounds.Height - this.Height) / 2);
            }
        }
    }
}
