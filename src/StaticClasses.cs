/*
 * Holds small support types for the library UI: records for browsing history and a load queue, a
 * tree node that copies a menu item's name, text and shortcut or shows a separator, and an XML map
 * from image copy paths to image names. ImageMapper reads its XML from the settings folder when
 * constructed, changes it only in memory through the lookup and edit methods, and writes it back
 * only when Save is called.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.DirectoryServices;
using System.IO;
using System.Xml;
using Microsoft.Win32;
namespace Advanced_Library
{
    class HistoryEntry
    {
        public string Filename, NodePath;
        public HistoryEntry(string Filename, string NodePath)
        {
            this.Filename = Filename;
            this.NodePath = NodePath;
        }
    }

    class QueueEntry
    {
        public string Filename, NodePath;
        public Exception LastQueueException = null;
        public MyImageList.LoadWithApp Loader;
        public QueueEntry(string Filename, string NodePath)
        {
            this.Filename = Filename;
            this.NodePath = NodePath;
        }
    }

    class MyShortcutTreeNode : TreeNode
    {
        private bool bSeparator = false; public bool IsSeparator { get { return bSeparator; } }
        private bool bHasSubitems = false; public bool HasSubitems { get { return bHasSubitems; } }
        public Keys Keys = Keys.None;
        public ToolStripMenuItem tsmi = null;

        public MyShortcutTreeNode(ToolStripItem tsi)
        {
            // Types are compared exactly, so a subclass of either menu type matches neither branch
            // and leaves a blank node; a null item throws here.
            if (typeof(System.Windows.Forms.ToolStripMenuItem) == tsi.GetType())
            {
                tsmi = (ToolStripMenuItem)tsi;
                bHasSubitems = (tsmi.DropDownItems.Count > 0);
                // The node name is the prefix plus the menu item's name, so an item named
                // "mnuOpen" gives "msctmnuOpen".
                this.Name = "msct" + tsmi.Name;
                if (tsmi.ShortcutKeys != Keys.None)
                {
                    Keys = tsmi.ShortcutKeys;
                }
                this.Text = tsmi.Text;
            }
            else if (typeof(System.Windows.Forms.ToolStripSeparator) == tsi.GetType())
            {
                bSeparator = true;
                this.Text = "——————————————————";
                // The alignment is set on the source menu separator, not on this tree node.
                tsi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            }
        }
    }

    class ImageMapper
    {
        // maintains a database of images and their copies. Provides access to an image based on its name.

        XmlDocument xMapping;
        public ImageMapper()
        {

            FileInfo fiFile = new FileInfo(Path.Combine(Util.SettingsPath, Util.IMAGE_MAPPING_XML));
            xMapping = new System.Xml.XmlDocument();
            // With no file yet, an empty root lets lookups return null and lets SetImageName
            // append entries.
            if (!fiFile.Exists)
            {
                xMapping.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root></root>");
            }
            else
            {
                xMapping.Load(fiFile.FullName);
            }
        }

        public void Save()
        {
            // Overwrites the file; in-memory edits are lost if this is never called.
            xMapping.Save(Path.Combine(Util.SettingsPath, Util.IMAGE_MAPPING_XML));
        }

        public string GetImageName(string Path)
        {
            // given the path to an existing image copy, return the name
            XmlElement x = (XmlElement)xMapping.SelectSingleNode("/root/i[@p='" + Util.EncodeForXpath(Path) + "']");
            if (x == null) return null; else return x.GetAttribute("n");
        }

        public void SetImageName(string Path, string Name)
        {
            // map an image name to an image copy path
            XmlElement x = (XmlElement)xMapping.SelectSingleNode("/root/i[@p='" + Util.EncodeForXpath(Path) + "']");
            // Reusing an existing entry keeps one element per path; the stored attribute is the
            // raw path.
            if (x == null)
            {
                x = xMapping.CreateElement("i");
                x.SetAttribute("p", Path);
                xMapping.DocumentElement.AppendChild(x);
            }
            x.SetAttribute("n", Name);
        }

        public void Remove(string Path)
        {
            // * Note: this does not remove the image
            XmlElement x = (XmlElement)xMapping.SelectSingleNode("/root/i[@p='" + Util.EncodeForXpath(Path) + "']");
            // An unknown path is silently ignored.
            if (x != null) { xMapping.DocumentElement.RemoveChild(x); }
        }
    }
}
