/*
 * Orders list items by the text of one column, using the given comparer or string.Compare when it
 * is null, and negates the result for descending order.
 */
namespace ZennoRio {
using System.Collections;
using System.Windows.Forms;

internal class ListViewItemComparer : IComparer {
	private readonly int col;
	private readonly bool asc;
	private readonly StringComparer compOrNull;

	public ListViewItemComparer(int column, bool asc, StringComparer compOrNull) {
		col = column;
		this.asc = asc;
		this.compOrNull = compOrNull;
	}

	public int Compare(object x, object y) {
		string left = ((ListViewItem)x).SubItems[col].Text;
		string right = ((ListViewItem)y).SubItems[col].Text;
		int res = compOrNull == null ? string.Compare(left, right) : compOrNull.compare(left, right);
		if(!asc) return -res;
		return res;
	}
}

} //namespace
