/*
 * Immutable command value bundling page limits, the current break and a page number. create and
 * the set methods validate and then build a new instance; no method rewrites the stored fields.
 * Equality checks limits, then the break, then the page number. The hash is computed lazily on
 * first use and cached.
 */
using System;
using ocean.common;
using schema.runtime.err;
using vjo = com.ms.vjsharp.lang;
using java.lang;
using java.util;

namespace genrap.geom.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LayoutPageForPrintingCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Performs no checks; create and the set methods, its only callers, validate first.
        /// </summary>
        private LayoutPageForPrintingCmd(PageLimits limits, LBreak currentBreak, int pageNr) {
            hash = 0;
            this.limits = limits;
            this.currentBreak = currentBreak;
            this.pageNr = pageNr;
        }
        
        /// <summary>
        /// limits and currentBreak must be non-null because GetHashCode dereferences them; pageNr
        /// takes any int, including zero and negatives.
        /// </summary>
        public static LayoutPageForPrintingCmd create(PageLimits limits, LBreak currentBreak, int pageNr) {
            SchemaException.ensure(limits != null);
            SchemaException.ensure(currentBreak != null);
            SchemaException.ensure(true);
            return new LayoutPageForPrintingCmd(limits, currentBreak, pageNr);
        }
        
        public virtual PageLimits getLimits() {
            return limits;
        }

        public virtual LBreak getCurrentBreak() {
            return currentBreak;
        }

        public virtual int getPageNr() {
            return pageNr;
        }

        public virtual LayoutPageForPrintingCmd setLimits(PageLimits limits) {
            SchemaException.ensure(limits != null);
            return new LayoutPageForPrintingCmd(limits, currentBreak, pageNr);
        }

        public virtual LayoutPageForPrintingCmd setCurrentBreak(LBreak currentBreak) {
            SchemaException.ensure(currentBreak != null);
            return new LayoutPageForPrintingCmd(limits, currentBreak, pageNr);
        }

        /// <summary>
        /// The page number is accepted without any range check. The other fields carry over into
        /// the new instance, whose hash starts uncached.
        /// </summary>
        public virtual LayoutPageForPrintingCmd setPageNr(int pageNr) {
            SchemaException.ensure(true);
            return new LayoutPageForPrintingCmd(limits, currentBreak, pageNr);
        }


        public override bool Equals(System.Object obj) {
            return (obj is LayoutPageForPrintingCmd) && eq((LayoutPageForPrintingCmd)obj);
        }

        /// <summary>
        /// Identity short-circuits to true; otherwise the fields are compared through each type's
        /// eq in declared order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(LayoutPageForPrintingCmd obj) {
            if (obj == null) return false;
            if ((System.Object)this == (System.Object)obj) return true;
            return eqLimits(this, obj) && eqCurrentBreak(this, obj) && eqPageNr(this, obj);
        }

        /// <summary>
        /// Null-tolerant field comparison: two nulls are equal, one null is not, and otherwise
        /// PageLimits.eq decides.
        /// </summary>
        private static bool eqLimits(LayoutPageForPrintingCmd o1, LayoutPageForPrintingCmd o2) {
            PageLimits v1 = o1.getLimits(), v2 = o2.getLimits();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }

        private static bool eqCurrentBreak(LayoutPageForPrintingCmd o1, LayoutPageForPrintingCmd o2) {
            LBreak v1 = o1.getCurrentBreak(), v2 = o2.getCurrentBreak();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }

        private static bool eqPageNr(LayoutPageForPrintingCmd o1, LayoutPageForPrintingCmd o2) {
            int v1 = o1.getPageNr(), v2 = o2.getPageNr();
            return (v1 == v2);
        }


        /// <summary>
        /// Prints {limits=..., currentBreak=..., pageNr=4}, with the first two rendered by their
        /// own ToString.
        /// </summary>
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("limits=");
            buf.append(getLimits());
            buf.append(", ");
            buf.append("currentBreak=");
            buf.append(getCurrentBreak());
            buf.append(", ");
            buf.append("pageNr=");
            buf.append(getPageNr());
            buf.append("}");
            return buf.ToString();
        }


        /// <summary>
        /// Cache slot for GetHashCode; 0 means unset, and it is the only field written after
        /// construction.
        /// </summary>
        private int hash;
        private readonly PageLimits limits;
        private readonly LBreak currentBreak;
        private readonly int pageNr;        

        private const int TYPE_HASH = 1232513973;

        /// <summary>
        /// XORs TYPE_HASH with each field's hash plus a per-field offset. The limits and
        /// currentBreak offsets match those in LayoutStep1; only the seed and the pageNr term
        /// differ. A result of 0 is swapped for TYPE_HASH so the cache is never mistaken for empty.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h = h ^ (limits.GetHashCode() + 1867806056);
                h = h ^ (currentBreak.GetHashCode() + -1285931946);
                h = h ^ (pageNr + 1974750723);
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }

        /// <summary>
        /// Returns the shallow copy from base.MemberwiseClone, sharing field references and the
        /// cached hash; the result of ObjectImpl.clone is not used.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            vjo.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
