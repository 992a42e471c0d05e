/*
 * Builds an XML index of the files under the configured runtime folders and keeps it in
 * runtime_fileindex.xml in the settings folder. Each scanned root is a d element under root whose
 * n holds its lowercased path; nested d elements hold lowercased subfolder names, and f elements
 * hold a file name without extension in n and its extension without the dot in e. GetFiles
 * rebuilds the index from scratch and saves it, while GetTempFiles adds temporary roots to the
 * current index without saving. Both feed the recursive GetFiles, which uses the exclude list, the
 * optional BackgroundWorker and a list that collects paths too long to scan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace Advanced_Library
{
  public class RuntimeFiles
  {
    public XmlDocument Doc;
    public CustomXslContext DocCtx;
    private List<string> ExcludePaths;
    private List<PathAndFilename> PathAndFileNameTemp;

    public RuntimeFiles()
    {
      Doc = Util.CreateEmptyXml();
      DocCtx = new CustomXslContext((NameTable)Doc.NameTable);
      // Queries through DocCtx can use the prefix a; Load rebuilds the context on the new
      // document's name table.
      DocCtx.AddNamespace("a", "http://zenlalia.local/");
    }

    /// <summary>
    /// Time stamp written by GetFiles after a completed scan, or empty when there is none.
    /// </summary>
    public string LastUpdated
    {
      get
      {
        if(Doc.DocumentElement.GetAttribute("last_update")!=null)
          return Doc.DocumentElement.GetAttribute("last_update");
        else
          return "";
      }
    }

    public void Load()
    {
      Doc = Util.CreateEmptyXml();
      try
      {
        // A missing or unreadable index falls back to an empty document.
        Doc.Load(Path.Combine(Util.SettingsPath,"runtime_fileindex.xml"));
      }
      catch
      {
        Doc = Util.CreateEmptyXml();
      }
      DocCtx = new CustomXslContext((NameTable)Doc.NameTable);
      DocCtx.AddNamespace("a", "http://zenlalia.local/");
    }

    public void Save()
    {
      // Write failures are swallowed silently.
      try
      {
        Doc.Save(Path.Combine(Util.SettingsPath, "runtime_fileindex.xml"));
      }
      catch
      {
      }
    }

    /// <summary>
    /// EmptyList collects the entries whose paths were too long to scan; it is referenced only
    /// during this call.
    /// </summary>
    public bool GetFiles(List<PathAndFilename> EmptyList)
    {
      ExcludePaths = Util.LoadXmlSettingsFlat(Util.REFERENCES_RUNTIME_EXCLUDE_FILENAME, "path");
      for (int i = 0; i < ExcludePaths.Count; i++)
        ExcludePaths[i] = ExcludePaths[i].ToLower();

      Doc = Util.CreateEmptyXml();

      List<string> FirstLevelDir;
      FirstLevelDir = Util.LoadXmlSettingsFlat(Util.RUNTIMESETTINGS_XML, "path");
      PathAndFileNameTemp = EmptyList;

      Progress = 0;

      string path, path2;
      bool found= false;

      // Runs backwards so that RemoveAt does not shift entries still to be visited. A root naming
      // a runtime folder is replaced by its parent, missing roots are dropped, and the rest become
      // lowercased full paths.
      for (int counter = FirstLevelDir.Count-1; counter >-1 ; counter--)
      {
        path = FirstLevelDir[counter].ToLower();
        DirectoryInfo di = new DirectoryInfo(path);
        if ("runtime".Equals(di.Name.ToLower()))
        {
          di = di.Parent;
        }
        if (!di.Exists)
          FirstLevelDir.RemoveAt(counter);
        else
          FirstLevelDir[counter] = di.FullName.ToLower();
      }

      for (int counter = 0; counter < FirstLevelDir.Count; counter++)
      {
        path = FirstLevelDir[counter];

        DirectoryInfo di = new DirectoryInfo(path);

        XmlElement xe = Doc.CreateElement("d");
        xe.SetAttribute("n", di.FullName.ToLower());

        found = false;
        // Both sides get a trailing separator before the prefix test, so c:\ab is not taken as
        // inside c:\a while c:\a\b is. A root inside another is marked contained and not scanned,
        // because the outer scan already covers it.
        if (path[path.Length - 1] != Path.DirectorySeparatorChar)
          path += Path.DirectorySeparatorChar;

        for (int checkCounter = 0; checkCounter < FirstLevelDir.Count; checkCounter++)
        {
          if(counter==checkCounter) continue;
          path2 = FirstLevelDir[checkCounter].ToLower();
          if (path2[path2.Length - 1] != Path.DirectorySeparatorChar)
            path2 += Path.DirectorySeparatorChar;

          if (path.StartsWith(path2))
          {
            found = true;
            xe.SetAttribute("contained", "true");
            break;
          }
        }
        Doc.DocumentElement.AppendChild(xe);
        if(!found)
          GetFiles(di, xe);
      }
      // Each contained root takes over its subtree from an uncontained root above it. For example,
      // outer c:\a and contained c:\a\b\c give the parts b and c, queried as
      // ./d[@n='b']/d[@n='c'].
      foreach (XmlNode xnContained in Doc.DocumentElement.SelectNodes("/root/d[@contained]"))
      {
        foreach (XmlNode xnToCheckAgainst in Doc.SelectNodes("/root/d[not(@contained)]"))
        {
          if (xnContained.Attributes["n"].Value.StartsWith(xnToCheckAgainst.Attributes["n"].Value))
          {
            string[] parts = xnContained.Attributes["n"].Value.Substring(xnToCheckAgainst.Attributes["n"].Value.Length).Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            string test = "";
            foreach (string part in parts)
            {
              test += "/d[@n='" + Util.EncodeForXpath(part) + "']";
            }

            // The query is relative to xnToCheckAgainst, so it follows the outer root's own child
            // chain.
            XmlNode xnScanned = xnToCheckAgainst.SelectSingleNode("." + test);
            if (xnScanned != null)
            {
              // Children are moved, not copied, so those files are listed once, under the inner
              // root. If the subtree is absent, because empty or excluded folders add no element,
              // the next outer root is tried and the node keeps its contained mark.
              while (xnScanned.HasChildNodes)
              {
                XmlNode xnChild = xnScanned.FirstChild;
                xnScanned.RemoveChild(xnChild);
                xnContained.AppendChild(xnChild);
              }
              (xnContained as XmlElement).RemoveAttribute("contained");
              break;
            }
          }
        }
      }

      // On cancel, the saved index is reloaded, which discards the partial scan, and false is
      // returned. Otherwise the scan is stamped with last_update, saved, and true is returned.
      if (BW != null && BW.CancellationPending)
      {
        Load();
        PathAndFileNameTemp = null;
        return false;
      }
      else
      {
        Doc.DocumentElement.SetAttribute("last_update", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
        Save();
        PathAndFileNameTemp = null;
        return true;
      }
    }

    /// <summary>
    /// Optional. When set, the scan reports each folder and stops descending once cancellation is
    /// requested.
    /// </summary>
    public BackgroundWorker BW = null;
    private int Progress = 0;

    public bool GetTempFiles(List<string> TempPaths, List<PathAndFilename> EmptyList)
    {
      ExcludePaths = new List<string>();
      // Earlier temporary roots are dropped first; ToList fixes the node set before any removal.
      // The exclude list is emptied, so no exclusions apply here.
      foreach (XmlNode xn in Doc.SelectNodes("/root/d[@temp]").Cast<XmlNode>().ToList())
        xn.ParentNode.RemoveChild(xn);

      PathAndFileNameTemp = EmptyList;

      Progress = 0;

      foreach (string path in TempPaths)
      {
        DirectoryInfo di = new DirectoryInfo(path);
        if ("runtime".Equals(di.Name.ToLower()))
        {
          di = di.Parent;
        }
        if (!di.Exists)
        {
          continue;
        }

        // Temporary roots skip the containment check and are not saved by this method.
        XmlElement xe = Doc.CreateElement("d");
        xe.SetAttribute("n", Util.EncodeForXpath(di.FullName.ToLower()));
        xe.SetAttribute("temp", "1");
        Doc.DocumentElement.AppendChild(xe);
        GetFiles(di, xe);
      }
      PathAndFileNameTemp = null;
      return true;
    }

    protected void GetFiles(DirectoryInfo di, XmlElement xe)
    {
      // Exclusions match whole lowercased folder paths only.
      if (ExcludePaths.Contains(di.FullName.ToLower())) return;
      if (BW!=null)
      {
        if (BW.CancellationPending) return;
        try
        {
          // If the path is too long here, the folder is recorded by its parent and name, and the
          // scan goes on.
          BW.ReportProgress(Progress + 1, di.FullName);
        }
        catch (PathTooLongException)
        {
          PathAndFileNameTemp.Add(new PathAndFilename(di.Parent.FullName, di.Name));
        }
      }
      XmlElement xe2;
      FileInfo fi;
      DirectoryInfo di2;
      try
      {
        FileInfo[] Files = di.GetFiles();
        for (int counter = 0; counter < Files.Length; counter++)
        {
          fi = Files[counter];
          xe2 = Doc.CreateElement("f");
          // For example, Tex.Main.PNG gives n Tex.Main and e PNG; file names keep their case,
          // unlike folder names.
          xe2.SetAttribute("n", Util.EncodeForXpath(fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length)));
          xe2.SetAttribute("e", Util.EncodeForXpath(fi.Extension.Length == 0 ? "" : fi.Extension.Substring(1)));
          xe.AppendChild(xe2);
        }
      }
      catch (PathTooLongException)
      {
        // Only PathTooLongException is caught. The folder is recorded with a placeholder name, or
        // by parent and name if its own path is too long, and scanning continues.
        try
        {
          PathAndFileNameTemp.Add(new PathAndFilename(di.FullName, "(file inside causes too long path)"));
        }
        catch (PathTooLongException)
        {
          PathAndFileNameTemp.Add(new PathAndFilename(di.Parent.FullName, di.Name));
        }
      }
      try
      {
        DirectoryInfo[] Dirs = di.GetDirectories();
        for (int counter = 0; counter < Dirs.Length; counter++)
        {
          di2 = Dirs[counter];
          xe2 = Doc.CreateElement("d");
          xe2.SetAttribute("n", Util.EncodeForXpath(di2.Name.ToLower()));
          GetFiles(di2, xe2);
          // Folders with no files anywhere below them add no element.
          if(xe2.HasChildNodes)
            xe.AppendChild(xe2);
        }
      }
      catch (PathTooLongException)
      {
        try
        {
          PathAndFileNameTemp.Add(new PathAndFilename(di.FullName, "(directory inside causes too long path"));
        }
        catch (PathTooLongException)
        {
          PathAndFileNameTemp.Add(new PathAndFilename(di.Parent.FullName, di.Name));
        }
      }
    }

    /// <summary>
    /// One folder that could not be fully indexed: its parent path and either a name or a
    /// placeholder.
    /// </summary>
    public class PathAndFilename
    {
      public string Pathname;
      public string Filename;
      public PathAndFilename(string Pathname, string Filename)
      {
        this.Pathname = Pathname;
        this.Filename = Filename;
      }

    }

  }
}
