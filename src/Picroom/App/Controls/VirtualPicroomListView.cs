/*
 * A ListView in virtual mode whose rows come from VirtualItems. The control learns how many rows
 * exist only through VirtualListSize, so any change to VirtualItems must be followed by
 * ResetVirtualListSize, and a sort by Refresh. OnRetrieveVirtualItem hands out the stored items,
 * OnSearchForVirtualItem finds them by file name, and OnDrawItem paints each tile from the
 * thumbnail cache, the name and a star image. The nested cache decodes a file's thumbnail bytes
 * once and disposes the image when the file is removed or the cache is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Picroom.Ctrls;
using Picroom.IO;
using Picroom.Properties;

namespace Picroom.App.Controls {
    /// <summary>
    /// 虚拟模式的图片列表：项目保存在 VirtualItems 中，自绘缩略图、名称和星级
    /// </summary>
    public class VirtualPicroomListView : ListView {
        /// <summary>
        /// 由 PicroomFile.ThumbBytes 解码的缩略图缓存
        /// </summary>
        public class ThumbnailCache {
            /// <summary>
            /// A null value records a missing or undecodable thumbnail, so that file is not decoded
            /// again on every paint.
            /// </summary>
            private Dictionary<PicroomFile, Image> images = new Dictionary<PicroomFile, Image>();

            /// <summary>
            /// 取缩略图，第一次使用时解码；无法解码时为 null
            /// </summary>
            public Image Get(PicroomFile file) {
                Image image;
                // Each file is decoded at most once; later calls return the stored entry,
                // including a stored null.
                if (!images.TryGetValue(file, out image)) {
                    try {
                        byte[] bytes = file.ThumbBytes;
                        // The stream stays open: a GDI+ image needs it for its lifetime.
                        image = bytes == null ? null : Image.FromStream(new MemoryStream(bytes));
                    } catch (Exception) {
                        image = null;
                    }
                    // A failed decode is stored as null, the same as a file without thumbnail
                    // bytes.
                    images[file] = image;
                }
                return image;
            }

            /// <summary>
            /// Removes the file's entry and disposes its image, so that image must not be drawn
            /// again.
            /// </summary>
            public void Remove(PicroomFile file) {
                Image image;
                if (images.TryGetValue(file, out image)) {
                    images.Remove(file);
                    if (image != null) {
                        image.Dispose();
                    }
                }
            }

            /// <summary>
            /// Disposes every cached image before emptying the dictionary; null entries are
            /// skipped.
            /// </summary>
            public void Clear() {
                foreach (Image image in images.Values) {
                    if (image != null) {
                        image.Dispose();
                    }
                }
                images.Clear();
            }
        }

        /// <summary>
        /// Shared by all instances and loaded once by GetStar on first use.
        /// </summary>
        private static Image[] stars;

        public VirtualPicroomListView() {
            VirtualItems = new List<PicroomListViewItem>();
            ThumbCache = new ThumbnailCache();
            // Double buffering paints tiles off screen first, which avoids flicker while they are
            // redrawn.
            DoubleBuffered = true;
        }

        /// <summary>
        /// 列表中的全部项目，按显示顺序
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<PicroomListViewItem> VirtualItems { get; private set; }

        /// <summary>
        /// 缩略图缓存，重新加载列表时清空
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ThumbnailCache ThumbCache { get; private set; }

        /// <summary>
        /// 星级图标的位置（相对于项目左上角，超出项目宽度时靠右放置）
        /// </summary>
        public Rectangle StarBounds { get; set; }

        /// <summary>
        /// 项目内边距：缩略图和名称放在其中，上边留给星级
        /// </summary>
        public Padding ItemPadding { get; set; }

        /// <summary>
        /// 项目外边距：选中框画在其中
        /// </summary>
        public Padding ItemMargin { get; set; }

        #region 项目

        /// <summary>
        /// 添加一张图片，返回的新项目已属于列表，可以立即设置 Selected、Focused 等
        /// </summary>
        public PicroomListViewItem Add(PicroomFile file) {
            VirtualItems.Add(new PicroomListViewItem(file));
            ResetVirtualListSize();
            // In virtual mode an item knows its list and index only once retrieved through Items.
            return (PicroomListViewItem) Items[VirtualItems.Count - 1];
        }

        /// <summary>
        /// VirtualListSize is reset once after all files are added, not once per file. The new
        /// items get their list and index only when the list retrieves them.
        /// </summary>
        public void AddRange(List<PicroomFile> files) {
            foreach (PicroomFile file in files) {
                VirtualItems.Add(new PicroomListViewItem(file));
            }
            ResetVirtualListSize();
        }

        /// <summary>
        /// 移除项目；之后需调用 ResetVirtualListSize 更新视图
        /// </summary>
        public void RemoveItem(PicroomListViewItem item) {
            // The cache entry is dropped only when the item was actually in the list.
            if (VirtualItems.Remove(item)) {
                ThumbCache.Remove(item.PhotoInfo);
            }
        }

        public void RemoveItem(string fileName) {
            // Matches the exact, case-sensitive name from index 0, so only the first item with
            // that name is removed.
            int index = IndexOfFileName(fileName, 0, false);
            if (index > -1) {
                RemoveItem(VirtualItems[index]);
            }
        }

        /// <summary>
        /// 使 VirtualListSize 等于 VirtualItems.Count 并重绘
        /// </summary>
        public void ResetVirtualListSize() {
            // Selected indices that still fit the new count are kept. For example, a selection {1,
            // 4} with a new count of 3 keeps only {1}.
            int count = VirtualItems.Count;
            if (VirtualListSize != count) {
                List<int> kept = new List<int>();
                foreach (int index in SelectedIndices) {
                    if (index < count) {
                        kept.Add(index);
                    }
                }
                VirtualListSize = count;
                // Mono clears the selection when the size changes; Windows keeps it.
                if (SelectedIndices.Count == 0) {
                    foreach (int index in kept) {
                        SelectedIndices.Add(index);
                    }
                }
            }
            // Runs even when the size is unchanged, so edits that keep the same count still rebind
            // the moved items.
            SyncItemIndexes();
            Invalidate();
        }

        /// <summary>
        /// VirtualItems 排序后调用：更新项目索引并重绘
        /// </summary>
        public override void Refresh() {
            SyncItemIndexes();
            base.Refresh();
        }

        /// <summary>
        /// An item keeps the index it had when last retrieved. After VirtualItems is sorted or
        /// edited, items whose index moved are retrieved again, so that Selected, Index and Bounds
        /// act on their new place.
        /// </summary>
        private void SyncItemIndexes() {
            // Items[i] is valid only below VirtualListSize, which can differ from
            // VirtualItems.Count until ResetVirtualListSize runs.
            int count = Math.Min(VirtualItems.Count, VirtualListSize);
            for (int i = 0; i < count; i++) {
                PicroomListViewItem item = VirtualItems[i];
                // Items never retrieved are skipped, because they take their index when the list
                // first asks for them.
                if (item.ListView != null && item.Index != i) {
                    // The value is discarded; reading Items[i] raises OnRetrieveVirtualItem, which
                    // binds the item to index i.
                    ListViewItem retrieved = Items[i];
                }
            }
        }

        #endregion

        #region 选中项

        public int SelectedCount {
            get { return SelectedIndices.Count; }
        }

        /// <summary>
        /// 选中的项目，按索引顺序
        /// </summary>
        public new List<PicroomListViewItem> SelectedItems {
            get {
                // Hides the base property so callers get typed items, read through Items so each
                // one is bound to its index.
                List<PicroomListViewItem> list = new List<PicroomListViewItem>();
                foreach (int index in SortedSelectedIndices()) {
                    list.Add((PicroomListViewItem) Items[index]);
                }
                return list;
            }
        }

        public PicroomListViewItem FirstSelectedItem {
            get {
                int[] indices = SortedSelectedIndices();
                // Returns null when nothing is selected.
                return indices.Length == 0 ? null : (PicroomListViewItem) Items[indices[0]];
            }
        }

        public PicroomListViewItem LastSelectedItem {
            get {
                int[] indices = SortedSelectedIndices();
                // Returns null when nothing is selected, otherwise the item with the highest
                // selected index.
                return indices.Length == 0 ? null : (PicroomListViewItem) Items[indices[indices.Length - 1]];
            }
        }

        public void SelectAllItems() {
            // Redrawing is held until every index is added, and the Contains check keeps an index
            // from being added twice.
            BeginUpdate();
            for (int i = 0; i < VirtualListSize; i++) {
                if (!SelectedIndices.Contains(i)) {
                    SelectedIndices.Add(i);
                }
            }
            EndUpdate();
        }

        private int[] SortedSelectedIndices() {
            List<int> indices = new List<int>();
            foreach (int index in SelectedIndices) {
                // Indices at or past VirtualItems.Count are dropped. After RemoveItem but before a
                // reset, such an index would return the blank item, and the cast would fail.
                if (index < VirtualItems.Count) {
                    indices.Add(index);
                }
            }
            indices.Sort();
            return indices.ToArray();
        }

        #endregion

        #region 虚拟模式

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e) {
            // Between RemoveItem and ResetVirtualListSize the list may still ask for the old last
            // index; a blank item is drawn as empty.
            if (e.ItemIndex >= 0 && e.ItemIndex < VirtualItems.Count) {
                e.Item = VirtualItems[e.ItemIndex];
            } else {
                // A placeholder item, since the list needs an item for every index below
                // VirtualListSize.
                e.Item = new ListViewItem(string.Empty);
            }
            base.OnRetrieveVirtualItem(e);
        }

        /// <summary>
        /// 按文件名查找：先找完全相同的名称，前缀查找时再找以其开头的名称
        /// </summary>
        protected override void OnSearchForVirtualItem(SearchForVirtualItemEventArgs e) {
            base.OnSearchForVirtualItem(e);
            // Only non-empty text searches are handled; for other searches e.Index stays as the
            // base handler left it.
            if (!e.IsTextSearch || string.IsNullOrEmpty(e.Text)) {
                return;
            }
            int index = IndexOfFileName(e.Text, e.StartIndex, false);
            // Example: with names a.jpg and ab.jpg and text "ab", no name matches exactly, so the
            // prefix pass returns index 1. The search runs only from StartIndex to the end and
            // does not wrap around.
            if (index == -1 && e.IsPrefixSearch) {
                index = IndexOfFileName(e.Text, e.StartIndex, true);
            }
            e.Index = index;
        }

        private int IndexOfFileName(string name, int start, bool prefix) {
            for (int i = start; i < VirtualItems.Count; i++) {
                string fileName = VirtualItems[i].PhotoInfo.FileName;
                // An exact match compares with ==, so letter case must agree; a prefix match
                // ignores case.
                if (prefix ? fileName.StartsWith(name, StringComparison.OrdinalIgnoreCase) : fileName == name) {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region 绘制

        protected override void OnDrawItem(DrawListViewItemEventArgs e) {
            base.OnDrawItem(e);
            Graphics g = e.Graphics;
            using (SolidBrush back = new SolidBrush(BackColor)) {
                // The whole Bounds is filled first, so nothing from an earlier paint of the tile
                // stays visible.
                g.FillRectangle(back, e.Bounds);
            }
            // An item whose name takes two lines gets a taller Bounds (Mono, or the focused item on
            // Windows); every tile is drawn at the height of a one-line name so the grid stays even.
            Rectangle bounds = e.Bounds;
            if (LargeImageList != null) {
                // Example: a 96-pixel image list with Font.Height 12 caps the tile height at 96 +
                // 12 + 4 = 112.
                bounds.Height = Math.Min(bounds.Height, LargeImageList.ImageSize.Height + Font.Height + 4);
            }
            PicroomListViewItem item = e.Item as PicroomListViewItem;
            if (item == null) {
                // The blank placeholder item is only cleared to the background.
                return;
            }
            // The extra 1 pixel keeps DrawRectangle inside the tile, because its outline reaches
            // one pixel past Width and Height.
            Rectangle tile = new Rectangle(bounds.X + ItemMargin.Left, bounds.Y + ItemMargin.Top,
                bounds.Width - ItemMargin.Horizontal - 1, bounds.Height - ItemMargin.Vertical - 1);
            if (item.Selected) {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(204, 232, 255))) {
                    g.FillRectangle(brush, tile);
                }
                using (Pen pen = new Pen(Color.FromArgb(102, 167, 232))) {
                    g.DrawRectangle(pen, tile);
                }
            }

            // The top padding leaves room for the star, which is drawn over that area.
            Rectangle content = new Rectangle(tile.X + ItemPadding.Left, tile.Y + ItemPadding.Top,
                tile.Width - ItemPadding.Horizontal, tile.Height - ItemPadding.Vertical);
            // TextRenderer needs a pixel more than Font.Height, or the name loses its lowest line.
            int textHeight = Font.Height + 1;
            // The thumbnail gets everything above the name minus a 2-pixel gap. For example,
            // content height 100 with Font.Height 12 gives textHeight 13, a thumbnail height of 85
            // and a name strip in the bottom 13 pixels.
            Rectangle thumbRect = new Rectangle(content.X, content.Y, content.Width, content.Height - textHeight - 2);
            Rectangle nameRect = new Rectangle(content.X, content.Bottom - textHeight, content.Width, textHeight);

            Image thumb = ThumbCache.Get(item.PhotoInfo);
            // Without a decodable thumbnail only the name is drawn; a tile too small to hold one
            // also skips the image.
            if (thumb != null && thumbRect.Width > 0 && thumbRect.Height > 0) {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // FitRect keeps the aspect ratio, centers the image and never enlarges a thumbnail
                // that is smaller than the area.
                g.DrawImage(thumb, AutoPictureBox.FitRect(thumb.Size, thumbRect));
            }
            // One line with an ellipsis keeps long names inside the strip; NoPrefix shows "&"
            // literally instead of as a mnemonic.
            TextRenderer.DrawText(g, item.Text, Font, nameRect, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

            Image star = GetStar(item.PhotoInfo.Star);
            if (star != null) {
                // Windows makes wider tiles than Mono; the star stays inside the tile either way.
                int x = Math.Min(StarBounds.X, bounds.Width - StarBounds.Width - ItemPadding.Right);
                g.DrawImage(star, new Rectangle(bounds.X + x, bounds.Y + StarBounds.Y, StarBounds.Width, StarBounds.Height));
            }
            // The focus rectangle is drawn only when the control itself also has focus.
            if (item.Focused && Focused) {
                ControlPaint.DrawFocusRectangle(g, tile);
            }
        }

        private static Image GetStar(int star) {
            if (stars == null) {
                stars = new Image[] {
                    Resources.star_0, Resources.star_1, Resources.star_2,
                    Resources.star_3, Resources.star_4, Resources.star_5
                };
            }
            // Ratings 0 to 5 select an image; any other value draws no star.
            return star >= 0 && star < stars.Length ? stars[star] : null;
        }

        #endregion
    }
}
