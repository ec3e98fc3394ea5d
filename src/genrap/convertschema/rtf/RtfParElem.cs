/*
 * Pairs a font with an element kind as one immutable item of paragraph content, both required to
 * be non-null. create and the setters check their argument and return a new instance. Equality
 * compares the font first and then the kind, and the hash code is computed from both once and
 * cached.
 */
using System.Text;


namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfParElem : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Cached hash code; 0 means not yet computed.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 102791404;
        private readonly RtfFont font;
        private readonly RtfParElemKind kind;
        /// <summary>
        /// Private, so an RtfParElem exists only after create or a setter has checked font and
        /// kind.
        /// </summary>
        private RtfParElem(RtfFont font, RtfParElemKind kind)
            : base() {
            this.hash = 0;
            this.font = font;
            this.kind = kind;
        }
        
        /// @pre font != null;
        /// @pre kind != null;
        /// @post getFont() == font;
        /// @post getKind() == kind;
        public static RtfParElem create(RtfFont font, RtfParElemKind kind) {
            schema.runtime.err.SchemaException.ensure(font != null);
            schema.runtime.err.SchemaException.ensure(kind != null);
            // Both checks run first, so a constructed element always has a font and a kind.
            return new RtfParElem(font, kind);
        }
        
        /// @post $result != null;
        public virtual RtfFont getFont() {
            return this.font;
        }
        
        /// @post $result != null;
        public virtual RtfParElemKind getKind() {
            return this.kind;
        }
        
        /// @pre font != null;
        /// @post $result != null;
        /// @post getFont() == font;
        public virtual RtfParElem setFont(RtfFont font) {
            schema.runtime.err.SchemaException.ensure(font != null);
            // Returns a new element with the given font and the same kind.
            return new RtfParElem(font, this.kind);
        }
        
        /// @pre kind != null;
        /// @post $result != null;
        /// @post getKind() == kind;
        public virtual RtfParElem setKind(RtfParElemKind kind) {
            schema.runtime.err.SchemaException.ensure(kind != null);
            // Returns a new element with the same font and the given kind.
            return new RtfParElem(this.font, kind);
        }
        
        public override bool Equals(object obj) {
            // Null and other types are unequal; RtfParElem values are passed to eq.
            return (obj is RtfParElem && eq(((RtfParElem)(obj))));
        }
        
        public virtual bool eq(RtfParElem obj) {
            if ((obj == null)) {
                return false;
            }
            if ((((object)this) == ((object)(obj)))) {
                return true;
            }
            // The kinds are compared only when the fonts already match.
            return (RtfParElem.eqFont(this, obj) && RtfParElem.eqKind(this, obj));
        }
        
        private static bool eqFont(RtfParElem o1, RtfParElem o2) {
            RtfFont i1 = o1.getFont();
            RtfFont i2 = o2.getFont();
            // Two null fonts count as equal and one null as unequal, so eq is never called on
            // null.
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqKind(RtfParElem o1, RtfParElem o2) {
            RtfParElemKind i1 = o1.getKind();
            RtfParElemKind i2 = o2.getKind();
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        public override string ToString() {
            System.Text.StringBuilder tmp6 = new System.Text.StringBuilder(64);
            // Renders as {font=..., kind=...}, using each part's ToString.
            tmp6.Append("{");
            tmp6.Append("font").Append("=");
            tmp6.Append(this.getFont());
            tmp6.Append(", ");
            tmp6.Append("kind").Append("=");
            tmp6.Append(this.getKind());
            tmp6.Append("}");
            return tmp6.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // The font and kind hashes are each offset by a constant and XORed into TYPE_HASH,
                // with int addition wrapping on overflow.
                int h = TYPE_HASH;
                h = (h ^ (this.font.GetHashCode() + -606049889));
                h = (h ^ (this.kind.GetHashCode() + -605906716));
                // A 0 result is stored as TYPE_HASH so that the cache sentinel stays distinct.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Returns a shallow copy; font and kind are shared and the cached hash is carried
            // over.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
