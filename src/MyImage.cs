using System.Drawing;
using System.IO;

namespace Advanced_Library
{
    /// <summary>
    /// Used to store an image together with its path and related file names.
    /// </summary>
    class MyImage
    {
        /// <summary>
        /// this.Image:         Image data
        /// this.Path:          Image path
        /// this.PoserFileName: File name of the referencing file
        /// this.ImageFileName: Image file name
        /// this.removed:       If the Image file was removed.
        /// </summary>
        public Image Image;
        public string Path;
        public string PoserFileName;
        public string ImageFileName;
        public bool removed = false;        

        /// <summary>
        /// removed always starts false; a new instance never refers to a removed file.
        /// </summary>
        public MyImage(Image Image,string Path,string PoserFileName,string ImageFileName)
        {
            this.Image = Image;
            this.Path = Path;
            this.PoserFileName = PoserFileName;
            this.ImageFileName = ImageFileName;
            removed = false;
        }
    }
}
