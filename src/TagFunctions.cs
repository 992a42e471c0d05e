/*
 * Reads and writes per-folder tags kept in filetags.txt as name|tags lines, held in a Hashtable
 * that maps each name to its tag string.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Advanced_Library
{
  class TagFunctions
  {
    internal static void TagsLoad(string path, ref System.Collections.Hashtable destTags)
    {
      if (!File.Exists(path + Path.DirectorySeparatorChar + "filetags.txt"))
        return;

      string[] lines = File.ReadAllLines(path + Path.DirectorySeparatorChar + "filetags.txt");
      int index;
      string name;
      string tags;

      foreach (string line in lines)
      {
        index = line.IndexOf("|");
        if (index < 0) continue;
        name = line.Substring(0,index);
        // The value keeps its leading '|', so a.png|red|blue stores |red|blue under a.png. Lines
        // without '|' are skipped, and a repeated name keeps its last line.
        tags = line.Substring(index);
        destTags[name] = tags;
      }
    }

    internal static void TagsSave(string path, ref System.Collections.Hashtable sourceTags)
    {
      string[] lines = new string[sourceTags.Count];

      int counter = 0;
      foreach (string key in sourceTags.Keys)
      {
        // Key and value are joined directly, relying on the stored leading '|' to rebuild the
        // line.
        lines[counter] = key + (string)sourceTags[key];
        counter++;
      }
      File.Delete(path + Path.DirectorySeparatorChar + "filetags.txt");
      File.WriteAllLines(path + Path.DirectorySeparatorChar + "filetags.txt", lines);
    }

    internal static List<string> TagsToListOrNull(string tags)
    {
      // A lone '|' means no tags and gives null; |red|blue gives red and blue.
      if (tags.Length > 1)
        return new List<string>(tags.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
      else
        return null;
    }
  }
}
