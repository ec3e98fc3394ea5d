/*
 * Holds one cell region as an immutable value: a position and size (x, y, w, h as 64-bit
 * integers), a column index, a row edge, its content, a background style and an extra-border flag.
 * New values start from create, which refuses a null row, content or background style, and each
 * set method returns a fresh GCellRgn with one field replaced while the receiver stays as it was.
 * Equality runs through eq and one helper per field in declaration order, comparing numbers and
 * flags by value and the three object fields through their own eq methods. ToString lists the same
 * nine fields in the same order.
 */
namespace genrap.geom.geom_doc
{
    using genrap.reportschema.selAndPtrs;
    using schema.runtime.datatypes;
    using schema.runtime.err;
#pragma warning disable 108  // Disable warning about hiding 'inherited' members.
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GCellRgn : ImmObject
    {
        /// <summary>
        /// Position and extent are taken as given; nothing in this class checks sign or range, so
        /// zero or negative widths and heights are stored unchanged.
        /// </summary>
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;
        private readonly int col;
        /// <summary>
        /// Row, content and bgStyle are never null: create and the matching set methods check them,
        /// and every other set method passes the existing non-null values along.
        /// </summary>
        private readonly RSIterEdge row;
        private readonly CellRgnContent content;
        private readonly GeomBackgroundStyle bgStyle;
        private readonly bool drawAdditionalBorder;
        private const int TYPE_HASH = 1513270736;
        private int hash = 0;
        /// <summary>
        /// Private, so outside this class every instance comes from create or a set method; it
        /// performs no checks of its own and relies on those callers for the non-null rule.
        /// </summary>
        private GCellRgn(long x, long y, long w, long h, int col, RSIterEdge row, CellRgnContent content, GeomBackgroundStyle bgStyle, bool drawAdditionalBorder)
        {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.col = col;
            this.row = row;
            this.content = content;
            this.bgStyle = bgStyle;
            this.drawAdditionalBorder = drawAdditionalBorder;
        }
        public static GCellRgn create(long x, long y, long w, long h, int col, RSIterEdge row, CellRgnContent content, GeomBackgroundStyle bgStyle, bool drawAdditionalBorder)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // Only the three reference arguments are validated, so a null row, content or bgStyle
            // is refused here rather than surfacing later in eq or ToString.
            SchemaException.ensure(row != null);
            SchemaException.ensure(content != null);
            SchemaException.ensure(bgStyle != null);
            SchemaException.ensure(true);
            return new GCellRgn(x, y, w, h, col, row, content, bgStyle, drawAdditionalBorder);
        }
        /// <summary>
        /// The getters are virtual, and the equality helpers and ToString read through them rather
        /// than the fields, so a subclass override changes what both see.
        /// </summary>
        public virtual System.Int64 getX()
        {
            return x;
        }
        public virtual System.Int64 getY()
        {
            return y;
        }
        public virtual System.Int64 getW()
        {
            return w;
        }
        public virtual System.Int64 getH()
        {
            return h;
        }
        public virtual int getCol()
        {
            return col;
        }
        public virtual RSIterEdge getRow()
        {
            return row;
        }
        public virtual CellRgnContent getContent()
        {
            return content;
        }
        public virtual GeomBackgroundStyle getBgStyle()
        {
            return bgStyle;
        }
        public virtual bool getDrawAdditionalBorder()
        {
            return drawAdditionalBorder;
        }
        /// <summary>
        /// Copy with one change: this builds a new region with x replaced and every other field
        /// taken from this one, so callers must keep the result; after r.setX(10), r.getX() is
        /// still its old value.
        /// </summary>
        public virtual GCellRgn setX(long x)
        {
            SchemaException.ensure(true);
            return new GCellRgn(x, y, w, h, col, row, content, bgStyle, drawAdditionalBorder);
        }
        public virtual GCellRgn setY(long y)
        {
            SchemaException.ensure(true);
            return new GCellRgn(x, y, w, h, col, row, content, bgStyle, drawAdditionalBorder);
        }
        public virtual GCellRgn setW(long w)
        {
            SchemaException.ensure(true);
            return new GCellRgn(x, y, w, h, col, row, content, bgStyle, drawAdditionalBorder);
        }
        public virtual GCellRgn setH(long h)
        {
            SchemaException.ensure(true);
            return new GCellRgn(x, y, w, h, col, row, content, bgStyle, drawAdditionalBorder);
        }
        public virtual GCellRgn setCol(int col)
        {
            SchemaException.ensure(true);
            return new GCellRgn(x, y, w, h, col, row, content, bgStyle, drawAdditionalBorder);
        }
        /// <summary>
        /// Like create, this refuses a null row, so derived copies keep the same non-null rule.
        /// </summary>
        public virtual GCellRgn setRow(RSIterEdge row)
        {
            SchemaException.ensure(row != null);
            return new GCellRgn(x, y, w, h, col, row, content, bgStyle, drawAdditionalBorder);
        }
        public virtual GCellRgn setContent(CellRgnContent content)
        {
            SchemaException.ensure(content != null);
            return new GCellRgn(x, y, w, h, col, row, content, bgStyle, drawAdditionalBorder);
        }
        public virtual GCellRgn setBgStyle(GeomBackgroundStyle bgStyle)
        {
            SchemaException.ensure(bgStyle != null);
            return new GCellRgn(x, y, w, h, col, row, content, bgStyle, drawAdditionalBorder);
        }
        public virtual GCellRgn setDrawAdditionalBorder(bool drawAdditionalBorder)
        {
            SchemaException.ensure(true);
            return new GCellRgn(x, y, w, h, col, row, content, bgStyle, drawAdditionalBorder);
        }
        /// <summary>
        /// Accepts any object that passes the GCellRgn type test and hands it to eq; null or
        /// another type gives false.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            return obj is GCellRgn && eq((GCellRgn) obj);
        }
        /// <summary>
        /// Same reference returns true at once; otherwise the fields are compared in declaration
        /// order with &amp;&amp;, so the first mismatch ends the walk. Every field takes part, so
        /// two regions that differ only in drawAdditionalBorder are unequal.
        /// </summary>
        public virtual bool eq(GCellRgn obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return
                eqX(this, obj) &&
                eqY(this, obj) &&
                eqW(this, obj) &&
                eqH(this, obj) &&
                eqCol(this, obj) &&
                eqRow(this, obj) &&
                eqContent(this, obj) &&
                eqBgStyle(this, obj) &&
                eqDrawAdditionalBorder(this, obj);
        }
        private static bool eqX(GCellRgn o1, GCellRgn o2)
        {
            System.Int64 v1 = o1.getX();
            System.Int64 v2 = o2.getX();
            return (long)v1 == (long)v2;
        }
        private static bool eqY(GCellRgn o1, GCellRgn o2)
        {
            System.Int64 v1 = o1.getY();
            System.Int64 v2 = o2.getY();
            return (long)v1 == (long)v2;
        }
        private static bool eqW(GCellRgn o1, GCellRgn o2)
        {
            System.Int64 v1 = o1.getW();
            System.Int64 v2 = o2.getW();
            return (long)v1 == (long)v2;
        }
        private static bool eqH(GCellRgn o1, GCellRgn o2)
        {
            System.Int64 v1 = o1.getH();
            System.Int64 v2 = o2.getH();
            return (long)v1 == (long)v2;
        }
        private static bool eqCol(GCellRgn o1, GCellRgn o2)
        {
            int v1 = o1.getCol();
            int v2 = o2.getCol();
            return v1 == v2;
        }
        private static bool eqRow(GCellRgn o1, GCellRgn o2)
        {
            RSIterEdge v1 = o1.getRow();
            RSIterEdge v2 = o2.getRow();
            // Null-aware comparison: both null counts as equal, exactly one null as unequal, and
            // otherwise RSIterEdge.eq decides.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqContent(GCellRgn o1, GCellRgn o2)
        {
            CellRgnContent v1 = o1.getContent();
            CellRgnContent v2 = o2.getContent();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqBgStyle(GCellRgn o1, GCellRgn o2)
        {
            GeomBackgroundStyle v1 = o1.getBgStyle();
            GeomBackgroundStyle v2 = o2.getBgStyle();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqDrawAdditionalBorder(GCellRgn o1, GCellRgn o2)
        {
            System.Boolean v1 = o1.getDrawAdditionalBorder();
            System.Boolean v2 = o2.getDrawAdditionalBorder();
            return (bool) v1 == (bool) v2;
        }
        /// <summary>
        /// Produces a brace-wrapped list such as {x=0, y=5, w=100, h=20, col=2, row=...,
        /// content=..., bgStyle=..., drawAdditionalBorder=false}, where the nested values use their
        /// own string forms.
        /// </summary>
        public override System.String ToString()
        {
            var sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(getH());
            sb.append(", ");
            sb.append("col=");
            sb.append(getCol());
            sb.append(", ");
            sb.append("row=");
            sb.append(getRow());
            sb.append(", ");
            sb.append("content=");
            sb.append(getContent());
            sb.append(", ");
            sb.append("bgStyle=");
            sb.append(getBgStyle());
            sb.append(", ");
            sb.append("drawAdditionalBorder=");
            sb.append(getDrawAdditionalBorder());
            sb.append("}");
            return sb.ToString();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // base.MemberwiseClone copies field values, so the clone shares row, content and
            // bgStyle with this instance; because every data field is readonly, the two stay equal
            // under eq.
            return base.MemberwiseClone();
        }
    }
#pragma warning restore 108
}
