/*
 * Drives the main window's load menus, image browser and Python tree against a local TCP process,
 * and checks which paths reach that process. Each test creates an Rpcd, which only picks a free
 * port at first. Open then writes a fresh settings folder and points the form's PRPC settings at
 * that port. The process is started either before the form opens or partway through, so both the
 * unreachable and the reachable cases are covered. Show fills the browser, and Sandbox.Click
 * presses menu items. The assertions compare rpcd.Requests with the expected paths joined by
 * newlines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace Advanced_Library.Tests
{
    public class PoserTests
    {
        /// <summary>
        /// The form puts this exact text in the status label, or in the queue's exception message,
        /// when nothing listens on the port; two tests compare it verbatim.
        /// </summary>
        const string NotReached = "PRPC cannot be contacted (either because it is busy or not running).";

        /// <summary>The stand-in PRPC daemon (stubs/rpcd.py) on a free local port.</summary>
        internal sealed class Rpcd : IDisposable
        {
            /// <summary>
            /// Fixed in the constructor and passed to the script as its first argument; Open copies
            /// it into the form's iPrpcPort setting.
            /// </summary>
            public readonly int Port;
            /// <summary>
            /// Each instance logs into its own new temp folder, so Requests sees only what this
            /// process received. The file need not exist until the script writes it.
            /// </summary>
            readonly string log = Path.Combine(Sandbox.NewFolder(), "rpcd.log");
            /// <summary>
            /// Stays null until Start runs, which is why Dispose checks it; a never-started
            /// instance can still be disposed.
            /// </summary>
            Process process;

            public Rpcd()
            {
                // Binding port 0 lets the system pick a free loopback port. The listener is
                // stopped right away so that the script can bind the same port.
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                Port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
            }

            public Rpcd Start()
            {
                string script = null;
                // Walks up from the test binaries' folder until some ancestor holds stubs/rpcd.py.
                // If none does, d becomes null after the root, and the next FullName throws.
                for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); script == null || !File.Exists(script); d = d.Parent)
                    script = Path.Combine(d.FullName, "stubs", "rpcd.py");
                // Both paths are quoted so that spaces survive. The script receives the port and
                // then the log path, in that order.
                process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + Port + " \"" + log + "\"") { UseShellExecute = false });
                // Polls up to 100 times at 100 ms, about ten seconds, until a connection succeeds.
                // This way no test sends anything before the port listens; each probe connects and
                // closes without sending data.
                for (int i = 0; i < 100; i++)
                {
                    try { new TcpClient("127.0.0.1", Port).Close(); return this; }
                    catch (SocketException) { System.Threading.Thread.Sleep(100); }
                }
                throw new TimeoutException("rpcd.py did not start");
            }

            /// <summary>The request lines received (the empty ones of the start-up probe left out).</summary>
            public string Requests
            {
                // Rereads the whole log on every access. A missing log gives an empty string, and
                // several requests come back joined by a single newline in arrival order.
                get { return File.Exists(log) ? string.Join("\n", Array.FindAll(File.ReadAllLines(log), l => l.Length > 0)) : ""; }
            }

            public void Dispose()
            {
                // Kills the script only if it was started and is still running; otherwise it does
                // nothing.
                if (process != null && !process.HasExited)
                    process.Kill();
            }
        }

        /// <summary>
        /// Writes a minimal library_index.xml into a new settings folder before the form is built,
        /// because NewSettings redirects Util.SettingsPath. The PRPC and Poser8 flags are set after
        /// Show and DoEvents, so they override whatever the form loaded from settings.
        /// bPRPCdAutorun is turned off here.
        /// </summary>
        static Form1 Open(Rpcd rpcd)
        {
            Sandbox.File(Sandbox.NewSettings(), "library_index.xml", "<root version=\"1.3\"/>");
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            // The cast is needed because reflection's SetValue does not convert a boxed int to the
            // property's ushort type.
            Sandbox.Set(form, "iPrpcPort", (ushort)rpcd.Port);
            Sandbox.Set(form, "bPRPCdAutorun", false);
            Sandbox.Set(form, "bEnablePRPC", true);
            Sandbox.Set(form, "bEnablePoser8", true);
            return form;
        }

        static MyImageList Browser(Form1 form)
        {
            // milBrowser is not public, so it is fetched through reflection on every call.
            return Sandbox.Get<MyImageList>(form, "milBrowser");
        }

        /// <summary>Shows the files in the content area and selects the first.</summary>
        static void Show(Form1 form, params string[] files)
        {
            // Clears the browser first, so that only the given files are displayed.
            Browser(form).ClearImages();
            foreach (string f in files)
                Browser(form).AddImage(new FileInfo(f), "props", false);
            // Sends Home through the browser's own OnKeyDown, the same path a real key press
            // takes.
            Sandbox.Call(Browser(form), "OnKeyDown", new KeyEventArgs(Keys.Home));
        }

        static string Status(Form1 form)
        {
            return Sandbox.Get<ToolStripLabel>(form, "tslStatus").Text;
        }

        [Fact]
        public void PressOnALoadEntryMakesItTheDefaultOfLoad()
        {
            string hat = Sandbox.File(Sandbox.NewFolder(), "hat.pp2", "{}");
            using (Rpcd rpcd = new Rpcd().Start())
            using (Form1 form = Open(rpcd))
            {
                // Starts from 0, so the change to 4 below can only come from the right press on
                // the PRPC item.
                Sandbox.Set(form, "iDefaultActionLoad", 0);
                ToolStripMenuItem prpc = Sandbox.Get<ToolStripMenuItem>(form, "tsmiLoadViaPRPC");
                Sandbox.Call(prpc, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // A left press on another load entry must leave the default unchanged.
                Sandbox.Call(Sandbox.Get<ToolStripMenuItem>(form, "tsmiLoadPoser8"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(0, Properties.Settings.Default.iDefaultActionLoad);
                Sandbox.Call(prpc, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Equal(4, Properties.Settings.Default.iDefaultActionLoad);
                // The bold font is how the menu marks the current default.
                Assert.True(prpc.Font.Bold);

                Show(form, hat);
                // With the default switched, the plain Load item must send exactly the hat path
                // over PRPC.
                Sandbox.Click(form, "tsmiLoad");
                Assert.Equal(hat, rpcd.Requests);
            }
        }

        [Fact]
        public void LoadViaPrpcSendsThePathOrSaysThatPrpcIsNotRunning()
        {
            string hat = Sandbox.File(Sandbox.NewFolder(), "hat.pp2", "{}");
            // The process is not started yet, so the first click finds nothing listening on the
            // port.
            using (Rpcd rpcd = new Rpcd())
            using (Form1 form = Open(rpcd))
            {
                // With the queue off, the load runs at once and its failure lands in the status
                // label rather than in LastQueueException.
                Sandbox.Set(form, "bUseQueue", false);
                Show(form, hat);
                Sandbox.Click(form, "tsmiLoadViaPRPC");
                Assert.Equal(NotReached, Status(form));

                // The same form then reaches the port once the process listens, so the failed
                // attempt left nothing that blocks the next one.
                rpcd.Start();
                Sandbox.Click(form, "tsmiLoadViaPRPC");
                Assert.Equal(hat, rpcd.Requests);
            }
        }

        [Fact]
        public void PythonTabRunsItsScriptOverPrpc()
        {
            string script = Sandbox.File(Sandbox.NewFolder(), "lights.py", "import poser");
            using (Rpcd rpcd = new Rpcd().Start())
            using (Form1 form = Open(rpcd))
            {
                Sandbox.Set(form, "bUsePythonTab", true);
                Sandbox.Set(form, "bRunPythonViaPRPC", true);
                MyPythonTree python = Sandbox.Get<MyPythonTree>(form, "myPythonTree");
                // The node's Tag carries the script path, and the double-click is expected to send
                // exactly that path.
                TreeNode node = new TreeNode("lights") { Tag = script };
                // Nodes[0] is the tree's root; scripts are added beneath it.
                python.tvPython.Nodes[0].Nodes.Add(node);
                python.tvPython.SelectedNode = node;
                Sandbox.Call(python, "tvPython_DoubleClick", python, EventArgs.Empty);
                Assert.Equal(script, rpcd.Requests);
            }
        }

        [Fact]
        public void PythonMenuDoesNotOpenOverEmptySpace()
        {
            using (Rpcd rpcd = new Rpcd())
            using (Form1 form = Open(rpcd))
            {
                Sandbox.Set(form, "bUsePythonTab", true);
                MyPythonTree python = Sandbox.Get<MyPythonTree>(form, "myPythonTree");
                // Moves the real cursor 5 pixels above the tree's bottom-left corner, below every
                // node. The event arguments carry no position, so the handler can only judge by
                // the cursor.
                Cursor.Position = python.tvPython.PointToScreen(new System.Drawing.Point(5, python.tvPython.Height - 5));
                System.ComponentModel.CancelEventArgs opening = new System.ComponentModel.CancelEventArgs();
                Sandbox.Call(python, "cmsPython_Opening", python, opening);
                Assert.True(opening.Cancel);
            }
        }

        static MyPythonTree PythonTab(Form1 form)
        {
            // The tab is enabled and selected, and messages are pumped, so that the tree is shown
            // before callers read node bounds or drop onto them.
            Sandbox.Set(form, "bUsePythonTab", true);
            Sandbox.Get<TabControl>(form, "tabLists").SelectedTab = Sandbox.Get<TabPage>(form, "tpPython");
            Application.DoEvents();
            return Sandbox.Get<MyPythonTree>(form, "myPythonTree");
        }

        /// <summary>Drags a node of the Python tree and drops it on another, as the mouse does.</summary>
        static void Drop(MyPythonTree python, TreeNode node, TreeNode on)
        {
            // Puts the dragged node into the private dragNode field directly, and drops 2 pixels
            // inside the target's bounds. The point is converted to screen coordinates because
            // DragEventArgs carries screen positions. The data object passed is null.
            python.GetType().GetField("dragNode", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(python, node);
            System.Drawing.Point p = python.tvPython.PointToScreen(new System.Drawing.Point(on.Bounds.X + 2, on.Bounds.Y + 2));
            Sandbox.Call(python, "tvPython_DragDrop", python.tvPython, new DragEventArgs(null, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        /// <summary>A Python tree read from the settings file, as the next start reads it.</summary>
        static MyPythonTree LoadPythonTree(string file, MyPythonTree.RunPythonScript run)
        {
            // A fresh Hashtable keeps this tree's shortcuts apart from any other tree's. The
            // trailing null is the save callback, which this reader does not need.
            System.Collections.Hashtable shortcuts = new System.Collections.Hashtable();
            MyPythonTree python = new MyPythonTree();
            python.Init(ref shortcuts, run, file, null);
            return python;
        }

        [Fact]
        public void PythonTreeSavesRenamesAndMovesAndRefusesAFolderDroppedInItself()
        {
            string script = Sandbox.File(Sandbox.NewFolder(), "lights.py", "import poser");
            using (Rpcd rpcd = new Rpcd())
            using (Form1 form = Open(rpcd))
            {
                MyPythonTree python = PythonTab(form);
                // Builds root > New Folder > sub plus root > lights, where lights carries the
                // script path.
                TreeNode root = python.tvPython.Nodes[0], folder = new TreeNode("New Folder"), sub = new TreeNode("sub"), file = new TreeNode("lights") { Tag = script };
                root.Nodes.Add(folder);
                folder.Nodes.Add(sub);
                root.Nodes.Add(file);
                python.tvPython.ExpandAll();
                // Renames the folder to tools through the after-edit handler; the reloaded file
                // below must show the new name.
                Sandbox.Call(python, "tvPython_AfterLabelEdit", python.tvPython, new NodeLabelEditEventArgs(folder, "tools"));
                // Dropping a folder onto its own child must leave both parents unchanged.
                Drop(python, folder, sub);
                Assert.Same(root, folder.Parent);
                Assert.Same(folder, sub.Parent);
                // This move into sub is the last change, and nothing saves explicitly afterwards.
                // The file read below therefore has to reflect changes written by the tree itself.
                Drop(python, file, sub);
            }
            // A second tree reads python_scripts.xml back. Root must hold only tools, and the
            // script must sit at tools > sub > lights, which proves that the rename, the refused
            // move and the accepted move were all written.
            using (MyPythonTree python = LoadPythonTree(Util.SettingsPath + "python_scripts.xml", null))
            {
                TreeNode root = python.tvPython.Nodes[0];
                Assert.Single(root.Nodes);
                Assert.Equal("tools", root.Nodes[0].Text);
                Assert.Equal(script, root.Nodes[0].Nodes[0].Nodes[0].Tag);
            }
        }

        [Fact]
        public void PythonScriptOnANetworkShareRunsWithItsPath()
        {
            // The path uses forward slashes and a server prefix, and it must reach the run
            // callback exactly as written.
            const string script = "//server/share/lights.py";
            // An XML comment sits before the File element, yet the first node under root must
            // still be the script.
            string file = Sandbox.File(Sandbox.NewFolder(), "python_scripts.xml", "<root name=\"Python Scripts\" version=\"1.0\"><!-- shared --><File name=\"lights\" path=\"" + script + "\" /></root>");
            string ran = null;
            // The callback only records the path it is given.
            using (MyPythonTree python = LoadPythonTree(file, f => ran = f))
            {
                python.tvPython.SelectedNode = python.tvPython.Nodes[0].Nodes[0];
                Sandbox.Call(python, "tvPython_DoubleClick", python, EventArgs.Empty);
                Assert.Equal(script, ran);
            }
        }

        [Fact]
        public void PythonShortcutAppliedWithoutASettingsFileIsHandedOnForSaving()
        {
            int saved = 0;
            System.Collections.Hashtable shortcuts = new System.Collections.Hashtable();
            using (Rpcd rpcd = new Rpcd())
            using (Form1 form = Open(rpcd))
            {
                MyPythonTree python = PythonTab(form);
                // Init runs a second time with no settings file and a save callback that counts
                // calls. The test expects the change to be handed to that callback exactly once.
                python.Init(ref shortcuts, null, null, () => saved++);
                TreeNode node = new TreeNode("lights") { Tag = "/scripts/lights.py" };
                python.tvPython.Nodes[0].Nodes.Add(node);
                python.tvPython.SelectedNode = node;
                // The key-down captures L as the new shortcut. Apply then stores the selected
                // node's Tag under that key in the table passed by ref.
                Sandbox.Call(python, "txtNewShortcut_KeyDown", python, new KeyEventArgs(Keys.L));
                Sandbox.Call(python, "btnPythonShortCutApply_Click", python, EventArgs.Empty);
                Assert.Equal("/scripts/lights.py", shortcuts[Keys.L]);
                Assert.Equal(1, saved);
            }
        }

        [Fact]
        public void LoadAllDisplayedQueuesTheItemsForPoser8InOrder()
        {
            string content = Sandbox.NewFolder();
            // Three files with different extensions in a fixed order; the requests must list them
            // in this same order.
            string[] files = { Sandbox.File(content, "a.pp2", "{}"), Sandbox.File(content, "b.pz2", "{}"), Sandbox.File(content, "c.lt2", "{}") };
            using (Rpcd rpcd = new Rpcd())
            using (Form1 form = Open(rpcd))
            {
                Sandbox.Set(form, "iDefaultActionLoad", 0);
                Sandbox.Set(form, "bUseQueue", false);
                // Clicking tsmiUseQueue from a queue-off state makes the menu handler itself turn
                // queueing on.
                Sandbox.Click(form, "tsmiUseQueue");
                Show(form, files);
                Sandbox.Click(form, "loadAllDisplayedItemsToolStripMenuItem");
                // With no listener, the queue keeps the error as LastQueueException instead of
                // reporting it in the status label.
                Assert.Equal(NotReached, Browser(form).LastQueueException.Message);

                rpcd.Start();
                // ProcessQueue is called by hand after the start. All three paths arriving now
                // shows that the failed items stayed queued, and that a successful run clears
                // LastQueueException.
                Browser(form).ProcessQueue();
                Assert.Null(Browser(form).LastQueueException);
                Assert.Equal(string.Join("\n", files), rpcd.Requests);
            }
        }

        [Fact]
        public void AutoConformFollowsPoser8LoadsOfFiguresWithTheConformFiles()
        {
            string content = Sandbox.NewFolder();
            string shirt = Sandbox.File(content, "shirt.cr2", "{}"), hair = Sandbox.File(content, "hair.hr2", "{}"), pose = Sandbox.File(content, "walk.pz2", "{}");
            using (Rpcd rpcd = new Rpcd().Start())
            using (Form1 form = Open(rpcd))
            {
                string res = Util.ResourcePath;
                // The sequence below depends on al_set_conform.cm2 running al_set_conform.py from
                // the same resource folder.
                Assert.Contains("runPythonScript \"" + res + "al_set_conform.py\"", File.ReadAllText(res + "al_set_conform.cm2"));
                Sandbox.Set(form, "bMorphScale", true);
                Sandbox.Set(form, "bAutoMagnetize", true);
                // Both extras are switched on before auto-conform starts.
                Sandbox.Click(form, "tsbStartAutoConform");
                Show(form, shirt);
                Sandbox.Click(form, "tsmiLoadPoser8");
                // Clicking both buttons after the first load changes what follows the hair load.
                Sandbox.Click(form, "tsbMorphScale");
                Sandbox.Click(form, "tsbAutoMagnetize");
                Show(form, hair);
                Sandbox.Click(form, "tsmiLoadPoser8");
                Show(form, pose);
                Sandbox.Click(form, "tsmiLoadPoser8");
                Sandbox.Click(form, "tsmiStopAutoConform");
                Show(form, shirt);
                Sandbox.Click(form, "tsmiLoadPoser8");

                // Starting sends al_set_conform.cm2. While both extras were on, the shirt is
                // followed by prepare, conform and magnetize; after the two clicks, the hair is
                // followed by al_conform only. The pz2 pose gets no follow-up step. Stopping sends
                // al_reset_conform, and the shirt loaded afterwards goes alone.
                Assert.Equal(string.Join("\n", res + "al_set_conform.cm2", shirt, res + "al_prepare_conformer.cm2", res + "al_conform.cm2", res + "al_magnetize.cm2",
                    hair, res + "al_conform.cm2", pose, res + "al_reset_conform.cm2", shirt), rpcd.Requests);
            }
        }

        [Fact]
        public void SaveButtonAsksPoserToSaveIntoTheSelectedLibraryFolder()
        {
            // The folder is lower-cased, and the generated script must contain it in exactly this
            // form.
            string folder = Sandbox.NewFolder().ToLower();
            Sandbox.File(folder, "hat.pp2", "{}");
            using (Rpcd rpcd = new Rpcd().Start())
            using (Form1 form = Open(rpcd))
            {
                Sandbox.Set(form, "bSyncedLibrary", false);
                Sandbox.Set(form, "bAutoClear", false);
                TreeView library = Sandbox.Get<TreeView>(form, "tvUSLibrary");
                // The selected library node names the target folder for both save buttons.
                MyLibraryTreeNode node = new MyLibraryTreeNode("props", folder);
                library.Nodes.Add(node);
                library.SelectedNode = node;
                Sandbox.Click(form, "tsbSavePose");
                Sandbox.Click(form, "tsbSaveProp");

                string script = Util.ResourcePath + "al_save.py";
                // Both buttons run the same al_save.py, so two identical requests arrive; the
                // script file is rewritten for each save.
                Assert.Equal(script + "\n" + script, rpcd.Requests);
                // Exactly one item is displayed after the saves.
                Assert.Single(Browser(form).GetAllDisplayed());
                // The last save, the prop, must leave the SaveLibraryProp line with the folder and
                // a .pp2 name in the script.
                Assert.Contains("scene.SaveLibraryProp(os.path.join(\"" + folder + "\", scene.CurrentActor().Name() + \".pp2\"))", File.ReadAllText(script));
            }
        }
    }
}
