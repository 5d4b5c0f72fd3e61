/*
 * Drives import, export, rename, delete, the library information, optimize and about dialogs, and
 * setting the wallpaper, all through MainForm on a library holding a.png and b.png. StartWithTwo
 * sets dir, form and list, which New, DropFiles and the assertions use afterwards. Answers for the
 * dialogs an action will open are handed to Expect before the action, in the order the dialogs
 * appear. They are built with Dialog, Choose, PickFile, Input and Message, and the texts of the
 * message boxes are read back from Messages. Each picture to import is made by New in a folder of
 * its own, so several pictures can share a name such as a.png.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Picroom.App.Controls;
using Picroom.IO;
using Picroom.Plugin;
using Picroom.Util;
using Xunit;
using static Picroom.Tests.Ui;

namespace Picroom.Tests {
    /// <summary>
    /// Import, export, rename, delete and the library dialogs, through MainForm.
    /// </summary>
    public class ImportExportTests {
        /// <summary>
        /// Set by StartWithTwo, or directly by tests that need a different library.
        /// </summary>
        private MainForm form;
        private VirtualPicroomListView list;
        /// <summary>
        /// Temp folder that holds the library; New puts each new picture in a subfolder of it.
        /// </summary>
        private string dir;

        /// <summary>A library holding a.png (40x30) and b.png.</summary>
        private void StartWithTwo() {
            dir = FileUtils.CreateTempPath();
            form = StartWith(Library(dir, "a.png", "b.png"));
            list = Field<VirtualPicroomListView>(form, "lstFiles");
        }

        /// <summary>
        /// Hands the paths over as FileDrop data, the format used when files are dragged from the
        /// desktop.
        /// </summary>
        private void DropFiles(params string[] paths) {
            DataObject data = new DataObject();
            data.SetData(DataFormats.FileDrop, paths);
            Drop(list, data);
        }

        /// <summary>A new picture of the given width beside the library.</summary>
        private string New(string name, int width = 50) {
            // A fresh GUID folder for every call, so a second a.png never overwrites the first;
            // the width is what later tells which version ended up in the library, such as 77
            // after a replace.
            string sub = Path.Combine(dir, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sub);
            return Picture(sub, name, width, 20, Color.Green);
        }

        /// <summary>
        /// Answers one ExistsChoose clash dialog with the named button; toTheRest ticks
        /// chkAutoProcess, and in the rename test this made the same choice apply to the second
        /// clash without asking again.
        /// </summary>
        private static Action<Form> Choose(string button, bool toTheRest = false) {
            return Dialog<ExistsChoose>(f => {
                f.chkAutoProcess.Checked = toTheRest;
                Press(f, button);
            });
        }

        [Fact]
        public void ImportFromMenuAndDroppedFilesShowsProgressAndSumsUp() {
            Run(() => {
                StartWithTwo();
                // Importing c.png from the menu adds it at the end and reports one added picture.
                Expect(PickFile(New("c.png")));
                Click(form, "mnuImportFromDisk");
                Assert.Equal(new[] { "a.png", "b.png", "c.png" }, Shown(list));
                Assert.Equal("已添加 1 张图片", Status(form));

                string[] lines = null;
                Expect(Dialog<ExistsChoose>(f => {
                    Assert.Equal("a.png", f.labExistsName.Text);
                    // Read while the a.png clash is being asked: only d.png has succeeded so far,
                    // which shows the dropped files are processed in the given order.
                    lines = Application.OpenForms.OfType<AddProcess>().Single().listMsg.Items.Cast<string>().ToArray();
                    Press(f, "btnSkip");
                }));
                DropFiles(New("d.png"), New("a.png"), New("e.png"));
                Assert.Equal(new[] { "成功: d.png" }, lines);
                Assert.Equal(new[] { "a.png", "b.png", "c.png", "d.png", "e.png" }, Shown(list));
                // d.png and e.png are added and a.png is skipped; the two new pictures end up
                // selected.
                Assert.Equal("已添加 2 张图片, 跳过 1 项", Status(form));
                Assert.Equal(2, list.SelectedCount);
                Assert.Equal(5, form.database.FileCount);
            });
        }

        [Fact]
        public void ClashIsRenamedForTheRestReplacedOrCancelledAndStopEndsTheImport() {
            Run(() => {
                StartWithTwo();
                Expect(Choose("btnRename", true));
                DropFiles(New("a.png"), New("b.png"));
                // With rename applied to the rest, both clashes get " (1)" before the extension.
                Assert.Equal(new[] { "a.png", "b.png", "a (1).png", "b (1).png" }, Shown(list));
                Assert.Contains("重命名 2 项", Status(form));

                Expect(Choose("btnReplace"));
                DropFiles(New("a.png", 77));
                // Replace swaps in the 77-wide a.png and leaves the count at 4.
                Assert.Equal(77, form.database.GetFile("a.png").Width);
                Assert.Equal(4, form.database.FileCount);

                Expect(Choose("btnCancel"));
                DropFiles(New("b.png"), New("f.png"));
                // Cancel at the b.png clash also drops f.png, which comes after it.
                Assert.False(form.database.Exists("f.png"), "cancel");

                Expect(Dialog<ExistsChoose>(f => {
                    // The stop button is clicked while the import runs (its Click event; the
                    // clash dialog above keeps the window disabled for a real click).
                    Button stop = Field<Button>(Application.OpenForms.OfType<AddProcess>().Single(), "btnStop");
                    Raise(stop, "OnClick", EventArgs.Empty);
                    Press(f, "btnSkip");
                }));
                // g.png is added before the clash and h.png after it is not, because stop was
                // pressed while the clash dialog was open.
                DropFiles(New("g.png"), New("b.png"), New("h.png"));
                Assert.True(form.database.Exists("g.png"));
                Assert.False(form.database.Exists("h.png"), "stop");
            });
        }

        [Fact]
        public void GetAnotherFileNameFindsTheNextFreeName() {
            // Runs without the UI, on a PicroomDatabase opened directly.
            string dir = FileUtils.CreateTempPath();
            string library = Library(dir, "a.png", "a (1).png", "x(1)(3).jpg");
            PicroomDatabase db = new PicroomDatabase();
            db.Open(library, null);
            // Only the last bracketed number is raised: "a (1).png" gives "a (2).png", and
            // "x(1)(3).jpg" gives "x(1)(4).jpg" with its spacing kept.
            Assert.Equal("a (2).png", db.GetAnotherFileName("a (1).png"));
            Assert.Equal("x(1)(4).jpg", db.GetAnotherFileName("x(1)(3).jpg"));
            db.Close();
        }

        [Fact]
        public void ClipboardImageIsNamedAndAddedAndAnEmptyClipboardSaysSo() {
            Run(() => {
                StartWithTwo();
                // With the clipboard empty, the clipboard import button shows a single message.
                Clipboard.Clear();
                Expect(Message(DialogResult.OK));
                Click(form, "toolImportFromClipboard");
                Assert.Equal("剪贴板中没有图片", Messages.Single());
                Key(list, Keys.V | Keys.Control);

                // Mono's X11 clipboard hands no image over, so the image is given as MainForm's
                // Ctrl+V gives it.
                FormClipboardImage fci = new FormClipboardImage(form);
                // A blank 33x22 bitmap takes the place of the clipboard content.
                fci.ClipBoardImage = new Bitmap(33, 22);
                Expect(Dialog<FormClipboardImage>(f => {
                    // The name is typed without an extension; the picture is stored as a .png, and
                    // its width of 33 confirms it.
                    Field<TextBox>(f, "txtFileName").Text = "剪贴";
                    Press(f, "btnOK");
                }));
                Assert.Equal(DialogResult.OK, fci.ShowDialog(form));
                Assert.Equal(33, form.database.GetFile("剪贴.png").Width);
                Assert.Contains("剪贴.png", Shown(list));
            });
        }

        [Fact]
        public void WebImageIsDownloadedFromMenuAndBrowserDrop() {
            // A local HttpListener on a fixed port answers every path with the same 61x10 PNG,
            // whatever name was asked for.
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:38417/");
            server.Start();
            // Background thread, so it cannot keep the test process alive; server.Stop makes
            // GetContext throw HttpListenerException, which ends the loop.
            new Thread(() => {
                try {
                    while (true) {
                        HttpListenerContext c = server.GetContext();
                        byte[] png = System.IO.File.ReadAllBytes(Picture(FileUtils.CreateTempPath(), "p.png", 61, 10, Color.Black));
                        c.Response.OutputStream.Write(png, 0, png.Length);
                        c.Response.Close();
                    }
                } catch (HttpListenerException) {
                }
            }) { IsBackground = true }.Start();
            try {
                Run(() => {
                    StartWithTwo();
                    // All three attempts happen in one dialog: an empty URL brings the first
                    // message, an unreachable port 1 brings a download failure, and the third URL
                    // succeeds.
                    Expect(Dialog<FormDownload>(f => {
                        f.URL = "";
                        Press(f, "btnDownload");
                        f.URL = "http://127.0.0.1:1/none.png";
                        Press(f, "btnDownload");
                        f.URL = "http://127.0.0.1:38417/pics/web.png";
                        Press(f, "btnDownload");
                    }), Message(DialogResult.OK), Message(DialogResult.OK));
                    Click(form, "mnuImportFromWeb");
                    Assert.Equal("请输入图片地址", Messages[0]);
                    Assert.StartsWith("下载失败", Messages[1]);
                    // The stored name comes from the last segment of the URL path.
                    Assert.Equal(61, form.database.GetFile("web.png").Width);

                    DataObject data = new DataObject();
                    // The drop imitates one from a browser: a page URL plus an HTML fragment whose
                    // img src names the picture.
                    data.SetData("UniformResourceLocator", "http://127.0.0.1:38417/page");
                    data.SetData("HTML Format", "<p><img alt=\"\" src=\"http://127.0.0.1:38417/dropped.png\"></p>");
                    Expect(Dialog<FormDownload>(f => Press(f, "btnDownload")));
                    Drop(list, data);
                    // The name is taken from the img src (dropped.png), not from the page URL.
                    Assert.Contains("dropped.png", Shown(list));
                });
            } finally {
                server.Stop();
            }
        }

        [Fact]
        public void PicturesFromAnotherWindowKeepStarTagsAndTimes() {
            Run(() => {
                StartWithTwo();
                DateTime time = new DateTime(2020, 5, 6, 7, 8, 9);
                // Imitates pictures dragged from another Picroom window, which carry a star count,
                // a tag string and file times along with the path.
                PicroomFileDropObject dropped = new PicroomFileDropObject {
                    FileName = New("w.png"), Star = 4, Tag = "海,山",
                    LastAccessTime = time, LastWriteTime = time.AddDays(1), CreationTime = time.AddDays(2)
                };
                DataObject data = new DataObject();
                // Stored under the form's own PicroomFileDropType format key, as an array of drop
                // objects.
                data.SetData(form.PicroomFileDropType, new[] { dropped });
                Drop(list, data);
                PicroomFile pic = form.database.GetFile("w.png");
                Assert.Equal(4, pic.Star);
                // The comma-separated tag string becomes two tags.
                Assert.Equal(new[] { "海", "山" }, pic.Tags);
                Assert.Equal(time.AddDays(1), pic.LastWriteTime);
                Assert.Equal(time.AddDays(2), pic.CreationTime);
                Assert.Contains("w.png", Shown(list));
            });
        }

        [Fact]
        public void ExportWritesOnePictureOrSeveralIntoAFolder() {
            Run(() => {
                StartWithTwo();
                string target = FileUtils.CreateTempPath();
                list.SelectedIndices.Add(0);
                // With one picture selected the picker returns a file path, and the exported file
                // must hold exactly the stored bytes.
                Expect(PickFile(Path.Combine(target, "one.png")));
                Click(form, "toolExportFiles");
                Assert.Equal(form.database.GetFile("a.png").Bytes, System.IO.File.ReadAllBytes(Path.Combine(target, "one.png")));

                // An existing a.png in the folder forces a clash when both pictures are exported
                // to it.
                System.IO.File.WriteAllText(Path.Combine(target, "a.png"), "old");
                list.SelectedIndices.Add(1);
                // With two pictures selected the picker returns a folder; Rename keeps the old
                // file and writes "a (1).png" beside it.
                Expect(PickFile(target), Choose("btnRename"));
                Click(form, "toolExportFiles");
                Assert.Equal("old", System.IO.File.ReadAllText(Path.Combine(target, "a.png")));
                Assert.True(System.IO.File.Exists(Path.Combine(target, "a (1).png")));
                Assert.True(System.IO.File.Exists(Path.Combine(target, "b.png")));
            });
        }

        [Fact]
        public void RenameRefusesInvalidNamesAndOffersFreeNames() {
            Run(() => {
                StartWithTwo();
                list.SelectedIndices.Add(0);
                // "x:y" and " " are each refused with a message; "b" clashes with b.png, and the
                // third message offers "b (1).png", which Yes accepts.
                Expect(Input("x:y"), Message(DialogResult.OK), Input(" "), Message(DialogResult.OK), Input("b"), Message(DialogResult.Yes));
                Key(list, Keys.F2);
                Assert.Contains("b (1).png", Messages[2]);
                Assert.Equal(new[] { "b (1).png", "b.png" }, Shown(list));
                // The extension is kept and the renamed item stays at index 0.
                Assert.Equal("b (1).png", list.VirtualItems[0].Text);

                list.SelectedIndices.Add(1);
                Expect(Input("z"));
                Click(form, "cntmnuFileRename");
                // Renaming two pictures to "z" numbers them "z (1).png" and "z (2).png" without a
                // clash prompt.
                Assert.Equal(new[] { "z (1).png", "z (2).png" }, Shown(list));
            });
        }

        [Fact]
        public void DeleteRemovesPicturesAndSelectsTheNext() {
            Run(() => {
                dir = FileUtils.CreateTempPath();
                // Four pictures, so a picture remains after each of the two deletions.
                form = StartWith(Library(dir, "a.png", "b.png", "c.png", "d.png"));
                list = Field<VirtualPicroomListView>(form, "lstFiles");
                list.SelectedIndices.Add(0);
                Expect(Dialog<FormDeleteFile>(f => Press(f, "btnOK")));
                Key(list, Keys.Delete);
                Assert.Equal(new[] { "b.png", "c.png", "d.png" }, Shown(list));
                Assert.False(form.database.Exists("a.png"));
                // After a.png is deleted from the list, the selection moves to the next picture,
                // b.png.
                Assert.Equal("b.png", list.FirstSelectedItem.PhotoInfo.FileName);

                form.ShowPhoto(list.VirtualItems[0]);
                Expect(Dialog<FormDeleteFile>(f => Press(f, "btnOK")));
                Click(form, "mnuSingleViewDelete");
                Assert.Equal(new[] { "c.png", "d.png" }, Shown(list));
                // Deleting from the single view moves the view on to the next picture, c.png.
                Assert.Equal("c.png", form.SingleViewFile.FileName);
                Assert.Equal(2, form.database.FileCount);
            });
        }

        [Fact]
        public void LibraryPropertiesOptimizeAndAbout() {
            Run(() => {
                StartWithTwo();
                Expect(Dialog<FormAlbumInfo>(f => {
                    // The information dialog shows the file count and the library version 2.2.
                    Assert.Equal("2 张", Field<Label>(f, "labFileCount").Text);
                    Assert.Equal("2.2", Field<Label>(f, "labVersion").Text);
                    Press(f, "btnOK");
                }));
                Click(form, "mnuFileAttr");

                // a.png is moved behind b.png, so optimizing has an order to renumber.
                form.database.MoveAfter(new[] { form.database.GetFile("a.png") }, form.database.GetFile("b.png"));
                Expect(Message(DialogResult.OK));
                Click(form, "mnuFileOptimize");
                // Optimize runs while a FormLoading window is shown and the form is disabled, so
                // the test waits for both to end before reading Seq.
                WaitFor(() => form.Enabled && !Application.OpenForms.OfType<FormLoading>().Any(f => f.Visible));
                // Seq is renumbered to 1 and 2, and the moved order is kept with b.png first.
                Assert.Equal(new[] { 1d, 2d }, form.database.GetFiles().Select(f => f.Seq));
                Assert.Equal("b.png", form.database.GetFiles()[0].FileName);

                Expect(Dialog<FormAbout>(f => {
                    // The about box shows the four-part assembly version.
                    Assert.Contains("2.2.0.0", Field<Label>(f, "labVersion").Text);
                    Press(f, "btnOK");
                }));
                Click(form, "mnuHelpAbout");
            });
        }

        [Fact]
        public void WallpaperIsWrittenAsBmpAndHandedToTheDesktop() {
            Run(() => {
                StartWithTwo();
                string record = Path.Combine(dir, "wallpaper.txt");
                // The test reads, from the file named by PICROOM_WALLPAPER_RECORD, the path of the
                // bitmap that was set as wallpaper.
                Environment.SetEnvironmentVariable("PICROOM_WALLPAPER_RECORD", record);
                list.SelectedIndices.Add(1);
                Click(form, "cntmnuFileSetWallpaper");
                string bmp = System.IO.File.ReadAllText(record).Trim();
                Assert.EndsWith(".bmp", bmp);
                using (Bitmap wallpaper = new Bitmap(bmp)) {
                    // The bmp must be 40x30 with a red pixel at (5, 5).
                    Assert.Equal(new Size(40, 30), wallpaper.Size);
                    Assert.Equal(Color.Red.ToArgb(), wallpaper.GetPixel(5, 5).ToArgb());
                }
            });
        }
    }
}
