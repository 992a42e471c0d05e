/*
 * Integration tests that drive the main window, the tag panel, the tags page and the references
 * window through private members reached with Sandbox, then check the controls and the files on
 * disk. Most tests build a content folder with Content, which writes library_index.xml and
 * tags.xml into the settings folder, and then open the window with Open. Open fills the browser
 * directly from that folder. Mouse hits the n-th item by its x coordinate, and Node searches a
 * tree by text. Tag lists take the form |a|b|, and an item with no tags is "|".
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Advanced_Library.Tests
{
    public class TagsTests
    {
        /// <summary>
        /// An indexed content folder with "a.cr2" (tagged red, with a thumbnail) and "b.pp2", and
        /// the tag list: group "style" with "red", and "animal".
        /// </summary>
        static string Content(string settings)
        {
            string content = Sandbox.NewFolder();
            Sandbox.File(content, "a.cr2", "{}");
            Sandbox.File(content, "a.png", "png");
            Sandbox.File(content, "b.pp2", "{}");
            // The index lists a.cr2 and b.pp2 but not the thumbnail a.png.
            Sandbox.File(settings, "library_index.xml", "<root version=\"1.3\"><folder path=\"" + content + "\" changed=\"\" tags=\"\">" +
                "<file name=\"a.cr2\" tags=\"|red|\"/><file name=\"b.pp2\" tags=\"\"/></folder></root>");
            // animal is a top-level tag that belongs to no group.
            Sandbox.File(settings, "tags.xml", "<root name=\"Tags\" version=\"1.0\"><TagGroup name=\"style\"><Tag name=\"red\"/></TagGroup><Tag name=\"animal\"/></root>");
            return content;
        }

        static Form1 Open(string content)
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            Sandbox.Set(form, "bSort", true);
            MyImageList mil = Browser(form);
            // The browser is cleared and refilled with every file except .png thumbnails; the
            // tests rely on a.cr2 being item 0 and b.pp2 item 1.
            mil.ClearImages();
            foreach (string f in Directory.GetFiles(content))
                if (!f.EndsWith(".png"))
                    mil.AddImage(new FileInfo(f), "props", false);
            return form;
        }

        static MyImageList Browser(Form1 form)
        {
            return Sandbox.Get<MyImageList>(form, "milBrowser");
        }

        /// <summary>Moves the mouse onto (or clicks) the n-th item of the content area.</summary>
        static void Mouse(Form1 form, string method, int n)
        {
            // The point is x = 10 + 96 * n, y = 10, so the tests treat items as 96-pixel-wide
            // cells in one row; for n = 2, x = 202.
            Sandbox.Call(Browser(form), method, new MouseEventArgs(MouseButtons.Left, 1, 10 + 96 * n, 10, 0));
        }

        static MyTagAccessTree Panel(Form1 form)
        {
            return Sandbox.Get<MyTagAccessTree>(form, "myTagAccessTree");
        }

        static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            // Depth-first search that returns the first node whose text matches, or null when none
            // does.
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                TreeNode found = Node(n.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }

        static string IndexTags(string content, string name)
        {
            // A new FileIndexer reads the index back from disk, so this shows what was saved, not
            // what the window holds.
            return new FileIndexer().GetFileIndexFolder(content).dFilenamesAndTags[name];
        }

        [Fact]
        public void PanelShowsTagsOfTheHoveredItemAndSavesCheckedTagsOfThePreviousOne()
        {
            string content = Content(Sandbox.NewSettings());
            string loose = Sandbox.NewFolder();
            Sandbox.File(loose, "c.cr2", "{}");
            // c.cr2 lies in a folder the index does not know, so its tags can come only from this
            // filetags.txt line.
            Sandbox.File(loose, "filetags.txt", "c.cr2|animal|\n");
            using (Form1 form = Open(content))
            {
                MyTagAccessTree panel = Panel(form);
                // Hovering item 0 loads the tags of a.cr2 into the panel.
                Mouse(form, "OnMouseMove", 0);
                Assert.Equal("|red|", panel.Tags);
                // Ticking animal changes only the panel; the tags are written back when the hover
                // moves to another item.
                Node(Sandbox.Get<TreeView>(panel, "tvTags").Nodes, "animal").Checked = true;
                Mouse(form, "OnMouseMove", 1);
                Assert.Equal("|", panel.Tags);
                // The saved tags of a.cr2 reach both filetags.txt beside the content and the
                // index.
                Assert.Contains("a.cr2|red|animal|", File.ReadAllText(Path.Combine(content, "filetags.txt")));
                Assert.Equal("|red|animal|", IndexTags(content, "a.cr2"));

                // Added as item 2, after a.cr2 and b.pp2.
                Browser(form).AddImage(new FileInfo(Path.Combine(loose, "c.cr2")), "loose", false);
                Mouse(form, "OnMouseMove", 2);
                Assert.Equal("|animal|", panel.Tags);
            }
        }

        [Fact]
        public void UnknownTagOfAnItemStaysVisibleAfterAnotherTagIsTicked()
        {
            string settings = Sandbox.NewSettings();
            string content = Content(settings);
            // The index is rewritten so that a.cr2 carries oldtag, which tags.xml does not
            // contain.
            Sandbox.File(settings, "library_index.xml", "<root version=\"1.3\"><folder path=\"" + content + "\" changed=\"\" tags=\"\">" +
                "<file name=\"a.cr2\" tags=\"|red|oldtag|\"/><file name=\"b.pp2\" tags=\"\"/></folder></root>");
            using (Form1 form = Open(content))
            {
                Mouse(form, "OnMouseMove", 0);
                TreeView tags = Sandbox.Get<TreeView>(Panel(form), "tvTags");
                Node(tags.Nodes, "animal").Checked = true;
                // The unknown tag stays ticked and is shown under a group named other.
                Assert.True(Node(tags.Nodes, "oldtag").Checked);
                Assert.Equal("other", Node(tags.Nodes, "oldtag").Parent.Text);
                // Ticking the other group must not drop or repeat oldtag; animal is appended after
                // the tags that were already there.
                Node(tags.Nodes, "other").Checked = true;
                Assert.Equal("|red|oldtag|animal|", Panel(form).Tags);
            }
        }

        [Fact]
        public void TagFileWithCommentsFillsTheTagsPageAndTheTagPanel()
        {
            string settings = Sandbox.NewSettings();
            string content = Content(settings);
            // Comments sit both under the root and inside a group, and both views must still list
            // red.
            Sandbox.File(settings, "tags.xml", "<root name=\"Tags\" version=\"1.0\"><!-- mine --><TagGroup name=\"style\"><!-- colours --><Tag name=\"red\"/></TagGroup></root>");
            using (Form1 form = Open(content))
            {
                // tvTag is the tree on the tags page; tvTags is the tree in the tag panel.
                Assert.NotNull(Node(Sandbox.Get<TreeView>(Sandbox.Get<MyTagTree>(form, "myTagTree"), "tvTag").Nodes, "red"));
                Assert.NotNull(Node(Sandbox.Get<TreeView>(Panel(form), "tvTags").Nodes, "red"));
            }
        }

        [Fact]
        public void TagAddedOnTheTagsPageOfAFreshSettingsFolderReachesTheTagPanel()
        {
            Sandbox.NewSettings();
            using (Form1 form = new Form1())
            {
                form.Show();
                MyTagTree page = Sandbox.Get<MyTagTree>(form, "myTagTree");
                TreeView tree = Sandbox.Get<TreeView>(page, "tvTag");
                // With nothing selected, Add Tags creates a node named New Tag.
                tree.SelectedNode = null;
                Sandbox.Call(page, "tsmiAddTags_Click", page, System.EventArgs.Empty);
                // A null label ends the edit with the default name kept, which commits the new
                // tag.
                Sandbox.Call(page, "tvTag_AfterLabelEdit", tree, new NodeLabelEditEventArgs(Node(tree.Nodes, "New Tag"), null));
                TreeView panel = Sandbox.Get<TreeView>(Panel(form), "tvTags");
                // The panel updates later, so it is polled up to 100 times at 50 ms each (about 5
                // seconds), with messages pumped between tries.
                for (int i = 0; i < 100 && Node(panel.Nodes, "New Tag") == null; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
                Assert.NotNull(Node(panel.Nodes, "New Tag"));
            }
        }

        [Fact]
        public void TagsSetOnAnItemSurviveARestartAndFindItByTagSearch()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open(content))
            {
                // Tick animal on b.pp2, then close the window so the tags are saved before the
                // restart.
                Mouse(form, "OnMouseMove", 1);
                Node(Sandbox.Get<TreeView>(Panel(form), "tvTags").Nodes, "animal").Checked = true;
                form.Close();
            }
            using (Form1 form = Open(content))
            {
                // The browser is cleared so that GetAllDisplayed returns only what the search
                // finds.
                Browser(form).ClearImages();
                Node(Sandbox.Get<TreeView>(Panel(form), "tvTags").Nodes, "animal").Checked = true;
                Sandbox.Get<CheckBox>(form, "cbSearchByTags").Checked = true;
                Sandbox.Get<CheckBox>(form, "cbSearchOnlyTags").Checked = true;
                // With animal ticked and both tag-search boxes on, only b.pp2 must be found, which
                // shows its tag survived the restart.
                Sandbox.Get<Button>(form, "btSearch").PerformClick();
                List<MyImagesContainer.FilenameNodepath> found = Browser(form).GetAllDisplayed();
                Assert.Single(found);
                Assert.Equal("b.pp2", Path.GetFileName(found[0].Filename));
            }
        }

        [Fact]
        public void ShortcutSetOnTheTagPageTogglesTheTagOfTheSelectedItemAfterARestart()
        {
            string content = Content(Sandbox.NewSettings());
            using (Form1 form = Open(content))
            {
                MyTagTree page = Sandbox.Get<MyTagTree>(form, "myTagTree");
                TreeView tree = Sandbox.Get<TreeView>(page, "tvTag");
                // Selects animal, records A through the shortcut box's key handler, then applies
                // it.
                tree.SelectedNode = Node(tree.Nodes, "animal");
                Sandbox.Call(page, "txtNewShortcut_KeyDown", Sandbox.Get<TextBox>(page, "txtNewShortcut"), new KeyEventArgs(Keys.A));
                Sandbox.Call(page, "btnTagShortCutApply_Click", page, System.EventArgs.Empty);
            }
            // The second window must load the shortcut that was saved in the first.
            using (Form1 form = Open(content))
            {
                // Clicking item 1 selects b.pp2.
                Mouse(form, "OnMouseDown", 1);
                // Pressing A toggles animal on for the selected item, in both the panel and the
                // index.
                Sandbox.Call(form, "milBrowser_KeyUp", Browser(form), new KeyEventArgs(Keys.A));
                Assert.Equal("|animal|", Panel(form).Tags);
                Assert.Equal("|animal|", IndexTags(content, "b.pp2"));
                // A second press toggles it off, leaving b.pp2 with an empty list in filetags.txt;
                // carriage returns are stripped so either line ending passes.
                Sandbox.Call(form, "milBrowser_KeyUp", Browser(form), new KeyEventArgs(Keys.A));
                Assert.Contains("b.pp2|\n", File.ReadAllText(Path.Combine(content, "filetags.txt")).Replace("\r", ""));
            }
        }

        [Fact]
        public void TagPageKeepsUneditedNamesSavesMovesAndAddsWithoutSelection()
        {
            string file = Path.Combine(Sandbox.NewFolder(), "tags.xml");
            File.WriteAllText(file, "<root name=\"Tags\" version=\"1.0\"><TagGroup name=\"style\"><Tag name=\"red\"/></TagGroup><Tag name=\"animal\"/></root>");
            Hashtable shortcuts = new Hashtable();
            using (Form host = new Form())
            {
                MyTagTree page = new MyTagTree();
                page.Dock = DockStyle.Fill;
                host.Controls.Add(page);
                // The host is shown before Init because the drops below rely on node bounds on
                // screen.
                host.Show();
                page.Init(ref shortcuts, file, delegate { });
                Application.DoEvents();
                TreeView tree = Sandbox.Get<TreeView>(page, "tvTag");

                tree.SelectedNode = null;
                Sandbox.Call(page, "tsmiAddTags_Click", page, System.EventArgs.Empty);
                TreeNode added = Node(tree.Nodes, "New Tag");
                // The tag added with nothing selected goes under the first root node.
                Assert.Same(tree.Nodes[0], added.Parent);
                Sandbox.Call(page, "tvTag_AfterLabelEdit", tree, new NodeLabelEditEventArgs(added, null));
                // Committing the label writes the new tag to the file immediately.
                Assert.Contains("<Tag name=\"New Tag\" />", File.ReadAllText(file));

                // Expanding style makes red visible, so its bounds can be used as a drop target.
                Node(tree.Nodes, "style").Expand();
                // dragNode is set directly in place of starting a drag; the drop point is 2 pixels
                // inside red's left edge at mid-height, in screen coordinates.
                typeof(MyTagTree).GetField("dragNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, Node(tree.Nodes, "animal"));
                Rectangle red = Node(tree.Nodes, "red").Bounds;
                Point at = tree.PointToScreen(new Point(red.X + 2, red.Y + red.Height / 2));
                Sandbox.Call(page, "tvTag_DragDrop", tree, new DragEventArgs(null, 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
                // Dropping animal onto red puts it after red in the same group; line breaks and
                // double spaces are removed so the file's formatting does not matter.
                Assert.Contains("<Tag name=\"red\" /><Tag name=\"animal\" /></TagGroup>", File.ReadAllText(file).Replace("\r", "").Replace("\n", "").Replace("  ", ""));

                TreeNode style = Node(tree.Nodes, "style");
                // Dropping the group onto one of its own tags leaves it unchanged: style stays
                // under the root and keeps its two tags.
                Drop(page, style, Node(tree.Nodes, "red"));
                Assert.Same(tree.Nodes[0], style.Parent);
                Assert.Equal(2, style.Nodes.Count);
                // Dropping New Tag onto the first root node puts it at the front of the file,
                // before the style group.
                Drop(page, Node(tree.Nodes, "New Tag"), tree.Nodes[0]);
                Assert.Contains("version=\"1.0\"><Tag name=\"New Tag\" /><TagGroup name=\"style\"><Tag name=\"red\" /><Tag name=\"animal\" /></TagGroup></root>", File.ReadAllText(file).Replace("\r", "").Replace("\n", "").Replace("  ", ""));
            }
        }

        /// <summary>Drops a node of the tags page onto the middle of another one.</summary>
        static void Drop(MyTagTree page, TreeNode node, TreeNode onto)
        {
            typeof(MyTagTree).GetField("dragNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, node);
            // The point is converted with the target's own tree, the same way as in the test
            // above.
            Point at = onto.TreeView.PointToScreen(new Point(onto.Bounds.X + 2, onto.Bounds.Y + onto.Bounds.Height / 2));
            Sandbox.Call(page, "tvTag_DragDrop", onto.TreeView, new DragEventArgs(null, 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        [Fact]
        public void TagPageWritesNothingOverAnUnreadableFileAndAppliesShortcutsWithoutAFile()
        {
            string file = Path.Combine(Sandbox.NewFolder(), "tags.xml");
            // The file has no closing root tag, so it cannot be parsed.
            File.WriteAllText(file, "<root name=\"Tags\" version=\"1.0\"><Tag name=\"red\"/>");
            // Runs once with that file and once with no file name at all.
            foreach (string name in new string[] { file, null })
            {
                Hashtable shortcuts = new Hashtable();
                bool saved = false;
                using (Form host = new Form())
                {
                    MyTagTree page = new MyTagTree();
                    host.Controls.Add(page);
                    host.Show();
                    page.Init(ref shortcuts, name, delegate { saved = true; });
                    TreeView tree = Sandbox.Get<TreeView>(page, "tvTag");
                    tree.SelectedNode = null;
                    Sandbox.Call(page, "tsmiAddTags_Click", page, System.EventArgs.Empty);
                    Sandbox.Call(page, "tvTag_AfterLabelEdit", tree, new NodeLabelEditEventArgs(Node(tree.Nodes, "New Tag"), null));
                    tree.SelectedNode = Node(tree.Nodes, "New Tag");
                    Sandbox.Call(page, "txtNewShortcut_KeyDown", Sandbox.Get<TextBox>(page, "txtNewShortcut"), new KeyEventArgs(Keys.A));
                    Sandbox.Call(page, "btnTagShortCutApply_Click", page, System.EventArgs.Empty);
                    // Applying the shortcut still calls the callback and fills the shared table,
                    // keyed by the key with the tag name as the value.
                    Assert.True(saved);
                    Assert.Equal("New Tag", shortcuts[Keys.A]);
                }
            }
            // After both runs the unreadable file is still exactly as it was written.
            Assert.Equal("<root name=\"Tags\" version=\"1.0\"><Tag name=\"red\"/>", File.ReadAllText(file));
        }

        /// <summary>A content file in runtime/libraries/character referring to a texture and a geometry.</summary>
        static string Character(string runtime, string name, string text)
        {
            Sandbox.File(runtime, "geometries/man/man.obj", "v 0 0 0");
            Sandbox.File(runtime, "textures/man.jpg", "jpg");
            // Returns the path that Sandbox.File gives for the content file.
            return Sandbox.File(runtime, "libraries/character/" + name, text);
        }

        [Fact]
        public void ShowReferencesListsTextureAndGeometryAndSavesACorrectedCopy()
        {
            string settings = Sandbox.NewSettings();
            string runtime = Path.Combine(Sandbox.NewFolder(), "runtime");
            // The references use the colon-separated :Runtime: form, differ in case from the
            // folders on disk, and the texture path is quoted.
            string cr2 = Character(runtime, "man.cr2", "{\n\tfigureResFile :Runtime:Geometries:man:man.obj\n\ttextureMap \":Runtime:textures:man.jpg\"\n}\n");
            using (Form1 form = new Form1())
            {
                form.Show();
                Browser(form).AddImage(new FileInfo(cr2), "character", false);
                Mouse(form, "OnMouseDown", 0);
                Sandbox.Click(form, "tsmiShowReferences");
                ReferencesForm window = Sandbox.Get<ReferencesForm>(form, "referencesForm");
                // A second click must reuse the same ReferencesForm rather than open a new one.
                Sandbox.Click(form, "tsmiShowReferences");
                Assert.Same(window, Sandbox.Get<ReferencesForm>(form, "referencesForm"));
                References view = Sandbox.Get<References>(window, "FileReferences");
                ListView list = Sandbox.Get<ListView>(view, "lvReferences");
                // The geometry comes first and the texture second, in file order, each resolved to
                // a full path under the runtime folder.
                Assert.Equal(2, list.Items.Count);
                Assert.Equal(Path.Combine(runtime, "geometries/man/man.obj"), list.Items[0].Text);
                Assert.Equal(Path.Combine(runtime, "textures/man.jpg"), list.Items[1].Text);

                string copy = Path.Combine(runtime, "libraries/character/fixed.cr2");
                // SaveAs writes a copy in which the references are replaced by full paths.
                view.SaveAs(copy);
                Assert.Contains("figureResFile " + Path.Combine(runtime, "geometries/man/man.obj") + "\n", File.ReadAllText(copy));
                // The save is also recorded in the first file of the settings log folder.
                Assert.Contains(copy, File.ReadAllText(Directory.GetFiles(Path.Combine(settings, "log"))[0]));
                window.Dispose();
            }
        }

        [Fact]
        public void CompressedFileReferencesResolveInASecondRuntime()
        {
            Sandbox.NewSettings();
            string first = Path.Combine(Sandbox.NewFolder(), "runtime");
            // Only the second runtime holds the geometry; the first holds just the compressed
            // file.
            string second = Path.Combine(Sandbox.NewFolder(), "runtime");
            Character(second, "other.cr2", "");
            string crz = Path.Combine(first, "libraries/character/man.crz");
            Directory.CreateDirectory(Path.GetDirectoryName(crz));
            // The .crz file is gzip-compressed text; its readScript line names a file that exists
            // in neither runtime.
            using (GZipStream gz = new GZipStream(File.Create(crz), CompressionMode.Compress))
            {
                byte[] text = Encoding.ASCII.GetBytes("figureResFile :Runtime:Geometries:man:man.obj\nreadScript ab\n");
                gz.Write(text, 0, text.Length);
            }
            // RuntimeSettings.xml lists the second runtime, so references are searched for there
            // too.
            Util.SaveXmlSettingsFlat(new List<string> { second }, "RuntimeSettings.xml", "path");
            using (ReferencesForm window = new ReferencesForm())
            {
                window.ShowReferences(new FileInfo(crz));
                ListView list = Sandbox.Get<ListView>(Sandbox.Get<References>(window, "FileReferences"), "lvReferences");
                Assert.Equal(2, list.Items.Count);
                Assert.Equal(Path.Combine(second, "geometries/man/man.obj"), list.Items[0].Text);
                // A reference that cannot be resolved still gets a row, with empty text.
                Assert.Equal("", list.Items[1].Text);
            }
        }

        /// <summary>Categories "props" (the content folder, shared) and "people" with "men" (a second folder) and a reference to "props".</summary>
        static string Categories(string settings, string content, string men)
        {
            Sandbox.File(men, "m.cr2", "{}");
            // props has id 0, and people points back to it through a categoryreference with
            // referenceId 0, so props shows up twice.
            Sandbox.File(settings, "library_categories.xml", "<root name=\"Library\" version=\"1.0\">" +
                "<category name=\"props\" id=\"0\"><reference name=\"p\" path=\"" + content + "\"/></category>" +
                "<category name=\"people\"><category name=\"men\"><reference name=\"m\" path=\"" + men + "\"/></category>" +
                "<categoryreference name=\"props\" referenceId=\"0\"/></category></root>");
            // Returns a new empty folder to copy and export into.
            return Sandbox.NewFolder();
        }

        /// <summary>
        /// Gives the sorted file names of one folder, without subfolders, joined by commas, so
        /// comparisons do not depend on order.
        /// </summary>
        static string Files(string folder)
        {
            List<string> names = new List<string>();
            foreach (string f in Directory.GetFiles(folder))
                names.Add(Path.GetFileName(f));
            names.Sort();
            return string.Join(",", names);
        }

        [Fact]
        public void LoadViaContentCollectionCopiesTheSelectedItemWithItsThumbnail()
        {
            string content = Content(Sandbox.NewSettings());
            string collection = Sandbox.NewFolder();
            using (Form1 form = Open(content))
            {
                Sandbox.Set(form, "bLoadViaContentCollection", true);
                // The copy target is set on the dialog ahead of time.
                Sandbox.Get<FolderBrowserDialog>(form, "fbdContentCollection").SelectedPath = collection;
                Mouse(form, "OnMouseDown", 0);
                Sandbox.Click(form, "tsmiLoadViaContentCollection");
                // Copying a.cr2 brings along its thumbnail a.png, but not b.pp2.
                Assert.Equal("a.cr2,a.png", Files(collection));
            }
        }

        [Fact]
        public void LibraryFolderCopiesAndCategoriesExportIntoOneSubfolderEach()
        {
            string settings = Sandbox.NewSettings();
            string content = Content(settings);
            string target = Categories(settings, content, Sandbox.NewFolder());
            using (Form1 form = Open(content))
            {
                Sandbox.Set(form, "bSyncedLibrary", true);
                TreeView library = Sandbox.Get<TreeView>(form, "tvLibrary");
                library.SelectedNode = library.Nodes[0];
                // Copies every file of the selected props category, thumbnails included.
                Sandbox.Call(form, "CopyToFolder", true, Path.Combine(target, "copy"));
                Assert.Equal("a.cr2,a.png,b.pp2", Files(Path.Combine(target, "copy")));

                // A file added in a nested subfolder after the copy must still show up, because
                // the export mirrors subfolders.
                Sandbox.File(content, "hats/deep/c.pp2", "{}");
                Sandbox.Call(form, "ExportCategories", form.tvSettings.Nodes[0].Nodes, Path.Combine(target, "export"));
                Assert.Equal("a.cr2,a.png,b.pp2", Files(Path.Combine(target, "export", "props")));
                Assert.Equal("c.pp2", Files(Path.Combine(target, "export", "props", "hats", "deep")));
                // people gets a men subfolder of its own, plus a props subfolder through the
                // category reference.
                Assert.Equal("m.cr2", Files(Path.Combine(target, "export", "people", "men")));
                Assert.Equal("a.cr2,a.png,b.pp2", Files(Path.Combine(target, "export", "people", "props")));
            }
        }
    }
}
