/*
 * Keeps an in-memory index of library folders in a Hashtable keyed by lowercase path, each entry
 * holding its files with their tags, its subfolder names and its resolved .lnk shortcuts. The
 * index is loaded from the XML index file, refreshed by CheckIndexDirectory, which walks
 * directories recursively and rescans a folder's files only when its 14-digit write time differs
 * from the stored one, and written back with ToXml. Search, SearchUntaggedItems and MatchesFilter
 * query it. Tags are pipe-delimited strings such as "|a|b|", with "|" meaning no tags. Per folder,
 * Updated marks it as scanned in the current session and Deleted hides it from queries and from
 * ToXml without removing the entry.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;




using Shell32;

using System.Collections.Generic;
using System.Collections.Specialized;

namespace Advanced_Library
{
    class FileIndexer
    {
        /// <summary>
        /// Set to the index file's write time when that file is loaded, otherwise to the
        /// construction time. IsIndexCurrent compares against it.
        /// </summary>
        public DateTime LastUpdated;
        /// <summary>
        /// In background mode every check first clears all Updated flags, every scan rereads files
        /// whatever the write time, and ToXml writes unscanned folders too.
        /// </summary>
        public bool WorkAsBackgroundIndexer = false;

        /// <summary>
        /// COM shell object passed to the shortcut-reading constructor of FileShortcut to resolve
        /// .lnk targets.
        /// </summary>
        private Shell32.Shell shell = new Shell32.ShellClass();

        /// <summary>
        /// An extension is indexed when this string contains the lowercased extension followed by a
        /// dot; for ".cr2" the test looks for ".cr2.".
        /// </summary>
        private String idxFileFilter = Util.GetIndexerFileFilter();
        
        /// <summary>
        /// Keys are lowercase folder paths and values are FileIndexFolder entries. Hashtable.Add
        /// throws on a duplicate key, so a folder path repeated in the XML fails the load.
        /// </summary>
        public Hashtable htFileIndexFolders = null;
        /// <summary>
        /// Targets of file shortcuts found while scanning. CheckIndexDirectory adds them to their
        /// own folders' entries and then empties the collection.
        /// </summary>
        private StringCollection scFiles = null;
        /// <summary>
        /// Full paths of directories found missing during checks. This class only appends to it.
        /// </summary>
        public StringCollection scUnfound = new StringCollection();

        /// <summary>
        /// The file path is Util.SettingsPath joined directly with Util.FileIndexFilename. If the
        /// file is missing or malformed, Load throws and the catch shows a warning, leaving an
        /// empty index.
        /// </summary>
        public FileIndexer()
        {
            htFileIndexFolders = new Hashtable(100000);
            scFiles = new StringCollection();
            LastUpdated = DateTime.UtcNow;

            try
            {
                //Load index

                XmlDocument xml_doc = new XmlDocument();
                FileInfo fiXml = new FileInfo(Util.SettingsPath + Util.FileIndexFilename);
                // Only an existing file supplies its write time; otherwise LastUpdated stays at
                // the current time.
                if (fiXml.Exists)
                {
                    LastUpdated = fiXml.LastWriteTimeUtc;
                }
                xml_doc.Load(fiXml.FullName);

                // A version mismatch only shows a notice. Loading continues with the old file.
                if (xml_doc.DocumentElement != null && !Util.VersionXmlIndex.Equals(xml_doc.DocumentElement.GetAttribute("version")))
                {
                    MessageBox.Show("The version of the index file is not compatible with this version of AL." +
                        " Please resynchronize your library.", "Resynchronization needed", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                NewFileIndexer(xml_doc);

            }
            catch (Exception ex)
            {
                // Any load failure, including a duplicate folder path, ends up here. Entries added
                // before the failure stay in the index.
                Trace.WriteLine(ex.ToString());
                MessageBox.Show("Could not load Index file. Use \"Synchronize Library\" to create a new index.", "Error",  MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }   
        }

        /// <summary>
        /// Builds the index from an XML document already in memory. Unlike the file-loading
        /// constructor, it catches nothing, so a duplicate folder path or a missing root element
        /// throws to the caller.
        /// </summary>
        public FileIndexer(XmlDocument xml)
        {
            htFileIndexFolders = new Hashtable(100000);
            scFiles = new StringCollection();
            LastUpdated = DateTime.UtcNow;
            NewFileIndexer(xml);
        }

        /// <summary>
        /// True only if the index file exists and was last written no later than LastUpdated,
        /// meaning nothing has rewritten it since that time was recorded.
        /// </summary>
        public bool IsIndexCurrent()
        {
            FileInfo fiXml = new FileInfo(Util.SettingsPath + Util.FileIndexFilename);
            if (fiXml.Exists)
            {
                if (LastUpdated.CompareTo(fiXml.LastWriteTimeUtc) >= 0)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Rebuilds the entries from the XML. A missing attribute reads as "", which SetFolderTags
        /// and AddFile turn into the "|" empty-tag marker.
        /// </summary>
        private void NewFileIndexer(XmlDocument xml)
        {
            XmlElement elem;
            String path;
            String changeTime;
            String creationTime;
            // "//folder" selects folder elements at any depth. ToXml writes them flat under the
            // root.
            foreach (XmlNode folderNode in xml.DocumentElement.SelectNodes("//folder"))
            {
                elem = (XmlElement)folderNode;
                path = elem.GetAttribute("path");
                changeTime = elem.GetAttribute("changed");
                creationTime = elem.GetAttribute("created");


                // ToXml writes no created attribute, so a file it produced gives an empty
                // CreationTime here.
                FileIndexFolder foldOld = new FileIndexFolder(path, creationTime, changeTime);
                foldOld.SetFolderTags(elem.GetAttribute("tags"));

                foreach (XmlNode fileNode in folderNode.SelectNodes("file"))
                {
                    elem = (XmlElement)fileNode;
                    foldOld.AddFile(elem.GetAttribute("name"), elem.GetAttribute("tags"));
                }
                foreach (XmlNode shortCutNode in folderNode.SelectNodes("shortcut"))
                {
                    elem = (XmlElement)shortCutNode;
                    // A bad shortcut element is logged and skipped so the rest of the folder still
                    // loads.
                    try
                    {
                        foldOld.AddShortcut(elem.GetAttribute("name"),  elem.GetAttribute("path"), elem.GetAttribute("PointsToFolder"));
                    }
                    catch (Exception ex) { Trace.WriteLine("Error loading shortcut from xml:" + ex.StackTrace); }
                }
                foreach (XmlNode subfolderNode in folderNode.SelectNodes("subfolder"))
                {
                    elem = (XmlElement)subfolderNode;
                    foldOld.AddFolder(elem.GetAttribute("name"));
                }
                // The key is the path attribute as written. ToXml writes the entry's Path, which
                // is already lowercase, so saved and loaded keys agree.
                htFileIndexFolders.Add(path, foldOld);
            }
        }

        public XmlDocument ToXml(String version)
        {
            return ToXml(version, false);
        }

        /// <summary>
        /// For a directory, checks it and all of its subfolders. For a file, checks only its
        /// containing directory. A path that does not exist does nothing.
        /// </summary>
        public void Add(String path)
        {
            DirectoryInfo di;
            if (Directory.Exists(path))
            {
                di = new DirectoryInfo(path);
                CheckIndexDirectory(di);
            }
            else if (File.Exists(path))
            {
                di = new FileInfo(path).Directory;
                CheckIndexDirectory(di, true);
            }
            else { }


        }

        /// <summary>
        /// Writes one flat folder element per entry that is not Deleted and that is either Updated,
        /// or passes because bSaveUnscannedFiles or background mode is set. The one-argument
        /// overload passes false, so it drops folders not scanned in this session.
        /// </summary>
        public XmlDocument ToXml(String version, bool bSaveUnscannedFiles)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("root");
            xml.AppendChild(root);
            root.SetAttribute("version", version);

            XmlElement elem;
            FileIndexFolder foldOld = null;
            foreach (DictionaryEntry de in htFileIndexFolders)
            {
                foldOld = (FileIndexFolder)de.Value;
                if ((bSaveUnscannedFiles || WorkAsBackgroundIndexer ||foldOld.Updated) && ! foldOld.Deleted)
                {
                    // generate folder node
                    elem = xml.CreateElement("folder");
                    elem.SetAttribute("path", foldOld.Path);
                    elem.SetAttribute("changed", foldOld.ChangeTime);
                    // Tags are written only when longer than one character, so the "|" empty
                    // marker is left out and reads back as "|".
                    if(foldOld.Tags != null && foldOld.Tags.Length >1)
                        elem.SetAttribute("tags", foldOld.Tags);


                    // generate file nodes
                    foreach (KeyValuePair<String, String> kvp in foldOld.dFilenamesAndTags)
                    {
                        XmlElement elAktFile = xml.CreateElement("file");
                        elAktFile.SetAttribute("name", kvp.Key);
                        // Same rule for file tags. A file with "" or "|" gets no tags attribute.
                        if (kvp.Value != null && kvp.Value.Length > 1)
                            elAktFile.SetAttribute("tags", kvp.Value);
                        
                        elem.AppendChild(elAktFile);
                    }

                    //generate Shortcut nodes
                    foreach (FileShortcut aktShortcut in foldOld.lShortcuts)
                    {
                        XmlElement elAktFile = xml.CreateElement("shortcut");
                        elAktFile.SetAttribute("name", aktShortcut.Name);
                        elAktFile.SetAttribute("path", aktShortcut.Path);
                        
                        // Only folder targets get the attribute. On load, any non-empty value
                        // means a folder, and DoesExist is not saved, so loaded shortcuts report
                        // DoesExist true.
                        if(aktShortcut.IsFolder)
                            elAktFile.SetAttribute("PointsToFolder", "true");
                        elem.AppendChild(elAktFile);
                    }





                    foreach (String sS in foldOld.scFolders)
                    {
                        XmlElement elAktFile = xml.CreateElement("subfolder");
                        elAktFile.SetAttribute("name", sS);
                        elem.AppendChild(elAktFile);
                    }
                    root.AppendChild(elem);
                }
            }
            return xml;
        }

        public void CheckIndexDirectory(DirectoryInfo di)
        {
            CheckIndexDirectory(di, false);
        }
        /// <summary>
        /// Checks the directory, then files the collected shortcut targets into their folders'
        /// entries, then lists the directory under its parent if the parent is indexed. The order
        /// matters: scFiles is filled only during CheckIndexDirectories.
        /// </summary>
        public void CheckIndexDirectory(DirectoryInfo di, bool OnlyThisDirectory)
        {
            // The background indexer keeps one index for all its checks, so each check is a session
            // of its own.
            if (WorkAsBackgroundIndexer)
                foreach (FileIndexFolder fif in htFileIndexFolders.Values)
                    fif.Updated = false;
            CheckIndexDirectories(di, OnlyThisDirectory);
            // neue Namen in index eintragen

            FileIndexFolder foldOld;
            FileInfo fi;
            String sPath;
            
            // Each shortcut target that still exists is added to its own folder's entry, keyed by
            // its lowercased directory name.
            foreach (String sFilename in scFiles)
            {
                fi = new FileInfo(sFilename);
                if (fi.Exists)
                { 

                    sPath = fi.DirectoryName.ToLower();
                    foldOld = (FileIndexFolder)htFileIndexFolders[sPath];
                    if (foldOld == null)
                    {

                        // Created with empty times and Updated false, so ToXml(version) leaves it
                        // out unless background mode is on or a later scan marks it Updated. The
                        // empty ChangeTime also forces a full rescan when that folder is checked.
                        foldOld = new FileIndexFolder(fi.DirectoryName, "", "");
                        htFileIndexFolders.Add(sPath, foldOld);
                    }
                    // An existing entry keeps its tags. A newly added target gets "|", meaning
                    // untagged.
                    if (!foldOld.dFilenamesAndTags.ContainsKey(fi.Name))
                    {
                        foldOld.dFilenamesAndTags[fi.Name] = "|";
                    }

                }
            }

            // Emptied here so targets are filed only once, by the check that collected them.
            scFiles.Clear();

            foldOld = null;
            // Registers the directory with its parent entry; a root has none.
            foldOld = di.Parent == null ? null : (FileIndexFolder)htFileIndexFolders[di.Parent.FullName.ToLower()];
            // Compared without regard to case, so "Props" and "props" count as one subfolder name.
            if (foldOld != null && !foldOld.scFolders.ContainsIgnoreCase(di.Name))
                foldOld.scFolders.Add(di.Name);
        }

        public void CheckIndexDirectories(DirectoryInfo di)
        {
                   CheckIndexDirectories(di, false);
        }
        /// <summary>
        /// Checks one directory and, unless OnlyThisDirectory is set, all its subfolders and the
        /// folders its shortcuts point to. Missing directories end up in scUnfound and are marked
        /// Deleted. Exceptions other than DirectoryNotFoundException are not caught here.
        /// </summary>
        public void CheckIndexDirectories(DirectoryInfo di, bool OnlyThisDirectory)
        {
            // search folderindex for old directory entry
            FileIndexFolder foldOld = GetFileIndexFolder(di.FullName);

            // A vanished directory keeps its entry but is flagged Deleted, which hides it from
            // queries and ToXml.
            if (!di.Exists)
            {
                scUnfound.Add(di.FullName);
                // remove existing file entries
                if (foldOld != null)
                    foldOld.Deleted = true;
                return;
            }
            
            try
            {

                // New entries are keyed by the lowercased full path, the same form
                // GetFileIndexFolder looks up.
                if (foldOld == null)
                {
                    foldOld = new FileIndexFolder(di.FullName, "", "");
                    htFileIndexFolders.Add(di.FullName.ToLower(), foldOld);
                }
                else
                {
                    foldOld.Deleted = false;
                }
                // A folder already scanned in this session is skipped. This also stops endless
                // loops when a folder shortcut points back to an ancestor. Outside background mode
                // this class sets Updated back to false only in the constructor.
                if (foldOld.Updated)
                    return;
                FileShortcut shortcut;
                Hashtable htTagFiles = new Hashtable(1000);
                // The write time is formatted to the second as 14 digits. The file list is rebuilt
                // only when that string differs from the stored ChangeTime; otherwise the old file
                // and shortcut entries are kept.
                if (!di.LastWriteTimeUtc.ToString("yyyyMMddHHmmss").Equals(foldOld.ChangeTime)
                    || WorkAsBackgroundIndexer)
                {
                    // get all existing files
                    foldOld.dFilenamesAndTags.Clear();
                    foldOld.lShortcuts.Clear();
                    htTagFiles.Clear();
                    // TagsLoad fills the table with file names mapped to tags, and with the key ""
                    // mapped to the folder's own tags.
                    TagFunctions.TagsLoad(di.FullName, ref htTagFiles);

                    FileInfo[] fileinfos = null;
                    // The loop makes five attempts with a 25 ms pause after each of the first four
                    // failures. After that, every failure asks the user: Retry tries again, and
                    // Cancel ends the loop with fileinfos still null.
                    int iTry = 5;
                    while (iTry > 0)
                    {
                        try
                        {
                            fileinfos = di.GetFiles();
                            iTry = 0;
                        }
                        catch (IOException)
                        {
                            // If the directory disappeared, the exception jumps to the
                            // DirectoryNotFoundException handler below, which marks the entry
                            // Deleted.
                            if (!di.Exists)
                                throw new DirectoryNotFoundException();

                            // Once iTry is 1 it is no longer decremented, so choosing Retry leads
                            // to another single attempt followed by another prompt.
                            if (iTry == 1)
                            {
                                if (DialogResult.Cancel ==
                                    MessageBox.Show("An error occured while synchronizing the Folder " + di.FullName+
                                    "\n\nThis could be a temporary problem.", "An error occured", MessageBoxButtons.RetryCancel))
                                {
                                    iTry = -1;
                                }
                            }
                            else
                            {
                                iTry--;
                                Thread.Sleep(25);
                            }
                        }
                    }

                    // A missing "" key gives null, which SetFolderTags stores as "|".
                    foldOld.SetFolderTags((String)htTagFiles[""]);

                    // Null only after Cancel. The file list then stays empty, yet the folder is
                    // still stamped and marked Updated below.
                    if (fileinfos != null)
                    {
                        foreach (FileInfo fiTemp in fileinfos)
                        {
                            // Files without an extension are ignored. The ".lnk" test is
                            // case-sensitive, while the filter test lowercases the extension
                            // first.
                            if (string.IsNullOrEmpty(fiTemp.Extension))
                            {
                            }
                            else if (fiTemp.Extension.Equals(".lnk"))
                            {
                                try
                                {
                                    shortcut = foldOld.AddShortcut(fiTemp.Name, fiTemp.DirectoryName, shell);
                                    // Only file targets that exist are queued. Folder targets are
                                    // followed after the subfolders below.
                                    if (!shortcut.IsFolder && shortcut.DoesExist)
                                        scFiles.Add(shortcut.Path);
                                }
                                catch(Exception ex) { Trace.WriteLine("Error adding shortcut to Index:" + ex.StackTrace); }
                            }
                            else if (idxFileFilter.Contains(fiTemp.Extension.ToLower() + "."))
                            {
                                // Each file takes its tags from the table by its exact name. No
                                // entry gives null, which AddFile stores as "|".
                                foldOld.AddFile(fiTemp.Name, (String)htTagFiles[fiTemp.Name]);
                            }

                        }
                    }
                }
                // schreibe Aenderungszeit des Ordners ins Objekt
                foldOld.ChangeTime = di.LastWriteTimeUtc.ToString("yyyyMMddHHmmss");
                
                // Stamping the new write time and Updated happens even when the file list was not
                // reread.
                foldOld.Updated = true;

                // With OnlyThisDirectory set, subfolders are not revisited and the subfolder list
                // is left as it was.
                if (OnlyThisDirectory)
                    return;

                // The subfolder list is rebuilt from disk, so names of removed subfolders
                // disappear. Their own entries stay until they are checked and found missing.
                foldOld.scFolders.Clear();
                DirectoryInfo[] dirinfos = di.GetDirectories();
                if (dirinfos != null)
                {
                    foreach (DirectoryInfo diTemp in dirinfos)
                    {
                        foldOld.AddFolder(diTemp.Name);
                        CheckIndexDirectories(diTemp);
                    }
                }
                // Existing folder targets are checked in full, recursing into them too. The
                // Updated check above keeps a folder from being scanned twice.
                foreach (FileShortcut aktSC in foldOld.lShortcuts)
                {
                    if (aktSC.IsFolder && aktSC.DoesExist)
                    {
                        CheckIndexDirectories(new DirectoryInfo(aktSC.Path));
                    }
                }
            }
            catch (DirectoryNotFoundException)
            {
                // Reached when the directory vanished during the scan. The entry is looked up
                // again and flagged Deleted.
                scUnfound.Add(di.FullName);
                // remove existing file entries
                foldOld = GetFileIndexFolder(di.FullName);
                if (foldOld != null)
                    foldOld.Deleted = true;
            }
        }
        /// <summary>
        /// Callback that receives each matching file. The search methods pass null for NodePath and
        /// forward bPreload unchanged.
        /// </summary>
        public delegate void AddImage(FileInfo PoserFile, String NodePath, bool bPreload);

        /// <summary>
        /// A folder matches when its path matches the search text (unless tags only), when
        /// bSearchTagsWithSearchstring is set and its tags match the text, or when any SearchTags
        /// entry appears in its tags as "|tag|". A matching folder reports all its files. Otherwise
        /// each file is tested the same way using its full path and its own tags.
        /// </summary>
        public void Search(String search, AddImage DelegateAddImage, bool bPreload, bool bSearchTagsWithSearchstring, bool bSearchOnlyTags, List<String> SearchTags)
        {
            String sPath = null;

            FileIndexFolder ffoTemp = null;

            EasySearch es = new EasySearch(search);

            
            
            bool bMatch;
            

            foreach (DictionaryEntry de in htFileIndexFolders)
            {
                ffoTemp = (FileIndexFolder)de.Value;
                if (ffoTemp.Deleted) continue;
                sPath = ffoTemp.Path;

                // The path test is skipped when bSearchOnlyTags is set, so only tags can then
                // match.
                bMatch = (!bSearchOnlyTags && es.IsMatch(sPath)) || (bSearchTagsWithSearchstring && es.IsMatch(ffoTemp.Tags));
                // Tags are matched whole. With folder tags "|wood|metal|", the tag "metal" matches
                // through "|metal|", but "met" does not.
                if (!bMatch && SearchTags != null)
                {
                    foreach (String tag in SearchTags)
                    {
                        if (ffoTemp.Tags.Contains("|" + tag + "|"))
                        {
                            bMatch = true;
                            break;
                        }
                    }
                }
                if (bMatch)
                {
                    foreach (String sFilename in ffoTemp.dFilenamesAndTags.Keys)
                    {
                        DelegateAddImage.Invoke(new FileInfo(sPath + Path.DirectorySeparatorChar + sFilename), null, bPreload);
                    }
                }
                else
                {
                    // Files are tested one by one only when the folder itself did not match.
                    foreach (KeyValuePair<String, String> kvp in ffoTemp.dFilenamesAndTags)
                    {
                        bMatch = (!bSearchOnlyTags && es.IsMatch(sPath + Path.DirectorySeparatorChar + kvp.Key)) || (bSearchTagsWithSearchstring && es.IsMatch(kvp.Value));
                        if (!bMatch && SearchTags != null)
                        {
                            foreach (String tag in SearchTags)
                            {
                                if (kvp.Value.Contains("|" + tag + "|"))
                                {
                                    bMatch = true;
                                    break;
                                }

                            }
                        }



                        if (bMatch)
                            DelegateAddImage.Invoke(new FileInfo(sPath + Path.DirectorySeparatorChar + kvp.Key), null, bPreload);
                    }
                }
            }
        }
        /// <summary>
        /// Reports files only from folders whose tags are exactly "|" and are not Deleted, and only
        /// files whose tags are exactly "|". Files stored with "" by AddFile(name) have length 0
        /// and are not reported.
        /// </summary>
        public void SearchUntaggedItems(AddImage DelegateAddImage, bool bPreload)
        {
            
            FileIndexFolder ffoTemp = null;
            
            foreach (DictionaryEntry de in htFileIndexFolders)
            {
                ffoTemp = (FileIndexFolder)de.Value;
                if (ffoTemp.Tags.Length == 1 && !ffoTemp.Deleted)
                {
                    foreach (KeyValuePair<String, String> kvp in ffoTemp.dFilenamesAndTags)
                    {
                        if(kvp.Value.Length == 1)
                            DelegateAddImage.Invoke(new FileInfo(ffoTemp.Path + Path.DirectorySeparatorChar + kvp.Key), null, bPreload);
                    }
                }
            }
        }

        /// <summary>
        /// An empty filter without tags matches everything, and an item whose folder is not
        /// indexed matches by its name only.
        /// </summary>
        public bool MatchesFilter(String Filter, bool bFilterTagsWithFilterstring, bool bFilterOnlyTags, List<String> FilterTags, ContainerImage Test)
        {
            // The filter text is tested first against the full file name or the folder tags, then
            // FilterTags against the folder tags. Only if both fail is the file's own entry
            // checked.
            if (String.IsNullOrWhiteSpace(Filter) && FilterTags == null)
                return true;

            FileIndexFolder ffoTemp = null;

            EasySearch es = new EasySearch(Filter);

            // Test.Path is looked up after lowercasing, so the folder must be indexed under that
            // same path form.
            ffoTemp = GetFileIndexFolder(Test.Path);

            if (ffoTemp == null)
                return !bFilterOnlyTags && es.IsMatch(Test.PoserFileFullname);
            

            bool bMatch;

            bMatch = (!bFilterOnlyTags && es.IsMatch(Test.PoserFileFullname)) || (bFilterTagsWithFilterstring && es.IsMatch(ffoTemp.Tags));
            if (!bMatch && FilterTags != null)
            {
                foreach (String tag in FilterTags)
                {
                    if (ffoTemp.Tags.Contains("|" + tag + "|"))
                    {
                        bMatch = true;
                        break;
                    }
                }
            }
            if (bMatch)
            {
                return true;
            }
            else
            {
                String sFileTags;
                // A file without its own entry fails at this point, even when its folder is
                // indexed.
                if (!ffoTemp.dFilenamesAndTags.TryGetValue(Test.PoserFileName, out sFileTags))
                    sFileTags = null;
                if (sFileTags == null)
                    return false;

                // The name was already tested above, so only the file's tags can match here.
                bMatch = bFilterTagsWithFilterstring && es.IsMatch(sFileTags);
                if (!bMatch && FilterTags != null)
                {
                    foreach (String tag in FilterTags)
                    {
                        if (sFileTags.Contains("|" + tag + "|"))
                        {
                            bMatch = true;
                            break;
                        }

                    }
                }



                    return bMatch;
            }
        }


        /// <summary>
        /// Both paths are lowercased and one trailing separator is dropped. "C:\A\B\" and "C:\A\B"
        /// both become "c:\a\b". When the parent folders differ, the call is passed to MoveFolder.
        /// A path without any separator makes Substring throw, because LastIndexOf returns -1.
        /// </summary>
        public void RenameFolder(String OldPath, String NewPath)
        {
            

            String oldpath;

            if(OldPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                oldpath = OldPath.ToLower();
            else
                oldpath = OldPath.ToLower() + Path.DirectorySeparatorChar;

            oldpath = oldpath.Substring(0, oldpath.Length - 1);

            String newpath;
            if (NewPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                newpath= NewPath.ToLower();
            else
                newpath = NewPath.ToLower() + Path.DirectorySeparatorChar;
            
            newpath = newpath.Substring(0, newpath.Length - 1);
            

            // The parent is taken from the new path; a folder moved to another parent goes
            // through MoveFolder.
            String parentpath = newpath.Substring(0, newpath.LastIndexOf(Path.DirectorySeparatorChar.ToString()));
            if (!parentpath.Equals(oldpath.Substring(0, oldpath.LastIndexOf(Path.DirectorySeparatorChar.ToString()))))
            {
                MoveFolder(oldpath, newpath);
                return;
            }
            // Only the last path segment changes. Renaming "c:\lib\old" to "c:\lib\new" gives
            // "old" and "new" under the parent "c:\lib".
            String oldfoldername = oldpath.Substring(parentpath.Length + 1);
            String newfoldername = newpath.Substring(parentpath.Length + 1);
            FileIndexFolder parent = (FileIndexFolder)htFileIndexFolders[parentpath];
            if (parent != null)
            {
                // The new name replaces the old one at the same position and is stored lowercase.
                int ind = parent.scFolders.IndexOfIgnoreCase(oldfoldername);
                if(ind >= 0)
                    parent.scFolders[ind] = newfoldername;
            }

            RenameFolderRec(oldpath, newpath);
        }

        /// <summary>
        /// Moves the entry from the old key to the new one, sets its Path, and then does the same
        /// for every subfolder listed in its scFolders, depth-first. A branch that is not in the
        /// index stops the walk.
        /// </summary>
        private void RenameFolderRec(String oldpath, String newpath)
        {
            FileIndexFolder fi = (FileIndexFolder)htFileIndexFolders[oldpath];
            if (fi != null)
            {
                htFileIndexFolders.Remove(oldpath);

                fi.Path = newpath;

                htFileIndexFolders[newpath] = fi;

                // Child keys are built from the lowercased names, matching how entries are keyed.
                foreach (String foldername in fi.scFolders)
                {
                    RenameFolderRec(oldpath + Path.DirectorySeparatorChar + foldername.ToLower(), newpath + Path.DirectorySeparatorChar + foldername.ToLower());
                }
            }
        }

        /// <summary>
        /// Removes the folder from its old parent's list, re-keys it with its subfolders, then
        /// checks it at its new place, which lists it under the new parent.
        /// </summary>
        public void MoveFolder(String OldPath, String NewPath)
        {
            Delete(OldPath);
            RenameFolderRec(OldPath.ToLower(), NewPath.ToLower());
            // The re-keyed entry is still flagged Deleted by the call above. CheckIndexDirectories
            // clears that flag when it finds the entry, and CheckIndexDirectory then lists it
            // under its new parent.
            CheckIndexDirectory(new DirectoryInfo(NewPath), true);
        }

        /// <summary>
        /// Returns null when the path is not indexed. Only case is normalized, so a trailing
        /// separator makes the lookup fail.
        /// </summary>
        public FileIndexFolder GetFileIndexFolder(String DirectoryPath)
        {
            return (FileIndexFolder)htFileIndexFolders[DirectoryPath.ToLower()];
        }

        /// <summary>
        /// For an indexed folder, flags it Deleted and drops its name from the parent's subfolder
        /// list. Otherwise it treats the path as a file: the containing folder, found from the text
        /// before the last separator, is rechecked without subfolders. Returns false when neither
        /// is indexed.
        /// </summary>
        public bool Delete(String Path)
        {
            FileIndexFolder ffo;

            ffo = GetFileIndexFolder(Path);
            if (ffo != null)
            {
                // The entry is kept and only flagged. Its subfolders' entries are not flagged.
                ffo.Deleted = true;
            
                DirectoryInfo di = new DirectoryInfo(Path);
                ffo = GetFileIndexFolder(di.Parent.FullName);
                if (ffo != null && ffo.scFolders.IndexOfIgnoreCase(di.Name) >= 0)
                    ffo.scFolders.RemoveAt(ffo.scFolders.IndexOfIgnoreCase(di.Name));
                return true;
            }
            else
            {
                ffo = GetFileIndexFolder(Path.Substring(0, Path.LastIndexOf(System.IO.Path.DirectorySeparatorChar)));
                if (ffo != null)
                {
                    // This recheck rereads files only if the folder is not already marked Updated
                    // and its write time changed, or in background mode.
                    CheckIndexDirectory(new DirectoryInfo(ffo.Path), true);
                    return true;
                }
                else
                {
                    return false;
                }
            }

            
        }
    }

    /// <summary>
    /// One indexed folder: its lowercase path, folder tags, write-time stamp, session flags, files
    /// mapped to tags, subfolder names and shortcuts.
    /// </summary>
    class FileIndexFolder
    {
        public String Path;

        /// <summary>
        /// Pipe-delimited folder tags. "|" means none, and it is never null after construction or
        /// SetFolderTags.
        /// </summary>
        public String Tags;

        /// <summary>
        /// Directory write time in UTC, formatted as yyyyMMddHHmmss. Empty means the folder has not
        /// been scanned yet, which forces the next scan.
        /// </summary>
        public String ChangeTime;
        public String CreationTime;

        /// <summary>
        /// Updated marks the folder as scanned in the current session. Deleted hides it from
        /// Search, SearchUntaggedItems and ToXml.
        /// </summary>
        public bool Updated;
        public bool Deleted;

        /// <summary>
        /// File names keep their original case as keys. Values are tag strings, with "|" meaning
        /// none.
        /// </summary>
        public Dictionary<String, String> dFilenamesAndTags;
        /// <summary>
        /// Subfolder names only, not full paths. Lookups on it ignore case.
        /// </summary>
        public MyStringCollection scFolders;
        public List<FileShortcut> lShortcuts;

        public FileIndexFolder(String folder, String creationTime, String changeTime)
        {
            dFilenamesAndTags = new Dictionary<String, String>();
            scFolders = new MyStringCollection();
            lShortcuts = new List<FileShortcut>();

            // Stored lowercase so that Path matches the Hashtable key form.
            Path = folder.ToLower();
            Tags = "|";
            CreationTime = creationTime;
            ChangeTime = changeTime;
            Updated = false;
            Deleted = false;
        }

        /// <summary>
        /// Stores "" instead of "|", so such files are left out by SearchUntaggedItems.
        /// </summary>
        public void AddFile(String name)
        {
            dFilenamesAndTags[name] = "";
        }

        /// <summary>
        /// Null, "" or "|" all become "|". Longer strings are stored unchanged.
        /// </summary>
        public void AddFile(String name, String tags)
        {
            dFilenamesAndTags[name] = (tags != null && tags.Length > 1) ? tags : "|";
        }

        /// <summary>
        /// Duplicate names, compared without regard to case, are ignored.
        /// </summary>
        public void AddFolder(String path)
        {
            if (!scFolders.ContainsIgnoreCase(path))
                scFolders.Add(path);
        }

        /// <summary>
        /// Wraps the tags in pipes and collapses doubled pipes twice. "a|b" becomes "|a|b|", "|a|"
        /// becomes "|a|", and "" becomes "|".
        /// </summary>
        public void SetFolderTags(String tags)
        {
            if (tags == null)
                Tags = "|";
            else
                Tags = ("|" + tags + "|").Replace("||", "|").Replace("||", "|");
        }

        /// <summary>
        /// Stores the tags exactly as given, with no pipe normalization.
        /// </summary>
        public void SetFileTags(String filename, String tags)
        {
            dFilenamesAndTags[filename] = tags;
        }

        /// <summary>
        /// Resolves the .lnk through the shell and returns the shortcut so the caller can queue or
        /// follow its target.
        /// </summary>
        public FileShortcut AddShortcut(String name, String path, Shell32.Shell shell)
        {
            FileShortcut newFS = new FileShortcut(name, path, shell);
            lShortcuts.Add(newFS);
            return newFS;
        }
        /// <summary>
        /// Rebuilds a shortcut from saved XML without touching the disk.
        /// </summary>
        public void AddShortcut(String name, String path, String isFolderAttribute)
        {
            FileShortcut newFS = new FileShortcut(name, path, isFolderAttribute);
            lShortcuts.Add(newFS);
        }
    }

    /// <summary>
    /// A .lnk file in a folder: its file name, its lowercased target path, whether the target is a
    /// folder, and whether it existed when resolved.
    /// </summary>
    class FileShortcut
    {
        public String Name = null;
        public String Path = null;
        public bool IsFolder = false;
        /// <summary>
        /// Starts true. Only the shell-resolving constructor sets it to false.
        /// </summary>
        public bool DoesExist = true;

        public FileShortcut(String name, String path, Shell32.Shell shell)
        {
            Name = name;

            // The target is read from the .lnk named name inside the directory path and then
            // lowercased.
            Path = Util.GetShortcutTarget(shell, path, name).ToLower();
            // A target that exists as a directory and not as a file counts as a folder. A missing
            // target keeps IsFolder false and sets DoesExist false.
            if (System.IO.Directory.Exists(Path) && !System.IO.File.Exists(Path))
            {
                IsFolder = true;
            }
            else if (System.IO.File.Exists(Path))
            {
                IsFolder = false;
            }
            else
            {
                DoesExist = false;
            }
        }

        public FileShortcut(String name, String path, String pointsToFolder)
        {
            Name = name;
            Path = path.ToLower();
            // Any non-empty attribute value counts as a folder. DoesExist stays true without
            // checking the disk.
            IsFolder = (pointsToFolder != null && pointsToFolder.Length > 0);
        }
    }

    
}
