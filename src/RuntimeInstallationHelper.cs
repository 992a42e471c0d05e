/*
 * Lets the user drop or pick folders from an installation source, shows them as a checkable tree,
 * and copies them or writes shortcuts to them inside a chosen runtime's "runtime" or "libraries"
 * folder. The constructor makes sure the settings folders exist, fills the runtime combo box from
 * an XML settings file, then applies tree settings and icons. Picking a runtime sets
 * RuntimeDirectory and LibraryDirectory and builds the right-hand library tree, which loads
 * folders lazily. The context-menu actions read the checked nodes on tvNew and the selected node
 * on tvUSLibrary, work out target paths from both, and hand the work to the shared FileCopier or
 * Util.CreateShortcut.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Shell32;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using ADV = Advanced_Library;
using Advanced_Library.InstallHelper;
using Advanced_Library.Utilities;
using Advanced_Library.Properties;

namespace Advanced_Library
{
    /// <summary>
    /// Form with three trees: tvNew holds the installation folders (checkable, with DirectoryInfo
    /// tags), tvFiles lists the files of the folder selected in tvNew, and tvUSLibrary shows the
    /// selected runtime's library folders merged by name.
    /// </summary>
    public class RuntimeInstallationHelper : Form
    {
        /// <summary>
        /// Cached so that runtime, libraries and category paths can be built by string
        /// concatenation.
        /// </summary>
        private static Char DirectorySeparatorChar =  Path.DirectorySeparatorChar;

        /// <summary>
        /// Single shell instance, passed to the static helpers for resolving .lnk targets and for
        /// creating shortcuts.
        /// </summary>
        private Shell shell = new Shell32.ShellClass();

        /// <summary>
        /// One copier instance is reused by every copy action, so its Text and state carry over
        /// from one action to the next.
        /// </summary>
        private ADV.Utilities.FileCopier CheckFileCopier;
        /// <summary>
        /// The order matters: a category's index here is also its index in lCategories, and that
        /// index picks the folder name under LibraryDirectory.
        /// </summary>
        String[] aCategories = { "camera", "character", "face", "hair", "hand", "light", "materials", "pose", "props" };
        /// <summary>
        /// List copy of aCategories so IndexOf can map a lower-cased node text to its category
        /// index.
        /// </summary>
        List<String> lCategories;
        NodeRefs References = new NodeRefs();
        /// <summary>
        /// Created once at the end of the constructor and shown modally by the References menu
        /// item.
        /// </summary>
        InstallHelper.References ReferencesForm;


        // image tree handling:
        ImageMapper ImageMap;
        /// <summary>
        /// The default 32 is replaced in LoadSettings by the stored value (16 when unset); 0 means
        /// tvNew shows no icons.
        /// </summary>
        int iTreeImageSize = 32;

        /// <summary>
        /// Both stay null until a runtime whose "runtime\libraries" folder exists has been
        /// selected; the copy and reference actions check or depend on them.
        /// </summary>
        DirectoryInfo RuntimeDirectory = null;
        DirectoryInfo LibraryDirectory = null;

        public RuntimeInstallationHelper()
        {

            // The four settings folders are created before anything reads from them, since the
            // image cache and the settings loading below expect them to exist.
            if (!Directory.Exists(Util.SettingsPath))
            {
                Directory.CreateDirectory(Util.SettingsPath);
            }
            if (!Directory.Exists(Util.IndexerPath))
            {
                Directory.CreateDirectory(Util.IndexerPath);
            }
            if (!Directory.Exists(Util.ImagesPath))
            {
                Directory.CreateDirectory(Util.ImagesPath);
            }
            if (!Directory.Exists(Util.ReferencesLogPath))
            {
                Directory.CreateDirectory(Util.ReferencesLogPath);
            }

            CheckFileCopier = new ADV.Utilities.FileCopier();
            lCategories = new List<string>(aCategories);

            List<String> runtimepaths;
            try
            {
                // Reads the "path" entries of the runtime settings XML; if that throws, the form
                // shows a message and returns before InitializeComponent, so no controls are
                // built.
                runtimepaths = Util.LoadXmlSettingsFlat(Util.RUNTIMESETTINGS_XML, "path");
            }
            catch 
            {
                MessageBox.Show("Could not load Advanced Library's Runtime Settings!");
                this.Close();
                return;
            }

            // Must run before the combo box is filled and before LoadSettings, because both touch
            // designer controls.
            this.InitializeComponent();

            foreach (String s in runtimepaths)
            {
                // Each stored path is checked on its own: paths that no longer exist are skipped,
                // and any path DirectoryInfo rejects is ignored by the empty catch, so one bad
                // entry does not stop the others.
                try
                {
                    DirectoryInfo di = new DirectoryInfo(s);
                    if (di.Exists) cbRuntimes.Items.Add(di.FullName);
                }
                catch
                {
                }
            }

            // Applies tree sizes, fonts and colours only after the controls exist.
            this.LoadSettings();

            ReferencesForm = new ADV.InstallHelper.References();
        }

        /// <summary>
        /// Reads the tree look from stored settings, falling back to the given defaults: 16 for
        /// image size, indent and item height, black on white, and an 8.25 pt sans-serif font if
        /// the stored font can't be read.
        /// </summary>
        private void LoadSettings()
        {
            String version = Settings.Default._SettingsVersion;

            iTreeImageSize = Util.ImportInt("iTreeImageSize",16);
            Trace.WriteLine("Size:" + iTreeImageSize);
            // With size 0 icons are turned off rather than scaled; otherwise the image list size
            // is set first so every image added by LoadTreeImages is stored at that size.
            if( iTreeImageSize == 0 ) tvNew.ImageList = null;
            else
            {
                ilTrees.ImageSize = new System.Drawing.Size(iTreeImageSize, iTreeImageSize);
                LoadTreeImages();
                tvNew.ImageList = ilTrees;
            }
            // Indent, item height, font and colours are applied to all three trees, while the
            // image list is attached to tvNew only.
            tvFiles.Indent = tvUSLibrary.Indent = tvNew.Indent = Util.ImportInt("iTreeIndent", 16);
            tvFiles.ItemHeight = tvUSLibrary.ItemHeight = tvNew.ItemHeight = Util.ImportInt("iTreeItemHeight", 16);
            try
            {
                tvFiles.Font = tvUSLibrary.Font = tvNew.Font = Settings.Default.fontTrees;
            }
            catch
            {
                tvFiles.Font = tvUSLibrary.Font = tvNew.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F);
            }
            tvFiles.ForeColor = tvUSLibrary.ForeColor = tvNew.ForeColor         = Util.ImportColor("cTrees", System.Drawing.Color.Black);
            tvFiles.BackColor = tvUSLibrary.BackColor = tvNew.BackColor         = Util.ImportColor("cTreesBackground", System.Drawing.Color.White);
        }

        /// <summary>
        /// Fills ilTrees from a per-size cache folder such as ImagesPath\32, building the cached
        /// copies when they are missing.
        /// </summary>
        private void LoadTreeImages()
        {
            ImageMap = new ImageMapper();
            if (iTreeImageSize == 0) return;
            String sourcepath = ADV.Util.ImagesPath;
            // Example: with size 32 the cached images go to ImagesPath\32, so changing the size
            // later keeps the old set and builds a new folder.
            String targetpath = Path.Combine(ADV.Util.ImagesPath, iTreeImageSize.ToString());
            if (!Directory.Exists(targetpath))
            {
                try
                {
                    Directory.CreateDirectory(targetpath);
                }
                catch
                {
                    // If the cache folder can't be created, the size is reset to 0 and no images
                    // are loaded.
                    iTreeImageSize = 0;
                    return;
                }
            }

            // The built-in images are added in this fixed order so their indexes are known;
            // BuildNewNode uses index 1, which is folder.png when the first two loads succeed.
            LoadTreeImage("transparent.png", sourcepath, targetpath, Advanced_Library.Properties.Resources.transparent);
            LoadTreeImage("folder.png", sourcepath, targetpath, Advanced_Library.Properties.Resources.folder );
            LoadTreeImage("unchecked_reference.png", sourcepath, targetpath, Advanced_Library.Properties.Resources.unchecked_reference  );
            LoadTreeImage("checked_reference.png", sourcepath, targetpath, Advanced_Library.Properties.Resources.checked_reference  );
            LoadTreeImage("defect_reference.png", sourcepath, targetpath, Advanced_Library.Properties.Resources.defect_reference  );
            LoadTreeImage("changed_reference.png", sourcepath, targetpath, Advanced_Library.Properties.Resources.changed_reference  );
            LoadTreeImage("ambiguous_reference.png", sourcepath, targetpath, Advanced_Library.Properties.Resources.ambiguous_reference  );
            LoadTreeImage("malformed_reference.png", sourcepath, targetpath, Advanced_Library.Properties.Resources.malformed_reference );


            // Every other .png in the images folder is loaded too, with no embedded fallback, so
            // the user can drop in extra icons; the built-in names are visited again here.
            foreach (FileInfo fi in (new DirectoryInfo(Util.ImagesPath)).GetFiles())
            {
                if (".png".Equals(fi.Extension, StringComparison.InvariantCultureIgnoreCase))
                {
                    LoadTreeImage(fi.Name, sourcepath, targetpath, null);
                }
            }

        }

        /// <summary>
        /// Tries three sources in turn: the sized copy in TargetPath, the full-size file in
        /// SourcePath, and finally DefaultBitmap written to SourcePath; any image not found in
        /// TargetPath is scaled and cached there.
        /// </summary>
        private void LoadTreeImage(String Name, String SourcePath, String TargetPath, Bitmap DefaultBitmap)
        {
            // Names are lower-cased so both the image-list key and the file names on disk have one
            // spelling.
            Name = Name.ToLower();
            try
            {
                // Fast path: a cached copy already at the right size is added under its name as
                // the key.
                ilTrees.Images.Add(Name, Image.FromFile(Path.Combine(TargetPath, Name)));
            }
            catch
            {
                Image im;
                try
                {
                    im = Image.FromFile(Path.Combine(SourcePath, Name));
                }
                catch
                {
                    // Without an embedded default (the extra .png files), a missing source just
                    // means no image.
                    if (DefaultBitmap == null) return;
                    try
                    {
                        // The embedded bitmap is written to the source folder first, so the user
                        // can later replace it there and the next cache build uses the file.
                        DefaultBitmap.Save(Path.Combine(SourcePath, Name), System.Drawing.Imaging.ImageFormat.Png);
                        im = Image.FromFile(Path.Combine(SourcePath, Name));
                    }
                    catch
                    {
                        return;
                    }
                }
                // now: generate smaller image:
                try
                {
                    // Scaling happens only when the image is not already square at the tree size;
                    // example: a 64x64 folder.png with size 32 becomes a 32x32 thumbnail, and the
                    // using block disposes the 64x64 original.
                    if( im.Height != iTreeImageSize || im.Width != iTreeImageSize )
                        using (Image original = im) im = original.GetThumbnailImage(iTreeImageSize, iTreeImageSize, null, new IntPtr());
                    // Saving into TargetPath means the fast path above finds this image on the
                    // next start.
                    im.Save(Path.Combine(TargetPath, Name));
                    ilTrees.Images.Add(im);
                }
                catch
                {
                }
            }
        }

        // change (selected) runtime
        private void cbRuntimes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both directories and the tree are cleared first, so a runtime that fails the checks
            // below leaves no stale paths for the copy actions to use.
            this.RuntimeDirectory = null;
            this.LibraryDirectory = null;
            tvUSLibrary.Nodes.Clear();
            String runtimepath = (String)cbRuntimes.SelectedItem;
            DirectoryInfo test = new DirectoryInfo(runtimepath);
            // A path that doesn't end in a "runtime" folder (case-insensitive) gets one appended;
            // example: C:\Apps\Studio becomes C:\Apps\Studio\runtime, then libraries is looked up
            // under that.
            if (!"runtime".Equals(test.Name.ToLower()))
            {
                runtimepath += DirectorySeparatorChar + "runtime";
                test = new DirectoryInfo(runtimepath);
            }
            if (!test.Exists) return;
            test = new DirectoryInfo(runtimepath + DirectorySeparatorChar + "libraries");
            if (!test.Exists) return;

            // LibraryDirectory is runtime\libraries and RuntimeDirectory is its parent, the
            // runtime folder itself.
            this.LibraryDirectory = test;
            this.RuntimeDirectory = test.Parent;

            // collect UsLibrary nodes
            runtimepath = test.FullName;

            // Single root node "library"; each existing category folder becomes one more path of
            // this root, so their subfolders are merged into one level.
            RIHLibraryTreeNode mainlibrarynode = new RIHLibraryTreeNode("library");

            foreach (String category in aCategories)
            {
                test = new DirectoryInfo(runtimepath + DirectorySeparatorChar + category);
                if (test.Exists)
                {
                    // Categories missing on disk are simply not added, so the root may have fewer
                    // paths than aCategories has entries.
                    mainlibrarynode.AddPath(test.FullName);
                }
            }

            tvUSLibrary.Nodes.Clear();

            // Loads only the first level; deeper levels load on demand in
            // tvUSLibrary_BeforeExpand.
            getUSLibraryNodes(mainlibrarynode, false, shell);


            // Now it's even sorted correctly :)
            tvUSLibrary.Nodes.Add(mainlibrarynode);
            if (tvUSLibrary.Nodes.Count > 0) tvUSLibrary.Nodes[0].Expand();

        }
        /// <summary>
        /// Loads the children of mltn once, guarded by SubsLoaded, and with recursive set walks the
        /// whole subtree.
        /// </summary>
        internal static void getUSLibraryNodes(MyLibraryTreeNode mltn, Boolean recursive, Shell shell)
        {
            TreeNodeCollection tnc;
            // An already loaded node keeps its current children instead of reading the disk again;
            // to reload, a caller clears Nodes and resets SubsLoaded first.
            if (mltn.SubsLoaded) tnc = mltn.Nodes;
            else tnc = getUSLibraryDirectories(mltn, shell);

            // getUSLibraryDirectories inserts the folders straight into mltn through
            // insertLibraryTreeNode; the collection it returns belongs to a fresh TreeNode it
            // never adds to, so this loop finds no nodes there.
            if (!mltn.SubsLoaded)
            {
                foreach (Object o in tnc)
                {
                    MyLibraryTreeNode tn = (MyLibraryTreeNode)o;
                    mltn.Nodes.Add(tn);
                }
            }

            if (recursive)
            {
                foreach (Object o in mltn.Nodes)
                {
                    MyLibraryTreeNode tn = (MyLibraryTreeNode)o;
                    getUSLibraryNodes(tn, recursive, shell);
                }
            }
            // Set last, so a recursive call never sees a half-built node as loaded.
            mltn.SubsLoaded = true;
        }

        /// <summary>
        /// Reads every path of nodeCurrent and inserts one sorted child per subfolder name, merging
        /// equal names from different paths into a single node with several paths.
        /// </summary>
        private static TreeNodeCollection getUSLibraryDirectories(MyLibraryTreeNode nodeCurrent, Shell shell)
        {
            TreeNode current = new TreeNode();


            foreach (string path in nodeCurrent.Paths)
            {
                DirectoryInfo dirCurrent = new DirectoryInfo(path);
                try
                {
                    foreach (FileSystemInfo fsi in dirCurrent.GetFileSystemInfos())
                    {
                        string name = null;
                        string target = null;

                        // Subfolders count as children directly; files count only if they are .lnk
                        // shortcuts pointing to an existing folder.
                        if (typeof(DirectoryInfo) == fsi.GetType())
                        {
                            target = fsi.FullName;
                            name = fsi.Name;
                        }
                        else if (typeof(FileInfo) == fsi.GetType())
                        {
                            // The extension test is case-sensitive, so only names ending exactly
                            // in ".lnk" are resolved.
                            if (fsi.Extension.Equals(".lnk"))
                            {
                                try
                                {
                                    String link = Util.GetShortcutTarget(shell, (fsi as FileInfo).DirectoryName, fsi.Name);
                                    if (Directory.Exists(link))
                                    {
                                        target = link;
                                        // The shown name drops the four-character ".lnk" suffix,
                                        // so a shortcut "Chairs.lnk" merges with a real folder
                                        // "Chairs".
                                        name = fsi.Name.Substring(0, fsi.Name.Length - 4);
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // A shortcut that can't be resolved is logged and skipped; the
                                    // other entries still load.
                                    Console.WriteLine("Linkexception:" + exc.ToString());
                                    target = null;
                                    name = null;
                                }
                            }
                        }

                        if (name != null && target != null)
                        {
                            insertLibraryTreeNode(nodeCurrent, name, target);
                        }
                    }
                }
                catch
                {
                }
            }
            return current.Nodes;
        }

        /// <summary>
        /// Keeps children sorted by name with String.CompareTo (culture-sensitive) and merges
        /// duplicates; example: with children Alpha and Gamma, "Beta" compares above Alpha and
        /// below Gamma, so it is inserted at index 1, while another "Gamma" only gets its path
        /// added to the existing node.
        /// </summary>
        internal static void insertLibraryTreeNode(MyLibraryTreeNode tnc, String name, String path)
        {
            int c;
            for (int i = 0; i < tnc.Nodes.Count; i++)
            {
                MyLibraryTreeNode tn = (MyLibraryTreeNode)tnc.Nodes[i];
                c = name.CompareTo(tn.Text);
                if (c == 0)
                {
                    // a node with the same name exists, so add path
                    tn.AddPath(path);
                    return;
                }
                else if (c < 0)
                {
                    // we must insert the new node, because it would come as the first of these "Text" values
                    tnc.Nodes.Insert(i, tnc.NewNode(name, path));
                    return;
                }
            }
            // if nothing came before... add node as last item...
            tnc.Nodes.Add(tnc.NewNode(name, path));
        }

        /// <summary>
        /// Loads the children of each child of the node being expanded, one level ahead, so those
        /// children show an expand sign only if they have subfolders.
        /// </summary>
        private void tvUSLibrary_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            foreach (TreeNode tn in e.Node.Nodes)
            {
                getUSLibraryNodes((RIHLibraryTreeNode)tn,false, shell);
            }
        }
        private void prepareNewFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            prepareNew("New Folder");
        }

        private void prepareWithSelectedNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvNew.SelectedNode != null) prepareNew(tvNew.SelectedNode.Text);
        }

        /// <summary>
        /// Adds a child under the selected library node that exists only in the tree until
        /// something is copied or referenced into it; if a child with that exact name already
        /// exists, that one is selected instead.
        /// </summary>
        private void prepareNew(String name)
        {
            RIHLibraryTreeNode selected = (RIHLibraryTreeNode)tvUSLibrary.SelectedNode;
            if (selected == null) return;

            RIHLibraryTreeNode newchild = new RIHLibraryTreeNode(name, true);
            foreach (RIHLibraryTreeNode node in selected.Nodes)
            {
                if (node.Text == name)
                {
                    newchild = node;
                    break;
                }
            }
            // Only the freshly created node has no parent, so an existing match is not added a
            // second time.
            if (newchild.Parent == null) selected.Nodes.Add(newchild);
            newchild.EnsureVisible();
            tvUSLibrary.SelectedNode = newchild;
            // Only new nodes go into label edit; tvUSLibrary_BeforeLabelEdit cancels editing on
            // any node that is not temporary.
            if (newchild.IsTemporaryNode) newchild.BeginEdit();
        }

        private void cmsRuntime_Opening(object sender, CancelEventArgs e)
        {
            // Selects the node under the mouse before the menu shows, so every menu handler can
            // use SelectedNode; opening on empty space is cancelled.
            TreeNode node = tvUSLibrary.GetNodeAt(tvUSLibrary.PointToClient(System.Windows.Forms.Cursor.Position));
            if (node != null)
            {
                tvUSLibrary.SelectedNode = node;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void tvUSLibrary_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            RIHLibraryTreeNode rihltn = (RIHLibraryTreeNode)e.Node;
            // Real folders on disk can't be renamed from the tree; only prepared (temporary) nodes
            // can.
            if (!rihltn.IsTemporaryNode) e.CancelEdit = true;
        }

        private void changeFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts at the last used installation folder and the choice is stored only
            // when it is non-empty.
            fbdInstall.SelectedPath = Properties.Settings.Default.sInstallPath;
            if (DialogResult.OK == fbdInstall.ShowDialog())
            {
                BuildNewTree(fbdInstall.SelectedPath);
                if (fbdInstall.SelectedPath.Length > 0)
                {
                    Properties.Settings.Default.sInstallPath = fbdInstall.SelectedPath;
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Replaces all roots of tvNew with the one chosen folder.
        /// </summary>
        private void BuildNewTree(String path)
        {
            tvNew.Nodes.Clear();
            AddToTree(path);
        }

        /// <summary>
        /// Adds a folder as a new root of tvNew; paths that don't name an existing directory (for
        /// example dropped files) are ignored.
        /// </summary>
        private void AddToTree(String path)
        {
            DirectoryInfo di = null;
            try
            {
                di = new DirectoryInfo(path);
            }
            catch
            {
                return;
            }
            if (di.Exists)
            {
                // A folder already shown as a root, matched by exact FullName, is not added twice.
                foreach (TreeNode tn in tvNew.Nodes)
                {
                    if (Object.Equals(di.FullName, (tn.Tag as DirectoryInfo).FullName)) return;
                }

                BuildNewNode(di, tvNew.Nodes );
                tvNew.ExpandAll();
                // Selecting the first root also fills tvFiles through tvNew_AfterSelect.
                if( tvNew.Nodes.Count > 0 ) tvNew.SelectedNode = tvNew.Nodes[0];
            }
        }
        /// <summary>
        /// Builds the whole subtree eagerly; each node's Tag holds its DirectoryInfo, and folders
        /// that directly contain files are drawn in blue.
        /// </summary>
        private void BuildNewNode(DirectoryInfo di, TreeNodeCollection tnc)
        {
            TreeNode tn = new TreeNode(di.Name);
            tn.Tag = di;
            tn.ImageIndex = tn.SelectedImageIndex = 1;
            if (di.GetFiles().Length > 0) tn.ForeColor = System.Drawing.Color.Blue;
            tnc.Add(tn);
            foreach (DirectoryInfo ndi in di.GetDirectories())
            {
                BuildNewNode(ndi, tn.Nodes);
            }
        }

        private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<TreeNode> ltn = GetCheckedNodes();
            foreach(TreeNode tn in ltn) tn.Checked = false;
        }

        /// <summary>
        /// Depth-first and parent before children, so the list order follows the tree from top to
        /// bottom.
        /// </summary>
        private List<TreeNode> GetCheckedNodes()
        {
            List<TreeNode> ltn = new List<TreeNode>();
            foreach (TreeNode tn in tvNew.Nodes) GetCheckedNodesSub(tn, ltn);
            return ltn;
        }

        private void GetCheckedNodesSub(TreeNode tn, List<TreeNode> ltn)
        {
            if (tn.Checked) ltn.Add(tn);
            foreach (TreeNode tn2 in tn.Nodes) GetCheckedNodesSub(tn2, ltn);
        }

        /// <summary>
        /// Collects all nodes at the given depth inside the root tree that contains tn, or across
        /// all roots when tn is null.
        /// </summary>
        private List<TreeNode> GetNodesAtLevel(Int32 level, TreeNode tn)
        {
            List<TreeNode> ltn = new List<TreeNode>();
            if (tn == null)
            {
                foreach (Object o in tvNew.Nodes)
                {
                    TreeNode tn2 = (TreeNode)o;
                    GetNodesAtLevelSub(level, tn2, ltn);
                }
            }
            else
            {
                while (tn.Level > 0) tn = tn.Parent;
                // The search starts at the root's children, so with a non-null tn a level of 0
                // gives an empty list.
                foreach (Object o in tn.Nodes)
                {
                    TreeNode tn2 = (TreeNode)o;
                    GetNodesAtLevelSub(level, tn2, ltn);
                }
            }
            return ltn;
        }

        /// <summary>
        /// Descends only while the node is above the target level; nodes at the level are collected
        /// and their children skipped.
        /// </summary>
        private void GetNodesAtLevelSub(Int32 level, TreeNode tn, List<TreeNode> ltn)
        {
            if (tn.Level < level)
            {
                foreach (TreeNode tn2 in tn.Nodes)
                {
                    GetNodesAtLevelSub(level, tn2, ltn);
                }
            }
            else if (tn.Level == level)
            {
                ltn.Add(tn);
            }
        }

        /// <summary>
        /// Set while checks are changed in code, because each Checked assignment raises AfterCheck
        /// again.
        /// </summary>
        bool bCheckingProgrammatically = false;
        private void tvNew_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (bCheckingProgrammatically) return;

            TreeNode tn = e.Node;
            if (tn == null) return;
            // Shift-click (Shift alone, not with other modifiers) copies the new check state to
            // every node at the same depth in the same root tree; example: checking a level-2 node
            // checks all level-2 nodes under that root.
            if ((System.Windows.Forms.Control.ModifierKeys == Keys.Shift))
            {
                bCheckingProgrammatically = true;
                foreach (TreeNode tn2 in GetNodesAtLevel(tn.Level, tn))
                {
                    tn2.Checked = tn.Checked;
                }
                bCheckingProgrammatically = false;
            }
        }

        private void cmsInstall_Opening(object sender, CancelEventArgs e)
        {
            // Same as cmsRuntime_Opening: the right-clicked node becomes SelectedNode, which the
            // copy and explore items read.
            TreeNode node = tvNew.GetNodeAt(tvNew.PointToClient(System.Windows.Forms.Cursor.Position));
            if (node != null)
            {
                tvNew.SelectedNode = node;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void RuntimeInstallationHelper_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Holding Ctrl offers Copy, otherwise Move; non-file drags get None.
                if (Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.Move;
            }
            else
                e.Effect = DragDropEffects.None;
        }

        private void RuntimeInstallationHelper_DragOver(object sender, DragEventArgs e)
        {
            // Only file drags already accepted in DragEnter switch effect as the Ctrl key changes.
            if (e.Effect == DragDropEffects.Move || e.Effect == DragDropEffects.Copy)
            {
                if (Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.Move;
            }
        }

        private void RuntimeInstallationHelper_DragDrop(object sender, DragEventArgs e)
        {
            Array a = (Array)e.Data.GetData(DataFormats.FileDrop);

            if (a != null)
            {
                // A Move drop replaces the installation roots, a Copy drop adds the dropped
                // folders to the ones already shown.
                if (e.Effect == DragDropEffects.Move) tvNew.Nodes.Clear();

                foreach (String s in a)
                {
                    AddToTree(s);
                }
                if (tvNew.Nodes.Count > 0) tvNew.Nodes[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Copies the folder selected in tvNew to RuntimeDirectory under the same folder name;
        /// example: D:\Pack\Content goes to ...\runtime\Content.
        /// </summary>
        private void moveToRuntimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode source = tvNew.SelectedNode;
            DirectoryInfo sourcedir = (DirectoryInfo)source.Tag;
            // Both DirectoryInfo objects are refreshed because Exists is cached from when they
            // were created.
            sourcedir.Refresh();
            if (this.RuntimeDirectory == null)
            {
                FolderDoesNotExist();
            }
            else
            {
                RuntimeDirectory.Refresh();
                if (RuntimeDirectory.Exists && sourcedir.Exists)
                {
                    // When CheckCopy returns true the copier is shown as a dialog titled to say
                    // items exist; otherwise CopySelectedFiles runs without a dialog.
                    if (CheckFileCopier.CheckCopy(sourcedir.FullName, Path.Combine(RuntimeDirectory.FullName, sourcedir.Name)))
                    {
                        CheckFileCopier.Text = "Copy to Runtime folder... Some items already exist...";
                        CheckFileCopier.ShowDialog();
                    }
                    else
                    {
                        CheckFileCopier.CopySelectedFiles();
                    }
                }
                else
                {
                    FolderDoesNotExist();
                }
            }

        }

        /// <summary>
        /// Same flow as the runtime copy, but the target is LibraryDirectory plus the selected
        /// folder's name.
        /// </summary>
        private void moveToLibrariesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode source = tvNew.SelectedNode;
            DirectoryInfo sourcedir = (DirectoryInfo)source.Tag;
            sourcedir.Refresh();

            if(this.LibraryDirectory == null)
            {
                FolderDoesNotExist();
            }
            else
            {
                LibraryDirectory.Refresh();
                if (LibraryDirectory.Exists && sourcedir.Exists)
                {
                    if (CheckFileCopier.CheckCopy(sourcedir.FullName, Path.Combine(LibraryDirectory.FullName, sourcedir.Name)))
                    {
                        CheckFileCopier.Text = "Copy to Libraries folder... Some items already exist...";
                        CheckFileCopier.ShowDialog();
                    }
                    else
                    {
                        CheckFileCopier.CopySelectedFiles();
                    }
                }
                else
                {
                    FolderDoesNotExist();
                }
            }
        }

        private void FolderDoesNotExist()
        {
            MessageBox.Show("Folders for that action do not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// For each checked installation folder, finds its category and writes a shortcut to it at
        /// LibraryDirectory\category\path-of-selected-library-node; all targets are checked before
        /// any shortcut is written.
        /// </summary>
        private void referenceSelectedHereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<TreeNode> ltn = GetCheckedNodes();
            Dictionary<String,DirectoryInfo> dInstallpaths = new Dictionary<String,DirectoryInfo>();

            // looop through selected installation nodes
            // collect library type and calculate library name
            // see if that name exists, return if it does
            foreach (TreeNode node in ltn)
            {
                TreeNode inst = node;
                Int32 category = -1;
                TreeNode test = inst;
                // Walks up from the checked node until a node's lower-cased text is a category
                // name; example: a checked "Chairs" under "props" gets index 8, so its category
                // folder is "props".
                while (test != null && (category = lCategories.IndexOf(test.Text.ToLower())) < 0)
                {
                    test = test.Parent;
                }
                if (category < 0)
                {
                    MessageBox.Show("Could not find library type for " + ((DirectoryInfo)inst.Tag).FullName, "Problem with library type", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // category found, now get tree names...
                String linkpath = "";
                // Builds the relative path from the selected library node up to, but not
                // including, the root "library"; example: "Furniture" under "Indoor" gives
                // Indoor\Furniture, so the final path is LibraryDirectory\props\Indoor\Furniture.
                for (RIHLibraryTreeNode mltn = (RIHLibraryTreeNode)tvUSLibrary.SelectedNode; mltn.Level > 0; mltn = (RIHLibraryTreeNode)mltn.Parent)
                {
                    linkpath = Path.Combine(mltn.Text, linkpath);
                }
                linkpath = Path.Combine(Path.Combine(LibraryDirectory.FullName, lCategories[category]), linkpath);
                Console.WriteLine(linkpath);

                // The target depends only on the category and the selected node, so two checked
                // folders of the same category would need the same shortcut name; the whole action
                // stops before writing anything.
                if (dInstallpaths.ContainsKey(linkpath))
                {
                    MessageBox.Show("Cannot create shortcut with same name for two items in the same folder");
                    return;
                }
                dInstallpaths.Add(linkpath, (DirectoryInfo)inst.Tag);
                
            }

            Boolean ready = true;
            List<String> alreadyexists = new List<string>();

            // do a first loop to check if any shortcut already exists...
            foreach (String target in dInstallpaths.Keys)
            {
                // Existing files are looked up as the target path plus ".lnk"; if any exists,
                // nothing is written and all clashes are listed.
                if (File.Exists(target + ".lnk"))
                {
                    alreadyexists.Add(target + ".lnk");
                    ready = false;
                }
            }

            if (!ready)
            {
                MessageBox.Show("Action aborted, cannot create the following references, because they already exist:\n" + GetStringList(alreadyexists), "Action aborted", MessageBoxButtons.OK);
            }
            else
            {
                // write link,
                // ready to go...
                foreach (String target in dInstallpaths.Keys)
                {
                    DirectoryInfo parent = new DirectoryInfo(target).Parent;
                    // Folders that exist only as prepared tree nodes are created on disk here
                    // before the shortcut is written into them.
                    if( !parent.Exists ) parent.Create();
                    Util.CreateShortcut(shell, parent.FullName, Path.GetFileName(target),dInstallpaths[target].FullName,"");
                }

                // find temporary parents and make non-temporary...
                for (RIHLibraryTreeNode mltn = (RIHLibraryTreeNode)tvUSLibrary.SelectedNode; mltn.IsTemporaryNode; mltn = (RIHLibraryTreeNode)mltn.Parent)
                {
                    mltn.IsTemporaryNode = false;
                }
                // Unchecking the handled folders keeps them from being applied again by the next
                // action.
                foreach (TreeNode node in ltn)
                {
                    node.Checked = false;
                }
            }
        }

        /// <summary>
        /// Copies each checked installation folder into
        /// LibraryDirectory\category\path-of-selected-node, built the same way as the shortcut
        /// paths above, then reloads the library subtree.
        /// </summary>
        private void copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<TreeNode> ltn = GetCheckedNodes();
            Dictionary<String, DirectoryInfo> dInstallpaths = new Dictionary<String, DirectoryInfo>();

            // looop through selected installation nodes
            // collect library type and calculate library name
            // see if that name exists, return if it does
            foreach (TreeNode node in ltn)
            {
                TreeNode inst = node;
                Int32 category = -1;
                TreeNode test = inst;
                while (test != null && (category = lCategories.IndexOf(test.Text.ToLower())) < 0)
                {
                    test = test.Parent;
                }
                if (category < 0)
                {
                    MessageBox.Show("Could not find library type for " + ((DirectoryInfo)inst.Tag).FullName, "Problem with library type", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // category found, now get tree names...
                String installpath = "";
                for (RIHLibraryTreeNode mltn = (RIHLibraryTreeNode)tvUSLibrary.SelectedNode; mltn.Level > 0; mltn = (RIHLibraryTreeNode)mltn.Parent)
                {
                    installpath = Path.Combine(mltn.Text, installpath);
                }
                installpath = Path.Combine(Path.Combine(LibraryDirectory.FullName, lCategories[category]), installpath);
                Console.WriteLine(installpath);

                // Two checked folders of the same category would share one target, so the action
                // stops before copying anything.
                if (dInstallpaths.ContainsKey(installpath))
                {
                    MessageBox.Show("Cannot (yet) move more than one folder to the same library target folder, sorry.");
                    return;
                }
                dInstallpaths.Add(installpath, (DirectoryInfo)inst.Tag);

            }

            // now, copy to foundpaths, and refresh trees...
            foreach (String targetpath in dInstallpaths.Keys)
            {
                // Each target gets its own CheckCopy; a clash shows the copier dialog, which
                // blocks until closed before the next target.
                if (CheckFileCopier.CheckCopy(dInstallpaths[targetpath].FullName, targetpath))
                {
                    CheckFileCopier.Text = "Copy Folder to Libraries folder... Some items already exist...";
                    CheckFileCopier.ShowDialog();
                }
                else
                {
                    CheckFileCopier.CopySelectedFiles();
                }
            }

            // get parent of selected node
            RIHLibraryTreeNode mltn2 = (RIHLibraryTreeNode)tvUSLibrary.SelectedNode;
            // Climbs past prepared nodes to the nearest folder that exists in the tree, so the
            // reload starts from real folders.
            while (mltn2.IsTemporaryNode)
            {
                mltn2 = (RIHLibraryTreeNode)mltn2.Parent;
            }

            // cheap solution to renew libtree... =)
            mltn2.Nodes.Clear();
            mltn2.SubsLoaded = false;
            getUSLibraryNodes(mltn2, true, shell);
            mltn2.ExpandAll();

            // uncheck nodes
            foreach (TreeNode node in ltn)
            {
                node.Checked = false;
            }
        }

        /// <summary>
        /// The menu item for this handler is disabled in InitializeComponent, and the body does
        /// nothing.
        /// </summary>
        private void moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // disabled - no copying in libraries should be the rule for now
        }

        /// <summary>
        /// Joins the entries with one line break after each, for the message box listing existing
        /// shortcuts.
        /// </summary>
        private String GetStringList(List<String> l)
        {
            StringBuilder sb = new StringBuilder();
            foreach (String s in l)
            {
                sb.AppendLine(s);
            }
            return sb.ToString();
        }
        
        private void tvUSLibrary_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            RIHLibraryTreeNode rihltn = (RIHLibraryTreeNode)e.Node;
        }


        // called from TSMIExplore
        public void OpenWindowsExplorer(String path)
        {
            Process p = new Process();
            p.EnableRaisingEvents = false;
            p.StartInfo.FileName = "explorer.exe";
            p.StartInfo.Arguments = path;
            p.StartInfo.CreateNoWindow = false;
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.RedirectStandardOutput = false;
            p.StartInfo.RedirectStandardInput = false;
            p.StartInfo.RedirectStandardError = false;
            p.Start();
        }

        private void tsmiExplore_Click(object sender, EventArgs e)
        {
            // Uses the DirectoryInfo tag of the tvNew node, which cmsInstall_Opening made the
            // selected one.
            OpenWindowsExplorer(((DirectoryInfo)tvNew.SelectedNode.Tag).FullName);
        }

        private void tsmiOpenAllSubfolders_Click(object sender, EventArgs e)
        {
            if (tvNew.SelectedNode == null) return;
            tvNew.SelectedNode.ExpandAll();
            tvNew.SelectedNode.EnsureVisible();
        }

        private void tsmiOpenAllSubfolders2_Click(object sender, EventArgs e)
        {
            if (tvUSLibrary.SelectedNode == null) return;
            tvUSLibrary.SelectedNode.ExpandAll();
            tvUSLibrary.SelectedNode.EnsureVisible();
        }

        private void tsmiExplore2_Click(object sender, EventArgs e)
        {
            // A library node can hold several merged paths, so one Explorer window opens per path.
            RIHLibraryTreeNode rihltn = (RIHLibraryTreeNode)tvUSLibrary.SelectedNode;
            foreach (String s in rihltn.Paths)
            {
                OpenWindowsExplorer(s);
            }
        }
        private void tsmiShowReferencesForm_Click(object sender, EventArgs e)
        {
            // Shown modally with this form as owner; the same References instance is reused each
            // time.
            ReferencesForm.ShowDialog(this);

        }

        /// <summary>
        /// Returns the DirectoryInfo tags of the tvNew roots, one per added installation folder, in
        /// tree order.
        /// </summary>
        internal List<DirectoryInfo> GetInstallRootFolders()
        {
            List<DirectoryInfo> dil = new List<DirectoryInfo>();
            foreach (TreeNode tn in tvNew.Nodes)
            {
                dil.Add(tn.Tag as DirectoryInfo);
            }
            return dil;
        }

        private void tvNew_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateFileList(tvNew);
        }

        /// <summary>
        /// Lists only the file names directly inside the selected folder; subfolders are not shown
        /// in tvFiles.
        /// </summary>
        private void UpdateFileList(TreeView tv)
        {
            tvFiles.Nodes.Clear();
            if (tv.SelectedNode == null) return;

            foreach (FileInfo fi in (tv.SelectedNode.Tag as DirectoryInfo).GetFiles())
            {
                tvFiles.Nodes.Add(new TreeNode(fi.Name));
            }

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which holds the context menus, tool tip and image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tvFiles = new System.Windows.Forms.TreeView();
            this.tvNew = new System.Windows.Forms.TreeView();
            this.cmsInstall = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.moveToRuntimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToLibrariesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOpenAllSubfolders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExplore = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.changeFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowReferences = new System.Windows.Forms.ToolStripMenuItem();
            this.tvUSLibrary = new System.Windows.Forms.TreeView();
            this.cmsRuntime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.prepareNewFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prepareWithSelectedNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.referenceSelectedHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOpenAllSubfolders2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExplore2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.runtimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbRuntimes = new System.Windows.Forms.ToolStripComboBox();
            this.fbdInstall = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ilTrees = new System.Windows.Forms.ImageList(this.components);
            this.moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.cmsInstall.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.cmsRuntime.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1.Controls.Add(this.menuStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tvUSLibrary);
            this.splitContainer1.Panel2.Controls.Add(this.menuStrip2);
            this.splitContainer1.Size = new System.Drawing.Size(889, 490);
            this.splitContainer1.SplitterDistance = 296;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 21);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tvFiles);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tvNew);
            this.splitContainer2.Size = new System.Drawing.Size(296, 469);
            this.splitContainer2.SplitterDistance = 98;
            this.splitContainer2.TabIndex = 2;
            // 
            // tvFiles
            // 
            this.tvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFiles.FullRowSelect = true;
            this.tvFiles.Location = new System.Drawing.Point(0, 0);
            this.tvFiles.Name = "tvFiles";
            this.tvFiles.ShowLines = false;
            this.tvFiles.ShowPlusMinus = false;
            this.tvFiles.ShowRootLines = false;
            this.tvFiles.Size = new System.Drawing.Size(98, 469);
            this.tvFiles.TabIndex = 1;
            this.tvFiles.TabStop = false;
            // 
            // tvNew
            // 
            this.tvNew.CheckBoxes = true;
            this.tvNew.ContextMenuStrip = this.cmsInstall;
            this.tvNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvNew.FullRowSelect = true;
            this.tvNew.HideSelection = false;
            this.tvNew.Location = new System.Drawing.Point(0, 0);
            this.tvNew.Name = "tvNew";
            this.tvNew.Size = new System.Drawing.Size(194, 469);
            this.tvNew.TabIndex = 0;
            this.toolTip1.SetToolTip(this.tvNew, "Drop the folders for the installation onto this window");
            this.tvNew.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvNew_AfterCheck);
            this.tvNew.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvNew_AfterSelect);
            // 
            // cmsInstall
            // 
            this.cmsInstall.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveToRuntimeToolStripMenuItem,
            this.moveToLibrariesToolStripMenuItem,
            this.toolStripSeparator2,
            this.tsmiOpenAllSubfolders,
            this.toolStripSeparator1,
            this.tsmiExplore});
            this.cmsInstall.Name = "contextMenuStrip1";
            this.cmsInstall.Size = new System.Drawing.Size(177, 104);
            this.cmsInstall.Opening += new System.ComponentModel.CancelEventHandler(this.cmsInstall_Opening);
            // 
            // moveToRuntimeToolStripMenuItem
            // 
            this.moveToRuntimeToolStripMenuItem.Name = "moveToRuntimeToolStripMenuItem";
            this.moveToRuntimeToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.moveToRuntimeToolStripMenuItem.Text = "Copy to Runtime";
            this.moveToRuntimeToolStripMenuItem.ToolTipText = "copies the selected folder and its subfolders to the \"runtime\" folder in the selec" +
                "ted runtime";
            this.moveToRuntimeToolStripMenuItem.Click += new System.EventHandler(this.moveToRuntimeToolStripMenuItem_Click);
            // 
            // moveToLibrariesToolStripMenuItem
            // 
            this.moveToLibrariesToolStripMenuItem.Name = "moveToLibrariesToolStripMenuItem";
            this.moveToLibrariesToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.moveToLibrariesToolStripMenuItem.Text = "Copy to Libraries";
            this.moveToLibrariesToolStripMenuItem.ToolTipText = "copies the selected folder and its subfolders to the \"libraries\" folder in the se" +
                "lected runtime";
            this.moveToLibrariesToolStripMenuItem.Click += new System.EventHandler(this.moveToLibrariesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(173, 6);
            // 
            // tsmiOpenAllSubfolders
            // 
            this.tsmiOpenAllSubfolders.Name = "tsmiOpenAllSubfolders";
            this.tsmiOpenAllSubfolders.Size = new System.Drawing.Size(176, 22);
            this.tsmiOpenAllSubfolders.Text = "Expand all subfolders";
            this.tsmiOpenAllSubfolders.Click += new System.EventHandler(this.tsmiOpenAllSubfolders_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(173, 6);
            // 
            // tsmiExplore
            // 
            this.tsmiExplore.Name = "tsmiExplore";
            this.tsmiExplore.Size = new System.Drawing.Size(176, 22);
            this.tsmiExplore.Text = "Explore";
            this.tsmiExplore.Click += new System.EventHandler(this.tsmiExplore_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeFolderToolStripMenuItem,
            this.uncheckAllToolStripMenuItem,
            this.tsmiShowReferences});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(296, 21);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // changeFolderToolStripMenuItem
            // 
            this.changeFolderToolStripMenuItem.Name = "changeFolderToolStripMenuItem";
            this.changeFolderToolStripMenuItem.Size = new System.Drawing.Size(89, 17);
            this.changeFolderToolStripMenuItem.Text = "Change Folder";
            this.changeFolderToolStripMenuItem.Click += new System.EventHandler(this.changeFolderToolStripMenuItem_Click);
            // 
            // uncheckAllToolStripMenuItem
            // 
            this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
            this.uncheckAllToolStripMenuItem.Size = new System.Drawing.Size(72, 17);
            this.uncheckAllToolStripMenuItem.Text = "Uncheck all";
            this.uncheckAllToolStripMenuItem.Click += new System.EventHandler(this.uncheckAllToolStripMenuItem_Click);
            // 
            // tsmiShowReferences
            // 
            this.tsmiShowReferences.Name = "tsmiShowReferences";
            this.tsmiShowReferences.Size = new System.Drawing.Size(74, 17);
            this.tsmiShowReferences.Text = "References";
            this.tsmiShowReferences.Click += new System.EventHandler(this.tsmiShowReferencesForm_Click);
            // 
            // tvUSLibrary
            // 
            this.tvUSLibrary.ContextMenuStrip = this.cmsRuntime;
            this.tvUSLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvUSLibrary.FullRowSelect = true;
            this.tvUSLibrary.HideSelection = false;
            this.tvUSLibrary.LabelEdit = true;
            this.tvUSLibrary.Location = new System.Drawing.Point(0, 25);
            this.tvUSLibrary.Name = "tvUSLibrary";
            this.tvUSLibrary.Size = new System.Drawing.Size(589, 465);
            this.tvUSLibrary.TabIndex = 0;
            this.tvUSLibrary.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvUSLibrary_BeforeExpand);
            this.tvUSLibrary.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.tvUSLibrary_NodeMouseHover);
            this.tvUSLibrary.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvUSLibrary_BeforeLabelEdit);
            // 
            // cmsRuntime
            // 
            this.cmsRuntime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prepareNewFolderToolStripMenuItem,
            this.prepareWithSelectedNameToolStripMenuItem,
            this.toolStripSeparator5,
            this.moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem,
            this.copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem,
            this.referenceSelectedHereToolStripMenuItem,
            this.toolStripSeparator3,
            this.tsmiOpenAllSubfolders2,
            this.toolStripSeparator4,
            this.tsmiExplore2});
            this.cmsRuntime.Name = "contextMenuStrip2";
            this.cmsRuntime.Size = new System.Drawing.Size(300, 198);
            this.cmsRuntime.Opening += new System.ComponentModel.CancelEventHandler(this.cmsRuntime_Opening);
            // 
            // prepareNewFolderToolStripMenuItem
            // 
            this.prepareNewFolderToolStripMenuItem.Name = "prepareNewFolderToolStripMenuItem";
            this.prepareNewFolderToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.prepareNewFolderToolStripMenuItem.Text = "Prepare new folder";
            this.prepareNewFolderToolStripMenuItem.ToolTipText = "Adds a new folder to the tree, but doesn\'t create it on the disc yet";
            this.prepareNewFolderToolStripMenuItem.Click += new System.EventHandler(this.prepareNewFolderToolStripMenuItem_Click);
            // 
            // prepareWithSelectedNameToolStripMenuItem
            // 
            this.prepareWithSelectedNameToolStripMenuItem.Name = "prepareWithSelectedNameToolStripMenuItem";
            this.prepareWithSelectedNameToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.prepareWithSelectedNameToolStripMenuItem.Text = "Prepare with selected name";
            this.prepareWithSelectedNameToolStripMenuItem.ToolTipText = "Adds a new folder to the tree using the name from the selected folder from the in" +
                "stallation tree, but doesn\'t create it on the disc yet";
            this.prepareWithSelectedNameToolStripMenuItem.Click += new System.EventHandler(this.prepareWithSelectedNameToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(296, 6);
            // 
            // copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem
            // 
            this.copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem.Name = "copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem";
            this.copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem.Text = "Copy checked folders to folders with this name";
            this.copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem.Click += new System.EventHandler(this.copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem_Click);
            // 
            // referenceSelectedHereToolStripMenuItem
            // 
            this.referenceSelectedHereToolStripMenuItem.Name = "referenceSelectedHereToolStripMenuItem";
            this.referenceSelectedHereToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.referenceSelectedHereToolStripMenuItem.Text = "Reference checked folders with this name";
            this.referenceSelectedHereToolStripMenuItem.ToolTipText = "Shortcuts to all folders checked on the installation tree will be written to the" +
                " disc using this tree node\'s name";
            this.referenceSelectedHereToolStripMenuItem.Click += new System.EventHandler(this.referenceSelectedHereToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(296, 6);
            // 
            // tsmiOpenAllSubfolders2
            // 
            this.tsmiOpenAllSubfolders2.Name = "tsmiOpenAllSubfolders2";
            this.tsmiOpenAllSubfolders2.Size = new System.Drawing.Size(299, 22);
            this.tsmiOpenAllSubfolders2.Text = "Open all subfolders";
            this.tsmiOpenAllSubfolders2.Click += new System.EventHandler(this.tsmiOpenAllSubfolders2_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(296, 6);
            // 
            // tsmiExplore2
            // 
            this.tsmiExplore2.Name = "tsmiExplore2";
            this.tsmiExplore2.Size = new System.Drawing.Size(299, 22);
            this.tsmiExplore2.Text = "Explore";
            this.tsmiExplore2.Click += new System.EventHandler(this.tsmiExplore2_Click);
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runtimeToolStripMenuItem,
            this.cbRuntimes});
            this.menuStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(589, 25);
            this.menuStrip2.TabIndex = 1;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // runtimeToolStripMenuItem
            // 
            this.runtimeToolStripMenuItem.Name = "runtimeToolStripMenuItem";
            this.runtimeToolStripMenuItem.Size = new System.Drawing.Size(62, 17);
            this.runtimeToolStripMenuItem.Text = "Runtime:";
            // 
            // cbRuntimes
            // 
            this.cbRuntimes.DropDownHeight = 200;
            this.cbRuntimes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRuntimes.DropDownWidth = 600;
            this.cbRuntimes.IntegralHeight = false;
            this.cbRuntimes.MaxDropDownItems = 2;
            this.cbRuntimes.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.cbRuntimes.Name = "cbRuntimes";
            this.cbRuntimes.Size = new System.Drawing.Size(200, 21);
            this.cbRuntimes.Sorted = true;
            this.cbRuntimes.SelectedIndexChanged += new System.EventHandler(this.cbRuntimes_SelectedIndexChanged);
            // 
            // fbdInstall
            // 
            this.fbdInstall.Description = "Choose the folder where the files for installation are...";
            this.fbdInstall.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // ilTrees
            // 
            this.ilTrees.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilTrees.ImageSize = new System.Drawing.Size(16, 16);
            this.ilTrees.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem
            // 
            this.moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem.Enabled = false;
            this.moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem.Name = "moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem";
            this.moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem.Text = "Move checked folders to folders with this name";
            this.moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem.Click += new System.EventHandler(this.moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem_Click);
            // 
            // RuntimeInstallationHelper
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 490);
            this.Controls.Add(this.splitContainer1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "RuntimeInstallationHelper";
            this.Text = "Runtime Installation Helper";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.RuntimeInstallationHelper_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.RuntimeInstallationHelper_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.RuntimeInstallationHelper_DragOver);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.cmsInstall.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cmsRuntime.ResumeLayout(false);
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Controls created in InitializeComponent; the handlers above expect them to exist, so
        /// none may be used before the constructor calls it.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Installation tree: roots are the added folders, every node's Tag is a DirectoryInfo, and
        /// checked nodes drive the library actions.
        /// </summary>
        private System.Windows.Forms.TreeView tvNew;
        private System.Windows.Forms.MenuStrip menuStrip1;
        /// <summary>
        /// Library tree of the selected runtime; its nodes are cast to RIHLibraryTreeNode
        /// throughout, so every node added must be of that type.
        /// </summary>
        private System.Windows.Forms.TreeView tvUSLibrary;
        private System.Windows.Forms.ContextMenuStrip cmsInstall;
        private System.Windows.Forms.ToolStripMenuItem changeFolderToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip2;
        /// <summary>
        /// Sorted list of existing runtime paths; changing the selection rebuilds tvUSLibrary and
        /// the two target directories.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cbRuntimes;
        private System.Windows.Forms.FolderBrowserDialog fbdInstall;
        private System.Windows.Forms.ContextMenuStrip cmsRuntime;
        private System.Windows.Forms.ToolStripMenuItem prepareNewFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem referenceSelectedHereToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prepareWithSelectedNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uncheckAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToRuntimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToLibrariesToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenAllSubfolders;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiExplore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenAllSubfolders2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiExplore2;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowReferences;
        /// <summary>
        /// Icons for tvNew, sized and filled by LoadSettings and LoadTreeImages.
        /// </summary>
        private System.Windows.Forms.ImageList ilTrees;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Flat list of the file names in the folder selected on tvNew, refilled by UpdateFileList.
        /// </summary>
        private System.Windows.Forms.TreeView tvFiles;
        private System.Windows.Forms.ToolStripMenuItem runtimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem copyCheckedFoldersToFoldersWithThisNameToolStripMenuItem;
        /// <summary>
        /// Disabled in the designer; its click handler has an empty body.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem moveCheckedFoldersToFoldersWithThisNameToolStripMenuItem;
    }
}
