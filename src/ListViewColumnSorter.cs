using System.Collections;
using System.Windows.Forms;
/// <summary>
/// Compares two ListViewItems by the text of one subitem, ignoring case.
/// </summary>
public class ListViewColumnSorter : IComparer {

    private int ColumnToSort;
    private SortOrder OrderOfSort;
    private CaseInsensitiveComparer ObjectCompare;
    public ListViewColumnSorter()
    {
        // Initialize the column to '0'.
        ColumnToSort = 0;

        // Initialize the sort order to 'none'.
        OrderOfSort = SortOrder.None;

        // Initialize the CaseInsensitiveComparer object.
        ObjectCompare = new CaseInsensitiveComparer();
    }
    /// <summary>
    /// Both arguments must be ListViewItems having a subitem at SortColumn, or the cast or index
    /// throws.
    /// </summary>
    public int Compare(object x, object y) {
        int compareResult;
        ListViewItem listviewX, listviewY;

        // Cast the objects to be compared to ListViewItem objects.
        listviewX = (ListViewItem)x;
        listviewY = (ListViewItem)y;

        // Compare the two items.
        compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text,
                                                     listviewY.SubItems[ColumnToSort].Text);

        // Calculate correct return value based on object comparison.
        if (OrderOfSort == SortOrder.Ascending) {
            // Ascending sort is selected, return normal result of compare operation.
            return compareResult;
        } else if (OrderOfSort == SortOrder.Descending) {
            // Descending sort is selected, return negative result of compare operation.
            return (-compareResult);
        } else {
            // Return '0' to indicate that they are equal.
            return 0;
        }
    }
    /// <summary>
    /// Zero-based subitem index; it is not checked against the column count.
    /// </summary>
    public int SortColumn {
        set {
            ColumnToSort = value;
        }
        get {
            return ColumnToSort;
        }
    }
    public SortOrder Order {
        set {
            OrderOfSort = value;
        }
        get {
            return OrderOfSort;
        }
    }
}
