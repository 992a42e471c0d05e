using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advanced_Library
{
    /// <summary>
    /// Library node of the Runtime Installation Helper. A temporary node is a prepared folder that
    /// does not exist on disk yet, so it has no paths.
    /// </summary>
    class RIHLibraryTreeNode : MyLibraryTreeNode
    {
        public bool IsTemporaryNode = false;

        public RIHLibraryTreeNode(string name)
            : base(name)
        {
        }

        public RIHLibraryTreeNode(string name, string path)
            : base(name, path)
        {
        }

        public RIHLibraryTreeNode(string name, bool isTemporary)
            : base(name)
        {
            IsTemporaryNode = isTemporary;
        }

        internal override MyLibraryTreeNode NewNode(string name, string path)
        {
            return new RIHLibraryTreeNode(name, path);
        }
    }
}
