/*
 * Exercises the main library form against temporary runtimes and settings folders. It covers the
 * live library tree built from category references, the synchronized tree built from an on-disk
 * index, category editing in the Settings tab, runtime import, folder icons, and two utility
 * classes. Each test writes its own settings, mostly through Runtimes, then opens a Form1 with
 * Open, which overwrites three options so stored preferences do not matter. Private controls and
 * handlers are reached by name through Sandbox, and handlers are called directly where a real drag
 * would need a user. WaitFor or a timer pumps messages while background work or modal dialogs
 * finish.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Advanced_Library.Tests
{
    /// <summary>
    /// No shared fields: every helper is static and every test builds its own folders.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// Two runtimes with a props folder each, both holding a "hats" folder; category "Props"
        /// refers to both props folders, category "Favourites" is empty.
        /// </summary>
        static void Runtimes(string settings, out string a, out string b)
        {
            // Two separate sandbox folders, each standing for one runtime.
            a = Sandbox.NewFolder();
            b = Sandbox.NewFolder();
            Sandbox.File(a, "props/cane.pp2", "{}");
            Sandbox.File(a, "props/hats/red hat.pp2", "{}");
            // This file sits two levels below hats, so deep shows as a child of hats and the
            // subfolder test can reach tall hat.pp2.
            Sandbox.File(a, "props/hats/deep/tall/tall hat.pp2", "{}");
            Sandbox.File(b, "props/hats/blue cap.pp2", "{}");
            // Reference paths are the folder plus "/props" with a forward slash; the tests build
            // expected paths the same way and compare the strings exactly.
            Sandbox.File(settings, "library_categories.xml", "<root name=\"Library\" version=\"1.0\"><category name=\"Props\">" +
                "<reference name=\"a\" path=\"" + a + "/props\"/><reference name=\"b\" path=\"" + b + "/props\"/></category>" +
                "<category name=\"Favourites\"/></root>");
        }

        static Form1 Open(bool synced)
        {
            Form1 form = new Form1();
            form.Show();
            // Lets pending load messages run before the option fields are overwritten.
            Application.DoEvents();
            // The three option fields are set after loading so the results do not depend on stored
            // settings; synced picks which library tree is in use.
            Sandbox.Set(form, "bAutoClear", true);
            Sandbox.Set(form, "bAutoSubdir", false);
            Sandbox.Set(form, "bSyncedLibrary", synced);
            return form;
        }

        static TreeView Tree(Form1 form, string name)
        {
            return Sandbox.Get<TreeView>(form, name);
        }

        static TreeNode Node(TreeView tv, params string[] names)
        {
            // Takes the last node with each text at its level and returns null as soon as a name
            // is missing, instead of throwing; callers rely on this to assert that a node is
            // absent.
            TreeNodeCollection nodes = tv.Nodes;
            TreeNode found = null;
            foreach (string name in names)
            {
                found = null;
                foreach (TreeNode tn in nodes)
                    if (tn.Text == name) found = tn;
                if (found == null) return null;
                nodes = found.Nodes;
            }
            return found;
        }

        static void Select(TreeView tv, TreeNode node)
        {
            tv.SelectedNode = node;
            // Lets the selection's handlers fill the image browser before Shown reads it.
            Application.DoEvents();
        }

        static string Shown(Form1 form)
        {
            List<string> names = new List<string>();
            // Keeps only the file names, sorted and comma-joined, so folder paths and display
            // order do not affect the result. For example, items from hats in both runtimes give
            // "blue cap.pp2,red hat.pp2".
            foreach (MyImagesContainer.FilenameNodepath fn in Sandbox.Get<MyImageList>(form, "milBrowser").GetAllDisplayed())
                names.Add(Path.GetFileName(fn.Filename));
            names.Sort();
            return string.Join(",", names);
        }

        static string Categories(string settings)
        {
            // Removes whitespace between tags so asserted XML fragments match regardless of
            // indentation.
            return Regex.Replace(File.ReadAllText(Path.Combine(settings, "library_categories.xml")), ">\\s+<", "><");
        }

        /// <summary>
        /// Drops data on a node of the category tree, as the mouse would on the shown Settings tab.
        /// </summary>
        static void Drop(Form1 form, TreeNode target, DataObject data)
        {
            // The Settings tab is shown first so the tree is laid out and the node's Bounds hold
            // real coordinates.
            Sandbox.Get<TabControl>(form, "tabLists").SelectedTab = Sandbox.Get<TabPage>(form, "tpSettings");
            Application.DoEvents();
            // The drop point is 2 pixels inside the target node's bounds, converted to screen
            // coordinates as DragEventArgs carries them.
            Point p = form.tvSettings.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            Sandbox.Call(form, "tvSettings_DragDrop", form.tvSettings, new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.All));
        }

        static void WaitFor(Func<bool> condition)
        {
            // At most 100 rounds of 50 ms, about five seconds; on timeout it returns quietly and
            // the caller's assertion reports the failure.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        [Fact]
        public void LiveLibraryMergesSameNamedFoldersOfTwoRuntimes()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            using (Form1 form = Open(false))
            {
                TreeView tv = Tree(form, "tvUSLibrary");
                MyLibraryTreeNode hats = (MyLibraryTreeNode)Node(tv, "Props", "hats");
                // One hats node stands for both runtimes' hats folders, with the paths in the
                // order of the category's references.
                Assert.Equal(new[] { a + "/props/hats", b + "/props/hats" }, hats.Paths);
                // Props holds only the merged hats node; cane.pp2 is a file, so it adds no node.
                Assert.Single(tv.Nodes[0].Nodes);
                // Expanding Props fills in the level below, after which hats shows deep as its
                // first child.
                tv.Nodes[0].Expand();
                Assert.Equal("deep", hats.Nodes[0].Text);
            }
        }

        [Fact]
        public void SelectingALibraryNodeShowsTheItemsOfAllItsFoldersAndShortcuts()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            // A shortcut in b's hats folder whose text is the path of a's cane.pp2.
            Sandbox.File(b, "props/hats/cane.lnk", a + "/props/cane.pp2");
            using (Form1 form = Open(false))
            {
                TreeView tv = Tree(form, "tvUSLibrary");
                Select(tv, Node(tv, "Props", "hats"));
                // The listing mixes items from both folders and shows the shortcut under its
                // target's name, cane.pp2, not cane.lnk.
                Assert.Equal("blue cap.pp2,cane.pp2,red hat.pp2", Shown(form));
            }
        }

        [Fact]
        public void HistoryAndQueueNodesShowThoseLists()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            using (Form1 form = Open(false))
            {
                TreeView tv = Tree(form, "tvUSLibrary");
                MyImageList mil = Sandbox.Get<MyImageList>(form, "milBrowser");
                // The loader throws for the cap file, so that item cannot be loaded directly.
                mil.SetLoadWithApplication(delegate(string f, string n) { if (f.EndsWith("cap.pp2")) throw new IOException("busy"); });
                // cane is loaded with the queue off and is expected under History; the cap is
                // loaded with the queue on and is expected only under Queue.
                Sandbox.Set(form, "bUseQueue", false);
                mil.LoadItem(a + "/props/cane.pp2", null);
                Sandbox.Set(form, "bUseQueue", true);
                mil.LoadItem(b + "/props/hats/blue cap.pp2", null);

                Select(tv, Node(tv, "History"));
                Assert.Equal("cane.pp2", Shown(form));
                Select(tv, Node(tv, "Queue"));
                Assert.Equal("blue cap.pp2", Shown(form));
            }
        }

        [Fact]
        public void UseSynchronizedLibrarySwitchesTheTrees()
        {
            Sandbox.NewSettings();
            using (Form1 form = Open(true))
            {
                Sandbox.Get<TabControl>(form, "tabLists").SelectedTab = Sandbox.Get<TabPage>(form, "tpLibrary");
                // With the option on, the click turns it off: the live tree shows, the
                // synchronized tree hides, and false is saved in the settings.
                Sandbox.Click(form, "tsmiUseSyncedLibraryLibrary");
                Assert.True(Tree(form, "tvUSLibrary").Visible);
                Assert.False(Tree(form, "tvLibrary").Visible);
                Assert.False(Advanced_Library.Properties.Settings.Default.bSyncedLibrary);
            }
        }

        [Fact]
        public void SynchronizeWritesTheIndexWhileTheIndexerMarkerLiesInPlace()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            Sandbox.File(b, "props/hats/cane.lnk", a + "/props/cane.pp2");
            List<string> events = new List<string>();
            using (Form1 form = Open(true))
            using (FileSystemWatcher fsw = new FileSystemWatcher(Path.Combine(settings, "indexer")))
            {
                // Records creations and deletions in the indexer folder by base name; the lock
                // guards the list because the watcher raises its events on another thread.
                fsw.Created += delegate(object s, FileSystemEventArgs e) { lock (events) events.Add("created " + e.Name.Split('.')[0]); };
                fsw.Deleted += delegate(object s, FileSystemEventArgs e) { lock (events) events.Add("deleted " + e.Name.Split('.')[0]); };
                fsw.EnableRaisingEvents = true;
                Sandbox.Click(form, "synchronizeLibraryToolStripMenuItem");
                // Waits for both events, or about five seconds.
                WaitFor(delegate { lock (events) return events.Count >= 2; });

                // The marker file is created and then removed, in that order, around the
                // synchronization.
                Assert.Equal(new[] { "created AdvancedLibrary", "deleted AdvancedLibrary" }, events);
                Assert.Empty(Directory.GetFiles(Path.Combine(settings, "indexer")));
                // tall hat.pp2 lies two levels below hats, so finding it shows the index covers
                // nested folders.
                Assert.Contains("tall hat.pp2", File.ReadAllText(Path.Combine(settings, "library_index.xml")));
                TreeView tv = Tree(form, "tvLibrary");
                Assert.NotNull(Node(tv, "Props", "hats", "deep"));
                Select(tv, Node(tv, "Props", "hats"));
                // The synchronized tree lists the same items as the live one, including the
                // shortcut shown as cane.pp2.
                Assert.Equal("blue cap.pp2,cane.pp2,red hat.pp2", Shown(form));
            }
        }

        [Fact]
        public void RescansKeepEachShortcutOnceAndDropADeletedOne()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            string link = Sandbox.File(b, "props/hats/cane.lnk", a + "/props/cane.pp2"), index = Path.Combine(settings, "library_index.xml");
            using (Form1 form = Open(true))
            {
                // Three rescans; the folder's write time is set i minutes ahead each time, so
                // every pass sees the folder as changed.
                for (int i = 1; i <= 3; i++)
                {
                    // The shortcut is removed only before the third rescan.
                    if (i == 3) File.Delete(link);
                    Directory.SetLastWriteTimeUtc(b + "/props/hats", DateTime.UtcNow.AddMinutes(i));
                    Sandbox.Click(form, "synchronizeLibraryToolStripMenuItem");
                    // cane.lnk must appear exactly once after the first and second scans, not once
                    // per scan, and not at all after the third.
                    Assert.Equal(i < 3 ? 1 : 0, Regex.Matches(File.ReadAllText(index), "cane.lnk").Count);
                }
            }
        }

        [Fact]
        public void RefreshFolderRescansTheNodeAndKeepsTheRestOfTheIndex()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            using (Form1 form = Open(true))
            {
                // A full synchronize first, so the index holds the original hats folder.
                Sandbox.Click(form, "synchronizeLibraryToolStripMenuItem");
                Sandbox.File(a, "props/hats/green hat.pp2", "{}");
                Directory.CreateDirectory(a + "/props/hats/new");
                Directory.Delete(a + "/props/hats/deep", true);
                // Disk changes: a file and a folder are added, deep is removed, and the folder's
                // time is moved ahead so the refresh treats it as changed.
                Directory.SetLastWriteTimeUtc(a + "/props/hats", DateTime.UtcNow.AddMinutes(1));
                TreeView tv = Tree(form, "tvLibrary");
                Select(tv, Node(tv, "Props", "hats"));
                Sandbox.Click(form, "tsmiRefreshFolder");

                // The refresh keeps hats selected, and its only child is now new, because deep is
                // gone.
                Assert.Equal("hats", tv.SelectedNode.Text);
                Assert.Equal("new", tv.SelectedNode.Nodes[0].Text);
                Assert.Single(tv.SelectedNode.Nodes);
                // green hat.pp2 from a and blue cap.pp2 from b both show, so the refreshed node
                // still merges the two folders.
                Assert.Equal("blue cap.pp2,green hat.pp2,red hat.pp2", Shown(form));
                // The a/props entry is still in the index, so refreshing hats kept the rest of the
                // index.
                Assert.Contains("path=\"" + a + "/props\"", File.ReadAllText(Path.Combine(settings, "library_index.xml")));
            }
        }

        [Fact]
        public void ShowSubfoldersShowsAllFoldersBelowAndAnItemSelectsItsNode()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            using (Form1 form = Open(false))
            {
                TreeView tv = Tree(form, "tvUSLibrary");
                Select(tv, Node(tv, "Props"));
                // Props alone shows only its direct file, cane.pp2.
                Assert.Equal("cane.pp2", Shown(form));
                Sandbox.Click(form, "tsmiShowSubfoldersLibrary");
                // With subfolders on, items from every folder below are listed, down to tall
                // hat.pp2 two levels deep.
                Assert.Equal("blue cap.pp2,cane.pp2,red hat.pp2,tall hat.pp2", Shown(form));

                MyImageList mil = Sandbox.Get<MyImageList>(form, "milBrowser");
                List<MyImagesContainer.FilenameNodepath> shown = mil.GetAllDisplayed();
                // Selects the tall hat item in the browser by its position in the displayed list.
                Sandbox.Call(mil, "SelectItem", shown.FindIndex(delegate(MyImagesContainer.FilenameNodepath fn) { return fn.Filename.EndsWith("tall hat.pp2"); }));
                // The tree moves to the node of the item's own folder, while the listing stays the
                // same.
                Assert.Equal("tall", tv.SelectedNode.Text);
                Assert.Equal("blue cap.pp2,cane.pp2,red hat.pp2,tall hat.pp2", Shown(form));
            }
        }

        [Fact]
        public void OpenInNewWindowShowsTheNodeInAChildWindowThatLeavesTheMainLibraryAlone()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            using (Form1 form = Open(false))
            {
                Sandbox.Click(form, "synchronizeLibraryToolStripMenuItem");
                // The index and the categories file are captured after a synchronize, so the test
                // can show later that the child window changes neither.
                string index = File.ReadAllText(Path.Combine(settings, "library_index.xml")), categories = Categories(settings);
                TreeView tv = Tree(form, "tvUSLibrary");
                Select(tv, Node(tv, "Props", "hats"));
                Sandbox.Click(form, "tsmiOpenInNewWindowLibrary");
                Form1 child = null;
                // The child window is the one open Form1 that is not the main form.
                foreach (Form f in Application.OpenForms)
                    if (f is Form1 && f != form) child = (Form1)f;
                using (child)
                {
                    Assert.True(Sandbox.Get<bool>(child, "IsChildForm"));
                    // The child's library tree has the opened hats node as its root and lists only
                    // hats' own files; cane.pp2 from the parent folder is absent.
                    Assert.Equal("hats", Tree(child, "tvUSLibrary").Nodes[0].Text);
                    Assert.Equal("blue cap.pp2,red hat.pp2", Shown(child));
                    // Synchronize and Add Category in the child must leave both files exactly as
                    // captured.
                    Sandbox.Click(child, "synchronizeLibraryToolStripMenuItem");
                    Sandbox.Click(child, "tsmiAddCategory");
                    Assert.Equal(index, File.ReadAllText(Path.Combine(settings, "library_index.xml")));
                    Assert.Equal(categories, Categories(settings));
                }
            }
        }

        [Fact]
        public void CategoriesMadeInTheSettingsTabAppearInBothLibraryTrees()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            // With no categories file, the settings tree starts with only its root.
            File.Delete(Path.Combine(settings, "library_categories.xml"));
            using (Form1 form = Open(false))
            {
                TreeView tvSettings = form.tvSettings;
                tvSettings.SelectedNode = tvSettings.Nodes[0];
                // A new category is added under the root, then renamed through the label-edit
                // handler as an in-place edit would do.
                Sandbox.Click(form, "tsmiAddCategory");
                TreeNode category = tvSettings.Nodes[0].Nodes[0];
                Sandbox.Call(form, "tvSettings_AfterLabelEdit", tvSettings, new NodeLabelEditEventArgs(category, "Hats"));
                // Dropping two folder paths adds one reference per folder to the category.
                Drop(form, category, new DataObject(DataFormats.FileDrop, new[] { a + "/props/hats", b + "/props/hats" }));

                Assert.Contains("<category name=\"Hats\"><reference path=\"" + a + "/props/hats\"", Categories(settings));
                Assert.Equal("Hats", Tree(form, "tvLibrary").Nodes[0].Text);
                // deep comes from a's hats folder, which shows the live tree is built from the new
                // references.
                Assert.NotNull(Node(Tree(form, "tvUSLibrary"), "Hats", "deep"));
            }
        }

        [Fact]
        public void MovesAndDeletionsOfCategoriesAreSaved()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            using (Form1 form = Open(false))
            {
                TreeView tvSettings = form.tvSettings;
                tvSettings.SelectedNode = Node(tvSettings, "Library", "Favourites");
                // Moving Favourites up also makes it the first node in the library trees.
                Sandbox.Click(form, "tsmiCategoryMoveUp");
                Assert.Equal("Favourites", Tree(form, "tvUSLibrary").Nodes[0].Text);

                // The second child of Props is the reference to b/props, so only the reference to
                // a remains.
                tvSettings.SelectedNode = Node(tvSettings, "Library", "Props").Nodes[1];
                Sandbox.Click(form, "tsmiDeleteReference");
                TreeNode props = Node(tvSettings, "Library", "Props");
                // The drop handler takes the dragged node from the private DragNode field, so the
                // field is set by reflection before Props is dropped on Favourites.
                typeof(Form1).GetField("DragNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, props);
                Drop(form, tvSettings.Nodes[0].Nodes[0], new DataObject(props));
                // Props is now nested in Favourites and keeps only the a reference.
                Assert.Contains("<category name=\"Favourites\"><category name=\"Props\"><reference path=\"" + a + "/props\" name=\"a\" /></category></category>", Categories(settings));

                tvSettings.SelectedNode = Node(tvSettings, "Library", "Favourites");
                Sandbox.Click(form, "tsmiDeleteCategory");
                // Deleting Favourites also removes the nested Props, leaving no category element
                // at all.
                Assert.DoesNotContain("category", Categories(settings));
                // Only the History and Queue nodes remain in the synchronized tree.
                Assert.Equal(new[] { "History", "Queue" }, new[] { Tree(form, "tvLibrary").Nodes[0].Text, Tree(form, "tvLibrary").Nodes[1].Text });
            }
        }

        [Fact]
        public void CategoryReferencesShowTheReferencedCategoryAndAreResolvedOnLoad()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            using (Form1 form = Open(false))
            {
                TreeView tvSettings = form.tvSettings;
                tvSettings.SelectedNode = Node(tvSettings, "Library", "Props");
                // Copy Props and paste it into Favourites, then copy Favourites and paste it into
                // Props; the asserts below show the second paste adds nothing.
                Sandbox.Click(form, "tsmiCopyCategoryReference");
                tvSettings.SelectedNode = Node(tvSettings, "Library", "Favourites");
                Sandbox.Click(form, "tsmiPasteCategoryReference");
                Sandbox.Click(form, "tsmiCopyCategoryReference");
                tvSettings.SelectedNode = Node(tvSettings, "Library", "Props");
                Sandbox.Click(form, "tsmiPasteCategoryReference");
            }
            // After the form closes, the file holds a reference to Props with referenceId 0.
            Assert.Contains("<categoryreference referenceId=\"0\" name=\"Props\" />", Categories(settings));
            Assert.DoesNotContain("name=\"Favourites\" />", Categories(settings));
            using (Form1 form = Open(false))
            {
                // On a new form the reference is resolved: Props appears under Favourites in both
                // trees, and in the live tree it has a hats child once expanded.
                Assert.NotNull(Node(Tree(form, "tvLibrary"), "Favourites", "Props"));
                Node(Tree(form, "tvUSLibrary"), "Favourites").Expand();
                Assert.NotNull(Node(Tree(form, "tvUSLibrary"), "Favourites", "Props", "hats"));
                TreeView tvSettings = form.tvSettings;
                tvSettings.SelectedNode = Node(tvSettings, "Library", "Favourites", "Props");
                Sandbox.Click(form, "tsmiShowCategoryReference");
                // Show moves the settings selection to the original Props node, the very same
                // object.
                Assert.Same(Node(tvSettings, "Library", "Props"), tvSettings.SelectedNode);

                tvSettings.SelectedNode = Node(tvSettings, "Library", "Favourites", "Props");
                Sandbox.Click(form, "tsmiDeleteCategoryReference");
                Assert.DoesNotContain("categoryreference", Categories(settings));
                // Once no reference points to Props, it no longer carries an id attribute.
                Assert.DoesNotContain("id=", Categories(settings));
                Assert.Null(Node(Tree(form, "tvLibrary"), "Favourites", "Props"));
            }
        }

        [Fact]
        public void DeletingACategoryWithTwoReferencesHandsItsContentToTheFirstAndTheOtherFollowsIt()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            using (Form1 form = Open(false))
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                TreeView tvSettings = form.tvSettings;
                tvSettings.SelectedNode = Node(tvSettings, "Library", "Props");
                Sandbox.Click(form, "tsmiCopyCategoryReference");
                tvSettings.SelectedNode = Node(tvSettings, "Library", "Favourites");
                // Props is pasted twice, so Favourites holds two references to it.
                Sandbox.Click(form, "tsmiPasteCategoryReference");
                Sandbox.Click(form, "tsmiPasteCategoryReference");
                // answers Yes: the first category reference takes over the content
                timer.Tick += delegate
                {
                    // Answers whichever modal form is open with Yes; setting DialogResult on a
                    // modal form closes it.
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal) { f.DialogResult = DialogResult.Yes; return; }
                };
                timer.Start();
                tvSettings.SelectedNode = Node(tvSettings, "Library", "Props");
                Sandbox.Click(form, "tsmiDeleteCategory");
                timer.Stop();

                TreeNode favourites = Node(Tree(form, "tvLibrary"), "Favourites");
                // Both entries under Favourites now carry Props' two paths: the first took over
                // the content and the second follows it.
                Assert.Equal(new[] { a + "/props", b + "/props" }, ((MyLibraryTreeNode)favourites.Nodes[0]).Paths);
                Assert.Equal(new[] { a + "/props", b + "/props" }, ((MyLibraryTreeNode)favourites.Nodes[1]).Paths);

                tvSettings.SelectedNode = Node(tvSettings, "Library", "Favourites").Nodes[1];
                Sandbox.Click(form, "tsmiDeleteCategoryReference");
                // Removing the second reference leaves the first as an ordinary category, so no id
                // remains.
                Assert.DoesNotContain("id=", Categories(settings));
            }
        }

        [Fact]
        public void SettingsWatcherReloadsAnIndexWrittenByOthersAndTheTags()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            Sandbox.File(settings, "tags.xml", "<root name=\"Tags\" version=\"1.0\"><TagGroup name=\"colour\"><Tag name=\"red\"/></TagGroup></root>");
            using (Form1 form = Open(true))
            {
                // An index written from outside the form, with a hats subfolder under a/props and
                // an empty changed value.
                string index = Sandbox.File(settings, "library_index.xml", "<root version=\"1.3\"><folder path=\"" + a + "/props\" changed=\"\"><subfolder name=\"hats\"/></folder></root>");
                // Moves the index's write time ahead so the change looks newer than anything the
                // form has loaded.
                File.SetLastWriteTimeUtc(index, DateTime.UtcNow.AddMinutes(1));
                WaitFor(delegate { return Node(Tree(form, "tvLibrary"), "Props", "hats") != null; });
                Assert.NotNull(Node(Tree(form, "tvLibrary"), "Props", "hats"));

                // The tags file is rewritten with blue in place of red; the tag tree is expected
                // to reload by itself.
                Sandbox.File(settings, "tags.xml", "<root name=\"Tags\" version=\"1.0\"><TagGroup name=\"colour\"><Tag name=\"blue\"/></TagGroup></root>");
                TreeView tags = Sandbox.Get<TreeView>(Sandbox.Get<MyTagAccessTree>(form, "myTagAccessTree"), "tvTags");
                // The tag tree's levels are the root, then the group, then the tag.
                WaitFor(delegate { return tags.Nodes.Count > 0 && tags.Nodes[0].Nodes[0].Nodes[0].Text == "blue"; });
                Assert.Equal("blue", tags.Nodes[0].Nodes[0].Nodes[0].Text);
            }
        }

        [Fact]
        public void ExplorerShowsFolderItemsAndAddsFoldersAndShortcutTargetsToTheLibrary()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            // A shortcut in a whose text is b's props folder; the explorer walks through it as if
            // it were a folder.
            Sandbox.File(a, "link.lnk", b + "/props");
            using (Form1 form = Open(false))
            {
                Sandbox.Get<TabControl>(form, "tabLists").SelectedTab = Sandbox.Get<TabPage>(form, "tpExplorer");
                TreeView tv = Tree(form, "tvExplorer");
                tv.Focus();
                Application.DoEvents();
                TreeNode node = Node(tv, "/");
                // Splits the path after its leading slash and walks from the "/" node, expanding
                // each node before looking up its child.
                foreach (string name in (a + "/link.lnk/hats").Substring(1).Split('/'))
                {
                    node.Expand();
                    node = FindChild(node, name);
                }
                Select(tv, node);
                // hats, reached through the shortcut, shows b's blue cap.
                Assert.Equal("blue cap.pp2", Shown(form));

                form.tvSettings.SelectedNode = Node(form.tvSettings, "Library", "Favourites");
                // With Favourites selected in the settings tree, the explorer's hats node is added
                // first, then its parent, the shortcut node.
                Sandbox.Click(form, "tsmiAddToLibrary");
                tv.SelectedNode = node.Parent;
                Sandbox.Click(form, "tsmiAddToLibrary");
                // The shortcut is resolved to b/props instead of being stored as a/link.lnk, and
                // the first reference takes its path as its name.
                Assert.Contains("<category name=\"Favourites\"><reference path=\"" + b + "/props/hats\" name=\"" + b + "/props/hats\" />" +
                    "<reference path=\"" + b + "/props\"", Categories(settings));
            }
        }

        static TreeNode FindChild(TreeNode parent, string name)
        {
            foreach (TreeNode tn in parent.Nodes)
                if (tn.Text == name) return tn;
            return null;
        }

        /// <summary>
        /// Import Poser Runtimes on the library root: list lists the runtimes in the dialog, then Import
        /// runs; other modal dialogs and message boxes are closed (forms left over from other tests are not).
        /// </summary>
        static void Import(Form1 form, Action<RuntimeImport> list)
        {
            // Makes sure the import dialog is handled only once; any other modal form found later
            // is closed.
            bool started = false;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        RuntimeImport import = f as RuntimeImport;
                        if (import != null && !started)
                        {
                            started = true;
                            import.BeginInvoke(new MethodInvoker(delegate
                            {
                                // Runs later on the dialog's message loop through BeginInvoke, so
                                // the tick returns first; the finally block closes the dialog even
                                // if list or the import throws.
                                try { list(import); Sandbox.Call(import, "btnImport_Click", import, EventArgs.Empty); }
                                finally { import.Close(); }
                            }));
                            return;
                        }
                        else if (import == null && f.Modal)
                        {
                            // Closes at most one other modal form per tick.
                            f.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                // Import runs on the library root, so the root is selected before the click.
                form.tvSettings.SelectedNode = form.tvSettings.Nodes[0];
                Sandbox.Click(form, "importPoserRuntimesToolStripMenuItem");
            }
        }

        [Fact]
        public void ImportPoserRuntimesAddsTheirFoldersAsCategories()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            // A preferences file that names a as a content folder, placed where the dialog's add
            // button is expected to read it.
            Sandbox.File(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Poser 7"), "LibraryPrefs.xml",
                "<LibraryPreferences><ContentFolder folder=\"" + a + "\"/></LibraryPreferences>");
            using (Form1 form = Open(false))
            {
                Import(form, delegate(RuntimeImport import) { Sandbox.Call(import, "btnAddPoser7Runtimes_Click", import, EventArgs.Empty); });
                // Each imported folder becomes a category named by its full path, with its props
                // folder referenced from a Props category inside it.
                Assert.Contains("<category name=\"" + a + "\"><category name=\"Props\"><reference path=\"" + a + "/props\"", Categories(settings));
                Node(Tree(form, "tvUSLibrary"), a).Expand();
                Assert.NotNull(Node(Tree(form, "tvUSLibrary"), a, "Props", "hats"));
            }
        }

        [Fact]
        public void BrowseListsAPoserFolderWithALowerCaseRuntime()
        {
            // The Poser folder holds a lower-case runtime folder with libraries inside it.
            string settings = Sandbox.NewSettings(), poser = Sandbox.NewFolder(), libraries = poser + "/runtime/libraries";
            Sandbox.File(libraries, "props/hats/red hat.pp2", "{}");
            using (Form1 form = Open(false))
            {
                Import(form, delegate(RuntimeImport import)
                {
                    // Sets the dialog's folder before its browse handler runs.
                    Sandbox.Get<FolderBrowserDialog>(import, "folderBrowserDialog1").SelectedPath = poser;
                    Sandbox.Call(import, "button1_Click", import, EventArgs.Empty);
                });
                // The category is named by the libraries path found under the lower-case runtime
                // folder.
                Assert.Contains("<category name=\"" + libraries + "\"><category name=\"Props\"><reference path=\"" + libraries + "/props\"", Categories(settings));
                Node(Tree(form, "tvUSLibrary"), libraries).Expand();
                Assert.NotNull(Node(Tree(form, "tvUSLibrary"), libraries, "Props", "hats"));
            }
        }

        [Fact]
        public void FolderIconSticksAfterARestart()
        {
            string settings = Sandbox.NewSettings(), a, b;
            Runtimes(settings, out a, out b);
            // The icon's file name contains a space and is expected back unchanged as the image
            // key.
            string icon = Path.Combine(Sandbox.NewFolder(), "hat icon.png");
            using (Bitmap bmp = new Bitmap(4, 4))
                bmp.Save(icon, ImageFormat.Png);
            using (Form1 form = Open(false))
            {
                Sandbox.Set(form, "iTreeImageSize", 16);
                form.SetFolderIcon((MyLibraryTreeNode)Node(Tree(form, "tvUSLibrary"), "Props", "hats"), icon);
            }
            // The second form finds the icon again: the hats node's image key is the icon's file
            // name, and that image is loaded into ilTrees.
            using (Form1 form = Open(true))
            {
                Assert.Equal("hat icon.png", Node(Tree(form, "tvUSLibrary"), "Props", "hats").ImageKey);
                Assert.True(Sandbox.Get<ImageList>(form, "ilTrees").Images.ContainsKey("hat icon.png"));
            }
        }

        [Fact]
        public void EncodedUriComponentDecodesBackToTheName()
        {
            string name = "caf\u00e9 \u20ac hat.pp2";
            // UTF-8 percent-encoding with lower-case hex: é becomes %c3%a9, € becomes %e2%82%ac,
            // and a space becomes %20.
            Assert.Equal("caf%c3%a9%20%e2%82%ac%20hat.pp2", Util.EncodeUtfUriComponent(name));
            Assert.Equal(name, Uri.UnescapeDataString(Util.EncodeUtfUriComponent(name)));
        }

        [Fact]
        public void IndexOfARenamedFolderMovesToTheNewPath()
        {
            string x = Sandbox.NewFolder();
            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            // Three folders in the index: x lists the subfolder old, x/old lists deep, and
            // x/old/deep lists one tagged file.
            xml.LoadXml("<root version=\"1.3\"><folder path=\"" + x + "\"><subfolder name=\"old\"/></folder><folder path=\"" + x + "/old\"><subfolder name=\"deep\"/></folder>" +
                "<folder path=\"" + x + "/old/deep\"><file name=\"tall hat.pp2\" tags=\"|hat|\"/></folder></root>");
            FileIndexer index = new FileIndexer(xml);
            // The rename moves the nested entries too: old/deep becomes new/deep with its file
            // tags, and x's subfolder list now holds new.
            index.RenameFolder(x + "/old", x + "/new");
            Assert.Null(index.GetFileIndexFolder(x + "/old/deep"));
            Assert.Equal("|hat|", index.GetFileIndexFolder(x + "/new/deep").dFilenamesAndTags["tall hat.pp2"]);
            Assert.Equal("new", index.GetFileIndexFolder(x).scFolders[0]);
        }
    }
}
