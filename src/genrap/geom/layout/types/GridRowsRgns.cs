/*
 * Bundles a non-null GCellRgns with a long total height and an int row count into one immutable
 * value. create and setCells enforce the non-null rule for cells, while setTotalH and setRowsNum
 * accept any value. Each set method copies the other two fields into a new instance. Equality
 * compares all three fields and uses GCellRgns.eq for the cells.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System.Text;

using genrap.geom.geom_doc;

namespace genrap.geom.layout.types
{
	public class GridRowsRgns: ImmObject
	{
		const int TYPE_HASH = -1804115527 /*Genrap.Schema.genrap.geom.layout.types.GridRowsRgns*/;
		private int hash = 0;

		private readonly GCellRgns cells;
		private readonly long totalH;
		private readonly int rowsNum;
		
		private GridRowsRgns(GCellRgns cells, long totalH, int rowsNum)
		{
			this.cells = cells;
			this.totalH = totalH;
			this.rowsNum = rowsNum;
		}
		
		
		public static GridRowsRgns create(GCellRgns cells, long totalH, int rowsNum)
		{
			SchemaException.ensure(cells != null);
			return new GridRowsRgns(cells, totalH, rowsNum);
		}

		public virtual GCellRgns getCells()
		{
			return cells;
		}

		public virtual long getTotalH()
		{
			return totalH;
		}

		public virtual int getRowsNum()
		{
			return rowsNum;
		}

		public virtual GridRowsRgns setCells(GCellRgns cells)
		{
			SchemaException.ensure(cells != null);
			return new GridRowsRgns(cells, totalH, rowsNum);
		}

		public virtual GridRowsRgns setTotalH(long totalH)
		{
			return new GridRowsRgns(cells, totalH, rowsNum);
		}

		public virtual GridRowsRgns setRowsNum(int rowsNum)
		{
			return new GridRowsRgns(cells, totalH, rowsNum);
		}

		/// <summary>
		/// Returns false for any object that is not a GridRowsRgns, including null, before eq
		/// compares the fields.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is GridRowsRgns) && eq((GridRowsRgns) obj);
		}

		public virtual bool eq(GridRowsRgns obj)
		{
			if (obj == null) return false;

			if (this == obj) return true;

			// The && chain stops at the first field that differs, so the long and int comparisons
			// run only when the cells already match.
			return eqCells(this, obj) && eqTotalH(this, obj) && eqRowsNum(this, obj);
		}

		private static bool eqCells(GridRowsRgns o1, GridRowsRgns o2)
		{
			GCellRgns v1 = o1.getCells();
			GCellRgns v2 = o2.getCells();
			return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
		}

		private static bool eqTotalH(GridRowsRgns o1, GridRowsRgns o2)
		{
			long v1 = o1.getTotalH();
			long v2 = o2.getTotalH();
			return (v1 == v2);
		}

		private static bool eqRowsNum(GridRowsRgns o1, GridRowsRgns o2)
		{
			int v1 = o1.getRowsNum();
			int v2 = o2.getRowsNum();
			return (v1 == v2);
		}

		/// <summary>
		/// Prints the fields as {cells=..., totalH=..., rowsNum=...}, with cells rendered through
		/// its own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("cells=");
			buf.Append(getCells());
			buf.Append(", ");
			buf.Append("totalH=");
			buf.Append(getTotalH());
			buf.Append(", ");
			buf.Append("rowsNum=");
			buf.Append(getRowsNum());
			buf.Append("}");
			return buf.ToString();
		}
	}
}
