/*
 * Holds an immutable pair of lengths, the space above and the space below, and requires both to be
 * non-null. create and each setter reject a null through SchemaException.ensure before building a
 * new instance, so an existing object always has both fields set. A setter copies the untouched
 * field across instead of modifying the receiver. Equality compares the lengths with Length.eq,
 * and the hash is built lazily from both and then cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.@base;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.intf.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ManipHeaderFooterStyle : ImmObject {
        private const int TYPE_HASH = 1049552424;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly Length topSpace;
        private readonly Length bottomSpace;
        private ManipHeaderFooterStyle(Length topSpace, Length bottomSpace) {
            this.hash = 0;
            this.topSpace = topSpace;
            this.bottomSpace = bottomSpace;
        }
        public static ManipHeaderFooterStyle create(Length topSpace, Length bottomSpace) {
            // The checks run before construction, so a null argument fails inside ensure and no
            // object is created.
            SchemaException.ensure(topSpace != null);
            SchemaException.ensure(bottomSpace != null);
            return new ManipHeaderFooterStyle(topSpace, bottomSpace);
        }
        public virtual Length getTopSpace() {
            return this.topSpace;
        }
        public virtual Length getBottomSpace() {
            return this.bottomSpace;
        }
        /// <summary>
        /// Builds a new instance with the same bottomSpace, leaving this one unchanged.
        /// </summary>
        public virtual ManipHeaderFooterStyle setTopSpace(Length topSpace) {
            SchemaException.ensure(topSpace != null);
            return new ManipHeaderFooterStyle(topSpace, this.bottomSpace);
        }
        public virtual ManipHeaderFooterStyle setBottomSpace(Length bottomSpace) {
            SchemaException.ensure(bottomSpace != null);
            return new ManipHeaderFooterStyle(this.topSpace, bottomSpace);
        }
        public override bool Equals(object obj) {
            return obj is ManipHeaderFooterStyle &&
                   this.eq((ManipHeaderFooterStyle) obj);
        }
        public virtual bool eq(ManipHeaderFooterStyle obj) {
            // Comparing the references first lets an object match itself without calling
            // Length.eq.
            return obj != null &&
                   (this == obj ||
                    eqTopSpace(this, obj) && eqBottomSpace(this, obj));
        }
        private static bool eqTopSpace(ManipHeaderFooterStyle o1, ManipHeaderFooterStyle o2) {
            Length topSpace1 = o1.getTopSpace();
            Length topSpace2 = o2.getTopSpace();
            // Two nulls match and one null does not; otherwise Length.eq on the two values
            // decides.
            return topSpace1 == null
                ? topSpace2 == null
                : topSpace2 != null && topSpace1.eq(topSpace2);
        }
        private static bool eqBottomSpace(ManipHeaderFooterStyle o1,
            ManipHeaderFooterStyle o2) {
            Length bottomSpace1 = o1.getBottomSpace();
            Length bottomSpace2 = o2.getBottomSpace();
            return bottomSpace1 == null
                ? bottomSpace2 == null
                : bottomSpace2 != null && bottomSpace1.eq(bottomSpace2);
        }
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            // Produces text of the form {topSpace=..., bottomSpace=...}, using each Length's own
            // text.
            sb.append("{");
            sb.append("topSpace=");
            sb.append((object) this.getTopSpace());
            sb.append(", ");
            sb.append("bottomSpace=");
            sb.append((object) this.getBottomSpace());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // topSpace needs no null test here because create and setTopSpace refuse null;
                // each field's hash is offset by its own constant before the XOR.
                h = h ^ (1818362369 + this.topSpace.GetHashCode());
                h = h ^ (-1123806645 + this.bottomSpace.GetHashCode());
                // A result of exactly 0 is replaced by TYPE_HASH so the cache counts as filled and
                // the value is not recomputed on every call.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The copy comes from base.MemberwiseClone, a shallow copy that shares both Length
            // objects and the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
