/*
 * Holds one immutable region record with eleven values: longs x, y, w and h, the flags isTop and
 * isBottom, an int contentPos, a TextLines value, the flags isHidden and addBorderThickness, and a
 * GeomBackgroundStyle. New instances come from the static create method. Each set method builds a
 * fresh ParRgn with one value replaced and leaves the receiver untouched. Both routes refuse a
 * null lines or bgStyle. Equality compares all eleven values in declaration order, handing lines
 * and bgStyle to their own eq methods. ToString prints them in the same order.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.geom_doc
{
    public class ParRgn : ImmObject /* schema.runtime.datatypes.ImmObject */
    {
        private const int TYPE_HASH = -1911575400;

        //--
        private int hash;

        private readonly long x;

        private readonly long y;

        private readonly long w;

        private readonly long h;

        private readonly bool isTop;

        private readonly bool isBottom;

        private readonly int contentPos;

        private readonly TextLines lines;

        private readonly bool isHidden;

        private readonly bool addBorderThickness;

        private readonly GeomBackgroundStyle bgStyle;

        /// <summary>
        /// The constructor is private and runs no checks. It is reached only from create and the
        /// set methods, and each of those either checks lines and bgStyle for null or passes on the
        /// receiver's already checked values, so every instance holds a non-null lines and bgStyle.
        /// </summary>
        private ParRgn(long x, long y, long w, long h, bool isTop, bool isBottom, int contentPos, TextLines lines, bool isHidden, bool addBorderThickness, GeomBackgroundStyle bgStyle)
        {
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.isTop = isTop;
            this.isBottom = isBottom;
            this.contentPos = contentPos;
            this.lines = lines;
            this.isHidden = isHidden;
            this.addBorderThickness = addBorderThickness;
            this.bgStyle = bgStyle;
        }

        public static ParRgn create(long x, long y, long w, long h, bool isTop, bool isBottom, int contentPos, TextLines lines, bool isHidden, bool addBorderThickness, GeomBackgroundStyle bgStyle)
        {
            // Only the lines and bgStyle checks below can fail. The constant true checks accept
            // any x, y, w, h, contentPos and flag values, negative numbers included.
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure((lines != null ? 1 : 0) != 0);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure((bgStyle != null ? 1 : 0) != 0);
            return new ParRgn(x, y, w, h, isTop, isBottom, contentPos, lines, isHidden, addBorderThickness, bgStyle);
        }

        public virtual long getX()
        {
            return this.x;
        }

        public virtual long getY()
        {
            return this.y;
        }

        public virtual long getW()
        {
            return this.w;
        }

        public virtual long getH()
        {
            return this.h;
        }

        public virtual bool getIsTop()
        {
            return this.isTop;
        }

        public virtual bool getIsBottom()
        {
            return this.isBottom;
        }

        public virtual int getContentPos()
        {
            return this.contentPos;
        }

        public virtual TextLines getLines()
        {
            return this.lines;
        }

        public virtual bool getIsHidden()
        {
            return this.isHidden;
        }

        public virtual bool getAddBorderThickness()
        {
            return this.addBorderThickness;
        }

        public virtual GeomBackgroundStyle getBgStyle()
        {
            return this.bgStyle;
        }

        /// <summary>
        /// Each set method copies every other value into a new instance. For example,
        /// r.setX(5).setY(7) yields a region with x=5 and y=7 while r keeps its old x and y. The
        /// lines and bgStyle references are shared with r, not rebuilt.
        /// </summary>
        public virtual ParRgn setX(long x)
        {
            SchemaException.ensure(true);
            return new ParRgn(x, this.y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness, this.bgStyle);
        }

        public virtual ParRgn setY(long y)
        {
            SchemaException.ensure(true);
            return new ParRgn(this.x, y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness, this.bgStyle);
        }

        public virtual ParRgn setW(long w)
        {
            SchemaException.ensure(true);
            return new ParRgn(this.x, this.y, w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness, this.bgStyle);
        }

        public virtual ParRgn setH(long h)
        {
            SchemaException.ensure(true);
            return new ParRgn(this.x, this.y, this.w, h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness, this.bgStyle);
        }

        public virtual ParRgn setIsTop(bool isTop)
        {
            SchemaException.ensure(true);
            return new ParRgn(this.x, this.y, this.w, this.h, isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness, this.bgStyle);
        }

        public virtual ParRgn setIsBottom(bool isBottom)
        {
            SchemaException.ensure(true);
            return new ParRgn(this.x, this.y, this.w, this.h, this.isTop, isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness, this.bgStyle);
        }

        public virtual ParRgn setContentPos(int contentPos)
        {
            SchemaException.ensure(true);
            return new ParRgn(this.x, this.y, this.w, this.h, this.isTop, this.isBottom, contentPos, this.lines, this.isHidden, this.addBorderThickness, this.bgStyle);
        }

        /// <summary>
        /// This is one of only two setters whose check can fail; setBgStyle is the other. A null
        /// argument fails ensure before any new instance is built.
        /// </summary>
        public virtual ParRgn setLines(TextLines lines)
        {
            SchemaException.ensure((lines != null ? 1 : 0) != 0);
            return new ParRgn(this.x, this.y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, lines, this.isHidden, this.addBorderThickness, this.bgStyle);
        }

        public virtual ParRgn setIsHidden(bool isHidden)
        {
            SchemaException.ensure(true);
            return new ParRgn(this.x, this.y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, isHidden, this.addBorderThickness, this.bgStyle);
        }

        public virtual ParRgn setAddBorderThickness(bool addBorderThickness)
        {
            SchemaException.ensure(true);
            return new ParRgn(this.x, this.y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, addBorderThickness, this.bgStyle);
        }

        public virtual ParRgn setBgStyle(GeomBackgroundStyle bgStyle)
        {
            SchemaException.ensure((bgStyle != null ? 1 : 0) != 0);
            return new ParRgn(this.x, this.y, this.w, this.h, this.isTop, this.isBottom, this.contentPos, this.lines, this.isHidden, this.addBorderThickness, bgStyle);
        }

        /// <summary>
        /// The is test lets any ParRgn, including a subclass instance, reach eq. Any other type or
        /// null returns false.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            return obj is ParRgn && this.eq((ParRgn)obj);
        }

        public virtual bool eq(ParRgn obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A reference match short-circuits to true. Otherwise the field checks run in
            // declaration order and stop at the first mismatch. The nested lines comparison
            // therefore runs only after x, y, w, h, isTop, isBottom and contentPos all match, and
            // bgStyle is compared last.
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqIsTop(this, obj) && eqIsBottom(this, obj) && eqContentPos(this, obj) && eqLines(this, obj) && eqIsHidden(this, obj) && eqAddBorderThickness(this, obj) && eqBgStyle(this, obj);
        }

        private static bool eqX(ParRgn o1, ParRgn o2)
        {
            long x1 = o1.getX();
            long x2 = o2.getX();
            return (x1 == x2 ? 1 : 0) != 0;
        }

        private static bool eqY(ParRgn o1, ParRgn o2)
        {
            long y1 = o1.getY();
            long y2 = o2.getY();
            return (y1 == y2 ? 1 : 0) != 0;
        }

        private static bool eqW(ParRgn o1, ParRgn o2)
        {
            long w1 = o1.getW();
            long w2 = o2.getW();
            return (w1 == w2 ? 1 : 0) != 0;
        }

        private static bool eqH(ParRgn o1, ParRgn o2)
        {
            long h1 = o1.getH();
            long h2 = o2.getH();
            return (h1 == h2 ? 1 : 0) != 0;
        }

        private static bool eqIsTop(ParRgn o1, ParRgn o2)
        {
            bool isTop1 = o1.getIsTop();
            bool isTop2 = o2.getIsTop();
            return (isTop1 == isTop2 ? 1 : 0) != 0;
        }

        private static bool eqIsBottom(ParRgn o1, ParRgn o2)
        {
            bool isBottom1 = o1.getIsBottom();
            bool isBottom2 = o2.getIsBottom();
            return (isBottom1 == isBottom2 ? 1 : 0) != 0;
        }

        private static bool eqContentPos(ParRgn o1, ParRgn o2)
        {
            int contentPos1 = o1.getContentPos();
            int contentPos2 = o2.getContentPos();
            return (contentPos1 == contentPos2 ? 1 : 0) != 0;
        }

        private static bool eqLines(ParRgn o1, ParRgn o2)
        {
            TextLines lines1 = o1.getLines();
            TextLines lines2 = o2.getLines();
            // Null-tolerant deep comparison: two nulls count as equal, one null as unequal, and
            // otherwise TextLines.eq decides. Because of the create and setter checks, both sides
            // are non-null for every constructed instance.
            return lines1 != null ? lines2 != null && lines1.eq(lines2) : lines2 == null;
        }

        private static bool eqIsHidden(ParRgn o1, ParRgn o2)
        {
            bool isHidden1 = o1.getIsHidden();
            bool isHidden2 = o2.getIsHidden();
            return (isHidden1 == isHidden2 ? 1 : 0) != 0;
        }

        private static bool eqAddBorderThickness(ParRgn o1, ParRgn o2)
        {
            bool addBorderThickness1 = o1.getAddBorderThickness();
            bool addBorderThickness2 = o2.getAddBorderThickness();
            return (addBorderThickness1 == addBorderThickness2 ? 1 : 0) != 0;
        }

        private static bool eqBgStyle(ParRgn o1, ParRgn o2)
        {
            GeomBackgroundStyle bgStyle1 = o1.getBgStyle();
            GeomBackgroundStyle bgStyle2 = o2.getBgStyle();
            return bgStyle1 != null ? bgStyle2 != null && bgStyle1.eq(bgStyle2) : bgStyle2 == null;
        }

        /// <summary>
        /// Prints each value as name=value inside braces, separated by ", ". For example: {x=0,
        /// y=120, w=500, h=40, isTop=true, isBottom=false, contentPos=3, lines=..., isHidden=false,
        /// addBorderThickness=true, bgStyle=...}. The lines and bgStyle values are rendered by
        /// their own ToString.
        /// </summary>
        public override String ToString()
        {
            global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(this.getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(this.getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(this.getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(this.getH());
            sb.append(", ");
            sb.append("isTop=");
            sb.append(this.getIsTop());
            sb.append(", ");
            sb.append("isBottom=");
            sb.append(this.getIsBottom());
            sb.append(", ");
            sb.append("contentPos=");
            sb.append(this.getContentPos());
            sb.append(", ");
            sb.append("lines=");
            sb.append(this.getLines());
            sb.append(", ");
            sb.append("isHidden=");
            sb.append(this.getIsHidden());
            sb.append(", ");
            sb.append("addBorderThickness=");
            sb.append(this.getAddBorderThickness());
            sb.append(", ");
            sb.append("bgStyle=");
            sb.append(this.getBgStyle());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// The returned object comes from base.MemberwiseClone, a shallow copy, so the clone refers
        /// to the same lines and bgStyle objects as the original.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
