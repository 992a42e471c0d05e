/*
 * Reads a text file, which may be gzip-compressed, byte by byte, splits it into lines and picks
 * out the path written after any of a fixed set of file commands. GetReferences collects these
 * paths once each. SaveReferences streams the same file again and passes each line to UpdateLine,
 * which swaps a path for its entry in a map keyed by the lowercased path. The rewritten text goes
 * to a ".altmp" file that replaces the target only when something changed or the target is another
 * file, and each change is logged. SaveReferences resets the shared line counter and change log
 * before UpdateLine reads them.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

using System.IO.Compression;

namespace Advanced_Library
{
    /// <summary>
    /// Holds one source file and the commands whose arguments count as references in it.
    /// </summary>
    public class MyReference
    {
        /// <summary>
        /// The file both methods read from; SaveReferences may write its result under another name.
        /// </summary>
        private FileInfo ReferenceFile;
        /// <summary>
        /// The trailing space makes a command match only when an argument follows it. The order
        /// matters to UpdateLine, which acts on the first command found.
        /// </summary>
        private List<string> FileCommands = new List<string>(2);
        /// <summary>
        /// Filled by UpdateLine during SaveReferences; an empty log after a run means no line was
        /// changed.
        /// </summary>
        protected StringBuilder sbChangeLog = new StringBuilder();
        /// <summary>
        /// 1-based number of the line being written, used only in change log entries.
        /// </summary>
        protected int Line = 0;

        public MyReference(FileInfo fi)
        {
            ReferenceFile = fi;

            FileCommands.Add("readScript ");
            FileCommands.Add("textureMap ");
            FileCommands.Add("bumpMap ");
            FileCommands.Add("reflectionMap ");
            FileCommands.Add("transparencyMap ");
            FileCommands.Add("file ");
            FileCommands.Add("injectPMDFileMorphs ");
            FileCommands.Add("morphBinaryFile ");
            FileCommands.Add("morphPmdFile ");
            FileCommands.Add("figureResFile ");
            FileCommands.Add("objFileGeom 0 0 ");
        }

        /// <summary>
        /// Returns null when the file does not exist, otherwise the distinct references in the
        /// order they were first found.
        /// </summary>
        public List<string> GetReferences()
        {
            if (!ReferenceFile.Exists) return null;
   
            StringBuilder sbLine = new StringBuilder(4096);

            int CurChar;
            char Char;

            List<string> lReferences = new List<string>();
            Stream Data;

            if (Util.IsCompressedFile(ReferenceFile.FullName))
            {
                FileStream dataStream = new FileStream(ReferenceFile.FullName, FileMode.Open, FileAccess.Read);
                Data = new GZipStream(dataStream, CompressionMode.Decompress);
            }
            else Data = File.OpenRead(ReferenceFile.FullName);
         
            // Each byte is cast straight to a char, so every byte value maps to one char of the
            // same number.
            while ((CurChar = Data.ReadByte()) >= 0)
            {
                Char = (char)CurChar;

                if (sbLine.Length == 0 && (Char == '\t' || Char == ' ')) continue;

                // Both "\r" and "\n" end a line, so "\r\n" also yields an empty line, which
                // matches no command and adds nothing.
                if (Char == '\n' || Char == '\r')
                {
                    CheckLine(sbLine.ToString(), lReferences);
                    sbLine.Remove(0, sbLine.Length);
                }
                else
                {
                    sbLine.Append(Char);
                }
            }

            // A last line without a line break is checked too.
            CheckLine(sbLine.ToString(), lReferences);
            Data.Close();
            return lReferences;
        }

        /// <summary>
        /// Appends the references in one line to lReferences; lines starting with "d ", "#" or "//"
        /// are ignored.
        /// </summary>
        protected void CheckLine(string content, List<string> lReferences)
        {            
            if (content.StartsWith("d ") || content.StartsWith("#") || content.StartsWith("//")) return;

            int StartOf;

            foreach (string Command in FileCommands)
            {
                // Every command is tried, so one line can add more than one reference. IndexOf
                // finds the command anywhere in the line, not only at its start.
                if ((StartOf = content.IndexOf(Command)) >= 0)
                {
                    // For the line `textureMap "C:\a b.jpg"`, the text after the command loses its
                    // quotes and is trimmed, giving `C:\a b.jpg`.
                    string Reference = content.Substring(StartOf + Command.Length).Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                    string ReferenceLow = Reference.ToLower();

                    // Empty arguments, "NO_MAP", "none" and getStringRes(...) calls are
                    // placeholders, matched without case, and are not listed.
                    if (Reference.Length == 0 || ReferenceLow.Equals("no_map") || ReferenceLow.Equals("none") || ReferenceLow.StartsWith("getstringres(")) continue;

                    bool AlreadyListed = false;

                    // Duplicates are found by a linear, case-insensitive scan of the list.
                    foreach (string Ref in lReferences)
                    {
                        if (Ref.Equals(Reference, StringComparison.InvariantCultureIgnoreCase))
                        {
                            AlreadyListed = true;
                            break;
                        }
                    }

                    if (!AlreadyListed) lReferences.Add(Reference);
                }
            }
        }

        /// <summary>
        /// Returns the line with its reference replaced when SolvedReferences holds the lowercased
        /// reference; otherwise returns it unchanged.
        /// </summary>
        protected string UpdateLine(string content, ref Dictionary<string, string> SolvedReferences, ref Dictionary<string, int> Changes)
        {
            if (content.StartsWith("d ") || content.StartsWith("//")) return content;

            int StartOf;

            // Only the first command, in list order, that occurs in the line is handled; the
            // method returns inside this loop.
            foreach (string Command in FileCommands)
            {
                if ((StartOf = content.IndexOf(Command)) >= 0)
                {
                    string Reference = content.Substring(StartOf + Command.Length).Replace("\"", "").Replace("\r", "").Replace("\n", "").Trim();
                    string ReferenceLow = Reference.ToLower();

                    if (Reference.Length == 0 || ReferenceLow.Equals("no_map") || ReferenceLow.Equals("none") || ReferenceLow.StartsWith("getstringres(")) return content;

                    // Keys are looked up by the lowercased reference, so the map must be keyed in
                    // lowercase to match.
                    if (SolvedReferences.ContainsKey(ReferenceLow))
                    {
                        string solved = SolvedReferences[ReferenceLow];
                        // solved is quoted when it contains spaces, unless the line already quotes
                        // the reference.
                        if (solved.Contains(" ") && !solved.Contains("\"") && !content.Substring(StartOf + Command.Length).Contains("\"")) solved = "\"" + solved + "\"";

                        // The key is sure to exist here because SaveReferences sets a zero count
                        // for every key in SolvedReferences.
                        Changes[ReferenceLow]++;
                        sbChangeLog.Append("\tLine ").Append(Line).Append(":\t").Append(Reference).Append('\t').AppendLine(SolvedReferences[ReferenceLow]);
                        // The replacement is made only in the text after the command. For the line
                        // `textureMap "a b.jpg"` the quotes stay in place around the new path.
                        return content.Substring(0, StartOf + Command.Length) + content.Substring(StartOf + Command.Length).Replace(Reference, solved);
                    }

                    return content;
                }
            }

            return content;
        }

        /// <summary>
        /// Rewrites the file into filename and returns how many lines were changed for each key of
        /// SolvedReferences.
        /// </summary>
        public Dictionary<string, int> SaveReferences(string filename, Dictionary<string, string> SolvedReferences)
        {
            Dictionary<string, int> Changes = new Dictionary<string, int>();

            sbChangeLog.Length = 0;
            Line = 1;

            // Keys never seen in the file keep a count of zero.
            foreach (string key in SolvedReferences.Keys) Changes[key] = 0;

            StringBuilder sbLine = new StringBuilder(4096);
            StringBuilder sbIndent = new StringBuilder(16);

            int CurChar;
            char Char;
            Stream Data;
            FileStream dataStream = null;

            bool isCompressed = Util.IsCompressedFile(ReferenceFile.FullName);

            if (isCompressed)
            {
                dataStream = new FileStream(ReferenceFile.FullName, FileMode.Open, FileAccess.Read);
                Data = new GZipStream(dataStream, CompressionMode.Decompress);
            }
            else Data = File.OpenRead(ReferenceFile.FullName);

         	// Output goes first to a temporary file beside the target, so the source can still be
         	// read when the target is the same file.
         	FileStream fsNewFile = new FileStream(filename + ".altmp", FileMode.Create);
            StreamWriter swNewFile;
            
            if(isCompressed)
            {
                // The output is compressed only when the input was.
                swNewFile = new StreamWriter(new GZipStream(fsNewFile, CompressionMode.Compress), Encoding.GetEncoding("iso-8859-1"));
            }
            else swNewFile = new StreamWriter(fsNewFile, Encoding.GetEncoding("iso-8859-1"));

            // Each byte read is one char, and Latin-1 writes each such char back as that byte.
            while ((CurChar = Data.ReadByte()) >= 0)
            {
                Char = (char)CurChar;

                // Leading indentation is held in sbIndent and written back before the line, so the
                // output keeps it.
                if (sbLine.Length == 0 && (Char == '\t' || Char == ' '))
                {
                    sbIndent.Append(Char);
                    continue;
                }

                // Only "\n" ends a line here, unlike in GetReferences.
                if (Char == '\n')
                {
                    swNewFile.Write(sbIndent.ToString() + UpdateLine(sbLine.ToString(), ref SolvedReferences, ref Changes));
                    swNewFile.Write('\n');
                    sbLine.Length = 0;
                    sbIndent.Length = 0;
                    Line++;
                }
                else
                {
                    // A "\r" at the start of the line is written straight out after the held
                    // indentation, so a "\r\n" ending is kept; a lone "\r" elsewhere stays inside
                    // the line text.
                    if (Char == '\r' && sbLine.Length == 0)
                    {
                        swNewFile.Write(sbIndent.ToString() + '\r');
                        sbIndent.Length = 0;
                    }
                    else sbLine.Append(Char);
                }
            }

            // The last line without a line break is updated and written with its indentation.
            if (sbLine.Length > 0 || sbIndent.Length > 0) swNewFile.Write(sbIndent.ToString() + UpdateLine(sbLine.ToString(), ref SolvedReferences, ref Changes));
          
            swNewFile.Flush();
            fsNewFile.Flush();

            swNewFile.Close();
            fsNewFile.Close();

            if(dataStream != null) dataStream.Close();

            Data.Close();

            // When a file is rewritten in place and no line changed, the temporary file is dropped
            // and the original stays as it was.
            if (ReferenceFile.FullName.ToLower().Equals(filename.ToLower()) && sbChangeLog.Length == 0)
            {
                File.Delete(filename + ".altmp");
                return Changes;
            }
            
            // Each run appends the target name and its changes to a log file named after the
            // current day.
            File.AppendAllText(Path.Combine(Util.ReferencesLogPath, "changed_references_" + DateTime.Today.ToString("yyyyMMdd") + ".log"),
                filename + "\r\n" +
                sbChangeLog.ToString() + "\r\n");

            // The target is deleted first so the temporary file can be moved to its name.
            if (File.Exists(filename)) File.Delete(filename);
            File.Move(filename + ".altmp", filename);

            return Changes;
        }
    }
}
