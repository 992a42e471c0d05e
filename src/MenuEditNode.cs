/*
 * A tree node that carries a generated tool strip name plus separator, original and hidden flags;
 * setting the hidden flag recolors the node's text at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advanced_Library
{
    /// <summary>
    /// Node of the context menu editor (MenuEditTree)
    /// </summary>
    public class MenuEditNode : TreeNode
    {
        internal static Color ColorHidden = Color.DarkBlue;
        internal string ToolStripName = "tsmiUser" + DateTime.Now.Ticks;
        internal bool IsSeparator = false;
        internal bool IsOriginal = false;
        private bool bHidden = false;

        internal bool IsHidden
        {
            get { return bHidden; }
            set
            {
                bHidden = value;
                UpdateColor();
            }
        }

        internal void UpdateColor()
        {
            // Color.Empty clears the node's own fore color, so a visible node falls back to the
            // tree view's text color.
            ForeColor = bHidden ? ColorHidden : Color.Empty;
        }
    }
}
