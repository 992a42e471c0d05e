/*
 * Provides a user control that edits a tree of tags and tag groups and assigns one-key shortcuts
 * to tags. A node with a non-null Tag is a group and a node with a null Tag is a tag; saving,
 * adding, merging and dropping all branch on this. Init passes in a shared key-to-tag-name table,
 * a callback and an optional XML file, which LoadXml reads into the tree. Removals, merges, drops
 * and label edits each rewrite the whole file through SaveXml. Selecting a node fills the shortcut
 * panel, a key press picks a letter or digit, and Apply updates the table and calls the callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.Xml;
using System.IO;

namespace Advanced_Library
{
    public class MyTagTree : UserControl
    {
        private TreeView tvTag;
        private ContextMenuStrip cmsTag;
        private ToolStripMenuItem tsmiAddTag;
        private ToolStripMenuItem tsmiAddGroup;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiRemove;
        private ToolStripMenuItem tsmiMergeWithParent;
        private Panel panel1;
        private Button btnTagShortCutApply;
        private Label lblTagShortcutAlreadyAppliedTo;
        private Label lblTagShortcutNew;
        private Label lblTagShortcutCurrent;
        private TextBox txtNewShortcut;
        private TextBox txtCurrentShortcut;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
      this.components = new System.ComponentModel.Container();
      this.tvTag = new System.Windows.Forms.TreeView();
      this.cmsTag = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiAddTag = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiAddGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiMergeWithParent = new System.Windows.Forms.ToolStripMenuItem();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnTagShortCutApply = new System.Windows.Forms.Button();
      this.lblTagShortcutAlreadyAppliedTo = new System.Windows.Forms.Label();
      this.lblTagShortcutNew = new System.Windows.Forms.Label();
      this.lblTagShortcutCurrent = new System.Windows.Forms.Label();
      this.txtNewShortcut = new System.Windows.Forms.TextBox();
      this.txtCurrentShortcut = new System.Windows.Forms.TextBox();
      this.cmsTag.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tvTag
      // 
      this.tvTag.AllowDrop = true;
      this.tvTag.ContextMenuStrip = this.cmsTag;
      this.tvTag.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tvTag.FullRowSelect = true;
      this.tvTag.HideSelection = false;
      this.tvTag.LabelEdit = true;
      this.tvTag.Location = new System.Drawing.Point(0, 0);
      this.tvTag.Name = "tvTag";
      this.tvTag.Size = new System.Drawing.Size(258, 341);
      this.tvTag.TabIndex = 0;
      this.tvTag.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvTag_DragDrop);
      this.tvTag.DragOver += new System.Windows.Forms.DragEventHandler(this.tvTag_DragEnter);
      this.tvTag.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvTag_AfterLabelEdit);
      this.tvTag.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTag_AfterSelect);
      this.tvTag.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvTag_DragEnter);
      this.tvTag.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvTag_ItemDrag);
      // 
      // cmsTag
      // 
      this.cmsTag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddTag,
            this.tsmiAddGroup,
            this.toolStripSeparator2,
            this.tsmiRemove,
            this.tsmiMergeWithParent});
      this.cmsTag.Name = "cmsTag";
      this.cmsTag.Size = new System.Drawing.Size(195, 120);
      this.cmsTag.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTag_Opening);
      // 
      // tsmiAddTag
      // 
      this.tsmiAddTag.Name = "tsmiAddTag";
      this.tsmiAddTag.Size = new System.Drawing.Size(194, 22);
      this.tsmiAddTag.Text = "Add Tag";
      this.tsmiAddTag.Click += new System.EventHandler(this.tsmiAddTags_Click);
      // 
      // tsmiAddGroup
      // 
      this.tsmiAddGroup.Name = "tsmiAddGroup";
      this.tsmiAddGroup.Size = new System.Drawing.Size(194, 22);
      this.tsmiAddGroup.Text = "Add Tag Group";
      this.tsmiAddGroup.Click += new System.EventHandler(this.tsmiAddGroup_Click);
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
      this.tsmiMergeWithParent.Size = new System.Drawing.Size(194, 22);
      this.tsmiMergeWithParent.Text = "Merge with parent Group";
      this.tsmiMergeWithParent.Click += new System.EventHandler(this.tsmiMergeWithParent_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnTagShortCutApply);
      this.panel1.Controls.Add(this.lblTagShortcutAlreadyAppliedTo);
      this.panel1.Controls.Add(this.lblTagShortcutNew);
      this.panel1.Controls.Add(this.lblTagShortcutCurrent);
      this.panel1.Controls.Add(this.txtNewShortcut);
      this.panel1.Controls.Add(this.txtCurrentShortcut);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 341);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(258, 100);
      this.panel1.TabIndex = 2;
      // 
      // btnTagShortCutApply
      // 
      this.btnTagShortCutApply.Enabled = false;
      this.btnTagShortCutApply.Location = new System.Drawing.Point(41, 74);
      this.btnTagShortCutApply.Name = "btnTagShortCutApply";
      this.btnTagShortCutApply.Size = new System.Drawing.Size(75, 23);
      this.btnTagShortCutApply.TabIndex = 5;
      this.btnTagShortCutApply.Text = "Apply";
      this.btnTagShortCutApply.UseVisualStyleBackColor = true;
      this.btnTagShortCutApply.Click += new System.EventHandler(this.btnTagShortCutApply_Click);
      // 
      // lblTagShortcutAlreadyAppliedTo
      // 
      this.lblTagShortcutAlreadyAppliedTo.AutoSize = true;
      this.lblTagShortcutAlreadyAppliedTo.Location = new System.Drawing.Point(6, 57);
      this.lblTagShortcutAlreadyAppliedTo.Name = "lblTagShortcutAlreadyAppliedTo";
      this.lblTagShortcutAlreadyAppliedTo.Size = new System.Drawing.Size(159, 13);
      this.lblTagShortcutAlreadyAppliedTo.TabIndex = 4;
      this.lblTagShortcutAlreadyAppliedTo.Text = "lblTagShortcutAlreadyAppliedTo";
      // 
      // lblTagShortcutNew
      // 
      this.lblTagShortcutNew.AutoSize = true;
      this.lblTagShortcutNew.Location = new System.Drawing.Point(6, 35);
      this.lblTagShortcutNew.Name = "lblTagShortcutNew";
      this.lblTagShortcutNew.Size = new System.Drawing.Size(75, 13);
      this.lblTagShortcutNew.TabIndex = 3;
      this.lblTagShortcutNew.Text = "New Shortcut:";
      // 
      // lblTagShortcutCurrent
      // 
      this.lblTagShortcutCurrent.AutoSize = true;
      this.lblTagShortcutCurrent.Location = new System.Drawing.Point(6, 9);
      this.lblTagShortcutCurrent.Name = "lblTagShortcutCurrent";
      this.lblTagShortcutCurrent.Size = new System.Drawing.Size(87, 13);
      this.lblTagShortcutCurrent.TabIndex = 2;
      this.lblTagShortcutCurrent.Text = "Current Shortcut:";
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
      // 
      // MyTagTree
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tvTag);
      this.Controls.Add(this.panel1);
      this.Name = "MyTagTree";
      this.Size = new System.Drawing.Size(258, 441);
      this.cmsTag.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The tree starts with a single "Tags" group as root, so the add handlers and SaveXml can
        /// always find tvTag.Nodes[0]; LoadXml replaces this root.
        /// </summary>
        public MyTagTree()
        {
            InitializeComponent();
            TreeNode rootNode = new TreeNode("Tags");
            rootNode.Tag = "Group";
            tvTag.Nodes.Add(rootNode);

            lblTagShortcutAlreadyAppliedTo.Text = "";

        }

        /// <summary>
        /// A null value means no persistence: SaveXml and LoadXml both return early.
        /// </summary>
        private FileInfo fiSettingsFile = null;
        SaveKeyboardShortcuts sks = null;
        private string versionXml = "1.0";
        /// <summary>
        /// The shortcut table is shared by reference with the caller; a null filename leaves saving
        /// and loading off.
        /// </summary>
        public void Init(ref Hashtable TagShortcuts,string XmlFilename, SaveKeyboardShortcuts sks)
        {
            // The table and the callback must be set before the shortcut handlers run, because
            // KeyDown reads the table and Apply calls the callback.
            this.htTagShortcuts = TagShortcuts;
            this.sks = sks;
            if (XmlFilename == null) return;
            this.fiSettingsFile = new FileInfo(XmlFilename);
            LoadXml();
        }

        private void SaveXml()
        {
            if (this.fiSettingsFile == null) return;

            XmlDocument xDoc = new XmlDocument();
            XmlElement xRoot = xDoc.CreateElement("root");
            // The root's label is stored as the root element's name attribute, and LoadXml reads
            // it back as the root text.
            xRoot.SetAttribute("name", tvTag.Nodes[0].Text);
            xRoot.SetAttribute("version", versionXml);
            



            xDoc.AppendChild(xRoot);

            SaveXmlNodes(tvTag.Nodes[0], xRoot);

            
            // A missing folder is created first, because saving into a nonexistent directory
            // fails.
            if(!this.fiSettingsFile.Directory.Exists)
            {
                this.fiSettingsFile.Directory.Create();
            }

            xDoc.Save(this.fiSettingsFile.FullName);
            
            
            
        }

        /// <summary>
        /// Each child of root is written as a TagGroup element, which recurses into the group's
        /// children, or as a Tag element, in sibling order; only the label text is kept. For
        /// example, a group Genre holding a tag Rock becomes a TagGroup named Genre that contains a
        /// Tag named Rock.
        /// </summary>
        private void SaveXmlNodes(TreeNode root, XmlElement xRoot)
        {
           
            XmlDocument xDoc;
            XmlElement xElement;
            foreach (TreeNode node in root.Nodes)
            {
                xDoc = xRoot.OwnerDocument;
                if (node.Tag!=null)
                {
                    //Folder
                    xElement = xDoc.CreateElement("TagGroup");
                    xElement.SetAttribute("name", node.Text);
                    xRoot.AppendChild(xElement);
                    SaveXmlNodes(node, xElement);
                }
                else
                {
                    xElement = xDoc.CreateElement("Tag");
                    xElement.SetAttribute("name", node.Text);
                    
                    xRoot.AppendChild(xElement);
                    
                }
            }
        }

        private void LoadXml()
        {
            if (this.fiSettingsFile == null || !this.fiSettingsFile.Exists) return;

            XmlDocument xDoc = new XmlDocument();
            // A null resolver stops the loader from fetching external resources such as a
            // referenced DTD.
            xDoc.XmlResolver = null;
            try
            {
                xDoc.Load(this.fiSettingsFile.FullName);
            }
            catch
            {
                // An unreadable file is ignored and the default "Tags" root stays in place; saving
                // is left off so that root is not written over the file.
                this.fiSettingsFile = null;
                return;
            }
            
            // The default tree is dropped and rebuilt only after the file has loaded successfully.
            this.tvTag.Nodes.Clear();

            string rootName = xDoc.DocumentElement.GetAttribute("name");
            if (rootName == null) rootName = "Tags";
            TreeNode rootNode = new TreeNode(rootName);
            rootNode.Tag = "Group";
            this.tvTag.Nodes.Add(rootNode);
            LoadXmlNodes(this.tvTag.Nodes[0], xDoc.DocumentElement);

            this.tvTag.Nodes[0].Expand();
        }

        /// <summary>
        /// Mirrors SaveXmlNodes: TagGroup elements become group nodes and recurse, Tag elements
        /// become dark-blue tag leaves, and elements with any other name are skipped along with
        /// their content.
        /// </summary>
        private void LoadXmlNodes(TreeNode tn, XmlElement xRoot)
        {
            TreeNode newTN;
            foreach (XmlElement xNode in xRoot.SelectNodes("*"))
            {
                if (xNode.Name.Equals("TagGroup"))
                {
                    newTN = new TreeNode(xNode.GetAttribute("name"));
                    newTN.Tag = "Group";
                    tn.Nodes.Add(newTN);
                    LoadXmlNodes(newTN, xNode);
                }
                else if (xNode.Name.Equals("Tag"))
                {
                    newTN = new TreeNode(xNode.GetAttribute("name"));
                    newTN.ForeColor = Color.DarkBlue;
                    tn.Nodes.Add(newTN);
                }
            }
        }

        /// <summary>
        /// With no selection the new tag goes under the root, and with a tag selected it goes into
        /// that tag's parent group. The file is saved once the label edit started here ends, in
        /// tvTag_AfterLabelEdit.
        /// </summary>
        private void tsmiAddTags_Click(object sender, EventArgs e)
        {
            TreeNode tNode = this.tvTag.SelectedNode;
            if (tNode == null) tNode = this.tvTag.Nodes[0];
            
            if (tNode.Tag == null) tNode = tNode.Parent;

            TreeNode newNode = new TreeNode("New Tag");
            newNode.ForeColor = Color.DarkBlue;
            tNode.Nodes.Add(newNode);
            tNode.Expand();
            newNode.BeginEdit();

        }

        /// <summary>
        /// Uses the same placement rule as tags; the non-null Tag marks the new node as a group.
        /// </summary>
        private void tsmiAddGroup_Click(object sender, EventArgs e)
        {
            TreeNode tNode = this.tvTag.SelectedNode;
            if (tNode == null) tNode = this.tvTag.Nodes[0];
            
            if (tNode.Tag == null) tNode = tNode.Parent;

            TreeNode newNode = new TreeNode("New Tag Group");
            newNode.Tag = "Group";
            tNode.Nodes.Add(newNode);
            tNode.Expand();
            newNode.BeginEdit();
        }

        private void cmsTag_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Selects the node under the mouse so that Remove and Merge act on it, and the root
            // can be neither removed nor merged. With no node under the cursor, the selection and
            // the menu items' enabled state stay as they were.
            TreeNode tn = tvTag.GetNodeAt(tvTag.PointToClient(Cursor.Position));
            if (tn == null)
            {
            }
            else
            {
                tvTag.SelectedNode = tn;
                tsmiRemove.Enabled = tsmiMergeWithParent.Enabled = (tn.Level != 0);
            }
        }

        private void tsmiRemove_Click(object sender, EventArgs e)
        {
            // The root is protected because adding and saving rely on tvTag.Nodes[0].
            if (tvTag.SelectedNode.Level == 0) return;
            tvTag.SelectedNode.Remove();
            SaveXml();
        }

        private void tsmiMergeWithParent_Click(object sender, EventArgs e)
        {
            // Only a group that is not the root can be merged.
            if (tvTag.SelectedNode.Level == 0 || tvTag.SelectedNode.Tag == null) return;
            TreeNode toMerge = tvTag.SelectedNode;
            TreeNode parent = toMerge.Parent;
            // Children are taken from the front one at a time and appended after the parent's
            // existing nodes, so their order is kept. Each child has to be detached before it can
            // be added elsewhere.
            while (toMerge.Nodes.Count > 0)
            {
                TreeNode temp = toMerge.Nodes[0];
                temp.Remove();
                parent.Nodes.Add(temp);
            }
            toMerge.Remove();



            SaveXml();
        }

        #region Drag Drop
        /// <summary>
        /// Holds the node being dragged inside this tree; ItemDrag sets it and a completed move
        /// clears it.
        /// </summary>
        TreeNode dragNode = null;
        private void tvTag_ItemDrag(object sender, ItemDragEventArgs e)
        {

            dragNode = (TreeNode)e.Item;
            this.tvTag.DoDragDrop(e.Item, DragDropEffects.Move);

        }

        private void tvTag_DragDrop(object sender, DragEventArgs e)
        {
           
            try
            {
                // Drop coordinates are in screen space and are converted to the tree's client
                // coordinates before hit-testing.
                TreeNode targetNode = tvTag.GetNodeAt(tvTag.PointToClient(new Point(e.X, e.Y)));

                if (targetNode == null)
                {
                    return;
                }
                // Only a move drag reorders nodes; any other drop just saves.
                if (e.AllowedEffect == DragDropEffects.Move)
                {
                    // Move node
                    if(dragNode == null || dragNode.TreeView != tvTag)return;
                    // A drop onto the dragged node or one of its descendants is refused.
                    for (TreeNode tn = targetNode; tn != null; tn = tn.Parent) if (tn == dragNode) return;
                    // Removing first keeps the index below right. With siblings X, Y, Z and X
                    // dropped onto Z, removal leaves Y, Z, so Z.Index is 1, X is inserted at 2,
                    // and the order becomes Y, Z, X.
                    dragNode.Remove();
                    int index = 0;
                    // Dropping onto a tag inserts after that tag among its siblings; dropping
                    // onto a group inserts at index 0 in that group.
                    if (targetNode.Tag == null)
                    {
                        index = targetNode.Index + 1;
                        targetNode = targetNode.Parent;

                    }
                    targetNode.Nodes.Insert(index,dragNode);

                    targetNode.Expand();

                    dragNode = null;
                }

                SaveXml();

            }
            catch
            {
            }

        }
        /// <summary>
        /// Wired to both DragEnter and DragOver, so the effect is recomputed as the cursor moves.
        /// Empty space and the dragged node itself refuse the drop; over any other node a move drag
        /// shows Move and a file drop shows Link.
        /// </summary>
        private void tvTag_DragEnter(object sender, DragEventArgs e)
        {
            if
           ((e.AllowedEffect == DragDropEffects.Move) || (e.Data.GetDataPresent(DataFormats.FileDrop)))
            {
                TreeNode targetNode = tvTag.GetNodeAt(tvTag.PointToClient(new Point(e.X, e.Y)));
                if (targetNode != null)
                {
                    if (!(targetNode == dragNode))
                    {
                           if (e.AllowedEffect == DragDropEffects.Move)
                               e.Effect = DragDropEffects.Move;
                           else
                               e.Effect = DragDropEffects.Link;
                           return;
                        
                         
                    }
                }
            }
            // otherwise, the drag-and-drop is unsuccessful
            e.Effect = DragDropEffects.None;
        }
        #endregion

        #region EditNode
        private void tvTag_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A label left unedited comes as null and keeps the text.
            if (!e.CancelEdit)
            {
                if (e.Label != null) e.Node.Text = e.Label;
                // Every completed edit writes the file, including the first naming of a freshly
                // added tag or group.
                SaveXml();
            }
        }




        #endregion
        #region ShortCut

        private void tvTag_AfterSelect(object sender, TreeViewEventArgs e)
        {
           

            TreeNode selectedNode = ((TreeView)sender).SelectedNode;
            if (selectedNode == null) return;

            this.tagname = selectedNode.Text;

            // Only tags (null Tag) can take a new shortcut, but groups still show any key mapped
            // to their text.
            txtNewShortcut.Enabled = (selectedNode.Tag == null);
            if(this.tagname==null || htTagShortcuts == null)
            {
                txtCurrentShortcut.Text = lblTagShortcutAlreadyAppliedTo.Text = txtNewShortcut.Text = "";

            }
            else
            {
                
            bool hasShortcut = false;
            int shortcutToUpdate = 0;
          

            // Finds the first key whose value equals the node's text; the keys are Keys values
            // unboxed here as int. Keys.A is 65, so a match on A displays the character A.
            foreach (int key in htTagShortcuts.Keys)
            {
                if (((string)htTagShortcuts[(Keys)key]).Equals(tagname))
                {
                    hasShortcut = true;
                    shortcutToUpdate = key;                   

                    break;
                }
            }

            lblTagShortcutAlreadyAppliedTo.Text = "";
            txtNewShortcut.Text = "";

            if (hasShortcut)
            {
                txtCurrentShortcut.Text = "" + (char)shortcutToUpdate;
                this.currentKey = (Keys)shortcutToUpdate;
            }
            else
            {
                txtCurrentShortcut.Text = "";
                this.currentKey = Keys.None;
            }
            }
        }

        /// <summary>
        /// currentKey is the key already mapped to the selected tag and lastKey is the key just
        /// pressed; Apply moves the mapping from the first to the second.
        /// </summary>
        Keys currentKey = Keys.None;
        Keys lastKey = Keys.None;

        string tagname = null;

        private void txtNewShortcut_KeyDown(object sender, KeyEventArgs e)
        {

            lblTagShortcutAlreadyAppliedTo.Text = "";
            // Only A to Z and 0 to 9 are accepted. For these keys KeyValue equals the character
            // code, so D7 (55) shows as 7.
            if ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) ||
                (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
            {

                txtNewShortcut.Text = "" + (char)e.KeyValue;
                this.lastKey = e.KeyCode;

                // A key already mapped to a different tag name is flagged with that name, but
                // Apply still allows it.
                string usedBy = (string)htTagShortcuts[lastKey];
                if (usedBy != null && usedBy!=tagname)
                { 
                    lblTagShortcutAlreadyAppliedTo.Text ="Used by: " +  usedBy;
                }
                else
                    lblTagShortcutAlreadyAppliedTo.Text = "";

            }
            else
            {
                this.lastKey = Keys.None;
                txtNewShortcut.Text = "";
            }
            // Suppressing the key press keeps the TextBox from inserting the character itself, so
            // its text is only what was set above.
            e.Handled = true;
            e.SuppressKeyPress = true;
            this.btnTagShortCutApply.Enabled = txtNewShortcut.Text.Length == 1;
        }

        private void btnTagShortCutApply_Click(object sender, EventArgs e)
        {
            if (txtNewShortcut.Text.Length == 0 || lastKey == System.Windows.Forms.Keys.None) return;

            // The tag's previous key is dropped first; when there is none, currentKey is Keys.None
            // and removing a missing key does nothing.
            htTagShortcuts.Remove(currentKey);
            // The indexer replaces any other tag's mapping for this key, so each key maps to one
            // tag at a time.
            htTagShortcuts[lastKey] = tagname;
            this.currentKey = lastKey;
            lastKey = Keys.None;

            txtCurrentShortcut.Text = "" + (char)currentKey;
            txtNewShortcut.Text = "";
            lblTagShortcutAlreadyAppliedTo.Text = "";

            this.btnTagShortCutApply.Enabled = false;

            // Calls the callback given to Init, which must not be null here.
            sks();


        }

        #endregion

        /// <summary>
        /// The callback takes no arguments, because the shared table itself carries the change.
        /// </summary>
        public delegate void SaveKeyboardShortcuts();
        Hashtable htTagShortcuts = null;
    }
    
}
