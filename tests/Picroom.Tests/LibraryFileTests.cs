/*
 * Exercises the library file through MainForm: the cover page with recent libraries, create, open
 * from the menu and the command line, password prompts, setting, changing and removing the
 * password, upgrading older versions, refusing newer ones, and exit. OldLibrary turns a normal
 * library into a plain file of an older version by working on the SQLite file directly. Immutable
 * makes a file or folder unwritable around a body so that open or encrypt fails. IsPlainSQLite
 * checks whether the file begins with the plain SQLite header, so tests can tell the file stays
 * encrypted even when no user password is set.
 */
using System;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Picroom.IO;
using Picroom.Properties;
using Picroom.Util;
using Xunit;
using static Picroom.Tests.Ui;

namespace Picroom.Tests {
    /// <summary>
    /// The library file through MainForm: create, open, password, upgrade, close.
    /// </summary>
    public class LibraryFileTests {
        /// <summary>A plain (unencrypted) library of an older version: 2.1, or 2.0 without Seq.</summary>
        private static string OldLibrary(string version) {
            string path = Library(FileUtils.CreateTempPath(), "a.png", "b.png");
            // The connection is keyed with the HashProvider hash of an empty password before Open,
            // and ChangePassword(null) then writes the file back unencrypted.
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + path)) {
                c.SetPassword(global::Selnevan.Security.HashProvider.ToHashString(string.Empty));
                c.Open();
                c.ChangePassword((string)null);
                // Overwrites the Version row; a 2.0 library also loses the Seq column of Files.
                Exec(c, "update Picroom set Value='" + version + "' where Key='Version'");
                if (version == "2.0") {
                    Exec(c, "ALTER TABLE Files DROP COLUMN Seq");
                }
            }
            // Closes pooled connections so the file is no longer held when the form opens it.
            SQLiteConnection.ClearAllPools();
            return path;
        }

        private static void Exec(SQLiteConnection c, string sql) {
            using (SQLiteCommand command = c.CreateCommand()) {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Runs body while path cannot be written, not even by root (chattr +i).</summary>
        private static void Immutable(string path, Action body) {
            // Sets the Linux immutable attribute; the finally block clears it again even when the
            // body fails, so later steps and cleanup can write the path.
            System.Diagnostics.Process.Start("chattr", "+i " + path).WaitForExit();
            try {
                body();
            } finally {
                System.Diagnostics.Process.Start("chattr", "-i " + path).WaitForExit();
            }
        }

        private static bool IsPlainSQLite(string path) {
            // Reads the first 15 bytes and compares them with "SQLite format 3", the text that
            // begins an unencrypted SQLite file; an encrypted file does not start with it.
            byte[] head = new byte[15];
            using (FileStream fs = File.OpenRead(path)) {
                fs.Read(head, 0, head.Length);
            }
            return Encoding.ASCII.GetString(head) == "SQLite format 3";
        }

        [Fact]
        public void StartShowsCoverWithRecentLibraries() {
            Run(() => {
                string library = Library(FileUtils.CreateTempPath());
                // One recent library, so the cover shows exactly one link.
                Settings.Default.RecentFiles = new StringCollection { library };
                MainForm form = Start();
                Assert.Equal(MainForm.ViewModeType.COVER, form.ViewMode);
                LinkLabel link = Field<FlowLayoutPanel>(form, "panRecentFiles").Controls.OfType<LinkLabel>().Single();
                Assert.Equal("lib", link.Text);
                // The link's click handler is called through reflection with the link's first
                // Link.
                Call(form, "recentLink_LinkClicked", link, new LinkLabelLinkClickedEventArgs(link.Links[0], MouseButtons.Left));
                Opened(form);
                Assert.Equal(library, form.database.FileName);
            });
        }

        [Fact]
        public void NewCreatesEncryptedEmptyLibraryAndOpensIt() {
            Run(() => {
                string path = Path.Combine(FileUtils.CreateTempPath(), "new.picroom");
                MainForm form = Start();
                Expect(PickFile(path));
                Click(form, "mnuFileCreate");
                Opened(form);
                Assert.Contains(path, form.Text);
                Assert.Equal(0, form.database.FileCount);
                Assert.False(form.database.HasPassword);
                // Even with no password the new file must not be a plain SQLite file.
                Assert.False(IsPlainSQLite(path));
            });
        }

        [Fact]
        public void OpenFromMenuAndCommandLine() {
            Run(() => {
                string library = Library(FileUtils.CreateTempPath(), "a.png");
                MainForm form = Start();
                Expect(PickFile(library));
                Click(form, "mnuFileOpen");
                Opened(form);
                Assert.Equal(library, form.database.FileName);
                // Opening from the menu puts the library first in the recent list.
                Assert.Equal(library, Settings.Default.RecentFiles[0]);
                form.Close();

                // The second form gets the library path at start, as from the command line.
                MainForm second = Start(library);
                Opened(second);
                Assert.Equal(library, second.database.FileName);

                Expect(Message(DialogResult.OK));
                // Opening an unwritable library shows one message and leaves the database closed.
                Immutable(library, () => second.Open(library));
                Assert.False(second.database.IsOpen);
            });
        }

        [Fact]
        public void PasswordIsAskedAgainWhenWrongAndCancelLeavesNothingOpen() {
            Run(() => {
                string library = Library(FileUtils.CreateTempPath(), "a.png");
                PicroomDatabase db = new PicroomDatabase();
                db.Open(library, null);
                db.ChangePassword("secret");
                db.Close();

                MainForm form = Start();
                // The wrong password is refused and asked for again; the second answer opens the
                // library.
                Expect(Input("wrong"), Input("secret"));
                form.Open(library);
                Opened(form);
                Assert.True(form.database.HasPassword);
                form.database.Close();

                // Cancelling the prompt leaves no library open and the form on the cover.
                Expect(Dialog<FormInput>(f => f.DialogResult = DialogResult.Cancel));
                form.Open(library);
                Pump();
                Assert.False(form.database.IsOpen);
                Assert.Equal(MainForm.ViewModeType.COVER, form.ViewMode);
            });
        }

        [Fact]
        public void SecurityMenuSetsChangesAndRemovesThePassword() {
            Run(() => {
                string library = Library(FileUtils.CreateTempPath(), "a.png");
                MainForm form = StartWith(library);

                // Two different entries are refused with a message and no password is set.
                Expect(Input("one"), Input("two"), Message(DialogResult.OK));
                Click(form, "mnuSecuritySetPwd");
                Assert.Contains("不一致", Messages.Single());
                Assert.False(form.database.HasPassword);

                // Encrypting fails in a folder that cannot be written: the error is shown.
                Expect(Input("one"), Input("one"), Message(DialogResult.OK));
                Immutable(Path.GetDirectoryName(library), () => {
                    Click(form, "mnuSecuritySetPwd");
                    Opened(form);
                });
                form.database.Close();
                form.Open(library);
                Opened(form);

                // Each set, change and removal is checked by closing the library and opening it
                // again with the new password, or with none.
                Expect(Input("one"), Input("one"));
                Click(form, "mnuSecuritySetPwd");
                Opened(form);
                Assert.True(form.database.HasPassword);
                form.database.Close();
                Expect(Input("one"));
                form.Open(library);
                Opened(form);

                Expect(Input("two"), Input("two"));
                Click(form, "mnuSecurityChgPwd");
                Opened(form);
                form.database.Close();
                Expect(Input("two"));
                form.Open(library);
                Opened(form);

                Click(form, "mnuSecurityDelPwd");
                Opened(form);
                Assert.False(form.database.HasPassword);
                form.database.Close();
                form.Open(library);
                Opened(form);
                Assert.False(form.database.HasPassword);
                // With the password removed the file is still encrypted.
                Assert.False(IsPlainSQLite(library));
            });
        }

        [Theory]
        [InlineData("2.1")]
        [InlineData("2.0")]
        public void OldLibraryIsUpgradedAndOpened(string version) {
            // Under a culture that writes 2,2.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            try {
                Run(() => {
                    string library = OldLibrary(version);
                    MainForm form = Start();
                    Expect(Message(DialogResult.Yes));
                    form.Open(library);
                    Opened(form);
                    // The upgrade finishes after Open returns, so the test waits for FileVersion
                    // to reach 2.2.
                    WaitFor(() => form.database.FileVersion == 2.2);
                    Assert.Equal(new[] { "a.png", "b.png" }, form.database.GetFiles().Select(f => f.FileName));
                    form.Close();

                    // Opening the file again without the form confirms that 2.2 was stored and the
                    // file is encrypted.
                    PicroomDatabase db = new PicroomDatabase();
                    db.Open(library, null);
                    Assert.Equal(2.2, db.FileVersion);
                    db.Close();
                    Assert.False(IsPlainSQLite(library));
                });
            } finally {
                // Reset in finally so the other tests do not run under the German culture.
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }

        [Fact]
        public void VersionRulesOfOpen() {
            PicroomDatabase db = new PicroomDatabase();
            db.Open(Library(FileUtils.CreateTempPath()), null);
            // Upgrading a library that is already current throws VersionException.
            Assert.Throws<VersionException>(() => db.UpgradeVersion());
            db.Close();

            // A version above the app's own is refused with one message and nothing is opened.
            string library = OldLibrary("9.9");
            Run(() => {
                MainForm form = Start();
                Expect(Message(DialogResult.OK));
                form.Open(library);
                Assert.Contains("新版", Messages.Single());
                Assert.False(form.database.IsOpen);
            });
        }

        [Fact]
        public void ExitCommitsAndKeepsWindowSizeAndClearRecentEmptiesTheList() {
            Run(() => {
                string library = Library(FileUtils.CreateTempPath(), "a.png");
                MainForm form = StartWith(library);
                form.Size = new Size(800, 600);
                // Only the in-memory star is changed; reopening the file afterwards shows that
                // exit wrote it to the library.
                form.database.GetFiles()[0].Star = 4;
                Click(form, "mnuFileExit");
                Pump();
                Assert.False(form.database.IsOpen);
                Settings.Default.Reload();
                // Exit saved the window size, the recent list and the visibility of the recent
                // list.
                Assert.Equal(new Size(800, 600), Settings.Default.WindowSize);
                Assert.Equal(library, Settings.Default.RecentFiles[0]);
                Assert.True(Settings.Default.RecentFilesVisible);

                PicroomDatabase db = new PicroomDatabase();
                db.Open(library, null);
                Assert.Equal(4, db.GetFile("a.png").Star);
                db.Close();

                form = Start();
                ToolStripMenuItem recent = Field<ToolStripMenuItem>(form, "mnuFileRecentOpen");
                recent.ShowDropDown();
                // The last entry of the recent menu clears the list, and the cover panel empties
                // with it.
                recent.DropDownItems.Cast<ToolStripItem>().Last().PerformClick();
                Assert.Empty(Settings.Default.RecentFiles);
                Assert.Empty(Field<FlowLayoutPanel>(form, "panRecentFiles").Controls);
            });
        }
    }
}
