using System;
using System.Windows.Forms;

namespace Advanced_Library
{
    /// <summary>
    /// Node of the category tree (tvSettings) and of the explorer tree (tvExplorer).
    /// Path is null for categories and plain explorer folders.
    /// </summary>
    class MyTreeNode : TreeNode
    {
        public int id = -1;
        public int referenceId = -1;
        private string path = null;

        public string Path { get { return path; } }
        public bool isCategory { get { return path == null && referenceId < 0; } }

        public MyTreeNode(string text) : base(text) { }
        public MyTreeNode(string text, string path) : base(text) { this.path = path; }
        public MyTreeNode(string text, int referenceId) : base(text) { this.referenceId = referenceId; }
    }
}
