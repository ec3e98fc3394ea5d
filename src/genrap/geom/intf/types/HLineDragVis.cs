/*
 * Holds a y coordinate and a page index as an immutable value with field-wise equality and a
 * cached hash. The static create and both setters build new instances through the private
 * constructor, so a position is changed by replacing the object. Equals, eq and GetHashCode all
 * use only y and page, so equal positions hash alike.
 */
using System;
using ocean.common;
using schema.runtime.err;
using vjo = com.ms.vjsharp.lang;
using java.lang;
using java.util;

namespace genrap.geom.intf.types
{
    /// <summary>
    /// Immutable position of a dragged horizontal line: a y coordinate and a page index, neither
    /// range-checked.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HLineDragVis : schema.runtime.datatypes.ImmObject
    {
        private HLineDragVis(long y, int page) {
            hash = 0;
            this.y = y;
            this.page = page;
        }
        
        public static HLineDragVis create(long y, int page) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new HLineDragVis(y, page);
        }
        
        public virtual long getY() {
            return y;
        }

        public virtual int getPage() {
            return page;
        }

        /// <summary>
        /// Returns a new instance with the new y and the current page; this one is unchanged.
        /// </summary>
        public virtual HLineDragVis setY(long y) {
            SchemaException.ensure(true);
            return new HLineDragVis(y, page);
        }

        public virtual HLineDragVis setPage(int page) {
            SchemaException.ensure(true);
            return new HLineDragVis(y, page);
        }


        /// <summary>
        /// Any argument that is not an HLineDragVis, null included, gives false.
        /// </summary>
        public override bool Equals(System.Object obj) {
            return (obj is HLineDragVis) && eq((HLineDragVis)obj);
        }

        /// <summary>
        /// Starts from TYPE_HASH and mixes in y and then page with multiply-by-31 steps; unchecked
        /// lets the arithmetic wrap instead of throwing in a checked build.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                unchecked {
                    int h = TYPE_HASH;
                    // Folds the 64-bit y into 32 bits by XORing its high half into its low half: y
                    // = 120 has a zero high half and folds to 120, while y = -1 gives
                    // 0xFFFFFFFF00000000, whose low 32 bits are 0.
                    h = h * 31 + (int)(y ^ (long)((ulong)y >> 32));
                    h = h * 31 + page;
                    // Unlike the XOR-based types, a computed zero is stored as is, so in that case
                    // the hash is computed again on each call.
                    hash = h;
                }
            }
            return hash;
        }

        /// <summary>
        /// Equal only when both y and page match.
        /// </summary>
        public virtual bool eq(HLineDragVis obj) {
            if (obj == null) return false;
            if ((System.Object)this == (System.Object)obj) return true;
            return eqY(this, obj) && eqPage(this, obj);
        }

        private static bool eqY(HLineDragVis o1, HLineDragVis o2) {
            long v1 = o1.getY(), v2 = o2.getY();
            return (v1 == v2);
        }

        private static bool eqPage(HLineDragVis o1, HLineDragVis o2) {
            int v1 = o1.getPage(), v2 = o2.getPage();
            return (v1 == v2);
        }


        /// <summary>
        /// Renders as e.g. "{y=120, page=2}".
        /// </summary>
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("y=");
            buf.append(getY());
            buf.append(", ");
            buf.append("page=");
            buf.append(getPage());
            buf.append("}");
            return buf.ToString();
        }


        /// <summary>
        /// Caches the hash code computed by GetHashCode from TYPE_HASH, y and page.
        /// </summary>
        private int hash;
        private readonly long y;
        private readonly int page;        

        private const int TYPE_HASH = 376479312;

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // The runtime clone check runs before the shallow copy, which also carries over the
            // cached hash.
            vjo.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
