/*
 * Immutable pair of the current break and page limits. It follows the same create, set, equality
 * and cached-hash pattern as LayoutPageForPrintingCmd but has no page number.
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
    public class LayoutStep1 : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Performs no checks; create and both set methods validate before calling it.
        /// </summary>
        private LayoutStep1(LBreak currentBreak, PageLimits limits) {
            hash = 0;
            this.currentBreak = currentBreak;
            this.limits = limits;
        }
        
        /// <summary>
        /// Neither argument may be null, since GetHashCode calls GetHashCode on both.
        /// </summary>
        public static LayoutStep1 create(LBreak currentBreak, PageLimits limits) {
            SchemaException.ensure(currentBreak != null);
            SchemaException.ensure(limits != null);
            return new LayoutStep1(currentBreak, limits);
        }
        
        public virtual LBreak getCurrentBreak() {
            return currentBreak;
        }

        public virtual PageLimits getLimits() {
            return limits;
        }

        /// <summary>
        /// Returns a new instance with the limits copied over; the receiver keeps its own fields.
        /// </summary>
        public virtual LayoutStep1 setCurrentBreak(LBreak currentBreak) {
            SchemaException.ensure(currentBreak != null);
            return new LayoutStep1(currentBreak, limits);
        }

        public virtual LayoutStep1 setLimits(PageLimits limits) {
            SchemaException.ensure(limits != null);
            return new LayoutStep1(currentBreak, limits);
        }


        public override bool Equals(System.Object obj) {
            return (obj is LayoutStep1) && eq((LayoutStep1)obj);
        }

        /// <summary>
        /// Reference identity returns true at once; otherwise the break is compared before the
        /// limits.
        /// </summary>
        public virtual bool eq(LayoutStep1 obj) {
            if (obj == null) return false;
            if ((System.Object)this == (System.Object)obj) return true;
            return eqCurrentBreak(this, obj) && eqLimits(this, obj);
        }

        /// <summary>
        /// Two nulls are equal, one null is not, and otherwise LBreak.eq decides.
        /// </summary>
        private static bool eqCurrentBreak(LayoutStep1 o1, LayoutStep1 o2) {
            LBreak v1 = o1.getCurrentBreak(), v2 = o2.getCurrentBreak();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }

        private static bool eqLimits(LayoutStep1 o1, LayoutStep1 o2) {
            PageLimits v1 = o1.getLimits(), v2 = o2.getLimits();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }


        /// <summary>
        /// Renders as {currentBreak=..., limits=...}, using each field's own ToString.
        /// </summary>
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("currentBreak=");
            buf.append(getCurrentBreak());
            buf.append(", ");
            buf.append("limits=");
            buf.append(getLimits());
            buf.append("}");
            return buf.ToString();
        }


        /// <summary>
        /// Lazily filled hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly LBreak currentBreak;
        private readonly PageLimits limits;        

        private const int TYPE_HASH = -626591301;

        /// <summary>
        /// Seeds with TYPE_HASH and XORs in both field hashes plus offsets. A zero result becomes
        /// TYPE_HASH so the cache marker stays distinct from a real value.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h = h ^ (currentBreak.GetHashCode() + -1285931946);
                h = h ^ (limits.GetHashCode() + 1867806056);
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }

        /// <summary>
        /// Returns the shallow copy from base.MemberwiseClone, so field references and the cached
        /// hash are shared; the result of ObjectImpl.clone is discarded.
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
