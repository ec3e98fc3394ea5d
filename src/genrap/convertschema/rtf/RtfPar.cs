/*
 * Represents one RTF paragraph as an immutable pair of its elements and its styles, both required
 * to be non-null. create and the two setters check their argument and return a new instance
 * instead of changing this one. Equality compares elems and then styles through their own eq, and
 * the hash code combines both once and caches it.
 */
using System.Text;


namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfPar : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Cached hash code; 0 means not yet computed.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = -1837129795;
        private readonly RtfParElems elems;
        private readonly RtfParStyles styles;
        /// <summary>
        /// Private, so every RtfPar is built by create or a setter that has checked its arguments.
        /// </summary>
        private RtfPar(RtfParElems elems, RtfParStyles styles)
            : base() {
            this.hash = 0;
            this.elems = elems;
            this.styles = styles;
        }
        
        /// @pre elems != null;
        /// @pre styles != null;
        /// @post getElems() == elems;
        /// @post getStyles() == styles;
        public static RtfPar create(RtfParElems elems, RtfParStyles styles) {
            schema.runtime.err.SchemaException.ensure(elems != null);
            schema.runtime.err.SchemaException.ensure(styles != null);
            // Both checks run before construction, so an RtfPar always has elems and styles.
            return new RtfPar(elems, styles);
        }
        
        /// @post $result != null;
        public virtual RtfParElems getElems() {
            return this.elems;
        }
        
        /// @post $result != null;
        public virtual RtfParStyles getStyles() {
            return this.styles;
        }
        
        /// @pre elems != null;
        /// @post $result != null;
        /// @post getElems() == elems;
        public virtual RtfPar setElems(RtfParElems elems) {
            schema.runtime.err.SchemaException.ensure(elems != null);
            // Returns a new paragraph with new elements and the same styles object.
            return new RtfPar(elems, this.styles);
        }
        
        /// @pre styles != null;
        /// @post $result != null;
        /// @post getStyles() == styles;
        public virtual RtfPar setStyles(RtfParStyles styles) {
            schema.runtime.err.SchemaException.ensure(styles != null);
            // Returns a new paragraph with the same elements and new styles.
            return new RtfPar(this.elems, styles);
        }
        
        public override bool Equals(object obj) {
            // Null and other types are unequal; an RtfPar goes to eq.
            return (obj is RtfPar && eq(((RtfPar)(obj))));
        }
        
        public virtual bool eq(RtfPar obj) {
            if ((obj == null)) {
                return false;
            }
            if ((((object)this) == ((object)(obj)))) {
                return true;
            }
            // Elements are compared first, and styles are compared only if the elements match.
            return (RtfPar.eqElems(this, obj) && RtfPar.eqStyles(this, obj));
        }
        
        private static bool eqElems(RtfPar o1, RtfPar o2) {
            RtfParElems i1 = o1.getElems();
            RtfParElems i2 = o2.getElems();
            // Two nulls are equal and a single null is unequal, so eq is never invoked on null.
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqStyles(RtfPar o1, RtfPar o2) {
            RtfParStyles i1 = o1.getStyles();
            RtfParStyles i2 = o2.getStyles();
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        public override string ToString() {
            System.Text.StringBuilder tmp5 = new System.Text.StringBuilder(64);
            // Renders as {elems=..., styles=...}.
            tmp5.Append("{");
            tmp5.Append("elems").Append("=");
            tmp5.Append(this.getElems());
            tmp5.Append(", ");
            tmp5.Append("styles").Append("=");
            tmp5.Append(this.getStyles());
            tmp5.Append("}");
            return tmp5.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Both hashes are offset by their own constants and XORed into TYPE_HASH, and int
                // overflow wraps.
                int h = TYPE_HASH;
                h = (h ^ (this.elems.GetHashCode() + -1608699020));
                h = (h ^ (this.styles.GetHashCode() + 2078728754));
                // A 0 result is replaced by TYPE_HASH so that 0 keeps meaning not yet computed.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Returns a shallow copy that shares elems and styles and keeps the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
