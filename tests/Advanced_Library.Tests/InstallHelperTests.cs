/*
 * Drives the runtime installation helper window through its real controls, using a fresh settings
 * folder and a sandbox folder tree, and checks copying, overwriting, references and folder memory.
 * The constructor builds a lower-case runtime folder and a downloaded pack folder, and writes a
 * runtime settings file that lists the runtime's parent. Start then shows the helper, picks the
 * first runtime and builds the new-content tree from the pack, so every test that uses the window
 * must call Start first. Helpers reach private controls and methods by name through Sandbox. They
 * answer modal dialogs from a WinForms timer, because the click that opens a dialog does not
 * return until that dialog closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Advanced_Library.Properties;
using Xunit;

namespace Advanced_Library.Tests
{
    /// <summary>
    /// The installation helper as Program starts it (behind the expiry check), on a fresh settings
    /// folder with one lower-case runtime and a downloaded content folder.
    /// </summary>
    public class InstallHelperTests : IDisposable
    {
        /// <summary>
        /// runtime is the lower-case runtime folder under root/poser, and pack is the folder the
        /// new-content tree is built from; the constructor sets both.
        /// </summary>
        string runtime, pack;
        /// <summary>
        /// Stays null until Start runs, which is why Dispose checks it; the reference-ranking test
        /// never opens the window.
        /// </summary>
        RuntimeInstallationHelper rih;

        public InstallHelperTests()
        {
            string settings = Sandbox.NewSettings();
            string root = Sandbox.NewFolder();
            // The settings file below lists root/poser, one level above this folder, so the helper
            // gets only the parent of the runtime.
            runtime = Path.Combine(root, "poser", "runtime");
            pack = Path.Combine(root, "dl", "pack");
            // libraries/pose starts out empty; the reference test later writes its mypose.lnk
            // shortcut here.
            Directory.CreateDirectory(Path.Combine(runtime, "libraries", "pose"));
            // This existing file is the target that the reference tests expect a missing
            // :runtime:textures:old:skin.jpg reference to be corrected to.
            Sandbox.File(runtime, "textures/new/skin.jpg", "");
            // The pack mirrors the runtime layout: textures/skin2 is where copied files land, and
            // pose/mypose is the folder that gets referenced later.
            Directory.CreateDirectory(Path.Combine(pack, "textures", "skin2"));
            Directory.CreateDirectory(Path.Combine(pack, "pose", "mypose"));
            Sandbox.File(settings, "RuntimeSettings.xml", "<root><path>" + Path.Combine(root, "poser") + "</path></root>");
        }

        /// <summary>Created in the test itself, on the thread that pumps its messages.</summary>
        void Start()
        {
            rih = new RuntimeInstallationHelper();
            rih.Show();
            // Setting SelectedIndex raises the combo's selection change; the reference test later
            // calls that handler directly to reload the library tree.
            Sandbox.Get<ToolStripComboBox>(rih, "cbRuntimes").SelectedIndex = 0;
            // BuildNewTree is private, so it is invoked by name, with the pack folder as the root
            // of the new-content tree.
            Sandbox.Call(rih, "BuildNewTree", pack);
        }

        public void Dispose()
        {
            if (rih != null) rih.Dispose();
        }

        TreeNode NewNode(params string[] path)
        {
            // Walks down from the single root by node text; Single throws if a name is missing or
            // appears twice, so the test fails at the lookup rather than at a later step.
            TreeNode node = Sandbox.Get<TreeView>(rih, "tvNew").Nodes[0];
            foreach (string name in path)
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            return node;
        }

        /// <summary>Clicks item, and handles the modal dialog T it opens until handle returns true.</summary>
        void WithDialog<T>(string item, Func<T, bool> handle) where T : Form
        {
            // This deadline closes the dialog even while handle keeps returning false, so a dialog
            // that never reaches the wanted state cannot hang the test for more than about 20
            // seconds.
            DateTime end = DateTime.Now.AddSeconds(20);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The ticks run inside the modal loop that the click below starts, because that
                // click only returns once the dialog closes.
                timer.Tick += (s, e) =>
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                    // handle runs on every tick while the dialog is open; returning false just
                    // waits another 100 ms.
                    if (dialog != null && (handle(dialog) || DateTime.Now > end))
                    {
                        timer.Stop();
                        dialog.Close();
                    }
                };
                timer.Start();
                // Blocks until the dialog is closed; only then does the using block dispose the
                // timer.
                Sandbox.Click(rih, item);
            }
        }

        /// <summary>Clicks Change Folder and picks path in its dialog; returns the folder the dialog opened at.</summary>
        string ChangeFolder(string path)
        {
            FolderBrowserDialog fbd = Sandbox.Get<FolderBrowserDialog>(rih, "fbdInstall");
            // okButton is read as a named member of the dialog object, so the test can press OK
            // without a user.
            Button ok = Sandbox.Get<Button>(fbd, "okButton");
            string opened = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Acts only once the OK button is showing, and only once in all: after the
                    // first pass opened is set, so later ticks return early.
                    if (!ok.Visible || opened != null) return;
                    // Records the folder the dialog started at before overwriting it; the
                    // remembered-folder test compares this value.
                    opened = fbd.SelectedPath;
                    fbd.SelectedPath = path;
                    ok.PerformClick();
                };
                timer.Start();
                Sandbox.Click(rih, "changeFolderToolStripMenuItem");
            }
            // Stays null if no tick ever saw the OK button visible.
            return opened;
        }

        [Fact]
        public void ChangedFolderIsRememberedByTheNextHelper()
        {
            // a new helper process on a fresh settings folder has read no setting yet
            foreach (FileInfo config in Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).GetFiles("user.config", SearchOption.AllDirectories))
                config.Delete();
            // After the user.config files are deleted, Reload makes Settings.Default drop any
            // values cached by earlier tests.
            Settings.Default.Reload();
            Start();
            ChangeFolder(pack);
            // The second helper starts only after the first is disposed and the settings are
            // reloaded from disk. The chosen folder can therefore come back only if it was written
            // to user.config.
            rih.Dispose();
            Settings.Default.Reload();
            Start();
            // The dialog must open at pack the second time, which the new helper can only know
            // from the stored setting.
            Assert.Equal(pack, ChangeFolder(pack));
            // A colour setting must still hold its default of white after the save-and-reload
            // round trip.
            Assert.Equal(Color.White, Settings.Default.cTreesBackground);
        }

        [Fact]
        public void LibraryMenuDoesNotOpenOverEmptySpace()
        {
            Start();
            TreeView library = Sandbox.Get<TreeView>(rih, "tvUSLibrary");
            ContextMenuStrip menu = Sandbox.Get<ContextMenuStrip>(rih, "cmsRuntime");
            // The point is 5 pixels above the bottom-left corner of the library tree, below its
            // nodes, so no node lies under it.
            Point empty = new Point(5, library.ClientSize.Height - 5);
            // The cursor is placed at the same spot, so the menu finds empty space whether it
            // checks the cursor or the position passed to Show.
            Cursor.Position = library.PointToScreen(empty);
            menu.Show(library, empty);
            // Lets the menu's opening events run before its visibility is read.
            Application.DoEvents();
            Assert.False(menu.Visible);
        }

        [Fact]
        public void CopyToRuntime()
        {
            Start();
            Sandbox.File(pack, "textures/skin2/b.jpg", "new");
            // Selecting the top textures node moves its whole subtree, so b.jpg lands in
            // runtime/textures/skin2 with its relative path kept.
            Sandbox.Get<TreeView>(rih, "tvNew").SelectedNode = NewNode("textures");
            Sandbox.Click(rih, "moveToRuntimeToolStripMenuItem");
            Assert.Equal("new", File.ReadAllText(Path.Combine(runtime, "textures", "skin2", "b.jpg")));
        }

        [Fact]
        public void ExistingFilesAreOverwrittenOnlyWhenChosen()
        {
            Start();
            // Of the three pack files, b and c clash with old runtime copies and d has no copy in
            // the runtime.
            foreach (string name in new[] { "b.jpg", "c.jpg", "d.jpg" })
                Sandbox.File(pack, "textures/skin2/" + name, "new");
            Sandbox.File(runtime, "textures/skin2/b.jpg", "old");
            string c = Sandbox.File(runtime, "textures/skin2/c.jpg", "old");
            Sandbox.Get<TreeView>(rih, "tvNew").SelectedNode = NewNode("textures");

            WithDialog<Utilities.FileCopier>("moveToRuntimeToolStripMenuItem", copier =>
            {
                CheckedListBox existing = Sandbox.Get<CheckedListBox>(copier, "clbExisting");
                // Only the two clashing files are listed, so d is never offered for confirmation.
                Assert.Equal(2, existing.Items.Count);
                existing.SetItemChecked(existing.Items.IndexOf(c), true);
                Sandbox.Get<Button>(copier, "btnOK").PerformClick();
                return true;
            });

            // Outcome: b, left unticked, keeps its old content, c is overwritten because it was
            // ticked, and d is copied since it had no clash.
            Assert.Equal("old", File.ReadAllText(Path.Combine(runtime, "textures", "skin2", "b.jpg")));
            Assert.Equal("new", File.ReadAllText(c));
            Assert.Equal("new", File.ReadAllText(Path.Combine(runtime, "textures", "skin2", "d.jpg")));
        }

        [Fact]
        public void ReferencedFolderShowsAsLibraryNode()
        {
            Start();
            TreeView library = Sandbox.Get<TreeView>(rih, "tvUSLibrary");
            library.SelectedNode = library.Nodes[0];
            Sandbox.Get<TreeView>(rih, "tvNew").SelectedNode = NewNode("pose", "mypose");
            // The order matters: prepare with the selected library name, tick the content node,
            // then create the reference.
            Sandbox.Click(rih, "prepareWithSelectedNameToolStripMenuItem");
            NewNode("pose", "mypose").Checked = true;
            Sandbox.Click(rih, "referenceSelectedHereToolStripMenuItem");

            Assert.True(File.Exists(Path.Combine(runtime, "libraries", "pose", "mypose.lnk")));
            // Calling the selection handler directly rebuilds the library tree, so the new
            // shortcut is read back from disk.
            Sandbox.Call(rih, "cbRuntimes_SelectedIndexChanged", null, EventArgs.Empty);
            RIHLibraryTreeNode node = library.Nodes[0].Nodes.Cast<RIHLibraryTreeNode>().Single(n => n.Text == "mypose");
            // The shortcut's node resolves to the pack folder it points at, and that folder is its
            // only path.
            Assert.Equal(Path.Combine(pack, "pose", "mypose"), node.Paths.Single());
        }

        [Fact]
        public void BestReferenceIsTheFirstCorrectVariant()
        {
            RuntimeFiles rf = new RuntimeFiles();
            rf.GetFiles(new System.Collections.Generic.List<RuntimeFiles.PathAndFilename>());
            InstallHelper.ReferenceTreeNode root = new InstallHelper.ReferenceTreeNode(new TreeView(), rf);
            // Tree shape: a file node, under it the reference name as found in the file, and under
            // that the candidate references.
            InstallHelper.ReferenceTreeNode name = root.AddNode("figure.cr2", InstallHelper.ReferenceTreeNode.ReferenceType.File)
                .AddNode(":runtime:textures:old:skin.jpg", InstallHelper.ReferenceTreeNode.ReferenceType.ReferenceName);
            // The old candidate comes first but has no file; the new one matches the
            // textures/new/skin.jpg that the constructor created.
            foreach (string reference in new[] { ":runtime:textures:old:skin.jpg", ":runtime:textures:new:skin.jpg" })
                name.AddNode(reference, InstallHelper.ReferenceTreeNode.ReferenceType.UncheckedReference).CheckReference();
            // Each candidate has already been checked, so the best one is the first that checked
            // as found, here the second.
            name.SetBestReference();
            Assert.Equal(":runtime:textures:new:skin.jpg", name.CorrectedReference);
        }

        [Fact]
        public void RuntimeInsideAnotherKeepsItsOwnFiles()
        {
            // Three runtimes, where the third, b/sub, lies inside the second.
            string root = Sandbox.NewFolder(), a = Path.Combine(root, "a"), b = Path.Combine(root, "b");
            Sandbox.File(a, "sub/afile.txt", "");
            Sandbox.File(b, "sub/bfile.txt", "");
            Sandbox.File(Util.SettingsPath, "RuntimeSettings.xml", "<root><path>" + a + "</path><path>" + b + "</path><path>" + Path.Combine(b, "sub") + "</path></root>");
            RuntimeFiles rf = new RuntimeFiles();
            rf.GetFiles(new System.Collections.Generic.List<RuntimeFiles.PathAndFilename>());
            // The d element for b/sub must list bfile, its own file, stored without its extension,
            // rather than being merged into b.
            Assert.Equal("bfile", rf.Doc.SelectSingleNode("/root/d[@n='" + Path.Combine(b, "sub") + "']/f/@n").Value);
        }

        [Fact]
        public void ReferencesToolCorrectsWrongTexturePath()
        {
            // This bump map exists only under a folder whose name contains a space.
            Sandbox.File(runtime, "textures/new skin/bump.jpg", "");
            Start();
            // A figure file with LF line endings, a non-ASCII character and mixed-case :Runtime:
            // references to textures that do not exist under old.
            string figure = Sandbox.File(pack, "character/fig/figure.cr2", "{\nfigure caf\u00e9\n\ttextureMap :Runtime:textures:old:skin.jpg\n\tbumpMap :Runtime:textures:old:bump.jpg\n}\n");

            WithDialog<InstallHelper.References>("tsmiShowReferences", references =>
            {
                // Waits until the references window has filled its tree and enabled Save; until
                // then it returns false and the timer keeps polling.
                if (!Sandbox.Get<Button>(references, "btnSave").Enabled || Sandbox.Get<TreeView>(references, "tvReferences").Nodes.Count == 0)
                    return false;
                Sandbox.Get<Button>(references, "btnSave").PerformClick();
                return true;
            });

            // other bytes stay as they were, and a path with spaces is quoted
            Assert.Equal("{\nfigure caf\u00e9\n\ttextureMap :runtime:textures:new:skin.jpg\n\tbumpMap \":runtime:textures:new skin:bump.jpg\"\n}\n", File.ReadAllText(figure));
        }
    }
}
