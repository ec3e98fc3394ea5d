/*
 * Holds one immutable cell value: four long coordinates (x, y, w, h), four int grid values (row,
 * col, rowspan, colspan) and four object references, each kept in a readonly field. Instances come
 * only from create or from the set methods. Each set method builds a fresh object through the
 * private constructor with one field swapped and leaves the receiver's fields as they were.
 * Equality walks the twelve fields in declaration order and hands the reference fields to their
 * own eq methods. ToString prints the same fields in the same order.
 */
namespace genrap.geom.geom_doc
{
	
	/// <summary>
	/// Immutable class created by Schema Compiler
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TCellRgn
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1599998685;

		private int hash;

		/// <summary>
		/// x, y, w and h are stored as long and compared with plain ==. No range is enforced
		/// anywhere, so zero or negative sizes are accepted.
		/// </summary>
		private readonly long x;

		private readonly long y;

		private readonly long w;

		private readonly long h;

		/// <summary>
		/// Grid placement and span counts. create and the set methods pass only constant true
		/// checks for these, so any int, including a zero or negative span, is stored as given.
		/// </summary>
		private readonly int row;

		private readonly int col;

		private readonly int rowspan;

		private readonly int colspan;

		/// <summary>
		/// The four reference fields from here down are the only ones create and their set methods
		/// pass to SchemaException.ensure as non-null conditions.
		/// </summary>
		private readonly CellRgnContent content;

		private readonly GeomBackgroundStyle bgStyle;

		private readonly RowsHeights rowsHeights;

		private readonly ColsWidths colsWidths;

		/// <summary>
		/// Assigns every argument with no checks of its own. The non-null rules live in create and
		/// the set methods, so any new caller of this constructor has to repeat those four checks
		/// itself.
		/// </summary>
		private TCellRgn(long x, long y, long w, long h, int row, int col, int rowspan, int colspan, CellRgnContent content, GeomBackgroundStyle bgStyle, RowsHeights rowsHeights, ColsWidths colsWidths)
		{
			hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.row = row;
			this.col = col;
			this.rowspan = rowspan;
			this.colspan = colspan;
			this.content = content;
			this.bgStyle = bgStyle;
			this.rowsHeights = rowsHeights;
			this.colsWidths = colsWidths;
		}

		/// <summary>
		/// Public factory. The eight numeric arguments are taken as given. The four references are
		/// checked in the order content, bgStyle, rowsHeights, colsWidths before the instance is
		/// built.
		/// </summary>
		public static TCellRgn create(long x, long y, long w, long h, int row, int col, int rowspan, int colspan, CellRgnContent content, GeomBackgroundStyle bgStyle, RowsHeights rowsHeights, ColsWidths colsWidths)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(content != null);
			schema.runtime.err.SchemaException.ensure(bgStyle != null);
			schema.runtime.err.SchemaException.ensure(rowsHeights != null);
			schema.runtime.err.SchemaException.ensure(colsWidths != null);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual long getX()
		{
			return x;
		}

		public virtual long getY()
		{
			return y;
		}

		public virtual long getW()
		{
			return w;
		}

		public virtual long getH()
		{
			return h;
		}

		public virtual int getRow()
		{
			return row;
		}

		public virtual int getCol()
		{
			return col;
		}

		public virtual int getRowspan()
		{
			return rowspan;
		}

		public virtual int getColspan()
		{
			return colspan;
		}

		/// <summary>
		/// Reference getters hand back the very object stored at construction, not a copy, so two
		/// regions derived from one another share these objects.
		/// </summary>
		public virtual CellRgnContent getContent()
		{
			return content;
		}

		public virtual GeomBackgroundStyle getBgStyle()
		{
			return bgStyle;
		}

		public virtual RowsHeights getRowsHeights()
		{
			return rowsHeights;
		}

		public virtual ColsWidths getColsWidths()
		{
			return colsWidths;
		}

		/// <summary>
		/// Each numeric set method copies the other eleven fields into a new instance and replaces
		/// only its own. For example, r.setX(5).getX() is 5, while r.getX() keeps its earlier
		/// value.
		/// </summary>
		public virtual TCellRgn setX(long x)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual TCellRgn setY(long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual TCellRgn setW(long w)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual TCellRgn setH(long h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual TCellRgn setRow(int row)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual TCellRgn setCol(int col)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual TCellRgn setRowspan(int rowspan)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual TCellRgn setColspan(int colspan)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		/// <summary>
		/// Reference set methods repeat the non-null check that create makes, so a derived instance
		/// is held to the same rule as one built by create.
		/// </summary>
		public virtual TCellRgn setContent(CellRgnContent content)
		{
			schema.runtime.err.SchemaException.ensure(content != null);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual TCellRgn setBgStyle(GeomBackgroundStyle bgStyle)
		{
			schema.runtime.err.SchemaException.ensure(bgStyle != null);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual TCellRgn setRowsHeights(RowsHeights rowsHeights)
		{
			schema.runtime.err.SchemaException.ensure(rowsHeights != null);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		public virtual TCellRgn setColsWidths(ColsWidths colsWidths)
		{
			schema.runtime.err.SchemaException.ensure(colsWidths != null);
			return new TCellRgn(x, y, w, h, row, col, rowspan, colspan, content, bgStyle, rowsHeights, colsWidths);
		}

		/// <summary>
		/// A null argument or one of another type fails the is test and returns false without
		/// reaching eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is TCellRgn) && eq((TCellRgn) obj);
		}

		/// <summary>
		/// Order of tests: null first, then identity as a shortcut, then field by field with
		/// &amp;&amp; stopping at the first mismatch. For two regions that differ only in colspan
		/// (2 vs 3), eqColspan returns false and the four reference comparisons never run.
		/// </summary>
		public virtual bool eq(TCellRgn obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqRow(this, obj) && eqCol(this, obj) && eqRowspan(this, obj) && eqColspan(this, obj) && eqContent(this, obj) && eqBgStyle(this, obj) && eqRowsHeights(this, obj) && eqColsWidths(this, obj);
		}

		/// <summary>
		/// The field comparers read both sides through the virtual getters, so a subclass that
		/// overrides a getter also changes what equality sees.
		/// </summary>
		private static bool eqX(TCellRgn o1, TCellRgn o2)
		{
			long/*long*/ x1 = o1.getX();
			long/*long*/ x2 = o2.getX();
			return x1 == x2;
		}

		private static bool eqY(TCellRgn o1, TCellRgn o2)
		{
			long/*long*/ x1 = o1.getY();
			long/*long*/ x2 = o2.getY();
			return x1 == x2;
		}

		private static bool eqW(TCellRgn o1, TCellRgn o2)
		{
			long/*long*/ x1 = o1.getW();
			long/*long*/ x2 = o2.getW();
			return x1 == x2;
		}

		private static bool eqH(TCellRgn o1, TCellRgn o2)
		{
			long/*long*/ x1 = o1.getH();
			long/*long*/ x2 = o2.getH();
			return x1 == x2;
		}

		private static bool eqRow(TCellRgn o1, TCellRgn o2)
		{
			int x1 = o1.getRow();
			int x2 = o2.getRow();
			return x1 == x2;
		}

		private static bool eqCol(TCellRgn o1, TCellRgn o2)
		{
			int x1 = o1.getCol();
			int x2 = o2.getCol();
			return x1 == x2;
		}

		private static bool eqRowspan(TCellRgn o1, TCellRgn o2)
		{
			int x1 = o1.getRowspan();
			int x2 = o2.getRowspan();
			return x1 == x2;
		}

		private static bool eqColspan(TCellRgn o1, TCellRgn o2)
		{
			int x1 = o1.getColspan();
			int x2 = o2.getColspan();
			return x1 == x2;
		}

		/// <summary>
		/// Reference comparers treat two nulls as equal and a single null as unequal. Otherwise
		/// they call the field type's eq rather than Equals.
		/// </summary>
		private static bool eqContent(TCellRgn o1, TCellRgn o2)
		{
			CellRgnContent x1 = o1.getContent();
			CellRgnContent x2 = o2.getContent();
			return (x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}

		private static bool eqBgStyle(TCellRgn o1, TCellRgn o2)
		{
			GeomBackgroundStyle x1 = o1.getBgStyle();
			GeomBackgroundStyle x2 = o2.getBgStyle();
			return (x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}

		private static bool eqRowsHeights(TCellRgn o1, TCellRgn o2)
		{
			RowsHeights x1 = o1.getRowsHeights();
			RowsHeights x2 = o2.getRowsHeights();
			return (x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}

		private static bool eqColsWidths(TCellRgn o1, TCellRgn o2)
		{
			ColsWidths x1 = o1.getColsWidths();
			ColsWidths x2 = o2.getColsWidths();
			return (x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}

		/// <summary>
		/// Builds a brace-wrapped list of name=value pairs in declaration order, such as {x=0, y=0,
		/// w=100, h=20, row=1, col=2, rowspan=1, colspan=1, content=...}. The reference fields are
		/// appended as objects, so their text comes from their own types.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("x=");
			buf.append(getX());
			buf.append(", ");
			buf.append("y=");
			buf.append(getY());
			buf.append(", ");
			buf.append("w=");
			buf.append(getW());
			buf.append(", ");
			buf.append("h=");
			buf.append(getH());
			buf.append(", ");
			buf.append("row=");
			buf.append(getRow());
			buf.append(", ");
			buf.append("col=");
			buf.append(getCol());
			buf.append(", ");
			buf.append("rowspan=");
			buf.append(getRowspan());
			buf.append(", ");
			buf.append("colspan=");
			buf.append(getColspan());
			buf.append(", ");
			buf.append("content=");
			buf.append(getContent());
			buf.append(", ");
			buf.append("bgStyle=");
			buf.append(getBgStyle());
			buf.append(", ");
			buf.append("rowsHeights=");
			buf.append(getRowsHeights());
			buf.append(", ");
			buf.append("colsWidths=");
			buf.append(getColsWidths());
			buf.append("}");
			return buf.ToString();
		}
	}
}
