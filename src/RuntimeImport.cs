/*
 * Collects Poser or DAZ Studio content folders into a checked list and then adds tree nodes for
 * the checked ones under the node selected in the owner form's settings tree. Entries come from a
 * browsed install folder, from a LibraryPrefs.xml file in a per-user application data folder, or
 * from DAZ Studio registry values. Each source handler clears the list first, then enables the
 * options group, which holds the Import button, only if at least one entry was added. Import reads
 * each checked entry's Type: Poser entries get one child per known category folder that exists,
 * and other entries get a single path node.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;


namespace Advanced_Library
{
  /// <summary>
  /// One entry in clbRuntimes; ToString returns Path, so the list shows the path and, being Sorted,
  /// orders entries by that text.
  /// </summary>
  internal class RuntimePath
  {
    /// <summary>
    /// Poser entries are expanded into category subfolders on import; StudioContent and Other are
    /// both imported as one plain path node.
    /// </summary>
    public enum RuntimeType { Poser, StudioContent, Other };
    public string Path;
    public RuntimeType Type;
    public string Name { get { return Path; } set { Path = value; } }

    public override string ToString()
    {
      return Path;
    }
  }

  public partial class RuntimeImport : Form
  {
    /// <summary>
    /// Owner form whose tvSettings.SelectedNode receives the imported nodes.
    /// </summary>
    private Form1 al = null;
  
    public RuntimeImport(Form1 al)
    {
      this.al = al;
      InitializeComponent();
    }

    /// <summary>
    /// Clears the list and disables the options before showing the dialog, so an invalid choice
    /// leaves nothing importable; the dialog result is not checked, and the checks run on whatever
    /// SelectedPath holds.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      bool runtimeExisting = false;
      bool libPrefsExisting = false;

      this.gbOptions.Enabled = false;
      this.clbRuntimes.Items.Clear();

      folderBrowserDialog1.ShowDialog();

      this.tbFolder.Text = folderBrowserDialog1.SelectedPath;
      string selectedPath = folderBrowserDialog1.SelectedPath;

      // A folder counts as a Poser install only if it has a runtime subfolder. When its prefs file
      // is absent, the default libraries folder is offered.
      if (Directory.Exists(selectedPath) &&
          Directory.Exists(selectedPath+Path.DirectorySeparatorChar+"runtime"))
      {
        runtimeExisting = true;
        if (File.Exists(selectedPath + Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar + "prefs" + Path.DirectorySeparatorChar + "LibraryPrefs.xml"))
          libPrefsExisting = true;
      }

      if (!runtimeExisting)
      {
        MessageBox.Show(this, "Sorry, not a valid Poser folder! (No runtime folder existing inside the selected folder.)", "Invalid folder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // The prefs folder path is passed with a trailing separator because AddFromLibraryPrefs
      // appends the file name directly; the install folder serves as the base for relative
      // entries.
      if (!libPrefsExisting)
      {
        // For example, a selected "C:\Poser" yields the single entry "C:\Poser\runtime\libraries".
        RuntimePath theRuntime = new RuntimePath();
        theRuntime.Path = selectedPath + Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar + "libraries";
        theRuntime.Type = RuntimePath.RuntimeType.Poser;
        clbRuntimes.Items.Add(theRuntime, true);
      }
      else
        AddFromLibraryPrefs(selectedPath + Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar + "prefs" + Path.DirectorySeparatorChar, selectedPath);

      this.gbOptions.Enabled = (clbRuntimes.Items.Count > 0);
    }

    /// <summary>
    /// path is the folder holding LibraryPrefs.xml and must end with a separator; basePath is an
    /// install folder and may be null. If the file cannot be loaded, nothing is added.
    /// </summary>
    private void AddFromLibraryPrefs(string path, string basePath)
    {
      string folder;

      XmlDocument xd = new XmlDocument();
      // A null or empty base becomes "", so basePath + folder is just folder; otherwise a
      // separator is ensured, e.g. "C:\Poser" becomes "C:\Poser\".
      if (string.IsNullOrEmpty(basePath))
        basePath = "";
      else if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
        basePath = basePath + Path.DirectorySeparatorChar;
      try
      {
        xd.Load(path+ "LibraryPrefs.xml");
      }
      catch { return; }

      // Each ContentFolder's folder attribute is tried as given, then relative to the prefs
      // folder, then relative to basePath; an element without the attribute throws and is skipped
      // alone by the inner catch.
      foreach (XmlNode xn in xd.SelectNodes("/LibraryPreferences/ContentFolder"))
      {
        try
        {
          folder = xn.Attributes["folder"].Value;
          if (!Directory.Exists(folder) &&
               Directory.Exists(path + Path.DirectorySeparatorChar + folder))
          {
            folder = path + Path.DirectorySeparatorChar + folder;
          }
          else if (Directory.Exists(basePath + folder))
          {
            folder = basePath + folder;
          }
          // Only folders that exist after resolution are listed, all as Poser entries.
          if (Directory.Exists(folder))
          {
            RuntimePath theRuntime = new RuntimePath();
            theRuntime.Path = folder;
            theRuntime.Type = RuntimePath.RuntimeType.Poser;
            clbRuntimes.Items.Add(theRuntime, true);

          }
        }
        catch { }
      }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Each checked entry becomes a new child of the selected settings node, named by its path;
    /// importing again adds another root rather than reusing an existing one.
    /// </summary>
    private void btnImport_Click(object sender, EventArgs e)
    {
      MyTreeNode ptn = (MyTreeNode)al.tvSettings.SelectedNode;
      foreach (RuntimePath rp in clbRuntimes.CheckedItems)
      {
        string path = rp.Path;
        MyTreeNode newRoot = new MyTreeNode(path);
        ptn.Nodes.Add(newRoot);
        // Category folders that are missing are skipped inside AddNode.
        if (RuntimePath.RuntimeType.Poser == rp.Type)
        {
          AddNode(newRoot, path, "Camera");
          AddNode(newRoot, path, "Character");
          AddNode(newRoot, path, "Face");
          AddNode(newRoot, path, "Hair");
          AddNode(newRoot, path, "Hand");
          AddNode(newRoot, path, "Light");
          AddNode(newRoot, path, "Materials");
          AddNode(newRoot, path, "Pose");
          AddNode(newRoot, path, "Props");
        }
        else
        {
          // Non-Poser entries get one child built with the two-argument constructor, the form also
          // used for the folder nodes in AddNode.
          newRoot.Nodes.Add(new MyTreeNode(path, path));
        }
      }
      MessageBox.Show(this, "Import done!\nNow either import another runtime or the same one(s) with a different import option.", "Import done!", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
     
    /// <summary>
    /// The category name is lower-cased only for the disk path, e.g. "Character" under
    /// "C:\P\runtime\libraries" checks "C:\P\runtime\libraries\character". With flat, that folder
    /// node goes straight under node; otherwise it sits under an intermediate node named
    /// "Character".
    /// </summary>
    private void AddNode(MyTreeNode node, string path, string folder)
    {
      string folderpath = path + Path.DirectorySeparatorChar + folder.ToLower();
      if (Directory.Exists(folderpath))
        if (rbFlat.Checked)
        {
          node.Nodes.Add(new MyTreeNode(folderpath, folderpath));
        }
        else
        {
          MyTreeNode newNode = new MyTreeNode(folder);
          newNode.Nodes.Add(new MyTreeNode(folderpath, folderpath));
          node.Nodes.Add(newNode);
        }
    }

    /// <summary>
    /// Reads the prefs from the per-user "Poser 7" application data folder and takes InstallDir
    /// from the registry, trying the WOW6432node key when the first is absent. If either lookup
    /// fails, the catch sets poserpath to null and relative entries resolve only against the prefs
    /// folder.
    /// </summary>
    private void btnAddPoser7Runtimes_Click(object sender, EventArgs e)
    {
      clbRuntimes.Items.Clear();
      string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Poser 7" + Path.DirectorySeparatorChar;
      string poserpath = null;

      try
      {
        Microsoft.Win32.RegistryKey Apps = Microsoft.Win32.Registry.LocalMachine;
        Apps = Apps.OpenSubKey("Software\\Smith Micro\\Poser\\Poser 7");
        if (Apps == null || Apps == Microsoft.Win32.Registry.LocalMachine)
        {
          Apps = Microsoft.Win32.Registry.LocalMachine;
          Apps = Apps.OpenSubKey("Software\\WOW6432node\\Smith Micro\\Poser\\Poser 7");
        }
        // The opened key is disposed once InstallDir has been read.
        using (Apps)
          poserpath = Apps.GetValue("InstallDir").ToString();
      }
      catch  { poserpath = null; }

      AddFromLibraryPrefs(path, poserpath);
      this.gbOptions.Enabled = (clbRuntimes.Items.Count > 0);
    }

    /// <summary>
    /// Same sequence as the Poser 7 handler, with "Poser Pro" in both the data folder and the
    /// registry key.
    /// </summary>
    private void btnAddPoserProRuntimes_Click(object sender, EventArgs e)
    {
      clbRuntimes.Items.Clear();
      string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Poser Pro" + Path.DirectorySeparatorChar;
      string poserpath = null;

      try
      {
        Microsoft.Win32.RegistryKey Apps = Microsoft.Win32.Registry.LocalMachine;
        Apps = Apps.OpenSubKey("Software\\Smith Micro\\Poser\\Poser Pro");
        if (Apps == null || Apps == Microsoft.Win32.Registry.LocalMachine)
        {
          Apps = Microsoft.Win32.Registry.LocalMachine;
          Apps = Apps.OpenSubKey("Software\\WOW6432node\\Smith Micro\\Poser\\Poser Pro");
        }
        using (Apps)
          poserpath = Apps.GetValue("InstallDir").ToString();
      }
      catch { poserpath = null; }

      AddFromLibraryPrefs(path, poserpath);

      this.gbOptions.Enabled = (clbRuntimes.Items.Count > 0);
    }

    /// <summary>
    /// Same sequence, but the prefs sit under "Poser\8.0" while the registry key is named "Poser
    /// 8".
    /// </summary>
    private void btnAddPoser8Runtimes_Click(object sender, EventArgs e)
    {
      clbRuntimes.Items.Clear();
      string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Poser" + Path.DirectorySeparatorChar + "8.0" + Path.DirectorySeparatorChar;
      string poserpath = null;

      try
      {
        Microsoft.Win32.RegistryKey Apps = Microsoft.Win32.Registry.LocalMachine;
        Apps = Apps.OpenSubKey("Software\\Smith Micro\\Poser\\Poser 8");
        if (Apps == null || Apps == Microsoft.Win32.Registry.LocalMachine)
        {
          Apps = Microsoft.Win32.Registry.LocalMachine;
          Apps = Apps.OpenSubKey("Software\\WOW6432node\\Smith Micro\\Poser\\Poser 8");
        }
        using (Apps)
          poserpath = Apps.GetValue("InstallDir").ToString();
      }
      catch { poserpath = null; }

      AddFromLibraryPrefs(path, poserpath);

      this.gbOptions.Enabled = (clbRuntimes.Items.Count > 0);
    }

    /// <summary>
    /// Every value under the DAZ Studio key whose name starts with PoserDir, ImportDir or
    /// ContentDir adds one existing folder; prefix matching also catches suffixed names. An
    /// exception, such as a missing key, ends the scan and keeps the entries already added.
    /// </summary>
    private void btnStudioImport_Click(object sender, EventArgs e)
    {
      Microsoft.Win32.RegistryKey Apps = Microsoft.Win32.Registry.LocalMachine;
      clbRuntimes.Items.Clear();
      try
      {
        Apps = Apps.OpenSubKey("Software\\DAZ\\Studio");
        if (Apps == null || Apps == Microsoft.Win32.Registry.LocalMachine)
        {
          Apps = Microsoft.Win32.Registry.LocalMachine;
          Apps = Apps.OpenSubKey("Software\\WOW6432node\\DAZ\\Studio");
        }
        string path = null;
        foreach (string valueName in Apps.GetValueNames())
        {
          if (valueName.StartsWith("PoserDir") || valueName.StartsWith("ImportDir") || valueName.StartsWith("ContentDir"))
          {
            try
            {
              path = Apps.GetValue(valueName).ToString();
              path = path.Replace('/', Path.DirectorySeparatorChar);
            }
            catch { path = null; }

            // A failed read leaves path null, which Directory.Exists reports as false, so that
            // value is skipped.
            if (Directory.Exists(path))
            {
              var rp = new RuntimePath();
              rp.Path = path;

              if (valueName.StartsWith("PoserDir"))
              {
                // A DAZ Studio value may already end with the libraries folder, in any letter case
                // and with or without a trailing separator; the suffix is appended only when it
                // does not, so the path is not doubled.
                rp.Path = rp.Path.TrimEnd(Path.DirectorySeparatorChar);
                // For example, "D:\Poser" becomes "D:\Poser\runtime\libraries", while
                // "D:\Poser\Runtime\Libraries\" only loses its trailing separator.
                if (!rp.Path.ToLower().EndsWith("runtime" + Path.DirectorySeparatorChar + "libraries"))
                  rp.Path += Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar + "libraries";
                rp.Type = RuntimePath.RuntimeType.Poser;
              }
              else if (valueName.StartsWith("ImportDir"))
                rp.Type = RuntimePath.RuntimeType.Other;
              else if (valueName.StartsWith("ContentDir"))
                rp.Type = RuntimePath.RuntimeType.StudioContent;
              clbRuntimes.Items.Add(rp, true);
            }
          }
        }
        // Reached only when the scan finishes without an exception.
        Apps.Close();
      }
      catch { }

      this.gbOptions.Enabled = (clbRuntimes.Items.Count > 0);
    }

  }
}
