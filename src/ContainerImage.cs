/*
 * Describes one library entry: a folder, the main file's name, an image file's name, a node path,
 * a queued flag and free-form extra text, with only the main file name changeable through a public
 * method. Full paths are built by joining the folder and a file name with the platform separator.
 * The lowercase extension is recomputed by ChangeFilename every time the main file name is set,
 * including from the constructor.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace Advanced_Library
{
    public class ContainerImage
    {
        protected string path;
        protected string poserFileName;
        protected string imageFileName;
        protected string poserFileExtension;
        protected string nodePath;
        protected string additionalInfo;

        public string Path
        {
            get
            {
                return path;
            }
        }

        public string PoserFileName
        {
            get
            {
                return poserFileName;
            }
        }

        public string ImageFileName
        {
            get
            {
                return imageFileName;
            }
        }

        public string PoserFileExtension
        {
            get
            {
                return poserFileExtension;
            }
        }

        public string NodePath
        {
            get
            {
                return nodePath;
            }
        }

        public string ImageFullname
        {
            get
            {
                return path + System.IO.Path.DirectorySeparatorChar + imageFileName;
            }
        }

        public string PoserFileFullname
        {
            get
            {
                return path + System.IO.Path.DirectorySeparatorChar + poserFileName;
            }
        }

        public string FolderName
        {
            get
            {
                // Keeps the separator in front of the last segment, so "C:\lib\hats" gives
                // "\hats".
                return path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            }
        }

        public string NameOnly
        {
            get
            {
                // Cuts at the last dot only, so "hat.v2.pz2" gives "hat.v2".
                return poserFileName.Substring(0, poserFileName.LastIndexOf("."));
            }
        }

        public string AdditionalInfo
        {
            get { return additionalInfo; }
        }

        public bool Queued { get { return queued; } }

        protected bool queued = false;

        public ContainerImage(string Path, string PoserFileName, string ImageFileName, string NodePath, bool Queued, string AdditionalInfo)
        {
            path = Path;
            // Goes through ChangeFilename so the extension field is derived from the name, not
            // stored separately.
            this.ChangeFilename(PoserFileName);
            imageFileName = ImageFileName;
            nodePath = NodePath;
            this.queued = Queued;
            additionalInfo = AdditionalInfo;
        }

        public void ChangeFilename(string PoserFileName)
        {
            poserFileName = PoserFileName;

            try
            {
                // The extension keeps its dot and is lowercased, so "Hat.PZ2" gives ".pz2"; a name
                // with no dot makes LastIndexOf return -1 and Substring throw, which lands in the
                // catch and leaves an empty extension.
                poserFileExtension = PoserFileName.Substring(PoserFileName.LastIndexOf('.')).ToLower();
            }
            catch
            {
                Trace.WriteLine ("ChangeFilename: File without extension:" + PoserFileName);
                poserFileExtension = "";
            }
        }

    }
}
