/*
 * Models vertical alignment as a closed set of three shared instances, top, centre and bottom,
 * returned by createTop, createCentre and createBottom. The constructor is private, so these three
 * constants are the only instances. Variant 0, 1 or 2 identifies each one, and the is methods, eq,
 * ToString and GetHashCode all read that number.
 */
using genrap.reportschema.document;
using genrap.reportschema.@base;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfVertAlign : ImmObject {
        
        private const int TYPE_HASH = 1725839984;
        private static readonly RtfVertAlign CONST_TOP = new RtfVertAlign(0);
        private static readonly RtfVertAlign CONST_CENTRE = new RtfVertAlign(1);
        private static readonly RtfVertAlign CONST_BOTTOM = new RtfVertAlign(2);
        /// <summary>
        /// 0 for top, 1 for centre, 2 for bottom.
        /// </summary>
        private readonly int variant;
        
        private RtfVertAlign(int variant) {
            this.variant = variant;
        }
        
        public static RtfVertAlign createTop() {
            return RtfVertAlign.CONST_TOP;
        }
        
        public static RtfVertAlign createCentre() {
            return RtfVertAlign.CONST_CENTRE;
        }
        
        public static RtfVertAlign createBottom() {
            return RtfVertAlign.CONST_BOTTOM;
        }
        
        /// <summary>
        /// Throws only when the variant matches none of the three tests, which cannot happen for
        /// the three shared instances.
        /// </summary>
        public virtual void match() {
            if (!this.isTop() && !this.isCentre() && !this.isBottom()) {
                throw Err.errM(this);
            }
        }
        
        public virtual bool isTop() {
            return (this.variant) == (0);
        }
        
        public virtual bool isCentre() {
            return (this.variant) == (1);
        }
        
        public virtual bool isBottom() {
            return (this.variant) == (2);
        }
        
        public override System.String ToString() {
            {
                if (this.isTop()) {
                    return "top";
                }
                if (this.isCentre()) {
                    return "centre";
                }
                if (this.isBottom()) {
                    return "bottom";
                }
            }
            // Reached only for a variant outside 0 to 2.
            throw SchemaException.err();
        }
        
        public virtual bool eq(RtfVertAlign obj) {
            if ((obj) == (null)) {
                return false;
            }
            // Compares variants rather than references; because the instances are shared, the two
            // give the same answer.
            return (this.variant) == (obj.variant);
        }
        
        public override bool Equals(System.Object obj) {
            return ((obj) is RtfVertAlign) && (this.eq(((RtfVertAlign)(obj))));
        }
        
        public override int GetHashCode() {
            // Needs no caching because it is cheap. Before the XOR, variant 0 gives 1601, variant
            // 1 gives 1*(-78)+1601 = 1523 and variant 2 gives 2*(-77)+1601 = 1447, so the three
            // hashes differ.
            return ((this.variant) * ((this.variant) - (79)) + (1601)) ^ (RtfVertAlign.TYPE_HASH);
        }
    }
}
