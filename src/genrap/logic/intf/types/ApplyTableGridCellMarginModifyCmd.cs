/*
 * Holds an immutable command pairing a user id with a MarginModify value. create and the two set
 * methods check their argument is non-null and return a new instance, leaving existing values
 * unaltered. Equality compares both fields, the margin value through its own eq. GetHashCode
 * computes a hash once and caches it.
 */
using ocean.common;
using java.lang;
using java.util;
using genrap.manip.intf.types;
namespace genrap.logic.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ApplyTableGridCellMarginModifyCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1983467510;
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly string userId;
        private readonly MarginModify marginMod;
    
        private ApplyTableGridCellMarginModifyCmd( string userId,  MarginModify marginMod) {
            this.userId = userId;
            this.marginMod = marginMod;
        }
    
        /// <summary>
        /// Both arguments must be non-null, or SchemaException.ensure fails before any object is
        /// built.
        /// </summary>
        public static ApplyTableGridCellMarginModifyCmd create( string userId,  MarginModify marginMod) {
            schema.runtime.err.SchemaException.ensure(userId != null);
            schema.runtime.err.SchemaException.ensure(marginMod != null);
            return new ApplyTableGridCellMarginModifyCmd(userId, marginMod);
        }
    
        public virtual string getUserId() {
            return userId;
        }
    
        public virtual MarginModify getMarginMod() {
            return marginMod;
        }
    
        /// <summary>
        /// Builds a new command that keeps the current margin value; the new object starts with no
        /// cached hash.
        /// </summary>
        public virtual ApplyTableGridCellMarginModifyCmd setUserId(string userId) {
            schema.runtime.err.SchemaException.ensure(userId != null);
            return new ApplyTableGridCellMarginModifyCmd(userId, marginMod);
        }
    
        public virtual ApplyTableGridCellMarginModifyCmd setMarginMod(MarginModify marginMod) {
            schema.runtime.err.SchemaException.ensure(marginMod != null);
            return new ApplyTableGridCellMarginModifyCmd(userId, marginMod);
        }

    
        public override bool Equals(object obj) {
            return (obj is ApplyTableGridCellMarginModifyCmd && eq((ApplyTableGridCellMarginModifyCmd) obj));
        }
    
        /// <summary>
        /// Returns false for null and true for the same reference; otherwise both the user id and
        /// the margin value must match.
        /// </summary>
        public virtual bool eq(ApplyTableGridCellMarginModifyCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
    
            return eqUserId(this, obj) &&
                   eqMarginMod(this, obj);
        }
    
        private static bool eqUserId(ApplyTableGridCellMarginModifyCmd o1, ApplyTableGridCellMarginModifyCmd o2) {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            return (v1 == null ? v2 == null : (v2 != null && v1.Equals(v2)));
        }
    
        private static bool eqMarginMod(ApplyTableGridCellMarginModifyCmd o1, ApplyTableGridCellMarginModifyCmd o2) {
            MarginModify v1 = o1.getMarginMod();
            MarginModify v2 = o2.getMarginMod();
            // Null-safe comparison that delegates to MarginModify.eq when both values are present.
            return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
        }
    
        /// <summary>
        /// Renders as {userId=..., marginMod=...}, with the margin part from its own ToString.
        /// </summary>
        public override string ToString() {
            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("userId" + "=");
            b.append(getUserId());
            b.append(", ");
            b.append("marginMod" + "=");
            b.append((object) getMarginMod());
            b.append("}");
            return b.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int v = TYPE_HASH;
                // The user id's Java string hash plus a per-field constant is XORed into the seed;
                // the margin value follows with its own constant.
                v ^= (this.userId == null ? 0 : com.ms.vjsharp.lang.StringImpl.hashCode(userId)) + 2134472598;
                v ^= (this.marginMod == null ? 0 : marginMod.GetHashCode()) + -281077980;
                // A zero result is stored as TYPE_HASH so the cached value is never mistaken for
                // an uncomputed one.
                hash = (v == 0 ? TYPE_HASH : v);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077),
com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }
    }
}
