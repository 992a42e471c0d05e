/*
 * Wraps a single path string that the constructor stores in a public field.
 */
namespace Advanced_Library
{
	internal class MyCategoryInfo
	{
		public string FullPath;

		public MyCategoryInfo(string FullPath) {
			this.FullPath = FullPath;
		}
	}
}
