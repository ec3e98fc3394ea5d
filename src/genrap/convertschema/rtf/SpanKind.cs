/*
 * Represents one of three span states, no span, row span begin and row span continue, as three
 * shared instances. The constructor is private, so the create methods hand out only these
 * constants. Each is identified by variant 0, 1 or 2, which the is methods, eq, ToString and
 * GetHashCode all test.
 */
using genrap.reportschema.document;
using genrap.reportschema.@base;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SpanKind : ImmObject {
        
        private const int TYPE_HASH = 2121487902;
        private static readonly SpanKind CONST_NOSPAN = new SpanKind(0);
        private static readonly SpanKind CONST_ROWSPANBEGIN = new SpanKind(1);
        private static readonly SpanKind CONST_ROWSPANCONTINUE = new SpanKind(2);
        /// <summary>
        /// 0 for no span, 1 for row span begin, 2 for row span continue.
        /// </summary>
        private readonly int variant;
        
        private SpanKind(int variant) {
            this.variant = variant;
        }
        
        public static SpanKind createNoSpan() {
            return SpanKind.CONST_NOSPAN;
        }
        
        public static SpanKind createRowSpanBegin() {
            return SpanKind.CONST_ROWSPANBEGIN;
        }
        
        public static SpanKind createRowSpanContinue() {
            return SpanKind.CONST_ROWSPANCONTINUE;
        }
        
        /// <summary>
        /// Throws only for a variant outside 0 to 2, which none of the three shared instances has.
        /// </summary>
        public virtual void match() {
            if (!this.isNoSpan() && !this.isRowSpanBegin() && !this.isRowSpanContinue()) {
                throw Err.errM(this);
            }
        }
        
        public virtual bool isNoSpan() {
            return (this.variant) == (0);
        }
        
        public virtual bool isRowSpanBegin() {
            return (this.variant) == (1);
        }
        
        public virtual bool isRowSpanContinue() {
            return (this.variant) == (2);
        }
        
        public override System.String ToString() {
            {
                if (this.isNoSpan()) {
                    return "noSpan";
                }
                if (this.isRowSpanBegin()) {
                    return "rowSpanBegin";
                }
                if (this.isRowSpanContinue()) {
                    return "rowSpanContinue";
                }
            }
            // Reachable only if no is method matches.
            throw SchemaException.err();
        }
        
        public virtual bool eq(SpanKind obj) {
            if ((obj) == (null)) {
                return false;
            }
            // Compares variants; a null argument gives false.
            return (this.variant) == (obj.variant);
        }
        
        public override bool Equals(System.Object obj) {
            return ((obj) is SpanKind) && (this.eq(((SpanKind)(obj))));
        }
        
        public override int GetHashCode() {
            // Before the XOR, the three variants give 1601, 1523 and 1447, so their hashes are
            // distinct and need no caching.
            return ((this.variant) * ((this.variant) - (79)) + (1601)) ^ (SpanKind.TYPE_HASH);
        }
    }
}
