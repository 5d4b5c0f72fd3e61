/*
 * Drives MainForm through a library of three pictures to check browsing: the list and its status
 * text, selection, the single view and its paging, star and tag filters, the calendar filter,
 * sorting and drag reordering. Each test runs its body inside Run and calls StartWithThree first,
 * because that sets form and list, which every helper below reads. Private controls are fetched by
 * name with Field, and input is given by raising their protected handlers or by Key and Click. The
 * three pictures differ in width (400, 401, 402), so the width of the shown image tells which
 * picture is on screen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Picroom.App.Controls;
using Picroom.Ctrls;
using Picroom.IO;
using Picroom.Util;
using Xunit;
using static Picroom.Tests.Ui;

namespace Picroom.Tests {
    /// <summary>
    /// Browsing and viewing a library of three pictures through MainForm.
    /// </summary>
    public class BrowseTests {
        /// <summary>
        /// Set by StartWithThree; DraggingReordersAndTheOrderIsKept replaces it with a second form
        /// on the same library.
        /// </summary>
        private MainForm form;
        /// <summary>
        /// The form's "lstFiles" control; it must be fetched again whenever form is replaced.
        /// </summary>
        private VirtualPicroomListView list;

        /// <summary>c.png (2 days ago), a.png (yesterday) and b.png (today), added in that order.</summary>
        private void StartWithThree() {
            // The library is filled through a separate PicroomDatabase, which is closed before the
            // form opens the same file.
            string dir = FileUtils.CreateTempPath();
            string library = Library(dir);
            PicroomDatabase db = new PicroomDatabase();
            db.Open(library, null);
            string[] names = { "c.png", "a.png", "b.png" };
            // For i = 0, 1, 2 this gives c.png 400 wide written two days ago, a.png 401 wide
            // yesterday and b.png 402 wide today, each at noon; the calendar test looks for
            // yesterday plus 12 hours.
            for (int i = 0; i < names.Length; i++) {
                string path = Picture(dir, names[i], 400 + i, 300, Color.Blue);
                System.IO.File.SetLastWriteTime(path, DateTime.Today.AddDays(i - 2).AddHours(12));
                db.AddFile(path);
            }
            db.Close();
            form = StartWith(library);
            list = Field<VirtualPicroomListView>(form, "lstFiles");
        }

        /// <summary>
        /// Clears the selection first, so the list ends up holding exactly the given indices; Pump
        /// runs afterwards so the status text has caught up before it is read.
        /// </summary>
        private void Select(params int[] indices) {
            list.SelectedIndices.Clear();
            foreach (int index in indices) {
                list.SelectedIndices.Add(index);
            }
            Pump();
        }

        /// <summary>
        /// Middle of the item's rectangle in the list's client coordinates, with integer halves;
        /// the mouse events take it as is, and the drag test turns it into screen coordinates.
        /// </summary>
        private Point Center(int index) {
            Rectangle r = list.GetItemRect(index);
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        /// <summary>
        /// Looked up on each use, so it always reads the current form.
        /// </summary>
        private AutoPictureBox Photo {
            get { return Field<AutoPictureBox>(form, "picPhoto"); }
        }

        private VScrollBar Scroll {
            get { return Field<VScrollBar>(form, "imageScroll"); }
        }

        /// <summary>
        /// Asserts single view first, so a step that drops back to the browser fails here instead
        /// of returning a stale file name.
        /// </summary>
        private string Viewed() {
            Assert.Equal(MainForm.ViewModeType.SINGLEVIEW, form.ViewMode);
            return form.SingleViewFile.FileName;
        }

        [Fact]
        public void ListShowsThumbnailsStatusTooltipSelectAllAndItemMenu() {
            Run(() => {
                StartWithThree();
                Assert.Equal(new[] { "c.png", "a.png", "b.png" }, Shown(list));
                // Three pictures are counted in the status line.
                Assert.Contains("共3张图片", Status(form));
                Select(1);
                // Index 1 is reported as position 2 together with a.png's size of 401x300.
                Assert.Contains("选中第2张 a.png 401x300", Status(form));
                // Ctrl+A selects all three pictures.
                Key(list, Keys.A | Keys.Control);
                Assert.Contains("已选择3张图片", Status(form));

                // A right click over item 0 must open the item menu; it is closed afterwards so it
                // does not stay open in later steps.
                Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, Center(0).X, Center(0).Y, 0));
                Assert.True(Field<ContextMenuStrip>(form, "cntmnuFile").Visible);
                Field<ContextMenuStrip>(form, "cntmnuFile").Close();
            });
        }

        [Fact]
        public void SingleViewOpensPagesAndReturns() {
            Run(() => {
                StartWithThree();
                // Double-clicking item 1 opens a.png, and the width of 401 confirms which image
                // was loaded.
                Raise(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, Center(1).X, Center(1).Y, 0));
                Assert.Equal("a.png", Viewed());
                Assert.Equal(401, Photo.Image.Width);
                Key(Photo, Keys.Right);
                Assert.Equal("b.png", Viewed());
                // Next (Page Down) on the last picture stays on b.png and does not wrap around.
                Key(Photo, Keys.Next);
                Assert.Equal("b.png", Viewed());
                Key(Photo, Keys.Home);
                Assert.Equal("c.png", Viewed());
                // An item not yet taken from the list is found in it by name.
                form.ShowPhoto(new PicroomListViewItem(list.VirtualItems[1].PhotoInfo));
                Pump();
                Assert.Equal(401, Photo.Image.Width);
                Key(Photo, Keys.End);
                Assert.Equal("b.png", Viewed());
                Key(Photo, Keys.Up);
                Assert.Equal("a.png", Viewed());
                // A positive wheel delta steps back (a.png to c.png), and a negative delta steps
                // forward.
                Raise(Photo, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal("c.png", Viewed());
                Raise(Photo, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal("a.png", Viewed());

                // Dragging the scrollbar shows thumbnails; letting go shows the picture.
                Scroll.Value = 3;
                Assert.Equal(200, Photo.Image.Width);
                // Mono's EndScroll carries OldValue -1.
                Raise(Scroll, "OnScroll", new ScrollEventArgs(ScrollEventType.EndScroll, -1, 3));
                Assert.Equal("b.png", Viewed());
                // The full-size b.png, 402 wide, is shown only after the end-of-scroll event.
                Assert.Equal(402, Photo.Image.Width);

                // btnScaleOriginal toggles between Original and Auto scaling.
                Click(form, "btnScaleOriginal");
                Assert.Equal(AutoPictureBox.ScaleModeType.Original, Photo.ScaleMode);
                Click(form, "btnScaleOriginal");
                Assert.Equal(AutoPictureBox.ScaleModeType.Auto, Photo.ScaleMode);
                Click(form, "btnScaleFullWindow");
                // The full-window button opens a SingleView form on the picture that is being
                // viewed.
                Assert.Equal("b.png", Application.OpenForms.OfType<SingleView>().Single().SelectedFile.FileName);

                Key(Photo, Keys.Escape);
                Assert.Equal(MainForm.ViewModeType.BROWSER, form.ViewMode);
                // After Escape, Enter on the list reopens the single view on b.png, which is still
                // selected.
                Key(list, Keys.Enter);
                Assert.Equal("b.png", Viewed());
            });
        }

        [Fact]
        public void StarsAreSetFromItemMenuAndSingleViewAndFilterTheList() {
            Run(() => {
                StartWithThree();
                // Indices 0 and 2 are c.png and b.png; both get three stars from the item menu.
                Select(0, 2);
                Click(form, "cntmnuSetStar3");
                // Space opens the single view, where five stars are set; the filters below show
                // that this changed b.png only and left c.png at three.
                Key(list, Keys.Space);
                Click(form, "toolViewStar5");
                Assert.Equal(form.Stars[5], Field<ToolStripDropDownButton>(form, "toolViewStars").Image);
                Click(form, "toolBack");

                Click(form, "toolStar3");
                // The star filter matches the exact count: b.png, now at five, is not shown under
                // three.
                Assert.Equal(new[] { "c.png" }, Shown(list));
                Click(form, "toolStar5");
                Assert.Equal(new[] { "b.png" }, Shown(list));
                Click(form, "toolShowAll");
                Assert.Equal(3, Shown(list).Length);
            });
        }

        [Fact]
        public void TagsAreAddedDeletedAndFilterTheList() {
            Run(() => {
                StartWithThree();
                Select(0, 1);
                // Splits on both the ASCII comma and the full-width comma and trims spaces, which
                // gives three tags for c.png and a.png.
                Field<ToolStripTextBox>(form, "toolAddTagInput").Text = "猫, 海，山";
                Click(form, "toolAddTagConfirm");
                Assert.Equal(new[] { "猫", "海", "山" }, list.VirtualItems[0].PhotoInfo.Tags);

                Select(1);
                Field<ContextMenuStrip>(form, "cntmnuFile").Show(list, Center(1));
                ToolStripMenuItem delete = Field<ToolStripMenuItem>(form, "toolDeleteTags");
                delete.ShowDropDown();
                // The item menu lists each tag of the selection with its count and no space before
                // the bracket; this removes the second tag from a.png only.
                delete.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "海(1)").PerformClick();
                Assert.Equal(new[] { "猫", "山" }, list.VirtualItems[1].PhotoInfo.Tags);

                ToolStripDropDownButton tags = Field<ToolStripDropDownButton>(form, "toolTags");
                tags.ShowDropDown();
                // The toolbar list counts across the library and puts a space before the bracket:
                // the third tag is still on both pictures, and the second tag is only on c.png.
                Assert.Contains("山 (2)", tags.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                tags.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "海 (1)").PerformClick();
                Assert.Equal(new[] { "c.png" }, Shown(list));
                tags.ShowDropDown();
                // The first entry of the tag list removes the filter.
                tags.DropDownItems[0].PerformClick();
                Assert.Equal(3, Shown(list).Length);
            });
        }

        [Fact]
        public void CalendarShowsThePicturesOfTheChosenDay() {
            Run(() => {
                StartWithThree();
                MonthCalendar calendar = Field<MonthCalendar>(form, "calendarFilter");
                Panel panel = Field<Panel>(form, "mainPanel");
                Click(form, "toolDateSel");
                // The calendar has to fit inside the main panel's client area when it is shown.
                Assert.True(new Rectangle(Point.Empty, panel.ClientSize).Contains(calendar.Bounds));
                // The bolded date is the full write time, noon included.
                Assert.Contains(DateTime.Today.AddDays(-1).AddHours(12), calendar.BoldedDates);
                calendar.SetDate(DateTime.Today.AddDays(-1));
                Assert.Equal(new[] { "a.png" }, Shown(list));
                // The pictures were written (last accessed) today, with older write times.
                Assert.Equal(3, form.database.SearchByTime(DateTime.Today, DateTime.Today.AddDays(1), PicroomDatabase.DateTimeType.LastAccessTime).Count);
            });
        }

        [Fact]
        public void SortChangesOnlyTheShownOrder() {
            Run(() => {
                StartWithThree();
                Click(form, "tooSortByFileName");
                // Sorting by name ascending and then descending changes only the order in which
                // the list shows the pictures.
                Assert.Equal(new[] { "a.png", "b.png", "c.png" }, Shown(list));
                Click(form, "toolSortByFileNameDesc");
                Assert.Equal(new[] { "c.png", "b.png", "a.png" }, Shown(list));
            });
        }

        [Fact]
        public void DraggingReordersAndTheOrderIsKept() {
            Run(() => {
                StartWithThree();
                // Index 2 is b.png; it is packed as an array of list items under that array type
                // as the format key.
                PicroomListViewItem dragged = list.VirtualItems[2];
                DataObject data = new DataObject();
                data.SetData(typeof(PicroomListViewItem[]), new[] { dragged });
                // IsInnerDrop is set through reflection so the drop is handled as a move inside
                // the list.
                form.GetType().GetProperty("IsInnerDrop").SetValue(form, true);
                // DragEventArgs carries screen coordinates, so item 0's centre is converted to
                // screen coordinates.
                Point target = list.PointToScreen(Center(0));
                DragEventArgs e = new DragEventArgs(data, 0, target.X, target.Y, DragDropEffects.Move, DragDropEffects.Move);
                Raise(list, "OnDragOver", e);
                Raise(list, "OnDragDrop", e);
                // Dropping on c.png puts b.png in front of it, giving b, c, a.
                Assert.Equal(new[] { "b.png", "c.png", "a.png" }, Shown(list));

                string library = form.database.FileName;
                form.Close();
                // A new form on the same library file shows the same order, so the order was
                // stored in the library and not only in the list.
                form = StartWith(library);
                list = Field<VirtualPicroomListView>(form, "lstFiles");
                Assert.Equal(new[] { "b.png", "c.png", "a.png" }, Shown(list));
            });
        }
    }
}
