/*
 * A picture viewer: an inner PictureBox fills the control and paints the image itself, either
 * scaled to fit without enlarging or at original size at a draggable offset. The offset is the
 * only position state. ReSet centers it, and ClampOffset runs after each change of image, mode,
 * size or drag, so the image is centered along an axis where it fits and leaves no empty edge
 * along an axis where it is larger. Mouse and wheel input on the inner box is passed to this
 * control, which takes focus and the navigation keys.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Picroom.Ctrls {
    /// <summary>
    /// 图片查看控件：适合窗口显示，或按原始尺寸显示并用鼠标左键拖动
    /// </summary>
    public class AutoPictureBox : UserControl {
        /// <summary>
        /// 缩放方式
        /// </summary>
        public enum ScaleModeType {
            /// <summary>
            /// 适合窗口，保持比例居中（小图不放大）
            /// </summary>
            Auto,
            /// <summary>
            /// 原始尺寸，可拖动
            /// </summary>
            Original
        }

        /// <summary>
        /// 显示图片的内部控件（铺满本控件）
        /// </summary>
        public PictureBox picPhoto;

        private Image image;
        private ScaleModeType scaleMode = ScaleModeType.Auto;
        /// <summary>
        /// 原始尺寸时图片左上角的位置
        /// </summary>
        private Point offset;
        /// <summary>
        /// During a drag, dragStart and dragOffset hold the mouse point and the offset at the
        /// moment of the press.
        /// </summary>
        private bool dragging;
        private Point dragStart;
        private Point dragOffset;

        public AutoPictureBox() {
            // The image is painted in picPhoto_Paint from this control's own field.
            picPhoto = new PictureBox();
            picPhoto.Dock = DockStyle.Fill;
            picPhoto.Paint += picPhoto_Paint;
            picPhoto.Resize += picPhoto_Resize;
            picPhoto.MouseDown += picPhoto_MouseDown;
            picPhoto.MouseMove += picPhoto_MouseMove;
            picPhoto.MouseUp += picPhoto_MouseUp;
            picPhoto.MouseWheel += picPhoto_MouseWheel;
            Controls.Add(picPhoto);
        }

        /// <summary>
        /// 显示的图片，设为 null 清空
        /// </summary>
        public Image Image {
            get { return image; }
            // Setting an image, or null, cancels any drag and recenters it.
            set {
                image = value;
                ReSet();
            }
        }

        public ScaleModeType ScaleMode {
            get { return scaleMode; }
            set {
                // Switching modes keeps the current offset and only clamps it.
                scaleMode = value;
                ClampOffset();
                picPhoto.Invalidate();
            }
        }

        /// <summary>
        /// 回到默认位置（居中）
        /// </summary>
        public void ReSet() {
            dragging = false;
            if (image != null) {
                Size client = picPhoto.ClientSize;
                // Example: client 300x200 with image 500x400 gives (-100, -100), which Clamp keeps
                // because it lies inside -200..0 and -200..0.
                offset = new Point((client.Width - image.Width) / 2, (client.Height - image.Height) / 2);
            }
            ClampOffset();
            picPhoto.Invalidate();
        }

        /// <summary>
        /// 图片在 picPhoto 中的显示区域
        /// </summary>
        private Rectangle GetImageRect() {
            // Callers must ensure image is not null.
            if (scaleMode == ScaleModeType.Original) {
                return new Rectangle(offset, image.Size);
            }
            return FitRect(image.Size, picPhoto.ClientRectangle);
        }

        /// <summary>
        /// 在区域内居中缩放，保持比例，不放大
        /// </summary>
        internal static Rectangle FitRect(Size size, Rectangle area) {
            // Example: an 800x600 image in a 400x400 area gives scale min(1, 0.5, 0.667) = 0.5, so
            // the result is 400x300 at y offset (400 - 300) / 2 = 50. A 100x50 image keeps scale
            // 1, and Max(1, ...) keeps every side at least one pixel.
            double scale = Math.Min(1.0, Math.Min((double) area.Width / size.Width, (double) area.Height / size.Height));
            int w = Math.Max(1, (int) (size.Width * scale));
            int h = Math.Max(1, (int) (size.Height * scale));
            return new Rectangle(area.X + (area.Width - w) / 2, area.Y + (area.Height - h) / 2, w, h);
        }

        /// <summary>
        /// 比窗口小的方向居中，比窗口大的方向不露出空白
        /// </summary>
        private void ClampOffset() {
            if (image == null) {
                return;
            }
            offset = new Point(Clamp(offset.X, picPhoto.ClientSize.Width, image.Width),
                Clamp(offset.Y, picPhoto.ClientSize.Height, image.Height));
        }

        private static int Clamp(int value, int client, int length) {
            // If the image fits along this axis, it is centered there.
            if (length <= client) {
                return (client - length) / 2;
            }
            // Otherwise the offset stays between client - length (right or bottom edges aligned)
            // and 0. Example: client 300 and length 500 allow -200..0, so 50 becomes 0 and -250
            // becomes -200.
            return Math.Max(client - length, Math.Min(0, value));
        }

        #region 事件

        /// <summary>
        /// 方向键、翻页、Home、End、Esc、回车、空格、Delete 交给 KeyDown
        /// </summary>
        protected override bool IsInputKey(Keys keyData) {
            // Masking off the modifiers makes Shift or Ctrl with these keys count as well.
            switch (keyData & Keys.KeyCode) {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                case Keys.Escape:
                case Keys.Enter:
                case Keys.Space:
                case Keys.Delete:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnContextMenuStripChanged(EventArgs e) {
            // Right-click on the inner picture shows the same menu.
            picPhoto.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        private void picPhoto_Paint(object sender, PaintEventArgs e) {
            if (image == null) {
                return;
            }
            Rectangle rect = GetImageRect();
            // Nearest neighbor keeps pixels sharp at 1:1 size; bicubic is used whenever the image
            // is scaled.
            e.Graphics.InterpolationMode = rect.Size == image.Size ? InterpolationMode.NearestNeighbor : InterpolationMode.HighQualityBicubic;
            if (scaleMode == ScaleModeType.Original) {
                // libgdiplus draws nothing when an unscaled image covers the whole surface, so the
                // visible part is drawn as two strips: all rows but the last, then the last.
                rect.Intersect(picPhoto.ClientRectangle);
                foreach (Rectangle part in new Rectangle[] {
                    new Rectangle(rect.X, rect.Y, rect.Width, rect.Height - 1),
                    new Rectangle(rect.X, rect.Bottom - 1, rect.Width, 1) }) {
                    // Source coordinates are the destination minus the offset. With offset (-100,
                    // -50), the part starting at (0, 0) reads from image pixel (100, 50).
                    e.Graphics.DrawImage(image, part, part.X - offset.X, part.Y - offset.Y, part.Width, part.Height, GraphicsUnit.Pixel);
                }
                return;
            }
            e.Graphics.DrawImage(image, rect);
        }

        private void picPhoto_Resize(object sender, EventArgs e) {
            // A new size can change which axes fit, so the offset is clamped again.
            ClampOffset();
            picPhoto.Invalidate();
        }

        private void picPhoto_MouseDown(object sender, MouseEventArgs e) {
            // The inner picture cannot take focus; keys go to this control.
            Focus();
            // Dragging starts only with the left button, in Original mode, with an image shown.
            if (e.Button == MouseButtons.Left && scaleMode == ScaleModeType.Original && image != null) {
                dragging = true;
                dragStart = e.Location;
                dragOffset = offset;
            }
        }

        private void picPhoto_MouseMove(object sender, MouseEventArgs e) {
            if (dragging) {
                // The new offset is the offset at the press plus the mouse movement. Pressed at
                // (10, 10) with offset (-50, 0) and now at (30, 5), it becomes (-30, -5) before
                // clamping.
                offset = new Point(dragOffset.X + e.X - dragStart.X, dragOffset.Y + e.Y - dragStart.Y);
                ClampOffset();
                picPhoto.Invalidate();
            }
        }

        private void picPhoto_MouseUp(object sender, MouseEventArgs e) {
            // Only releasing the left button ends a drag.
            if (e.Button == MouseButtons.Left) {
                dragging = false;
            }
        }

        private void picPhoto_MouseWheel(object sender, MouseEventArgs e) {
            // Marked handled so Windows does not also pass the wheel up to this control.
            HandledMouseEventArgs handled = e as HandledMouseEventArgs;
            if (handled != null) {
                handled.Handled = true;
            }
            // The position is moved into this control's coordinates by adding picPhoto's location
            // before this control's MouseWheel is raised.
            OnMouseWheel(new MouseEventArgs(e.Button, e.Clicks, e.X + picPhoto.Left, e.Y + picPhoto.Top, e.Delta));
        }

        #endregion
    }
}
