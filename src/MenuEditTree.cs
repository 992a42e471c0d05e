/*
 * Lets the user rearrange, rename, add and remove the entries of a ContextMenuStrip through a
 * TreeView, and stores that layout as XML. Init loads the XML, records which items exist and
 * whether they were available, applies the XML to the menu with UpdateFromXml, and then mirrors
 * the menu into the tree with Populate. Edits stay in the tree until Apply, except deletion, which
 * also detaches the item from the menu at once. Apply writes the tree with SaveToXml and runs the
 * same load-and-populate path again, while Cancel reruns that path from the document already held
 * in memory. The menu CM, the document X and the name-to-item map Dic are shared by all of these
 * steps, so Init must run before any button or tree handler.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System;
using System.IO;

namespace Advanced_Library
{
    /// <summary>
    /// Context Menu Editor Using a Tree
    /// </summary>
    public class MenuEditTree : UserControl
    {
        private TreeView Tree;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btApply;
        private Button btDefault;
        private Button btCancel;
        private ContextMenuStrip cmSettings;
        private ToolStripMenuItem tsmiAddCategory;
        private ToolStripMenuItem tsmiDeleteCategory;
        private ToolStripMenuItem tsmiRenameCategory;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiAddSeparator;
        private ToolStripSeparator tssSettings1;
        private ToolStripMenuItem tsmiCategoryMoveUp;
        private ToolStripMenuItem tsmiCategoryMoveDown;
        private ToolStripMenuItem tsmiShowHide;

        /// <summary>
        /// edited context menu
        /// </summary>
        private ContextMenuStrip CM;
        /// <summary>
        /// xml settings of the context menu
        /// </summary>
        private XmlDocument X;
        /// <summary>
        /// xml filename
        /// </summary>
        private string Filename;
        /// <summary>
        /// Handler for ToolStripMenuItem.DropDownOpening
        /// </summary>
        private EventHandler OnOpening;

        /// <summary>
        /// color of hidden items
        /// </summary>
        internal Color TreeInvisibleColor
        {
            set
            {
                // The Equals check skips the whole tree walk when the color is unchanged.
                // ColorHidden is assigned through the MenuEditNode type, so one value is shared by
                // every node, and UpdateTreeColor then repaints the nodes that already exist.
                if (!cTreeInvisibleColor.Equals(value))
                {
                    cTreeInvisibleColor = MenuEditNode.ColorHidden = value;
                    UpdateTreeColor();
                }
            }
        }
        /// <summary>
        /// The getters return the stored field, so until a value is assigned they report
        /// Color.Empty rather than the TreeView's actual color.
        /// </summary>
        internal Color TreeForeColor { get { return cTreeForeColor; } set { cTreeForeColor = Tree.ForeColor = value; } }
        internal Color TreeBackColor { get { return cTreeBackColor; } set { cTreeBackColor = Tree.BackColor = value; } }
        internal Font TreeFont { get { return Tree.Font; } set { Tree.Font = value; } }
        internal int TreeItemHeight { get { return Tree.ItemHeight; } set { Tree.ItemHeight = value; } }
        internal int TreeIndent { get { return Tree.Indent; } set { Tree.Indent = value; } }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Label for separator nodes whose item has no Tag, and for separators added in the tree.
        /// </summary>
        private string SEPARATOR_TEXT = "------------------";
        /// <summary>
        /// Dictionary of all exiting context menu items of the CM
        /// </summary>
        private Dictionary<string, ToolStripItem> Dic = new Dictionary<string, ToolStripItem>();
        /// <summary>
        /// Dictionary of all exiting origin context menu items of the CM
        /// true if origin item
        /// </summary>
        private Dictionary<string, bool> Original = new Dictionary<string, bool>();
        /// <summary>
        /// level 0 name
        /// </summary>
        private string MenuName = string.Empty;
        /// <summary>
        /// Assigning this same starting value to TreeInvisibleColor leaves MenuEditNode.ColorHidden
        /// untouched, because the setter acts only on a change.
        /// </summary>
        private Color cTreeInvisibleColor = Color.DarkBlue;
        private Color cTreeForeColor = Color.Empty;
        private Color cTreeBackColor = Color.Empty;
        /// <summary>
        /// for Drag & Drop
        /// </summary>
        private TreeNode LastHoveredOverWhileDraggingNode = null;
        /// <summary>
        /// for Drag & Drop
        /// </summary>
        private DateTime LastHoveredOverWhileDraggingTime = new DateTime();

        /// <summary>
        /// Create Context Menu Tree
        /// </summary>
        public MenuEditTree()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Tree = new System.Windows.Forms.TreeView();
            this.cmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRenameCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAddSeparator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSettings1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCategoryMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCategoryMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btApply = new System.Windows.Forms.Button();
            this.btDefault = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.cmSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tree
            // 
            this.Tree.AllowDrop = true;
            this.Tree.ContextMenuStrip = this.cmSettings;
            this.Tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree.FullRowSelect = true;
            this.Tree.HideSelection = false;
            this.Tree.LabelEdit = true;
            this.Tree.Location = new System.Drawing.Point(0, 0);
            this.Tree.Name = "Tree";
            this.Tree.Size = new System.Drawing.Size(229, 361);
            this.Tree.TabIndex = 0;
            this.Tree.DragDrop += new System.Windows.Forms.DragEventHandler(this.Tree_DragDrop);
            this.Tree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Tree_MouseDown);
            this.Tree.DragEnter += new System.Windows.Forms.DragEventHandler(this.Tree_DragEnter);
            this.Tree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.Tree_BeforeLabelEdit);
            this.Tree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.Tree_ItemDrag);
            this.Tree.DragOver += new System.Windows.Forms.DragEventHandler(this.Tree_DragEnter);
            // 
            // cmSettings
            // 
            this.cmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCategory,
            this.tsmiDeleteCategory,
            this.tsmiRenameCategory,
            this.toolStripSeparator2,
            this.tsmiAddSeparator,
            this.tsmiShowHide,
            this.tssSettings1,
            this.tsmiCategoryMoveUp,
            this.tsmiCategoryMoveDown});
            this.cmSettings.Name = "cmSettings";
            this.cmSettings.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmSettings.Size = new System.Drawing.Size(162, 192);
            this.cmSettings.Opening += new System.ComponentModel.CancelEventHandler(this.cmSettings_Opening);
            // 
            // tsmiAddCategory
            // 
            this.tsmiAddCategory.Name = "tsmiAddCategory";
            this.tsmiAddCategory.Size = new System.Drawing.Size(161, 22);
            this.tsmiAddCategory.Text = "Add Category";
            this.tsmiAddCategory.Click += new System.EventHandler(this.tsmiAddCategory_Click);
            // 
            // tsmiDeleteCategory
            // 
            this.tsmiDeleteCategory.Name = "tsmiDeleteCategory";
            this.tsmiDeleteCategory.Size = new System.Drawing.Size(161, 22);
            this.tsmiDeleteCategory.Text = "Delete Category";
            this.tsmiDeleteCategory.Click += new System.EventHandler(this.tsmiDeleteCategory_Click);
            // 
            // tsmiRenameCategory
            // 
            this.tsmiRenameCategory.Name = "tsmiRenameCategory";
            this.tsmiRenameCategory.Size = new System.Drawing.Size(161, 22);
            this.tsmiRenameCategory.Text = "Rename Category";
            this.tsmiRenameCategory.Click += new System.EventHandler(this.tsmiRenameCategory_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // tsmiAddSeparator
            // 
            this.tsmiAddSeparator.Name = "tsmiAddSeparator";
            this.tsmiAddSeparator.Size = new System.Drawing.Size(161, 22);
            this.tsmiAddSeparator.Text = "Add Separator";
            this.tsmiAddSeparator.Click += new System.EventHandler(this.tsmiAddSeparator_Click);
            // 
            // tsmiShowHide
            // 
            this.tsmiShowHide.Enabled = false;
            this.tsmiShowHide.Name = "tsmiShowHide";
            this.tsmiShowHide.Size = new System.Drawing.Size(161, 22);
            this.tsmiShowHide.Text = "Show / Hide";
            this.tsmiShowHide.Visible = false;
            this.tsmiShowHide.Click += new System.EventHandler(this.tsmiShowHide_Click);
            // 
            // tssSettings1
            // 
            this.tssSettings1.Name = "tssSettings1";
            this.tssSettings1.Size = new System.Drawing.Size(158, 6);
            // 
            // tsmiCategoryMoveUp
            // 
            this.tsmiCategoryMoveUp.Name = "tsmiCategoryMoveUp";
            this.tsmiCategoryMoveUp.Size = new System.Drawing.Size(161, 22);
            this.tsmiCategoryMoveUp.Text = "Move up";
            this.tsmiCategoryMoveUp.Click += new System.EventHandler(this.tsmiCategoryMoveUp_Click);
            // 
            // tsmiCategoryMoveDown
            // 
            this.tsmiCategoryMoveDown.Name = "tsmiCategoryMoveDown";
            this.tsmiCategoryMoveDown.Size = new System.Drawing.Size(161, 22);
            this.tsmiCategoryMoveDown.Text = "Move down";
            this.tsmiCategoryMoveDown.Click += new System.EventHandler(this.tsmiCategoryMoveDown_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.btApply, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btDefault, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btCancel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 361);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(229, 31);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btApply
            // 
            this.btApply.Location = new System.Drawing.Point(3, 3);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(70, 23);
            this.btApply.TabIndex = 1;
            this.btApply.Text = "Apply";
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // btDefault
            // 
            this.btDefault.Location = new System.Drawing.Point(155, 3);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(71, 23);
            this.btDefault.TabIndex = 3;
            this.btDefault.Text = "Default";
            this.btDefault.UseVisualStyleBackColor = true;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(79, 3);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(70, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // MenuEditTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Tree);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MenuEditTree";
            this.Size = new System.Drawing.Size(229, 392);
            this.cmSettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="cm">Context Menu Strip</param>
        /// <param name="filename">XML filename</param>
        /// <param name="menuName">menu name to display first tree level</param>
        /// <param name="onOpening">Handler for ToolStripMenuItem.DropDownOpening</param>
        public void Init(ref ContextMenuStrip cm, string filename, string menuName, EventHandler onOpening)
        {
            // cm is passed by ref but never reassigned here. CM refers to the caller's menu, so
            // every insert and removal below changes that menu directly.
            CM = cm;
            Filename = filename;
            X = Util.LoadOrCreateXml(Filename);
            MenuName = menuName;
            OnOpening = onOpening;
            // CollectItems must run before Original is filled, so that Original sees only the
            // items that exist before the XML adds any.
            CollectItems();

            // don't edit origin context menu items
            foreach (string name in Dic.Keys)
            {
                // A value of true means the item was not available at Init, and Populate then
                // gives it no node. Items that the XML creates later are absent from Original.
                // Dictionary.Add throws for a name already present, so Init can run only once per
                // instance.
                Original.Add(name, !Dic[name].Available);
            }
            // The XML is applied to the menu first, so the tree built next shows the saved order
            // and names.
            UpdateFromXml();
            Populate();
        }

        #region Dictionary aus ToolStripItems erstellen
        /// <summary>
        /// Collect ToolStripItems of the Context Menu into Dic
        /// </summary>
        private void CollectItems()
        {
            // Dic is rebuilt from scratch, so an item that is no longer in any collection of CM
            // drops out of the map.
            Dic.Clear();
            foreach (ToolStripItem tsi in CM.Items)
            {
                CollectItem(tsi);
            }
        }
        /// <summary>
        /// Collect ToolStripItems of the Context Menu into Dic
        /// </summary>
        private void CollectItem(ToolStripItem tsi)
        {
            // The key is the item's Name. A later item with the same Name replaces the earlier
            // one, so only the last one found can be reached by name.
            Dic[tsi.Name] = tsi; // recursive
            // The check is for this exact type, so the drop-downs of subclasses of
            // ToolStripMenuItem are not walked.
            if (tsi.GetType().Equals(typeof(ToolStripMenuItem)))
            {
                foreach (ToolStripItem t in ((ToolStripMenuItem)tsi).DropDownItems)
                {
                    CollectItem(t);
                }
            }
        }
        #endregion

        #region Context Menu aus XML erstellen
        /// <summary>
        /// (re)create context menues from xml file
        /// </summary>
        private void UpdateFromXml()
        {
            // get context menu item list from xml
            XmlNode xml = X.SelectSingleNode("/root/menu[@name='" + CM.Name + "']");
            // When the file has no menu element for CM.Name, the menu keeps its designed layout
            // and Dic is not refreshed.
            if (xml == null)
                return;

            // create all tree items and ToolStripcMenuItems
            UpdateNodes(xml.ChildNodes, CM.Items);

            // update lists of items
            CollectItems();
        }

        /// <summary>
        /// insert (new) XmlNodes into context menu (tree)
        /// </summary>
        /// <param name="Nodes">list of xml nodes</param>
        /// <param name="Items">(tree) items belonging to the xml node list</param>
        private void UpdateNodes(XmlNodeList Nodes, ToolStripItemCollection Items)
        {
            // pos stays 0, so each entry is inserted at the front. CreateXml prepends, so the
            // saved order is reversed. For a tree A,B,C the file holds C,B,A; inserting C, then B,
            // then A at 0 gives A,B,C again. Items that the XML does not list end up after the
            // listed ones.
            int pos = 0;    // insert new items at the correct position
            foreach (XmlNode xn in Nodes)
            {
                string name = xn.Attributes["name"].Value;
                if (name == null)
                    continue;

                // get existing tool strip item else create new tool strip item
                ToolStripItem tsi = null;
                // Designed items are found by Name and moved, not duplicated. Only names unknown
                // to Dic get a new item below.
                Dic.TryGetValue(name, out tsi);
                if (tsi == null)
                {
                    // create new tool strip menu item
                    string type = xn.Attributes["type"].Value;
                    string text;
                    switch (type)
                    {
                        // An item entry without text is skipped entirely, and so are any unknown
                        // type values.
                        case "item": text = xn.Attributes["text"].Value; if (text == null) continue;
                            tsi = new ToolStripMenuItem(text); break; // menu item
                        case "separator": tsi = new ToolStripSeparator(); break;
                        default: continue;
                    }
                    if (tsi == null)
                        continue;
                    // The new item takes the XML name, so the next CollectItems indexes it and a
                    // later UpdateFromXml reuses it instead of creating another.
                    tsi.Name = name;
                }
                else if (tsi.GetType().Equals(typeof(ToolStripMenuItem)) && string.IsNullOrEmpty((string)tsi.Tag) && xn.Attributes["text"] != null)
                    tsi.Text = xn.Attributes["text"].Value; // renamed in the tree

                // remove from other owner
                if (tsi.Owner != null) tsi.Owner.Items.Remove(tsi);

                // insert tool strip item
                Items.Insert(pos, tsi);

                // recursive: insert child items
                if (xn.HasChildNodes && tsi.GetType().Equals(typeof(ToolStripMenuItem)))
                    UpdateNodes(xn.ChildNodes, ((ToolStripMenuItem)tsi).DropDownItems);
            }
        }
        #endregion

        #region Tree erstellen
        /// <summary>
        /// (re)create context menu tree
        /// </summary>
        private void Populate()
        {
            // The tree is cleared first, so repeated calls from Apply and Cancel do not stack
            // copies.
            Tree.Nodes.Clear();

            // root
            MenuEditNode root = new MenuEditNode();
            // The root has no ToolStripName and gets no entry of its own in the XML, because
            // CreateXml starts at its children.
            root.Text = MenuName;
            Tree.Nodes.Add(root);

            Populate(root.Nodes, CM.Items);
            root.Expand();
        }

        /// <summary>
        /// (re)create context menu tree
        /// </summary>
        /// <param name="Nodes">TreeNode children</param>
        /// <param name="Items">change context menu strip</param>
        private void Populate(TreeNodeCollection Nodes, ToolStripItemCollection Items)
        {
            foreach (ToolStripItem tsi in Items)
            {
                // Only items recorded in Original with the value false get a node, and items made
                // in this tree (their names start with "tsmiUser"). That means items present and
                // available at Init, and added categories and separators.
                if (Original.ContainsKey(tsi.Name) ? Original[tsi.Name] : !tsi.Name.StartsWith("tsmiUser"))
                    continue;

                MenuEditNode node = new MenuEditNode();
                node.ToolStripName = tsi.Name;
                
                if (tsi.GetType().Equals(typeof(ToolStripMenuItem)))
                {
                    // A non-empty string Tag takes precedence over Text as the node label. The
                    // cast requires Tag to be a string or null.
                    if (!string.IsNullOrEmpty((string)tsi.Tag)) node.Text = tsi.Tag.ToString(); else node.Text = tsi.Text;
                    // recursive
                    if (((ToolStripMenuItem)tsi).DropDownItems.Count > 0)
                    {
                        // Removing the handler before adding it keeps exactly one subscription,
                        // even though Populate runs again after every Apply and Cancel.
                        if (OnOpening != null)
                        {
                            ((ToolStripMenuItem)tsi).DropDownOpening -= OnOpening;
                            ((ToolStripMenuItem)tsi).DropDownOpening += OnOpening;
                        }
                        Populate(node.Nodes, ((ToolStripMenuItem)tsi).DropDownItems);
                    }
                }
                else if (tsi.GetType().Equals(typeof(ToolStripSeparator)))
                {
                    if (tsi.Tag != null) node.Text = tsi.Tag.ToString(); else node.Text = SEPARATOR_TEXT;
                    node.IsSeparator = true;
                }
                else
                    continue;

                // The hidden state is read only from a Tag equal to "invisible".
                node.IsHidden = "invisible".Equals(tsi.Tag);
                // True for every item known at Init. cmSettings_Opening uses this to block
                // deletion of such items.
                node.IsOriginal = Original.ContainsKey(tsi.Name);

                Nodes.Add(node);
            }
        }
        #endregion
        #region XML aktualisieren aus Tree
        /// <summary>
        /// save tree to xml
        /// </summary>
        private void SaveToXml()
        {
            // A fresh document is built on every save, so nothing from the previous X survives
            // except what the tree holds now.
            X = Util.CreateEmptyXml();

            XmlElement xe = X.CreateElement("menu");
            xe.SetAttribute("name", CM.Name);
            X.DocumentElement.AppendChild(xe);

            // Tree.Nodes[0] must be the root that Populate created.
            CreateXml(xe, (MenuEditNode)Tree.Nodes[0]);

            X.Save(Filename);
        }

        /// <summary>
        /// save tree to xml
        /// </summary>
        /// <param name="ParentElement">xml element</param>
        /// <param name="ParentNode">treenode</param>
        private void CreateXml(XmlElement ParentElement, MenuEditNode ParentNode)
        {
            foreach (MenuEditNode node in ParentNode.Nodes)
            {
                XmlElement xe = ParentElement.OwnerDocument.CreateElement("entry");
                // Only name, type and text are written. IsHidden is not stored, so toggling it
                // does not reach the file.
                xe.SetAttribute("name", node.ToolStripName);
                if (node.IsSeparator)
                {
                    xe.SetAttribute("type", "separator");
                }
                else
                {
                    xe.SetAttribute("type", "item");
                    // The node label is written, so a rename in the tree becomes the item text on
                    // the next UpdateFromXml.
                    xe.SetAttribute("text", node.Text);
                }
                // PrependChild reverses the sibling order. UpdateNodes reverses it back by always
                // inserting at position 0.
                ParentElement.PrependChild(xe);

                // recursive
                if (ParentNode.Nodes.Count > 0)
                    CreateXml(xe, node);
            }
        }
        #endregion

        #region Tree Event Handlers
        private void Tree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Separators keep their fixed label.
            if (((MenuEditNode)e.Node).IsSeparator)
                e.CancelEdit = true;
        }

        /// <summary>
        /// Set by Tree_ItemDrag and read by the DragEnter/DragOver and DragDrop handlers. It is
        /// null when no node drag from this tree is in progress.
        /// </summary>
        TreeNode DragNode;
        private void Tree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DragNode = (TreeNode)e.Item;
            // The root cannot be dragged, so DragNode stays null and no drag starts.
            if (DragNode.Level == 0)
                DragNode = null;
            else
                Tree.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void Tree_DragEnter(object sender, DragEventArgs e)
        {
            // e.X and e.Y are screen coordinates, so they are converted to tree coordinates before
            // the hit test.
            TreeNode NodeOver = Tree.GetNodeAt(Tree.PointToClient(new Point(e.X, e.Y)));
            // Over empty space the handler returns early and leaves e.Effect as it already was.
            if (NodeOver == null)
                return;

            // Nach 50ms wird die Baumstrukturhöhe erweitert. Macht Ziehen und Ablegen schneller.
            if (NodeOver != LastHoveredOverWhileDraggingNode)
            {
                LastHoveredOverWhileDraggingNode = NodeOver;
                // The deadline is restarted whenever the pointer reaches a different node.
                LastHoveredOverWhileDraggingTime = DateTime.Now.AddSeconds(0.05);
            }
            else if (DateTime.Now > LastHoveredOverWhileDraggingTime)
            {
                // After the deadline, the previous visible node and the next sibling are scrolled
                // into view, so the tree scrolls while the pointer rests near its edge.
                TreeNode o = NodeOver.PrevVisibleNode;
                if (o != null) o.EnsureVisible();
                o = NodeOver.NextNode;
                if (o != null) o.EnsureVisible();
            }

            // The TreeView comparison limits drops to nodes of this tree.
            if (e.AllowedEffect == DragDropEffects.Move && NodeOver.TreeView == Tree)
            {
                // Verschieben ermöglichen
                if (NodeOver != null && DragNode != null)               // beides muß im Baum liegen
                    if (!((MenuEditNode)(NodeOver)).IsSeparator)        // nicht auf Trennlinien ablegen
                        if (NodeOver != DragNode)                       // nicht auf sich selber droppen
                            if (e.AllowedEffect == DragDropEffects.Move)
                            {
                                // A drop onto a descendant of the dragged node is still allowed
                                // here. Tree_DragDrop rejects it.
                                e.Effect = DragDropEffects.Move; // Ziehen erlauben
                                return;
                            }
            }
            e.Effect = DragDropEffects.None;           // Ziehen nicht zulässig
        }

        private void Tree_DragDrop(object sender, DragEventArgs e)
        {
            // Any exception while moving the node is shown to the user.
            try
            {
                TreeNode NodeOver = Tree.GetNodeAt(Tree.PointToClient(new Point(e.X, e.Y)));
                if (NodeOver == null)
                {
                    DragNode = null;
                    return;
                }

                if (e.AllowedEffect == DragDropEffects.Move)
                {
                    if (DragNode == null) return;
                    // The walk climbs from the target to the root. If it meets DragNode, the
                    // target lies inside the dragged branch: dropping A onto its child A1 would
                    // detach A1 together with A.
                    for (TreeNode p = NodeOver; p != null; p = p.Parent)
                        if (p == DragNode) return;  // not into its own branch

                    DragNode.Remove();          // aus alter Position entfernen
                    // The node becomes the last child of the target, never a sibling placed
                    // between nodes. Move up and Move down handle ordering.
                    NodeOver.Nodes.Add(DragNode);
                    NodeOver.Expand();
                    DragNode = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error moving the context menu item: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Tree_MouseDown(object sender, MouseEventArgs e)
        {
            if (!e.Button.Equals(MouseButtons.Right))
                return;

            // Mouse coordinates are already client-relative here. A right click selects the node
            // under the pointer, so the context menu acts on that node. Clicking empty space
            // selects nothing. The menu is attached again first, since Opening takes it away when
            // nothing is selected.
            Tree.ContextMenuStrip = cmSettings;
            Tree.SelectedNode = Tree.GetNodeAt(new Point(e.X, e.Y));
        }
        #endregion

        #region ToolStrip ContextMenu Events
        /// <summary>
        /// opening handler to hide unnecessary menue items
        /// </summary>
        private void cmSettings_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // don't handle selected root
            if (Tree.SelectedNode == null || Tree.SelectedNode.Level == 0)
            {
                // The menu is cancelled for the root, but the code below still runs, because the
                // root is not null.
                e.Cancel = true;
            }

            MenuEditNode node = (MenuEditNode)Tree.SelectedNode;
            if (node == null)
            {
                // Detaching the menu stops it from showing while nothing is selected.
                // Tree_MouseDown attaches it again.
                Tree.ContextMenuStrip = null;
                return;
            }
            Tree.SelectedNode = node;
            Tree.ContextMenuStrip = cmSettings;

            // Deletion is allowed only for leaf nodes that were not present at Init, that is
            // categories and separators added by the user.
            tsmiDeleteCategory.Enabled = !node.IsOriginal && node.Nodes.Count <= 0;
            tsmiRenameCategory.Visible = !node.IsSeparator;
            tsmiShowHide.Visible = !node.IsSeparator;

            // Hiding Rename and Show / Hide for separators can leave separators next to each
            // other, so they are recomputed each time.
            CheckSeparatorVisibility(cmSettings.Items);
        }

        /// <summary>
        /// recursive remove duplicate separators and
        /// separators at first or at end of context menu
        /// and call recursive itself on drop down items
        /// </summary>
        /// <param name="C">Context menu strip</param>
        private void CheckSeparatorVisibility(ToolStripItemCollection C)
        {
            // A separator is shown only if an available menu item has appeared since the start or
            // since the last shown separator. For Add, Delete, Rename(hidden), sep, Add Separator,
            // Show/Hide(hidden), sep, Up, Down, both separators stay visible. Items of any other
            // type neither set nor reset the flag.
            bool lastItemVisible = false;
            foreach (ToolStripItem tsi in C)
            {
                if (tsi.GetType().Equals(typeof(ToolStripSeparator)))
                    if (lastItemVisible) // set separator visible, no further checks
                    {
                        tsi.Visible = true;
                        lastItemVisible = false;
                    }
                    else
                        tsi.Visible = false; // hide separator
                else if (tsi.GetType().Equals(typeof(ToolStripMenuItem)))
                {
                    // Available reports the item's own setting, while Visible also depends on the
                    // menu being displayed, which it is not yet during Opening.
                    lastItemVisible |= tsi.Available; // visible separator follows after visible item
                    CheckSeparatorVisibility(((ToolStripMenuItem)tsi).DropDownItems); // recursion
                }
            }
        }
        #endregion

        #region Button Events
        /// <summary>
        /// Apply button event
        /// </summary>
        private void btApply_Click(object sender, System.EventArgs e)
        {
            // The tree is saved first, so UpdateFromXml applies the new layout to the menu.
            // Populate then rebuilds the tree from that menu.
            SaveToXml();
            UpdateFromXml(); // update tree etc with new xml
            Populate();
        }
        /// <summary>
        /// Cancel button click event
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // X still holds the last loaded or applied document, so tree edits since then are
            // discarded. Items deleted in the tree are still in Dic and return if X lists them.
            UpdateFromXml(); // update tree etc with old xml
            Populate();
        }
        /// <summary>
        /// Default button click event
        /// </summary>
        private void btDefault_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only the file is removed. The current menu, tree and X stay as they are.
                if (File.Exists(Filename))
                    File.Delete(Filename);
                MessageBox.Show("Please restart Advanced Library to use the default context menu.", "Restart needed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show("Error deleting context menu settings, please retry or restart AL", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region ToolStrip ContextMenu Item Click Events
        private void tsmiCategoryMoveDown_Click(object sender, EventArgs e)
        {
            TreeNode n = Tree.SelectedNode;
            if (n == null)
                return;

            int i = n.Index;
            // The menu is cancelled for the root, so a selected node here has a parent.
            TreeNode Vater = n.Parent;
            int Anzahl = Vater.Nodes.Count;

            // The last child cannot move down.
            if (Anzahl == i + 1)
                return;

            n.Remove();
            // Insert runs after Remove, so index i+1 lands after the old next sibling. With A,B,C,
            // moving A from 0 gives B,C and then B,A,C.
            Vater.Nodes.Insert(i + 1, n);
            // The node is selected again, because removing it can clear the selection.
            n.TreeView.SelectedNode = n;
        }
        private void tsmiCategoryMoveUp_Click(object sender, EventArgs e)
        {
            TreeNode n = Tree.SelectedNode;
            if (n == null)
                return;

            int i = n.Index;
            TreeNode Vater = n.Parent;
            int Anzahl = Vater.Nodes.Count;

            // i is always below Anzahl, so only i == 0, the first child, stops the move.
            if (Anzahl == i || i == 0)
                return;

            n.Remove();
            // With A,B,C, moving C from index 2 gives A,B and then A,C,B.
            Vater.Nodes.Insert(i - 1, n);
            n.TreeView.SelectedNode = n;
        }

        private void tsmiAddCategory_Click(object sender, EventArgs e)
        {
            if (Tree.SelectedNode == null)
                return;

            // Only the label is set here. ToolStripName keeps whatever value MenuEditNode starts
            // with.
            MenuEditNode n = new MenuEditNode();
            n.Text = "new Category";
            // The new node becomes the last child of the selected node, which can be any node, the
            // root included.
            Tree.SelectedNode.Nodes.Add(n);
            Tree.SelectedNode.Expand();
            n.BeginEdit();
        }

        private void tsmiAddSeparator_Click(object sender, EventArgs e)
        {
            if (Tree.SelectedNode == null)
                return;

            MenuEditNode n = new MenuEditNode();
            // Marked as a separator, so CreateXml writes it with type separator and no text.
            n.IsSeparator = true;
            n.Text = SEPARATOR_TEXT;
            Tree.SelectedNode.Nodes.Add(n);
            Tree.SelectedNode.Expand();
            n.BeginEdit();
        }

        private void tsmiDeleteCategory_Click(object sender, EventArgs e)
        {
            MenuEditNode n = (MenuEditNode)Tree.SelectedNode;
            if (n == null)
                return;
            // Unlike the other edits, this changes the menu at once instead of waiting for Apply.
            n.Remove();
            // An added item already applied to the menu leaves the menu too.
            ToolStripItem tsi;
            // Dic is looked up by the node's ToolStripName. A node without a matching item only
            // leaves the tree.
            if (Dic.TryGetValue(n.ToolStripName, out tsi) && tsi.Owner != null)
                tsi.Owner.Items.Remove(tsi);
        }

        private void tsmiRenameCategory_Click(object sender, EventArgs e)
        {
            TreeNode n = Tree.SelectedNode;
            if (n == null)
                return;

            // The root and separators cannot be renamed. The new label is saved as the item text
            // on Apply.
            if (n.Level > 0 && !((MenuEditNode)n).IsSeparator)
                n.BeginEdit();
        }

        private void tsmiShowHide_Click(object sender, EventArgs e)
        {
            MenuEditNode n = (MenuEditNode)Tree.SelectedNode;
            // Only the node flag changes. CreateXml does not write it, so it does not reach the
            // menu through Apply.
            if (n != null)
                n.IsHidden = !n.IsHidden;
        }
        #endregion
        #region TreeView Methods
        private void UpdateTreeColor()
        {
            UpdateTreeColorRec(Tree.Nodes);
        }
        private void UpdateTreeColorRec(TreeNodeCollection tc)
        {
            // The cast in the loop assumes every tree node is a MenuEditNode, which Populate and
            // the add handlers are the only code here to create.
            if (tc == null)
                return;
            foreach (MenuEditNode node in tc)
            {
                // Each node recomputes its own color, and the recursion then covers its whole
                // subtree.
                node.UpdateColor();
                UpdateTreeColorRec(node.Nodes);
            }
        }
        #endregion
    }
}
