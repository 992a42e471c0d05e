/*
 * A category tree node either stands for one category, when built with a path, or groups child
 * nodes. Path returns a list of MyCategoryInfo, built from the node's own tree position in the
 * first case and gathered recursively from all descendants in the second.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advanced_Library
{
    class MyCategoryTreeNode : TreeNode
    {
        /// <summary>
        /// Only whether this is null matters; Path builds its result from FullPath, not from this
        /// value.
        /// </summary>
        private string _path;

        public List<MyCategoryInfo> Path
        {
            get
            {
                // A grouping node with no children returns an empty list.
                if (null == _path)
                {
                    return getSubElementPaths();
                }
                else
                {
                    // FullPath joins the texts of this node and its ancestors with the tree's
                    // PathSeparator.
                    MyCategoryInfo ci = new MyCategoryInfo(FullPath);
                    List<MyCategoryInfo> cil = new List<MyCategoryInfo>();
                    cil.Add(ci);
                    return cil;
                }
            }
        }

        public MyCategoryTreeNode(string name, string path)
            : base(name)
        {
            _path = path;
        }
        public MyCategoryTreeNode(string name) : base(name)
        {
            _path = null;
        }


        public List<MyCategoryInfo> getSubElementPaths()
        {
            List<MyCategoryInfo> paths = new List<MyCategoryInfo>();
            // Every child must be a MyCategoryTreeNode; any other node type makes the foreach cast
            // throw InvalidCastException.
            foreach (MyCategoryTreeNode node in Nodes)
            {
                foreach (MyCategoryInfo ci in node.Path)
                {
                    paths.Add(ci);
                }
            }
            return paths;
        }
    }
}
