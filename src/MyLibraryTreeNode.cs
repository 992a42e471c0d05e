/*
 * Defines a tree node that carries lists of lower-cased folder paths and file paths alongside its
 * label, plus a kind: normal, history or queue. AddPath and AddFile lower-case each entry and skip
 * duplicates, so matching against these lists has to use lower-cased text. Clone copies a node and
 * its whole subtree recursively and keeps each node's expansion state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advanced_Library
{
    class MyLibraryTreeNode : TreeNode
    {
        public List<String> Paths = null;
        public List<String> Files = null;

        public bool IsHistoryNode { get { return this.NodeType == MyLibraryTreeNodeType.History; } }
        public bool IsQueueNode { get { return this.NodeType == MyLibraryTreeNodeType.Queue; } }

        public enum MyLibraryTreeNodeType
        {
            Normal,
            History,
            Queue
        }

        public bool SubsLoaded = false;
        private MyLibraryTreeNodeType NodeType = MyLibraryTreeNodeType.Normal;
        /// <summary>
        /// Queue gets the label Queue, and any other kind, Normal included, gets History.
        /// </summary>
        public MyLibraryTreeNode(MyLibraryTreeNodeType SpecialNodeType)
            : base(SpecialNodeType == MyLibraryTreeNodeType.Queue ? "Queue" : "History")
        {
            this.NodeType = SpecialNodeType;
            Paths = new List<string>();
            Files = new List<string>();
        }

        /// <summary>
        /// The parameterless form always builds a History node.
        /// </summary>
        public MyLibraryTreeNode()
            : base("History")
        {
            this.NodeType = MyLibraryTreeNodeType.History;
            Paths = new List<string>();
            Files = new List<string>();
        }

        public MyLibraryTreeNode(string name, string path)
            : base(name)
        {
            Paths = new List<string>();
            Files = new List<string>();
            // Lower-cased like AddPath; the list is new, so no duplicate check is needed.
            Paths.Add(path.ToLower());
        }

        public MyLibraryTreeNode(string name)
            : base(name)
        {
            Paths = new List<string>();
            Files = new List<string>();
        }


        public void AddPath(string path)
        {
            // ToLower uses the current culture, so "C:\Music" and "c:\music" are stored once, as
            // "c:\music".
            string pathI = path.ToLower();
            if(!Paths.Contains(pathI))
              Paths.Add(pathI);
        }

        /// <summary>
        /// New child node of the same kind, for the folders read from disk.
        /// </summary>
        internal virtual MyLibraryTreeNode NewNode(string name, string path)
        {
            return new MyLibraryTreeNode(name, path);
        }

        public void AddFile(string path)
        {
            string pathI = path.ToLower();
            if (!Files.Contains(pathI))
                Files.Add(pathI);
        }

        private MyLibraryTreeNode(string name, List<String> paths,List<String> files, bool bSubsLoaded, MyLibraryTreeNodeType NodeType)
            : base(name)
        {
            this.Paths = paths;
            this.Files = files;
            this.SubsLoaded = bSubsLoaded;
            this.NodeType = NodeType;
        }

        public MyLibraryTreeNode Clone()
        {
            // The copy reuses the same Paths and Files list objects, so AddPath or AddFile on
            // either node shows up in both.
            MyLibraryTreeNode MyNode = new MyLibraryTreeNode(this.Text, this.Paths, this.Files, this.SubsLoaded, this.NodeType);
            foreach (TreeNode node in this.Nodes)
            {
                // Each child must be a MyLibraryTreeNode, or this cast throws.
                MyNode.Nodes.Add(((MyLibraryTreeNode)node).Clone());
            }
            if (this.IsExpanded) MyNode.Expand();

            return MyNode;
        }
    }

    
}
