/*
 * Pairs a GridRowsRgns with a separate SingleGCellRgns last row and two flags, rowBreakAvoided and
 * nextFromNewPage, as one immutable value. create and the matching set methods require both object
 * fields to be non-null, and the flag setters accept either value. Every set method returns a new
 * instance that copies the three untouched fields. Equality walks the four fields in declared
 * order, and the hash combines them on first use and caches the result.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System.Text;

using genrap.geom.geom_doc;

namespace genrap.geom.layout.types
{
	public class GridRowsRgnsWithLast: ImmObject
	{
		const int TYPE_HASH = 213836117 /*Genrap.Schema.genrap.geom.layout.types.GridRowsRgnsWithLast*/;
		private int hash = 0;

		private readonly GridRowsRgns rows;
		private readonly SingleGCellRgns lastRow;
		private readonly bool rowBreakAvoided;
		private readonly bool nextFromNewPage;

		private GridRowsRgnsWithLast(GridRowsRgns rows, SingleGCellRgns lastRow, bool rowBreakAvoided, bool nextFromNewPage)
		{
			this.rows = rows;
			this.lastRow = lastRow;
			this.rowBreakAvoided = rowBreakAvoided;
			this.nextFromNewPage = nextFromNewPage;
		}
		
		/// <summary>
		/// Checks rows before lastRow, so when both are null the failure comes from the rows check.
		/// </summary>
		public static GridRowsRgnsWithLast create(GridRowsRgns rows, SingleGCellRgns lastRow, bool rowBreakAvoided, bool nextFromNewPage)
		{
			SchemaException.ensure(rows != null);
			SchemaException.ensure(lastRow != null);
			return new GridRowsRgnsWithLast(rows, lastRow, rowBreakAvoided, nextFromNewPage);
		}

		public virtual GridRowsRgns getRows()
		{
			return rows;
		}

		public virtual SingleGCellRgns getLastRow()
		{
			return lastRow;
		}

		public virtual bool getRowBreakAvoided()
		{
			return rowBreakAvoided;
		}

		public virtual bool getNextFromNewPage()
		{
			return nextFromNewPage;
		}

		public virtual GridRowsRgnsWithLast setRows( GridRowsRgns  rows)
		{
			SchemaException.ensure((rows != null));
			return new GridRowsRgnsWithLast(rows, lastRow, rowBreakAvoided, nextFromNewPage);
		}

		public virtual GridRowsRgnsWithLast setLastRow( SingleGCellRgns  lastRow)
		{
			SchemaException.ensure((lastRow != null));
			return new GridRowsRgnsWithLast(rows, lastRow, rowBreakAvoided, nextFromNewPage);
		}

		public virtual GridRowsRgnsWithLast setRowBreakAvoided( bool  rowBreakAvoided)
		{
			return new GridRowsRgnsWithLast(rows, lastRow, rowBreakAvoided, nextFromNewPage);
		}

		public virtual GridRowsRgnsWithLast setNextFromNewPage( bool  nextFromNewPage)
		{
			return new GridRowsRgnsWithLast(rows, lastRow, rowBreakAvoided, nextFromNewPage);
		}

		public override bool Equals(object obj)
		{
			return (obj is GridRowsRgnsWithLast) && eq((GridRowsRgnsWithLast) obj);
		}

		public virtual bool eq( GridRowsRgnsWithLast  obj)
		{
			if (obj == null) return false;

			if (this == obj) return true;

			return eqRows(this, obj) && eqLastRow(this, obj) && eqRowBreakAvoided(this, obj) && eqNextFromNewPage(this, obj);
		}

		private static bool eqRows( GridRowsRgnsWithLast  o1, GridRowsRgnsWithLast  o2)
		{
			GridRowsRgns v1 = o1.getRows();
			GridRowsRgns v2 = o2.getRows();
			// Delegates to GridRowsRgns.eq, which in turn compares cells, totalH and rowsNum. Two
			// null values would count as equal here, though create keeps both non-null.
			return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
		}

		private static bool eqLastRow( GridRowsRgnsWithLast  o1, GridRowsRgnsWithLast  o2)
		{
			SingleGCellRgns v1 = o1.getLastRow();
			SingleGCellRgns v2 = o2.getLastRow();
			return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
		}

		private static bool eqRowBreakAvoided( GridRowsRgnsWithLast  o1, GridRowsRgnsWithLast  o2)
		{
			bool v1 = o1.getRowBreakAvoided();
			bool v2 = o2.getRowBreakAvoided();
			return (v1 == v2);
		}

		private static bool eqNextFromNewPage( GridRowsRgnsWithLast  o1, GridRowsRgnsWithLast  o2)
		{
			bool v1 = o1.getNextFromNewPage();
			bool v2 = o2.getNextFromNewPage();
			return (v1 == v2);
		}

		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("rows=");
			buf.Append(getRows());
			buf.Append(", ");
			buf.Append("lastRow=");
			buf.Append(getLastRow());
			buf.Append(", ");
			buf.Append("rowBreakAvoided=");
			// Booleans are written as lowercase true or false, giving output such as {rows=...,
			// lastRow=..., rowBreakAvoided=true, nextFromNewPage=false}.
			buf.Append(getRowBreakAvoided() ? "true" : "false");
			buf.Append(", ");
			buf.Append("nextFromNewPage=");
			buf.Append(getNextFromNewPage() ? "true" : "false");
			buf.Append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			// Zero is the marker for a hash not yet computed, so a zero result is stored as
			// TYPE_HASH and the value is computed once per instance.
			if (hash == 0) {
				int result = TYPE_HASH;
				result ^= rows.GetHashCode() + -605692119;
				result ^= lastRow.GetHashCode() + 1844215828;
				// Each flag adds one of two constants that are bitwise complements (~980874879 ==
				// -980874880 and ~-1097521918 == 1097521917), so switching a flag flips every bit
				// of its contribution.
				result ^= rowBreakAvoided ? 980874879 : -980874880;
				result ^= nextFromNewPage ? -1097521918 : 1097521917;
				hash = (result==0) ? TYPE_HASH : result;
			}
		
			return hash;
		}

	}
}
