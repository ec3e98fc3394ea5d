/*
 * Wraps a single RecAttrType in an immutable record. create and setAttrs both reject null and
 * build a new instance. Equality goes through RecAttrType.eq, and the hash is computed once from
 * the wrapped value and cached.
 */
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using genrap.ui.appLogic.dialog.types;
using genrap.odl.intf.types.erschema;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.odl.intf.types.expr;
namespace genrap.ui.appLogic.metadataEditor.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrsData : ImmObject {
        
        /// <summary>
        /// Seed for GetHashCode, and also its substitute whenever the mixed value would be 0.
        /// </summary>
        private const int TYPE_HASH = 2025375564;
        
        private int hash;
        
        private readonly RecAttrType attrs;
        
        private AttrsData(RecAttrType attrs) {
            this.hash = 0;
            this.attrs = attrs;
        }
        
        /// <summary>
        /// The only checked precondition is a non-null attrs, which lets GetHashCode call
        /// attrs.GetHashCode without a guard.
        /// </summary>
        public static AttrsData create(RecAttrType attrs) {
            SchemaException.ensure(attrs != null);
            return new AttrsData(attrs);
        }
        
        public virtual RecAttrType getAttrs() {
            return this.attrs;
        }
        
        /// <summary>
        /// Reads nothing from this, so it gives the same result as create(attrs).
        /// </summary>
        public virtual AttrsData setAttrs(RecAttrType attrs) {
            SchemaException.ensure(attrs != null);
            return new AttrsData(attrs);
        }
        
        public override bool Equals(object obj) {
            if ((obj is AttrsData) 
                        && this.eq(((AttrsData)(obj)))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Identity short-circuits; otherwise the result is entirely the comparison of the wrapped
        /// RecAttrType.
        /// </summary>
        public virtual bool eq(AttrsData obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return AttrsData.eqAttrs(this, obj);
        }
        
        private static bool eqAttrs(AttrsData o1, AttrsData o2) {
            RecAttrType a = o1.getAttrs();
            RecAttrType b = o2.getAttrs();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !a.eq(b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        public override string ToString() {
            StringBuffer a = new StringBuffer();
            a.append("{");
            a.append("attrs=");
            a.append(this.getAttrs());
            a.append("}");
            return a.ToString();
        }
        
        /// <summary>
        /// The result is the seed XOR (attrs hash + offset). A result of 0 is replaced by TYPE_HASH
        /// so the cache sentinel stays unambiguous.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int a = 2025375564;
                a = (a ^ (this.attrs.GetHashCode() + -1612140206));
                this.hash = (a != 0) ? a : TYPE_HASH;
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
