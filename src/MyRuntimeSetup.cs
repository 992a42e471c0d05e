/*
 * A settings panel with two folder lists, each saved to its own XML settings file through Util as
 * flat "path" entries. The upper list holds content folders in a user-chosen order; adding,
 * dropping, removing or moving entries rewrites its saved file at once. A chosen folder named
 * runtime is replaced by its parent, and if that folder has a library preferences file the user
 * may add every content folder listed there instead. The lower list holds folders to exclude and
 * is exposed through GetExcludePaths. Both lists skip entries that match an existing row
 * case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace Advanced_Library
{

    public class MyRuntimeSetup : UserControl
    {
        private ListView lvRuntimes;
        private Button btnUp;
        private Button btnAdd;
        private Button btnDown;
        private Button btnRemove;
        private TextBox textBox1;
        private ToolTip toolTip1;
        private FolderBrowserDialog folderBrowserDialog1;
        private TextBox textBox2;
        private TableLayoutPanel tableLayoutPanel1;
        private ListView lvExcludeFolders;
        private Button btnExcludeAdd;
        private Button btnExcludeRemove;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private System.ComponentModel.IContainer components = null;

        public MyRuntimeSetup()
        {
            // The controls must exist before LoadSettings and LoadExcludeSettings fill the lists.
            InitializeComponent();
            LoadSettings();
            LoadExcludeSettings();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowDialog();
            // The dialog result is not checked; AddToRuntimeList ignores any path that is not an
            // existing directory, including an empty one, and the list is saved either way.
            AddToRuntimeList(folderBrowserDialog1.SelectedPath);
            SaveSettings();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            if (lvRuntimes.SelectedItems.Count == 0)
                return;

            // previousIndex is the last selected row that stayed put; a selected row directly
            // below it also stays, so a selected block already at the top does not move.
            int previousIndex = -1;
            for (int i = 0; i < lvRuntimes.Items.Count; i++)
            {
                if (lvRuntimes.SelectedIndices.Contains(i))
                {
                    if (previousIndex == i - 1)
                    {
                        previousIndex = i;
                        // don't move item. we're at the top
                    }
                    else
                    {
                        // Swaps with the row above by moving that row below. Example: rows A,B,C
                        // with B and C selected: B moves up giving B,A,C, then C moves past A
                        // giving B,C,A.
                        ListViewItem item = lvRuntimes.Items[i - 1];
                        lvRuntimes.Items.RemoveAt(i - 1);
                        lvRuntimes.Items.Insert(i, item);

                        lvRuntimes.SelectedIndices.Remove(i);
                        lvRuntimes.SelectedIndices.Add(i - 1);
                    }
                }
            }

            SaveSettings();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (lvRuntimes.SelectedItems.Count == 0)
                return;

            // Mirrors btnUp_Click from the bottom: a selected block already at the bottom stays,
            // and any other selected row swaps with the row below it.
            int previousIndex = lvRuntimes.Items.Count;
            for (int i = lvRuntimes.Items.Count - 1; i >= 0; i--)
            {
                if (lvRuntimes.SelectedIndices.Contains(i))
                {
                    if (previousIndex == i + 1)
                    {
                        previousIndex = i;
                        // don't move item. we're at the bottom
                    }
                    else
                    {
                        ListViewItem item = lvRuntimes.Items[i + 1];
                        lvRuntimes.Items.RemoveAt(i + 1);
                        lvRuntimes.Items.Insert(i, item);

                        lvRuntimes.SelectedIndices.Remove(i);
                        lvRuntimes.SelectedIndices.Add(i + 1);
                    }
                }
            }

            SaveSettings();
        }

        private void lvRuntimes_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops are accepted; entries that are not directories are dropped later
                // by AddToRuntimeList.
                e.Effect = DragDropEffects.Link;
            }
            else
                e.Effect = DragDropEffects.None;

        }

        private void lvRuntimes_DragDrop(object sender, DragEventArgs e)
        {
            Array dropped_files = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (null != dropped_files)
            {
                // Each path gets the same normalization and duplicate check as the add button, and
                // the list is saved once after all of them.
                foreach (string path in dropped_files)
                    AddToRuntimeList(path);

                SaveSettings();
            }
        }

        private void UpdateRuntimeList(List<string> l)
        {
            bool bFound;
            foreach (string path in l)
            {
                bFound = false;
                foreach (ListViewItem i in lvRuntimes.Items)
                {
                    // Rows added earlier in this loop are compared too, so duplicates within l are
                    // added once.
                    if (i.Text.Equals(path, StringComparison.InvariantCultureIgnoreCase))
                    {
                        bFound = true;
                        break;
                    }
                }

                if (!bFound)
                    lvRuntimes.Items.Add(path);
            }
            lvRuntimes.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void AddToRuntimeList (string path)
        {
            bool bLibraryFound = false;
            bool bExtraRuntimes = false;

            if (!Directory.Exists(path))
                return;

            DirectoryInfo d = new DirectoryInfo(path);
            // A folder named runtime in any case is replaced by its parent, so "D:\App\Runtime"
            // becomes "D:\App".
            if (d.Name.ToLower().Equals("runtime"))
            {
                d = d.Parent;
                path = d.FullName;
            }

            if (Directory.Exists (path + Path.DirectorySeparatorChar + "runtime"))
            {
                bLibraryFound = true;
                if (File.Exists(path + Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar + "prefs" +
                    Path.DirectorySeparatorChar + "LibraryPrefs.xml"))
                    bExtraRuntimes = true;
            }

            // Stored paths are lowercased, and so are the folder values read from the prefs file
            // below.
            path = path.ToLower();
            if (bExtraRuntimes && DialogResult.No == MessageBox.Show("Do you want to add all linked runtimes from this Poser installation?", "Just this runtime or all?", MessageBoxButtons.YesNo))
                bExtraRuntimes = false;

            List<string> l = new List<string>();
            // When only this folder is wanted it is the sole entry; otherwise the list holds just
            // the folders read from the prefs file.
            if (!bExtraRuntimes)
                l.Add(path);
            else
            {
                XmlDocument myxd = new XmlDocument();
                myxd.XmlResolver = null;
                string myStr;
                try
                {
                    myxd.Load(path + Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar + "prefs" +
                    Path.DirectorySeparatorChar + "LibraryPrefs.xml");
                }
                catch
                {
                    // A prefs file that cannot be read adds just the chosen folder itself.
                    UpdateRuntimeList(new List<string>(new string[] { path }));
                    return;
                }
                // Each ContentFolder element names one folder in its folder attribute.
                XmlNodeList mysl = myxd.SelectNodes("/LibraryPreferences/ContentFolder");

                foreach (XmlNode n in mysl)
                {
                    try
                    {
                        // An element without a folder attribute throws here and the empty catch
                        // skips it, leaving the other elements unaffected.
                        myStr = n.Attributes["folder"].Value.ToLower();
                        // A value that is not an existing directory but exists below the
                        // installation folder is taken as relative to it.
                        if (!Directory.Exists (myStr) && Directory.Exists (path + Path.DirectorySeparatorChar + myStr))
                        {
                            myStr = path + Path.DirectorySeparatorChar + myStr;
                        }
                    

                        d = new DirectoryInfo(myStr);
                        // A folder named libraries is replaced by its grandparent, so
                        // "d:\content\runtime\libraries" becomes "d:\content".
                        if (d.Name.Equals ("libraries"))
                        {
                            d = d.Parent.Parent;
                            myStr = d.FullName;
                        }
                        l.Add(myStr);
                    }
                    catch { }
                }

            }
            UpdateRuntimeList(l);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // get indices in backwards order
            // removing the item gets the indices right again
            for (int i = lvRuntimes.SelectedIndices.Count - 1; i >= 0; i--)
                lvRuntimes.Items.RemoveAt(lvRuntimes.SelectedIndices[i]);

            SaveSettings();

            lvRuntimes.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        protected void SaveSettings()
        {
            List<string> l = new List<string>();
            foreach (ListViewItem lvi in lvRuntimes.Items)
                l.Add(lvi.Text);

            // Rows are saved in list order, so moves made with the arrow buttons persist.
            Util.SaveXmlSettingsFlat(l, Util.RUNTIMESETTINGS_XML, "path");
        }

        private void LoadSettings()
        {
            // Clears first, then adds the saved entries as stored, without a duplicate check.
            lvRuntimes.Items.Clear();
            List<string> l = Util.LoadXmlSettingsFlat (Util.RUNTIMESETTINGS_XML, "path");
            foreach (string path in l)
            {
                lvRuntimes.Items.Add(new ListViewItem (path));
            }
        }

        #region overwrite exclude folders
        private void LoadExcludeSettings()
        {
            UpdateExcludeList (Util.LoadXmlSettingsFlat (Util.REFERENCES_RUNTIME_EXCLUDE_FILENAME, "path"));
        }

        private void SaveExcludeSettings()
        {
            // Saves the list exactly as GetExcludePaths returns it, in its original case.
            Util.SaveXmlSettingsFlat(GetExcludePaths(), Util.REFERENCES_RUNTIME_EXCLUDE_FILENAME, "path");
        }


        public List<string> GetExcludePaths()
        {
            List<string> l = new List<string>();
            foreach (ListViewItem lvi in lvExcludeFolders.Items)
            {
                l.Add (lvi.Text);
            }

            return l;
        }

        private void lvExcludeFolders_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
                e.Effect = DragDropEffects.None;
        }

        private void lvExcludeFolders_DragDrop(object sender, DragEventArgs e)
        {
            Array dropped_files = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (null != dropped_files)
            {
                List<string> l = new List<string> ();
                // Unlike the runtime list, dropped paths are taken as given, without checking that
                // they exist or lowering their case.
                foreach (string path in dropped_files)
                    l.Add (path);
                UpdateExcludeList(l);
                SaveExcludeSettings();
            }

        }

        private void UpdateExcludeList(List<string> l)
        {
            bool bFound;
            foreach (string path in l)
            {
                bFound = false;
                foreach (ListViewItem i in lvExcludeFolders.Items)
                {
                    // Matches case-insensitively against existing rows and rows added earlier in
                    // this call.
                    if (i.Text.ToLower().Equals(path.ToLower()))
                    {
                        bFound = true;
                        break;
                    }
                }

                if (!bFound)
                    lvExcludeFolders.Items.Add(path);
            }
            lvExcludeFolders.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void btnExcludeRemove_Click(object sender, EventArgs e)
        {
            // Removing the first selected item shrinks SelectedItems, so the loop ends once no
            // item is selected.
            while (lvExcludeFolders.SelectedItems.Count > 0)
            {
                lvExcludeFolders.SelectedItems[0].Remove();
            }
            lvExcludeFolders.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            SaveExcludeSettings();
        }

        private void btnExcludeAdd_Click(object sender, EventArgs e)
        {
            // Cancelling or an empty selection leaves the list and the saved file unchanged.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK || folderBrowserDialog1.SelectedPath.Length == 0)
                return;
            UpdateExcludeList(new List<string>(new string[] { folderBrowserDialog1.SelectedPath }));
            SaveExcludeSettings();
        }

        #endregion

        #region Component Designer generated code
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds and places the controls; both lists accept drops and show one headerless
        /// 800-pixel column, and each button's Click is wired to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyRuntimeSetup));
            this.lvRuntimes = new System.Windows.Forms.ListView();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lvExcludeFolders = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnExcludeAdd = new System.Windows.Forms.Button();
            this.btnExcludeRemove = new System.Windows.Forms.Button();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvRuntimes
            // 
            this.lvRuntimes.AllowDrop = true;
            this.lvRuntimes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvRuntimes.FullRowSelect = true;
            this.lvRuntimes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvRuntimes.HideSelection = false;
            this.lvRuntimes.Location = new System.Drawing.Point(10, 108);
            this.lvRuntimes.Margin = new System.Windows.Forms.Padding(10);
            this.lvRuntimes.Name = "lvRuntimes";
            this.lvRuntimes.Size = new System.Drawing.Size(458, 160);
            this.lvRuntimes.TabIndex = 0;
            this.lvRuntimes.UseCompatibleStateImageBehavior = false;
            this.lvRuntimes.View = System.Windows.Forms.View.Details;
            this.lvRuntimes.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvRuntimes_DragDrop);
            this.lvRuntimes.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvRuntimes_DragEnter);
            // 
            // btnUp
            // 
            this.btnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Location = new System.Drawing.Point(473, 108);
            this.btnUp.Margin = new System.Windows.Forms.Padding(10);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(38, 23);
            this.btnUp.TabIndex = 1;
            this.btnUp.Text = "↑";
            this.toolTip1.SetToolTip(this.btnUp, "move selected folder up");
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(473, 202);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(38, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "+";
            this.toolTip1.SetToolTip(this.btnAdd, "add folder");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDown
            // 
            this.btnDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Location = new System.Drawing.Point(473, 151);
            this.btnDown.Margin = new System.Windows.Forms.Padding(10);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(38, 23);
            this.btnDown.TabIndex = 2;
            this.btnDown.Text = "↓";
            this.toolTip1.SetToolTip(this.btnDown, "move selected folder down");
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new System.Drawing.Point(473, 245);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(10);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(38, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "-";
            this.toolTip1.SetToolTip(this.btnRemove, "remove selected folder");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(504, 91);
            this.textBox1.TabIndex = 5;
            this.textBox1.TabStop = false;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(10, 281);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(504, 32);
            this.textBox2.TabIndex = 6;
            this.textBox2.TabStop = false;
            this.textBox2.Text = "Add folders that you do not want to be included in the Installation Helper refere" +
                "nces tool below.\r\nThe fewer, the faster the references tool will work. You can a" +
                "dd by dragging, too.";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lvExcludeFolders, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExcludeAdd, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExcludeRemove, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 319);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(504, 103);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // lvExcludeFolders
            // 
            this.lvExcludeFolders.AllowDrop = true;
            this.lvExcludeFolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvExcludeFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvExcludeFolders.FullRowSelect = true;
            this.lvExcludeFolders.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvExcludeFolders.HideSelection = false;
            this.lvExcludeFolders.Location = new System.Drawing.Point(3, 3);
            this.lvExcludeFolders.Name = "lvExcludeFolders";
            this.tableLayoutPanel1.SetRowSpan(this.lvExcludeFolders, 2);
            this.lvExcludeFolders.Size = new System.Drawing.Size(454, 97);
            this.lvExcludeFolders.TabIndex = 0;
            this.lvExcludeFolders.UseCompatibleStateImageBehavior = false;
            this.lvExcludeFolders.View = System.Windows.Forms.View.Details;
            this.lvExcludeFolders.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvExcludeFolders_DragDrop);
            this.lvExcludeFolders.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvExcludeFolders_DragEnter);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 800;
            // 
            // btnExcludeAdd
            // 
            this.btnExcludeAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExcludeAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnExcludeAdd.Location = new System.Drawing.Point(463, 25);
            this.btnExcludeAdd.Name = "btnExcludeAdd";
            this.btnExcludeAdd.Size = new System.Drawing.Size(38, 23);
            this.btnExcludeAdd.TabIndex = 1;
            this.btnExcludeAdd.Text = "+";
            this.btnExcludeAdd.UseVisualStyleBackColor = true;
            this.btnExcludeAdd.Click += new System.EventHandler(this.btnExcludeAdd_Click);
            // 
            // btnExcludeRemove
            // 
            this.btnExcludeRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnExcludeRemove.Location = new System.Drawing.Point(463, 54);
            this.btnExcludeRemove.Name = "btnExcludeRemove";
            this.btnExcludeRemove.Size = new System.Drawing.Size(38, 23);
            this.btnExcludeRemove.TabIndex = 2;
            this.btnExcludeRemove.Text = "-";
            this.btnExcludeRemove.UseVisualStyleBackColor = true;
            this.btnExcludeRemove.Click += new System.EventHandler(this.btnExcludeRemove_Click);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 800;
            // 
            // MyRuntimeSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.lvRuntimes);
            this.Name = "MyRuntimeSetup";
            this.Size = new System.Drawing.Size(524, 503);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
