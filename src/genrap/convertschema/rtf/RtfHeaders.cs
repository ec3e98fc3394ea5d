/*
 * Describes the page-header layout for RTF output as an immutable value: the space above and
 * below, a required normal header/footer pair, and optional first, right and left pairs, each of
 * which may be null. create checks the three required values, and every setter returns a new
 * instance with one field replaced. Only the setters for required fields check their argument;
 * setFirst, setRight and setLeft accept null. Equality and hashing treat a missing optional pair
 * as a real state, so two instances match only when the same optional pairs are present and equal.
 */
using System.Text;


namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfHeaders : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Lazily computed hash code; 0 means not yet computed.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 1692430498;
        private readonly genrap.reportschema.@base.Length topSpace;
        private readonly genrap.reportschema.@base.Length bottomSpace;
        /// <summary>
        /// first, right and left may be null, which means that variant is absent; normal never is
        /// when built through create or setNormal.
        /// </summary>
        private readonly RtfHeaderFooter first;
        private readonly RtfHeaderFooter right;
        private readonly RtfHeaderFooter left;
        private readonly RtfHeaderFooter normal;
        /// <summary>
        /// Private, so the null rules for topSpace, bottomSpace and normal are applied by create
        /// and the setters before any instance exists.
        /// </summary>
        private RtfHeaders(genrap.reportschema.@base.Length topSpace, genrap.reportschema.@base.Length bottomSpace, RtfHeaderFooter first, RtfHeaderFooter right, RtfHeaderFooter left, RtfHeaderFooter normal)
            : base() {
            this.hash = 0;
            this.topSpace = topSpace;
            this.bottomSpace = bottomSpace;
            this.first = first;
            this.right = right;
            this.left = left;
            this.normal = normal;
        }
        
        /// @pre topSpace != null;
        /// @pre bottomSpace != null;
        /// @pre normal != null;
        /// @post getTopSpace() == topSpace;
        /// @post getBottomSpace() == bottomSpace;
        /// @post getNormal() == normal;
        public static RtfHeaders create(genrap.reportschema.@base.Length topSpace, genrap.reportschema.@base.Length bottomSpace, RtfHeaderFooter firstOrNull, RtfHeaderFooter rightOrNull, RtfHeaderFooter leftOrNull, RtfHeaderFooter normal) {
            schema.runtime.err.SchemaException.ensure(topSpace != null);
            schema.runtime.err.SchemaException.ensure(bottomSpace != null);
            schema.runtime.err.SchemaException.ensure(normal != null);
            // The three optional pairs are stored exactly as passed, including null.
            return new RtfHeaders(topSpace, bottomSpace, firstOrNull, rightOrNull, leftOrNull, normal);
        }
        
        /// @post $result != null;
        public virtual genrap.reportschema.@base.Length getTopSpace() {
            return this.topSpace;
        }
        
        /// @post $result != null;
        public virtual genrap.reportschema.@base.Length getBottomSpace() {
            return this.bottomSpace;
        }
        
        /// <summary>
        /// May return null; the tryGet prefix marks the optional pairs, unlike getNormal, which is
        /// checked non-null.
        /// </summary>
        public virtual RtfHeaderFooter tryGetFirst() {
            return this.first;
        }
        
        public virtual RtfHeaderFooter tryGetRight() {
            return this.right;
        }
        
        public virtual RtfHeaderFooter tryGetLeft() {
            return this.left;
        }
        
        /// @post $result != null;
        public virtual RtfHeaderFooter getNormal() {
            return this.normal;
        }
        
        /// @pre topSpace != null;
        /// @post $result != null;
        /// @post getTopSpace() == topSpace;
        public virtual RtfHeaders setTopSpace(genrap.reportschema.@base.Length topSpace) {
            schema.runtime.err.SchemaException.ensure(topSpace != null);
            // Copies the other five fields unchanged into a new instance; this object is not
            // modified.
            return new RtfHeaders(topSpace, this.bottomSpace, this.first, this.right, this.left, this.normal);
        }
        
        /// @pre bottomSpace != null;
        /// @post $result != null;
        /// @post getBottomSpace() == bottomSpace;
        public virtual RtfHeaders setBottomSpace(genrap.reportschema.@base.Length bottomSpace) {
            schema.runtime.err.SchemaException.ensure(bottomSpace != null);
            return new RtfHeaders(this.topSpace, bottomSpace, this.first, this.right, this.left, this.normal);
        }
        
        public virtual RtfHeaders setFirst(RtfHeaderFooter firstOrNull) {
            // No check here, because null is a valid value that removes the first-page pair.
            return new RtfHeaders(this.topSpace, this.bottomSpace, firstOrNull, this.right, this.left, this.normal);
        }
        
        public virtual RtfHeaders setRight(RtfHeaderFooter rightOrNull) {
            // Passing null removes the right pair; all other fields carry over.
            return new RtfHeaders(this.topSpace, this.bottomSpace, this.first, rightOrNull, this.left, this.normal);
        }
        
        public virtual RtfHeaders setLeft(RtfHeaderFooter leftOrNull) {
            // Passing null removes the left pair; all other fields carry over.
            return new RtfHeaders(this.topSpace, this.bottomSpace, this.first, this.right, leftOrNull, this.normal);
        }
        
        /// @pre normal != null;
        /// @post $result != null;
        /// @post getNormal() == normal;
        public virtual RtfHeaders setNormal(RtfHeaderFooter normal) {
            // Unlike the optional pairs, normal must not be null, so it is checked the same way as
            // in create.
            schema.runtime.err.SchemaException.ensure(normal != null);
            return new RtfHeaders(this.topSpace, this.bottomSpace, this.first, this.right, this.left, normal);
        }
        
        public override bool Equals(object obj) {
            // Null and other types are unequal; RtfHeaders values are passed to eq.
            return (obj is RtfHeaders && eq(((RtfHeaders)(obj))));
        }
        
        public virtual bool eq(RtfHeaders obj) {
            if ((obj == null)) {
                return false;
            }
            // The same instance is equal to itself without any field comparisons.
            if ((((object)this) == ((object)(obj)))) {
                return true;
            }
            // Fields are compared in declaration order and the chain stops at the first mismatch,
            // so later eqX helpers are skipped.
            return (RtfHeaders.eqTopSpace(this, obj) && (RtfHeaders.eqBottomSpace(this, obj) && (RtfHeaders.eqFirst(this, obj) && (RtfHeaders.eqRight(this, obj) && (RtfHeaders.eqLeft(this, obj) && RtfHeaders.eqNormal(this, obj))))));
        }
        
        private static bool eqTopSpace(RtfHeaders o1, RtfHeaders o2) {
            genrap.reportschema.@base.Length i1 = o1.getTopSpace();
            genrap.reportschema.@base.Length i2 = o2.getTopSpace();
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqBottomSpace(RtfHeaders o1, RtfHeaders o2) {
            genrap.reportschema.@base.Length i1 = o1.getBottomSpace();
            genrap.reportschema.@base.Length i2 = o2.getBottomSpace();
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqFirst(RtfHeaders o1, RtfHeaders o2) {
            RtfHeaderFooter i1 = o1.tryGetFirst();
            RtfHeaderFooter i2 = o2.tryGetFirst();
            // Matters here because first is optional: two absent pairs are equal, while absent
            // versus present is unequal, and eq runs only when both pairs exist.
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqRight(RtfHeaders o1, RtfHeaders o2) {
            RtfHeaderFooter i1 = o1.tryGetRight();
            RtfHeaderFooter i2 = o2.tryGetRight();
            // Same null handling as eqFirst, applied to the right pair.
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqLeft(RtfHeaders o1, RtfHeaders o2) {
            RtfHeaderFooter i1 = o1.tryGetLeft();
            RtfHeaderFooter i2 = o2.tryGetLeft();
            // Same null handling as eqFirst, applied to the left pair.
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqNormal(RtfHeaders o1, RtfHeaders o2) {
            RtfHeaderFooter i1 = o1.getNormal();
            RtfHeaderFooter i2 = o2.getNormal();
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        public override string ToString() {
            System.Text.StringBuilder tmp2 = new System.Text.StringBuilder(64);
            tmp2.Append("{");
            tmp2.Append("topSpace").Append("=");
            tmp2.Append(this.getTopSpace());
            tmp2.Append(", ");
            tmp2.Append("bottomSpace").Append("=");
            tmp2.Append(this.getBottomSpace());
            tmp2.Append(", ");
            tmp2.Append("first").Append("=");
            // StringBuilder.Append appends nothing for a null object, so the ?? writes the word
            // null and keeps the output as {...first=null, ...}.
            tmp2.Append(((object)this.tryGetFirst()) ?? "null");
            tmp2.Append(", ");
            tmp2.Append("right").Append("=");
            tmp2.Append(((object)this.tryGetRight()) ?? "null");
            tmp2.Append(", ");
            tmp2.Append("left").Append("=");
            tmp2.Append(((object)this.tryGetLeft()) ?? "null");
            tmp2.Append(", ");
            tmp2.Append("normal").Append("=");
            tmp2.Append(this.getNormal());
            tmp2.Append("}");
            return tmp2.ToString();
        }
        
        public override int GetHashCode() {
            // Each field's hash is offset by its own constant and XORed into TYPE_HASH, and int
            // overflow wraps. For an absent optional pair the constant alone is used, so first ==
            // null contributes -1607852192, the same as a present first pair whose GetHashCode is
            // 0.
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (this.topSpace.GetHashCode() + 1818362369));
                h = (h ^ (this.bottomSpace.GetHashCode() + -1123806645));
                // The null test comes first so that GetHashCode is never called on a missing
                // optional pair.
                h = (h ^ ((this.first == null) ? -1607852192 : (this.first.GetHashCode() + -1607852192)));
                h = (h ^ ((this.right == null) ? -1596780852 : (this.right.GetHashCode() + -1596780852)));
                h = (h ^ ((this.left == null) ? -605881001 : (this.left.GetHashCode() + -605881001)));
                h = (h ^ (this.normal.GetHashCode() + 1930757687));
                // A result of 0 is replaced by TYPE_HASH so the cache sentinel stays unambiguous.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Returns a shallow copy: the Length and RtfHeaderFooter references are shared and the
            // cached hash is copied with them.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
