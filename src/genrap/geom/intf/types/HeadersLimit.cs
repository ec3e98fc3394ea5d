/*
 * Holds a header height and a footer height as an immutable value with field-wise equality and a
 * lazily cached hash. create and both setters return new instances built by the private
 * constructor, and each setter copies the other height from this instance. Equals, eq and
 * GetHashCode use only the two heights, so equal limits hash alike.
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
    /// Immutable pair of header and footer heights, stored as long; any values are accepted,
    /// including negative values.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HeadersLimit : schema.runtime.datatypes.ImmObject
    {
        private HeadersLimit(long headerH, long footerH) {
            hash = 0;
            this.headerH = headerH;
            this.footerH = footerH;
        }
        
        public static HeadersLimit create(long headerH, long footerH) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new HeadersLimit(headerH, footerH);
        }
        
        public virtual long getHeaderH() {
            return headerH;
        }

        public virtual long getFooterH() {
            return footerH;
        }

        /// <summary>
        /// Returns a copy with only the header height changed; footerH is kept.
        /// </summary>
        public virtual HeadersLimit setHeaderH(long headerH) {
            SchemaException.ensure(true);
            return new HeadersLimit(headerH, footerH);
        }

        /// <summary>
        /// Keeps headerH and replaces only the footer height.
        /// </summary>
        public virtual HeadersLimit setFooterH(long footerH) {
            SchemaException.ensure(true);
            return new HeadersLimit(headerH, footerH);
        }


        /// <summary>
        /// Any argument that is not a HeadersLimit, null included, gives false before eq runs.
        /// </summary>
        public override bool Equals(System.Object obj) {
            return (obj is HeadersLimit) && eq((HeadersLimit)obj);
        }

        /// <summary>
        /// Starts from TYPE_HASH and folds in each height with a multiply-by-31 step; unchecked
        /// lets the arithmetic wrap.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                unchecked {
                    int h = TYPE_HASH;
                    // Each long is folded to 32 bits by XORing its upper half into its lower half:
                    // a height of 10 gives 10, and 4294967296 (only bit 32 set) folds to 1.
                    h = h * 31 + (int)(headerH ^ (long)((ulong)headerH >> 32));
                    // Order matters: (10, 20) gives TYPE_HASH*961 + 330 while (20, 10) gives
                    // TYPE_HASH*961 + 630, so swapping the heights changes the hash.
                    h = h * 31 + (int)(footerH ^ (long)((ulong)footerH >> 32));
                    // A computed zero is stored as is, so in that case the hash is computed again
                    // on each call.
                    hash = h;
                }
            }
            return hash;
        }

        /// <summary>
        /// Equal when both heights match exactly.
        /// </summary>
        public virtual bool eq(HeadersLimit obj) {
            if (obj == null) return false;
            if ((System.Object)this == (System.Object)obj) return true;
            // Compares the header first, so the footer is read only when the headers match.
            return eqHeaderH(this, obj) && eqFooterH(this, obj);
        }

        private static bool eqHeaderH(HeadersLimit o1, HeadersLimit o2) {
            long v1 = o1.getHeaderH(), v2 = o2.getHeaderH();
            return (v1 == v2);
        }

        private static bool eqFooterH(HeadersLimit o1, HeadersLimit o2) {
            long v1 = o1.getFooterH(), v2 = o2.getFooterH();
            return (v1 == v2);
        }


        /// <summary>
        /// Renders as e.g. "{headerH=10, footerH=20}".
        /// </summary>
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("headerH=");
            buf.append(getHeaderH());
            buf.append(", ");
            buf.append("footerH=");
            buf.append(getFooterH());
            buf.append("}");
            return buf.ToString();
        }


        /// <summary>
        /// Cached hash code, computed lazily by GetHashCode from TYPE_HASH and both heights.
        /// </summary>
        private int hash;
        private readonly long headerH;
        private readonly long footerH;

        private const int TYPE_HASH = -1246034955;

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // The runtime clone check runs before the shallow copy, which keeps both heights and
            // the cached hash.
            vjo.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
