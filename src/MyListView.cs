/*
 * Derives from the list view control but adds no members or behavior.
 */
using System.Windows.Forms;


namespace Advanced_Library
{
	class MyListView : ListView
	{
		public MyListView()
		{
		}

	}
}
