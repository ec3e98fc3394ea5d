/*
 * Represents a layout break as a value with two cases: a break that carries an RSLinePtr (variant
 * 0), or an end marker (variant 1) that carries no payload. Values are made through createBreak
 * and createEnd and tested with isBreak and isEnd. asBreak reads the payload and fails on the end
 * case. Equality and hashing depend on both variant and payload, and the hash is computed once and
 * then cached.
 */
namespace genrap.geom.intf.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using genrap.reportschema;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using Decimal = System.Decimal;
    using Object = System.Object;
    using String = System.String;

    public class LBreak : ImmObject {

        private const int TYPE_HASH = -2054703085;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; for that reason GetHashCode never stores 0.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// A single shared end instance, so createEnd returns the same object on every call.
        /// </summary>
        static readonly LBreak CONST_END = new LBreak(1);
        readonly int variant;
        readonly Object value;
        LBreak(int variant) {
            this.variant = variant;
            this.value = null;
        }
        LBreak(int variant, Object value) {
            // Only the end case may hold null, so every break must carry a payload.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static LBreak createBreak(RSLinePtr value) {
            return new LBreak(0, value);
        }
        public static LBreak createEnd() {
            return CONST_END;
        }

        public virtual bool isBreak() {
            return variant == 0;
        }
        public virtual RSLinePtr asBreak() {
            SchemaException.ensure(isBreak());
            return (RSLinePtr)value;
        }
        public virtual bool isEnd() {
            return variant == 1;
        }

        /// <summary>
        /// Passes only for the two known variants and throws Err.errM for any other.
        /// </summary>
        public virtual void match() {
            if (isBreak())
                return;
            if (isEnd())
                return;
            throw Err.errM(this);
        }

        public virtual void matchUnpack() {
            if (isBreak()) {
                asBreak();
                return;
            }
            if (isEnd())
                return;
            throw Err.errM(this);
        }
        public override String ToString() {
            if (isBreak())
                return "break(" + asBreak() + ")";
            if (isEnd())
                return "end";
            throw SchemaException.err();
        }

        public virtual bool eq(LBreak obj) {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(Object obj) {
            return obj is LBreak && eq((LBreak)obj);
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // The seed depends only on the variant: 0 gives 0*(0-79)+1601 = 1601, and 1 gives
                // 1*(1-79)+1601 = 1523. The end case then XORs in TYPE_HASH because it has no
                // payload.
                int h = variant * (variant + -79) + 1601;
                if (value != null)
                    h ^= value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value);
                else 
                    h ^= TYPE_HASH;
                // A computed 0 is replaced by TYPE_HASH so that the cache check above does not
                // read it as not computed.
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }
        public new virtual Object MemberwiseClone () {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
