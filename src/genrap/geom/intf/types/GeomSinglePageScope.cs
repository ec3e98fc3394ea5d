/*
 * Holds one page number in an immutable value object with value equality and a lazily cached hash.
 * Both create and setPageNr build a new instance through the private constructor, so a scope never
 * changes once it is built.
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
    /// Immutable scope naming one page; setPageNr returns a new instance.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomSinglePageScope : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Hash starts at zero so that the first GetHashCode call computes it.
        /// </summary>
        private GeomSinglePageScope(int pageNr) {
            hash = 0;
            this.pageNr = pageNr;
        }
        
        public static GeomSinglePageScope create(int pageNr) {
            // Any page number is accepted; no range check is made here.
            SchemaException.ensure(true);
            return new GeomSinglePageScope(pageNr);
        }
        
        public virtual int getPageNr() {
            return pageNr;
        }

        /// <summary>
        /// Returns a new scope with the given number and leaves this instance as it was.
        /// </summary>
        public virtual GeomSinglePageScope setPageNr(int pageNr) {
            SchemaException.ensure(true);
            return new GeomSinglePageScope(pageNr);
        }


        /// <summary>
        /// Any argument that is not a GeomSinglePageScope, null included, gives false before eq
        /// runs.
        /// </summary>
        public override bool Equals(System.Object obj) {
            return (obj is GeomSinglePageScope) && eq((GeomSinglePageScope)obj);
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true, both before the page
        /// numbers are compared.
        /// </summary>
        public virtual bool eq(GeomSinglePageScope obj) {
            if (obj == null) return false;
            if ((System.Object)this == (System.Object)obj) return true;
            return eqPageNr(this, obj);
        }

        private static bool eqPageNr(GeomSinglePageScope o1, GeomSinglePageScope o2) {
            int v1 = o1.getPageNr(), v2 = o2.getPageNr();
            return (v1 == v2);
        }


        /// <summary>
        /// Renders as e.g. "{pageNr=3}".
        /// </summary>
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("pageNr=");
            buf.append(getPageNr());
            buf.append("}");
            return buf.ToString();
        }


        /// <summary>
        /// Not readonly, because GetHashCode fills it in after construction.
        /// </summary>
        private int hash;
        private readonly int pageNr;        

        private const int TYPE_HASH = -732373343;

        public override int GetHashCode() {
            // Zero means "not cached"; a result of zero is replaced by TYPE_HASH so the cache
            // always sticks.
            if (hash == 0) {
                int h = TYPE_HASH;
                // Example: pageNr 0 gives TYPE_HASH ^ 1974750723, which is nonzero.
                h = h ^ (pageNr + 1974750723);
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // The runtime clone check runs before the shallow copy, which carries over both pageNr
            // and the cached hash.
            vjo.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
