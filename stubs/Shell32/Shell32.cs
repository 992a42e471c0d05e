// Stand-in for the Windows shell's COM library (Interop.Shell32): only the members that
// Advanced Library calls. A link file holds its target, working folder and arguments as
// three plain text lines; an empty file is a link with nothing set yet.
using System.IO;

namespace Shell32
{
    public interface Shell
    {
        Folder NameSpace(object vDir);
    }

    public class ShellClass : Shell
    {
        public Folder NameSpace(object vDir)
        {
            string dir = vDir as string;
            return dir != null && Directory.Exists(dir) ? new Folder(dir) : null;
        }
    }

    public class Folder
    {
        private readonly string dir;

        internal Folder(string dir)
        {
            this.dir = dir;
        }

        public FolderItem ParseName(string bName)
        {
            string file = Path.Combine(dir, bName);
            return File.Exists(file) || Directory.Exists(file) ? new FolderItem(file) : null;
        }
    }

    public class FolderItem
    {
        private readonly string file;

        internal FolderItem(string file)
        {
            this.file = file;
        }

        public object GetLink
        {
            get { return new ShellLinkObject(file); }
        }
    }

    public class ShellLinkObject
    {
        public string Path { get; set; }
        public string WorkingDirectory { get; set; }
        public string Arguments { get; set; }

        internal ShellLinkObject(string file)
        {
            string[] lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            Path = lines.Length > 0 ? lines[0] : "";
            WorkingDirectory = lines.Length > 1 ? lines[1] : "";
            Arguments = lines.Length > 2 ? lines[2] : "";
        }

        public void Save(object vWhere)
        {
            File.WriteAllLines((string)vWhere, new string[] { Path, WorkingDirectory, Arguments });
        }
    }
}
