using System;
using System.Collections.Specialized;

namespace Advanced_Library
{
    class MyStringCollection : StringCollection
    {
        /// <summary>
        /// Checks if the StringCollection contains parameter 's'
        /// Case insensitive
        /// </summary>
        /// <param name="s">String to check for</param>
        /// <returns>True if the StringCollection contains 's'</returns>
        public bool ContainsIgnoreCase(string s)
        {
            s = s.ToLowerInvariant();
            foreach (string k in this)
            {
                if (s.Equals(k.ToLowerInvariant())) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first matching index, or -1 when no entry matches.
        /// </summary>
        public int IndexOfIgnoreCase(string s)
        {
            s = s.ToLowerInvariant();
            for (int i = 0; i < Count; i++)
            {
                if (s.Equals(this[i].ToLowerInvariant())) return i;
            }
            return -1;
        }
    }
}
