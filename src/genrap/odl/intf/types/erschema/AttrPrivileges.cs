/*
 * Represents a two-case choice: either "all" attributes, with no payload, or "some", which carries
 * an AttrRefs list. The case is stored in an integer variant and the payload in an untyped field.
 * asSome checks the variant before casting the payload. match, matchUnpack and ToString branch on
 * the same two variants and fail on any other value.
 */
using System;
using ocean.common;
using schema.runtime.err;

namespace genrap.odl.intf.types.erschema
{
    /// AttrPrivileges
    public class AttrPrivileges : schema.runtime.datatypes.ImmObject
    {
        private static readonly int TYPE_HASH = 1262184659;

        private int hash = 0;

        /// <summary>
        /// Shared instance for the "all" case. createAll returns it every time, so eq on two "all"
        /// values short-circuits on reference equality.
        /// </summary>
        private static readonly AttrPrivileges CONST_ALL = new AttrPrivileges(0);

        /// <summary>
        /// 0 stands for "all" and 1 for "some". These are the only values the factories produce.
        /// </summary>
        private readonly int variant;

        private readonly object value;

        private AttrPrivileges(int variant) {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used only for variants that carry a payload. createSome(null) fails here, so a "some"
        /// value always holds a non-null AttrRefs.
        /// </summary>
        private AttrPrivileges(int variant, object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static AttrPrivileges createAll() {
            return CONST_ALL;
        }

        public static AttrPrivileges createSome(AttrRefs value) {
            return new AttrPrivileges(1, value);
        }

        public virtual Boolean isAll() {
            return (variant == 0);
        }

        public virtual Boolean isSome() {
            return (variant == 1);
        }

        public virtual AttrRefs asSome() {
            SchemaException.ensure(this.isSome());
            return (AttrRefs)this.value;
        }

        public virtual void match() {
            if (this.isAll()) {
                // do nothing else
            } else {
                if (this.isSome()) {
                    // do nothing else
                } else {
                    // Reached only when variant is neither 0 nor 1, which no factory in this class
                    // produces.
                    throw Err.errM(this);
                }
            }
        }

        public virtual void matchUnpack() {
            if (this.isAll()) {
                // do nothing
            } else {
                if (this.isSome()) {
                    AttrRefs someValue = this.asSome();
                } else {
                    throw Err.errM(this);
                }
            }
        }

        public override String ToString() {
            if (this.isAll()) {
                return "" + "all";
            }
            if (this.isSome()) {
                return "" + "some(" + this.asSome() + ")";
            }
            throw SchemaException.err();
        }

        public virtual Boolean eq(AttrPrivileges obj) {
            if (obj == null) {
                return false;
            }
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            // Both the variant and the payload must match. For "all" both payloads are null, so
            // only the variant decides. For "some" the AttrRefs are compared with Equals.
            if (this.variant != obj.variant || (value != null ? (!value.Equals(obj.value)) : (obj.value != null))) {
                return false;
            }
            return true;
        }

        public override Boolean Equals(Object obj) {
            return (obj is AttrPrivileges && eq((AttrPrivileges)obj));
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // The seed depends on the variant. Variant 0 gives 0*(0-79)+1601 = 1601, which is
                // then XORed with TYPE_HASH. Variant 1 gives 1*(1-79)+1601 = 1523, which is then
                // XORed with the AttrRefs hash.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    Object objVarLocal = value;
                    h ^= (objVarLocal is String ? com.ms.vjsharp.lang.StringImpl.hashCode((string)objVarLocal) : objVarLocal.GetHashCode());
                } else {
                    h ^= TYPE_HASH;
                }
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
