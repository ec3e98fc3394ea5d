/*
 * Represents an attribute expression that holds one of two alternatives: an odl AttrValueExpr or a
 * ufn ExprWithName. The variant field tags which one value holds, and the two factory methods set
 * tag 0 or 1. Callers test with isAttrValueExpr or isUserExpr, then read through the matching
 * as-method. That method fails with SchemaException if the tag does not match.
 */
using ocean.common;
using java.lang;
using java.util;
namespace genrap.logic.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrExpr : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 618204070;
        private int hash;
        /// <summary>
        /// 0 for an AttrValueExpr, 1 for an ExprWithName.
        /// </summary>
        private readonly int variant;
        private readonly object value;
    
        private AttrExpr( int variant, object value) {
            // The value is checked here, so both factories reject null.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
    
        public static AttrExpr createAttrValueExpr( genrap.odl.intf.types.expr.AttrValueExpr value) {
            return new AttrExpr(0, value);
        }
    
        public static AttrExpr createUserExpr( genrap.ufn.intf.types.ExprWithName value) {
            return new AttrExpr(1, value);
        }
    
        public virtual bool isAttrValueExpr() {
            return variant == 0;
        }
    
        public virtual genrap.odl.intf.types.expr.AttrValueExpr asAttrValueExpr() {
            schema.runtime.err.SchemaException.ensure(isAttrValueExpr());
            return (genrap.odl.intf.types.expr.AttrValueExpr) value;
        }
    
        public virtual bool isUserExpr() {
            return variant == 1;
        }
    
        public virtual genrap.ufn.intf.types.ExprWithName asUserExpr() {
            schema.runtime.err.SchemaException.ensure(isUserExpr());
            return (genrap.ufn.intf.types.ExprWithName) value;
        }
    
        /// <summary>
        /// Has empty branches for the two tags and throws Err.errM for any other tag value.
        /// </summary>
        public virtual void match() {
            if (isAttrValueExpr()) {
            }
            else if (isUserExpr()) {
            }
            else {
                throw Err.errM(this);
            }
        }
    
        /// <summary>
        /// Like match, but each branch calls the accessor, which re-checks the tag and casts the
        /// value.
        /// </summary>
        public virtual void matchUnpack() {
            if (isAttrValueExpr()) {
                asAttrValueExpr();
            }
            else if (isUserExpr()) {
                asUserExpr();
            }
            else {
                throw Err.errM(this);
            }
        }

    
        /// <summary>
        /// Prints the tag name with the value, for example attrValueExpr(...) or userExpr(...).
        /// </summary>
        public override string ToString() {
            if (isAttrValueExpr()) {
                return "attrValueExpr(" + asAttrValueExpr() + ")";
            }
            else if (isUserExpr()) {
                return "userExpr(" + asUserExpr() + ")";
            }
            else {
                throw schema.runtime.err.SchemaException.err();
            }
        }
    
        public virtual bool eq(AttrExpr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
    
            // Equal only when the tags match and the values are equal by their own Equals, not eq.
            return variant == obj.variant &&
                (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(object obj) {
            return (obj is AttrExpr && eq((AttrExpr) obj));
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // Tag-dependent seed: variant 0 gives 1601 and variant 1 gives 1*(1-79)+1601 =
                // 1523; the value's hash is then XORed in.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    h ^= ((value) is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) (value)) : ((object) (value)).GetHashCode());
                }
                else {
                    h ^= TYPE_HASH;
                }
                // A zero result is cached as TYPE_HASH, keeping 0 as the uncomputed marker.
                hash = (h == 0 ? TYPE_HASH : h);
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
