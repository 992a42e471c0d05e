using System;
using System.Collections.Generic;

namespace Advanced_Library
{
	/// <summary>
	/// Splits a search phrase into required (+), excluded (-) and optional words, with quoted text
	/// kept as one entry.
	/// </summary>
	class EasySearch
	{
		private List<string> MustContain;
		private List<string> NotContain;
		private List<string> CanContain;
		public EasySearch(string Search)
		{
			MustContain = new List<string>();
			NotContain = new List<string>();
			CanContain = new List<string>();

			int at = 0, at2;
			while (true)
			{
				// Quoted parts are taken out first so the rest can be split on spaces. A quote
				// that is never closed is skipped.
				at = Search.IndexOf('\"', at);
				if (at < 0) break;
				at2 = Search.IndexOf('\"', at + 1);
				if (at2 < 0)
					at = at + 1;
				else
				{
					if (at > 0)
					{
						if ('+'.Equals(Search[at - 1]))
						{
							// Steps back onto the sign so the Remove below also drops it.
							at--;
							MustContain.Add(Search.Substring(at + 2, at2 - at - 2));
						}
						else if ('-'.Equals(Search[at - 1]))
						{
							at--;
							NotContain.Add(Search.Substring(at + 2, at2 - at - 2));
						}
						else
						{
							CanContain.Add(Search.Substring(at + 1, at2 - at - 1));
						}
					}
					else
					{
						CanContain.Add(Search.Substring(at + 1, at2 - at - 1));
					}
					Search = Search.Remove(at, at2 - at + 1);
				}
			}

			string[] searches = Search.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			string s;
			for (int i = 0; i < searches.Length; i++)
			{
				s = searches[i];
				// s is never empty here because empty entries are removed by the split.
				if ('+'.Equals(s[0]))
				{
					if (s.Length > 1)
						MustContain.Add(s.Substring(1));
				}
				else if ('-'.Equals(s[0]))
				{
					if (s.Length > 1)
						NotContain.Add(s.Substring(1));
				}
				else
				{
					CanContain.Add(s);
				}
			}
		}

		public bool IsMatch(string TextToSearchIn)
		{
			// Only the text is lowercased, so search words must be lower case to match.
			TextToSearchIn = TextToSearchIn.ToLowerInvariant();
			bool RetVal = MustContain.Count == 0 && CanContain.Count == 0 && NotContain.Count > 0;
			foreach (string s in MustContain)
			{
				if (!TextToSearchIn.Contains(s))
				{
					// we can directly return false and stop checking here
					return false;
				}
				// okay continue
				RetVal = true;
			}
			// still here, let's check for the excluded ones
			foreach (string s in NotContain)
			{
				if (TextToSearchIn.Contains(s))
				{
					return false;
				}
			}
			// okay if not returned false so far, check if somewhat matches
			foreach (string s in CanContain)
			{
				if (TextToSearchIn.Contains(s))
				{
					return true;
				}
			}
			// With "+car -red", "blue car" matches and "red car" does not. With "-red" alone, every
			// text without "red" matches. An empty search never matches.
			return RetVal;
		}
	}
}
