/*
 * Holds one immutable table-region value in readonly fields: four long coordinates, a content
 * position, a TCellRgns cell list, two optional DelimitingSign references, a hidden flag, three
 * int row and column values and a background style. Instances come from create or from the set
 * methods, and each set method copies every other field into a new object. cells and bgStyle are
 * checked as non-null. The two DelimitingSign fields pass with no check, which matches their
 * tryGet getters and OrNull parameter names. Equality and ToString both walk the thirteen fields
 * in declaration order.
 */
namespace genrap.geom.geom_doc
{
	
	/// <summary>
	/// Immutable class created by Schema Compiler
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableRgn
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 830788021;

		private int hash;

		/// <summary>
		/// Coordinates and sizes are longs with no range checks, compared with ==.
		/// </summary>
		private readonly long x;

		private readonly long y;

		private readonly long w;

		private readonly long h;

		private readonly int contentPos;

		/// <summary>
		/// The whole cell list as one immutable TCellRgns. Changing a single cell means building a
		/// new list and a new TableRgn.
		/// </summary>
		private readonly TCellRgns cells;

		/// <summary>
		/// May be null: neither create nor setBeforeElemSign checks it, and the comparers and
		/// ToString handle the null case.
		/// </summary>
		private readonly DelimitingSign beforeElemSign;

		private readonly DelimitingSign afterElemSign;

		private readonly bool isHidden;

		/// <summary>
		/// rowFirst, rowNum and lastCol accept any int through create and their set methods; no
		/// relation among them or to the cells is checked.
		/// </summary>
		private readonly int rowFirst;

		private readonly int rowNum;

		private readonly int lastCol;

		private readonly GeomBackgroundStyle bgStyle;

		/// <summary>
		/// Assigns all thirteen arguments unchecked, so validation for cells and bgStyle must
		/// happen in every public path that reaches here.
		/// </summary>
		private TableRgn(long x, long y, long w, long h, int contentPos, TCellRgns cells, DelimitingSign beforeElemSign, DelimitingSign afterElemSign, bool isHidden, int rowFirst, int rowNum, int lastCol, GeomBackgroundStyle bgStyle)
		{
			hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.contentPos = contentPos;
			this.cells = cells;
			this.beforeElemSign = beforeElemSign;
			this.afterElemSign = afterElemSign;
			this.isHidden = isHidden;
			this.rowFirst = rowFirst;
			this.rowNum = rowNum;
			this.lastCol = lastCol;
			this.bgStyle = bgStyle;
		}

		/// <summary>
		/// Only cells and bgStyle get real checks. The two sign arguments go straight through, so
		/// passing null gives an instance whose tryGet methods return null.
		/// </summary>
		public static TableRgn create(long x, long y, long w, long h, int contentPos, TCellRgns cells, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, bool isHidden, int rowFirst, int rowNum, int lastCol, GeomBackgroundStyle bgStyle)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(cells != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(bgStyle != null);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSignOrNull, isHidden, rowFirst, rowNum, lastCol, bgStyle);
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

		public virtual int getContentPos()
		{
			return contentPos;
		}

		public virtual TCellRgns getCells()
		{
			return cells;
		}

		/// <summary>
		/// May return null, so callers need a null test before using the result.
		/// </summary>
		public virtual DelimitingSign tryGetBeforeElemSign()
		{
			return beforeElemSign;
		}

		public virtual DelimitingSign tryGetAfterElemSign()
		{
			return afterElemSign;
		}

		public virtual bool getIsHidden()
		{
			return isHidden;
		}

		public virtual int getRowFirst()
		{
			return rowFirst;
		}

		public virtual int getRowNum()
		{
			return rowNum;
		}

		public virtual int getLastCol()
		{
			return lastCol;
		}

		public virtual GeomBackgroundStyle getBgStyle()
		{
			return bgStyle;
		}

		/// <summary>
		/// Every numeric or flag set method returns a new TableRgn with only that field replaced.
		/// The same cells list and style objects are passed through by reference.
		/// </summary>
		public virtual TableRgn setX(long x)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		public virtual TableRgn setY(long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		public virtual TableRgn setW(long w)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		public virtual TableRgn setH(long h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		public virtual TableRgn setContentPos(int contentPos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		/// <summary>
		/// Replaces the whole list. To append one cell, pass getCells().add(cell), since
		/// TCellRgns.add returns a new list.
		/// </summary>
		public virtual TableRgn setCells(TCellRgns cells)
		{
			schema.runtime.err.SchemaException.ensure(cells != null);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		/// <summary>
		/// Unlike the other reference set methods, this one has no check, so passing null clears
		/// the sign in the new instance.
		/// </summary>
		public virtual TableRgn setBeforeElemSign(DelimitingSign beforeElemSignOrNull)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		public virtual TableRgn setAfterElemSign(DelimitingSign afterElemSignOrNull)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSignOrNull, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		public virtual TableRgn setIsHidden(bool isHidden)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		public virtual TableRgn setRowFirst(int rowFirst)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		public virtual TableRgn setRowNum(int rowNum)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		public virtual TableRgn setLastCol(int lastCol)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		public virtual TableRgn setBgStyle(GeomBackgroundStyle bgStyle)
		{
			schema.runtime.err.SchemaException.ensure(bgStyle != null);
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol, bgStyle);
		}

		/// <summary>
		/// A null argument or one that is not a TableRgn fails the is test and yields false without
		/// calling eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is TableRgn) && eq((TableRgn) obj);
		}

		/// <summary>
		/// Null returns false, and the same reference returns true. After that, fields are compared
		/// in declaration order with &amp;&amp; stopping at the first mismatch. For two tables that
		/// differ only in isHidden, the full cell-list comparison in eqCells still runs first, and
		/// rowFirst, rowNum, lastCol and bgStyle are never compared.
		/// </summary>
		public virtual bool eq(TableRgn obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqContentPos(this, obj) && eqCells(this, obj) && eqBeforeElemSign(this, obj) && eqAfterElemSign(this, obj) && eqIsHidden(this, obj) && eqRowFirst(this, obj) && eqRowNum(this, obj) && eqLastCol(this, obj) && eqBgStyle(this, obj);
		}

		/// <summary>
		/// The comparers go through the virtual getters, so an override in a subclass also changes
		/// equality.
		/// </summary>
		private static bool eqX(TableRgn o1, TableRgn o2)
		{
			long/*long*/ x1 = o1.getX();
			long/*long*/ x2 = o2.getX();
			return x1 == x2;
		}

		private static bool eqY(TableRgn o1, TableRgn o2)
		{
			long/*long*/ x1 = o1.getY();
			long/*long*/ x2 = o2.getY();
			return x1 == x2;
		}

		private static bool eqW(TableRgn o1, TableRgn o2)
		{
			long/*long*/ x1 = o1.getW();
			long/*long*/ x2 = o2.getW();
			return x1 == x2;
		}

		private static bool eqH(TableRgn o1, TableRgn o2)
		{
			long/*long*/ x1 = o1.getH();
			long/*long*/ x2 = o2.getH();
			return x1 == x2;
		}

		private static bool eqContentPos(TableRgn o1, TableRgn o2)
		{
			int x1 = o1.getContentPos();
			int x2 = o2.getContentPos();
			return x1 == x2;
		}

		/// <summary>
		/// Delegates to TCellRgns.eq, which compares the backing arrays.
		/// </summary>
		private static bool eqCells(TableRgn o1, TableRgn o2)
		{
			TCellRgns x1 = o1.getCells();
			TCellRgns x2 = o2.getCells();
			return (x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}

		/// <summary>
		/// Two null signs are equal and a single null is unequal. Otherwise the comparison falls to
		/// DelimitingSign.eq.
		/// </summary>
		private static bool eqBeforeElemSign(TableRgn o1, TableRgn o2)
		{
			DelimitingSign x1 = o1.tryGetBeforeElemSign();
			DelimitingSign x2 = o2.tryGetBeforeElemSign();
			return (x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}

		private static bool eqAfterElemSign(TableRgn o1, TableRgn o2)
		{
			DelimitingSign x1 = o1.tryGetAfterElemSign();
			DelimitingSign x2 = o2.tryGetAfterElemSign();
			return (x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}

		private static bool eqIsHidden(TableRgn o1, TableRgn o2)
		{
			bool x1 = o1.getIsHidden();
			bool x2 = o2.getIsHidden();
			return x1 == x2;
		}

		private static bool eqRowFirst(TableRgn o1, TableRgn o2)
		{
			int x1 = o1.getRowFirst();
			int x2 = o2.getRowFirst();
			return x1 == x2;
		}

		private static bool eqRowNum(TableRgn o1, TableRgn o2)
		{
			int x1 = o1.getRowNum();
			int x2 = o2.getRowNum();
			return x1 == x2;
		}

		private static bool eqLastCol(TableRgn o1, TableRgn o2)
		{
			int x1 = o1.getLastCol();
			int x2 = o2.getLastCol();
			return x1 == x2;
		}

		private static bool eqBgStyle(TableRgn o1, TableRgn o2)
		{
			GeomBackgroundStyle x1 = o1.getBgStyle();
			GeomBackgroundStyle x2 = o2.getBgStyle();
			return (x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}

		/// <summary>
		/// Prints {x=..., y=..., ..., bgStyle=...} in field order. The cells entry nests the
		/// TCellRgns form, such as cells=[{x=0, ...}, {x=50, ...}], so one table's text includes
		/// every cell's own brace-wrapped list.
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
			buf.append("contentPos=");
			buf.append(getContentPos());
			buf.append(", ");
			buf.append("cells=");
			buf.append(getCells());
			buf.append(", ");
			buf.append("beforeElemSign=");
			buf.append(tryGetBeforeElemSign());
			buf.append(", ");
			buf.append("afterElemSign=");
			buf.append(tryGetAfterElemSign());
			buf.append(", ");
			buf.append("isHidden=");
			buf.append(getIsHidden());
			buf.append(", ");
			buf.append("rowFirst=");
			buf.append(getRowFirst());
			buf.append(", ");
			buf.append("rowNum=");
			buf.append(getRowNum());
			buf.append(", ");
			buf.append("lastCol=");
			buf.append(getLastCol());
			buf.append(", ");
			buf.append("bgStyle=");
			buf.append(getBgStyle());
			buf.append("}");
			return buf.ToString();
		}
	}
}
