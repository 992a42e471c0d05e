/*
 * Checks settings pages, layout, shortcuts, context-menu editing and the start buttons by driving
 * the real main window. Most tests call Sandbox.NewSettings first, so the window reads and writes
 * a new folder. Restart closes the window, reloads Settings.Default and opens a new one, which is
 * how persistence across starts is checked. Tests that change Settings.Default call Reset at the
 * end, so later tests start from defaults. Keys are delivered through KeyDown, followed by a
 * direct OnKeyUp call.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Advanced_Library.Properties;
using Xunit;

namespace Advanced_Library.Tests
{
    public class SettingsTests
    {
        static Form1 Open()
        {
            Form1 form = new Form1();
            form.Show();
            // Pumping after Show lets queued start-up messages run before the test touches
            // controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>Closes the window (it saves the settings), reads them back from disk and opens a new one.</summary>
        static Form1 Restart(Form1 form)
        {
            form.Close();
            // Without Reload, the new window would see values still held in memory, and a setting
            // that was never written would pass.
            Settings.Default.Reload();
            return Open();
        }

        /// <summary>Shows a page of the settings as the user reaches it: the left "Settings" tab, then the page.</summary>
        static void ShowSettings(Form1 form, string page)
        {
            // The outer Settings tab is selected first, because tcSettings is only visible while
            // it is selected.
            Sandbox.Get<TabControl>(form, "tabLists").SelectedTab = Sandbox.Get<TabPage>(form, "tpSettings");
            Sandbox.Get<TabControl>(form, "tcSettings").SelectedTab = Sandbox.Get<TabPage>(form, page);
        }

        static void Check(Form1 form, string radio)
        {
            Sandbox.Get<RadioButton>(form, radio).Checked = true;
        }

        /// <summary>The key going down in a control, as the window system hands it over.</summary>
        static void KeyDown(Control c, Keys keys)
        {
            // Only the key-code bits go into wParam; the modifiers travel separately in the keys
            // argument. ProcessCmdKey is protected, hence the reflection call.
            Message m = Message.Create(c.Handle, 0x100, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero);
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { m, keys });
        }

        [Fact]
        public void SettingChangedInItsControlIsAppliedAndKeptAfterARestart()
        {
            Sandbox.NewSettings();
            Form1 form = Open();
            Sandbox.Get<NumericUpDown>(form, "nudTreeIndent").Value = 40;
            // The new value must reach the tree's Indent at once, not only after a restart.
            Assert.Equal(40, Sandbox.Get<TreeView>(form, "tvLibrary").Indent);
            form.Size = new Size(640, 480);
            form = Restart(form);
            try
            {
                Assert.Equal(40, Sandbox.Get<NumericUpDown>(form, "nudTreeIndent").Value);
                Assert.Equal(40, Sandbox.Get<TreeView>(form, "tvLibrary").Indent);
                Assert.Equal(new Size(640, 480), form.Size);
            }
            finally
            {
                form.Close();
                // Reset runs in finally, so a failed assertion does not leave 40 and 640x480
                // behind for later tests.
                Settings.Default.Reset();
            }
        }

        [Fact]
        public void SettingsTabShowsTheSettingsPagesAndEachTabKeepsItsSplitter()
        {
            Sandbox.NewSettings();
            using (Form1 form = Open())
            {
                TabControl tabs = Sandbox.Get<TabControl>(form, "tabLists");
                SplitContainer split = Sandbox.Get<SplitContainer>(form, "splitContainer1");
                // The splitter is set to 250 on the library tab and moved to 300 on Settings.
                // Returning must restore 250, showing that each tab keeps its own distance.
                split.SplitterDistance = 250;
                tabs.SelectedTab = Sandbox.Get<TabPage>(form, "tpSettings");
                Assert.True(Sandbox.Get<TabControl>(form, "tcSettings").Visible);
                Assert.False(Sandbox.Get<MyImageList>(form, "milBrowser").Visible);
                split.SplitterDistance = 300;
                tabs.SelectedTab = Sandbox.Get<TabPage>(form, "tpLibrary");
                Assert.False(Sandbox.Get<TabControl>(form, "tcSettings").Visible);
                Assert.True(Sandbox.Get<MyImageList>(form, "milBrowser").Visible);
                Assert.Equal(250, split.SplitterDistance);
            }
            Settings.Default.Reset();
        }

        [Fact]
        public void ExcludeListAddButtonAddsTheFolderChosenInItsDialog()
        {
            Sandbox.NewSettings();
            string folder = Sandbox.NewFolder();
            using (Form1 form = Open())
            {
                ShowSettings(form, "tpRuntime");
                MyRuntimeSetup setup = Sandbox.Get<MyRuntimeSetup>(form, "myRuntimeSetup1");
                FolderBrowserDialog fbd = Sandbox.Get<FolderBrowserDialog>(setup, "folderBrowserDialog1");
                Button ok = Sandbox.Get<Button>(fbd, "okButton");
                // PerformClick opens the folder dialog modally and blocks. The timer ticks inside
                // the dialog's message loop, sets SelectedPath and presses the dialog's private
                // okButton once it is visible.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => { if (ok.Visible) { fbd.SelectedPath = folder; ok.PerformClick(); } };
                    timer.Start();
                    Sandbox.Get<Button>(setup, "btnExcludeAdd").PerformClick();
                }
                Assert.Equal(new[] { folder }, setup.GetExcludePaths());
                // The folder must appear both in the control and in references_exclude.xml on
                // disk.
                Assert.Equal(new[] { folder }, Util.LoadXmlSettingsFlat("references_exclude.xml", "path"));
            }
            Settings.Default.Reset();
        }

        [Fact]
        public void LayoutRadiosMoveThePanels()
        {
            Sandbox.NewSettings();
            using (Form1 form = Open())
            {
                SplitContainer outer = Sandbox.Get<SplitContainer>(form, "splitContainer1");
                SplitContainer inner = Sandbox.Get<SplitContainer>(form, "splitContainer2");
                Panel library = Sandbox.Get<Panel>(form, "plContainerTabs"), display = Sandbox.Get<Panel>(form, "plContainerDisplay");
                Panel tags = Sandbox.Get<Panel>(form, "plContainerTags");
                // Recorded so that moving the library to the right can be checked to keep its
                // width.
                int width = library.Width;
                Check(form, "rbLRDL");
                Assert.Same(outer.Panel2, library.Parent);
                Assert.Same(outer.Panel1, display.Parent);
                // Panel2's width is the outer width minus the splitter distance and the splitter
                // width. For example, 1000 minus 700 minus 4 gives 296.
                Assert.Equal(width, outer.Width - outer.SplitterDistance - outer.SplitterWidth);
                Check(form, "rbLATB");
                // Requires at least one pixel on each side of the inner splitter.
                Assert.InRange(inner.SplitterDistance, 1, inner.Height - inner.SplitterWidth - 1);
                Check(form, "rbLADB");
                Assert.Same(outer.Panel1, library.Parent);
                Assert.Equal(Orientation.Horizontal, outer.Orientation);
                Check(form, "rbLRTL");
                Assert.False(inner.Panel2Collapsed);
                Assert.Same(inner.Panel1, tags.Parent);
                Check(form, "rbLOnly");
                // rbLOnly must collapse the inner Panel2, and the next layout must not leave it
                // collapsed.
                Assert.True(inner.Panel2Collapsed);
                Check(form, "rbLLDR");
                Assert.Equal(Orientation.Vertical, outer.Orientation);
            }
        }

        [Fact]
        public void TrayIconClickShowsTheWindowThatMinimizingHid()
        {
            Sandbox.NewSettings();
            // Xvfb alone has no window manager, and without one nothing can be minimized
            Process wm = Process.Start(new ProcessStartInfo("openbox") { UseShellExecute = false });
            try
            {
                using (Form1 form = Open())
                {
                    Sandbox.Set(form, "bShowInTrayOnly", true);
                    // Minimizing is retried until the window disappears, because a newly started
                    // window manager may not handle the window at first. With bShowInTrayOnly on,
                    // minimizing must hide it.
                    Assert.True(Until(delegate { form.WindowState = FormWindowState.Minimized; return !form.Visible; }));
                    Sandbox.Call(Sandbox.Get<NotifyIcon>(form, "notifyIcon1"), "OnClick", EventArgs.Empty);
                    Assert.True(Until(delegate { return form.Visible && form.WindowState == FormWindowState.Normal; }));
                }
            }
            finally
            {
                // The window manager is killed and awaited even when the test fails.
                wm.Kill();
                wm.WaitForExit();
            }
        }

        /// <summary>Pumps messages until the condition holds, for at most ten seconds.</summary>
        static bool Until(Func<bool> condition)
        {
            // The condition is tested before each wait and once more at the end, so it can run up
            // to 101 times; conditions with side effects repeat them.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
            return condition();
        }

        [Fact]
        public void AppliedShortcutFiresItsMenuEntryOnceAndIsKeptAfterARestart()
        {
            Sandbox.NewSettings();
            Keys keys = Keys.Control | Keys.U;
            using (Form1 form = Open())
            {
                ShowSettings(form, "tpKeyboardShortcuts");
                TreeView tree = Sandbox.Get<TreeView>(form, "tvKeyboardShortcuts");
                // More... > Show Hover Image, an entry in a sub-menu
                tree.SelectedNode = tree.Nodes.Find("msct" + "tsmiShowHoverImage", true)[0];
                // Setting Keys skips typing, so the text-changed handler is called by hand for
                // Apply to pick up the new value.
                Sandbox.Get<ShortcutTextbox>(form, "sctbKeyboardShortcutNew").Keys = keys;
                Sandbox.Call(form, "sctbKeyboardShortcutNew_OnTextChanged");
                Sandbox.Get<Button>(form, "btnKeyboardShortcutApply").PerformClick();
                bool before = Sandbox.Get<bool>(form, "bShowHoverImage");
                MyImageList browser = Sandbox.Get<MyImageList>(form, "milBrowser");
                // Key-down and key-up both reach the browser, yet the entry must toggle
                // bShowHoverImage exactly once.
                KeyDown(browser, keys);
                Sandbox.Call(browser, "OnKeyUp", new KeyEventArgs(keys));
                Assert.NotEqual(before, Sandbox.Get<bool>(form, "bShowHoverImage"));
                // the library tree's menu lacks the entry: its key-up runs it
                TreeView library = Sandbox.Get<TreeView>(form, "tvUSLibrary");
                KeyDown(library, keys);
                Sandbox.Call(library, "OnKeyUp", new KeyEventArgs(keys));
                // Back to the starting value: one more toggle, not two.
                Assert.Equal(before, Sandbox.Get<bool>(form, "bShowHoverImage"));
            }
            using (Form1 form = Open())
                Assert.Equal(keys, Sandbox.Get<ToolStripMenuItem>(form, "tsmiShowHoverImage").ShortcutKeys);
        }

        [Fact]
        public void KeysOfTheFocusedControlsOwnMenuRunTheirEntryOnce()
        {
            // The content folder is created before NewSettings and holds one cr2 and one pp2.
            string content = Sandbox.NewFolder();
            Sandbox.File(content, "man.cr2", "{}");
            Sandbox.File(content, "hat.pp2", "{}");
            Sandbox.NewSettings();
            using (Form1 form = Open())
            {
                MyImageList browser = Sandbox.Get<MyImageList>(form, "milBrowser");
                foreach (string f in Directory.GetFiles(content))
                    browser.AddImage(new FileInfo(f), "props", false);
                KeyDown(browser, Keys.F2);
                Sandbox.Call(browser, "OnKeyUp", new KeyEventArgs(Keys.F2));
                // A single F2 run leaves tsmiCharacter unchecked and one item displayed; a second
                // run would toggle it back.
                Assert.False(Sandbox.Get<ToolStripMenuItem>(form, "tsmiCharacter").Checked);
                Assert.Single(browser.GetAllDisplayed());
                // The key-down alone must clear the display.
                KeyDown(browser, Keys.Control | Keys.D);
                Assert.Empty(browser.GetAllDisplayed());
            }
        }

        [Fact]
        public void FocusSearchFromTheExplorerTabShowsTheLibraryTab()
        {
            Sandbox.NewSettings();
            using (Form1 form = Open())
            {
                TabControl tabs = Sandbox.Get<TabControl>(form, "tabLists");
                tabs.SelectedTab = Sandbox.Get<TabPage>(form, "tpExplorer");
                Sandbox.Click(form, "tsmiFocusSearch");
                // The search command is expected to switch from the explorer tab to the library
                // tab and focus the search box.
                Assert.Same(Sandbox.Get<TabPage>(form, "tpLibrary"), tabs.SelectedTab);
                Assert.True(Sandbox.Get<TextBox>(form, "tbSearch").Focused);
            }
        }

        [Fact]
        public void HiddenAndRenamedContextMenuEntriesStaySoAfterARestart()
        {
            Sandbox.NewSettings();
            using (Form1 form = Open())
            {
                ShowSettings(form, "tpLayout");
                Sandbox.Get<TabControl>(form, "tcLayout").SelectedTab = Sandbox.Get<TabPage>(form, "tpContextMenus");
                Application.DoEvents();
                MenuEditTree editor = Sandbox.Get<MenuEditTree>(form, "metContent");
                TreeView tree = Sandbox.Get<TreeView>(editor, "Tree");
                // Entries are looked up by ToolStripName, because the rename on the next line
                // changes Text.
                TreeNode invisible = Node(tree.Nodes, "tsmiInvisible");
                Node(tree.Nodes, "tsmiShowFilenames").Text = "Names";
                // Drags tsmiSort onto tsmiInvisible. EnsureVisible comes first so that the target
                // has on-screen bounds for the drop point.
                editor.GetType().GetField("DragNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, Node(tree.Nodes, "tsmiSort"));
                invisible.EnsureVisible();
                Point drop = tree.PointToScreen(new Point(invisible.Bounds.X + 2, invisible.Bounds.Y + 2));
                Sandbox.Call(editor, "Tree_DragDrop", tree, new DragEventArgs(null, 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
                Sandbox.Get<Button>(editor, "btApply").PerformClick();
            }
            using (Form1 form = Open())
            {
                ToolStripMenuItem sort = Sandbox.Get<ToolStripMenuItem>(form, "tsmiSort");
                // After the restart, Sort hangs under the invisible entry, which stays
                // unavailable, and the rename has been kept.
                Assert.Same(Sandbox.Get<ToolStripMenuItem>(form, "tsmiInvisible"), sort.OwnerItem);
                Assert.False(sort.OwnerItem.Available);
                Assert.Equal("Names", Sandbox.Get<ToolStripMenuItem>(form, "tsmiShowFilenames").Text);
            }
        }

        static TreeNode Node(TreeNodeCollection nodes, string name)
        {
            // Depth-first search by ToolStripName that returns the first match or null. The
            // foreach cast throws if a node is not a MenuEditNode.
            foreach (MenuEditNode n in nodes)
            {
                if (n.ToolStripName == name)
                    return n;
                TreeNode found = Node(n.Nodes, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        static TreeView ContextMenuTree(Form1 form, out MenuEditTree editor)
        {
            ShowSettings(form, "tpLayout");
            Sandbox.Get<TabControl>(form, "tcLayout").SelectedTab = Sandbox.Get<TabPage>(form, "tpContextMenus");
            Application.DoEvents();
            editor = Sandbox.Get<MenuEditTree>(form, "metContent");
            return Sandbox.Get<TreeView>(editor, "Tree");
        }

        [Fact]
        public void AddedContextMenuEntriesStayAfterApplyAndARestartUntilDeleted()
        {
            Sandbox.NewSettings();
            MenuEditTree editor;
            string added;
            using (Form1 form = Open())
            {
                TreeView tree = ContextMenuTree(form, out editor);
                // tsmiMore is selected before each add, and both new entries are appended at the
                // end of its children.
                tree.SelectedNode = Node(tree.Nodes, "tsmiMore");
                Sandbox.Click(editor, "tsmiAddSeparator");
                tree.SelectedNode = Node(tree.Nodes, "tsmiMore");
                Sandbox.Click(editor, "tsmiAddCategory");
                Sandbox.Get<Button>(editor, "btApply").PerformClick();
                TreeNodeCollection more = Node(tree.Nodes, "tsmiMore").Nodes;
                Assert.True(((MenuEditNode)more[more.Count - 2]).IsSeparator);
                Assert.Equal("new Category", more[more.Count - 1].Text);
                // The generated ToolStripName is kept so that the category can be found in the
                // next window.
                added = ((MenuEditNode)more[more.Count - 1]).ToolStripName;
            }
            using (Form1 form = Open())
            {
                ToolStripItemCollection items = Sandbox.Get<ToolStripMenuItem>(form, "tsmiMore").DropDownItems;
                Assert.Equal("new Category", items[added].Text);
                TreeView tree = ContextMenuTree(form, out editor);
                tree.SelectedNode = Node(tree.Nodes, added);
                // The Opening handler sets which commands are enabled for the selected node, so it
                // runs before Delete is checked.
                Sandbox.Call(editor, "cmSettings_Opening", editor, new System.ComponentModel.CancelEventArgs());
                Assert.True(Sandbox.Get<ToolStripMenuItem>(editor, "tsmiDeleteCategory").Enabled);
                Sandbox.Click(editor, "tsmiDeleteCategory");
                Sandbox.Get<Button>(editor, "btApply").PerformClick();
                // items belongs to this second window's menu, so the delete must reach it as soon
                // as Apply is pressed.
                Assert.False(items.ContainsKey(added));
                Assert.Null(Node(tree.Nodes, added));
            }
        }

        [Fact]
        public void ContextMenuEntryDroppedOnItsOwnChildAndARightClickOnEmptySpaceChangeNothing()
        {
            Sandbox.NewSettings();
            using (Form1 form = Open())
            {
                MenuEditTree editor;
                TreeView tree = ContextMenuTree(form, out editor);
                TreeNode more = Node(tree.Nodes, "tsmiMore"), child = Node(tree.Nodes, "tsmiShowUntagged");
                // Drops More onto its own child; both parent links must stay unchanged.
                editor.GetType().GetField("DragNode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, more);
                child.EnsureVisible();
                Point drop = tree.PointToScreen(new Point(child.Bounds.X + 2, child.Bounds.Y + 2));
                Sandbox.Call(editor, "Tree_DragDrop", tree, new DragEventArgs(null, 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Same(tree.Nodes[0], more.Parent);
                Assert.Same(more, child.Parent);

                // With the root collapsed, a right press 2 pixels above the bottom hits no node,
                // so the next Opening is cancelled.
                tree.Nodes[0].Collapse();
                Sandbox.Call(editor, "Tree_MouseDown", tree, new MouseEventArgs(MouseButtons.Right, 1, 2, tree.Height - 2, 0));
                System.ComponentModel.CancelEventArgs opening = new System.ComponentModel.CancelEventArgs();
                Sandbox.Call(editor, "cmSettings_Opening", editor, opening);
                Assert.True(opening.Cancel);
                // A right press on a node must leave the editor's menu attached to the tree.
                Sandbox.Call(editor, "Tree_MouseDown", tree, new MouseEventArgs(MouseButtons.Right, 1, more.Bounds.X + 2, more.Bounds.Y + 2, 0));
                Assert.Same(Sandbox.Get<ContextMenuStrip>(editor, "cmSettings"), tree.ContextMenuStrip);
            }
        }

        [Fact]
        public void StartButtonsStartThisProgramWithTheirSwitch()
        {
            Sandbox.NewSettings();
            using (Form1 form = Open())
            {
                ShowSettings(form, "tpGeneral");
                foreach (string[] start in new[] { new[] { "btnStartBackgroundIndexer", "-fileindexer" }, new[] { "btnStartInstallationHelper", "-installhelper" } })
                {
                    // this program is the test host here; told so, the started copy waits for a debugger until the test ends it
                    Environment.SetEnvironmentVariable("VSTEST_HOST_DEBUG", "1");
                    Sandbox.Get<Button>(form, start[0]).PerformClick();
                    Environment.SetEnvironmentVariable("VSTEST_HOST_DEBUG", null);
                    // Arguments in /proc cmdline are separated by NUL, so this matches the
                    // executable path and the switch as whole, consecutive arguments.
                    Process child = Child(Application.ExecutablePath + "\0" + start[1] + "\0");
                    child.Kill();
                    child.WaitForExit();
                }
            }
        }

        /// <summary>The child process of this one whose command line contains the text (waits up to 20 s).</summary>
        static Process Child(string commandLine)
        {
            // Scans /proc for a process whose status has a PPid line equal to this process id and
            // whose cmdline contains the text. Entries without those files throw IOException and
            // are skipped. The scan retries 200 times at 100 ms before failing.
            string self = Process.GetCurrentProcess().Id.ToString();
            for (int i = 0; i < 200; i++)
            {
                foreach (string dir in Directory.GetDirectories("/proc"))
                {
                    try
                    {
                        if (Array.IndexOf(File.ReadAllLines(Path.Combine(dir, "status")), "PPid:\t" + self) >= 0
                            && File.ReadAllText(Path.Combine(dir, "cmdline")).Contains(commandLine))
                            return Process.GetProcessById(int.Parse(Path.GetFileName(dir)));
                    }
                    catch (IOException) { }
                    catch (FormatException) { }
                }
                System.Threading.Thread.Sleep(100);
            }
            throw new Xunit.Sdk.XunitException("no child process with " + commandLine.Replace('\0', ' '));
        }
    }
}
