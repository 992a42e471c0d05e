/*
 * Drives the main window's content-area menu actions from start to finish against real files, the
 * real clipboard, the current user's registry and programs found through PATH. Every test starts
 * from OpenWithSelectedItem, which writes an empty index, adds one prop with its thumbnail to the
 * browser and clicks it, so each action has exactly one selected item. Each test first writes the
 * form's option fields and then clicks an entry or calls its opening handler, so the action sees
 * those options. Tests that change PATH or the registry put PATH back and remove the key in
 * finally blocks.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Advanced_Library.Tests
{
    public class AppsTests
    {
        /// <summary>
        /// Absolute path five directory levels above the test assembly's base directory;
        /// GetFullPath collapses the ".." parts so the folder can go on PATH.
        /// </summary>
        static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));

        /// <summary>A main window showing a content folder with "red hat.pp2" (and its thumbnail) selected.</summary>
        static Form1 OpenWithSelectedItem(out string item)
        {
            // An empty index at version 1.3 in a new settings folder, written before the form is
            // created, so the window opens with nothing indexed.
            Sandbox.File(Sandbox.NewSettings(), "library_index.xml", "<root version=\"1.3\"/>");
            string content = Sandbox.NewFolder();
            // item returns the prop's full path, which the tests compare with what each action
            // passes on.
            item = Sandbox.File(content, "red hat.pp2", "{}");
            // The .png with the prop's base name is its thumbnail, which the copy test expects to
            // travel with the prop.
            Sandbox.File(content, "red hat.png", "png");
            Form1 form = new Form1();
            form.Show();
            MyImageList mil = Sandbox.Get<MyImageList>(form, "milBrowser");
            // Added under node path "props"; as the only item, it fills the first cell.
            mil.AddImage(new FileInfo(item), "props", false);
            // A left press at (10, 10) lands in the first cell and selects the prop, which the
            // item entries then act on.
            Sandbox.Call(mil, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            return form;
        }

        static string WaitForFile(string path)
        {
            // Polls at most 50 times, 100 ms apart (about five seconds), for a file that a started
            // process writes.
            for (int i = 0; i < 50 && !File.Exists(path); i++)
                Thread.Sleep(100);
            // If the file never appears, ReadAllText throws and the test fails; Trim drops a
            // trailing newline the writer may add.
            return File.ReadAllText(path).Trim();
        }

        [Fact]
        public void DazStudioLoadReachesTheDrpcListenerOnItsPort()
        {
            string item;
            // The listener is disposed after the form, because nested using blocks dispose in
            // reverse order.
            using (PoserTests.Rpcd rpcd = new PoserTests.Rpcd().Start())
            using (Form1 form = OpenWithSelectedItem(out item))
            {
                // Cast to ushort to match the field it is written into.
                Sandbox.Set(form, "iDrpcPort", (ushort)rpcd.Port);
                Sandbox.Set(form, "bEnableDRPC", true);
                Sandbox.Click(form, "tsmiLoadDAZ");
                // The listener's record of requests must equal the selected file's full path.
                Assert.Equal(item, rpcd.Requests);
            }
        }

        [Fact]
        public void CopyToClipboardPutsTheFullPath()
        {
            string item;
            using (Form1 form = OpenWithSelectedItem(out item))
            {
                // The clipboard entry is controlled by this option.
                Sandbox.Set(form, "bEnableClipboard", true);
                Sandbox.Click(form, "tsmiCopyToClipboard");
                // The clipboard gets the full path, not only the file name.
                Assert.Equal(item, Clipboard.GetText());
            }
        }

        [Fact]
        public void ContentMenuEnablesItemEntriesOnlyForASelection()
        {
            string item;
            using (Form1 form = OpenWithSelectedItem(out item))
            {
                Sandbox.Set(form, "bEnableClipboard", true);
                // The opening handler is called directly with the form as sender and a fresh
                // CancelEventArgs, so it sets each entry's Enabled state from the current
                // selection.
                Sandbox.Call(form, "cmBrowser_Opening", form, new System.ComponentModel.CancelEventArgs());
                Assert.True(Sandbox.Get<ToolStripMenuItem>(form, "tsmiLoad").Enabled);
                // Clearing the browser leaves no selection, so the second opening must disable the
                // item entries.
                Sandbox.Get<MyImageList>(form, "milBrowser").ClearImages();
                Sandbox.Call(form, "cmBrowser_Opening", form, new System.ComponentModel.CancelEventArgs());
                Assert.False(Sandbox.Get<ToolStripMenuItem>(form, "tsmiLoad").Enabled);
                Assert.False(Sandbox.Get<ToolStripMenuItem>(form, "tsmiExploreFolder").Enabled);
            }
        }

        [Fact]
        public void CopyToFolderCopiesWithThumbnailOrMakesAResolvableShortcut()
        {
            string item;
            using (Form1 form = OpenWithSelectedItem(out item))
            {
                // Two empty target folders: one receives plain copies, the other receives
                // shortcuts.
                string copies = Sandbox.NewFolder(), links = Sandbox.NewFolder();
                Sandbox.Set(form, "bEnableFolder", true);
                Sandbox.Set(form, "sRuntimeFolder1", copies);
                // An empty second folder leaves that slot unset, and the opening handler then
                // disables its Clear entry.
                Sandbox.Set(form, "sRuntimeFolder2", "");
                Sandbox.Set(form, "sRuntimeFolder3", links);
                Sandbox.Set(form, "bRuntimeFolder3ShortCut", true);
                // The opening handler names each Clear entry after its folder, as the next check
                // shows for the third slot.
                Sandbox.Call(form, "cmBrowser_Opening", form, new System.ComponentModel.CancelEventArgs());
                Assert.Equal("Clear " + links, Sandbox.Get<ToolStripMenuItem>(form, "tsmiClearFolder3").Text);
                Assert.False(Sandbox.Get<ToolStripMenuItem>(form, "tsmiClearFolder2").Enabled);

                // Clicking the parent entry copies to the first folder, and the thumbnail is
                // copied along with the prop.
                Sandbox.Click(form, "tsmiCopyToRuntimeFolder");
                Assert.Equal(new[] { "red hat.png", "red hat.pp2" }, Array.ConvertAll(Directory.GetFiles(copies), Path.GetFileName));
                ToolStripMenuItem folders = Sandbox.Get<ToolStripMenuItem>(form, "tsmiCopyToRuntimeFolder");
                // Index 1 holds the third folder, so the unset second slot gets no entry between
                // the first and the third.
                Assert.Equal(links, folders.DropDownItems[1].Text);
                folders.DropDownItems[1].PerformClick();
                // In shortcut mode the target gets "red hat.pp2.lnk" (the file name plus .lnk),
                // and it resolves back to the original path.
                Assert.Equal(item, Util.GetShortcutTarget(new Shell32.ShellClass(), links, "red hat.pp2.lnk"));
            }
        }

        [Fact]
        public void ClearFolderRemovesFilesButLeavesSubfolders()
        {
            string item;
            using (Form1 form = OpenWithSelectedItem(out item))
            {
                string folder = Sandbox.NewFolder();
                Sandbox.File(folder, "walk.pz2", "{}");
                // A file inside a subfolder, which the clear must leave in place.
                Sandbox.File(folder, "hats/hat.pp2", "{}");
                Sandbox.Set(form, "sRuntimeFolder2", folder);
                // Index 1 is zero-based and selects sRuntimeFolder2, the folder set just above.
                Sandbox.Call(form, "ClearRuntimeFolder", 1);
                Assert.Empty(Directory.GetFiles(folder));
                Assert.True(File.Exists(Path.Combine(folder, "hats/hat.pp2")));
            }
        }

        [Fact]
        public void ExploreFolderReachesTheStandIn()
        {
            string item, log = Path.Combine(Sandbox.NewFolder(), "explorer.log");
            string path = Environment.GetEnvironmentVariable("PATH");
            // Stubs goes first on PATH, so a program the form starts by name is looked up there
            // first.
            Environment.SetEnvironmentVariable("PATH", Stubs + ":" + path);
            // The test expects the started program to write its argument into the file named here.
            Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
            try
            {
                using (Form1 form = OpenWithSelectedItem(out item))
                {
                    Sandbox.Click(form, "tsmiExploreFolder");
                    // Explore opens the folder that contains the item, not the item itself.
                    Assert.Equal(Path.GetDirectoryName(item), WaitForFile(log));
                }
            }
            finally
            {
                // PATH is put back even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void OpenWithListsTheProgramsRegisteredForTheExtension()
        {
            string item, log = Path.Combine(Sandbox.NewFolder(), "program.log");
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Stubs + ":" + path);
            Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
            // The per-user OpenWithList for .pp2 under the shell's FileExts key.
            const string openWith = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pp2\OpenWithList";
            using (RegistryKey list = Registry.CurrentUser.CreateSubKey(openWith))
            {
                // Value "a" names explorer.exe, and MRUList "a" makes it the only listed entry, so
                // exactly one program is registered.
                list.SetValue("a", "explorer.exe");
                list.SetValue("MRUList", "a");
            }
            try
            {
                using (Form1 form = OpenWithSelectedItem(out item))
                {
                    ToolStripMenuItem load = Sandbox.Get<ToolStripMenuItem>(form, "tsmiLoad"), more = Sandbox.Get<ToolStripMenuItem>(form, "tsmiMore");
                    // Counted before the handler runs, to show that opening tsmiLoad adds nothing
                    // to its drop-down.
                    int loadItems = load.DropDownItems.Count;
                    Sandbox.Call(form, "ProgramsForFileType_OnOpening", load, EventArgs.Empty);
                    // tsmiMore is opened twice; the checks below must still hold after the second
                    // opening, when the list was already built once.
                    Sandbox.Call(form, "ProgramsForFileType_OnOpening", more, EventArgs.Empty);
                    Sandbox.Call(form, "ProgramsForFileType_OnOpening", more, EventArgs.Empty);
                    Assert.Equal(loadItems, load.DropDownItems.Count);
                    // The last entry is the registered program, labelled with its executable name
                    // without ".exe".
                    ToolStripItem program = more.DropDownItems[more.DropDownItems.Count - 1];
                    Assert.Equal("explorer", program.Text);
                    Assert.Equal("Open with Applications", more.DropDownItems[more.DropDownItems.Count - 2].Tag);
                    // The click runs explorer, found through PATH, with the item's full path as
                    // its argument.
                    program.PerformClick();
                    Assert.Equal(item, WaitForFile(log));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                // Deletes the whole key this test created, values included.
                Registry.CurrentUser.DeleteSubKeyTree(openWith);
            }
        }

        [Fact]
        public void Carrara6ImportTypeFollowsTheModifierKeysHeld()
        {
            string item;
            using (Form1 form = OpenWithSelectedItem(out item))
            {
                Sandbox.Set(form, "kCarrara6ImportShortcut", Keys.Control | Keys.I);
                // Type 1 is off, type 3 is on with Shift, the regular button is on with Control
                // and the clip button is off, so each of Shift and Control maps to one enabled
                // choice and no modifier maps to none.
                Sandbox.Set(form, "bCarrara6ImportFileType1", false);
                Sandbox.Set(form, "bCarrara6ImportFileType3", true);
                Sandbox.Set(form, "kCarrara6ImportFileType3", Keys.Shift);
                Sandbox.Set(form, "bCarrara6ImportButtonRegular", true);
                Sandbox.Set(form, "kCarrara6ImportButtonRegular", Keys.Control);
                Sandbox.Set(form, "bCarrara6ImportButtonClip", false);
                Sandbox.Set(form, "kCarrara6ImportButtonClip", Keys.None);
                // Shift matches kCarrara6ImportFileType3 and yields 2; Control matches the regular
                // button and yields 3. Call returns these as boxed ints.
                Assert.Equal(2, Sandbox.Call(form, "Carrara6ImportType", Keys.Shift));
                Assert.Equal(3, Sandbox.Call(form, "Carrara6ImportType", Keys.Control));
                // no enabled type for "no modifier": the click stops before Carrara's window
                Sandbox.Click(form, "tsmiLoadCarrara6");
                // Only the start of the status text is fixed; the rest of the message may vary.
                Assert.StartsWith("No Carrara 6 import type", Sandbox.Get<ToolStripLabel>(form, "tslStatus").Text);
            }
        }

        [Fact]
        public void Carrara6EntryIsEnabledByAButtonImportAlone()
        {
            string item;
            using (Form1 form = OpenWithSelectedItem(out item))
            {
                // With no shortcut and both button imports off, nothing can trigger an import, so
                // the entry starts disabled.
                Sandbox.Set(form, "kCarrara6ImportShortcut", Keys.None);
                Sandbox.Set(form, "bCarrara6ImportButtonRegular", false);
                Sandbox.Set(form, "bCarrara6ImportButtonClip", false);
                Assert.False(Sandbox.Get<ToolStripMenuItem>(form, "tsmiLoadCarrara6").Enabled);
                // Ticking the clip checkbox enables the entry at once, with no menu opening in
                // between.
                Sandbox.Get<CheckBox>(form, "cbCarrara6ImportButtonClip").Checked = true;
                Assert.True(Sandbox.Get<ToolStripMenuItem>(form, "tsmiLoadCarrara6").Enabled);
            }
        }

        [Fact]
        public void CarraraImportCharacterKeepsItsKeyAndModifiers()
        {
            string item;
            using (Form1 form = OpenWithSelectedItem(out item))
            {
                ShortcutTextbox box = Sandbox.Get<ShortcutTextbox>(form, "sctbCarraraSCImportChar");
                box.Keys = Keys.Control | Keys.L;
                // Leaving the box stores its keys into the form's fields.
                Sandbox.Call(form, "sctbCarraraSCImportChar_Leave", box, EventArgs.Empty);
                // Masking with KeyCode strips the modifier bits, so this checks the key alone.
                Assert.Equal(Keys.L, Sandbox.Get<Keys>(form, "kCarraraSCImportChar") & Keys.KeyCode);
                // Control is kept as a separate flag.
                Assert.True(Sandbox.Get<bool>(form, "bCarraraSCImportCtrl"));
            }
        }
    }
}
