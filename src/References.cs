/*
 * Shows the file references of one chosen file and lets the user map each one to a real file under
 * a runtime folder. GetReferences fills the list from MyReference with the Resolved column empty,
 * then lists runtimes: first the nearest folder named runtime above the file, then the ones from
 * the runtime settings. Selecting a runtime resolves each Original entry against it and writes any
 * hit into Resolved. The context menu and Pick new file edit those values by hand, and SaveAs
 * passes the original-to-resolved pairs to MyReference to write a copy of the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Advanced_Library
{
  public partial class References : UserControl
  {
    /// <summary>
    /// Sort state shared with the list view: ColumnClick changes its column and order, then asks
    /// the list to sort.
    /// </summary>
    private ListViewColumnSorter lvcsReferences;
    /// <summary>
    /// Full path of the file whose references are listed; SaveAs reopens it, so GetReferences must
    /// have run first.
    /// </summary>
    private string filename;
    /// <summary>
    /// Folder of that file; a reference given as a bare name with no separator is looked up here.
    /// </summary>
    private string filepath;
    public References()
    {
      InitializeComponent();

      lvcsReferences = new ListViewColumnSorter();
      this.lvReferences.ListViewItemSorter = lvcsReferences;

      // Column 0 is Resolved (the item text) and column 1 is Original (SubItems[1]), matching the
      // indexes used below.
      lvReferences.Columns[0].Width = 445;
      lvReferences.Columns[1].Width = 300;
    }

    public void GetReferences(FileInfo fi)
    {
      lvReferences.Items.Clear();
      lbRuntimes.Items.Clear();
      filename = tbFilename.Text = fi.FullName;
      filepath = fi.DirectoryName;
      sfdFile.InitialDirectory = fi.DirectoryName;
      sfdFile.DefaultExt = fi.Extension;
      sfdFile.Filter ="*"+fi.Extension+"|*"+fi.Extension;
      sfdFile.Title = "Save file with resolved references as...";

      lvReferences.Items.Clear();

      List<string> references = (new MyReference(fi)).GetReferences();

      // A null result leaves both lists empty, so no runtime can be picked.
      if (references == null)
        return;

      ListViewItem lvi;
      foreach (string reference in references)
      {
        // The item text is the Resolved column and starts empty; the reference itself goes into
        // the Original subitem.
        lvi = new ListViewItem("");
        lvi.SubItems.Add(reference);
        lvReferences.Items.Add(lvi);
      }


      // puts in runtimes
      string browsedRuntime = null;
      // Walks up from the file's folder and stops at the nearest ancestor named runtime in any
      // case; its lowercased path becomes the first entry.
      DirectoryInfo di = fi.Directory;
      //put in the runtime it was browsing first (in case of multiple runtime paths)
      while (di != null)
      {
        if (di.Name.ToLower().Equals("runtime"))
        {
          browsedRuntime = di.FullName.ToLower();
          lbRuntimes.Items.Add(browsedRuntime);
          di = null;
        }
        else
          di = di.Parent;
      }
      List<string> runtimes = Util.LoadXmlSettingsFlat(Util.RUNTIMESETTINGS_XML, "path");

      foreach (string runtime in runtimes)
        if (!runtime.Equals(browsedRuntime))
          lbRuntimes.Items.Add(runtime);

      // Selecting each runtime in turn runs the resolver once per runtime. A later pass overwrites
      // only the items it finds, and index 0 then runs again, so the first runtime's hits take
      // priority while other items keep whatever a later runtime found.
      for (int i = 0; i < lbRuntimes.Items.Count; i++)
        lbRuntimes.SelectedIndex = i;

      if (lbRuntimes.Items.Count > 0)
        lbRuntimes.SelectedIndex = 0;

      // Clearing the selection sets SelectedIndex to -1, which the handler ignores, so the user
      // can click any runtime afresh.
      lbRuntimes.SelectedItems.Clear();

    }

    /// <summary>
    /// Resolves every Original entry against the selected runtime and sets Resolved only when a
    /// file is found; misses keep their earlier value.
    /// </summary>
    private void lbRuntimes_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (lbRuntimes.SelectedIndex < 0)
        return;
      string checkFilename;
      string runtimePath = (string)lbRuntimes.Items[lbRuntimes.SelectedIndex];
      ofdReference.InitialDirectory = runtimePath;
      FileInfo fi;

      foreach (ListViewItem lvi in lvReferences.Items)
      {
        checkFilename = lvi.SubItems[1].Text.ToLower();
        // Strings under three characters cannot hold a drive prefix and are skipped.
        if(checkFilename.Length<3)
          continue;
        // For a path that is not drive-rooted, colons become separators. A path containing a
        // separator is joined under the runtime, and a bare name under the file's folder:
        // textures\a.png with runtime c:\g\runtime gives c:\g\runtime\textures\a.png.
        if (!(checkFilename.Substring(1, 2).Equals(Path.VolumeSeparatorChar + "" + Path.DirectorySeparatorChar)))
        {
          checkFilename = checkFilename.Replace(':', Path.DirectorySeparatorChar);
          if (checkFilename.Contains("" + Path.DirectorySeparatorChar))
          {
            if (!checkFilename.StartsWith("" + Path.DirectorySeparatorChar))
              checkFilename = runtimePath + Path.DirectorySeparatorChar + checkFilename;
            else
              checkFilename = runtimePath + checkFilename;
          }
          else
          {
            checkFilename = filepath + Path.DirectorySeparatorChar + checkFilename;
          }
        }
        if (!File.Exists(checkFilename))
        {
          // When both the runtime path and the reference carry a runtime segment, the join repeats
          // it; collapsing the repeat gives one more try.
          checkFilename = checkFilename.Replace(Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar, Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar);
          
        }
        fi = new FileInfo(checkFilename);

        if (fi.Exists)
        {
          lvi.Text = fi.FullName;
        }
        else
        {
          bool foundFile = false;
          int index;
          // Each \runtime\ segment is tried in turn. index + 8 skips the eight characters of
          // \runtime and keeps the next separator, so d:\old\runtime\tex\a.png is retried as
          // runtimePath + \tex\a.png.
          while (!foundFile && ((index=checkFilename.IndexOf(Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar))>=0))
          {
            checkFilename = checkFilename.Substring(index + 8);
            fi = new FileInfo(runtimePath + checkFilename);
            if(foundFile = fi.Exists)
            {
              lvi.Text = fi.FullName;
            }
          }
        }
      }
    }

    private void lvReferences_DoubleClick(object sender, EventArgs e)
    {
      // Clipboard.SetText rejects empty text, so unresolved rows copy nothing.
      if (lvReferences.SelectedItems.Count == 0 || string.IsNullOrEmpty(lvReferences.SelectedItems[0].Text))
        return;

      Clipboard.SetText(lvReferences.SelectedItems[0].Text);
    }

    private void tsmiCopyToClipboard_Click(object sender, EventArgs e)
    {
      lvReferences_DoubleClick(sender, e);
    }

    private void tsmiClearResolved_Click(object sender, EventArgs e)
    {
      if (lvReferences.SelectedItems.Count == 0)
        return;
      // MultiSelect is off, so index 0 is the only selected row.
      lvReferences.SelectedItems[0].Text = "";
    }

    private void tsmiClearAllResolved_Click(object sender, EventArgs e)
    {
      foreach (ListViewItem lvi in lvReferences.Items)
        lvi.Text = "";
    }

    private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
      // The menu opens only when the cursor is over a row; anywhere else the opening is cancelled.
      Point p = lvReferences.PointToClient(Cursor.Position);
      ListViewItem i = lvReferences.GetItemAt(p.X, p.Y);

      if (i == null || !i.Bounds.Contains(p))
      {
        e.Cancel = true;
      }
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      sfdFile.FileName = "";
      DialogResult dr = sfdFile.ShowDialog();

      if (dr == DialogResult.OK)
        SaveAs(sfdFile.FileName);
    }

    internal void SaveAs(string Filename)
    {
        // Keys are lowercased Original values, so duplicate references collapse to one entry and
        // the last resolved row wins; rows with no resolved value are left out.
        Dictionary<string, string> DestAndResolved = new Dictionary<string, string>();
        foreach (ListViewItem lvi in lvReferences.Items)
        {
          if (lvi.Text!=null && lvi.Text.Length>0)
            DestAndResolved[lvi.SubItems[1].Text.ToLower()] = lvi.Text;
        }
        (new MyReference(new FileInfo(filename))).SaveReferences(Filename, DestAndResolved);
    }

    private void tsmiPickNewFile_Click(object sender, EventArgs e)
    {
      if (lvReferences.SelectedItems.Count == 0)
        return;

      string currentFile = lvReferences.SelectedItems[0].Text;
      // Only rows that already have a resolved value can be repicked. If that file exists, the
      // dialog opens in its folder with its name and extension filter; otherwise it keeps the
      // earlier folder and filter.
      if (currentFile != null && currentFile.Length > 0)
      {
        FileInfo fi = new FileInfo(currentFile);
        if (fi.Exists)
        {
          ofdReference.InitialDirectory = fi.Directory.FullName;
          ofdReference.FileName = fi.Name;

          ofdReference.Filter = "*" + fi.Extension + "|*" + fi.Extension;
        }
        ofdReference.Title = "Pick new file for " + fi.Name;
        DialogResult dr = ofdReference.ShowDialog();
        if (dr == DialogResult.OK)
        {
          lvReferences.SelectedItems[0].Text = ofdReference.FileName;
        }
      }
    }

    /// <summary>
    /// Clicking the sorted column again flips the order; clicking a new column starts it ascending.
    /// </summary>
    private void lvReferences_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      // Check if the clicked column is already the column that is being sorted.
      if (e.Column == lvcsReferences.SortColumn)
      {
        // Reverse the current sort direction for this column.
        if (lvcsReferences.Order == SortOrder.Ascending)
        {
          lvcsReferences.Order = SortOrder.Descending;
        }
        else
        {
          lvcsReferences.Order = SortOrder.Ascending;
        }
      }
      else
      {
        // Set the column number that is to be sorted; default to ascending.
        lvcsReferences.SortColumn = e.Column;
        lvcsReferences.Order = SortOrder.Ascending;
      }

      // Perform the sort with these new sort options.
      this.lvReferences.Sort();
    }
  }
}
