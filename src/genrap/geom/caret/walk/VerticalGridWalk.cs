// VerticalGridWalk: the grid row a caret walk steps to from a given row, on the laid-out page or across its break.
namespace genrap.geom.caret.walk
{
	using System.Collections.Generic;
	using genrap.geom.ldom.intf;
	using genrap.reportschema.selAndPtrs;

	/// <summary>
	/// Rows are the grid's iterated rows (header, page header, detail, page footer, footer). A
	/// page header or footer row carries the index of the detail row it stands by, which is how
	/// ContentRegionFinder matches them against a region's detail rows rowFirst..rowFirst+rowNum-1.
	/// </summary>
	public class VerticalGridWalk
	{
		/// <summary>
		/// The row laid out just below (fwd) or above row in this grid region, taking the rows in
		/// the order their cells stand on the page. Null when row is not in the region, is its
		/// first or last row, or the neighbour is a detail row outside 0..numRows-1.
		/// </summary>
		public static RSIterEdge tryGetNextGridRow(LDOM.GridRegion rgn, RSIterEdge row, bool fwd, int numRows)
		{
			List<RSIterEdge> rows = getRowsInLayoutOrder(rgn);
			int pos = -1;
			for (int i = 0; i < rows.Count; i++)
			{
				if (rows[i].eq(row))
				{
					pos = i;
					break;
				}
			}
			if (pos < 0)
				return null;
			int next = fwd ? pos + 1 : pos - 1;
			if (next < 0 || next >= rows.Count)
				return null;
			RSIterEdge res = rows[next];
			if (res.isDetail() && (res.asDetail() < 0 || res.asDetail() >= numRows))
				return null;
			return res;
		}

		/// <summary>
		/// The detail row the walk reaches on the neighbouring page when the region has no further
		/// row: rowIx + 1 going forward while the grid goes on past this region (more detail rows,
		/// or its last row broken), rowIx - 1 going back while the grid began before it. Null when
		/// the region is the grid's end in that direction.
		/// </summary>
		public static RSIterEdge tryGetAnotherPageRow(int rowIx, LDOM.GridRegion rgn, bool fwd)
		{
			genrap.geom.geom_doc.GridRgn g = rgn.getRgn();
			int numRows = rgn.getNode().getNumRows();
			int rowFirst = g.getRowFirst();
			int rowLast = rowFirst + g.getRowNum() - 1;
			if (fwd)
			{
				bool continues = rowLast < numRows - 1 || g.getIsLastBreaked();
				int next = rowIx + 1;
				if (continues && next >= 0 && next < numRows)
					return RSIterEdge.createDetail(next);
			}
			else
			{
				bool continues = rowFirst > 0 || g.getIsFirstBreaked();
				int prev = rowIx - 1;
				if (continues && prev >= 0 && prev < numRows)
					return RSIterEdge.createDetail(prev);
			}
			return null;
		}

		/// <summary>
		/// The detail row index next to row by index alone, when the layout gives nothing: a detail
		/// row steps by one; a header leads to detail 0 (forward) or out (-1, backward); a page
		/// header n stands before detail n, a page footer n after it. A footer has no detail
		/// index without the row count, so the result is out of range and the walk leaves the grid.
		/// </summary>
		public static int getNextDetailRow(RSIterEdge row, bool fwd)
		{
			if (row.isDetail())
				return fwd ? row.asDetail() + 1 : row.asDetail() - 1;
			if (row.isHeader())
				return fwd ? 0 : -1;
			if (row.isPageHeader())
				return fwd ? row.asPageHeader() : row.asPageHeader() - 1;
			if (row.isPageFooter())
				return fwd ? row.asPageFooter() + 1 : row.asPageFooter();
			if (row.isFooter())
				return fwd ? int.MaxValue : -1;
			throw genrap.geom.common.GeomErr.errM(row);
		}

		/// <summary>
		/// Distinct rows of the region's cells, ordered by the top of their cells; cells of one row
		/// keep the order they have in the region.
		/// </summary>
		private static List<RSIterEdge> getRowsInLayoutOrder(LDOM.GridRegion rgn)
		{
			List<RSIterEdge> rows = new List<RSIterEdge>();
			List<long> tops = new List<long>();
			for (int i = 0; i < rgn.size(); i++)
			{
				genrap.geom.geom_doc.GCellRgn cell = rgn.getCell(i).getRgn();
				RSIterEdge r = cell.getRow();
				int found = -1;
				for (int j = 0; j < rows.Count; j++)
				{
					if (rows[j].eq(r))
					{
						found = j;
						break;
					}
				}
				if (found < 0)
				{
					rows.Add(r);
					tops.Add(cell.getY());
				}
				else if (cell.getY() < tops[found])
				{
					tops[found] = cell.getY();
				}
			}
			// Insertion sort keeps rows with equal tops in region order.
			for (int i = 1; i < rows.Count; i++)
			{
				RSIterEdge r = rows[i];
				long t = tops[i];
				int j = i - 1;
				while (j >= 0 && tops[j] > t)
				{
					rows[j + 1] = rows[j];
					tops[j + 1] = tops[j];
					j--;
				}
				rows[j + 1] = r;
				tops[j + 1] = t;
			}
			return rows;
		}
	}
}
