/*
 * Static helpers shared by the rest of the program. They build per-user file locations on a
 * settings folder taken from the registry or from AppData, and classify files by extension using
 * lists built lazily and cached in static fields. They also read typed application settings with
 * fallbacks, save and load flat XML and gzip text, and load thumbnails. A thumbnail can come from
 * a .rsr file, whose picture is converted to a .png saved beside it. The path properties append
 * folder names directly to SettingsPath, so they assume it ends with a directory separator, as the
 * default does.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows;
using System.DirectoryServices;
using System.Text;
using Shell32;
using System.IO.Compression;

namespace Advanced_Library
{
    class Util
    {
        /// <summary>
        /// Saved directly under SettingsPath by SaveFileIndex.
        /// </summary>
        internal const string FileIndexFilename = "library_index.xml";
        /// <summary>
        /// Passed to FileIndexer.ToXml as the version of the saved index.
        /// </summary>
        internal const string VersionXmlIndex = "1.3";
        /// <summary>
        /// Bare file names; helpers here that take a name without a path, such as
        /// LoadXmlSettingsFlat, prefix it with SettingsPath.
        /// </summary>
        internal const string RUNTIMESETTINGS_XML = "RuntimeSettings.xml";
        internal const string IMAGE_MAPPING_XML = "library_image_mapping.xml";
        internal const string CONTEXT_MENU_CONTENT_XML = "context_menu_setting_content.xml";
        internal const string CONTEXT_MENU_LIBRARY_XML = "context_menu_setting_library.xml";
        internal const string REFERENCES_RUNTIME_EXCLUDE_FILENAME = "references_exclude.xml";
        internal const string TOOLSTRIP_LOCATION_XML = "toolstrip_settings.xml";
        internal const string LIBRARY_CATEGORIES_XML = "library_categories.xml";
        internal const string KEYBOARD_SHORTCUTS_XML = "keyboard_shortcuts.xml";
        internal const string PYTHON_SHORTCUTS_XML = "python_shortcuts.xml";
        internal const string TAG_SHORTCUTS_XML = "tag_shortcuts.xml";
        private static List<string> _UncompressedPoserFileExtensions = null;
        private static List<string> UncompressedPoserFileExtensions
        {
            get
            {
                // Filled on first access and reused afterwards. The same list instance is returned
                // every time, so a caller that changes it changes it for all later calls.
                if (_UncompressedPoserFileExtensions == null)
                {
                    _UncompressedPoserFileExtensions = new List<string>(new string[] 
                    { 
                        ".cm2",
                        ".cr2",
                        ".fc2",
                        ".hr2",
                        ".hd2",
                        ".lt2",
                        ".mt5",
                        ".mc6",
                        ".pz2", 
                        ".pp2",
                        ".pz3"
                    });
                }
                return _UncompressedPoserFileExtensions;
            }
        }
        private static List<string> _CompressedPoserFileExtensions = null;
        private static List<string> CompressedPoserFileExtensions
        {
            get
            {
                // IsCompressedFileExtension matches only these 11 entries.
                if (_CompressedPoserFileExtensions == null)
                {
                    _CompressedPoserFileExtensions = new List<string>(new string[] 
                    { 
                        ".cmz",
                        ".crz",
                        ".fcz",
                        ".hrz",
                        ".hdz",
                        ".ltz",
                        ".mz5",
                        ".mcz",
                        ".p2z",
                        ".ppz",
                        ".pzz"
                    });
                }
                return _CompressedPoserFileExtensions;
            }
        }

        private static List<string> _PoserFileExtensions = null;
        private static List<string> PoserFileExtensions
        {
            get
            {
                if (_PoserFileExtensions == null)
                {
                    // Copies the uncompressed list before AddRange so that list itself stays
                    // unchanged. The result holds 22 entries, the uncompressed ones first.
                    _PoserFileExtensions = new List<string>(UncompressedPoserFileExtensions);
                    _PoserFileExtensions.AddRange(CompressedPoserFileExtensions);
                }
                return _PoserFileExtensions;
            }
        }

        private static List<string> _PoserGeometryFileExtensions = null;
        private static List<string> PoserGeometryFileExtensions
        {
            get
            {
                if (_PoserGeometryFileExtensions == null)
                {
                    // Three uncompressed extensions, each with its compressed partner;
                    // IsPoserGeometryFileExtension matches only these.
                    _PoserGeometryFileExtensions = new List<string>(new string[] 
                    { 
                        ".cr2",
                        ".crz",
                        ".hr2",
                        ".hrz",
                        ".pp2",
                        ".ppz"
                    });
                }
                return _PoserGeometryFileExtensions;
            }
        }

        /// <summary>
        /// Filled at class load, unlike the lazy lists above; here only GetIndexerFileFilter reads
        /// it.
        /// </summary>
        private static List<string> StudioFileExtensions = new List<string>(new string[] { ".daz", ".ds", ".dsb", ".dsa", ".dse", ".dae", ".dsf", ".gfa" });
        
        /// <summary>
        /// Create a filter for the indexer. Contains all loadable file extensions separated by a dot.
        /// </summary>
        /// <returns></returns>
        public static string GetIndexerFileFilter()
        {
            // Each extension already starts with a dot, so appending them with no separator gives
            // a dot-separated string such as ".cm2.cr2...". The trailing dot after ".avi" means
            // every extension in the result is followed by a dot.
            StringBuilder filter = new StringBuilder();
            foreach (string ext in PoserFileExtensions)
            {
                filter.Append(ext);
            }
            foreach (string ext in StudioFileExtensions)
            {
                filter.Append(ext);
            }
            filter.Append(".jpg.avi.");
            return filter.ToString();
        }

        internal static string SettingsPath
        {
            get
            {
                // The registry value is used as-is when present. A missing key, a missing value
                // (ToString on the null from GetValue throws, and the catch absorbs it) or any
                // registry error falls back to the Advanced_Library folder under AppData, with a
                // trailing separator.
                string config = string.Empty;
                try
                {
                    RegistryKey key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\zenlalia\\Advanced Library");
                    if (key != null)
                        config = (key.GetValue("ConfigurationDir")).ToString();
                }
                catch { }
                if (string.IsNullOrEmpty(config))
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Advanced_Library" + Path.DirectorySeparatorChar;
                }
                else
                    return config;
            }
            // Creates the key if absent and stores the value unchanged, with no separator added.
            // The getter reads the registry on every access, so later path lookups see the new
            // value at once.
            set
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.CreateSubKey("Software\\zenlalia\\Advanced Library");
                key.SetValue("ConfigurationDir", value);
            }
        }

        internal static void CreateSettingsFolders()
        {
            // CreateDirectory also makes missing parent folders and does nothing for folders that
            // already exist, so repeated calls are harmless.
            Directory.CreateDirectory(Util.IndexerPath);
            Directory.CreateDirectory(Util.ImagesPath);
            Directory.CreateDirectory(Util.ResourcePath);
            Directory.CreateDirectory(Util.ReferencesLogPath);
        }

        internal static string IndexerPath
        {
            get
            {
                // With the default settings folder this gives "...\Advanced_Library\indexer\";
                // each of these folder paths ends in a separator, ready for a file name.
                return Util.SettingsPath + "indexer" + Path.DirectorySeparatorChar;
            }
        }

        internal static string ImagesPath
        {
            get
            {
                return Util.SettingsPath + "images" + Path.DirectorySeparatorChar;
            }
        }
        internal static string ResourcePath
        {
            get
            {
                return Util.SettingsPath + "res" + Path.DirectorySeparatorChar;
            }
        }
        internal static string ReferencesLogPath
        {
            get
            {
                return Util.SettingsPath + "log" + Path.DirectorySeparatorChar;
            }
        }

        public static XmlDocument CreateEmptyXml()
        {
            XmlDocument xDoc = new XmlDocument();
            // Same empty-root shape that SaveXmlSettingsFlat writes and LoadXmlSettingsFlat
            // queries with "/root/...".
            xDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root></root>");
            return xDoc;
        }

        public static XmlDocument LoadOrCreateXml(string filename)
        {
            // Never throws on bad input: a missing file, an unreadable file or malformed XML each
            // yield a document holding only an empty root.
            XmlDocument xDoc = CreateEmptyXml();
            try{
                if(File.Exists(filename))
                {
                    // With no resolver, loading does not fetch external DTDs or entities that the
                    // file refers to.
                    xDoc.XmlResolver = null;
                    xDoc.Load(filename);
                }
                else
                    xDoc = CreateEmptyXml();
            }
            catch
            {
                xDoc = CreateEmptyXml();
            }
            return xDoc;
        }

        #region Settings Conversion Helpers

        #region Import/Export Settings

        /// <summary>
        /// Falls back to Keys.None when the name is unknown, when the value is null, or when the
        /// stored object is not a Keys value.
        /// </summary>
        public static Keys ImportKeys(string SettingName)
        {
            SettingsPropertyValue pv = Advanced_Library.Properties.Settings.Default.PropertyValues[SettingName];
            if(pv == null || pv.PropertyValue == null)
                return Keys.None;
            try
            {
                return (Keys)pv.PropertyValue;
            }
            catch
            {
                return Keys.None;
            }
        }

        public static void Export(string SettingName, object Value)
        {
            // Only assigns the in-memory setting; this method does not call Save.
            Advanced_Library.Properties.Settings.Default[SettingName] = Value;
        }

        public static bool ImportBool(string SettingName, bool Default)
        {
            SettingsPropertyValue pv = Advanced_Library.Properties.Settings.Default.PropertyValues[SettingName];
            if(pv == null)
                return Default;
            try
            {
                // The null test sits inside the try, so it and a failed unbox both end in Default.
                if(pv.PropertyValue == null)
                    return Default;
                return (bool)pv.PropertyValue;
            }
            catch
            {
                return Default;
            }
        }

        public static bool ImportBool(string SettingName)
        {
            return ImportBool(SettingName, false);
        }

        /// <summary>
        /// There is no explicit null check on the value here: unboxing null to int throws, and the
        /// catch returns Default. ImportUShort, ImportColor, ImportPoint and ImportSize work the
        /// same way.
        /// </summary>
        public static int ImportInt(string SettingName, int Default)
        {
            SettingsPropertyValue pv = Advanced_Library.Properties.Settings.Default.PropertyValues[SettingName];
            if(pv == null)
                return Default;
            try
            {
                return (int)pv.PropertyValue;
            }
            catch
            {
                return Default;
            }
        }

        public static ushort ImportUShort(string SettingName, ushort Default)
        {
            SettingsPropertyValue pv = Advanced_Library.Properties.Settings.Default.PropertyValues[SettingName];
            if (pv == null)
                return Default;
            try
            {
                // The unbox needs the stored object to be exactly a ushort; a boxed int, even one
                // holding 5, throws InvalidCastException and yields Default.
                return (ushort)pv.PropertyValue;
            }
            catch
            {
                return Default;
            }
        }

        public static Color ImportColor(string SettingName, Color Default)
        {
            SettingsPropertyValue pv = Advanced_Library.Properties.Settings.Default.PropertyValues[SettingName];
            if(pv == null)
                return Default;
            try
            {
                return (Color)pv.PropertyValue;
            }
            catch
            {
                return Default;
            }
        }

        public static Point ImportPoint(string SettingName)
        {
            // Point.Empty, which is (0,0), serves as the fallback.
            return ImportPoint(SettingName, Point.Empty);
        }

        public static Point ImportPoint(string SettingName, Point Default)
        {
            SettingsPropertyValue pv = Advanced_Library.Properties.Settings.Default.PropertyValues[SettingName];
            if(pv == null)
                return Default;
            try
            {
                return (Point)pv.PropertyValue;
            }
            catch
            {
                return Default;
            }
        }

        public static Size ImportSize(string SettingName, Size Default)
        {
            SettingsPropertyValue pv = Advanced_Library.Properties.Settings.Default.PropertyValues[SettingName];
            if(pv == null)
                return Default;
            try
            {
                return (Size)pv.PropertyValue;
            }
            catch
            {
                return Default;
            }
        }

        public static string ImportStringEmpty(string SettingName)
        {
            try
            {
                // An unknown name throws on the null entry and a non-string value fails the cast,
                // and both return an empty string. A stored null passes the cast and is returned
                // as null.
                return (string)(Advanced_Library.Properties.Settings.Default.PropertyValues[SettingName].PropertyValue);
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion Import/Export Settings

        #region Helper functions created in 1.7.36

        /// <summary>
        /// Reads a gzip compressed file as text, one character per byte.
        /// </summary>
        internal static string ReadAllCompressedText(string Filename)
        {
            FileStream fs = new FileStream(Filename, FileMode.Open);
            GZipStream zip = new GZipStream(fs, CompressionMode.Decompress);
            // Initial capacity of 1,048,576 characters; the builder grows past that when needed.
            // Each decompressed byte becomes one char with the same value, 0 to 255.
            StringBuilder sb = new StringBuilder(1048576);
            int b;
            try
            {
                while ((b = zip.ReadByte()) > 0)
                {
                    sb.Append((char)b);
                }
            }
            finally
            {
                // The finally closes both streams even when reading throws.
                zip.Close();
                fs.Close();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes text gzip compressed, one byte per character.
        /// </summary>
        internal static void WriteAllCompressedText(string filename, string content)
        {
            // FileMode.Create overwrites an existing file.
            FileStream fs = new FileStream(filename, FileMode.Create);
            GZipStream zip = new GZipStream(fs, CompressionMode.Compress);
            for (int i = 0; i < content.Length; i++)
                zip.WriteByte((byte)content[i]);
            zip.Flush();
            fs.Flush();
            // Closing the GZipStream writes the remaining compressed data and the gzip footer
            // before the file is closed.
            zip.Close();
            fs.Close();
        }

        internal static bool IsCompressedFile(string Filename)
        {
            // FileInfo.Extension keeps the dot and the original case, and the comparisons below
            // are case-sensitive, so "A.CRZ" does not match ".crz". The same holds for the other
            // Is...File helpers.
            return IsCompressedFileExtension(new FileInfo(Filename).Extension);
        }

        internal static bool IsCompressedFileExtension(string Extension)
        {
            foreach (string ext in CompressedPoserFileExtensions)
            {
                if (ext.Equals(Extension))
                    return true;
            }
            return false;
        }

        internal static bool IsPoserFile(string Filename)
        {
            return IsPoserFileExtension(new FileInfo(Filename).Extension);
        }

        internal static bool IsPoserFileExtension(string Extension)
        {
            foreach (string ext in PoserFileExtensions)
            {
                if (ext.Equals(Extension))
                    return true;
            }
            return false;
        }

        internal static bool IsPoserGeometryFile(string Filename)
        {
            return IsPoserGeometryFileExtension(new FileInfo(Filename).Extension);
        }

        internal static bool IsPoserGeometryFileExtension(string Extension)
        {
            foreach (string ext in PoserGeometryFileExtensions)
            {
                if (ext.Equals(Extension))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Compresses all lines of a flat (non-hierarchic) xml file within one string
        /// </summary>
        /// <param name="Settings">the lines to be stored.</param>
        /// <param name="FilenameWithoutPath">the full filename of the file to be stored.</param>
        /// <param name="Elementname">the name of the xml-element to contain each string.</param>
        internal static void SaveXmlSettingsFlat(List<string> Settings, string FilenameWithoutPath, string Elementname)
        {
            // The file is rebuilt from scratch and overwritten on each call. InnerText stores each
            // string as text, so "a<b" is escaped rather than read as markup.
            string Filename = Util.SettingsPath + FilenameWithoutPath;
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root></root>");
            XmlElement root = xDoc.DocumentElement;
            XmlElement settingnode;
            foreach (string setting in Settings)
            {
                settingnode = xDoc.CreateElement(Elementname);
                settingnode.InnerText = setting;
                root.AppendChild(settingnode);
            }
            xDoc.Save(Filename);
        }

        /// <summary>
        /// Loads all xml-elements named ElementName into a list.
        /// </summary>
        /// <param name="FilenameWithoutPath">The filename (only name of file) of the xml-file to load.</param>
        /// <param name="ElementName">Each strings of this elements' innertext will be loaded.</param>
        /// <returns></returns>
        internal static List<string> LoadXmlSettingsFlat(string FilenameWithoutPath, string ElementName)
        {
            string Filename = Util.SettingsPath + FilenameWithoutPath;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            List<string> result = new List<string>();
            try
            {
                // A missing or malformed file yields an empty list instead of throwing.
                xDoc.Load(Filename);
            }
            catch { return result; }
            // The absolute path matches only direct children of a root element named "root". A
            // file whose root has another name yields an empty list.
            foreach (XmlNode node in xDoc.DocumentElement.SelectNodes("/root/" + ElementName))
            {
                result.Add(node.InnerText);
            }
            return result;
        }

        /// <summary>
        /// Loads the index from disk.
        /// </summary>
        /// <returns>the fileindex.</returns>
        internal static FileIndexer LoadFileIndex()
        {
            // Returns a new FileIndexer; this method itself reads no file.
            return new FileIndexer();
        }
        /// <summary>
        /// Saves the filelist to disk.
        /// </summary>
        internal static void SaveFileIndex(FileIndexer fix)
        {
            // By default unscanned files are left out of the saved index.
            SaveFileIndex(fix, false);
        }

        internal static void SaveFileIndex(FileIndexer fix, bool bSaveUnscannedFiles)
        {
            // Overwrites the index file under SettingsPath with the XML that ToXml builds for this
            // version string.
            fix.ToXml(VersionXmlIndex, bSaveUnscannedFiles).Save(Util.SettingsPath + FileIndexFilename);
            
        }

        #endregion Helper functions created in 1.7.36

        #region Key Codes

        /// <summary>
        /// Same bits as the Keys.Alt, Keys.Control and Keys.Shift modifier flags.
        /// </summary>
        internal const int KEY_ALT = 0x00040000;
        internal const int KEY_CTRL = 0x00020000;
        internal const int KEY_SHIFT = 0x00010000;

        internal static Keys KeyCode(Keys keys)
        {
            // Clears the modifier bits and leaves the key code; for example, Keys.Control | Keys.S
            // gives Keys.S.
            return keys & ~(Keys.Control | Keys.Alt | Keys.Shift);
        }

        #endregion Key Codes

        #endregion Settings Conversion Helpers

        #region Helper Functions

        public static string EncodeForXpath(string s)
        {
            // "&" is replaced first so the "&" of an added "&apos;" is not encoded again; decoding
            // runs in the reverse order. Example: "Tom's & Co" becomes "Tom&apos;s &amp; Co".
            return s.Replace("&", "&amp;").Replace("'", "&apos;");
        }

        public static string DecodeFromXpath(string s)
        {
            // Undoes EncodeForXpath in reverse order: "&amp;apos;" turns into the literal text
            // "&apos;", not into "'", so encoded text round-trips.
            return s.Replace("&apos;", "'").Replace("&amp;", "&");
        }

        public static void OpenWindowsExplorer(string path)
        {
            // The method returns once the process is launched and does not wait for the window.
            Process windowsExplorer = new Process();
            windowsExplorer.EnableRaisingEvents = false;
            windowsExplorer.StartInfo.FileName = "explorer.exe";
            windowsExplorer.StartInfo.Arguments = path;
            windowsExplorer.StartInfo.CreateNoWindow = false;
            windowsExplorer.StartInfo.UseShellExecute = true;
            windowsExplorer.StartInfo.RedirectStandardOutput = false;
            windowsExplorer.StartInfo.RedirectStandardInput = false;
            windowsExplorer.StartInfo.RedirectStandardError = false;
            // now start the application
            windowsExplorer.Start();
        }

        public static IntPtr GetPoserWindowHandle(Form parentFormForMessageBox)
        {
            IntPtr hWnd = IntPtr.Zero;
            // The second process name is tried only when the first finds nothing. Only the first
            // match's MainWindowHandle is used.
            Process[] p = Process.GetProcessesByName("Poser");
            if(p.Length == 0)
                p = Process.GetProcessesByName("PoserPro");

            if(p.Length > 0)
                hWnd = p[0].MainWindowHandle;

            // A process with no main window also gives IntPtr.Zero and shows this box, so callers
            // must check the result for IntPtr.Zero.
            if(hWnd == IntPtr.Zero)
            {
                MessageBox.Show(parentFormForMessageBox, "Poser (Pro) is not running.", "Poser not running", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return hWnd;
        }

        public static void CreateShortcut(Shell32.Shell Shell, string ShortcutDirectory, string ShortcutName, string TargetDirectory, string TargetName)
        {
            CreateShortcut(Shell, ShortcutDirectory, ShortcutName, TargetDirectory, TargetName, null);
        }

        public static void CreateShortcut(Shell32.Shell Shell, string ShortcutDirectory, string ShortcutName, string TargetDirectory, string TargetName, string Arguments)
        {
            // An empty .lnk file is written first, overwriting any existing one, so that ParseName
            // can find an item whose link object can then be filled in and saved.
            string shortcutFile = Path.Combine(ShortcutDirectory, ShortcutName) + ".lnk";
            StreamWriter sw = new StreamWriter(shortcutFile, false);
            sw.Close();
            Folder dir = Shell.NameSpace(ShortcutDirectory);
            FolderItem fi = dir.ParseName(ShortcutName + ".lnk");
            ShellLinkObject link = (ShellLinkObject)fi.GetLink;
            link.Path = Path.Combine(TargetDirectory, TargetName);
            link.WorkingDirectory = TargetDirectory;
            // A null Arguments leaves the link's arguments untouched.
            if(Arguments != null)
                link.Arguments = Arguments;
            link.Save(shortcutFile);
        }

        public static string GetShortcutTarget(Shell32.Shell Shell, string ShortcutDirectory, string ShortcutName)
        {
            Folder dir = Shell.NameSpace(ShortcutDirectory);
            // Unlike CreateShortcut, ShortcutName here must already include ".lnk", because
            // nothing is appended.
            FolderItem fi = dir.ParseName(ShortcutName);
            ShellLinkObject link = (ShellLinkObject)fi.GetLink;
            return link.Path;
        }

        /// <summary>
        /// Reserved characters become "%" plus the lowercase hex code with no padding, e.g. ' '
        /// gives "%20" and '/' gives "%2f". Other ASCII passes through unchanged; each UTF-8 byte
        /// of any other character becomes "%" plus its hex code, e.g. U+00E9 gives "%c3%a9".
        /// </summary>
        public static string EncodeUtfUriComponent(string s)
        {
            string result = string.Empty;
            for (int count = 0; count < s.Length; count++)
            {
                var c = s[count];

                // determine if this is a uri component that needs to be encoded
                if (" !#$%&'()*+,/:;=?@[]".IndexOf(c) >= 0)
                {
                    result += "%" + Convert.ToString((int)c, 16);
                }
                    // single byte
                else if (c < 0x80)
                {
                    result += c.ToString();
                }
                    // double-byte
                else if (c > 0x7F && c < 0x800)
                {
                    result += "%" + Convert.ToString(0xC0 | (c >> 6), 16);
                    result += "%" + Convert.ToString(0x80 | (c & 0x3F), 16);
                }
                    // triple-byte
                else
                {
                    // Worked example for U+20AC: 0xE0|(0x20AC>>12) gives e2, 0x80|(0x82&0x3F)
                    // gives 82 and 0x80|0x2C gives ac, so the result is "%e2%82%ac".
                    result += "%" + Convert.ToString(0xE0 | (c >> 12), 16);
                    result += "%" + Convert.ToString(0x80 | ((c >> 6) & 0x3F), 16);
                    result += "%" + Convert.ToString(0x80 | (c & 0x3F), 16);
                }
            }

            return result;
        }

        /// <summary>
        /// Shared by all callers. While it is true, IsNotHidden returns true for every entry and
        /// IsHidden returns false, whatever the Hidden attribute says.
        /// </summary>
        public static bool ShowHiddenFolders = true;
        public static bool IsHidden(DirectoryInfo di)
        {
            return !IsNotHidden(di);
        }

        public static bool IsHidden(FileSystemInfo di)
        {
            return !IsNotHidden(di);
        }

        public static bool IsNotHidden(DirectoryInfo di)
        {
            return ((ShowHiddenFolders) || ((di.Attributes & FileAttributes.Hidden) == 0));
        }

        public static bool IsNotHidden(FileSystemInfo di)
        {
            return ((ShowHiddenFolders) || ((di.Attributes & FileAttributes.Hidden) == 0));
        }

        /// <summary>
        /// Returns the image for the file named by path plus extension, or null. A media file loads
        /// its cached .tnalpng or the file itself. Any other file looks for path.png, then
        /// path.alpng, then path+extension.png. When none of these exists and bConvertRSR is set,
        /// it first converts path.rsr to path.png. A positive dimension scales the result to a
        /// square of that size.
        /// </summary>
        public static System.Drawing.Image GetImage(string path, string extension, bool bConvertRSR, int dimension)
        {
            bool bMedia = false;
            bool bFileExistsSoPng = false;
            bool bFileExistsAlPng = false;
            bool bFileExistsSrPng = false;
            // Contains is a substring test, so ".jpg" and ".avi" match. The length check stops an
            // empty extension from matching, since every string contains the empty string.
            if (extension.Length > 0 && ".jpg.avi".Contains(extension))
            {
                bMedia = true;
            }
            else
            {
                bFileExistsSoPng = File.Exists(path + @".png");
                // Each later file is looked for only when the one before is missing. The third
                // check ignores the .png result, but the loading branch below prefers .png anyway.
                if (!bFileExistsSoPng)
                    bFileExistsAlPng = File.Exists(path + @".alpng");
                if (!bFileExistsAlPng)
                    bFileExistsSrPng = File.Exists(path + extension + @".png");
            }
            // Conversion runs only when no image exists yet. On success and on a failed decode
            // alike, a .png is written, so later calls find it and skip this block.
            if (!bMedia && !(bFileExistsSoPng || bFileExistsAlPng || bFileExistsSrPng) && bConvertRSR && File.Exists(path + @".rsr"))
            {
                FileStream br = null;
                try
                {
                    br = new FileStream(path + @".rsr", FileMode.Open, FileAccess.Read);
                    // The file opens with two big-endian 32-bit values; bytes 00 00 01 00, for
                    // example, give 256. catalogOffset is the base for the record data read later,
                    // and rawCatalogOffset is where catalogSize and the entry count are read.
                    int catalogOffset = ((br.ReadByte() * 256 + br.ReadByte()) * 256 + br.ReadByte()) * 256 + br.ReadByte();
                    int rawCatalogOffset = ((br.ReadByte() * 256 + br.ReadByte()) * 256 + br.ReadByte()) * 256 + br.ReadByte();
                    br.Position = rawCatalogOffset + 24;
                    int catalogSize = br.ReadByte() * 256 + br.ReadByte();
                    br.Position = rawCatalogOffset + catalogSize;
                    int catalogEntries = br.ReadByte() * 256 + br.ReadByte();
                    string key = null;
                    int ccnt = 0;
                    int recordPosition = 0;
                    // Each pass reads a 4-character key, skips 2 bytes, and turns the next 16-bit
                    // value plus rawCatalogOffset + catalogSize into recordPosition. Because the
                    // test is <=, at most catalogEntries + 1 entries are read before giving up.
                    while (ccnt <= catalogEntries && !"PICT".Equals(key))
                    {
                        key = new String((char)br.ReadByte(), 1) + new String((char)br.ReadByte(), 1) + new String((char)br.ReadByte(), 1) + new String((char)br.ReadByte(), 1);
                        br.Position = br.Position + 2;
                        // Skip together with length
                        recordPosition = br.ReadByte() * 256 + br.ReadByte() + rawCatalogOffset + catalogSize;
                        ccnt++;
                    }
                    int offset = 0;
                    // -2 marks "no PICT entry", so the length > 0 test below skips decoding and
                    // the placeholder is saved.
                    int length = -2;
                    if ("PICT".Equals(key))
                    {
                        br.Position = recordPosition;
                        br.Position = br.Position + 5;
                        // A 24-bit big-endian offset relative to catalogOffset; the 32-bit length
                        // is read at that spot.
                        offset = (br.ReadByte() * 256 + br.ReadByte()) * 256 + br.ReadByte();
                        br.Position = catalogOffset + offset;
                        length = ((br.ReadByte() * 256 + br.ReadByte()) * 256 + br.ReadByte()) * 256 + br.ReadByte();
                    }
                    br.Position = catalogOffset + offset + 10;
                    Bitmap b = null;
                    // The bounds test keeps the read inside the file. Otherwise b stays null.
                    if (length > 0 && length <= br.Length - br.Position)
                    {
                        byte[] pict = new byte[length];
                        br.Read(pict, 0, length);
                        br.Close();
                        b = RSRConvert(pict);
                    }
                    br.Close();
                    if (b != null)
                    {
                        b.Save(path + @".png");
                        bFileExistsSoPng = true;
                    }
                    else
                    {
                        // When decoding yields null, a placeholder image from the resources is
                        // saved as path.png, so this file is not converted again on later calls.
                        Advanced_Library.Properties.Resources.could_not_convert_rsr.Save(path + @".png");
                        bFileExistsSoPng = true;
                    }
                }
                catch(Exception ex)
                {
                    Trace.WriteLine("Problem with RSR conversion: " + path + ".rsr");
                    Trace.WriteLine(ex.ToString());
                    if (br != null)
                        br.Close();
                }
             
            }
            if(bMedia || bFileExistsSoPng || bFileExistsAlPng || bFileExistsSrPng)
            {
                FileStream fs = null;
                Image img = null;
                try
                {
                    // For media, the cached .tnalpng is preferred over the original file.
                    // FileShare.ReadWrite lets the file open even while another process has it
                    // open for writing.
                    if(bMedia && File.Exists(path + @".tnalpng"))
                        fs = new FileStream(path + @".tnalpng", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 124000);
                    else
                        if(bMedia)
                            fs = new FileStream(path + extension, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 124000);
                        else if(bFileExistsSoPng)
                            fs = new FileStream(path + @".png", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 124000);
                        else if(bFileExistsAlPng)
                            fs = new FileStream(path + @".alpng", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 124000);
                        else
                            fs = new FileStream(path + extension + @".png", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 124000);
                        
                    // It appears that if an exception occurs in FromStream, the file remains locked, therefore clone it first.
                    try
                    {
                        using (Image loaded = Image.FromStream(fs, false, false))
                            img = (Image)(loaded.Clone());
                    }
                    catch { }

                    // A decode failure in the inner try leaves img null, which skips scaling and
                    // returns null.
                    if(img != null)
                    {
                        // Images larger than dimension are shrunk; media thumbnails are cached on disk.
                        if(dimension > 0)
                        {
                            // GetThumbnailImage receives dimension for both sides, so a non-square
                            // image is stretched to a square; 200x100 with dimension 64 gives
                            // 64x64. The cache is written only for media and only when no .tnalpng
                            // exists, so the next call loads the small cached file.
                            if(img.Height > dimension || img.Width > dimension)
                            {
                                try
                                {
                                    Image full = img;
                                    img = img.GetThumbnailImage(dimension, dimension, null, IntPtr.Zero);
                                    full.Dispose();
                                    if(bMedia)
                                    {
                                        if(!File.Exists(path + @".tnalpng"))
                                            img.Save(path + @".tnalpng", System.Drawing.Imaging.ImageFormat.Png);
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else if(img.Height < dimension && img.Width < dimension)
                            {
                                Image small = img;
                                img = img.GetThumbnailImage(dimension, dimension, null, IntPtr.Zero);
                                small.Dispose();
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // Load or scaling errors are only logged; the method still returns whatever
                    // img holds, which may be null.
                    Trace.WriteLine("Could not load image: " + path + @".(al)png");
                    Trace.WriteLine(ex.ToString());
                }

                // The stream stays open until here, after decoding and scaling have finished.
                if(fs != null)
                    fs.Close();
                return img;
            }
            return null;
        }

        /**
         * Convert the PICT data of an original Poser .rsr thumbnail to a bitmap.
         * 
         * @param content the PICT resource data
         * @return the bitmap, or null if the format is not supported
         */
        private static Bitmap RSRConvert(byte[] content)
        {
            // Scans for the first byte with value 154 and moves offset 7 past it. A 152 or 153
            // found earlier returns null. If no 154 is present, offset ends at content.Length and
            // the header reads below throw, which GetImage's handler catches.
            int offset = 0;
            for (; offset < content.Length; offset++)
            {
                if (content[offset] == 154)
                {
                    offset = offset + 7;
                    break;
                }
                else if (content[offset] == 152 || content[offset] == 153)
                {
                    return null;
                }
            }
            // Big-endian 16-bit values. Only a height of 91 is accepted, and pwidth takes that
            // value as the row length in pixels.
            int width = content[4 + offset] * 256 + content[5 + offset];
            int height = content[6 + offset] * 256 + content[7 + offset];
            if (height != 91)
                return null;
            int pwidth = height; // Only for 91x91!!
            int dataoffset = 62 + offset;
            // Header fields sit at fixed distances from offset: bits per pixel at +27, and the
            // alpha flag is set when the byte at +29 equals 4. Pixel data starts at offset + 62.
            int bitsperpixel = content[27 + offset];
            bool alpha = content[29 + offset] == 4;
            int bytesperpixel = content[31 + offset];
            Bitmap b = new Bitmap(height, width);
            int p = dataoffset;
            int scanlineoffset = 0;
            if (bitsperpixel == 32)
            {
                int offs = 0;
                int length = 0;
                int nBytes = (alpha ? 4 : 3);
                byte[] values = new byte[(pwidth + 1) * width * nBytes]; // * 3 for RGB // 1.8.0: *nBytes because of alpha
                for (int y = 0; y < width; y++)
                {
                    offs = y * height * nBytes;
                    // Each row begins with a big-endian 16-bit count of packed bytes, and p jumps
                    // past them before they are unpacked from si.
                    length = content[p++] * 256 + content[p++];
                    int si = p;
                    p += length;
                    for (int x = 0; x < length; )
                    {
                        // A flag byte with the high bit clear copies the next flag+1 bytes
                        // literally; 0x02 copies 3 bytes.
                        if ((content[si + x] & 0x80) == 0)
                        {
                            // Non RLE - but why do we have this?
                            int runLength = content[si + x] + 1;
                            x++;
                            for (int ik = 0; ik < runLength; ik++)
                                values[offs++] = content[si + x++];
                        }
                        else
                        {
                            // A flag byte with the high bit set repeats the next byte (flag ^
                            // 0xFF) + 2 times; 0xFE gives 3 copies and 0x81 gives 128.
                            int runLength = ((byte)(content[si + x] ^ 0xFF)) + 2;
                            x++;
                            for (int ik = 0; ik < runLength; ik++)
                            {
                                values[offs++] = content[si + x];
                            }
                            x++;
                        }
                    }
                }
                // Each unpacked row holds separate planes of pwidth bytes. With alpha the first
                // plane feeds alpha, so the color planes start one plane later; without alpha the
                // first plane is red.
                if (alpha)
                {
                    scanlineoffset = pwidth;
                }
                int scanlineoffset1 = scanlineoffset;
                int scanlineoffset2 = scanlineoffset + pwidth;
                int scanlineoffset3 = scanlineoffset + pwidth + pwidth;
                int scanlineoffset4 = scanlineoffset + pwidth + pwidth + pwidth;
                for (int y = 0; y < width; y++)
                {
                    for (int x = 0; x < pwidth; x++)
                    {
                        if (alpha)
                        {
                            int offset2 = y * pwidth * 4;
                            // Alpha is inverted: a stored 0 gives 255, which is opaque. For x=5,
                            // y=2: offset2 = 2*91*4 = 728, so alpha comes from values[733] and red
                            // from values[5+91+728] = values[824].
                            Color c = Color.FromArgb(255 - values[x + offset2],
                                values[x + scanlineoffset1 + offset2], 
                                values[x + scanlineoffset2 + offset2],
                                values[x + scanlineoffset3 + offset2]);
                            b.SetPixel(x, y, c);
                        }
                        else
                        {
                            // Without alpha a row spans three planes, so offset2 = y*273 and red,
                            // green and blue sit at x, x+91 and x+182 within it.
                            int offset2 = y * pwidth * 3;
                            Color c = Color.FromArgb(values[x + scanlineoffset1 + offset2],
                                values[x + scanlineoffset2 + offset2],
                                values[x + scanlineoffset3 + offset2]);
                            b.SetPixel(x, y, c);
                        }
                    }
                }
            }
            else if (bitsperpixel == 16)
            {
                int value = content[p];
                int offs = 0;
                int length = 0;
                int rowBufferSize = 4 * pwidth * 16 / 8;
                byte[] packedRow = new byte[rowBufferSize];
                byte[] values = new byte[(pwidth + 1) * width * 16 / 8];
                for (int y = 0; y < width; y++)
                {
                    int offs3 = y * pwidth;
                    offs = y * pwidth * 2;
                    // At this depth the row's packed byte count is a single byte, and the packed
                    // bytes are first copied into packedRow.
                    length = content[p++];
                    for (int i = 0; i < length; i++)
                    {
                        packedRow[i] = content[p++];
                    }
                    for (int x = 0; x < length;)
                    {
                        // A literal run copies (flag+1) two-byte pixels; a flag of 0x00 copies one
                        // pixel. A repeat run copies the following two-byte pixel (flag ^ 0xFF) +
                        // 2 times.
                        if ((packedRow[x] & 0x80) == 0)
                        {
                            // Non RLE - but why do we have this?
                            int runLength = packedRow[x] + 1;
                            int j = runLength * (16 / 8);
                            for (int ik = 0; ik < j; ik++)
                                values[offs++] = packedRow[x + ik + 1];
                            offs3 = offs3 + j;
                            x = x + runLength * (16 / 8) + 1;
                        }
                        else
                        {
                            int runLength = ((byte)(packedRow[x] ^ 0xFF)) + 2;
                            int j = 16 / 8;
                            for (int i = 0; i < runLength; i++)
                            {
                                for (int ik = 0; ik < j; ik++)
                                {
                                    values[offs++] = packedRow[x + ik + 1];
                                }
                                offs3 = offs3 + j;
                            }

                            x = x + 16 / 8 + 1;
                        }
                    }
                }
                for (int y = 0; y < width; y++)
                {
                    int offset2 = y * pwidth * 2;
                    for (int x = 0; x < pwidth; x++)
                    {
                        // A big-endian 16-bit pixel with 5-bit red, green and blue at bits 10-14,
                        // 5-9 and 0-4, each scaled by 255/31. 0x7FFF gives white, 0x7C00 gives
                        // (255,0,0) and 0x0010 gives blue 131. The top bit is ignored.
                        UInt32 customcolor = (UInt32)(values[offset2 + x * 2] * 256 + values[offset2 + x * 2 + 1]);
                        UInt32 c_red = (((customcolor & 0x7c00) >> 10) & 0x1F) * 255 / 31;
                        UInt32 c_green = (((customcolor & 0x3e0) >> 5) & 0x1F) * 255 / 31;
                        UInt32 c_blue = (((customcolor & 0x1f) >> 0) & 0x1F) * 255 / 31;

                        Color col = Color.FromArgb((int)c_red, (int)c_green, (int)c_blue);
                        b.SetPixel(x, y, col);
                    }
                }
            }
            else
                return null;
            return b;
        }

        #endregion Helper Functions
    }
}
