/*
 * Represents a relationship name as one of two cases: variant 0 carries a string and variant 1
 * carries a UserDefRel. Instances come only from the two static factories, because the constructor
 * is private. Callers test the case with isErschemaRel or isUserDefRel and then read the payload
 * with the matching as method, which fails through SchemaException.ensure if the case is wrong.
 * Equality compares the case tag first and then the payload. The hash mixes the tag with the
 * payload hash and is cached after the first call.
 */
using System;
using genrap.manip.impl.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.types {
    public class RelationshipName : ImmObject {
        private const int TYPE_HASH = 1849150723;

        private int hash;
        private readonly int variant;
        /// <summary>
        /// Payload stored as object. Its runtime type follows variant, and the constructor rejects
        /// null.
        /// </summary>
        private readonly object value;

        private RelationshipName(int variant, object value) {
            //workarounds for Java
            this.hash = 0;//workaround for lack of initialization
            //normal constructor
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RelationshipName createErschemaRel(string value) {
            return new RelationshipName(0, value);
        }

        public static RelationshipName createUserDefRel(UserDefRel value) {
            return new RelationshipName(1, value);
        }

        public virtual Boolean isErschemaRel() {
            return (this.variant == 0);
        }

        public virtual string asErschemaRel() {
            SchemaException.ensure(isErschemaRel());
            return (string)this.value;
        }

        public virtual Boolean isUserDefRel() {
            return (this.variant == 1);
        }

        public virtual UserDefRel asUserDefRel() {
            SchemaException.ensure(isUserDefRel());
            return (UserDefRel)this.value;
        }

        /// <summary>
        /// Throws Err.errM only when variant is neither 0 nor 1, which the two factories never
        /// produce.
        /// </summary>
        public virtual void match() {
            if(isErschemaRel())
            {
            }
            else
            {
                if(isUserDefRel())
                {
                }
                else
                {
                    throw Err.errM(this);
                }
            }}

        public virtual void matchUnpack() {
            if(isErschemaRel())
            {
                string data = asErschemaRel();
            }
            else
            {
                if(isUserDefRel())
                {
                    UserDefRel data2 = asUserDefRel();
                }
                else
                {
                    throw Err.errM(this);
                }
            }}

        public override String ToString() {
            if (isErschemaRel())
                return "erschemaRel(" + asErschemaRel() + ")";
            if (isUserDefRel())
                return "userDefRel(" + asUserDefRel() + ")";
            throw SchemaException.err();
        }

        public virtual Boolean eq(RelationshipName obj) {
            // Requires the same variant before comparing payloads, so the two cases never compare
            // equal to each other.
            return (obj != null) && (this == obj || this.variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))));
        }

        public override Boolean Equals(Object obj) {
            return (obj is RelationshipName) && eq((RelationshipName)obj);
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // Seeds the hash from the variant: 0*(0-79)+1601 = 1601 for a string name, and
                // 1*(1-79)+1601 = 1523 for a UserDefRel.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    // String payloads go through StringImpl.hashCode; other payloads use their own
                    // GetHashCode.
                    h ^= (value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode());
                } else {
                    h ^= TYPE_HASH;
                }
                // A computed 0 would read as an empty cache, so TYPE_HASH is stored in its place.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        new public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
// END-TYPES
