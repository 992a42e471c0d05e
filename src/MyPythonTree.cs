/*
 * A Windows Forms user control that keeps a tree of Python scripts in folders, stores it in an XML
 * settings file, and lets the user edit it through a context menu, drag and drop and label
 * editing. Init passes in the shared shortcut table, a run-script callback, the settings path and
 * a save-shortcuts callback, then LoadXml replaces the constructor's default root with the saved
 * tree. A node with a null Tag is a folder; a string Tag is a script's full path. Each edit
 * handler ends in SaveXml, which rewrites the whole file from the current tree. The bottom panel
 * binds one letter or digit key to the selected script in the shared table and then calls the save
 * callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Advanced_Library {
    public class MyPythonTree : UserControl {
        /// <summary>
        /// Maps a Keys value to a script path. It is the same Hashtable object handed to Init, so
        /// bindings made here are seen by the caller.
        /// </summary>
        Hashtable htPythonShortcuts;

        ContextMenuStrip cmsPython;
        protected internal TreeView tvPython;
        ToolStripMenuItem tsmiRunScript;
        ToolStripMenuItem tsmiAddScripts;
        ToolStripMenuItem tsmiImportButtonScripts;
        OpenFileDialog openFileDialog1;
        ToolStripMenuItem tsmiAddFolder;
        ToolStripSeparator toolStripSeparator1;
        ToolStripSeparator toolStripSeparator2;
        ToolStripMenuItem tsmiRemove;
        ToolStripMenuItem tsmiMergeWithParent;

        public delegate void RunPythonScript(string filename);
        /// <summary>
        /// Receives the full path of a script to run; set by Init.
        /// </summary>
        RunPythonScript rps = null;

        /// <summary>
        /// Null turns off both loading and saving; set by Init and cleared when the file cannot be
        /// parsed.
        /// </summary>
        FileInfo fiSettingsFile = null;

        public delegate void SaveKeyboardShortcuts();
        SaveKeyboardShortcuts sks = null;
        /// <summary>
        /// Written as the root element's version attribute; LoadXml does not read it back.
        /// </summary>
        string versionXml = "1.0";

        Panel panel1;
        Button btnPythonShortCutApply;
        Label lblPythonShortcutAlreadyAppliedTo;
        Label lblPythonShortcutNew;
        Label lblPythonShortcutCurrent;
        TextBox txtNewShortcut;
        TextBox txtCurrentShortcut;

        /// <summary>
        /// Node moved by an internal drag; set in ItemDrag and cleared after a successful move.
        /// DragEnter uses it to refuse a drop onto the dragged node itself.
        /// </summary>
        TreeNode dragNode = null;
        /// <summary>
        /// Key bound to the selected script, or Keys.None; Apply removes it from the table before
        /// adding the new binding.
        /// </summary>
        Keys currentKey = Keys.None;
        /// <summary>
        /// Letter or digit typed into the new-shortcut box but not yet applied; Keys.None when
        /// there is none.
        /// </summary>
        Keys lastKey = Keys.None;
        /// <summary>
        /// Path of the selected script, or null while a folder is selected.
        /// </summary>
        string filename = null;

        System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The tree starts with one default root, so the menu actions have a node to work on even
        /// when no settings file is loaded.
        /// </summary>
        public MyPythonTree() {
            InitializeComponent();
            this.tvPython.Nodes.Add("Python Scripts");
            lblPythonShortcutAlreadyAppliedTo.Text = "";
        }
        /// <summary>
        /// With a null XmlFilename nothing is loaded or saved.
        /// </summary>
        public void Init(ref Hashtable PythonShortcuts, RunPythonScript method, string XmlFilename, SaveKeyboardShortcuts sks) {
            // Init must run before a script node is selected, because AfterSelect reads this
            // table.
            htPythonShortcuts = PythonShortcuts;
            this.rps = method;
            this.sks = sks;
            if (XmlFilename == null) return;
            this.fiSettingsFile = new FileInfo(XmlFilename);
            LoadXml();
        }

        /// <summary>
        /// Builds a fresh document on each call and overwrites the file. The root element carries
        /// the top node's text and the version, and SaveXmlNodes adds the children beneath it.
        /// </summary>
        void SaveXml() {
            if (fiSettingsFile == null) return;
            XmlDocument xd = new XmlDocument();
            XmlElement xRoot = xd.CreateElement("root");
            xRoot.SetAttribute("name", tvPython.Nodes[0].Text);
            xRoot.SetAttribute("version", versionXml);
            xd.AppendChild(xRoot);
            SaveXmlNodes(tvPython.Nodes[0], xRoot);
            if (!fiSettingsFile.Directory.Exists) {
                fiSettingsFile.Directory.Create();
            }
            xd.Save(fiSettingsFile.FullName);
        }
        /// <summary>
        /// Recurses in child order, so a reload rebuilds the same order. A null Tag gives a Folder
        /// element with nested children; any other Tag gives a File element with name and path
        /// attributes.
        /// </summary>
        void SaveXmlNodes(TreeNode root, XmlElement xRoot) {
            XmlDocument xd;
            XmlElement xNode;
            foreach (TreeNode tn in root.Nodes) {
                xd = xRoot.OwnerDocument;
                if (tn.Tag == null) {//Folder
                    xNode = xd.CreateElement("Folder");
                    xNode.SetAttribute("name", tn.Text);
                    xRoot.AppendChild(xNode);
                    SaveXmlNodes(tn, xNode);
                } else { //File
                    xNode = xd.CreateElement("File");
                    xNode.SetAttribute("name", tn.Text);
                    xNode.SetAttribute("path", (string)tn.Tag);
                    xRoot.AppendChild(xNode);
                }
            }
        }

        void LoadXml() {
            // A missing or unreadable settings file leaves the tree as built by the constructor,
            // holding only the default root; an unreadable one also leaves saving off, so that
            // root is not written over the file.
            if (fiSettingsFile == null || !fiSettingsFile.Exists) return;
            XmlDocument xd = new XmlDocument();
            // With no resolver, loading fetches no external DTDs or entities named in the file.
            xd.XmlResolver = null;
            try {
                xd.Load(fiSettingsFile.FullName);
            } catch {
                fiSettingsFile = null;
                return;
            }
            // The tree is cleared only after a successful parse, so a failed load keeps the
            // default root.
            tvPython.Nodes.Clear();
            string RootName = xd.DocumentElement.GetAttribute("name");
            if (RootName == null) RootName = "Python Scripts";
            tvPython.Nodes.Add(RootName);
            LoadXmlNodes(tvPython.Nodes[0], xd.DocumentElement);
            tvPython.Nodes[0].Expand();
        }
        /// <summary>
        /// Reads only direct child elements. Elements named neither Folder nor File are skipped
        /// together with everything under them. File nodes get the same colour as those made by
        /// GetPythonTreeNode.
        /// </summary>
        void LoadXmlNodes(TreeNode tn, XmlElement xRoot) {
            TreeNode tnNode;
            foreach (XmlElement xNode in xRoot.SelectNodes("*")) {
                if (xNode.Name.Equals("Folder")) {
                    tnNode = new TreeNode(xNode.GetAttribute("name"));
                    tn.Nodes.Add(tnNode);
                    LoadXmlNodes(tnNode, xNode);
                } else if (xNode.Name.Equals("File")) {
                    tnNode = new TreeNode(xNode.GetAttribute("name"));
                    // Doubled separators in a stored path are cut to one, e.g. "C:\\a\\b.py" read
                    // as "C:\a\b.py"; the leading pair of a network path ("\\server\share") is kept.
                    string path = xNode.GetAttribute("path"), sep = "" + Path.DirectorySeparatorChar;
                    tnNode.Tag = (path.StartsWith(sep + sep) ? sep : "") + path.Replace(sep + sep, sep);
                    tnNode.ForeColor = Color.DarkBlue;
                    tn.Nodes.Add(tnNode);
                }
            }
        }

        /// <summary>
        /// Selected files that no longer exist are skipped. The tree is saved once, after all nodes
        /// are added. The selected node was set by cmsPython_Opening when the menu opened.
        /// </summary>
        private void tsmiAddScripts_Click(object sender, EventArgs e) {
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.CheckFileExists = true;
            this.openFileDialog1.DefaultExt = ".py";
            this.openFileDialog1.DereferenceLinks = true;
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.Title = "Select the Python Script(s) to Add";
            this.openFileDialog1.ValidateNames = true;
            this.openFileDialog1.Filter = "Python Script (*.py)|*.py";
            if (this.openFileDialog1.ShowDialog() != DialogResult.OK) return;
            foreach (string filename in this.openFileDialog1.FileNames) {
                FileInfo scriptFileInfo = new FileInfo(filename);
                if (scriptFileInfo.Exists) {
                    TreeNode parentNode = tvPython.SelectedNode;
                    // When a script is selected, its folder is used instead, so the new scripts go
                    // beside it.
                    if (parentNode.Tag != null) parentNode = parentNode.Parent;
                    parentNode.Nodes.Add(GetPythonTreeNode(scriptFileInfo));
                }
            }
            SaveXml();
        }
        /// <summary>
        /// Label is the bare file name; the full path in Tag is what marks the node as a script
        /// everywhere else.
        /// </summary>
        TreeNode GetPythonTreeNode(FileInfo fi) {
            TreeNode tn = new TreeNode(fi.Name);
            tn.Tag = fi.FullName;
            tn.ForeColor = Color.DarkBlue;
            return tn;
        }

        /// <summary>
        /// Uses the same parent rule as adding scripts. The user can rename the new folder in
        /// place, because LabelEdit is on.
        /// </summary>
        private void tsmiAddFolder_Click(object sender, EventArgs e) {
            TreeNode parentNode = tvPython.SelectedNode;
            if (parentNode.Tag != null) parentNode = parentNode.Parent;
            parentNode.Nodes.Add(new TreeNode("New Folder"));
            SaveXml();
        }

        private void tsmiRunScript_Click(object sender, EventArgs e) {
            if (rps == null) return;
            TreeNode tnSelectedNode = this.tvPython.SelectedNode;
            if (tnSelectedNode.Tag == null) return; //Folder
            rps((string)tnSelectedNode.Tag);
        }
        private void cmsPython_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            //If user right-clicks, not left clicks, select item
            TreeNode tn = this.tvPython.GetNodeAt(this.tvPython.PointToClient(Cursor.Position));
            if (tn == null) {
                e.Cancel = true;
                return;
            }
            this.tvPython.SelectedNode = tn;

            // Level 0 is the root, which cannot be removed or merged.
            if (tn.Level == 0) {
                this.tsmiRemove.Enabled = this.tsmiMergeWithParent.Enabled = false;
            } else {
                this.tsmiRemove.Enabled = this.tsmiMergeWithParent.Enabled = true;
            }

            if (tn.Tag == null) {//Folder
                this.tsmiRunScript.Enabled = false;
            } else {
                this.tsmiRunScript.Enabled = true;
            }
        }

        /// <summary>
        /// Removes the node together with its whole subtree.
        /// </summary>
        private void tsmiRemove_Click(object sender, EventArgs e) {
            if (this.tvPython.SelectedNode.Level == 0) return; //don't remove root node
            this.tvPython.SelectedNode.Remove();
            SaveXml();
        }

        /// <summary>
        /// Moves the children, in order, to the end of the parent's list and then drops the emptied
        /// node. For example, a parent [A, F, B] where F holds [x, y] becomes [A, B, x, y].
        /// </summary>
        private void tsmiMergeWithParent_Click(object sender, EventArgs e) {
            if (tvPython.SelectedNode.Level == 0) return; //can't merge root node
            TreeNode tnChild = tvPython.SelectedNode;
            TreeNode tnParent = tnChild.Parent;
            // Always takes Nodes[0], because each Remove shifts the rest down.
            while (tnChild.Nodes.Count > 0) {
                TreeNode t = tnChild.Nodes[0];
                t.Remove();
                tnParent.Nodes.Add(t);
            }
            tnChild.Remove();
            SaveXml();
        }

        /// <summary>
        /// Runs only file nodes; double-clicking a folder does nothing here.
        /// </summary>
        private void tvPython_DoubleClick(object sender, EventArgs e) {
            if (tvPython.SelectedNode != null && tvPython.SelectedNode.Tag != null) {
                rps((string)tvPython.SelectedNode.Tag);
            }
        }

        /// <summary>
        /// Starts from one button script and adds it, plus every script it defines buttons for,
        /// under the selected folder.
        /// </summary>
        private void tsmiImportButtonScripts_Click(object sender, EventArgs e) {
            this.openFileDialog1.CheckFileExists = true;
            this.openFileDialog1.DefaultExt = ".py";
            this.openFileDialog1.DereferenceLinks = true;
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.Title = "Select the Button Script from which to recursively add the Python Scripts";
            this.openFileDialog1.ValidateNames = true;
            this.openFileDialog1.Filter = "Python Script (*.py)|*.py";
            if (this.openFileDialog1.ShowDialog() != DialogResult.OK) return;
            FileInfo fi = new FileInfo(this.openFileDialog1.FileName);
            if (!fi.Exists) return;

            // Find parent folder to add to:
            TreeNode parentNode = tvPython.SelectedNode;
            if (parentNode.Tag != null) parentNode = parentNode.Parent;
            DirectoryInfo poserBaseDirectory = fi.Directory;
            // Climbs to the nearest ancestor directory named "runtime", ignoring case. Button
            // paths are resolved against that directory's parent. For example,
            // D:\App\Runtime\Python\menu\x.py gives the base D:\App. Without such a folder,
            // nothing is imported.
            while (!poserBaseDirectory.Name.ToLower().Equals("runtime") && poserBaseDirectory.Parent != null) {
                poserBaseDirectory = poserBaseDirectory.Parent;
            }
            if (!poserBaseDirectory.Name.ToLower().Equals("runtime")) return;
            poserBaseDirectory = poserBaseDirectory.Parent;
            // Shared by every recursion level; it records each button file already turned into a
            // folder.
            List<KeyValuePair<string, TreeNode>> ScriptButtonFiles = new List<KeyValuePair<string, TreeNode>>();
            ImportScriptButtonsRecursively(parentNode, ScriptButtonFiles, fi, fi.Name, poserBaseDirectory.FullName);
            SaveXml();
        }

        /// <summary>
        /// Finds each DefineScriptButton call in the text and takes its first two quoted strings as
        /// a script path and a menu label. Colons in the path become separators, and a leading
        /// separator is ensured. For example, ":Runtime:Python:a.py" becomes
        /// "\Runtime\Python\a.py", then "D:\App\Runtime\Python\a.py" once joined to the base.
        /// </summary>
        void ImportScriptButtonsRecursively(TreeNode parentNode, List<KeyValuePair<string, TreeNode>> ScriptButtonFiles, FileInfo ParseFile, string ParseFileMenuname, string PoserBaseDir) {
            List<PythonFile> script_paths = new List<PythonFile>(10);
            FileInfo fi;
            string txt = File.ReadAllText(ParseFile.FullName);
            int i;
            int pos = -1;
            int a, b, c, d;
            while ((i = txt.IndexOf("poser.DefineScriptButton", pos + 1)) > -1) {
                pos = txt.IndexOf(")", i + 1);
                a = txt.IndexOf("\"", i + 1);
                b = txt.IndexOf("\"", a + 1);
                c = txt.IndexOf("\"", b + 1);
                d = txt.IndexOf("\"", c + 1);
                // All four quotes must fall after the call name and before the next ")"; otherwise
                // this call is skipped.
                if (i < a && a < b && b < c && c < d && d < pos) {
                    string ScriptPath = txt.Substring(a + 1, b - a - 1);
                    string MenuName = txt.Substring(c + 1, d - c - 1);
                    ScriptPath = ScriptPath.Replace(':', Path.DirectorySeparatorChar);
                    if (!ScriptPath.StartsWith("" + Path.DirectorySeparatorChar)) ScriptPath = Path.DirectorySeparatorChar + ScriptPath;
                    script_paths.Add(new PythonFile(ScriptPath, MenuName));
                }
                // Without this, a missing ")" would set pos to -1 and restart the search at 0,
                // finding the same call again and again.
                if (pos == -1) pos = i;
            }
            TreeNode tnScriptButtonsFile = null;
            // A file that defines buttons becomes a folder named by its menu label, but only the
            // first time it is met. A later visit finds its folder in the shared list and adds no
            // new node. A file with no buttons becomes a script node.
            if (script_paths.Count > 0) {
                foreach (KeyValuePair<string, TreeNode> kvp in ScriptButtonFiles) {
                    if (kvp.Key == ParseFile.FullName) {
                        tnScriptButtonsFile = kvp.Value;
                        break;
                    }
                }
                if (tnScriptButtonsFile == null) {
                    TreeNode tnFolder = new TreeNode(ParseFileMenuname);
                    parentNode.Nodes.Add(tnFolder);
                    parentNode = tnFolder;
                    ScriptButtonFiles.Add(new KeyValuePair<string, TreeNode>(ParseFile.FullName, tnFolder));
                }
            } else {
                TreeNode tnPyFile = new TreeNode(ParseFileMenuname);
                tnPyFile.ForeColor = Color.DarkBlue;
                tnPyFile.Tag = ParseFile.FullName;
                parentNode.Nodes.Add(tnPyFile);
            }
            // Only a newly made folder recurses into its existing referenced scripts, so a file
            // seen again does not parse its buttons a second time. For a file seen before, its
            // folder is moved under this parent when this parent sits higher in the tree.
            foreach (PythonFile pf in script_paths) {
                fi = new FileInfo(PoserBaseDir + pf.Filename);
                if (fi.Exists && tnScriptButtonsFile == null) {
                    ImportScriptButtonsRecursively(parentNode, ScriptButtonFiles, fi, pf.Menuname, PoserBaseDir);
                } else if (tnScriptButtonsFile != null) {
                    if (parentNode.Level < tnScriptButtonsFile.Level) {
                        tnScriptButtonsFile.Remove();
                        parentNode.Nodes.Add(tnScriptButtonsFile);
                    }
                }
            }
        }

        /// <summary>
        /// Offers only Move; DragDrop and DragEnter rely on this to tell internal drags from files
        /// dragged in from outside.
        /// </summary>
        private void tvPython_ItemDrag(object sender, ItemDragEventArgs e) {
            dragNode = (TreeNode)e.Item;
            tvPython.DoDragDrop(e.Item, DragDropEffects.Move);
        }
        /// <summary>
        /// An internal drag that is dropped on a folder becomes its first child; one dropped on a
        /// script goes right after that script. Dropped files follow the same placement. Any
        /// exception ends the drop quietly.
        /// </summary>
        private void tvPython_DragDrop(object sender, DragEventArgs e) {
            try {
                TreeNode nodeOver = this.tvPython.GetNodeAt(this.tvPython.PointToClient(new Point(e.X, e.Y)));
                if (nodeOver == null) return;
                int drop_index;
                if (e.AllowedEffect == DragDropEffects.Move) {
                    if (dragNode == null || dragNode.TreeView != this.tvPython) return;
                    for (TreeNode p = nodeOver; p != null; p = p.Parent) {
                        if (p == dragNode) return; // not into its own branch
                    }
                    // Removing first is needed because a node can sit in only one collection. It
                    // also means nodeOver.Index is read after removal. For example, dragging a
                    // onto c in [a, b, c] gives index 2, so the result is [b, c, a].
                    dragNode.Remove();
                    drop_index = 0;
                    if (nodeOver.Tag != null) {
                        drop_index = nodeOver.Index + 1;
                        nodeOver = nodeOver.Parent;
                    }
                    nodeOver.Nodes.Insert(drop_index, dragNode);
                    nodeOver.Expand();
                    dragNode = null;
                    SaveXml();
                    return;
                } else {
                    // Only existing files with a .py extension, in any case, are added, in the
                    // order they were dropped.
                    Array dragItems = (Array)e.Data.GetData(DataFormats.FileDrop);
                    if (dragItems != null) {
                        FileInfo fi;
                        drop_index = 0;
                        foreach (string filename in dragItems) {
                            fi = new FileInfo(filename);
                            if (fi.Exists && fi.Extension.ToLower().Equals(".py")) {
                                // After the first file, nodeOver is already the folder, so later
                                // files from the same drop follow the one before.
                                if (nodeOver.Tag != null) {
                                    drop_index = nodeOver.Index + 1;
                                    nodeOver = nodeOver.Parent;
                                }
                                nodeOver.Nodes.Insert(drop_index++, GetPythonTreeNode(fi));
                            }
                        }
                    }
                }
                // Reached only for file drops; internal moves return above.
                nodeOver.Expand();
                SaveXml();
            } catch {
            }
        }
        /// <summary>
        /// Also handles DragOver, so the effect is worked out again as the pointer moves. It is
        /// Move for internal drags, Link for dropped files, and None over empty space or over the
        /// dragged node.
        /// </summary>
        private void tvPython_DragEnter(object sender, DragEventArgs e) {
            if (e.AllowedEffect == DragDropEffects.Move || e.Data.GetDataPresent(DataFormats.FileDrop)) {
                TreeNode nodeOver = this.tvPython.GetNodeAt(this.tvPython.PointToClient(new Point(e.X, e.Y)));
                if (nodeOver != null) {
                    if (nodeOver != dragNode) {
                        if (e.AllowedEffect == DragDropEffects.Move) e.Effect = DragDropEffects.Move;
                        else e.Effect = DragDropEffects.Link;
                        return;
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }

        private void tvPython_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
            // The tree sets the new text only after this event, so it is set here for the save.
            if (e.Label != null) e.Node.Text = e.Label;
            SaveXml();
        }

        #region shortcuts
        /// <summary>
        /// For a script, the table is searched for a key whose value is this path, and the first
        /// match is shown. Casting works because Keys.A through Z and D0 through D9 equal their
        /// character codes; for example, Keys.A is 65, which gives 'A'.
        /// </summary>
        private void tvPython_AfterSelect(object sender, TreeViewEventArgs e) {
            filename = (string)((TreeView)sender).SelectedNode.Tag;
            txtNewShortcut.Enabled = filename != null;
            if (filename == null) {
                lblPythonShortcutAlreadyAppliedTo.Text = "";
                txtNewShortcut.Text = "";
                txtCurrentShortcut.Text = "";
            } else {
                bool found = false;
                int i = 0;
                foreach (int key in htPythonShortcuts.Keys) {
                    if (htPythonShortcuts[(Keys)key].Equals(filename)) {
                        found = true;
                        i = key;
                        break;
                    }
                }
                lblPythonShortcutAlreadyAppliedTo.Text = "";
                txtNewShortcut.Text = "";
                if (found) {
                    txtCurrentShortcut.Text = "" + (char)i;
                    currentKey = (Keys)i;
                } else {
                    txtCurrentShortcut.Text = "";
                    currentKey = Keys.None;
                }
            }
        }

        /// <summary>
        /// Accepts only A to Z and 0 to 9 and shows the uppercase character. SuppressKeyPress stops
        /// the TextBox from inserting the typed character itself. Any other key clears the entry.
        /// Apply is enabled only while one character is shown.
        /// </summary>
        private void txtNewShortcut_KeyDown(object sender, KeyEventArgs e) {
            this.lblPythonShortcutAlreadyAppliedTo.Text = "";
            if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z || e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) {
                this.txtNewShortcut.Text = "" + (char)e.KeyValue;
                this.lastKey = e.KeyCode;

                //already set?
                string fn = (string)htPythonShortcuts[lastKey];
                // Warns when the key already belongs to another script; applying it will take the
                // key from that script.
                if (fn != null && fn != filename) {
                    this.lblPythonShortcutAlreadyAppliedTo.Text = "Used by: " + fn;
                } else this.lblPythonShortcutAlreadyAppliedTo.Text = "";
            } else {
                this.lastKey = Keys.None;
                this.txtNewShortcut.Text = "";
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
            this.btnPythonShortCutApply.Enabled = this.txtNewShortcut.Text.Length == 1;
        }

        /// <summary>
        /// For example, if this script has 'A' and the user applies 'B', which another script
        /// holds, then A is removed and B now maps to this script. The other script loses its
        /// shortcut. The save callback then persists the table.
        /// </summary>
        private void btnPythonShortCutApply_Click(object sender, EventArgs e) {
            if (this.txtNewShortcut.Text.Length == 0 || this.lastKey == Keys.None) return;
            this.htPythonShortcuts.Remove(this.currentKey);
            this.htPythonShortcuts[this.lastKey] = filename;
            this.currentKey = this.lastKey;
            this.lastKey = Keys.None;
            this.txtCurrentShortcut.Text = "" + (char)this.currentKey;
            this.txtNewShortcut.Text = "";
            this.lblPythonShortcutAlreadyAppliedTo.Text = "";
            this.btnPythonShortCutApply.Enabled = false;
            this.sks();
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Besides building the controls, it wires DragOver to the DragEnter handler. The
        /// new-shortcut box and Apply start disabled until a script is selected. The tree fills the
        /// space above a 100-pixel panel docked at the bottom.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tvPython = new System.Windows.Forms.TreeView();
            this.cmsPython = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRunScript = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAddScripts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImportButtonScripts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMergeWithParent = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPythonShortCutApply = new System.Windows.Forms.Button();
            this.lblPythonShortcutAlreadyAppliedTo = new System.Windows.Forms.Label();
            this.lblPythonShortcutNew = new System.Windows.Forms.Label();
            this.lblPythonShortcutCurrent = new System.Windows.Forms.Label();
            this.txtNewShortcut = new System.Windows.Forms.TextBox();
            this.txtCurrentShortcut = new System.Windows.Forms.TextBox();
            this.cmsPython.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvPython
            // 
            this.tvPython.AllowDrop = true;
            this.tvPython.ContextMenuStrip = this.cmsPython;
            this.tvPython.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPython.FullRowSelect = true;
            this.tvPython.HideSelection = false;
            this.tvPython.LabelEdit = true;
            this.tvPython.Location = new System.Drawing.Point(0, 0);
            this.tvPython.Name = "tvPython";
            this.tvPython.Size = new System.Drawing.Size(258, 341);
            this.tvPython.TabIndex = 0;
            this.tvPython.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvPython_AfterLabelEdit);
            this.tvPython.DoubleClick += new System.EventHandler(this.tvPython_DoubleClick);
            this.tvPython.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvPython_DragDrop);
            this.tvPython.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPython_AfterSelect);
            this.tvPython.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvPython_DragEnter);
            this.tvPython.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvPython_ItemDrag);
            this.tvPython.DragOver += new System.Windows.Forms.DragEventHandler(this.tvPython_DragEnter);
            // 
            // cmsPython
            // 
            this.cmsPython.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRunScript,
            this.toolStripSeparator1,
            this.tsmiAddScripts,
            this.tsmiImportButtonScripts,
            this.tsmiAddFolder,
            this.toolStripSeparator2,
            this.tsmiRemove,
            this.tsmiMergeWithParent});
            this.cmsPython.Name = "cmsPython";
            this.cmsPython.Size = new System.Drawing.Size(196, 148);
            this.cmsPython.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPython_Opening);
            // 
            // tsmiRunScript
            // 
            this.tsmiRunScript.Name = "tsmiRunScript";
            this.tsmiRunScript.Size = new System.Drawing.Size(195, 22);
            this.tsmiRunScript.Text = "Run Script";
            this.tsmiRunScript.Click += new System.EventHandler(this.tsmiRunScript_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // tsmiAddScripts
            // 
            this.tsmiAddScripts.Name = "tsmiAddScripts";
            this.tsmiAddScripts.Size = new System.Drawing.Size(195, 22);
            this.tsmiAddScripts.Text = "Add Scripts";
            this.tsmiAddScripts.Click += new System.EventHandler(this.tsmiAddScripts_Click);
            // 
            // tsmiImportButtonScripts
            // 
            this.tsmiImportButtonScripts.Name = "tsmiImportButtonScripts";
            this.tsmiImportButtonScripts.Size = new System.Drawing.Size(195, 22);
            this.tsmiImportButtonScripts.Text = "Import Button Scripts";
            this.tsmiImportButtonScripts.Click += new System.EventHandler(this.tsmiImportButtonScripts_Click);
            // 
            // tsmiAddFolder
            // 
            this.tsmiAddFolder.Name = "tsmiAddFolder";
            this.tsmiAddFolder.Size = new System.Drawing.Size(195, 22);
            this.tsmiAddFolder.Text = "Add Folder";
            this.tsmiAddFolder.Click += new System.EventHandler(this.tsmiAddFolder_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(192, 6);
            // 
            // tsmiRemove
            // 
            this.tsmiRemove.Name = "tsmiRemove";
            this.tsmiRemove.Size = new System.Drawing.Size(195, 22);
            this.tsmiRemove.Text = "Remove";
            this.tsmiRemove.Click += new System.EventHandler(this.tsmiRemove_Click);
            // 
            // tsmiMergeWithParent
            // 
            this.tsmiMergeWithParent.Name = "tsmiMergeWithParent";
            this.tsmiMergeWithParent.Size = new System.Drawing.Size(195, 22);
            this.tsmiMergeWithParent.Text = "Merge with parent Folder";
            this.tsmiMergeWithParent.Click += new System.EventHandler(this.tsmiMergeWithParent_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPythonShortCutApply);
            this.panel1.Controls.Add(this.lblPythonShortcutAlreadyAppliedTo);
            this.panel1.Controls.Add(this.lblPythonShortcutNew);
            this.panel1.Controls.Add(this.lblPythonShortcutCurrent);
            this.panel1.Controls.Add(this.txtNewShortcut);
            this.panel1.Controls.Add(this.txtCurrentShortcut);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 341);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 100);
            this.panel1.TabIndex = 2;
            // 
            // btnPythonShortCutApply
            // 
            this.btnPythonShortCutApply.Enabled = false;
            this.btnPythonShortCutApply.Location = new System.Drawing.Point(41, 74);
            this.btnPythonShortCutApply.Name = "btnPythonShortCutApply";
            this.btnPythonShortCutApply.Size = new System.Drawing.Size(75, 23);
            this.btnPythonShortCutApply.TabIndex = 3;
            this.btnPythonShortCutApply.Text = "Apply";
            this.btnPythonShortCutApply.UseVisualStyleBackColor = true;
            this.btnPythonShortCutApply.Click += new System.EventHandler(this.btnPythonShortCutApply_Click);
            // 
            // lblPythonShortcutAlreadyAppliedTo
            // 
            this.lblPythonShortcutAlreadyAppliedTo.AutoSize = true;
            this.lblPythonShortcutAlreadyAppliedTo.Location = new System.Drawing.Point(6, 57);
            this.lblPythonShortcutAlreadyAppliedTo.Name = "lblPythonShortcutAlreadyAppliedTo";
            this.lblPythonShortcutAlreadyAppliedTo.Size = new System.Drawing.Size(173, 13);
            this.lblPythonShortcutAlreadyAppliedTo.TabIndex = 4;
            this.lblPythonShortcutAlreadyAppliedTo.Text = "lblPythonShortcutAlreadyAppliedTo";
            // 
            // lblPythonShortcutNew
            // 
            this.lblPythonShortcutNew.AutoSize = true;
            this.lblPythonShortcutNew.Location = new System.Drawing.Point(6, 35);
            this.lblPythonShortcutNew.Name = "lblPythonShortcutNew";
            this.lblPythonShortcutNew.Size = new System.Drawing.Size(75, 13);
            this.lblPythonShortcutNew.TabIndex = 3;
            this.lblPythonShortcutNew.Text = "New Shortcut:";
            // 
            // lblPythonShortcutCurrent
            // 
            this.lblPythonShortcutCurrent.AutoSize = true;
            this.lblPythonShortcutCurrent.Location = new System.Drawing.Point(6, 9);
            this.lblPythonShortcutCurrent.Name = "lblPythonShortcutCurrent";
            this.lblPythonShortcutCurrent.Size = new System.Drawing.Size(87, 13);
            this.lblPythonShortcutCurrent.TabIndex = 2;
            this.lblPythonShortcutCurrent.Text = "Current Shortcut:";
            // 
            // txtNewShortcut
            // 
            this.txtNewShortcut.Enabled = false;
            this.txtNewShortcut.Location = new System.Drawing.Point(96, 32);
            this.txtNewShortcut.MaxLength = 1;
            this.txtNewShortcut.Name = "txtNewShortcut";
            this.txtNewShortcut.Size = new System.Drawing.Size(20, 20);
            this.txtNewShortcut.TabIndex = 1;
            this.txtNewShortcut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNewShortcut_KeyDown);
            // 
            // txtCurrentShortcut
            // 
            this.txtCurrentShortcut.Location = new System.Drawing.Point(96, 6);
            this.txtCurrentShortcut.MaxLength = 1;
            this.txtCurrentShortcut.Name = "txtCurrentShortcut";
            this.txtCurrentShortcut.ReadOnly = true;
            this.txtCurrentShortcut.Size = new System.Drawing.Size(20, 20);
            this.txtCurrentShortcut.TabIndex = 0;
            this.txtCurrentShortcut.TabStop = false;
            // 
            // MyPythonTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvPython);
            this.Controls.Add(this.panel1);
            this.Name = "MyPythonTree";
            this.Size = new System.Drawing.Size(258, 441);
            this.cmsPython.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Holds one parsed button entry: a path starting with a separator, which is appended to the
    /// base directory, and its menu label, which becomes the node text.
    /// </summary>
    class PythonFile {
        public string Menuname = "";
        public string Filename = "";
        public PythonFile(string filename, string menuname) {
            this.Menuname = menuname;
            this.Filename = filename;
        }
    }
}
