/*
 * Keeps the list of directories to watch, read from and written to an XML settings file through
 * Util's flat settings helpers, with each entry stored as a "path" element. Every path goes
 * through Add, which lowercases it, keeps only directories that exist, and skips duplicates.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Collections.Generic;

using System.Windows.Forms;

namespace Advanced_Library {
    /////////////////////////////////////////////////////////////////////
    //
    // BackgroundIndexerSettings
    //
    class BackgroundIndexerSettings {
        public List<String> Watchpaths;
        public String SettingsFile = Util.RUNTIMESETTINGS_XML;

        public BackgroundIndexerSettings() {
            Watchpaths = new List<string>();
            Load();
        }

        public void Load() {
            Watchpaths.Clear();

            // Each stored entry is passed through Add again, so a directory that no longer exists
            // is dropped on reload.
            List<String> lines = Util.LoadXmlSettingsFlat(SettingsFile, "path");
            foreach (String line in lines)
                Add(line);
        }

        public void Save() {
            Util.SaveXmlSettingsFlat(Watchpaths, SettingsFile, "path");
        }

        public void Add(String path) {
            path = path.ToLower();

            // Example: "C:\Poser" becomes "c:\poser\runtime\libraries" if that folder exists. The
            // recursive call then checks that folder for its own runtime\libraries subfolder.
            String possiblePath = path + Path.DirectorySeparatorChar + "runtime" + Path.DirectorySeparatorChar + "libraries";
            if (Directory.Exists(possiblePath))
                Add(possiblePath);
            else if (Directory.Exists(path) && !Watchpaths.Contains(path.ToLower()))
                Watchpaths.Add(path);

        }

        public void Remove(String path) {
            // The argument is lowercased to match the stored form of the entries.
            Watchpaths.Remove(path.ToLower());
        }


    } // end BackgroundIndexerSettings

} // end namespace
