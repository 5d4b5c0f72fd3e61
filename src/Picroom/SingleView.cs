/*
 * Borderless, maximized viewer for one PicroomFile. Load takes the title and image from
 * SelectedFile, which must be set before showing. Escape or a double-click on the inner picture
 * closes the window, and FormClosed disposes the image it was showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Picroom.IO;

namespace Picroom {
    /// <summary>
    /// 全窗口查看一张图片，Esc 或双击关闭
    /// </summary>
    public partial class SingleView : Form {
        public SingleView() {
            InitializeComponent();
            // The double-click is hooked on the inner picPhoto control, where the mouse lands, not
            // on the outer one.
            picPhoto.picPhoto.DoubleClick += innerPic_DoubleClick;
        }

        /// <summary>
        /// 要查看的图片
        /// </summary>
        public PicroomFile SelectedFile { get; set; }

        private void SingleView_Load(object sender, EventArgs e) {
            this.Text = SelectedFile.FileName;
            picPhoto.Image = SelectedFile.Image;
        }

        private void SingleView_Shown(object sender, EventArgs e) {
            picPhoto.Focus();
        }

        /// <summary>
        /// The designer's KeyPreview lets the form see Escape even while the picture has focus.
        /// </summary>
        private void SingleView_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                e.Handled = true;
                Close();
            }
        }

        private void innerPic_DoubleClick(object sender, EventArgs e) {
            Close();
        }

        private void SingleView_FormClosed(object sender, FormClosedEventArgs e) {
            // SelectedFile.Image made a new image for this window only.
            Image image = picPhoto.Image;
            // The image is detached before it is disposed, so the control never holds a disposed
            // image.
            picPhoto.Image = null;
            if (image != null) {
                image.Dispose();
            }
        }
    }
}
