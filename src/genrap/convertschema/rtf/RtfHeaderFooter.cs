/*
 * Holds an immutable pair of header and footer content for RTF output, both required to be
 * non-null. Instances come only from create, setHeader or setFooter, and each of these checks its
 * argument with SchemaException.ensure and then builds a new object rather than changing this one.
 * Equality is structural through eq, and GetHashCode computes a value from both parts once and
 * caches it in hash.
 */
using System.Text;


namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfHeaderFooter : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; GetHashCode therefore never stores 0.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = -1814235412;
        private readonly RtfContentElems header;
        private readonly RtfContentElems footer;
        /// <summary>
        /// Private, so every instance goes through the checks in create or a setter; hash starts at
        /// 0 so it is computed on first use.
        /// </summary>
        private RtfHeaderFooter(RtfContentElems header, RtfContentElems footer)
            : base() {
            this.hash = 0;
            this.header = header;
            this.footer = footer;
        }
        
        /// @pre header != null;
        /// @pre footer != null;
        /// @post getHeader() == header;
        /// @post getFooter() == footer;
        public static RtfHeaderFooter create(RtfContentElems header, RtfContentElems footer) {
            schema.runtime.err.SchemaException.ensure(header != null);
            schema.runtime.err.SchemaException.ensure(footer != null);
            return new RtfHeaderFooter(header, footer);
        }
        
        /// @post $result != null;
        public virtual RtfContentElems getHeader() {
            return this.header;
        }
        
        /// @post $result != null;
        public virtual RtfContentElems getFooter() {
            return this.footer;
        }
        
        /// @pre header != null;
        /// @post $result != null;
        /// @post getHeader() == header;
        public virtual RtfHeaderFooter setHeader(RtfContentElems header) {
            // Builds a new instance with the new header and the current footer and leaves this one
            // unchanged, so callers must keep the returned object.
            schema.runtime.err.SchemaException.ensure(header != null);
            return new RtfHeaderFooter(header, this.footer);
        }
        
        /// @pre footer != null;
        /// @post $result != null;
        /// @post getFooter() == footer;
        public virtual RtfHeaderFooter setFooter(RtfContentElems footer) {
            // Same pattern as setHeader: a new instance keeps the current header and takes the new
            // footer.
            schema.runtime.err.SchemaException.ensure(footer != null);
            return new RtfHeaderFooter(this.header, footer);
        }
        
        public override bool Equals(object obj) {
            // Null and objects of any other type are unequal; an RtfHeaderFooter is passed on to
            // eq for a part-by-part comparison.
            return (obj is RtfHeaderFooter && eq(((RtfHeaderFooter)(obj))));
        }
        
        public virtual bool eq(RtfHeaderFooter obj) {
            if ((obj == null)) {
                return false;
            }
            // Identity short-cut: an instance always equals itself without comparing its parts.
            if ((((object)this) == ((object)(obj)))) {
                return true;
            }
            // Headers are compared first, and the footers are compared only when the headers
            // match.
            return (RtfHeaderFooter.eqHeader(this, obj) && RtfHeaderFooter.eqFooter(this, obj));
        }
        
        private static bool eqHeader(RtfHeaderFooter o1, RtfHeaderFooter o2) {
            RtfContentElems i1 = o1.getHeader();
            RtfContentElems i2 = o2.getHeader();
            // Two nulls count as equal and a single null as unequal, so eq is never called on a
            // null part.
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqFooter(RtfHeaderFooter o1, RtfHeaderFooter o2) {
            RtfContentElems i1 = o1.getFooter();
            RtfContentElems i2 = o2.getFooter();
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        public override string ToString() {
            System.Text.StringBuilder tmp1 = new System.Text.StringBuilder(64);
            // Renders as {header=..., footer=...}, using each part's own ToString.
            tmp1.Append("{");
            tmp1.Append("header").Append("=");
            tmp1.Append(this.getHeader());
            tmp1.Append(", ");
            tmp1.Append("footer").Append("=");
            tmp1.Append(this.getFooter());
            tmp1.Append("}");
            return tmp1.ToString();
        }
        
        public override int GetHashCode() {
            // Computed lazily: each part's hash is offset by its own constant and XORed into
            // TYPE_HASH, and int addition wraps on overflow in C#'s default unchecked context.
            // Equal objects get equal hashes only if RtfContentElems keeps its own eq and
            // GetHashCode consistent.
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (this.header.GetHashCode() + 1749232605));
                h = (h ^ (this.footer.GetHashCode() + 1701641963));
                // If the XOR comes out as 0, TYPE_HASH is stored instead, so that 0 still means
                // uncomputed and the work is not repeated on every call.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Returns base.MemberwiseClone, a shallow copy that shares the header and footer
            // objects and carries over the cached hash, which is still valid because the fields
            // are identical.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
